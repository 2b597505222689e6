/*
 * Turns a configured list of PLC memory areas into a flat array of tags for the provider. The
 * config string is split into entries of type, file slot and size. Each entry picks a set of name
 * templates by file slot and memory type, then a helper builds one tag per element plus sub-tags.
 * Word areas get 16 bit tags, timer, counter and control areas get named fields, and float and
 * string areas get none. The config object is created lazily under a lock and read before any tags
 * are built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TagSourceLibrary;
using TagSourceLibrary.Data;

namespace ABPLCTagProvider
{
    public class TagsSource : TagsSourceBase
    {
        #region Constructor
        public TagsSource()
        {
            // Clears a flag inherited from TagsSourceBase; the base class decides how it is used.
            _enableCheckDiff = false;
        }
        #endregion
        #region Private Fields
        /// <summary>
        /// Filled lazily by the Config getter; code that reads it directly must go through Config
        /// first.
        /// </summary>
        private ABPLCConfig _config;
        #endregion
        #region Public Properties
        public override ISourceConfig Config
        {
            get 
            {
                // Locking on the instance makes concurrent first reads create only one ABPLCConfig
                // from ConfigPath and SourceName.
                lock (this)
                {
                    if (_config == null)
                        _config = new ABPLCConfig(ConfigPath,SourceName);
                    return _config;
                }
            }
        }
        #endregion
        #region Protected Methods
        /// <summary>
        /// A null result from the memory-area builder becomes an empty array, so callers get an
        /// array, never null.
        /// </summary>
        protected override Tag[] GetTags()
        {
            List<Tag> tags = new List<Tag>();

            Tag[] configuredTags = ABTCPConfiguredTags();
            if (configuredTags != null)
                tags.AddRange(configuredTags);

            return tags.ToArray();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns null when no MemoryAreas value is configured. Otherwise it returns every tag
        /// built from the entries in config order.
        /// </summary>
        private Tag[] ABTCPConfiguredTags()
        {
            // Reading through Config, not the field, creates _config if needed, so the direct
            // _config access just below is non-null.
            if ((Config as ABPLCConfig).MemoryAreas == null)
                return null;
            // CR/LF pairs are removed so the value can span lines. For example "N/7/2;\r\nF/8/3;"
            // becomes "N/7/2;F/8/3;" and splits into two entries. The trailing empty piece is
            // dropped.
            string sMemoryAreasConfig = _config.MemoryAreas.Trim().Replace("\r\n", string.Empty);

            List<string> listMemoryAreas = new List<string>(sMemoryAreasConfig.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries));

            // Each entry must have at least three '/'-separated parts, or indexing throws. The
            // projection is lazy, so that exception surfaces inside the foreach below.
            var memoryAreaRows = listMemoryAreas.Select(n => new
            {
                MemoryType = n.Split('/')[0],
                FileSlot = n.Split('/')[1],
                Size = n.Split('/')[2]
            });

            List<Tag> tags = new List<Tag>();

            // One variable is reused across all entries. The timer, counter and control branches
            // pass it in, but AddTCRMemoryAreas replaces it with its own lookup.
            BrowseSourceNames dfibrowsesourcenames = new BrowseSourceNames();
            foreach (var item in memoryAreaRows)
            {
                // Matching is exact and case-sensitive. An unrecognised type falls to default and
                // adds no tags without any error.
                switch (item.MemoryType)
                {
                    case "I":
                        // Convert.ToInt32 throws on non-numeric text, which aborts the whole
                        // build.
                        int inputsize = Convert.ToInt32(item.Size);
                        int inputfileslot = Convert.ToInt32(item.FileSlot);
                        // Single() throws unless exactly one template for this file slot has the
                        // matching memory type.
                        dfibrowsesourcenames = Common.LoadBrowseSourceValues(item.FileSlot).Where(X => X.MemoryType == item.MemoryType).Single();
                        AddIOMemoryAreas(tags, dfibrowsesourcenames,inputsize,inputfileslot);
                        break;
                    case "O":
                        int outputsize = Convert.ToInt32(item.Size);
                        int outputfileslot = Convert.ToInt32(item.FileSlot);
                        dfibrowsesourcenames = Common.LoadBrowseSourceValues(item.FileSlot).Where(X => X.MemoryType == item.MemoryType).Single();
                        AddIOMemoryAreas(tags, dfibrowsesourcenames, outputsize, outputfileslot);
                        break;
                    case "S":
                        int systemstatussize = Convert.ToInt32(item.Size);
                        int systemstatusfileslot = Convert.ToInt32(item.FileSlot);
                        dfibrowsesourcenames = Common.LoadBrowseSourceValues(item.FileSlot).Where(X => X.MemoryType == item.MemoryType).Single();
                        AddSBNMemoryAreas(tags, dfibrowsesourcenames, systemstatussize, systemstatusfileslot);
                        break;
                    case "B":
                        int bitsize = Convert.ToInt32(item.Size);
                        int bitfileslot = Convert.ToInt32(item.FileSlot);
                        dfibrowsesourcenames = Common.LoadBrowseSourceValues(item.FileSlot).Where(X => X.MemoryType == item.MemoryType).Single();
                        AddSBNMemoryAreas(tags, dfibrowsesourcenames, bitsize, bitfileslot);
                        break;
                    case "T":
                        // Timer field names come from comma-separated constants. Each name becomes
                        // one integer or one bool sub-tag per timer.
                        String[] IntType = Constants.TTYPE_MEMORYAREA_INTFIELDS.Split(',');
                        String[] BoolType = Constants.TTYPE_MEMORYAREA_BOOLFIELDS.Split(',');
                        int timersize = Convert.ToInt32(item.Size);
                        int timerfileslot = Convert.ToInt32(item.FileSlot);
                        AddTCRMemoryAreas(tags, timerfileslot, IntType, BoolType, item.MemoryType, timersize , dfibrowsesourcenames);
                        break;
                    case "C":
                        String[] IntTypecounter = Constants.CTYPE_MEMORYAREA_INTFIELDS.Split(',');
                        String[] BoolTypecounter = Constants.CTYPE_MEMORYAREA_BOOLFIELDS.Split(',');
                        int countersize = Convert.ToInt32(item.Size);
                        int counterfileslot = Convert.ToInt32(item.FileSlot);
                        AddTCRMemoryAreas(tags, counterfileslot, IntTypecounter, BoolTypecounter, item.MemoryType, countersize, dfibrowsesourcenames);
                        break;
                    case "R":
                        String[] IntTypecontrol = Constants.RTYPE_MEMORYAREA_INTFIELDS.Split(',');
                        String[] BoolTypecontrol = Constants.RTYPE_MEMORYAREA_BOOLFIELDS.Split(',');
                        int controlsize = Convert.ToInt32(item.Size);
                        int controlfileslot = Convert.ToInt32(item.FileSlot);
                        AddTCRMemoryAreas(tags, controlfileslot, IntTypecontrol, BoolTypecontrol, item.MemoryType, controlsize, dfibrowsesourcenames);
                        break;
                    case "N":
                        int integersize = Convert.ToInt32(item.Size);
                        int integerfileslot = Convert.ToInt32(item.FileSlot);
                        dfibrowsesourcenames = Common.LoadBrowseSourceValues(item.FileSlot).Where(X => X.MemoryType == item.MemoryType).Single();
                        AddSBNMemoryAreas(tags, dfibrowsesourcenames, integersize, integerfileslot);
                        break;
                    case "F":
                        // Floats are built inline: one Float tag per element and no bit or field
                        // sub-tags. The file slot is used only to look up the templates.
                        dfibrowsesourcenames = Common.LoadBrowseSourceValues(item.FileSlot).Where(X => X.MemoryType == item.MemoryType).Single();
                        int floatsize = Convert.ToInt32(item.Size);
                        // The bound is inclusive, so a size of 3 gives elements 0 through 3, four
                        // tags in all.
                        for (int i = 0; i <= floatsize; i++)
                        {
                            Tag tg = new Tag();
                            tg.BrowseName = string.Format(dfibrowsesourcenames.Browsename, i);
                            tg.SourceName = string.Format(dfibrowsesourcenames.Sourcename, i);
                            tg.Type = TagType.Float;
                            tg.TargetName = string.Format(dfibrowsesourcenames.Targetname, i);
                            // Each tag's CommUrl is built from the provider's SourceName and the
                            // tag's own source name, with the same fixed arguments used in every
                            // helper.
                            tg.CommUrl = CommURL.StringFromParams(SourceName, tg.SourceName, 1, 0, CommURL.Action.Specified, CommURL.Scan.One, tg.SourceName);
                            tags.Add(tg);
                        }
                        break;
                    case "ST":
                        int stringsize = Convert.ToInt32(item.Size);
                        dfibrowsesourcenames = Common.LoadBrowseSourceValues(item.FileSlot).Where(X => X.MemoryType == item.MemoryType).Single();
                        // String areas take no file slot number; only the element index goes into
                        // the templates.
                        AddASTMemoryAreas(tags,dfibrowsesourcenames,stringsize);
                        break;
                    default:
                        break;
                }

                
            }

            return tags.ToArray();
        }

        /// <summary>
        /// Adds one AfterText tag per element, indexes 0 to fieldsize inclusive. Each template gets
        /// the index as its {0} argument.
        /// </summary>
        private void AddASTMemoryAreas(List<Tag> tags,BrowseSourceNames tagpropeties, int fieldsize)
        {
            
            for (int i = 0; i <= fieldsize; i++)
            {
                Tag tg = new Tag();

                tg.BrowseName = string.Format(tagpropeties.Browsename, i);
                tg.SourceName = string.Format(tagpropeties.Sourcename, i);
                tg.Type = TagType.AfterText;
                tg.TargetName = string.Format(tagpropeties.Targetname, i);
                tg.CommUrl = CommURL.StringFromParams(SourceName, tg.SourceName, 1, 0, CommURL.Action.Specified, CommURL.Scan.One, tg.SourceName);
                tags.Add(tg);


            }
            
        }

        /// <summary>
        /// Input and output words are numbered in octal. The index is formatted base 8 before it
        /// goes into the names, so element 8 is "10" and element 9 is "11". With fieldsize 9 the
        /// last word is "11".
        /// </summary>
        private void AddIOMemoryAreas(List<Tag> tags, BrowseSourceNames tagpropeties, int fieldsize, int fileslotnumber)
        {
            for (int i = 0; i <= fieldsize; i++)
            {
                string conversion = Convert.ToString(i,8);

                Tag tg = new Tag();
                tg.BrowseName = string.Format(tagpropeties.Browsename, conversion);
                // Unlike the browse and target names, the source name takes two arguments: the
                // numeric file slot as {0} and the octal word as {1}.
                tg.SourceName = string.Format(tagpropeties.Sourcename, fileslotnumber,conversion);
                tg.Type = TagType.Integer;
                tg.TargetName = string.Format(tagpropeties.Targetname, conversion);
                tg.CommUrl = CommURL.StringFromParams(SourceName, tg.SourceName, 1, 0, CommURL.Action.Specified, CommURL.Scan.One, tg.SourceName);
                tags.Add(tg);

                // Each word gets 16 bool tags, bits 0 to 15 in decimal. A size of 1 therefore
                // yields 2 words × 17 = 34 tags.
                for (int bit = 0; bit < 16; bit++)
                {

                    tg = new Tag();
                    tg.BrowseName = string.Format(tagpropeties.FieldBrowsename,conversion, bit);
                    // The bit source name uses three arguments: slot, octal word, bit.
                    tg.SourceName = string.Format(tagpropeties.FieldSourcename, fileslotnumber, conversion, bit);
                    tg.Type = TagType.Bool;
                    tg.TargetName = string.Format(tagpropeties.FieldTargetname, conversion, bit);
                    tg.CommUrl = CommURL.StringFromParams(SourceName, tg.SourceName, 1, 0, CommURL.Action.Specified, CommURL.Scan.One, tg.SourceName);
                    tags.Add(tg);
                }
            }

        }

        /// <summary>
        /// Builds status, bit and integer areas like the I/O builder but with decimal indexes. The
        /// file slot is passed in but not used in any name. Size 2 gives elements 0 to 2, each with
        /// a word tag and 16 bit tags, 51 tags in all.
        /// </summary>
        private void AddSBNMemoryAreas(List<Tag> tags, BrowseSourceNames tagpropeties, int fieldsize,int fileslotnumber)
        {
            for (int i = 0; i <= fieldsize; i++)
            {

                Tag tg = new Tag();
                tg.BrowseName = string.Format(tagpropeties.Browsename, i);
                tg.SourceName = string.Format(tagpropeties.Sourcename, i);
                tg.Type = TagType.Integer;
                tg.TargetName = string.Format(tagpropeties.Targetname, i);
                tg.CommUrl = CommURL.StringFromParams(SourceName, tg.SourceName, 1, 0, CommURL.Action.Specified, CommURL.Scan.One, tg.SourceName);
                tags.Add(tg);

                for (int bit = 0; bit < 16; bit++)
                {

                    tg = new Tag();
                    tg.BrowseName = string.Format(tagpropeties.FieldBrowsename, i, bit);
                    tg.SourceName = string.Format(tagpropeties.FieldSourcename,i,bit);
                    tg.Type = TagType.Bool;
                    tg.TargetName = string.Format(tagpropeties.FieldTargetname,i,bit);
                    tg.CommUrl = CommURL.StringFromParams(SourceName, tg.SourceName, 1, 0, CommURL.Action.Specified, CommURL.Scan.One, tg.SourceName);
                    tags.Add(tg);
                }

            }

        }

        /// <summary>
        /// The incoming tagpropeties argument is ignored. Templates are looked up again by the slot
        /// number's text and the memory type, and Single() throws unless exactly one entry matches.
        /// </summary>
        private void AddTCRMemoryAreas(List<Tag> tags, int fileslotnumber,string[] strinttypefields, string[] strbooltypefields, string memorytype, int memsize,BrowseSourceNames tagpropeties)
        {
            tagpropeties = Common.LoadBrowseSourceValues(fileslotnumber.ToString()).Where(X => X.MemoryType == memorytype).Single();
            // Per element it emits one integer tag, then one tag per integer field and one per
            // bool field. Three int fields and four bool fields give 8 tags per element, so
            // memsize 1 yields 16.
            for (int i = 0; i <= memsize; i++)
            {

                Tag tg = new Tag();
                tg.BrowseName = string.Format(tagpropeties.Browsename, i);
                tg.SourceName = string.Format(tagpropeties.Sourcename, i);
                tg.Type = TagType.Integer;
                tg.TargetName = string.Format(tagpropeties.Targetname, i);
                tg.CommUrl = CommURL.StringFromParams(SourceName, tg.SourceName, 1, 0, CommURL.Action.Specified, CommURL.Scan.One, tg.SourceName);
                tags.Add(tg);

                foreach (string item in strinttypefields)
                {
                    
                    tg = new Tag();
                    // Field templates take the element index as {0} and the field name as {1}.
                    tg.BrowseName = string.Format(tagpropeties.FieldBrowsename, i, item);
                    tg.SourceName = string.Format(tagpropeties.FieldSourcename, i, item);
                    tg.Type = TagType.Integer;
                    tg.TargetName = string.Format(tagpropeties.FieldTargetname, i, item);
                    tg.CommUrl = CommURL.StringFromParams(SourceName, tg.SourceName, 1, 0, CommURL.Action.Specified, CommURL.Scan.One, tg.SourceName);
                    tags.Add(tg);
                }

                foreach (string item in strbooltypefields)
                {

                    tg = new Tag();
                    tg.BrowseName = string.Format(tagpropeties.FieldBrowsename, i, item);
                    tg.SourceName = string.Format(tagpropeties.FieldSourcename, i, item);
                    tg.Type = TagType.Bool;
                    tg.TargetName = string.Format(tagpropeties.FieldTargetname, i, item);
                    tg.CommUrl = CommURL.StringFromParams(SourceName, tg.SourceName, 1, 0, CommURL.Action.Specified, CommURL.Scan.One, tg.SourceName);
                    tags.Add(tg);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Holds the composite-format templates for one memory type. Main templates take the element
    /// index, or the slot and octal word for I/O source names. Field templates also take a bit
    /// number or field name. MemoryType selects the record from the values
    /// Common.LoadBrowseSourceValues returns for a file slot.
    /// </summary>
    internal class BrowseSourceNames
    {
        public string MemoryType
        {
            get;
            set; 
        }

        public string Browsename
        {
            get;
            set;
        }

        public string Sourcename
        {
            get;
            set;
        }

        public string Targetname
        {
            get;
            set;
        }

        /// <summary>
        /// Used only by the helpers that create sub-tags; the float and string paths never read the
        /// Field* templates.
        /// </summary>
        public string FieldBrowsename
        {
            get;
            set;
        }
        public string FieldSourcename
        {
            get;
            set;
        }

        public string FieldTargetname
        {
            get;
            set;
        }
    }
}
