// Stand-in for the host application's library (TagSourceLibrary): not the host's code.
using TagSourceLibrary.Data;

namespace TagSourceLibrary
{
    /// <summary>
    /// Base of a tag provider: the host sets ConfigPath and SourceName, then asks for the tags.
    /// </summary>
    public abstract class TagsSourceBase
    {
        /// <summary>
        /// Whether the host compares a new tag list with the previous one.
        /// </summary>
        protected bool _enableCheckDiff;

        public string ConfigPath { get; set; }

        public string SourceName { get; set; }

        public abstract ISourceConfig Config { get; }

        protected abstract Tag[] GetTags();

        /// <summary>
        /// The host's call for the provider's tag list.
        /// </summary>
        public Tag[] GetTagList()
        {
            return GetTags();
        }
    }
}
