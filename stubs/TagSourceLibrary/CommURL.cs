// Stand-in for the host application's library (TagSourceLibrary): not the host's code.
namespace TagSourceLibrary
{
    /// <summary>
    /// Builds the communication address of a tag.
    /// </summary>
    public static class CommURL
    {
        public enum Action
        {
            Specified
        }

        public enum Scan
        {
            One
        }

        /// <summary>
        /// Joins every argument into one URL-like string: source://name?count=..&amp;offset=..&amp;action=..&amp;scan=..&amp;alias=..
        /// </summary>
        public static string StringFromParams(string source, string name, int count, int offset, Action action, Scan scan, string alias)
        {
            return string.Format("{0}://{1}?count={2}&offset={3}&action={4}&scan={5}&alias={6}", source, name, count, offset, action, scan, alias);
        }
    }
}
