/*
 * Serves a web portal through .NET remoting. Its public methods read report formats and report
 * elements from the configuration .mdb, write and read hourly, daily and monthly values in a
 * separate historical .mdb over ODBC, start external report and graph programs, check user rights
 * and acknowledge alarms through the IGSSonline COM classes, and store each user's profile with
 * BinaryFormatter. Folder paths come from native DLL calls that fill unmanaged buffers. A static
 * call counter is shared by every instance. Alarm texts and priorities are cached per instance and
 * reloaded only when the configuration path changes.
 */
using System;
using System.Collections;
using System.Data.Odbc;
using System.Diagnostics;
using System.Globalization;
using Microsoft.Win32;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Threading;
using System.Timers;
using Igss.Utilities;

namespace PortalUtilServerWorker {
  /// <summary>
  ///    A .NET remoting application must be a class derived from MarshalByRefObject
  /// </summary>
  public class CPortalUtilServerWorker : MarshalByRefObject {
  
    /// <summary>
    /// Alarm records loaded by getAlmInfo, one entry per alarm number in ascending order; it stays
    /// null until getAlmInfo has loaded it once.
    /// </summary>
    private ArrayList    almInfos;
    /// <summary>
    /// Static, so one count covers every worker instance; logService bumps it on most public calls.
    /// </summary>
    private static int   serviceCnt = 0;
    /// <summary>
    /// Configuration path that almInfos was built from; getAlmInfo compares it with the current
    /// path to decide whether to reload.
    /// </summary>
    private string       curConf    = "";

    /// <summary>
    /// Timer period in launchGraph and also the number of milliseconds added to the elapsed count
    /// on each tick; with 1000 here and a 5000 ms limit, about five ticks end the wait.
    /// </summary>
    private int m_iInterval = 1000; // msec

    //
    // DLL functions
    //
  
    [System.Runtime.InteropServices.DllImport ("msacsupp7.dll",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
      private static extern bool logLine (int level, string line);
    /// <summary>
    /// The get*Path imports write an ANSI string into a caller-allocated buffer of the given length
    /// and return a count; callers read the buffer only when that count is positive.
    /// </summary>
    [System.Runtime.InteropServices.DllImport ("msacsupp7.dll",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
      private static extern int  getSysPath (IntPtr name, int len);
    [System.Runtime.InteropServices.DllImport ("msacsupp7.dll",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
      private static extern bool runWaitProcess (string cmdline,string ifile,string ofile,bool bNoWait);
    /// <summary>
    /// Takes a command line, input and output file names, and a no-wait flag; launchReport passes
    /// null files and false.
    /// </summary>
    [System.Runtime.InteropServices.DllImport ("msacsupp7.dll",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
      private static extern int  getCfgPath (IntPtr path, int len);
    [System.Runtime.InteropServices.DllImport ("msacsupp7.dll",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
      private static extern int  getCfgName (IntPtr name, int len);
    [System.Runtime.InteropServices.DllImport ("msacsupp7.dll",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
      private static extern double  Conv2UTCTime (double localTime);
    [System.Runtime.InteropServices.DllImport ("msacsupp7.dll",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
      private static extern int  getRepPath (IntPtr name, int len);
    /// <summary>
    /// These two imports take only a pointer and no length, so the wrappers below pass a fixed
    /// 255-byte buffer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport ("shmemmgr7.dll",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
      private static extern void getIGSSWORK(IntPtr szIgssWork);
    [System.Runtime.InteropServices.DllImport ("shmemmgr7.dll",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
    private static extern void getAllUsersPath(IntPtr szIgssWork);

    //
    // Internal methods
    //
    private static void logService () {
      serviceCnt++;
      // The leading carriage return makes each new count overwrite the previous one on the same
      // console line.
      Console.Write ("\r"+serviceCnt.ToString());
    }
  
    /// <summary>
    /// Returns the configuration folder and, when bFull is set, appends the configuration name plus
    /// ".MDB"; folder P and name N give P+N+".MDB", so any separator must already end P.
    /// </summary>
    private static string getCfgMDB (bool bFull) {
      string sPath="";
      string sFile="";

      try {
        // One 512-byte buffer serves both native calls; the second call overwrites it only after
        // the folder string has been copied into sPath.
        IntPtr p    = System.Runtime.InteropServices.Marshal.AllocHGlobal (512);
        int    cnt  = getCfgPath (p,512);
        if (cnt>0) {
          sPath = System.Runtime.InteropServices.Marshal.PtrToStringAnsi (p);
        }
        if (bFull) {
          cnt   = getCfgName (p,512);
          if(cnt>0) {
            sFile = System.Runtime.InteropServices.Marshal.PtrToStringAnsi (p);
            sFile  = sFile + ".MDB";
          }
        }
        System.Runtime.InteropServices.Marshal.FreeHGlobal (p);
      }
      catch (Exception e) {
        logLine (-1,"Failed getCfgMDB "+e.Message);
      }    
      // When a native call returns zero or an exception is caught, that part stays empty, so the
      // result can be "", only the folder, or only the file name.
      return sPath+sFile;
    }

    /// <summary>
    /// The historical database is always GenHdm.mdb in the report folder; if the report path is
    /// unavailable, the bare file name is returned.
    /// </summary>
    private static string getHdmMDB () {
      string sPath="";
  
      try {
        IntPtr p    = System.Runtime.InteropServices.Marshal.AllocHGlobal (512);
        int    cnt  = getRepPath (p,512);
        if (cnt>0) {
          sPath = System.Runtime.InteropServices.Marshal.PtrToStringAnsi (p);
        }
        System.Runtime.InteropServices.Marshal.FreeHGlobal (p);
      }
      catch (Exception e) {
        logLine (-1,"Failed getHdmMDB "+e.Message);
      }    
      return sPath+"GenHdm.mdb";
    }

    /// <summary>
    /// Builds a #yyyy-MM-dd HH:mm:ss# date literal padded with spaces so it can be dropped between
    /// SQL terms; each field is zero-padded (month 3 becomes "03") and milliseconds are dropped.
    /// </summary>
    private string fmtJetTime (DateTime dt) {
      string s;
  
      s = " #" + dt.Year.ToString("D4")   + "-" +
        dt.Month.ToString("D2")  + "-" +
        dt.Day.ToString("D2")    + " " +
        dt.Hour.ToString("D2")   + ":" +
        dt.Minute.ToString("D2") + ":" +
        dt.Second.ToString("D2") + "# " ;
      return s;
    }

    /// <summary>
    /// Looks up one alarm number in the cache, first rebuilding the cache from the configuration
    /// database whenever its path differs from curConf.
    /// </summary>
    private CAlmInfo getAlmInfo (int almno) {
      string curCfgPath = getCfgMDB(true);
      if (curCfgPath != curConf) {
        string           conString = "Driver={Microsoft Access Driver (*.mdb)};DBQ="+curCfgPath;
        // An alarm number can join to several text rows; ordering by number puts those rows next
        // to each other for the duplicate check below.
        string           qString   = "SELECT ATX.AtxNo, ATX.Priority, ATXtext.ShortTxt "+
                                     "FROM   ATX, ATXtext "+
                                     "WHERE  (ATX.AtxNo = ATXtext.AtxNo) ORDER BY ATX.AtxNo ;";

        // now extract that information by using Odbc Data access
        OdbcConnection con = new OdbcConnection (conString);
        OdbcCommand    cmd = new OdbcCommand (qString,con);
        con.Open();

        OdbcDataReader reader = cmd.ExecuteReader();
        try {
          // Only the first row of each alarm number is kept; because lastAlmNo starts at 0, a row
          // numbered 0 is also skipped.
          int lastAlmNo = 0;
          // The list is replaced before reading, so if reading throws, the cache stays partly
          // filled and curConf keeps its old value.
          almInfos      = new ArrayList();
          while (reader.Read()) {
            int    tmpAlmNo = reader.GetInt32 (0);   // atxno
            if (tmpAlmNo!=lastAlmNo) {
              byte   prio     = reader.GetByte  (1);   // priority
              string title    = reader.GetString(2);   // shorttext
              almInfos.Add (new CAlmInfo (tmpAlmNo,prio,title));
              lastAlmNo = tmpAlmNo;
            }
          }            
        }
        finally {
          reader.Close();
          con.Close();
        }
        // Recorded only after a complete load, so a load that failed is tried again on the next
        // call.
        curConf = curCfgPath;
      }

      // Linear scan; returns null when the number is not in the configuration.
      foreach (CAlmInfo ai in almInfos) {
        if (ai.Almno==almno) {
          return ai;
        }
      }
      return null;
    }
 

    /// <summary>
    /// Runs one query over Reduction and, for each returned row, adds placeholder ChdmData entries
    /// for interval steps cnt to maxCount-1, all sharing that row's serial. The serial then rises
    /// by one per row. Example: DAY, cnt 1, maxCount 3 gives entries at begTime plus one day and
    /// plus two days.
    /// </summary>
    private void extractHDMObjects (ArrayList selList,string query,OdbcConnection con,
                                    int initSerial,HDMDATATYPE type,DateTime begTime,
                                    int cnt,int maxCount,params OdbcParameter[] queryParams) {
      OdbcCommand    cmd    = new OdbcCommand (query,con);    
      // ODBC binds "?" placeholders by position, so the parameters must be passed in the order the
      // markers appear in the query.
      cmd.Parameters.AddRange (queryParams);
      // Opens and closes the connection itself, so the caller can pass the same connection object
      // to repeated calls.
      con.Open();
      OdbcDataReader reader = cmd.ExecuteReader(); 
      int             serial = initSerial;
      string          ename;
      string          area;
      int             tabix ;
      int             reduct;
      int             repIx ;
      // This initial value is used only when type matches none of the three cases; those entries
      // then get the current time.
      DateTime        dt    = DateTime.Now;

      try {
        while(reader.Read()) {
          ename = reader.GetString(0);
          area  = reader.GetString(1);
          tabix = reader.GetInt32 (2);
          reduct= reader.GetInt32 (3);
          repIx = reader.GetInt32 (4);

          for (int i=cnt; i<maxCount; i++) {
            switch (type) {
            case HDMDATATYPE.HOUR:
              dt = begTime.AddHours (i);
              break;
            case HDMDATATYPE.DAY:
              dt = begTime.AddDays (i);
              break;
            case HDMDATATYPE.MONTH:
              dt = begTime.AddMonths (i);
              break;
            }
            // Each entry gets the area, element name, table index, reduction, report index and
            // serial of the current row; Value and Quality are filled later by gethdmData.
            selList.Add (new ChdmData(area,ename,tabix,reduct,dt,repIx,serial));
          }
          serial++;
        }
      }
      finally {
        reader.Close();
        con.Close();
      }
    }



    //----------------------------------------------------------------------------------
    //
    //  Methods for internet/intranet calls starting here
    //
    public CPortalUtilServerWorker () {
      Console.WriteLine ("Worker class instantiated");
    }

    //---------------------------------------------
    // GetSysPath
    public static string GetSysPath () {
      logService();
      string sPath="";
  
      try {
        // Same buffer pattern as getCfgMDB but 256 bytes; on a zero count or an exception an empty
        // string is returned.
        IntPtr p    = System.Runtime.InteropServices.Marshal.AllocHGlobal (256);
        int    cnt  = getSysPath (p,256);
        if (cnt>0) {
          sPath = System.Runtime.InteropServices.Marshal.PtrToStringAnsi (p);
        }
        System.Runtime.InteropServices.Marshal.FreeHGlobal (p);
      }
      catch (Exception e) {
        logLine (-1,"Failed GetSysPath "+e.Message);
      }    
      return sPath;
    }

    //---------------------------------------------
    // getRepFormats
    public ArrayList getRepFormats (int fmtType) {
      logService();
      ArrayList repFmts = new ArrayList();
      string    curCfgPath = getCfgMDB(true);
      
      try {
        string conString = "Driver={Microsoft Access Driver (*.mdb)};DBQ="+curCfgPath;
        string queryStr;

        if (fmtType!=-1) {
          queryStr = "SELECT FormatID, FormatName, FormatType "+
            "FROM   ReportFormats "+
            "WHERE  (FormatType = "+fmtType.ToString()+")";
        }
        else {
          queryStr = "SELECT FormatID, FormatName, FormatType "+
            "FROM   ReportFormats ";
        }
        OdbcConnection con = new OdbcConnection (conString);
        OdbcCommand    cmd = new OdbcCommand (queryStr,con);
        con.Open();

        string         FormatName;
        int            FormatID;

        OdbcDataReader reader = cmd.ExecuteReader();
        try {
          while(reader.Read()) {
            FormatName      = reader.GetString(1);
            FormatID        = reader.GetInt32(0);
            repFmts.Add (new CselSingleField(FormatName,FormatID));
          }
        }
        finally {
          reader.Close();
          con.Close();
        }
      } 
      catch (Exception e) {
        string s = "Worker: getRepFormats failed: "+e.Message;
        Console.WriteLine (s);
        logLine (-1,s);
      }
      return repFmts;
    }

    //---------------------------------------------
    // getRepFmtObjects
    public ArrayList getRepFmtObjects (int fmtID) {
      logService();
      ArrayList repFmts = new ArrayList();
      string    curCfgPath = getCfgMDB(true);

      try {
        string    conString = "Driver={Microsoft Access Driver (*.mdb)};DBQ="+curCfgPath;
        string    queryStr  = "SELECT AreaName, ElemName, TableIndex, Reduction "+
                              "FROM   ReportElements, ReportSections "+
                              "WHERE  ((ReportElements.SectionID = ReportSections.SectionID) AND "+
                              "        (ReportSections.FormatID = "+fmtID.ToString()+")) "+
                              "ORDER BY ReportSections.SerialNo, ReportElements.SerialNo ";

        string         aname, ename;
        int            tix, ared;
        int            si     = 0;
      
        OdbcConnection con    = new OdbcConnection (conString);
        OdbcCommand    cmd    = new OdbcCommand (queryStr,con);
        con.Open();
        OdbcDataReader reader = cmd.ExecuteReader(); 

        try {
          while(reader.Read()) {
            aname = reader.GetString(0);
            ename = reader.GetString(1);
            tix   = reader.GetInt32(2);
            ared  = reader.GetInt32(3);
            repFmts.Add (new CselSingleField(aname,ename,tix,ared,si));
            si++;
          }
        }
        finally {
          reader.Close();
          con.Close();
        }
      } 
      catch (Exception e) {
        string s = "Worker: getRepFmtObjects failed: "+e.Message;
        Console.WriteLine (s);
        logLine (-1,s);
      }
      return repFmts;
    }
  
    //---------------------------------------------
    // launchReport
    public void launchReport (int repType,string args) {
      logService();

      try {
        RegistryKey machine  = Registry.LocalMachine;
        RegistryKey msaccess = machine.OpenSubKey ("software\\microsoft\\windows\\currentversion\\app paths\\msaccess.exe");
        if (msaccess != null) {
          string msaccessValue  = (string)msaccess.GetValue (null);
          // The opening quote is added here and the closing quote in each case, so a path
          // containing spaces stays one argument; any repType other than 0, 1 or 2 gets no file
          // name.
          string repFilename = "\"" + System.IO.Path.Combine(getAllUsersPath(), "gss");
          if (msaccessValue!=null) {
            switch (repType) {
            case 0: // Daily Report
              repFilename = repFilename + Path.DirectorySeparatorChar + "dmyrep.mde\"";
              break;

            case 1: // Activity
              repFilename = repFilename + Path.DirectorySeparatorChar + "actrep.mde\"";
              break;

            case 2: // Alarm State
              repFilename = repFilename + Path.DirectorySeparatorChar + "astrep.mde\"";
              break;
            }
            repFilename = repFilename + " /CMD "+args;
          }
        
          runWaitProcess (msaccessValue+" "+repFilename,null,null,false);
        }
      } 
      catch (Exception e) {
        string s = "Worker: launchReport failed: "+e.Message;
        Console.WriteLine (s);
        logLine (-1,s);
      }   
    }
  
    //---------------------------------------------
    // launchGraph
    public void launchGraph (string args,string username,string strPortalDir) {
      // bCreated and iTime are captured by the watcher and timer handlers, which set them on their
      // own threads while this method polls them.
      bool bCreated = false;
      int iTime = 0;
      bool bTimerStopped = false;
      const int checktime=5000; //in msec
      string curIgssWorkPath = "";

      logService();

      Process graph = new Process();

      Util u = new Util();
      // Removes the user's earlier jpg files before the watcher is enabled, so only output from
      // this run can set bCreated; a user name with path characters makes this call throw first.
      CleanupOldGraphs(username,u.AddSlashes(strPortalDir) + "ReportOutput");
      curIgssWorkPath = getIGSSWORK();
      if (curIgssWorkPath != "") {
        // setup a watch for file creation
        FileSystemWatcher watcher = new FileSystemWatcher();
        watcher.Path = u.AddSlashes(strPortalDir) + "ReportOutput";
        // watch for the user's jpg changes.
        watcher.Filter = username + "*.jpg";
        watcher.NotifyFilter        = NotifyFilters.LastWrite | NotifyFilters.LastAccess;
        // Created and Changed share one handler, so either a new file or a write to it counts as
        // the graph being ready.
        FileSystemEventHandler onCreated = delegate(object src, FileSystemEventArgs ev) { bCreated = true; };
        watcher.Created += onCreated;
        watcher.Changed += onCreated;
        // add a timer
        System.Timers.Timer timer = new System.Timers.Timer(); 
        // Each tick adds one interval, so iTime approximates elapsed milliseconds; once
        // bTimerStopped is set, a tick already in flight adds nothing.
        timer.Elapsed += delegate(object src, ElapsedEventArgs ev) { if (!bTimerStopped) iTime += m_iInterval; };
        timer.Interval = m_iInterval;
        
        curIgssWorkPath = u.AddSlashes(curIgssWorkPath) + "def.exe";
        graph.StartInfo.FileName = curIgssWorkPath;
        graph.StartInfo.Arguments = args;

        // enable watching and start our timer
        watcher.EnableRaisingEvents = true;
        timer.Start(); 
        graph.Start ();


        // Yields until the file appears or iTime reaches 5000; five 1000 ms ticks give 5000 and
        // end the loop.
        while (!bCreated && (iTime < checktime)) 
          Thread.Sleep(0);

        timer.Stop();
        bTimerStopped = true;
        // If the file appeared, the method returns normally even when the count also reached the
        // limit.
        if (!bCreated && iTime >= checktime)
            throw new Exception("Timeout creating graph file");

      } else {
        // Reached when getIGSSWORK returned an empty string, including after a failed native call.
        throw new Exception("IGSS path not found");
      }
    }

    /// <summary>
    /// Deletes every file in the folder matching username*.jpg; GetFiles throws if the folder does
    /// not exist.
    /// </summary>
    private void CleanupOldGraphs (string username,string path) {
        checkUserName(username);
        DirectoryInfo dirInfo = new DirectoryInfo(path);
        FileInfo[] files = dirInfo.GetFiles(username + "*.jpg");
        foreach (FileInfo f in files) {
            f.Delete();
        }
    }

    //---------------------------------------------
    // validateUser
    public bool validateUser (string user,string pwd) {
      logService();
      int    uNo    = 0;
      int    uOl    = 0;
      try {
        IGSSonline.IGSSDBClass as1 = new IGSSonline.IGSSDBClass();
        uNo = as1.CheckUser(user,pwd);

        // check access rights for user
        uOl = as1.HasAccessRightsUser(user,IGSSonline.SYSACCRIGHTS.SA_ACT);
      }
      catch {
      }
    
      return (uNo!=0 && uOl!=0);
    }

    //---------------------------------------------
    // hasEditRight
    public bool hasEditRight (string areaName,string objName,int atom,string user) {
      logService();
      int hasRight = 0;
      try {
        IGSSonline.IGSSDBClass       as1 = new IGSSonline.IGSSDBClass();
        int                          uNo = as1.GetUserByName (user);
        IGSSonline.IGSSOBJECT        aio = as1.Objects[objName+"@"+areaName];
        switch (aio.ObjectType) {
        case IGSSonline.IGSSOBJECTTYPE.OT_RESTORE:
          if (atom==2 || atom==3) {
            hasRight = aio.get_HasAccessRightsUser (uNo,IGSSonline.OBJACCRIGHTS.OA_RESTSTART);
          }
          else {
            hasRight = aio.get_HasAccessRightsUser (uNo,IGSSonline.OBJACCRIGHTS.OA_RESTMANUAL);
          }
          break;

        case IGSSonline.IGSSOBJECTTYPE.OT_DIGITALACQ:
          hasRight = aio.get_HasAccessRightsUser (uNo,IGSSonline.OBJACCRIGHTS.OA_ACQ);
          break;

        case IGSSonline.IGSSOBJECTTYPE.OT_MISC:
          hasRight = aio.get_HasAccessRightsUser (uNo,IGSSonline.OBJACCRIGHTS.OA_RESTSTART);
          break;

        case IGSSonline.IGSSOBJECTTYPE.OT_REDUCTION:
          hasRight = aio.get_HasAccessRightsUser (uNo,IGSSonline.OBJACCRIGHTS.OA_RED);
          break;

        case IGSSonline.IGSSOBJECTTYPE.OT_ANALOGACQ:
          hasRight = aio.get_HasAccessRightsUser (uNo,IGSSonline.OBJACCRIGHTS.OA_ARNORM);
          break;

        case IGSSonline.IGSSOBJECTTYPE.OT_REPORT:
          hasRight = aio.get_HasAccessRightsUser (uNo,IGSSonline.OBJACCRIGHTS.OA_FUNC1);
          break;

        }
      }
      catch {
      }
      
      return (hasRight!=0);
    }

    //---------------------------------------------
    // hasAckRight
    public bool hasAckRight (string areaName,string objName,string user) {
      logService();
      int hasRight = 0;
      try {
        IGSSonline.IGSSDBClass       as1 = new IGSSonline.IGSSDBClass();
        int                          uNo = as1.GetUserByName (user);
        IGSSonline.IGSSOBJECT        aio = as1.Objects[objName+"@"+areaName];
        hasRight = aio.get_HasAccessRightsUser (uNo,IGSSonline.OBJACCRIGHTS.OA_ALACK);
      }
      catch {
      }
      
      return (hasRight!=0);
    }

    //---------------------------------------------
    // AckAlarm
    public void AckAlarm (string areaName,string objName,int almno) {
      logService();
      try {
        IGSSonline.IGSSDBClass as1 = new IGSSonline.IGSSDBClass();
        IGSSonline.IGSSOBJECT  aio = as1.Objects[objName+"@"+areaName];
        
        aio.AckAlarm (almno);
      }
      catch {
      }
    }

    //---------------------------------------------
    // getAlmTitle
    public string getAlmTitle (int almno) {
      logService();
      // Goes through the cache, so the first call after a configuration change reloads the alarm
      // table.
      CAlmInfo ainfo = getAlmInfo (almno);
      if (ainfo!=null) return ainfo.Text;

      // Returned for alarm numbers that are not in the configuration.
      return "???";
    }

    //---------------------------------------------
    // getAlmPrio
    public int getAlmPrio (int almno) {
      logService();
      CAlmInfo ainfo = getAlmInfo (almno);
      if (ainfo!=null) return ainfo.Prio;

      // -1 marks an unknown alarm number.
      return -1;
    }

    //---------------------------------------------
    // getIGSSWORK
    public static string getIGSSWORK () {
      string sIgssWork="";
      
      try {
        IntPtr p    = System.Runtime.InteropServices.Marshal.AllocHGlobal (255);
        // Resolves to the extern overload taking an IntPtr, not to this method, because overloads
        // are chosen by parameter type.
        getIGSSWORK (p);
        sIgssWork = System.Runtime.InteropServices.Marshal.PtrToStringAnsi (p);
        System.Runtime.InteropServices.Marshal.FreeHGlobal (p);
      }
      catch (Exception e) {
        logLine (-1,"Failed getIGSSWORK "+e.Message);
      }    
      return sIgssWork;
    }

    //---------------------------------------------
    // getAllUsersPath
    public static string getAllUsersPath() {
        string sPath = "";
        try {
            IntPtr p = System.Runtime.InteropServices.Marshal.AllocHGlobal(255);
            // Calls the native overload taking an IntPtr, as in getIGSSWORK.
            getAllUsersPath(p);
            sPath = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(p);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p);
        }
        catch (Exception e) {
            logLine(-1, "Failed getAllUsersPath " + e.Message);
        }
        return sPath;
    }

    //---------------------------------------------
    // puthdmData
    public bool puthdmData (HDMDATATYPE type,int repIx,DateTime dt,double val) {
      logService();
      string curCfgPath = getHdmMDB();
      string conString         = "Driver={Microsoft Access Driver (*.mdb)};DBQ="+curCfgPath;
      string queryStr;
      OdbcConnection    con    = new OdbcConnection(conString);
      OdbcCommand       cmd;
      bool               bSucc  = true;
  
      queryStr = "INSERT INTO ";

      switch (type) {
      case HDMDATATYPE.HOUR:
        queryStr = queryStr + "HourValues  ";
        break;
      case HDMDATATYPE.DAY:
        queryStr = queryStr + "DayValues   ";
        break;
      case HDMDATATYPE.MONTH:
        queryStr = queryStr + "MonthValues ";
        break;
      }

      // No column list is given, so the four positional values must match the table's column
      // order.
      queryStr = queryStr + "VALUES ( @ReportIx , @DateTime , @Value , @Quality )";

      // Add a new record to Hdm database
      try {
        // The same quality value is written by the UPDATE below (216).
        int gdbq = 0xD8;
        cmd = new OdbcCommand (queryStr,con);
        cmd.Parameters.Add (new OdbcParameter ("@ReportIx",repIx));
        cmd.Parameters.Add (new OdbcParameter ("@DateTime",dt));
        cmd.Parameters.Add (new OdbcParameter ("@Value",val));
        cmd.Parameters.Add (new OdbcParameter ("@Quality",gdbq));
        con.Open();
        cmd.ExecuteNonQuery();
      }
      catch (Exception) {
        // Any insert error, a duplicate key included, switches to the update path.
        bSucc = false;
      }
      finally {
        if (con!=null) con.Close();
      }
      if (!bSucc) {
        // An update was done instead
        string tableName="";
        switch (type) {
        case HDMDATATYPE.HOUR:
          tableName = "HourValues";
          break;
        case HDMDATATYPE.DAY:
          tableName = "DayValues";
          break;
        case HDMDATATYPE.MONTH:
          tableName = "MonthValues";
          break;
        }
        queryStr = "UPDATE "+tableName+
                   " SET "+tableName+".VALUE = "+val.ToString(CultureInfo.InvariantCulture)+" , "+
                              tableName+".Quality = 216"+
                   " WHERE ( (ReportIX = "+repIx.ToString()+") AND "+
                   "         (DateTime = "+fmtJetTime(dt)+") )";
        try {
          cmd = new OdbcCommand (queryStr,con);
          con.Open();
          cmd.ExecuteNonQuery();
          bSucc = true;
        }
        catch (Exception e) {
          string s = "Worker: puthdmData failed: "+e.Message;
          Console.WriteLine (s);
          logLine (-1,s);
          bSucc = false;
        }
        finally {
          if (con!=null) con.Close();
        }
      }        
      if (bSucc) {
        queryStr = "SELECT CollectedUntil "+
                   "FROM   CollectionStatus "+
                   "WHERE  ( Type = ";
        switch (type) {
        case HDMDATATYPE.HOUR:
          // CollectionStatus type codes are 1 for hours, 2 for days and 3 for months.
          queryStr = queryStr + "1 " ;
          break;
        case HDMDATATYPE.DAY:
          queryStr = queryStr + "2 " ;
          break;
        case HDMDATATYPE.MONTH:
          queryStr = queryStr + "3 " ;
          break;
        }
        queryStr = queryStr + ")";
        cmd = new OdbcCommand (queryStr,con);
        con.Open();
        OdbcDataReader reader = cmd.ExecuteReader();
        try {
          if (reader.Read()) {
            DateTime collUntil = reader.GetDateTime(0);
            con.Close();
            // The mark only moves earlier: with CollectedUntil at 10:00, a value for 08:00 sets it
            // to 08:00, while a value for 11:00 leaves it at 10:00.
            if (dt<collUntil) {
              queryStr = "UPDATE CollectionStatus "+
                         "SET    CollectionStatus.CollectedUntil = "+fmtJetTime(dt)+
                         " WHERE ( Type = ";
              switch (type) {
              case HDMDATATYPE.HOUR:
                queryStr = queryStr + "1 " ;
                break;
              case HDMDATATYPE.DAY:
                queryStr = queryStr + "2 " ;
                break;
              case HDMDATATYPE.MONTH:
                queryStr = queryStr + "3 " ;
                break;
              }
              queryStr = queryStr + ")";
              cmd = new OdbcCommand (queryStr,con);
              con.Open();
              cmd.ExecuteNonQuery();
            }
          }
        }
        catch (Exception e) {
          string s = "Worker: puthdmData update collection status failed: "+e.Message;
          Console.WriteLine (s);
          logLine (-1,s);
          bSucc = false;
        }
        finally {
          reader.Close();
          if (con!=null) con.Close();        
        }
      }
      return bSucc;
    }

    //---------------------------------------------
    // gethdmData
    public ArrayList gethdmData (HDMDATATYPE type,DateTime begTime,int maxCount,
                                 string obj,string area,int repFmt,ArrayList objList) {
      logService();
      ArrayList    selList  = new ArrayList();
      string       curCfgPath = getHdmMDB();
      DateTime     endTime  = begTime;

      // Build up a list of hdm objects to retrieve
      try {
        string        queryStr        = null;
        string        conString       = "Driver={Microsoft Access Driver (*.mdb)};DBQ="+curCfgPath;
        OdbcConnection optCon                = new OdbcConnection(conString);
        int           cnt             = 0;
        string        tableName       = "";

        // build up tablename and count for direct hdm from intervall
        // get end time as end of interval
        switch (type) {
        // Hour steps start at 0 and day or month steps at 1; DAY with maxCount 3 gives steps +1
        // and +2 days, with endTime at +3 days.
        case HDMDATATYPE.HOUR:
          tableName = "HourValues";
          endTime = begTime.AddHours(maxCount);
          cnt     = 0;
          break;
        case HDMDATATYPE.DAY:
          tableName = "DayValues";
          endTime = begTime.AddDays(maxCount);
          cnt     = 1;
          break;
        case HDMDATATYPE.MONTH:
          tableName = "MonthValues";
          endTime = begTime.AddMonths(maxCount);
          cnt     = 1;
          break;
        }
        
        // build up query - depending on number of objects to retrieve
        if (obj!=null && area!=null) { // a single object
          queryStr = "SELECT  AreaName, Ename, TabIx, ReductionMethod, ReportIx "+
                     "FROM Reduction "+
                     "WHERE ( ( AreaName LIKE ? ) AND "+
                     "        ( Ename    LIKE ? )    ) "+
                     "ORDER BY Reduction.ReportIx ";
          extractHDMObjects (selList,queryStr,optCon,0,type,begTime,cnt,maxCount,
                             new OdbcParameter ("@AreaName",area),
                             new OdbcParameter ("@Ename",obj));
        }
        else if (repFmt>=0) {  // a report sheet
          ArrayList fmtObjects = this.getRepFmtObjects(repFmt);
          foreach (CselSingleField item in fmtObjects) {
            queryStr = "SELECT  AreaName, Ename, TabIx, ReductionMethod, ReportIx "+
                       "FROM Reduction "+
                       "WHERE ( ( AreaName        = ? ) AND "+
                       "        ( Ename           = ? ) AND "+
                       "        ( Tabix           =  " + item.TabIx + "  ) AND "+
                       "        ( ReductionMethod =  " + item.Reduction + "  ))    ";

            extractHDMObjects (selList,queryStr,optCon,item.Serial,type,begTime,cnt,maxCount,
                               new OdbcParameter ("@AreaName","" + item.Field),
                               new OdbcParameter ("@Ename","" + item.Value));
          }
        }
        else if (objList!=null) { // multiple objects (from browser request or virtual signal group)
          int serial = 0;
          foreach (CselSingleField item in objList) {
            queryStr = "SELECT  AreaName, Ename, TabIx, ReductionMethod, ReportIx "+
                       "FROM Reduction "+
                       "WHERE ( ( AreaName        = ? ) AND "+
                       "        ( Ename           = ? ))";
            extractHDMObjects (selList,queryStr,optCon,serial,type,begTime,cnt,maxCount,
                               new OdbcParameter ("@AreaName","" + item.Field),
                               new OdbcParameter ("@Ename","" + item.Value));
            // Each list item starts 100 serials above the previous one, so the ranges of different
            // items stay apart as long as an item matches fewer than 100 Reduction rows.
            serial+=100;
          }
        }
      
        // get values from database table
        ChdmData.hdmDataSortOrder = HDMSORTORDER.BYREPORTIX;
        selList.Sort();  
        conString       = "Driver={Microsoft Access Driver (*.mdb)};DBQ="+curCfgPath;
        optCon          = new OdbcConnection(conString);

        int            lastRepIx = -1;
        foreach (ChdmData curObj in selList) {
          // After sorting, entries with the same report index are adjacent, so each index is
          // queried once; indices 4, 4, 7 cause two queries.
          if (lastRepIx != curObj.repIx) {
            lastRepIx    = curObj.repIx ;
            queryStr = "SELECT  Value, DateTime, Quality "+
                       "FROM  "+tableName+
                       " WHERE ( ( ReportIx = "+curObj.repIx.ToString()+") AND "+
                       "         ( DateTime >= "+fmtJetTime(begTime)+") AND "+
                       "         ( DateTime <= "+fmtJetTime(endTime)+") )";

            OdbcCommand cmd    = new OdbcCommand (queryStr,optCon);
            optCon.Open();
            OdbcDataReader reader = cmd.ExecuteReader();

            try {
              double   val;
              DateTime dt;
              int      qual;

              while(reader.Read()) {
                // Rows with a NULL value are skipped and leave their placeholder unchanged.
                if (!reader.IsDBNull(0)) {
                  val     = reader.GetDouble (0);
                  dt      = reader.GetDateTime(1);
                  qual    = reader.GetInt32(2);
                  ChdmData ndo = new ChdmData (curObj.ObjName,curObj.AreaName,curObj.Tabix,curObj.Reduction,
                                               dt,curObj.repIx,0);
                  // A stored row updates an entry only if the comparison used for BYREPORTIX
                  // treats this probe as equal to it; rows with no matching entry are ignored.
                  int   fndIx  = selList.BinarySearch(ndo);
                  
                  if (fndIx>=0) {
                    ((ChdmData)selList[fndIx]).Value   = val;
                    ((ChdmData)selList[fndIx]).Quality = qual;
                  }
                }
              }
            }
            finally {
              reader.Close();
              optCon.Close();
            }
          }
        }
      } 
      catch (Exception e) {
        string s = "Worker: gethdmData failed: "+e.Message;
        Console.WriteLine (s);
        logLine (-1,s);
      }
      return selList;
    }
  
    //----------------------------------------
    // saveUserProfile, readUserProfile
    //
    public void saveUserProfile (ArrayList profile,string userName) {
      logService();

      // false gives only the folder, so profile files sit next to the configuration database.
      string    curCfgPath = getCfgMDB(false);
     
      Stream stream  = null;
      
      try {
        stream = File.Open(profileFileName(curCfgPath,userName),FileMode.Create);
        BinaryFormatter formatter = new BinaryFormatter();
        formatter.Serialize (stream,profile);
        stream.Close();
      }
      catch (Exception e) {
        if (stream!=null)
          stream.Close();
        string s = "Worker: saveUserProfile failed: "+e.Message;
        Console.WriteLine (s);
        logLine (-1,s);
      }
    }


    // The user name goes into file names, so it may hold no path parts; '\\' counts as one too.
    private static void checkUserName (string userName) {
      // A null name passes this check and concatenates as empty, which gives "portal_.xml".
      if (userName!=null && (userName.IndexOfAny(Path.GetInvalidFileNameChars())>=0 || userName.IndexOf('\\')>=0))
        throw new ArgumentException("Invalid user name");
    }

    private static string profileFileName (string cfgPath,string userName) {
      checkUserName(userName);
      return cfgPath+"portal_"+userName+".xml";
    }

    /// <summary>
    /// Reads the user's profile file; any failure, including a missing file, a bad user name or
    /// content that is not an ArrayList, returns a default list holding a single
    /// CuserProfileEntry(true,5,24).
    /// </summary>
    public ArrayList readUserProfile (string userName) {
      logService();

      string    curCfgPath = getCfgMDB(false);
      ArrayList retProfile;
      Stream    stream  = null;
      
      try {
        string fn = profileFileName(curCfgPath,userName);
        stream = File.Open(fn,FileMode.Open);
        BinaryFormatter formatter = new BinaryFormatter();
        // The cast throws if the file holds another type, and the catch below then returns the
        // defaults.
        retProfile = (ArrayList)formatter.Deserialize (stream);
        stream.Close();
      }
      catch {
        if (stream!=null)
          stream.Close();

        // Worst case - set defaults
        retProfile = new ArrayList();
        retProfile.Add (new CuserProfileEntry (true,5,24));
      }
      return retProfile;
    }
  }

} // ns PortalUtilServerWorker
