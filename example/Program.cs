// The example host: plays the part of the HMI host application, which is not rebuilt here.
using System;
using ABPLCTagProvider;
using TagSourceLibrary.Data;

namespace ABPLCExample
{
    static class Program
    {
        /// <summary>
        /// Opens the configuration dialog of a source, then lists the source's tags.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: mono ABPLCExample.exe <config folder> <source name>");
                return 2;
            }

            using (FormConfig formConfig = new FormConfig(args[0], args[1], "en-US", false))
            {
                formConfig.ShowDialog();
            }

            TagsSource tagsSource = new TagsSource { ConfigPath = args[0], SourceName = args[1] };
            Tag[] tags = tagsSource.GetTagList();
            foreach (Tag tag in tags)
            {
                Console.WriteLine(string.Join("\t", tag.BrowseName, tag.SourceName, tag.TargetName, tag.Type, tag.CommUrl));
            }
            Console.WriteLine(tags.Length + " tags");
            return 0;
        }
    }
}
