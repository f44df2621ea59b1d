/*
 * IGSSTIME wraps a DateTime tagged as UTC and gives it comparison, arithmetic, slice rounding, SQL
 * and display formatting, and round-trip string parsing. Every conversion from DateTime passes
 * through the implicit operator, so stored values carry at most millisecond resolution and a Utc
 * kind. Two sentinels exist: the file-time-epoch "zero" time, returned on parse failure and shown
 * as an empty string, and DbZeroTime, a floor used for database values. The static flags
 * bShowUTCTime and bShowMilliSec are shared by all callers; vFormatDate and vFormatTime read them,
 * and their setters return the previous value so a caller can restore it.
 */
using System;



namespace AuditTrailLib
{
	/// <summary> 
	/// The IGSS time type.
	/// The value is held as a UTC DateTime; converting from a DateTime keeps
	/// its clock fields down to the millisecond and marks them as UTC.
	/// </summary>
	public  struct IGSSTIME
	{
		/// <summary>
		/// Static, so a change through bSetShowMilliSecTime affects every later vFormatTime call in
		/// the process.
		/// </summary>
		private static bool bShowMilliSec = true;
		/// <summary>
		/// While false, vFormatDate and vFormatTime shift the stored UTC value to local time before
		/// formatting.
		/// </summary>
		private static bool bShowUTCTime = false;

		/// <summary>
		/// The utc time.IGSSTIME always use this utc time. 
		/// </summary>
		private DateTime uvalue;

		/// <summary>
		/// No time-zone shift is applied, so a local 10:00 becomes 10:00 UTC; callers must pass UTC
		/// values. Two DateTimes that differ only below one millisecond become equal here.
		/// </summary>
		public static implicit operator IGSSTIME(DateTime u)
		{
			IGSSTIME itime = new IGSSTIME();
			itime.uvalue = new DateTime(u.Year, u.Month, u.Day, 
				u.Hour, u.Minute, u.Second, u.Millisecond, DateTimeKind.Utc);
			return itime;
		}

		/// <summary>
		/// The result is this minus the argument, so it is positive when this instance is later.
		/// </summary>
		public TimeSpan Subtract(IGSSTIME newtime)
		{
			return uvalue.Subtract(newtime.uvalue);
		}

		public static bool operator <(IGSSTIME x, IGSSTIME y)
		{
			return x.uvalue < y.uvalue;
		}

		public static bool operator <=(IGSSTIME x, IGSSTIME y)
		{
			return x.uvalue <= y.uvalue;
		}

		public static bool operator >(IGSSTIME x, IGSSTIME y)
		{
			return x.uvalue > y.uvalue;
		}

		public static bool operator >=(IGSSTIME x, IGSSTIME y)
		{
			return x.uvalue >= y.uvalue;
		}

		/// <summary>
		/// DateTime equality compares ticks only and ignores Kind.
		/// </summary>
		public static bool operator ==(IGSSTIME x, IGSSTIME y)
		{
			return x.uvalue == y.uvalue;
		}
		public static bool operator !=(IGSSTIME x, IGSSTIME y)
		{
			return x.uvalue != y.uvalue;
		}

		public static implicit operator DateTime(IGSSTIME it)
		{
			return it.uvalue;
		}

		/// <summary>
		/// Requires the exact type, so a boxed DateTime holding the same instant returns false.
		/// </summary>
		public override bool Equals(object o)
		{
			if (! (o != null && o.GetType() == typeof(IGSSTIME) && this.uvalue == ((IGSSTIME)o).uvalue))
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			return this.uvalue.GetHashCode();
		}

		/// <summary>
		/// The difference is returned as a DateTime counted from year 1, e.g. 90 seconds apart
		/// gives 00:01:30 on the first day of year 1. A negative difference makes the DateTime
		/// constructor throw, so x must not be earlier than y.
		/// </summary>
		public static IGSSTIME operator -(IGSSTIME x, IGSSTIME y)
		{
			return (IGSSTIME) new DateTime((x.uvalue - y.uvalue).Ticks);
		}

		public long ToFileTime()
		{
			return uvalue.ToFileTime();
		}

		public IGSSTIME(int year, int month, int day )
		{
			uvalue = new DateTime(year, month, day, 0,0,0 ,0, DateTimeKind.Utc);
		}

		/// <summary>
		/// number of seconds ( 0-59)
		/// </summary>
		public int Seconds
		{
			get { return this.uvalue.Second; }
		}

		/// <summary>
		/// The sub-millisecond part of the current time is dropped by the implicit conversion.
		/// </summary>
		public static IGSSTIME ltime()
		{
			return (IGSSTIME)DateTime.Now.ToUniversalTime();
		}

		public static uint GetTickCount()
		{
			// Masking off the sign bit keeps the count in 0..Int32.MaxValue, so it wraps roughly
			// every 24.8 days.
			return ((uint)(System.Environment.TickCount & Int32.MaxValue));
		}

		/// <summary>
		/// Returns ticks elapsed since a value from GetTickCount. After a wrap, e.g. old =
		/// Int32.MaxValue - 5 and now = 10, the result is 5 + 10 = 15.
		/// </summary>
		public static uint dwHasExpired(uint dwOldCount)
		{
			uint retval;

			uint dwCount = GetTickCount();

			if (dwCount>=dwOldCount)
				retval = dwCount-dwOldCount;
			else
				retval=Int32.MaxValue - dwOldCount + dwCount;

			return retval;
		}
	   
		public static IGSSTIME zeroIGSSTime()
		{
			long t = 0;
			// FromFileTime gives local time, and ToUniversalTime turns it back into the file-time
			// epoch in UTC.
			return (IGSSTIME)DateTime.FromFileTime(t).ToUniversalTime(); 

		}

		public static bool isZeroIGSSTime(IGSSTIME lpit)
		{
			// Only exact equality counts; default(IGSSTIME), at year 1, is not treated as zero.
			return (lpit == zeroIGSSTime());
		}

		//d: DateTime.Now.Subtract(new DateTime(...)) returns a TimeSpan
		public static int diffIGSSTimeSec(IGSSTIME lpit1, IGSSTIME lpit2)
		{
			// Milliseconds are dropped before subtracting, so 10:00:01.100 minus 10:00:00.900
			// gives 1 here, where the raw 0.2 s would truncate to 0.
			DateTime d1,d2;

			d1 = new DateTime(lpit1.uvalue.Year, lpit1.uvalue.Month,lpit1.uvalue.Day,
							  lpit1.uvalue.Hour, lpit1.uvalue.Minute, lpit1.uvalue.Second);
			d2 = new DateTime(lpit2.uvalue.Year, lpit2.uvalue.Month, lpit2.uvalue.Day,
				lpit2.uvalue.Hour, lpit2.uvalue.Minute, lpit2.uvalue.Second);

			return (int) d1.Subtract(d2).TotalSeconds;
		}

		public static long diffIGSSTimeMSec(IGSSTIME lpit1, IGSSTIME lpit2)
		{
			// The cast truncates toward zero, and stored values already lack sub-millisecond
			// ticks.
			return (long) (lpit1.Subtract(lpit2)).TotalMilliseconds;
		}

		public static int CompareIGSSTime(IGSSTIME time1, IGSSTIME time2)
		{
			// Exactly one of the three tests is true, so the initial 0 is always overwritten.
			int retVal = 0;
			if (time1 < time2)
				retVal = -1;
			if (time1 == time2)
				retVal = 0;
			if (time1 > time2)
				retVal = 1;

			return retVal;
		}

		public static string getSQLdateFmtString(IGSSTIME time)
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder(50);
			DateTime dt = (DateTime)time;

			// Produces an ODBC timestamp escape in yyyy-MM-dd HH:mm:ss form from the stored UTC
			// fields; milliseconds are dropped.
			s.Append("{ts \'");
			s.AppendFormat("{0:d4}-{1:d2}-{2:d2} {3:d2}:{4:d2}:{5:d2}",
				dt.Year,dt.Month,dt.Day, dt.Hour, dt.Minute, dt.Second );

			s.Append("\'}");

			return s.ToString();
		}


		public static string getFullDateTimeString(IGSSTIME time)
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder(50);
			DateTime dt = (DateTime)time;

			// This layout, with a colon before the three-digit milliseconds, is what
			// parseFullDateTimeString reads back.
			s.AppendFormat("{0:d4}/{1:d2}/{2:d2} {3:d2}:{4:d2}:{5:d2}:{6:d3}", 
				dt.Year, dt.Month, dt.Day,
				dt.Hour, dt.Minute, dt.Second, dt.Millisecond);

			return s.ToString();
		}

		/// <summary>
		/// This function will NOT throw any exception. It rather returns the zero time.
		/// format is : 2004/02/08 13:49:28:431
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static IGSSTIME parseFullDateTimeString(string str)
		{
			string[] s;
			int yr,mo,dd,hh,mm, ss, ms;
			IGSSTIME retval;
			try
			{
				// Splitting on '/' and ' ' gives year, month, day and the time part. A null
				// string, too few parts, non-numbers or out-of-range fields all throw and land in
				// the catch. Extra parts are ignored.
				s = str.Split(new char[2] {'/', ' '});
				yr = int.Parse(s[0]);
				mo = int.Parse(s[1]);
				dd = int.Parse(s[2]);
				s = s[3].Split(new char[1]{':'});
				hh = int.Parse(s[0]);
				mm = int.Parse(s[1]);
				ss = int.Parse(s[2]);
				ms = int.Parse(s[3]);
				// The parsed fields are taken as UTC with no local conversion.
				retval =(IGSSTIME)( new DateTime(yr, mo, dd, hh, mm, ss, ms, DateTimeKind.Utc));
			}
			catch (Exception)
			{
				retval = IGSSTIME.zeroIGSSTime();
			}

			return retval;
		}

		/// <summary>
		/// File time counts 100-nanosecond units.
		/// </summary>
		private const long FILETIME_UNIT_PR_SEC = 10000000;
		public static IGSSTIME ceilIGSSTimeSec(IGSSTIME lpit, int  dwTruncSec)
		{
			long fileTime;
			long sliceInBaseunits;

			fileTime = ((DateTime)lpit).ToFileTimeUtc();
			
			// Slices are aligned to the file-time epoch, so 60 or 3600 seconds line up with whole
			// UTC minutes or hours.
			sliceInBaseunits = (long)dwTruncSec * FILETIME_UNIT_PR_SEC; //Seconds->100nS
			if (sliceInBaseunits > 0)
			{
				// Always moves to the next boundary, even from one: with 60 s, both 10:05:20 and
				// 10:05:00 give 10:06:00. A non-positive slice leaves the time unchanged.
				fileTime = ( (fileTime / sliceInBaseunits) + 1) * sliceInBaseunits;
			}
			return  (IGSSTIME) DateTime.FromFileTimeUtc(fileTime);
		}


		public static IGSSTIME floorIGSSTimeSec(IGSSTIME lpit, int dwTruncSec)
		{
			long fileTime;
			long sliceInBaseunits;

			fileTime = ((DateTime)lpit).ToFileTimeUtc();

			sliceInBaseunits = (long)dwTruncSec * FILETIME_UNIT_PR_SEC; //Seconds->100nS
			if (sliceInBaseunits > 0)
			{
				// Integer division drops the remainder, so with 60 s, 10:05:20 gives 10:05:00 and
				// a boundary stays put.
				fileTime = (fileTime / sliceInBaseunits) * sliceInBaseunits;
			}
			return  (IGSSTIME) DateTime.FromFileTimeUtc(fileTime);
		}

		/// <summary>
		/// The ref overloads overwrite the caller's variable; the instance overloads return a new
		/// value and leave this struct unchanged.
		/// </summary>
		public static void addIGSSTimeSec(ref IGSSTIME lpit, int addSec)
		{
			lpit = (IGSSTIME)((DateTime)(lpit)).AddSeconds((double)addSec);
		}
		public IGSSTIME addIGSSTimeSec(int addSec)
		{
			return (IGSSTIME) uvalue.AddSeconds((double)addSec);
		}

		public static void addIGSSTimeMSec(ref IGSSTIME lpit, int addMSec)
		{
			lpit = (IGSSTIME)((DateTime)(lpit)).AddMilliseconds((double)addMSec);
		}
		public IGSSTIME addIGSSTimeMSec(int addMSec)
		{
			return (IGSSTIME) uvalue.AddMilliseconds((double)addMSec);
		}

		public static void addIGSSTimeHour(ref IGSSTIME lpit, int addHour)
		{
			lpit = (IGSSTIME)((DateTime)(lpit)).AddHours((double)addHour);
		}
		public IGSSTIME addIGSSTimeHour(int addHour)
		{
			return (IGSSTIME) uvalue.AddHours((double)addHour);
		}

		public static void addIGSSTimeDay(ref IGSSTIME lpit, int addDay)
		{
			lpit = (IGSSTIME)((DateTime)(lpit)).AddDays((double)addDay);
		}
		public IGSSTIME addIGSSTimeDay(int addDay)
		{
			return (IGSSTIME) uvalue.AddDays((double)addDay);
		}


		public static void addIGSSTimeMonth(ref IGSSTIME lpit, int addMonth)
		{
			// AddMonths clamps to the month's last day, so the 31st plus one month lands on the
			// 28th or 29th of February.
			lpit = (IGSSTIME)((DateTime)(lpit)).AddMonths(addMonth);
		}
		public IGSSTIME addIGSSTimeMonth(int addMonth)
		{
			return (IGSSTIME) uvalue.AddMonths(addMonth);
		}


		public IGSSTIME addIGSSTimeYear(int addYear)
		{
			return (IGSSTIME) uvalue.AddYears(addYear);
		}

		public static bool isSameDay(IGSSTIME lpit1, IGSSTIME lpit2)
		{
			DateTime d1,d2;
			d1 =(DateTime) lpit1;
			d2 =(DateTime) lpit2;
	
			// Compares UTC calendar fields, so two times on the same local day can still differ
			// here.
			return (d1.Year ==d2.Year && d1.Month == d2.Month && d1.Day == d2.Day);
		}

		public static bool isSameHour(IGSSTIME lpit1, IGSSTIME lpit2)
		{
			DateTime d1,d2;
			d1 =(DateTime) lpit1;
			d2 =(DateTime) lpit2;
			
			return (d1.Year ==d2.Year && d1.Month == d2.Month && d1.Day == d2.Day && d1.Hour == d2.Hour);
		}


		public static bool isSameMinute(IGSSTIME lpit1, IGSSTIME lpit2)
		{
			DateTime d1,d2;
			d1 =(DateTime) lpit1;
			d2 =(DateTime) lpit2;
			
			return (d1.Year ==d2.Year && d1.Month == d2.Month && d1.Day == d2.Day 
				&& d1.Hour == d2.Hour && d1.Minute == d2.Minute);
		}

		public static bool isSameSec(IGSSTIME lpit1, IGSSTIME lpit2)
		{
			DateTime d1,d2;
			d1 =(DateTime) lpit1;
			d2 =(DateTime) lpit2;
			
			return (d1.Year ==d2.Year && d1.Month == d2.Month 
				&& d1.Day == d2.Day && d1.Hour == d2.Hour 
				&& d1.Minute == d2.Minute && d1.Second == d2.Second);
		}

		public static bool isSameMilliSec(IGSSTIME lpit1, IGSSTIME lpit2)
		{
			DateTime d1,d2;
			d1 =(DateTime) lpit1;
			d2 =(DateTime) lpit2;
			
			// Since stored values have millisecond resolution, this matches == for values built
			// through the conversions.
			return (d1.Year ==d2.Year && d1.Month == d2.Month 
				&& d1.Day == d2.Day && d1.Hour == d2.Hour 
				&& d1.Minute == d2.Minute && d1.Second == d2.Second
				&& d1.Millisecond == d2.Millisecond);
		}

		public static bool bGetShowUTCTime()
		{
			return bShowUTCTime;
		}
		public static bool bSetShowUTCTime(bool bUTC)
		{
			// The old value is returned so a caller can restore the setting afterwards.
			bool bOldValue = bShowUTCTime;
			bShowUTCTime = bUTC;
			return bOldValue;
		}


		public static bool bGetShowMilliSecTime()
		{
			return bShowMilliSec;
		}
		public static bool bSetShowMilliSecTime(bool bShowMilliSecTime)
		{
			bool bOldValue = bShowMilliSec;
			bShowMilliSec = bShowMilliSecTime;
			return bOldValue;
		}


		/// <summary>
		/// Date and time formats depend on the culture of the system on which your application is running. 
		/// For example, if your application formats a date by calling the ToShortDateString() method, 
		/// the string returned could be "2/16/2001" for an en-US. 
		/// </summary>
		/// <param name="lpitTime"></param>
		/// <returns></returns>
		public static string vFormatDate(IGSSTIME lpitTime)
		{
			
			// The zero sentinel is shown as an empty string.
			if (isZeroIGSSTime(lpitTime))
			{
				return String.Empty;
			}

			if (!bShowUTCTime)
			{
				DateTime d = (System.DateTime)lpitTime;
				// ToLocalTime shifts the clock by the local offset, and the conversion tags the
				// result Utc again; it is only used for formatting.
				lpitTime = (IGSSTIME) d.ToLocalTime();
			}


			return ((DateTime)lpitTime).ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
		}

		
		/// <summary>
		/// Date and time formats depend on the culture of the system on which your application is running. 
		/// For example, if your application formats a date by calling the ToLongTimeString() method, 
		/// the string returned could be "1:15:00 PM" for an en-US. 
		/// </summary>
		/// <param name="lpitTime"></param>
		/// <returns></returns>
		public static string vFormatTime(IGSSTIME lpitTime)
		{
			if (isZeroIGSSTime(lpitTime))
			{
				return String.Empty;
			}

			if (!bShowUTCTime)
			{
				DateTime d = (System.DateTime)lpitTime;
				lpitTime = (IGSSTIME) d.ToLocalTime();
			}

			// Inserts milliseconds after the seconds in the culture's long time pattern, e.g.
			// h:mm:ss tt becomes h:mm:ss.fff tt when the decimal separator is a dot. Without ss,
			// seconds and milliseconds are added after mm; without either, a fixed 12-hour pattern
			// is used.
			if (bShowMilliSec)
			{
				string pattern;
				int idx;
				pattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
				
				//We'll guard this against future alterations in the frameworkstring
				idx = pattern.IndexOf("ss");
				if (idx >=0 )
				{
					pattern = pattern.Substring(0,idx+2) 
						+ System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator
						+"fff" + pattern.Substring(idx+2);
				}
				else
				{
					idx = pattern.IndexOf("mm");
					if (idx >=0)
					{
						pattern = pattern.Substring(0,idx+2) 
							+ System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator
							+ "ss" 
                            + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator
							+ "fff" + pattern.Substring(idx+2);
					}
					else
					{
						pattern = "hh:mm:ss.fff";
					}
				}
				DateTime dt = (DateTime)lpitTime;
				return dt.ToString(pattern);
			}
			else
				return ((DateTime)lpitTime).ToLongTimeString();

		}



		public static void AddUtcOffset(ref IGSSTIME time, bool tolocal)
		{
			DateTime dt = (DateTime) time;
			// Subtraction ignores Kind, so zone is the local UTC offset at this instant, e.g. +2 h
			// turns 10:00 into 12:00 when tolocal is true and 08:00 otherwise; the result is still
			// tagged Utc.
			TimeSpan zone = dt.ToLocalTime() - dt;

			if (tolocal)
				dt = dt.AddMinutes(zone.TotalMinutes);
			else
				dt = dt.AddMinutes(- zone.TotalMinutes);

			time = (IGSSTIME)dt;
		}

		public IGSSTIME AddUtcOffset(bool tolocal)
		{
			DateTime dt = uvalue;
			// Same offset logic as the static overload, but the shifted copy is returned instead
			// of assigned.
			TimeSpan zone = dt.ToLocalTime() - dt;

			if (tolocal)
				dt = dt.AddMinutes(zone.TotalMinutes);
			else
				dt = dt.AddMinutes(- zone.TotalMinutes);

            return (IGSSTIME)dt;
		}

		/// <summary>
		///  truncate to day, to middle of day scan
		/// </summary>
		/// <returns></returns>
		public static IGSSTIME truncIGSSTimeToLastMidnightUtc(IGSSTIME it)
		{
			DateTime dt = (DateTime)it;
			DateTime dtr = new DateTime(dt.Year, dt.Month,dt.Day,0,0,0,0, DateTimeKind.Utc);
			return (IGSSTIME)dtr;
		}

		public static IGSSTIME truncIGSSTimeToMonthStartUtc(IGSSTIME it)
		{
			DateTime dt = (DateTime)it;
			DateTime dtr = new DateTime(dt.Year, dt.Month,1,0,0,0,0, DateTimeKind.Utc);
			return (IGSSTIME)dtr;
		}

		/// <summary>
		/// msec must lie in 0..999, otherwise the DateTime constructor throws.
		/// </summary>
		public static IGSSTIME setMsec(IGSSTIME it, int msec)
		{
			DateTime dt = (DateTime)it;
			return (IGSSTIME)new DateTime(dt.Year,dt.Month,dt.Day,dt.Hour,dt.Minute,dt.Second, 
				msec,DateTimeKind.Utc);
		}

		/// <summary>
		///  remove resolution greater than IGSSTIMEDBLIMIT=3 ms
		/// </summary>
		public static IGSSTIME tructToDBresolution(IGSSTIME it)
		{
			DateTime dt = (DateTime)it;
			int ms = dt.Millisecond;
			// Rounds down to a multiple of 3 ms, e.g. 431 gives 431 - 2 = 429.
			ms = ms - ms%3;	//truncate to DB limit

			return (IGSSTIME)new DateTime(dt.Year,dt.Month,dt.Day,dt.Hour,dt.Minute,dt.Second, 
				ms,DateTimeKind.Utc);
		}

		/// <summary>
		/// How many days in month that time_stamp is
		/// </summary>
		public static int numOfDaysInMonth(IGSSTIME it){
			DateTime dt = (DateTime)it;
			return DateTime.DaysInMonth(dt.Year,dt.Month);
		}

		/// <summary>
		/// Number of days in year (365 or 366) that it is
		/// </summary>
		public static int numOfDaysInYear(IGSSTIME it){
			DateTime dt = (DateTime)it;
			if (DateTime.IsLeapYear(dt.Year)) return 366;
				else return 365;
		}


		private const int SEC_PR_MIN=60;
		private const int SEC_PR_HOUR=(SEC_PR_MIN * 60);
		public static int getSecSinceLastMidnightUtc(IGSSTIME lpit)
		{
			// Uses UTC clock fields and ignores milliseconds, so the range is 0..86399; 13:49:28
			// gives 28 + 2940 + 46800 = 49768.
			return lpit.uvalue.Second + lpit.uvalue.Minute*SEC_PR_MIN + lpit.uvalue.Hour*SEC_PR_HOUR;
		}

	
		public static IGSSTIME DbZeroTime
		{
			get
			{
				// A new value at UTC midnight on the first day of year 1753 is built on each read.
				return new IGSSTIME(1753,1,1);
			}
		}

		public static bool IsDbZeroTime(IGSSTIME dt)
		{
			// Anything at or before the floor counts, including the zero sentinel and
			// default(IGSSTIME).
			return (dt <= DbZeroTime);
		}

		public IGSSTIME FixDbZeroTime()
		{
			IGSSTIME t = this;

			// Values below the floor are raised to it; later values are returned unchanged.
			if (IsDbZeroTime(this))
				t = DbZeroTime;
			
			return t;
		}

		 
		public override string ToString()
		{
			// Unlike vFormatDate and vFormatTime, non-zero values are formatted as stored in UTC,
			// ignoring both display flags.
			if (isZeroIGSSTime(this))
			{
				return String.Empty;
			}
			else
				return this.uvalue.ToString(System.Globalization.CultureInfo.CurrentCulture);
		}
	}
}
