using TagSourceLibrary.Config;
using System.IO;

namespace ABPLCTagProvider
{
    public class ABPLCConfig : SourceConfig
    {
        /// <summary>
        /// Fixed file name, which SourceFile always combines with ConfigPath.
        /// </summary>
        private const string CONFIG_FILE_NAME = "Allen-Bradley PLC5, SLC500.ini";

        public ABPLCConfig(string configPath, string sourceName)
            : base(configPath, CONFIG_FILE_NAME, sourceName)
        {
        }

        /// <summary>
        /// This file name our driver with be saved as, if it does not already
        /// exist. When it exist, we should be able to read our configuration
        /// entry from it.
        /// </summary>
        public override string SourceFile
        {
            get { return Path.Combine(ConfigPath, CONFIG_FILE_NAME); }

            set
            {
                // Assigning SourceFile always throws, so the path comes only from ConfigPath.
                throw new System.NotImplementedException("Method should not be used in this provider");
            }
        }

        /// <summary>
        /// Previous saved loaded memoryareas
        /// </summary>
        public string MemoryAreas
        {
            get
            {
                // Returns an empty string when the key is absent, which splits into an empty list.
                return ReadSetting<string>("MemoryAreas", "");
            }

            set
            {
                WriteSetting<string>("MemoryAreas", value);
            }
        }
    }
}
