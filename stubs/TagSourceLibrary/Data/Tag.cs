// Stand-in for the host application's library (TagSourceLibrary): not the host's code.
namespace TagSourceLibrary.Data
{
    /// <summary>
    /// Value type of a tag.
    /// </summary>
    public enum TagType
    {
        Integer,
        Bool,
        Float,
        AfterText
    }

    /// <summary>
    /// One tag that a provider offers to the host.
    /// </summary>
    public class Tag
    {
        public string BrowseName { get; set; }
        public string SourceName { get; set; }
        public string TargetName { get; set; }
        public string CommUrl { get; set; }
        public TagType Type { get; set; }
    }
}
