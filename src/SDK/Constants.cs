/*
 * Holds the program's shared fixed values: file names, user-facing message texts, bracketed
 * section headers, status labels, data-format extensions, byte-unit divisors and three option
 * enums, alongside Attribute, a small name-to-value pair. Every value is static, so it is set once
 * when the type is first used. Several strings are built from earlier ones, and static fields are
 * initialized in textual order, so declaration order matters.
 */
using System;

namespace pGlyco.SDK
{
    /// <summary>
    /// Pairs a property name with a value of any type; value_ is object, so value types are boxed
    /// and a reader must cast back to the type that was stored.
    /// </summary>
    public class Attribute
    {
        public string property_
        {
            get;
            set;
        }

        public object value_
        {
            get;
            set;
        }

        public Attribute(string property, object value)
        {
            this.property_ = property;
            this.value_ = value;
        }
    }

    public class Constants
    {
        /// <summary>
        /// Built by joining a year integer with a month-day suffix, so month and day are unpadded
        /// single digits; anything parsing it must accept that form.
        /// </summary>
        public static readonly string EXPIRED_DATE_ = (2020).ToString() + "-1-1";
        public static readonly string PGLYCO_NAME_ = "pGlyco";
        /// <summary>
        /// A single backslash (the literal is escaped), joined into PATH_DRAW_ to name a file
        /// inside a subfolder.
        /// </summary>
        public static readonly string SLASH_ = "\\";
        /// <summary>
        /// These hold marker text, not a null reference, so checking for them takes a string
        /// comparison rather than a null test.
        /// </summary>
        public static readonly string VALUE_ERROR_ = "NULL";
        public static readonly string VALUE_WARNING_ = "NONE";
        public static readonly string PATH_VERSION_ = "version";
        public static readonly string PATH_SVN_ = "svn";
        public static readonly string PATH_LICENSE_ = "pGlyco.license";
        public static readonly string PATH_COUNTRIES_ = "countries.ini";
        public static readonly string PATH_DB_ = "db.ini";
        public static readonly string PATH_XLINK_ = "xlink.ini";
        public static readonly string PATH_SUMO_ = "sumo.ini";
        public static readonly string PATH_ENZYME_ = "enzyme.ini";
        public static readonly string PATH_MOD_ = "modification.ini";
        public static readonly string PATH_QUANT_ = "quant.ini";
        public static readonly string PATH_PCONFIG_ = "pConfig.exe";
        public static readonly string PATH_PPARSE_ = "pParse.exe";
        public static readonly string PATH_COMBINE_ = "combine.exe";
        public static readonly string PATH_PGLYCODB_KERNEL_ = "pGlycoDB.exe";
        public static readonly string PATH_PGLYCO_FDR_ = "pGlycoFDR.exe";
        public static readonly string PATH_PGLYCO_PROINFER_ = "pGlycoProInfer.exe";
        /// <summary>
        /// SLASH_ must stay declared above this line; moved below, it would still be null here, and
        /// C# concatenation treats null as empty, giving "drawdraw.exe".
        /// </summary>
        public static readonly string PATH_DRAW_ = "draw" + SLASH_ + "draw.exe";
        public static readonly string PATH_PQUANT_ = "pQuant.exe";
        public static readonly string PATH_USER_GUIDE_ = "pGlyco2 User Guide.pdf";
        public static readonly string PATH_RECENT_ = "recent.txt";
        public static readonly string PATH_QUANT_PARAM_ = "pQuant_cfg.txt";
        public static readonly string PATH_ELEMENT_ = "element.ini";
        public static readonly string PATH_AA_ = "aa.ini";
        public static readonly string PATH_GLYCO_ = "glyco.ini";
        public static readonly string PATH_HELLO_ = "dbgen.exe";
        public static readonly int INT_SUCCESS_CODE_ = 1024;
        public static readonly int INT_VALID_DAYS_ = 180;
        public static readonly int INT_MAX_NUM_RECENTS_ = 10;
        /// <summary>
        /// Powers of 1024 (2^30, 2^20, 2^10), stored as double so a byte count divided by them
        /// keeps its fraction; for example, 3,221,225,472 bytes / GB_ = 3.0 and 1,572,864 bytes /
        /// MB_ = 1.5.
        /// </summary>
        public static readonly double GB_ = 1073741824.0;
        public static readonly double MB_ = 1048576.0;
        public static readonly double KB_ = 1024.0;
        public static readonly string CUSTIOMIZE_DB_ = "Customize Database...";
        public static readonly string MSG_SS_ERROR_ = "Sorry, You can only select one SS linker!";
        public static readonly string MSG_CLEAVABLE_ERROR_ = "Sorry, You can only select one cleavable linker!";
        public static readonly string MSG_SUMO_ERROR_ = "Sorry, You can only select one sumo linker!";
        /// <summary>
        /// The same ordering rule applies here and to MSG_NO_LICENSE_ and MSG_NO_COUNTRIES_: each
        /// is built from a PATH_ field that must be declared earlier.
        /// </summary>
        public static readonly string MSG_PCONFIG_ERROR_ = "Sorry, something is wrong with " + PATH_PCONFIG_ + "!";
        public static readonly string MSG_DB_ERROR_ = "Sorry, The db.ini cannot be opened!";
        public static readonly string MSG_XLINK_ERROR_ = "Sorry, The xlink.ini cannot be opened!";
        public static readonly string MSG_SUMO_FILE_ERROR_ = "Sorry, The sumo.ini cannot be opened!";
        public static readonly string MSG_ENZYME_ERROR_ = "Sorry, The enzyme.ini cannot be opened!";
        public static readonly string MSG_MOD_ERROR_ = "Sorry, The modification.ini cannot be opened!";
        public static readonly string MSG_RECENT_ERROR_ = "Sorry, The recent.txt cannot be opened!";
        public static readonly string MSG_OPEN_FILE_ERROR_ = "Sorry, Open file error!";
        public static readonly string MSG_COUNTRY_ERROR_ = "Sorry, The countries.ini cannot be opened!";
        public static readonly string MSG_QUANT_ERROR_ = "Sorry, The quant.ini cannot be opened!";
        public static readonly string MSG_QUANT_FILE_ERROR_ = "Sorry, The pQuant_cfg.txt cannot be opened!";
        public static string TASK_NOT_EXIST_ = "The task does not exist!";
        public static readonly string MSG_ADD_RAW_ERROR_ = "Sorry, All RAW files should be in the same directory!";
        public static readonly string MSG_DATE_EXPIRED_ = "Software is expired, please download new version from http://lab.example/software/pGlyco.";
        /// <summary>
        /// {0} is a composite-format placeholder for string.Format; passing 5 yields "Software will
        /// expire in 5 day(s), ...".
        /// </summary>
        public static readonly string MSG_EXPIRED_WARNING = "Software will expire in {0} day(s), download newest version after expiration.";
        public static readonly string MSG_OK_ = "OK";
        public static readonly string MSG_INCOMPLETE_INFO_ = "All input must not be empty.";
        public static readonly string MSG_WRONG_EMAIL_ = "The format of email address is wrong.";
        public static readonly string MSG_NO_LICENSE_ = PATH_LICENSE_ + " is missing.";
        public static readonly string MSG_NO_COUNTRIES_ = "Country info (" + PATH_COUNTRIES_ + ") doesn't exist, please reinstall or contact the development team.";
        public static readonly string MSG_COPY_HINT_ = "Please paste (Ctrl+V) the registration information into the body of your e-mail and send it to support@lab.example.";
        public static readonly string MSG_WRONG_LICENSE_ = "The license is invalid.";
        public static readonly string MSG_OUTPUT_ERROR_ = "Sorry, there is no output content!";
        public static readonly string MSG_EXIT_ = "Do you want to save the task before exit?";
        public static readonly string MSG_PROCESS_RUNNING = "A task is running, do you what to stop it?";
        public static readonly string MSG_NEW_ = "Do you want to save the task before new another task?";
        public static readonly string MSG_OPEN_ = "Do you want to save the task before open another task?";
        public static readonly string MSG_STOP_ = "Task was stopped!";
        public static readonly string TIP_N15_LABEL_ = "Already switch model to 15N for you!";
        public static readonly string TIP_NONE_QUANTITATION_ = "No ms1 for quantitation.";
        /// <summary>
        /// INI-style section headers with the brackets included; the text does not always match the
        /// field name, for example SEC_DB_ holds "[protein]" and SEC_IONS_ holds "[search]".
        /// </summary>
        public static readonly string SEC_VERSION_ = "[version]";
        public static readonly string SEC_CONFIG_ = "[config]";
        public static readonly string SEC_SCORE_ = "[score]";
        public static readonly string SEC_LOG_ = "[log]";
        public static readonly string SEC_FLOW_ = "[flow]";
        public static readonly string SEC_QUANT_ = "[quant]";
        public static readonly string SEC_DB_ = "[protein]";
        public static readonly string SEC_MOD_ = "[modification]";
        public static readonly string SEC_LINKER_ = "[linker]";
        public static readonly string SEC_IONS_ = "[search]";
        public static readonly string SEC_FILTER_ = "[filter]";
        public static readonly string SEC_SPEC_ = "[spectrum]";
        public static readonly string STATUS_READY_ = "Ready";
        public static readonly string STATUS_RUNNING_ = "Running";
        /// <summary>
        /// Extensions without a leading dot, in mixed case for FAT_MZML, whereas FileInfo.Extension
        /// (used for OneFile.type_) includes the dot, e.g. ".raw".
        /// </summary>
        public static readonly string FAT_RAW_ = "raw";
        public static readonly string FAT_MGF_ = "mgf";
        public static readonly string FAT_PF2_ = "pf2";
        public static readonly string FAT_MZML = "mzML";

        /// <summary>
        /// Members are numbered from 0 in declaration order (N_LINKED = 0, O_LINKED = 1), so
        /// reordering changes the number behind any value saved as an integer.
        /// </summary>
        public enum FlowOptions
        {
            N_LINKED,
            O_LINKED,
        }

        /// <summary>
        /// The order here (RAW, MGF, MZML, PF2) differs from the FAT_ fields (raw, mgf, pf2, mzML),
        /// so positions do not line up: MZML is 2 but FAT_MZML is the fourth string.
        /// </summary>
        public enum FormatOptions
        {
            RAW,
            MGF,
            MZML,
            PF2,
        }
        /// <summary>
        /// Labeling_None is 0 and therefore default(QuantOptions), the value an unset field of this
        /// type holds.
        /// </summary>
        public enum QuantOptions
        {
            Labeling_None,
            Labeling_15N,
            Labeling_Leiker,
        }
    }
}
