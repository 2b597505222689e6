// Stand-in for the host application's library (TagSourceLibrary): not the host's code.
namespace TagSourceLibrary
{
    /// <summary>
    /// The settings of one tag source, as the host hands them to a provider.
    /// </summary>
    public interface ISourceConfig
    {
    }
}
