/*
 * Keeps process-wide state and fixed tables for setting up PLC memory areas, and builds tag name
 * templates for each memory type. Common holds the saved memory area list and the current
 * selection as static members that every caller shares, and LoadBrowseSourceValues turns one file
 * or slot number into browse, source and target name patterns. The patterns carry composite format
 * placeholders {0} to {2} that are left for callers to fill. Constants supplies message text,
 * address patterns, comma-separated lists of types, families and element field names, and two
 * tables built once when the type initializes: default memory areas and per-family limits.
 */
using System;
using System.Collections.Generic;

namespace ABPLCTagProvider
{
    /// <summary>
    /// Static holder, so every member below is one shared copy for the whole process, with no
    /// locking and no reset beyond what callers assign.
    /// </summary>
    static class Common
    {

        #region BrowseSourceNames
        /// <summary>
        /// No initializer, so this stays null until the setter runs; readers must allow for null
        /// before the first save.
        /// </summary>
        static List<MemoryAreaElements> savedMemoryAreas;

        /// <summary>
        /// Plain pass-through to the static field: the getter hands back the same list instance, so
        /// changes made through it reach every other reader.
        /// </summary>
        public static List<MemoryAreaElements> Saved_MemoryAreas
        {
            get { return Common.savedMemoryAreas; }
            set { Common.savedMemoryAreas = value; }
        }

        /// <summary>
        /// Builds ten name templates for one file or slot number, one entry per memory type, in the
        /// order I, O, S, B, N, T, C, R, F, ST, and returns a new list on each call.
        /// </summary>
        public static List<BrowseSourceNames> LoadBrowseSourceValues(string fileslotnumber)
        {
            List<BrowseSourceNames> sourcedata = new List<BrowseSourceNames>();
            // int.Parse throws on null, non-numeric or out-of-range text. The parsed value is used
            // only for the zero test below; the names are built from the original string. So "00"
            // takes the short I/O form, yet B reads "B00:{0}".
            int filenumber = int.Parse(fileslotnumber);

            if (filenumber == 0)
            {
                sourcedata.Add(new BrowseSourceNames { MemoryType = "I", Browsename = "I.Slot " + fileslotnumber + ".{0}", Sourcename = "I:{0}.{1}", Targetname = "I_{0}", FieldBrowsename = "I.Slot " + fileslotnumber + ".Word {0}.{1}", FieldSourcename = "I:{0}.{1}.{2}", FieldTargetname = "I_{0}_{1}" });
                sourcedata.Add(new BrowseSourceNames { MemoryType = "O", Browsename = "O.Slot " + fileslotnumber + ".{0}", Sourcename = "O:{0}.{1}", Targetname = "O_{0}", FieldBrowsename = "O.Slot " + fileslotnumber + ".Word {0}.{1}", FieldSourcename = "O:{0}.{1}.{2}", FieldTargetname = "O_{0}_{1}" });
            }
            else
            {
                // A nonzero number is written straight after the letter. For "5": Sourcename
                // "I5:{0}.{1}", Targetname "I5_{0}", FieldSourcename "I5:{0}.{1}.{2}". Field
                // templates always take one more placeholder than the plain ones.
                sourcedata.Add(new BrowseSourceNames { MemoryType = "I", Browsename = "I.Slot " + fileslotnumber + ".{0}", Sourcename = "I" + fileslotnumber + ":{0}.{1}", Targetname = "I" + fileslotnumber + "_{0}", FieldBrowsename = "I.Slot " + fileslotnumber + ".Word {0}.{1}", FieldSourcename = "I" + fileslotnumber + ":{0}.{1}.{2}", FieldTargetname = "I" + fileslotnumber + "_{0}_{1}" });
                sourcedata.Add(new BrowseSourceNames { MemoryType = "O", Browsename = "O.Slot " + fileslotnumber + ".{0}", Sourcename = "O" + fileslotnumber + ":{0}.{1}", Targetname = "O" + fileslotnumber + "_{0}", FieldBrowsename = "O.Slot " + fileslotnumber + ".Word {0}.{1}", FieldSourcename = "O" + fileslotnumber + ":{0}.{1}.{2}", FieldTargetname = "O" + fileslotnumber + "_{0}_{1}" });
            }

            // S addresses never carry the number, so "S:{0}" is the same for every input; only the
            // two browse templates mention it.
            sourcedata.Add(new BrowseSourceNames { MemoryType = "S", Browsename = "S.Slot " + fileslotnumber + ".{0}", Sourcename = "S:{0}", Targetname = "S_{0}", FieldBrowsename = "S.Slot " + fileslotnumber + ".Word {0}.{1}", FieldSourcename = "S:{0}.{1}", FieldTargetname = "S_{0}_{1}" });
            // B, N, T, C and R always include the number, even zero: "0" gives "B0:{0}". T, C and
            // R name the field browse level "Element" where B and N use "Word".
            sourcedata.Add(new BrowseSourceNames { MemoryType = "B", Browsename = "B.File " + fileslotnumber + ".{0}", Sourcename = "B" + fileslotnumber + ":{0}", Targetname = "B" + fileslotnumber + "_{0}", FieldBrowsename = "B.File " + fileslotnumber + ".Word {0}.{1}", FieldSourcename = "B" + fileslotnumber + ":{0}.{1}", FieldTargetname = "B" + fileslotnumber + "_{0}_{1}" });
            sourcedata.Add(new BrowseSourceNames { MemoryType = "N", Browsename = "N.File " + fileslotnumber + ".{0}", Sourcename = "N" + fileslotnumber + ":{0}", Targetname = "N" + fileslotnumber + "_{0}", FieldBrowsename = "N.File " + fileslotnumber + ".Word {0}.{1}", FieldSourcename = "N" + fileslotnumber + ":{0}.{1}", FieldTargetname = "N" + fileslotnumber + "_{0}_{1}" });
            sourcedata.Add(new BrowseSourceNames { MemoryType = "T", Browsename = "T.File " + fileslotnumber + ".{0}", Sourcename = "T" + fileslotnumber + ":{0}", Targetname = "T" + fileslotnumber + "_{0}", FieldBrowsename = "T.File " + fileslotnumber + ".Element {0}.{1}", FieldSourcename = "T" + fileslotnumber + ":{0}.{1}", FieldTargetname = "T" + fileslotnumber + "_{0}_{1}" });
            sourcedata.Add(new BrowseSourceNames { MemoryType = "C", Browsename = "C.File " + fileslotnumber + ".{0}", Sourcename = "C" + fileslotnumber + ":{0}", Targetname = "C" + fileslotnumber + "_{0}", FieldBrowsename = "C.File " + fileslotnumber + ".Element {0}.{1}", FieldSourcename = "C" + fileslotnumber + ":{0}.{1}", FieldTargetname = "C" + fileslotnumber + "_{0}_{1}" });
            sourcedata.Add(new BrowseSourceNames { MemoryType = "R", Browsename = "R.File " + fileslotnumber + ".{0}", Sourcename = "R" + fileslotnumber + ":{0}", Targetname = "R" + fileslotnumber + "_{0}", FieldBrowsename = "R.File " + fileslotnumber + ".Element {0}.{1}", FieldSourcename = "R" + fileslotnumber + ":{0}.{1}", FieldTargetname = "R" + fileslotnumber + "_{0}_{1}" });
            // F and ST get empty field templates, so a caller building per-field names has nothing
            // to format for these two types. With "8" the F browse template reads "F8.File8.{0}".
            sourcedata.Add(new BrowseSourceNames { MemoryType = "F", Browsename = "F" + fileslotnumber + ".File" + fileslotnumber + ".{0}", Sourcename = "F" + fileslotnumber + ":{0}", Targetname = "F" + fileslotnumber + "_{0}", FieldBrowsename = string.Empty, FieldSourcename = string.Empty, FieldTargetname = string.Empty });
            // The ST source template appends a fixed ".82" after the element placeholder, so "9"
            // gives "ST9:{0}.82".
            sourcedata.Add(new BrowseSourceNames { MemoryType = "ST", Browsename = "ST.File " + fileslotnumber + ".{0}", Sourcename = "ST" + fileslotnumber + ":{0}.82", Targetname = "ST" + fileslotnumber + "_{0}", FieldBrowsename = string.Empty, FieldSourcename = string.Empty, FieldTargetname = string.Empty });

            return sourcedata;
        }

        #endregion

        /// <summary>
        /// These selection strings start as empty strings rather than null, and any code that
        /// assigns them changes the value for all readers.
        /// </summary>
        public static string Selected_MemoryArea = string.Empty;
        public static string Selected_FileNumber = string.Empty;
        public static string Selected_MemoryAreaIndex = string.Empty;

        /// <summary>
        /// Kept apart from the three area selections but shared in the same way.
        /// </summary>
        public static string Selected_PLCFamily = string.Empty;
    }


    /// <summary>
    /// Compile-time strings plus two static tables; the const values are inlined where used, while
    /// the two readonly lists at the end are built once on first use of the type.
    /// </summary>
    static class Constants
    {
        #region PLCTag List View Column Headers

        /// <summary>
        /// Joins the MEMORY_AREAS and MEMORY_AREA names with a slash, the form of a parent/child
        /// node path; if either name changes, this one must change with it.
        /// </summary>
        public const string MEMORY_AREAS_NODE = "MemoryAreas/MemoryArea";
        /// <summary>
        /// Column header texts for the memory area list: type, file and size.
        /// </summary>
        public const string MEMORY_AREATYPE_HEADER = "Type";

        public const string MEMORY_AREAFILE_HEADER = "File";

        public const string MEMORY_AREASIZE_HEADER = "Size";

        public const string MEMORY_AREAS = "MemoryAreas";
        public const string MEMORY_AREA = "MemoryArea";

        #endregion

        #region  Messages, Headers

        /// <summary>
        /// Messages and their headers come in pairs, one string for the body and one for the
        /// caption.
        /// </summary>
        public const string REMOVE_MEMORYAREA_CONFIRMATIONMESSAGE = "Are you sure you want to remove the memory area(s)?";

        public const string REMOVE_MEMORYAREA_HEADER = "Remove memory area";

        public const string NO_MEMORYAREA_MESSAGE = "No memory area added, do you want to add now?";

        public const string NO_MEMORYAREA_HEADER = "Add atleast one memory area to save";

        public const string INVALID_PLC_IP_HEADER = "Invalid IP Address";
        /// <summary>
        /// The text states the address and port bounds. The pattern constants below test the dotted
        /// address only.
        /// </summary>
        public const string INVALID_PLC_IP_MESSAGE = "PLC ip address should be in range 0.0.0.0 to 255.255.255.255 and port number should be less than 32767";

        public const string INVALID_PLC_FAMILYHEADER = "Invalid plc family";

        public const string INVALID_PLC_IP_ADDRESS = "Invalid plc ipaddress";

        public const string INVALID_LIMIT = "Boundary Limit Exceeds";

        public const string INVALID_MEMORYTYPE = "MemoryType already exists";
        
        public const string INVALID_PLCFAMILY_MESSAGE = "Invalid plc family address";
        public const string INVALID_PLCIP_MESSAGE = "Invalid plc ip address";

        #endregion

        #region String Patterns

        /// <summary>
        /// Each octet is one of 250-255, 200-249, or 0-199 with optional leading digits, so "010"
        /// passes. The \b word boundaries are not anchors, so a valid address inside longer text
        /// still matches.
        /// </summary>
        public const string PLCIP_AddressPattern = "\\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\b";

        #endregion

        /// <summary>
        /// Nine types in this order, without ST; the default table below lists its entries in the
        /// same order.
        /// </summary>
        public const string MEMORYAREA_DEFAULTORDER = "I,O,S,B,T,C,R,N,F";

        /// <summary>
        /// Kept as a string, so a caller needing a numeric port has to parse it.
        /// </summary>
        public const string DEFAULT_PORTNUMBER = "2222";

        /// <summary>
        /// Comma-separated "index:name" pairs. Splitting on ',' and then ':' gives, for example, 3
        /// -&gt; SLC500. The names match the *_VALUE family constants below.
        /// </summary>
        public const string PLC_FAMILY = "0:PLC2,1:PLC5,2:PLC5S,3:SLC500";
	

        /// <summary>
        /// Ten "index:code" pairs covering every type including ST. Here O comes before I, unlike
        /// MEMORYAREA_DEFAULTORDER, so an index taken from one list does not line up with the
        /// other.
        /// </summary>
        public const string MEMORYAREAS_LIST = "0:O,1:I,2:S,3:B,4:N,5:T,6:C,7:R,8:F,9:ST";

        public const string MEMORYAREA_EXISTS = "MemoryArea already exists";

        public const string LIMIT_ERROR = "File/slot number or Size Exceeds the boundary";

        /// <summary>
        /// Same text as PLCIP_AddressPattern, so a change to one has to be copied to the other to
        /// keep both checks in step.
        /// </summary>
        public const string IP_PATTERN = "\\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\b";

        public const string EDIT_MEM_MESS = "Please select a memoryArea to edit";
        public const string EDIT_MEM_HEADER = "Edit memory area";

        public const string REMOVE_MEM_MESS = "Please select a memoryArea to remove";
        public const string REMOVE_MEM_HEADER = "Remove memory area";

        /// <summary>
        /// Each family has a VALUE used as the PLCFamily key in the limits table and a TEXT label.
        /// Only PLC5S has a label that differs from its value.
        /// </summary>
        public const string PLC2_VALUE = "PLC2";
        public const string PLC2_TEXT = "PLC2";

        public const string PLC5_VALUE = "PLC5";
        public const string PLC5_TEXT = "PLC5";

        public const string PLC5S_VALUE = "PLC5S";
        public const string PLC5S_TEXT = "PLC5 as SoftPLC";

        public const string SLC500_VALUE = "SLC500";
        public const string SLC500_TEXT = "SLC500";
        public const string FAMILY_ID = "PLCFamilyId";
        public const string FAMILY_NAME = "PLCFamilyName";
        
        public const string FILE_SLOT_SIZEMESSAGE = "Please enter a valid file/slot number and size";

        public const string FILE_SLOT_SIZEHEADER = "check file/slot and size fields";
	    #region Memory Area Types

        #region Timer Type

        /// <summary>
        /// Timer element fields as comma-separated names, split into integer members and bit
        /// members; the counter integer list is identical.
        /// </summary>
        public const string TTYPE_MEMORYAREA_INTFIELDS = "ACC,PRE";
        public const string TTYPE_MEMORYAREA_BOOLFIELDS = "DN,TT,EN";

        #endregion

        #region Counter Type

        public const string CTYPE_MEMORYAREA_INTFIELDS = "ACC,PRE";
        /// <summary>
        /// Six counter bit names; any consumer splitting on ',' gets them in this order.
        /// </summary>
        public const string CTYPE_MEMORYAREA_BOOLFIELDS = "UA,UN,OV,DN,CD,CU";

        #endregion

        #region Control Type

        public const string RTYPE_MEMORYAREA_INTFIELDS = "LEN,POS";
        /// <summary>
        /// Control elements use LEN and POS as integers and have eight bit flags, more than timers
        /// or counters.
        /// </summary>
        public const string RTYPE_MEMORYAREA_BOOLFIELDS = "FD,IN,UL,ER,EM,DN,EU,EN";

        #endregion

        #endregion

        /// <summary>
        /// Each memory type has a VALUE code and a readable TEXT label. The VALUE codes match the
        /// MemoryType strings that LoadBrowseSourceValues emits, and they key both tables below.
        /// </summary>
        public const string ITYPEMEMORY_VALUE = "I";
        public const string ITYPEMEMORY_TEXT = "Input (I)";

        public const string OTYPEMEMORY_VALUE = "O";
        public const string OTYPEMEMORY_TEXT = "Output(O)";

        public const string STYPEMEMORY_VALUE = "S";
        public const string STYPEMEMORY_TEXT = "Status (S)";

        public const string BTYPEMEMORY_VALUE = "B";
        public const string BTYPEMEMORY_TEXT = "Binary (B)";

        public const string NTYPEMEMORY_VALUE = "N";
        public const string NTYPEMEMORY_TEXT = "Integer (N)";

        public const string TTYPEMEMORY_VALUE = "T";
        public const string TTYPEMEMORY_TEXT = "Timer (T)";

        public const string CTYPEMEMORY_VALUE = "C";
        public const string CTYPEMEMORY_TEXT = "Counter (C)";

        public const string RTYPEMEMORY_VALUE = "R";
        public const string RTYPEMEMORY_TEXT = "Control (R)";

        public const string FTYPEMEMORY_VALUE = "F";
        public const string FTYPEMEMORY_TEXT = "Float (F)";

        /// <summary>
        /// ST is the only two-letter code, so any code that takes a type from a single character
        /// will not see it.
        /// </summary>
        public const string STTYPEMEMORY_VALUE = "ST";
        public const string STTYPEMEMORY_TEXT = "String (ST)";

        #region MemoryArea item

        /// <summary>
        /// Key names paired the same way as FAMILY_ID and FAMILY_NAME, one for the name and one for
        /// the id.
        /// </summary>
        public const string MEMORYAREA_NAME = "MemoryAreaName";
        public const string MEMORYAREA_ID = "MemoryAreaId";
        #endregion

        #region Memory Area Defaults

        /// <summary>
        /// Builds nine default areas, one for each type in MEMORYAREA_DEFAULTORDER and none for ST.
        /// All have EditFlag false, and file numbers are strings.
        /// </summary>
        private static List<MemoryAreaElements> GetMemoryAreaDefaults()
        {
               // I, O and S use slot "0" and size "32". B, T, C, R, N and F take files 3 to 8 in
               // that order with size "255". Each of these file numbers is the single leading
               // number in that type's SLC500 FileSlotRange, such as "4,9-999" for T.
               return new List<MemoryAreaElements>() {                                                       
                                                        new MemoryAreaElements { MemoryType = ITYPEMEMORY_VALUE,FileSlotNumber="0",Size="32",EditFlag = false },
                                                        new MemoryAreaElements { MemoryType=OTYPEMEMORY_VALUE,FileSlotNumber="0",Size="32",EditFlag = false},
                                                        new MemoryAreaElements { MemoryType=STYPEMEMORY_VALUE,FileSlotNumber="0",Size="32",EditFlag = false},                                                      
                                                        new MemoryAreaElements { MemoryType=BTYPEMEMORY_VALUE,FileSlotNumber="3",Size="255",EditFlag = false},
                                                        new MemoryAreaElements { MemoryType=TTYPEMEMORY_VALUE,FileSlotNumber="4",Size="255",EditFlag = false},
                                                        new MemoryAreaElements { MemoryType=CTYPEMEMORY_VALUE,FileSlotNumber="5",Size="255",EditFlag = false},
                                                        new MemoryAreaElements { MemoryType=RTYPEMEMORY_VALUE,FileSlotNumber="6",Size="255",EditFlag = false},
                                                        new MemoryAreaElements { MemoryType=NTYPEMEMORY_VALUE,FileSlotNumber="7",Size="255",EditFlag = false},
                                                        new MemoryAreaElements { MemoryType=FTYPEMEMORY_VALUE,FileSlotNumber="8",Size="255",EditFlag = false},




                                                     };
        }
      #endregion

      #region Memory Area Limits

     


        /// <summary>
        /// There is one entry per memory type per family: 10 types × 4 families = 40 entries. Every
        /// family value used matches a *_VALUE constant. FileSlotRange and SizeRange hold range
        /// text such as "1-191". For SLC500 the text can be a single number followed by a range, as
        /// in "3,9-999". Any parser of these strings has to accept both forms.
        /// </summary>
        private static List<MemoryAreaLimits> GetMemoryAreaLimits()
        {
            // I, O and S default the file number to 0 and label the field "Slot Number:". The
            // file-based areas default to -1 and label it "File Number:". The field is locked
            // only for I, O and S on PLC2 and PLC5, where slot 0 is the only choice.
            return new List<MemoryAreaLimits>()
            {  
                new MemoryAreaLimits{MemoryType=ITYPEMEMORY_VALUE,PLCFamily=PLC2_VALUE,FileNumberDefault=0,FileSlotLabel="Slot Number:",IsFileEnabled=false,FileSlotRange="0-0",SizeRange="1-191"}
               ,
               new MemoryAreaLimits{MemoryType=ITYPEMEMORY_VALUE,PLCFamily=PLC5_VALUE,FileNumberDefault=0,FileSlotLabel="Slot Number:",IsFileEnabled=false,FileSlotRange="0-0",SizeRange="1-191"}               ,
               new MemoryAreaLimits{MemoryType=ITYPEMEMORY_VALUE,PLCFamily=PLC5S_VALUE,FileNumberDefault=0,FileSlotLabel="Slot Number:",IsFileEnabled=true,FileSlotRange="0-0",SizeRange="1-191"}               ,
               new MemoryAreaLimits{MemoryType=ITYPEMEMORY_VALUE,PLCFamily=SLC500_VALUE,FileNumberDefault=0,FileSlotLabel="Slot Number:",IsFileEnabled=true,FileSlotRange="1-30",SizeRange="1-32"}               ,



                 new MemoryAreaLimits{MemoryType=OTYPEMEMORY_VALUE,PLCFamily=PLC2_VALUE,FileNumberDefault=0,FileSlotLabel="Slot Number:",IsFileEnabled=false,FileSlotRange="0-0",SizeRange="1-191"}
               ,
               new MemoryAreaLimits{MemoryType=OTYPEMEMORY_VALUE,PLCFamily=PLC5_VALUE,FileNumberDefault=0,FileSlotLabel="Slot Number:",IsFileEnabled=false,FileSlotRange="0-0",SizeRange="1-191"}               ,
               new MemoryAreaLimits{MemoryType=OTYPEMEMORY_VALUE,PLCFamily=PLC5S_VALUE,FileNumberDefault=0,FileSlotLabel="Slot Number:",IsFileEnabled=true,FileSlotRange="0-0",SizeRange="1-191"}               ,
               new MemoryAreaLimits{MemoryType=OTYPEMEMORY_VALUE,PLCFamily=SLC500_VALUE,FileNumberDefault=0,FileSlotLabel="Slot Number:",IsFileEnabled=true,FileSlotRange="1-30",SizeRange="1-32"}               ,


                 new MemoryAreaLimits{MemoryType=STYPEMEMORY_VALUE,PLCFamily=PLC2_VALUE,FileNumberDefault=0,FileSlotLabel="Slot Number:",IsFileEnabled=false,FileSlotRange="0-0",SizeRange="1-999"}
               ,
               new MemoryAreaLimits{MemoryType=STYPEMEMORY_VALUE,PLCFamily=PLC5_VALUE,FileNumberDefault=0,FileSlotLabel="Slot Number:",IsFileEnabled=false,FileSlotRange="0-0",SizeRange="1-999"}               ,
               new MemoryAreaLimits{MemoryType=STYPEMEMORY_VALUE,PLCFamily=PLC5S_VALUE,FileNumberDefault=0,FileSlotLabel="Slot Number:",IsFileEnabled=true,FileSlotRange="0-0",SizeRange="1-999"}               ,
               new MemoryAreaLimits{MemoryType=STYPEMEMORY_VALUE,PLCFamily=SLC500_VALUE,FileNumberDefault=0,FileSlotLabel="Slot Number:",IsFileEnabled=true,FileSlotRange="0-0",SizeRange="1-999"}               ,


               //BTYPE Limits
                new MemoryAreaLimits{MemoryType=BTYPEMEMORY_VALUE,PLCFamily=PLC2_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}
               ,
               new MemoryAreaLimits{MemoryType=BTYPEMEMORY_VALUE,PLCFamily=PLC5_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}               ,
               new MemoryAreaLimits{MemoryType=BTYPEMEMORY_VALUE,PLCFamily=PLC5S_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}               ,
               new MemoryAreaLimits{MemoryType=BTYPEMEMORY_VALUE,PLCFamily=SLC500_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3,9-999",SizeRange="1-999"}               ,

                 //TTYPE Limits
                new MemoryAreaLimits{MemoryType=TTYPEMEMORY_VALUE,PLCFamily=PLC2_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}
               ,
               new MemoryAreaLimits{MemoryType=TTYPEMEMORY_VALUE,PLCFamily=PLC5_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}               ,
               new MemoryAreaLimits{MemoryType=TTYPEMEMORY_VALUE,PLCFamily=PLC5S_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}               ,
               new MemoryAreaLimits{MemoryType=TTYPEMEMORY_VALUE,PLCFamily=SLC500_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="4,9-999",SizeRange="1-999"}               ,

                 //CTYPE Limits
                new MemoryAreaLimits{MemoryType=CTYPEMEMORY_VALUE,PLCFamily=PLC2_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}
               ,
               new MemoryAreaLimits{MemoryType=CTYPEMEMORY_VALUE,PLCFamily=PLC5_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}               ,
               new MemoryAreaLimits{MemoryType=CTYPEMEMORY_VALUE,PLCFamily=PLC5S_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}               ,
               new MemoryAreaLimits{MemoryType=CTYPEMEMORY_VALUE,PLCFamily=SLC500_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="5,9-999",SizeRange="1-999"}               ,


                //RTYPE Limits
                new MemoryAreaLimits{MemoryType=RTYPEMEMORY_VALUE,PLCFamily=PLC2_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}
               ,
               new MemoryAreaLimits{MemoryType=RTYPEMEMORY_VALUE,PLCFamily=PLC5_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}               ,
               new MemoryAreaLimits{MemoryType=RTYPEMEMORY_VALUE,PLCFamily=PLC5S_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}               ,
               new MemoryAreaLimits{MemoryType=RTYPEMEMORY_VALUE,PLCFamily=SLC500_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="6,9-999",SizeRange="1-999"}               ,


                 //NTYPE Limits
                new MemoryAreaLimits{MemoryType=NTYPEMEMORY_VALUE,PLCFamily=PLC2_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}
               ,
               new MemoryAreaLimits{MemoryType=NTYPEMEMORY_VALUE,PLCFamily=PLC5_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}               ,
               new MemoryAreaLimits{MemoryType=NTYPEMEMORY_VALUE,PLCFamily=PLC5S_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}               ,
               new MemoryAreaLimits{MemoryType=NTYPEMEMORY_VALUE,PLCFamily=SLC500_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="7,9-999",SizeRange="1-999"}               ,
              

                //FTYPE Limits
                new MemoryAreaLimits{MemoryType=FTYPEMEMORY_VALUE,PLCFamily=PLC2_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}
               ,
               new MemoryAreaLimits{MemoryType=FTYPEMEMORY_VALUE,PLCFamily=PLC5_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}               ,
               new MemoryAreaLimits{MemoryType=FTYPEMEMORY_VALUE,PLCFamily=PLC5S_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-1999"}               ,
               new MemoryAreaLimits{MemoryType=FTYPEMEMORY_VALUE,PLCFamily=SLC500_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="8,9-999",SizeRange="1-999"}               ,
               

                 //STTYPE Limits
                new MemoryAreaLimits{MemoryType=STTYPEMEMORY_VALUE,PLCFamily=PLC2_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-999"}
               ,
               new MemoryAreaLimits{MemoryType=STTYPEMEMORY_VALUE,PLCFamily=PLC5_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-999"}               ,
               new MemoryAreaLimits{MemoryType=STTYPEMEMORY_VALUE,PLCFamily=PLC5S_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="3-999",SizeRange="1-999"}               ,
               new MemoryAreaLimits{MemoryType=STTYPEMEMORY_VALUE,PLCFamily=SLC500_VALUE,FileNumberDefault=-1,FileSlotLabel="File Number:",IsFileEnabled=true,FileSlotRange="9-999",SizeRange="1-999"}               




            };
        }


        #endregion

        /// <summary>
        /// Filled by the private builder when the type initializes. readonly fixes only the
        /// reference: adding to the list or changing an entry alters it for every later reader,
        /// because nothing hands out a copy.
        /// </summary>
        public static readonly List<MemoryAreaElements> DEFAULT_MEMORY_VALUES = GetMemoryAreaDefaults();
        /// <summary>
        /// The forty-entry limits table is built once in the same way and shared by all callers. A
        /// lookup by MemoryType and PLCFamily finds exactly one entry for each of the ten codes and
        /// four families.
        /// </summary>
        public static readonly List<MemoryAreaLimits> MEMORY_LIMITS = GetMemoryAreaLimits();
    }
}
