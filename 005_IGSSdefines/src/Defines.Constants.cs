/*
 * Holds compile-time constants shared by the program: version numbers and texts, a project folder
 * and library file name, names for shared memory maps and mutexes, timeouts for waiting on those
 * mutexes, and fixed limits and field sizes. Because each member is const, its value is copied
 * into every calling assembly when that assembly is compiled, so a change here only takes effect
 * in code rebuilt against it. Shared memory and mutex names must match exactly in every process
 * that opens the same object, since the name is how the processes find it.
 */
namespace IGSSdefines
{
    public static class Defines
    {
        public const string COPYRIGHT = "(c) Copyright 1989-2005, Example Automation A/S";
        public const int MAJ_VERSION = 6;
        public const int MIN_VERSION = 0;
        public const int REV_VERSION = 0;
        /// <summary>
        /// Packs the three parts into one number with two decimal digits each for minor and
        /// revision, so 6, 0 and 0 give 60000, and 6, 1 and 2 would give 60102; minor and revision
        /// must stay below 100 or they spill into the next part.
        /// </summary>
        public const int TOT_VERSION = MAJ_VERSION * 10000 + MIN_VERSION * 100 + REV_VERSION;
        /// <summary>
        /// Set independently of the numeric parts above, so changing those parts does not change
        /// this text.
        /// </summary>
        public const string VERSION_TEXT = "V1.00.00";

        public const string PROJECT_PARENT_DIR = "Projects";
        public const string I2DLL = "I2DLN1.DLL";

        /* Shared memory names for the different applications */
        public const string SHMEM_MAPNAME_ALMAPI = "IGSSNETV1_FILESHARE_ALMAPI";
        public const string SHMEM_MAPNAME_ELMMARKE = "IGSSNETV1_FILESHARE_ELMMARKE";
        public const string SHMEM_MAPNAME_HCB = "IGSSNETV1_FILESHARE_HCB";
        public const string SHMEM_MAPNAME_SC = "IGSSNETV1_FILESHARE_SC";
        public const string SHMEM_MAPNAME_COMCB = "IGSSNETV1_FILESHARE_COM";
        public const string SHMEM_MAPNAME_OPT = "IGSSNETV1_FILESHARE_OPT";

        /* Mutex names for the different applications */
        public const string MUTEX_ALMAPI = "IGSSNETV1_ALMAPI_MUTEX";
        public const string MUTEX_DC = "IGSSNETV1_DC_MUTEX";
        public const string MUTEX_DBGLOG = "IGSSNETV1_DBGLOG_MUTEX";
        public const string MUTEX_GENHDM = "IGSSNETV1_GENHDM_MUTEX";
        public const string MUTEX_IGSS_STARTER = "IGSSNETV1_IGSS_MUTEX";
        public const string MUTEX_IGSS_OPCSERVER = "IGSSNETV1_OPCSERVER_MUTEX";
        public const string MUTEX_T7T = "IGSSNETV1_T7T_MUTEX";
        /// <summary>
        /// Unlike the other mutex names, this one lacks the IGSSNETV1 prefix, so it would not
        /// follow a change to that prefix.
        /// </summary>
        public const string MUTEX_AMSLOG = "AMSV1_EVENTLOG_MUTEX";

        /* Timeout values used when waiting for Mutex objects */
        public const int TIMEOUT_ALARM = 30000;
        public const int TIMEOUT_DBGLOG = 10000;
        public const int TIMEOUT_GENHDM = 1000;

        public const int MAXAL = 10001;
        public const int MAXEXT = 64;
        public const int MAXDRV = 8;
        public const int MAXNODES = 1024;
        public const int MAXEL = 50000;
        public const int MAXLEN = 1504;     /* not to be increased above BD_MAXPKTLEN+4 */
        public const int MAXDCPKT = 100;
        public const int MAXSWPKT = 100;
        public const int MAXCLASS = 6;
        public const int MAXDBAND = 4;
        public const int MAXFS = 10;
        public const int MAXSESS = 50;
        public const int MAXEVENTS = 5000;
        public const int MAXSTATES = 256;
        public const int MAXPRIOR = 255;
        public const int MAXALTEXT = 10000000;
        public const int NLISTCRIT = 19;
        public const int MAXALLOG = 30000;
        public const int MAXALMSTATE = 4;
        public const int MAXFILTER = 200;
        public const int SYSTEMALARMLIMIT = 100;

        public const int STATION_IDSIZE = 15;
        public const int CELL_IDSIZE = 15;
        public const int SERNO_SIZE = 19;
        public const int ORDERNO_SIZE = 79;

        public const int EXTTYPE_NAMESIZE = 11;
        public const int EXTTYPE_DESCSIZE = 79;

        public const int STRSIZE = 254;

        public const int MAXCONDITIONS = 10;

        /// <summary>
        /// Matches the Windows message identifier WM_COMMAND and is typed uint like the message
        /// numbers passed to the Win32 messaging functions.
        /// </summary>
        public const uint WM_COMMAND = 0x0111;

        /* Defines added for ToolSet & Runtime */
        public const int MAXPROPERTYITEMS = 21;
        public const int MAXINTEGERITEMS = 5;
        public const int MAXTEXTITEMS = 2;
        public const int MAXDATEITEMS = 5;
        public const int CTLTXT = 40;

        public const int MAXIGSSMONITORS = 9;

        public const int MAXGRAPH = 10;
        public const int MAXNAMIX = 25;
        public const int MAXFKDN = 24;
        public const int MAXVALIDCMDIX = 32;
        public const int MAXWD = 30;
        public const int MAXMENU = 40;
        public const int MAXXY = 10;
        public const int MAXALM = 16;
        public const int MAXDIGIO = 5;
        public const int MAXANAIO = 10;
        public const int MAXANAANAIO = 6;
        public const int MAXCNTIO = 4;
        public const int MAXTABIO = 10;
        public const int MAXTVAL = 10;
        public const int MAXSTRIO = 1;
        public const int MAXGRPS = 50;
        public const int MAXANALOGIO = 8;
        public const int MAXDRMODE = 7;
    }
}
