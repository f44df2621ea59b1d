using System;
using System.Globalization;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Threading;
using DevComponents.DotNetBar;
using Calendar;
using AlarmManagementSystem.Properties;



namespace AlarmManagementSystem
{
  using ModifyRegistry = Utility.ModifyRegistry;

  /// <summary>
  /// Main configuration class
  /// </summary>
  [XmlRoot("Configuration")]
  public class Configuration
  {
    [XmlIgnore]
    public static bool isDirty;
    [XmlIgnore]
    public static bool isDemo;
    [XmlIgnore]
    public static int licenseIGSSs;
    [XmlIgnore]
    public static bool licenseSMSs;
    [XmlIgnore]
    public static int licenseOPCs;
    [XmlIgnore]
    public static bool isBackupModeActive;
    [XmlIgnore]
    public static bool isDistributedDriver;
    [XmlIgnore]
    public static int delayAlarmSecs;
    [XmlIgnore]
    public static DateTime lastSaved;
    [XmlIgnore]
    public static bool dutyToolTip;
    int sliderPosition;
    Scheme colorScheme;
    DateTime workingHourStart;
    DateTime workingHourEnd;
    int halfHourHeight;
    int checkAlarmsEvery;
    int ignoreHandledWithin;
    int delayAlarm;
    Acknowledgetypes acknowledgeType;
    int messageToBackupAfter;
    int restartAlarmAfter;
    bool restartAlarmActive;
    int cycleAlarms;
    int serverAlarmErrorCountLimit;
    bool sendOnAcknowledge;
    bool setIgssObjectAlarm;
    string igssAlarmObjectName;
    bool sendOnAlarmEnded;
    bool onlySendReplyOnError;
    bool sendOnServerErrors;
    bool removeOldAlarms;
    bool noAlarmsOnStart;
    int dualServerPort;
    string dualServerIP;

    #region SmsSettings
    bool smsAlarmActive;
    bool sendSmsAlarmAcknowledge;
    bool useVerifiedSenderList;
    List<VerifiedMobile> verifiedSenders;
    #endregion
    #region Network listener settings
    int maxFileSize;
    string fileName;
    LoggingLevels loggingLevel;
    #endregion
    #region Sms message things...
    string smsTitle;
    bool includeTitle;
    bool includeAcknowledgeSequence;
    bool includeConfigurationName;
    bool includeAlarmNumber;
    bool includeAlarmState;
    bool includeAlarmPriority;
    bool includeUTCStartTime;
    bool includeLocalStartTime;
    bool includeObjectName;
    bool includeAreaName;
    bool includeWorstValue;
    bool includeDriverInfo;
    bool includeObjectDescription;
    bool includeAlarmText;
    #endregion
    #region SmsMessanger
    bool smsSenderActive;
    string comPort;
    string centralPhoneNumber;
    string simPassword;
    string modemInitString;
    #endregion
    #region emailSender
    string smtpServer;
    string senderEmail;
    bool emailSenderActive;
    #endregion
    #region SupervisorSettings
    bool superVisorActive;
    bool superFilterActive;
    Operator globalOperator = null;
    Filter globalFilter = null;
    string globalFilterName = "";
    FilterGroup globalFilterGroup = null;
    string globalFilterGroupName = "";
    bool sendMessageOnDutyStart;
    bool sendOnEachDutyChange;
    bool sendOnOperatorTypeChange;
    bool supervisorWeekendsAvtive;
    bool supervisorWeekdaysAvtive;
    DateTime supervisorWeekendStartTime;
    DateTime supervisorWeekendEndTime;
    DateTime supervisorWeekdayStartTime;
    DateTime supervisorWeekdayEndTime;
    bool sendDailyMessage;
    DateTime dailyMessageTime;
    bool sendDailyMessageOp;
    DateTime dailyMessageTimeOp;
    #endregion
    #region RuntimeValues
    int alarmsRecievedSession;
    int alarmsAcknowledgedSession;
    int smsMessagesSentSession;
    TimeSpan activeTime;
    DateTime activeSince;
    #endregion

    bool useRemote;
    bool useGetValues;
    IGSSServer defaultGetServer = null;
    string defaultGetServerName = string.Empty;

    List<SmsCommand> amsSmsCommands;
    List<Filter> amsFilters;
    List<FilterGroup> amsFilterGroups;
    List<Operator> amsOperators;
    List<Appointment> amsAppointments;
    List<IGSSServer> igssServers;
    List<SpecialDay> specialDates;
    List<Period> amsCalendars;
    List<CalendarSetup> amsCalendarSetups;

    bool useIgssCalendarObject;
    string igssCalendarObject;
    IGSSServer calendarServer;
    string calendarServerName;

    string currentFile = "No title.ams";

    /// <summary>
    /// Sets default settings
    /// </summary>
    public Configuration()
    {
      //initialze the registry with deault settings in case pagedinstaller does not take care of that forsome reason
      ModifyRegistry.InitRegistry();

      // This is a static field, so creating any configuration, including one the deserializer
      // creates, clears the dirty flag for the whole application.
      isDirty = false;
      this.sliderPosition = 50;
      this.colorScheme = Scheme.Office2007blue;
      // The default times are built from the current date, so their date parts are the day the
      // object was created. Only the time of day matters to IsSuperVisorActiveNow for the clock
      // comparison.
      this.workingHourStart = DateTime.Today.AddHours(8);
      this.workingHourEnd = DateTime.Today.AddHours(16);
      this.halfHourHeight = 18;
      this.removeOldAlarms = false;
      this.noAlarmsOnStart = false;
      this.checkAlarmsEvery = 60;
      this.ignoreHandledWithin = 10;
      this.delayAlarm = 0;
      // The static copy is kept equal to the instance value. The DelayAlarm setter keeps the two
      // in step from then on.
      delayAlarmSecs = 0;
      this.cycleAlarms = 0;
      this.acknowledgeType = Acknowledgetypes.AlarmNumber;
      this.messageToBackupAfter = 10;
      this.restartAlarmAfter = 20;
      this.restartAlarmActive = true;
      this.serverAlarmErrorCountLimit = 3;
      this.sendOnServerErrors = false;
      this.dualServerIP = "";
      this.dualServerPort = 3000;
      this.sendOnAcknowledge = false;
      this.setIgssObjectAlarm = false; this.igssAlarmObjectName = "object@area";
      this.sendOnAlarmEnded = false;
      this.onlySendReplyOnError = false;
      this.maxFileSize = 1000;
      this.fileName = "AmsEvents.log";
      this.loggingLevel = LoggingLevels.Medium;
      this.smsTitle = "AMS Alarm";
      this.includeTitle = true;
      this.includeAcknowledgeSequence = false;
      this.includeAlarmNumber = true;
      this.includeAlarmState = true;
      this.includeAlarmPriority = true;
      this.includeUTCStartTime = false;
      this.includeLocalStartTime = false;
      this.includeObjectName = true;
      this.includeWorstValue = true;
      this.includeDriverInfo = false;
      this.includeObjectDescription = false;
      this.includeAlarmText = true;
      this.smsAlarmActive = false;
      this.sendSmsAlarmAcknowledge = false;
      this.useVerifiedSenderList = false;
      this.verifiedSenders = new List<VerifiedMobile>();
      this.smsSenderActive = false;
      this.comPort = "Com1";
      this.simPassword = "";
      this.centralPhoneNumber = "";
      this.modemInitString = "ATE0+CMGF=1";
      this.emailSenderActive = false;
      this.senderEmail = "";
      this.smtpServer = "";
      this.superVisorActive = false;
      this.superFilterActive = false;
      this.globalFilter = null;
      this.globalFilterName = "";
      this.globalFilterGroup = null;
      this.globalFilterGroupName = "";
      globalOperator = null;

      this.supervisorWeekendsAvtive = true;
      this.supervisorWeekdaysAvtive = true;
      // A start of 16:00 and an end of 06:00 make an overnight supervisor window by default.
      this.supervisorWeekendStartTime = DateTime.Today.AddHours(16);
      this.supervisorWeekendEndTime = DateTime.Today.AddHours(6);
      this.supervisorWeekdayStartTime = DateTime.Today.AddHours(16);
      this.supervisorWeekdayEndTime = DateTime.Today.AddHours(6);
      this.sendMessageOnDutyStart = false;
      this.sendOnEachDutyChange = false;
      this.sendOnOperatorTypeChange = false;
      this.sendDailyMessage = false;
      this.dailyMessageTime = DateTime.Today.AddHours(17);
      this.sendDailyMessageOp = false;
      this.dailyMessageTimeOp = DateTime.Today.AddHours(17);

      // The lists start empty rather than null, so code can enumerate them before any file has
      // been loaded. includeConfigurationName and includeAreaName are not set here, so they start
      // as false.
      this.amsAppointments = new List<Appointment>();
      this.amsFilters = new List<Filter>();
      this.amsOperators = new List<Operator>();
      this.amsFilterGroups = new List<FilterGroup>();

      this.igssServers = new List<IGSSServer>();
      this.specialDates = new List<SpecialDay>();
      this.amsCalendars = new List<Period>();
      this.amsCalendarSetups = new List<CalendarSetup>();
      this.useRemote = false;
      this.useGetValues = false;
      this.amsSmsCommands = new List<SmsCommand>();
      this.defaultGetServer = null;
      this.defaultGetServerName = string.Empty;
      this.currentFile = "No title.ams";
      this.igssCalendarObject = "";
      this.useIgssCalendarObject = false;

    }

    /// <summary>
    /// Copy constructor
    /// </summary>
    /// <param name="Cfg">Configuration to copy</param>
    public Configuration(Configuration Cfg)
    {
      // The list fields and object references below are copied by reference. The copy and Cfg
      // share the same lists, filters, operator and servers, so a change to their contents shows
      // through both objects.
      this.colorScheme = Cfg.colorScheme;
      this.workingHourStart = Cfg.workingHourStart;
      this.workingHourEnd = Cfg.workingHourEnd;
      this.halfHourHeight = Cfg.halfHourHeight;
      this.sliderPosition = Cfg.sliderPosition;
      this.removeOldAlarms = Cfg.removeOldAlarms;
      this.noAlarmsOnStart = Cfg.noAlarmsOnStart;
      this.checkAlarmsEvery = Cfg.checkAlarmsEvery;
      this.ignoreHandledWithin = Cfg.ignoreHandledWithin;
      this.delayAlarm = Cfg.delayAlarm;
      this.cycleAlarms = Cfg.cycleAlarms;
      this.serverAlarmErrorCountLimit = Cfg.serverAlarmErrorCountLimit;
      this.sendOnServerErrors = Cfg.sendOnServerErrors;
      this.acknowledgeType = Cfg.acknowledgeType;
      this.messageToBackupAfter = Cfg.messageToBackupAfter;
      this.setIgssObjectAlarm = Cfg.setIgssObjectAlarm;
      this.igssAlarmObjectName = Cfg.igssAlarmObjectName;
      this.restartAlarmAfter = Cfg.restartAlarmAfter;
      this.restartAlarmActive = Cfg.restartAlarmActive;
      this.sendOnAcknowledge = Cfg.sendOnAcknowledge;
      this.sendOnAlarmEnded = Cfg.sendOnAlarmEnded;
      this.onlySendReplyOnError = Cfg.onlySendReplyOnError;
      this.fileName = Cfg.fileName;
      this.maxFileSize = Cfg.maxFileSize;
      this.loggingLevel = Cfg.loggingLevel;
      this.smsTitle = Cfg.smsTitle;
      this.includeTitle = Cfg.includeTitle;
      this.includeAcknowledgeSequence = Cfg.includeAcknowledgeSequence;
      this.includeConfigurationName = Cfg.includeConfigurationName;
      this.includeAlarmNumber = Cfg.includeAlarmNumber;
      this.includeAlarmState = Cfg.includeAlarmState;
      this.includeAlarmPriority = Cfg.includeAlarmPriority;
      this.includeUTCStartTime = Cfg.includeUTCStartTime;
      this.includeLocalStartTime = Cfg.includeLocalStartTime;
      this.includeObjectName = Cfg.includeObjectName;
      this.includeAreaName = Cfg.includeAreaName;
      this.includeWorstValue = Cfg.includeWorstValue;
      this.includeDriverInfo = Cfg.includeDriverInfo;
      this.includeObjectDescription = Cfg.includeObjectDescription;
      this.includeAlarmText = Cfg.includeAlarmText;
      this.dualServerPort = Cfg.dualServerPort;
      this.dualServerIP = Cfg.dualServerIP;
      this.comPort = Cfg.comPort;
      this.simPassword = Cfg.simPassword;
      this.centralPhoneNumber = Cfg.centralPhoneNumber;
      this.modemInitString = Cfg.modemInitString;
      this.smsAlarmActive = Cfg.smsAlarmActive;
      this.sendSmsAlarmAcknowledge = Cfg.sendSmsAlarmAcknowledge;
      this.useVerifiedSenderList = Cfg.useVerifiedSenderList;
      // The copy shares Cfg's list of verified senders rather than getting a list of its own.
      this.verifiedSenders = Cfg.verifiedSenders;
      this.senderEmail = Cfg.senderEmail;
      this.smtpServer = Cfg.smtpServer;
      this.emailSenderActive = Cfg.emailSenderActive;
      this.smsSenderActive = Cfg.smsSenderActive;
      this.superVisorActive = Cfg.superVisorActive;
      this.superFilterActive = Cfg.superFilterActive;
      this.globalOperator = Cfg.globalOperator;
      this.globalFilterGroup = Cfg.globalFilterGroup;
      this.globalFilter = Cfg.globalFilter;
      this.globalFilterName = Cfg.globalFilterName;
      this.globalFilterGroupName = Cfg.globalFilterGroupName;
      this.supervisorWeekdayEndTime = Cfg.supervisorWeekdayEndTime;
      this.supervisorWeekdaysAvtive = Cfg.supervisorWeekdaysAvtive;
      this.supervisorWeekdayStartTime = Cfg.supervisorWeekdayStartTime;
      this.supervisorWeekendEndTime = Cfg.supervisorWeekendEndTime;
      this.supervisorWeekendsAvtive = Cfg.supervisorWeekendsAvtive;
      this.supervisorWeekendStartTime = Cfg.supervisorWeekendStartTime;
      this.sendMessageOnDutyStart = Cfg.sendMessageOnDutyStart;
      this.sendOnOperatorTypeChange = Cfg.sendOnOperatorTypeChange;
      this.sendOnEachDutyChange = Cfg.sendOnEachDutyChange;
      this.sendDailyMessage = Cfg.sendDailyMessage;
      this.dailyMessageTime = Cfg.dailyMessageTime;
      this.sendDailyMessageOp = Cfg.sendDailyMessageOp;
      this.dailyMessageTimeOp = Cfg.dailyMessageTimeOp;


      // The session counters and active time are copied too, even though they are never
      // serialized.
      this.alarmsAcknowledgedSession = Cfg.alarmsAcknowledgedSession;
      this.alarmsRecievedSession = Cfg.alarmsRecievedSession;
      this.smsMessagesSentSession = Cfg.smsMessagesSentSession;
      this.activeSince = Cfg.activeSince;
      this.activeTime = Cfg.activeTime;
      this.amsAppointments = Cfg.amsAppointments;
      this.amsFilters = Cfg.amsFilters;
      this.amsOperators = Cfg.amsOperators;
      this.amsFilterGroups = Cfg.amsFilterGroups;
      this.igssServers = Cfg.igssServers;
      this.specialDates = Cfg.specialDates;
      this.amsCalendars = Cfg.amsCalendars;
      this.amsCalendarSetups = Cfg.amsCalendarSetups;
      this.useRemote = Cfg.useRemote;
      this.useGetValues = Cfg.useGetValues;
      this.amsSmsCommands = Cfg.amsSmsCommands;
      this.defaultGetServer = Cfg.defaultGetServer;
      this.defaultGetServerName = Cfg.defaultGetServerName;
      this.currentFile = Cfg.currentFile;
      this.useIgssCalendarObject = Cfg.useIgssCalendarObject;
      this.igssCalendarObject = Cfg.igssCalendarObject;
      this.calendarServer = Cfg.calendarServer;
      this.calendarServerName = Cfg.calendarServerName;
    }

    /// <summary>
    /// Serialized property for calendar server
    /// </summary>
    public string CalendarServerName
    {
      set { calendarServerName = value; }
      get { return calendarServerName; }
    }
    /// <summary>
    /// Connected IGSSServer for calendar service
    /// </summary>
    [XmlIgnore]
    public IGSSServer CalendarServer
    {
      get
      {
        return calendarServer;
      }
      // The stored calendar server name follows the server object. Setting null clears the name to
      // an empty string.
      set
      {
        this.calendarServer = value;
        if (value == null)
          this.calendarServerName = "";
        else
          this.calendarServerName = value.ServerName;

      }
    }
    /// <summary>
    /// Gets a recent file path form registry
    /// </summary>
    /// <param name="fileNumber">Number of recent file</param>
    /// <returns>File path's as string</returns>
    public string getRegistryFilePath(int fileNumber)
    {
      ModifyRegistry.SubKey += "\\Recent File List";
      string _returnValue = "";
      // Requests for 0 and 1 both return the newest entry, File1. Any number outside 0 to 4
      // returns an empty string.
      switch (fileNumber)
      {
        case 0:
        case 1:
          _returnValue = ModifyRegistry.Read("File1");
          break;
        case 2:
          _returnValue = ModifyRegistry.Read("File2");
          break;
        case 3:
          _returnValue = ModifyRegistry.Read("File3");
          break;
        case 4:
          _returnValue = ModifyRegistry.Read("File4");
          break;
        default:
          _returnValue = "";
          break;
      }
      ModifyRegistry.subKeyRestore();
      // A recent-file slot that has never been written comes back as an empty string, not null.
      if (_returnValue == null)
        return "";
      return _returnValue;
    }
    /// <summary>
    /// Shifts 4 recent files and sets a new newest file name
    /// </summary>
    /// <param name="filePath">Full file name</param>
    public void setRegistryFilePath(string filePath)
    {
      // Every registry helper appends a child path to the shared SubKey and then calls
      // subKeyRestore. The append and the restore must stay paired, or later calls will read from
      // or write to the wrong key.
      ModifyRegistry.SubKey += "\\Recent File List";
      // This keeps a most-recently-used list of four entries. The new path goes to File1 and the
      // older entries shift down, but only past the point where the same path already sat, so the
      // path is never listed twice.
      string file1 = null, file2 = null, file3 = null, file4 = null;
      // All four entries are read before any write, because the writes below overwrite the very
      // values being shifted.
      file4 = ModifyRegistry.Read("File4");
      file3 = ModifyRegistry.Read("File3");
      file2 = ModifyRegistry.Read("File2");
      file1 = ModifyRegistry.Read("File1");
      ModifyRegistry.Write("File1", filePath);
      // For example, with File1..4 = A,B,C,D, opening C gives C,A,B,D: File4 is not rewritten
      // because C came from File3. Opening A gives A,B,C,D with no shift at all. Opening a new
      // path E gives E,A,B,C.
      if (file1 != filePath)
        ModifyRegistry.Write("File2", file1);
      if ((file2 != filePath) && (file1 != filePath))
        ModifyRegistry.Write("File3", file2);
      if ((file3 != filePath) && (file2 != filePath) && (file1 != filePath))
        ModifyRegistry.Write("File4", file3);
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets the current folder from registy
    /// </summary>
    /// <returns>Folder path</returns>
    public string getCurrentFolder()
    {
      ModifyRegistry.SubKey += "\\Directories";
      string _returnValue = ModifyRegistry.Read("Current Folder");
      ModifyRegistry.subKeyRestore();
      return _returnValue;
    }
    /// <summary>
    /// Sets a new value for the current folder
    /// </summary>
    /// <param name="folderName">Folder path</param>
    public void setCurrentFolder(string folderName)
    {
      ModifyRegistry.SubKey += "\\Directories";
      ModifyRegistry.Write("Current Folder", folderName);
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets the standard com port from registry
    /// </summary>
    /// <returns>Port as string</returns>
    public static string getRegistryComPort()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("COM Port");
      ModifyRegistry.subKeyRestore();
      return _returnValue;
    }
    /// <summary>
    /// Sets a new com port value in registry
    /// </summary>
    /// <param name="comName">Port as string</param>
    public static void setRegistryComPort(string comName)
    {
      ModifyRegistry.SubKey += "\\Settings";
      ModifyRegistry.Write("COM Port", comName);
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Get modem SIM pin from registry
    /// </summary>
    /// <returns>SIM pin as string</returns>
    public static string getRegistrySimPin()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("SIM Pin");
      ModifyRegistry.subKeyRestore();
      return _returnValue;
    }
    /// <summary>
    /// Sets new SIM pin in registry
    /// </summary>
    /// <param name="simPin">SIM pin as string</param>
    public static void setRegistrySimPin(string simPin)
    {
      ModifyRegistry.SubKey += "\\Settings";
      ModifyRegistry.Write("SIM Pin", simPin);
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets SMS central number from registry
    /// </summary>
    /// <returns>SMS central as string</returns>
    public static string getRegistryCentral()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("SMS Central");
      ModifyRegistry.subKeyRestore();
      return _returnValue;
    }
    /// <summary>
    /// Sets new SMS central string in registry
    /// </summary>
    /// <param name="smsCentral">SMS central as string</param>
    public static void setRegistryCentral(string smsCentral)
    {
      ModifyRegistry.SubKey += "\\Settings";
      ModifyRegistry.Write("SMS Central", smsCentral);
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets modem initialization string from registry
    /// </summary>
    /// <returns>String as string</returns>
    public static string getRegistryInitString()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("Init String");
      ModifyRegistry.subKeyRestore();
      return _returnValue;
    }
    /// <summary>
    /// Sets new initialization string for modem in registry
    /// </summary>
    /// <param name="initString">Init string as string</param>
    public static void setRegistryInitString(string initString)
    {
      ModifyRegistry.SubKey += "\\Settings";
      ModifyRegistry.Write("Init String", initString);
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets current Smtp server from registry
    /// </summary>
    /// <returns>Server as string</returns>
    public static string getRegistrySMTPServer()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("SMTP Server");
      ModifyRegistry.subKeyRestore();
      return _returnValue;
    }
    /// <summary>
    /// Sets new Smtp server value in registry
    /// </summary>
    /// <param name="mailServer">Server string</param>
    public static void setRegistrySMTPString(string mailServer)
    {
      ModifyRegistry.SubKey += "\\Settings";
      ModifyRegistry.Write("SMTP Server", mailServer);
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets value for use sms from registry
    /// </summary>
    /// <returns>True if config allows smsmessanger, otherwise false</returns>
    public static bool getRegistrySMSActive()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("SMSActive");
      ModifyRegistry.subKeyRestore();
      if (_returnValue == null)
        return false;
      // int.TryParse sets its out value to 0 when parsing fails, so the starting value of 1 is
      // always overwritten. Any stored text other than "1" therefore reads as false.
      int tmpVal = 1;
      int.TryParse(_returnValue, out tmpVal);
      return tmpVal == 1;
    }
    /// <summary>
    /// Sets value for use sms in registry
    /// </summary>
    /// <param name="useSMS">True to user sms</param>
    public static void setRegistrySMSActive(bool useSMS)
    {
      ModifyRegistry.SubKey += "\\Settings";
      // Booleans are stored as the strings "1" and "0", which the matching getter parses.
      if (useSMS)
        ModifyRegistry.Write("SMSActive", "1");
      else
        ModifyRegistry.Write("SMSActive", "0");
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets value for use mail from registry
    /// </summary>
    /// <returns>True if config allows emailmessanger, otherwise false</returns>
    public static bool getRegistryMailActive()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("MailActive");
      ModifyRegistry.subKeyRestore();
      if (_returnValue == null)
        return false;
      int tmpVal = 1;
      int.TryParse(_returnValue, out tmpVal);
      return tmpVal == 1;
    }
    /// <summary>
    /// Sets value for use mail in registry
    /// </summary>
    /// <param name="useMail">True to use mail</param>
    public static void setRegistryMailActive(bool useMail)
    {
      ModifyRegistry.SubKey += "\\Settings";
      if (useMail)
        ModifyRegistry.Write("MailActive", "1");
      else
        ModifyRegistry.Write("MailActive", "0");
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets value for use notifier from registry
    /// </summary>
    /// <returns>True if config allows notifier, otherwise false</returns>
    public static bool getRegistryUseNotifier()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("Notifier");
      ModifyRegistry.subKeyRestore();
      // Unlike most switches here, a missing Notifier value counts as enabled.
      if (_returnValue == null)
        return true;
      int tmpVal = 1;
      int.TryParse(_returnValue, out tmpVal);
      return tmpVal == 1;
    }
    /// <summary>
    /// Sets value for use notifier in registry
    /// </summary>
    /// <param name="useNotifier">True to use notifier</param>
    public static void setRegistryUseNotifier(bool useNotifier)
    {
      ModifyRegistry.SubKey += "\\Settings";
      if (useNotifier)
        ModifyRegistry.Write("Notifier", "1");
      else
        ModifyRegistry.Write("Notifier", "0");
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets value for active supplier from registry
    /// </summary>
    /// <returns>True if config allows active supplier, otherwise false</returns>
    public static bool getRegistryActiveSub()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("ActiveSub");
      ModifyRegistry.subKeyRestore();
      if (_returnValue == null)
        return false;
      int tmpVal;
      int.TryParse(_returnValue, out tmpVal);
      return tmpVal == 1;
    }
    /// <summary>
    /// Sets value for active supplier in registry
    /// </summary>
    /// <param name="activeSub">True to supply active calendar</param>
    public static void setRegistryActiveSub(bool activeSub)
    {
      ModifyRegistry.SubKey += "\\Settings";
      if (activeSub)
        ModifyRegistry.Write("ActiveSub", "1");
      else
        ModifyRegistry.Write("ActiveSub", "0");
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets value for dutytooltips from registry
    /// </summary>
    /// <returns>True if dutytooltips should be showed, otherwise false</returns>
    public static bool getRegistryDutyTooltip()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("DutyTooltip");
      ModifyRegistry.subKeyRestore();
      // A missing DutyTooltip value counts as enabled, but a stored value other than "1" counts as
      // disabled.
      if (_returnValue == null)
        return true;
      int tmpVal;
      int.TryParse(_returnValue, out tmpVal);
      return tmpVal == 1;
    }
    /// <summary>
    /// Sets value for dutytooltip in registry
    /// </summary>
    /// <param name="showTip">True if tip should be showed</param>
    public static void setRegistryDutyTooltip(bool showTip)
    {
      ModifyRegistry.SubKey += "\\Settings";
      if (showTip)
        ModifyRegistry.Write("DutyTooltip", "1");
      else
        ModifyRegistry.Write("DutyTooltip", "0");
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets value for server error priority from registry
    /// </summary>
    /// <returns>Priority as int</returns>
    public static int getRegistryServerErrorPriority()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("ServerErrorPriority");
      ModifyRegistry.subKeyRestore();
      if (_returnValue == null)
        return 10;
      // A missing value gives 10. A stored value that is not a number gives 0, because TryParse
      // resets the out value on failure.
      int tmpVal = 10;
      int.TryParse(_returnValue, out tmpVal);
      return tmpVal;
    }
    /// <summary>
    /// Gets value for selected calendar mode from registry
    /// </summary>
    /// <returns>Mode as int</returns>
    public static int getRegistryCalendarMode()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("CalendarMode");
      ModifyRegistry.subKeyRestore();
      // A missing or non-numeric calendar mode gives 0.
      if (_returnValue == null)
        return 0;
      int tmpVal = 0;
      int.TryParse(_returnValue, out tmpVal);
      return tmpVal;
    }
    /// <summary>
    /// Gets value for autoload from registry
    /// </summary>
    /// <returns>True if autoload is active</returns>
    public static bool getRegistryAutoLoad()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("Auto load config");
      ModifyRegistry.subKeyRestore();
      // A missing autoload value counts as enabled, so the last configuration loads unless the
      // value has been stored as "0".
      if (_returnValue == null)
        return true;
      int tmpVal = 1;
      int.TryParse(_returnValue, out tmpVal);
      return tmpVal == 1;
    }
    /// <summary>
    /// Sets value for autoload in registry
    /// </summary>
    /// <param name="autoLoadActive">True if autoload should be active</param>
    public static void setRegistryAutoLoad(bool autoLoadActive)
    {
      ModifyRegistry.SubKey += "\\Settings";
      if (autoLoadActive)
        ModifyRegistry.Write("Auto load config", "1");
      else
        ModifyRegistry.Write("Auto load config", "0");
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets value for AutoStart from registry
    /// </summary>
    /// <returns>True if AMS should start when loaded</returns>
    public static bool getRegistryAutoStart()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("Auto start monitor");
      ModifyRegistry.subKeyRestore();
      // A missing autostart value counts as disabled.
      if (_returnValue == null)
        return false;
      int tmpVal = 1;
      int.TryParse(_returnValue, out tmpVal);
      return tmpVal == 1;
    }
    /// <summary>
    /// Sets value for AutoStart in registry
    /// </summary>
    /// <param name="autoStartActive">True if AMS should start when loaded</param>
    public static void setRegistryAutoStart(bool autoStartActive)
    {
      ModifyRegistry.SubKey += "\\Settings";
      if (autoStartActive)
        ModifyRegistry.Write("Auto start monitor", "1");
      else
        ModifyRegistry.Write("Auto start monitor", "0");
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets value for AutoSave from registry
    /// </summary>
    /// <returns>True if AMS should AutoSave when loaded</returns>
    public static bool getRegistryAutoSave()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("AutoSave");
      ModifyRegistry.subKeyRestore();
      if (_returnValue == null)
        return false;
      int tmpVal = 0;
      int.TryParse(_returnValue, out tmpVal);
      return tmpVal == 1;
    }
    /// <summary>
    /// Sets value for AutoSave in registry
    /// </summary>
    /// <param name="autoSaveActive">True if AMS should AutoSave when loaded</param>
    public static void setRegistryAutoSave(bool autoSaveActive)
    {
      ModifyRegistry.SubKey += "\\Settings";
      if (autoSaveActive)
        ModifyRegistry.Write("AutoSave", "1");
      else
        ModifyRegistry.Write("AutoSave", "0");
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets value for use locals from registry
    /// </summary>
    /// <returns>True if allow use of local settings, else false</returns>
    public static bool getRegistryUseLocalServiceSettings()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("UseLocalServices");
      ModifyRegistry.subKeyRestore();
      if (_returnValue == null)
        return false;
      int tmpVal = 1;
      int.TryParse(_returnValue, out tmpVal);
      return tmpVal == 1;
    }
    /// <summary>
    /// Sets value for use locals in registry
    /// </summary>
    /// <param name="useLocal">True if allow use of local settings</param>
    public static void setRegistryUseLocalServiceSettings(bool useLocal)
    {
      ModifyRegistry.SubKey += "\\Settings";
      if (useLocal)
        ModifyRegistry.Write("UseLocalServices", "1");
      else
        ModifyRegistry.Write("UseLocalServices", "0");
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets value for subscribe config from registry
    /// </summary>
    /// <returns>True if subscribing config</returns>
    public static bool getRegistrySubscribe()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("Subscribe config");
      ModifyRegistry.subKeyRestore();
      if (_returnValue == null)
        return false;
      int tmpVal = 0;
      int.TryParse(_returnValue, out tmpVal);
      return tmpVal == 1;
    }
    /// <summary>
    /// Sets value for subscribe config in registry
    /// </summary>
    /// <param name="subscribeConfig">True if subscribing config</param>
    public static void setRegistrySubscribe(bool subscribeConfig)
    {
      ModifyRegistry.SubKey += "\\Settings";
      if (subscribeConfig)
        ModifyRegistry.Write("Subscribe config", "1");
      else
        ModifyRegistry.Write("Subscribe config", "0");
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets value for use Dualized from registry
    /// </summary>
    /// <returns>True if using dualized servers, else false</returns>
    public static bool getRegistryUseDualized()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("Dualized");
      ModifyRegistry.subKeyRestore();
      if (_returnValue == null)
        return false;
      int tmpVal = 0;
      int.TryParse(_returnValue, out tmpVal);
      return tmpVal == 1;
    }
    /// <summary>
    /// Sets value for use Dualized in registry
    /// </summary>
    /// <param name="use">True if using dualized servers</param>
    public static void setRegistryUseDualized(bool use)
    {
      ModifyRegistry.SubKey += "\\Settings";
      if (use)
        ModifyRegistry.Write("Dualized", "1");
      else
        ModifyRegistry.Write("Dualized", "0");
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets value of set language for AMS from registry
    /// </summary>
    /// <returns>Language as string</returns>
    public static string getRegistryLanguage()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("Language");
      ModifyRegistry.subKeyRestore();
      // With no stored language, the current culture's name is used, and ChangeLanguage then
      // leaves the UI in that culture.
      if (_returnValue == null)
        return CultureInfo.CurrentCulture.Name;
      return _returnValue;
    }
    /// <summary>
    /// Sets value of language to use for AMS in registry
    /// </summary>
    /// <param name="language">Language to use as string</param>
    public static void setRegistryLanguage(string language)
    {
      ModifyRegistry.SubKey += "\\Settings";
      ModifyRegistry.Write("Language", language);
      ModifyRegistry.subKeyRestore();
    }
    /// <summary>
    /// Gets value for required password to edit config from registry
    /// </summary>
    /// <returns>Password needed as string</returns>
    public static string getRegistryRequiredPassword()
    {
      ModifyRegistry.SubKey += "\\Settings";
      string _returnValue = ModifyRegistry.Read("ActionRequirePassword");
      ModifyRegistry.subKeyRestore();
      // Returns an empty string when no value is stored.
      if (_returnValue == null)
        return "";
      return _returnValue;
    }
    /// <summary>
    /// Property for current file
    /// </summary>
    [XmlIgnore]
    public string CurrentFile
    {
      set
      {
        this.currentFile = value;
      }
      get
      {
        return this.currentFile;
      }
    }


    #region RuntimeValues
    /// <summary>
    /// Property for Time when monitoring started
    /// </summary>
    [XmlIgnore]
    public DateTime ActiveSince
    {
      get
      {
        return activeSince;
      }
      set
      {
        activeSince = value;
      }
    }

    /// <summary>
    /// Property for time since monitoring started
    /// </summary>
    [XmlIgnore]
    public TimeSpan ActiveTime
    {
      get
      {
        return activeTime;
      }
      set
      {
        activeTime = value;
      }
    }
    /// <summary>
    /// Property for sms handled this session
    /// </summary>
    [XmlIgnore]
    public int SmsMessagesSentSession
    {
      get
      {
        return smsMessagesSentSession;
      }
      set
      {
        smsMessagesSentSession = value;
      }
    }
    /// <summary>
    /// Property for alarms acknowledged this session
    /// </summary>
    [XmlIgnore]
    public int AlarmsAcknowledgedSession
    {
      get
      {
        return alarmsAcknowledgedSession;
      }
      set
      {
        alarmsAcknowledgedSession = value;
      }
    }
    /// <summary>
    /// Property for alarms recieved this session
    /// </summary>
    [XmlIgnore]
    public int AlarmsRecievedSession
    {
      get
      {
        return alarmsRecievedSession;
      }
      set
      {
        alarmsRecievedSession = value;
      }
    }
    #endregion
    /// <summary>
    /// Property for position of calendar slider
    /// </summary>
    public int SliderPosition
    {
      get
      {
        return sliderPosition;
      }
      set
      {
        sliderPosition = value;
      }
    }
    /// <summary>
    /// Property for list with filters
    /// </summary>
    public List<Filter> AMSFilters
    {
      get
      {
        return amsFilters;
      }
      set
      {
        amsFilters = value;
      }
    }
    /// <summary>
    /// Property for list with filtergroups
    /// </summary>
    public List<FilterGroup> AMSFilterGroups
    {
      get
      {
        return amsFilterGroups;
      }
      set
      {
        amsFilterGroups = value;
      }
    }
    /// <summary>
    /// Property of list with operators
    /// </summary>
    public List<Operator> AMSOperators
    {
      get
      {
        return amsOperators;
      }
      set
      {
        amsOperators = value;
      }
    }
    /// <summary>
    /// Property of list with logged appointments
    /// </summary>
    public List<Appointment> AMSAppointments
    {
      get
      {
        return amsAppointments;
      }
      set
      {
        amsAppointments = value;
      }
    }
    /// <summary>
    /// Property of list with igss servers
    /// </summary>
    public List<IGSSServer> IgssServers
    {
      get
      {
        return igssServers;
      }
      set
      {
        igssServers = value;
      }
    }
    /// <summary>
    /// Property of list with special dates
    /// </summary>
    public List<SpecialDay> SpecialDates
    {
      get
      {
        return specialDates;
      }
      set
      {
        specialDates = value;
      }
    }
    /// <summary>
    /// Property for user defined calendars
    /// </summary>
    public List<Period> AmsCalendars
    {
      get
      {
        return amsCalendars;
      }
      set
      {
        amsCalendars = value;
      }
    }
    /// <summary>
    /// Property of user defined calendar setups
    /// </summary>
    public List<CalendarSetup> AmsCalendarSetups
    {
      get
      {
        return amsCalendarSetups;
      }
      set
      {
        amsCalendarSetups = value;
      }
    }
    /// <summary>
    /// Property of user defined sms commands
    /// </summary>
    public List<SmsCommand> AmsSmsCommands
    {
      get
      {
        return amsSmsCommands;
      }
      set
      {
        amsSmsCommands = value;
      }
    }
    /// <summary>
    /// Property for setting serverservices to remote
    /// </summary>
    public bool UseRemote
    {
      get
      {
        return useRemote;
      }
      set
      {
        useRemote = value;
      }
    }
    /// <summary>
    /// Property of use of get values
    /// </summary>
    public bool UseGetValues
    {
      get
      {
        return useGetValues;
      }
      set
      {
        useGetValues = value;
      }
    }
    /// <summary>
    /// Property for the default igss server to use for get values
    /// </summary>
    [XmlIgnore]
    public IGSSServer DefaultGetServer
    {
      get
      {
        return defaultGetServer;
      }
      set
      {
        // Setting the server keeps the serialized name in step. Null clears the name to an empty
        // string.
        defaultGetServer = value;
        if (defaultGetServer != null)
          defaultGetServerName = defaultGetServer.ServerName;
        else
          defaultGetServerName = "";
      }
    }
    /// <summary>
    /// Property for name of the default igss server to use for get values
    /// </summary>
    public string DefaultGetServerName
    {
      // A linked server object takes precedence over the stored name. The stored name is what gets
      // saved, and after a load it is the only clue to which server should be linked again.
      get
      {
        if (defaultGetServer != null)
          return defaultGetServer.ServerName;
        return defaultGetServerName;
      }
      set
      {
        defaultGetServerName = value;
      }
    }
    /// <summary>
    /// Method for setting default igss server and name
    /// </summary>
    /// <param name="igssServer">Server to use for get values</param>
    public void setDefaultGetServer(IGSSServer igssServer)
    {
      // This does the same as the DefaultGetServer setter.
      defaultGetServer = igssServer;
      if (igssServer == null)
        defaultGetServerName = "";
      else
        defaultGetServerName = defaultGetServer.ServerName;
    }
    /// <summary>
    /// Property for use of colorscheme
    /// </summary>
    public Scheme ColScheme
    {
      set
      {
        colorScheme = value;
      }
      get
      {
        return colorScheme;
      }
    }
    /// <summary>
    /// Property for start of working hours
    /// </summary>
    public DateTime WorkingHourStart
    {
      set
      {
        workingHourStart = value;
      }
      get
      {
        return workingHourStart;
      }
    }
    /// <summary>
    /// Property for end of working hours
    /// </summary>
    public DateTime WorkingHourEnd
    {
      set
      {
        workingHourEnd = value;
      }
      get
      {
        return workingHourEnd;
      }
    }
    /// <summary>
    /// Property for height of each row in calendar
    /// </summary>
    public int HalfHourHeight
    {
      set
      {
        halfHourHeight = value;
      }
      get
      {
        return halfHourHeight;
      }
    }
    /// <summary>
    /// Property for how often AMS checks ALREC table in seconds
    /// </summary>
    public int CheckAlarmsEvery
    {
      get
      {
        return checkAlarmsEvery;
      }
      set
      {
        checkAlarmsEvery = value;
      }
    }
    /// <summary>
    /// Property for seconds to ignore activated alarms
    /// </summary>
    public int DelayAlarm
    {
      // This also writes the static delayAlarmSecs, so code that reads the static value sees the
      // delay of the configuration that was set or loaded most recently.
      set
      {
        delayAlarmSecs = value;
        delayAlarm = value;
      }
      get
      {
        return delayAlarm;
      }
    }
    /// <summary>
    /// Property for seconds to ignore alarms that was handled by other workstations
    /// </summary>
    public int IgnoreHandledWithin
    {
      get
      {
        return ignoreHandledWithin;
      }
      set
      {
        ignoreHandledWithin = value;
      }
    }
    /// <summary>
    /// Property for how alarms should get acknowledged
    /// </summary>
    public Acknowledgetypes AcknowledgeType
    {
      get
      {
        return acknowledgeType;
      }
      set
      {
        acknowledgeType = value;
      }
    }
    /// <summary>
    /// Property for when a message should be passed on to backup
    /// </summary>
    public int MessageToBackupAfter
    {
      get
      {
        return messageToBackupAfter;
      }
      set
      {
        messageToBackupAfter = value;
      }
    }
    /// <summary>
    /// Property of what time AMS should restart alarms
    /// </summary>
    public int RestartAlarmAfter
    {
      get
      {
        return restartAlarmAfter;
      }
      set
      {
        restartAlarmAfter = value;
      }
    }
    /// <summary>
    /// Property for activating restart alarms
    /// </summary>
    public bool RestartAlarmActive
    {
      get
      {
        return restartAlarmActive;
      }
      set
      {
        restartAlarmActive = value;
      }
    }
    /// <summary>
    /// Property for when AMS should remove alarm from alarmlist ignoring normal clear
    /// </summary>
    public int CycleAlarms
    {
      get
      {
        return cycleAlarms;
      }
      set
      {
        cycleAlarms = value;
      }
    }
    /// <summary>
    /// Property for enable sending on acknowledge
    /// </summary>
    public bool SendOnAcknowledge
    {
      get
      {
        return sendOnAcknowledge;
      }
      set
      {
        sendOnAcknowledge = value;
      }
    }
    /// <summary>
    /// Porperty for enable setting object to alarm state on igss
    /// </summary>
    public bool SetIgssObjectAlarm
    {
      get
      {
        return setIgssObjectAlarm;
      }
      set
      {
        setIgssObjectAlarm = value;
      }
    }
    /// <summary>
    /// Porperty for external object to set to alarm state together with Igss object
    /// </summary>
    public string IgssAlarmObjectName
    {
      get
      {
        return igssAlarmObjectName;
      }
      set
      {
        igssAlarmObjectName = value;
      }
    }
    /// <summary>
    /// Property for enable sending on alarm ended
    /// </summary>
    public bool SendOnAlarmEnded
    {
      get
      {
        return sendOnAlarmEnded;
      }
      set
      {
        sendOnAlarmEnded = value;
      }
    }
    /// <summary>
    /// Property for enable sending reply only on error
    /// </summary>
    public bool OnlySendReplyOnError
    {
      get
      {
        return onlySendReplyOnError;
      }
      set
      {
        onlySendReplyOnError = value;
      }
    }
    /// <summary>
    /// Property for count of errors allowed before send email
    /// </summary>
    public int ServerAlarmErrorCountLimit
    {
      get
      {
        return serverAlarmErrorCountLimit;
      }
      set
      {
        serverAlarmErrorCountLimit = value;
      }
    }
    /// <summary>
    /// Property for enable send email on server error
    /// </summary>
    public bool SendOnServerErrors
    {
      get
      {
        return sendOnServerErrors;
      }
      set
      {
        sendOnServerErrors = value;
      }
    }
    /// <summary>
    /// Property for enable remove of old alarms
    /// </summary>
    public bool RemoveOldAlarms
    {
      get
      {
        return removeOldAlarms;
      }
      set
      {
        removeOldAlarms = value;
      }
    }
    public bool NoAlarmsOnStart
    {
      get
      {
        return noAlarmsOnStart;
      }
      set
      {
        noAlarmsOnStart = value;
      }
    }
    /// <summary>
    /// Port of Remote server
    /// </summary>
    public int DualServerPort
    {
      get
      {
        return dualServerPort;
      }
      set
      {
        dualServerPort = value;
      }
    }
    /// <summary>
    /// IP of Remote server
    /// </summary>
    public string DualServerIP
    {
      get
      {
        return dualServerIP;
      }
      set
      {
        dualServerIP = value;
      }
    }
    /// <summary>
    /// Property for sms reciever enabled
    /// </summary>
    public bool SmsAlarmActive
    {
      get
      {
        return smsAlarmActive;
      }
      set
      {
        smsAlarmActive = value;
      }
    }
    /// <summary>
    /// PropertySms enable reply on AMS:ACK
    /// </summary>
    public bool SendSmsAlarmAcknowledge
    {
      get
      {
        return sendSmsAlarmAcknowledge;
      }
      set
      {
        sendSmsAlarmAcknowledge = value;
      }
    }
    /// <summary>
    /// Property for use verified senders
    /// </summary>
    public bool UseVerifiedSenderList
    {
      get
      {
        return useVerifiedSenderList;
      }
      set
      {
        useVerifiedSenderList = value;
      }
    }
    /// <summary>
    /// Property for list with verified senders
    /// </summary>
    public List<VerifiedMobile> VerifiedSenders
    {
      get
      {
        return verifiedSenders;
      }
      set
      {
        verifiedSenders = value;
      }
    }
    /// <summary>
    /// Property for max filesize before rollover
    /// </summary>
    public int MaxFileSize
    {
      set
      {
        maxFileSize = value;
      }
      get
      {
        return maxFileSize;
      }
    }
    /// <summary>
    /// Property for uncomplete path to logfile
    /// </summary>
    public string FileName
    {
      set
      {
        fileName = value;
      }
      get
      {
        return fileName;
      }
    }
    /// <summary>
    /// Property for how detailed file should be
    /// </summary>
    public LoggingLevels LoggingLevel
    {
      set
      {
        loggingLevel = value;
      }
      get
      {
        return loggingLevel;
      }
    }
    /// <summary>
    /// Property for title in smsmessage
    /// </summary>
    public string SmsTitle
    {
      set
      {
        smsTitle = value;
      }
      get
      {
        return smsTitle;
      }
    }
    /// <summary>
    /// Property for include title in smsmessage
    /// </summary>
    public bool IncludeTitle
    {
      set
      {
        includeTitle = value;
      }
      get
      {
        return includeTitle;
      }
    }
    /// <summary>
    /// Property for include acknowledge sequence in smsmessage
    /// </summary>
    public bool IncludeAcknowledgeSequence
    {
      set
      {
        includeAcknowledgeSequence = value;
      }
      get
      {
        return includeAcknowledgeSequence;
      }
    }
    /// <summary>
    /// Property for include configuration (station) in smsmessage
    /// </summary>
    public bool IncludeConfigurationName
    {
      set
      {
        includeConfigurationName = value;
      }
      get
      {
        return includeConfigurationName;
      }
    }
    /// <summary>
    /// Property for include alarmnumber in smsmessage
    /// </summary>
    public bool IncludeAlarmNumber
    {
      set
      {
        includeAlarmNumber = value;
      }
      get
      {
        return includeAlarmNumber;
      }
    }
    /// <summary>
    /// Property for include state in smsmessage
    /// </summary>
    public bool IncludeAlarmState
    {
      set
      {
        includeAlarmState = value;
      }
      get
      {
        return includeAlarmState;
      }
    }
    /// <summary>
    /// Property for include startpropriy in smsmessage
    /// </summary>
    public bool IncludeAlarmPriority
    {
      set
      {
        includeAlarmPriority = value;
      }
      get
      {
        return includeAlarmPriority;
      }
    }
    /// <summary>
    /// Property for include utc starttime in smsmessage
    /// </summary>
    public bool IncludeUTCStartTime
    {
      set
      {
        includeUTCStartTime = value;
      }
      get
      {
        return includeUTCStartTime;
      }
    }
    /// <summary>
    /// Property for include local starttime in smsmessage
    /// </summary>
    public bool IncludeLocalStartTime
    {
      set
      {
        includeLocalStartTime = value;
      }
      get
      {
        return includeLocalStartTime;
      }
    }
    /// <summary>
    /// Property for Included objectname in smsmessage
    /// </summary>
    public bool IncludeObjectName
    {
      set
      {
        includeObjectName = value;
      }
      get
      {
        return includeObjectName;
      }
    }
    /// <summary>
    /// Property for Included areaname in smsmessage
    /// </summary>
    public bool IncludeAreaName
    {
      set
      {
        includeAreaName = value;
      }
      get
      {
        return includeAreaName;
      }
    }
    /// <summary>
    /// Property for Included worstvalue in smsmessage
    /// </summary>
    public bool IncludeWorstvalue
    {
      set
      {
        includeWorstValue = value;
      }
      get
      {
        return includeWorstValue;
      }
    }
    /// <summary>
    /// Property for Included driverinfo in smsmessage
    /// </summary>
    public bool IncludeDriverInfo
    {
      set
      {
        includeDriverInfo = value;
      }
      get
      {
        return includeDriverInfo;
      }
    }
    /// <summary>
    /// Property for Included objectdescription in smsmessage
    /// </summary>
    public bool IncludeObjectDescription
    {
      set
      {
        includeObjectDescription = value;
      }
      get
      {
        return includeObjectDescription;
      }
    }
    /// <summary>
    /// Property for Included alarmtext in smsmessage
    /// </summary>
    public bool IncludeAlarmText
    {
      set
      {
        includeAlarmText = value;
      }
      get
      {
        return includeAlarmText;
      }
    }
    /// <summary>
    /// Property for supervisor temporally active
    /// </summary>
    public bool SuperVisorActive
    {
      set
      {
        superVisorActive = value;
      }
      get
      {
        return superVisorActive;
      }
    }
    /// <summary>
    /// Property for enabling filtering for supervisortemporarly
    /// </summary>
    public bool SuperFilterActive
    {
      set
      {
        superFilterActive = value;
      }
      get
      {
        return superFilterActive;
      }
    }
    /// <summary>
    /// Property for send sms when operator starts duty
    /// </summary>
    public bool SendMessageOnDutyStart
    {
      set
      {
        sendMessageOnDutyStart = value;
      }
      get
      {
        return sendMessageOnDutyStart;
      }
    }
    /// <summary>
    /// Poperty for send sms when operator duty changes
    /// </summary>
    public bool SendOnEachDutyChange
    {
      set
      {
        sendOnEachDutyChange = value;
      }
      get
      {
        return sendOnEachDutyChange;
      }
    }
    /// <summary>
    /// Property for send sms when operator duty type changes
    /// </summary>
    public bool SendOnOperatorTypeChange
    {
      set
      {
        sendOnOperatorTypeChange = value;
      }
      get
      {
        return sendOnOperatorTypeChange;
      }
    }
    /// <summary>
    /// Property for send daily sms to supervisor
    /// </summary>
    public bool SendDailyMessage
    {
      set
      {
        sendDailyMessage = value;
      }
      get
      {
        return sendDailyMessage;
      }
    }
    /// <summary>
    /// Property for send daily sms to operator
    /// </summary>
    public bool SendDailyMessageOp
    {
      set
      {
        sendDailyMessageOp = value;
      }
      get
      {
        return sendDailyMessageOp;
      }
    }
    /// <summary>
    /// Property for time to send daily sms to supervisor
    /// </summary>
    public DateTime DailyMessageTime
    {
      set
      {
        dailyMessageTime = value;
      }
      get
      {
        return dailyMessageTime;
      }
    }
    /// <summary>
    /// Property for time to send daily sms to operator
    /// </summary>
    public DateTime DailyMessageTimeOp
    {
      set
      {
        dailyMessageTimeOp = value;
      }
      get
      {
        return dailyMessageTimeOp;
      }
    }
    /// <summary>
    /// Property for pin code of sim card
    /// </summary>
    [XmlIgnore]
    public string SimPassword
    {
      set
      {
        // When local service settings are enabled in the registry, the SIM pin is read from and
        // written to the machine's registry instead of this configuration. The field then keeps
        // whatever value was loaded from the file.
        if (getRegistryUseLocalServiceSettings())
          setRegistrySimPin(value);
        else
          simPassword = value;
      }
      get
      {
        if (getRegistryUseLocalServiceSettings())
          return getRegistrySimPin();
        else
          return simPassword;
      }
    }
    /// <summary>
    /// Property for pin code of sim card - serialized value
    /// </summary>
    [XmlElement("SimPassword", DataType = "string")]
    public string XmlSimPassword
    {
      // The XML serializer uses this property instead of SimPassword. It always reads and writes
      // the field, so saving and loading a file never touches the registry, whatever the
      // local-settings switch says.
      set
      {
        simPassword = value;
      }
      get
      {
        return simPassword;
      }
    }
    /// <summary>
    /// Property for SMS central number
    /// </summary>
    [XmlIgnore]
    public string CentralPhoneNumber
    {
      set
      {
        // This follows the same routing as SimPassword. With local service settings on, the SMS
        // central number lives in the registry's Settings key.
        if (getRegistryUseLocalServiceSettings())
          setRegistryCentral(value);
        else
          centralPhoneNumber = value;
      }
      get
      {
        if (getRegistryUseLocalServiceSettings())
          return getRegistryCentral();
        else
          return centralPhoneNumber;
      }
    }
    /// <summary>
    /// Property for SMS central number - serialized value
    /// </summary>
    [XmlElement("CentralPhoneNumber", DataType = "string")]
    public string XmlCentralPhoneNumber
    {
      // This is the serialized copy of the SMS central number. It bypasses the registry routing.
      set
      {
        centralPhoneNumber = value;
      }
      get
      {
        return centralPhoneNumber;
      }
    }
    /// <summary>
    /// Property for COM port
    /// </summary>
    [XmlIgnore]
    public string ComPort
    {
      set
      {
        // The COM port is routed to the registry when local service settings are on. Every get and
        // set reads that switch from the registry again.
        if (getRegistryUseLocalServiceSettings())
          setRegistryComPort(value);
        else
          comPort = value;
      }
      get
      {
        if (getRegistryUseLocalServiceSettings())
          return getRegistryComPort();
        else
          return comPort;
      }
    }
    /// <summary>
    /// Property for COM port - serializedvalue
    /// </summary>
    [XmlElement("ComPort", DataType = "string")]
    public string XmlComPort
    {
      // This is the serialized copy of the COM port. It bypasses the registry routing so the file
      // keeps its own value.
      set
      {
        comPort = value;
      }
      get
      {
        return comPort;
      }
    }
    /// <summary>
    /// Property for email sender enabled
    /// </summary>
    [XmlIgnore]
    public bool EmailSenderActive
    {
      set
      {
        // The e-mail sender switch is routed the same way. With local settings on, a missing
        // MailActive value reads as false.
        if (getRegistryUseLocalServiceSettings())
          setRegistryMailActive(value);
        else
          emailSenderActive = value;
      }
      get
      {
        if (getRegistryUseLocalServiceSettings())
          return getRegistryMailActive();
        else
          return emailSenderActive;
      }
    }
    /// <summary>
    /// Property for email sender enabled - serialized value
    /// </summary>
    [XmlElement("EmailSenderActive", DataType = "boolean")]
    public bool XmlEmailSenderActive
    {
      // This is the serialized copy of the e-mail sender switch. It bypasses the registry routing.
      set
      {
        emailSenderActive = value;
      }
      get
      {
        return emailSenderActive;
      }
    }
    /// <summary>
    /// Property for sms sender enabled
    /// </summary>
    [XmlIgnore]
    public bool SmsSenderActive
    {
      set
      {
        // The SMS sender switch is routed the same way. With local settings on, a missing
        // SMSActive value reads as false.
        if (getRegistryUseLocalServiceSettings())
          setRegistrySMSActive(value);
        else
          smsSenderActive = value;
      }
      get
      {
        if (getRegistryUseLocalServiceSettings())
          return getRegistrySMSActive();
        else
          return smsSenderActive;
      }
    }
    /// <summary>
    /// Property for sms sender enabled - serialized value
    /// </summary>
    [XmlElement("SmsSenderActive", DataType = "boolean")]
    public bool XmlSmsSenderActive
    {
      // This is the serialized copy of the SMS sender switch. It bypasses the registry routing.
      set
      {
        smsSenderActive = value;
      }
      get
      {
        return smsSenderActive;
      }
    }
    /// <summary>
    /// Property for string used to init modem
    /// </summary>
    [XmlIgnore]
    public string ModemInitString
    {
      set
      {
        // The modem init string is routed the same way. With local settings on, a missing registry
        // value comes back as whatever Read returns for a missing name, not the field's default.
        if (getRegistryUseLocalServiceSettings())
          setRegistryInitString(value);
        else
          modemInitString = value;
      }
      get
      {
        if (getRegistryUseLocalServiceSettings())
          return getRegistryInitString();
        else
          return modemInitString;
      }
    }
    /// <summary>
    /// Property for string used to init modem - serialized value
    /// </summary>
    [XmlElement("ModemInitString", DataType = "string")]
    public string XmlModemInitString
    {
      // This is the serialized copy of the modem init string. It bypasses the registry routing.
      set
      {
        modemInitString = value;
      }
      get
      {
        return modemInitString;
      }
    }
    /// <summary>
    /// Property for smtp server
    /// </summary>
    [XmlIgnore]
    public string SmtpServer
    {
      set
      {
        // The SMTP server is routed the same way. The serialized copy is XmlSmtpServer.
        if (getRegistryUseLocalServiceSettings())
          setRegistrySMTPString(value);
        else
          smtpServer = value;
      }
      get
      {
        if (getRegistryUseLocalServiceSettings())
          return getRegistrySMTPServer();
        else
          return smtpServer;
      }
    }
    /// <summary>
    /// Property for smtp server - serialized value
    /// </summary>
    [XmlElement("SmtpServer", DataType = "string")]
    public string XmlSmtpServer
    {
      // This is the serialized copy of the SMTP server. It bypasses the registry routing.
      set
      {
        smtpServer = value;
      }
      get
      {
        return smtpServer;
      }
    }
    /// <summary>
    /// Property for sender email adresse
    /// </summary>
    public string SenderEmail
    {
      set
      {
        senderEmail = value;
      }
      get
      {
        return senderEmail;
      }
    }
    /// <summary>
    /// Property for globaloperator
    /// </summary>
    public Operator GlobalOperator
    {
      set
      {
        globalOperator = value;
      }
      get
      {
        return globalOperator;
      }
    }
    /// <summary>
    /// Property for organization-supervisors selected globalfilter
    /// </summary>
    [XmlIgnore]
    public Filter GlobalFilter
    {
      // Keeps GlobalFilterName in step with the filter object. A null filter gives an empty name.
      set
      {
        globalFilter = value;
        if (globalFilter != null)
          globalFilterName = globalFilter.Name;
        else
          globalFilterName = "";
      }
      get
      {
        return globalFilter;
      }
    }
    /// <summary>
    /// Property for organization-supervisors selected globalfiltergroup
    /// </summary>
    [XmlIgnore]
    public FilterGroup GlobalFilterGroup
    {
      // Keeps GlobalFilterGroupName in step with the group object.
      set
      {
        globalFilterGroup = value;
        if (globalFilterGroup != null)
          globalFilterGroupName = globalFilterGroup.Name;
        else
          globalFilterGroupName = "";
      }
      get
      {
        return globalFilterGroup;
      }
    }
    /// <summary>
    /// Property for organization-supervisors selected globalfilter - serialized value
    /// </summary>
    public string GlobalFilterName
    {
      set
      {
        globalFilterName = value;
      }
      // Same rule as DefaultGetServerName: the linked filter's current name wins over the stored
      // one, so renaming the filter carries through when saving.
      get
      {
        if (globalFilter != null)
          return globalFilter.Name;
        return globalFilterName;
      }
    }
    /// <summary>
    /// Property for organization-supervisors selected globalfiltergroup - serialized value
    /// </summary>
    public string GlobalFilterGroupName
    {
      set
      {
        globalFilterGroupName = value;
      }
      // The linked filter group's name wins over the stored name.
      get
      {
        if (globalFilterGroup != null)
          return globalFilterGroup.Name;
        return globalFilterGroupName;
      }
    }
    /// <summary>
    /// Property for organization-supervisors selected if weekend stuff should be on
    /// </summary>
    public bool SupervisorWeekendsActive
    {
      set
      {
        supervisorWeekendsAvtive = value;
      }
      get
      {
        return supervisorWeekendsAvtive;
      }
    }
    /// <summary>
    /// Property for organization-supervisors selected if weekday stuff should be on
    /// </summary>
    public bool SupervisorWeekdaysActive
    {
      set
      {
        supervisorWeekdaysAvtive = value;
      }
      get
      {
        return supervisorWeekdaysAvtive;
      }
    }
    /// <summary>
    /// Property for organization-supervisors selected starttime for weekends
    /// </summary>
    public DateTime SupervisorWeekendStartTime
    {
      set
      {
        supervisorWeekendStartTime = value;
      }
      get
      {
        return supervisorWeekendStartTime;
      }
    }
    /// <summary>
    /// Property for organization-supervisors selected endtime for weekends
    /// </summary>
    public DateTime SupervisorWeekendEndTime
    {
      set
      {
        supervisorWeekendEndTime = value;
      }
      get
      {
        return supervisorWeekendEndTime;
      }
    }
    /// <summary>
    /// Property for organization-supervisors selected starttime for weekdays
    /// </summary>
    public DateTime SupervisorWeekdayStartTime
    {
      set
      {
        supervisorWeekdayStartTime = value;
      }
      get
      {
        return supervisorWeekdayStartTime;
      }
    }
    /// <summary>
    /// Property for organization-supervisors selected endtime for weekdays
    /// </summary>
    public DateTime SupervisorWeekdayEndTime
    {
      set
      {
        supervisorWeekdayEndTime = value;
      }
      get
      {
        return supervisorWeekdayEndTime;
      }
    }
    /// <summary>
    /// Property for use of igss calendar object in calendar
    /// </summary>
    public bool UseIgssCalendarObject
    {
      set
      {
        useIgssCalendarObject = value;
      }
      get
      {
        return useIgssCalendarObject;
      }
    }
    /// <summary>
    /// Property for name of igss object used with calendar
    /// </summary>
    public string IgssCalendarObject
    {
      set
      {
        igssCalendarObject = value;
      }
      get
      {
        return igssCalendarObject;
      }
    }
    #region StaticFunctions

    /// <summary>
    /// Make a application data directory to store AMS data 
    /// </summary>
    /// <returns>Path of the AMS data directory</returns>
    public static string MakeAMSApplicationDataDirectory()
    {
      // Builds the data folder path one level at a time under the user's roaming application data
      // folder and returns the innermost folder. Calling it again when the folders already exist
      // does nothing more than return the path.
      string wanted_path = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
      string dir1 = Path.Combine(wanted_path, "ZENRIZA");
      if (!Directory.Exists(dir1))
      {
        Directory.CreateDirectory(dir1);
      }
      string dir2 = Path.Combine(dir1, "IGSS32");
      if (!Directory.Exists(dir2))
      {
        Directory.CreateDirectory(dir2);
      }
      string dir3 = Path.Combine(dir2, "V8.0");
      if (!Directory.Exists(dir3))
      {
        Directory.CreateDirectory(dir3);
      }
      string dir4 = Path.Combine(dir3, "AMS");
      if (!Directory.Exists(dir4))
      {
        Directory.CreateDirectory(dir4);
      }
      return dir4;

    }
    #endregion //Static functions

    #region OtherMethods

    /// <summary>
    /// Create string for outgoing email
    /// </summary>
    /// <param name="Alarm">Alarm with content</param>
    /// <returns>Message for email queue</returns>
    public string BuildAlarmEmail(ALREC_AMS Alarm)
    {
      // The e-mail always contains every field. The include switches only affect the SMS text.
      string email = "";
      string linebreak = "\n";
      email += Resources.Station_ + Alarm.stationname + linebreak;
      email += Resources.AlarmNumber_ + Alarm.alno.ToString() + linebreak;
      email += Resources.State_ + Alarm.state.ToString() + linebreak;
      email += Resources.Priority_ + Alarm.priority.ToString() + linebreak;
      // beg_time is printed as it is on the UTC line and passed through ToLocalTime on the next
      // line. How that converts depends on the DateTime's Kind.
      email += Resources.UTCTime_ + ((DateTime)Alarm.beg_time).ToShortDateString() + " " + ((DateTime)Alarm.beg_time).ToShortTimeString() + linebreak;
      email += Resources.LocalTime_ + ((DateTime)Alarm.beg_time).ToLocalTime().ToShortDateString() + " " + ((DateTime)Alarm.beg_time).ToLocalTime().ToShortTimeString() + linebreak;
      email += Resources.ObjectName_ + Alarm.objectname + linebreak;
      email += Resources.Area_ + " " + Alarm.areaname + linebreak;
      email += Resources.WorstValue_ + Alarm.worsttext + linebreak;
      email += Resources.DriverID_ + Alarm.driverID.ToString() + linebreak;
      email += Resources.Description_ + Alarm.description + linebreak;
      email += Resources.AlarmText_ + Alarm.alarmtext + linebreak;
      // Three line breaks separate the alarm fields from the footer. The footer carries the local
      // time at which the message was built.
      email += "\n\n\n" + Resources.ThisEmailAMSGenerated_ + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
      return email;
    }
    /// <summary>
    /// Create string for outgoing sms
    /// </summary>
    /// <param name="Alarm">Alarm with content</param>
    /// <returns>Message for sms queue</returns>
    public string BuildAlarmSMS(ALREC_AMS Alarm)
    {
      // Every line ends with "\n", so when every switch is off the result is an empty string.
      string sms = "";
      string linebreak = "\n";
      // Precondition: when the title is included, smsTitle must not be null, because its Length is
      // read. An empty title is left out.
      if (includeTitle && smsTitle.Length > 0)
      {
        sms += this.smsTitle + linebreak;
      }
      if (includeAcknowledgeSequence)
      {
        // This writes a fixed text, not an actual acknowledge sequence.
        sms += "ACK seq..." + linebreak;
      }
      if (includeConfigurationName)
      {
        sms += Resources.StationSmsText + " " + Alarm.stationname + linebreak;
      }
      if (includeAlarmNumber)
      {
        sms += Resources.NumberSmsText + " " + Alarm.alno.ToString() + linebreak;
      }
      // The state line is left out when the state's text is empty.
      if (includeAlarmState && Alarm.state.ToString().Length > 0)
      {
        sms += Resources.StateSmsText + " " + Alarm.state.ToString() + linebreak;
      }
      if (includeAlarmPriority)
      {
        sms += Resources.PrioritySmsText + " " + Alarm.priority.ToString() + linebreak;
      }
      if (includeUTCStartTime)
      {
        // Shows only the time of day, with no date, to keep the SMS short.
        sms += "UTC: " + ((DateTime)Alarm.beg_time).ToShortTimeString() + linebreak;
      }
      if (includeLocalStartTime)
      {
        sms += Resources.TimeSmsText + " " + ((DateTime)Alarm.beg_time).ToLocalTime().ToShortTimeString() + linebreak;
      }
      if (this.IncludeObjectName)
      {
        sms += Resources.ObjectSmsText + " " + Alarm.objectname + linebreak;
      }
      if (includeAreaName)
      {
        sms += Resources.AreaSmsText + " " + Alarm.areaname + linebreak;
      }
      if (includeWorstValue)
      {
        sms += Resources.WorstSmsText + " " + Alarm.worsttext + linebreak;
      }
      if (includeDriverInfo)
      {
        sms += Resources.DriverIDSmsText + " " + Alarm.driverID.ToString() + linebreak;
      }
      if (includeObjectDescription)
      {
        sms += Resources.DescriptionSmsText + " " + Alarm.description + linebreak;
      }
      if (includeAlarmText)
      {
        sms += Resources.TextSmsText + " " + Alarm.alarmtext + linebreak;
      }

      return sms;
    }

    /// <summary>
    /// Generates a message containing value, component and station
    /// </summary>
    /// <param name="Element">Element with content</param>
    /// <returns>Message text</returns>
    public string BuildElementSMS(ElementInfo Element)
    {
      // Unlike BuildAlarmSMS, no switches apply here: all four lines are always present.
      string content = "";
      string linebreak = "\n";
      content += Resources.Object_ + Element.elementName + linebreak;
      content += Resources.Area_ + Element.elementArea + linebreak;
      content += Resources.Value + ": " + Element.elementStringValue + linebreak;
      content += Resources.TimeSmsText + Element.replyTime.ToLongTimeString() + linebreak;

      return content;
    }

    /// <summary>
    /// Returns the first sender whose number is exactly equal to the given string. Formatting
    /// differences such as spaces or a country prefix do not match. Returns null when nothing
    /// matches.
    /// </summary>
    public VerifiedMobile FindVerifiedMobile(string phonenumber)
    {
      foreach (VerifiedMobile verified in this.verifiedSenders)
      {
        if (phonenumber == verified.PhoneNumber) return verified;

      }
      return null;
    }

    /// <summary>
    /// Decides whether the supervisor gets messages at this moment. It needs a global operator and
    /// the SuperVisorActive switch. Weekend days (Saturday and Sunday) use the weekend window and
    /// all other days use the weekday window. Each window can be turned off on its own.
    /// </summary>
    public bool IsSuperVisorActiveNow()
    {
      if (this.globalOperator == null)
        return false;
      if (!superVisorActive)
        return false;
      DateTime now = DateTime.Now;
      // The weekend and weekday blocks can never both apply on the same day. A weekend that
      // matches none of the weekend cases falls through this block and ends with false.
      if ((this.supervisorWeekendsAvtive) && ((now.DayOfWeek == DayOfWeek.Saturday) || (now.DayOfWeek == DayOfWeek.Sunday)))
      {

        // Which case applies is decided on the time of day only, the same as the clock check
        // below. The defaults are all built from the same day, so there the date parts match.
        if (this.supervisorWeekendStartTime.TimeOfDay < this.supervisorWeekendEndTime.TimeOfDay)//Start hour is before end hour
        {
          // This is a same-day window and both edges count as inside. Example: with 08:00 to
          // 16:00, the times 08:00 and 16:00 both return true.
          if (now.TimeOfDay >= supervisorWeekendStartTime.TimeOfDay)
          {
            if (now.TimeOfDay <= supervisorWeekendEndTime.TimeOfDay) return true;
          }
        }
        else if (this.supervisorWeekendStartTime.TimeOfDay > this.supervisorWeekendEndTime.TimeOfDay)//Start hour is after end hour, Meaning the day shifts
        {
          // This window runs overnight, so either side of midnight counts. Example: with start
          // 16:00 and end 06:00, both 22:00 and 05:00 return true, while 12:00 does not.
          if ((now.TimeOfDay >= supervisorWeekendStartTime.TimeOfDay) || (now.TimeOfDay <= supervisorWeekendEndTime.TimeOfDay)) return true;
        }
        else if (supervisorWeekendStartTime.TimeOfDay == supervisorWeekendEndTime.TimeOfDay)//Start hour is equal to end hour, meaning all day is included
        {
          return true;
        }
      }
      if ((this.supervisorWeekdaysAvtive) && ((now.DayOfWeek != DayOfWeek.Saturday) && (now.DayOfWeek != DayOfWeek.Sunday)))
      {
        //Normal weekdays
        if (this.supervisorWeekdayStartTime.TimeOfDay < this.supervisorWeekdayEndTime.TimeOfDay)//Start hour is before end hour
        {
          // Both edges of the weekday window count as inside, the same as for weekends.
          if (now.TimeOfDay >= supervisorWeekdayStartTime.TimeOfDay)
          {
            if (now.TimeOfDay <= supervisorWeekdayEndTime.TimeOfDay) return true;
          }
        }
        else if (this.supervisorWeekdayStartTime.TimeOfDay > this.supervisorWeekdayEndTime.TimeOfDay)//Start hour is after end hour, Meaning the day shifts
        {
          // The weekday overnight window works the same way as the weekend one. With the
          // constructor defaults (16:00 to 06:00), the supervisor is active from afternoon until
          // the next morning.
          if ((now.TimeOfDay >= supervisorWeekdayStartTime.TimeOfDay) || (now.TimeOfDay <= supervisorWeekdayEndTime.TimeOfDay)) return true;
        }
        else if (supervisorWeekdayStartTime.TimeOfDay == supervisorWeekdayEndTime.TimeOfDay)//Start hour is equal to end hour, meaning all day is included
        {
          return true;
        }

      }
      return false;
    }
    #endregion //Methods

    /// <summary>
    /// Switches only the calling thread's UI culture, so resources are looked up in the chosen
    /// language while number and date formatting stay on the current culture. The language name
    /// comes from the registry, or from the current culture when no value is stored there. The
    /// CultureInfo constructor throws if the stored name is not a culture the system knows.
    /// </summary>
    public static void ChangeLanguage()
    {
      // If the registry holds no language, this rebuilds the current culture itself, so the UI
      // culture ends up matching the formatting culture.
      CultureInfo newCulture = new CultureInfo(getRegistryLanguage());
      Thread.CurrentThread.CurrentUICulture = newCulture;
    }

  }
}
