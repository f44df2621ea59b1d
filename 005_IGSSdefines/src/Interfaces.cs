using System;

using System.Drawing;
using System.Runtime.InteropServices;

namespace IGSSdefines
{
	/// <summary>
	/// Provides simple database-like methods to retreive data form an underlying (Sql or something) DataReader 
	/// </summary>
	public class IgssDataReader
	{
		/// <summary>
		/// All reads go directly through to this reader, which stays owned by the caller. The
		/// wrapper adds no disposal beyond Close.
		/// </summary>
		private System.Data.Common.DbDataReader Reader;

		/// <summary>
		/// Wraps the given reader.
		/// </summary>
		public IgssDataReader(System.Data.Common.DbDataReader reader)
		{
			Reader = reader;
		}

		/// <summary>
		/// Wraps the given reader.
		/// </summary>
		public IgssDataReader(System.Data.SqlClient.SqlDataReader reader)
		{
			Reader = reader;
		}
		/// <summary>
		/// Wraps the given reader.
		/// </summary>
		public IgssDataReader(System.Data.DataTableReader reader)
		{
			Reader = reader;
		}

		/// <summary>
		/// Wraps the given reader.
		/// </summary>
		public IgssDataReader(System.Data.OleDb.OleDbDataReader reader)
		{
			Reader = reader;
		}

		/// <summary>
		/// <see cref="System.Data.Common.DbDataReader.Read"/>
		/// </summary>
		/// <returns></returns>
		public bool Read() { return Reader.Read(); }
		/// <summary>
		/// <see cref="System.Data.Common.DbDataReader.Close"/>
		/// </summary>
		/// <returns></returns>
		public void Close() { Reader.Close(); }

		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an object oan
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSSOBJOAN GetIgssOan(int index)
		{
			// GetGuid throws for a DBNull column, so nullable OAN columns need an IsDBNull check
			// first.
			IGSSOBJOAN oan = IGSSOBJOAN.NewOan(Reader.GetGuid(index));
			return oan;
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an Unit ix 
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSS_UNITIX GetIgssUnitix(int index)
		{
			IGSS_UNITIX u = (IGSS_UNITIX)Reader.GetGuid(index);
			return u;
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an Text ix 
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSS_TEXTIX GetIgssTxtix(int index)
		{
			IGSS_TEXTIX u = (IGSS_TEXTIX)Reader.GetGuid(index);
			return u;
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an AnalogValue 
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSSANAVAL GetIgssAnaval(int index)
		{
			IGSSANAVAL u = (IGSSANAVAL)Reader.GetDouble(index);
			return u;
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an digital Value 
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSSDIGVAL GetIgssDigval(int index)
		{
			// The column holds the 32 bits as a signed int; a value with bit 31 set reads as negative
			// and is taken back bit for bit.
			IGSSDIGVAL u = (IGSSDIGVAL)unchecked((uint)Reader.GetInt32(index));
			return u;
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an digital Mask 
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSSDIGMASK GetIgssDigmask(int index)
		{
			IGSSDIGMASK u = (IGSSDIGMASK)unchecked((uint)Reader.GetInt32(index));
			return u;
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an alarm number
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSSALMNO GetIgssAlmno(int index)
		{
			IGSSALMNO u = (IGSSALMNO)Reader.GetInt32(index);
			return u;
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an drv node
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public DRVNODE GetDrvnode(int index)
		{
			DRVNODE u = (DRVNODE)unchecked((uint)Reader.GetInt32(index));
			return u;
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an igss time
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSSTIME GetIgsstime(int index)
		{
			// A DBNull column throws inside GetDateTime, so callers check IsDBNull first. Values
			// at or before 1753-01-01 are mapped to the file-time zero so that ToString and the
			// format helpers print them as empty.
			IGSSTIME it = (IGSSTIME)Reader.GetDateTime(index);
			if(IGSSTIME.IsDbZeroTime(it))
			{
				it = IGSSTIME.zeroIGSSTime();
			}
			return it;
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an font index
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSS_FONTIX GetIgssFontix(int index)
		{
			IGSS_FONTIX u = (IGSS_FONTIX)Reader.GetGuid(index);
			return u;
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an atomix
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSS_ATOMIX GetIgssAtomix(int index)
		{
			IGSS_ATOMIX u = (IGSS_ATOMIX)Reader.GetInt32(index);
			return u;
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an dsc index
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSS_DSCIX GetIgssDscix(int index)
		{
			IGSS_DSCIX u = (IGSS_DSCIX)Reader.GetGuid(index);
			return u;
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an event id
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public EVENTID GetEventid(int index)
		{
			EVENTID u = (EVENTID)Reader.GetGuid(index);
			return u;
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an event critera id
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public CRITERIAID GetCriteriaid(int index)
		{
			CRITERIAID u = (CRITERIAID)Reader.GetGuid(index);
			return u;
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an event type
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public EVENTTYPE GetEventtype(int index)
		{
			return (EVENTTYPE)Reader.GetInt32(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an event criteria type
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public EVENTCRITTYPE GetEventcrittype(int index)
		{
			return (EVENTCRITTYPE)Reader.GetInt32(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an event criteria operator
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public CRITOPERATOR GetCritoperator(int index)
		{
			return (CRITOPERATOR)Reader.GetInt32(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an  dsc index
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSS_DSCIX GetDscix(int index)
		{
			return (IGSS_DSCIX)Reader.GetGuid(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an windows Color value
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IgssColorRef GetIgssColorRef(int index)
		{			
			return (IgssColorRef)Reader.GetInt32(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an Checkin status value
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public CHECKINSTATUS GetCheckinstatus(int index)
		{
			return (CHECKINSTATUS)Reader.GetByte(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an Elem state value
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public ESTATE GetState(int index)
		{
			return (ESTATE)Reader.GetInt32(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an igss user value
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSSUSER GetUser(int index)
		{
			return (IGSSUSER)Reader.GetInt32(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an unitset ix value
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSS_UNITSETIX GetUnitsetix(int index)
		{			
			return (IGSS_UNITSETIX)Reader.GetGuid(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an calc ix value
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSS_CALCIX GetCalcix(int index)
		{
			return (IGSS_CALCIX)Reader.GetGuid(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an igss quality value
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSSQUALITY GetIgssQuality(int index)
		{
			// A negative stored int throws here instead of wrapping. The result is unpacked by the
			// implicit uint conversion.
			return (IGSSQUALITY)unchecked((uint)Reader.GetInt32(index));
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an reduction value
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public DR GetReduction(int index)
		{			
			return (DR)Reader.GetInt32(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an transfer value
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public DR_TR GetTransferMethod(int index)
		{			
			return (DR_TR)Reader.GetInt32(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an 32 bit integer
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public int GetInt32(int index)
		{			
			return Reader.GetInt32(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an 16 bit integer
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public short GetInt16(int index)
		{			
			return Reader.GetInt16(index);
		}
		/// <summary>
		/// Check if the column from the current reader postion at <paramref name="index"/> is null
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public bool IsDBNull(int index)
		{			
			return Reader.IsDBNull(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an string
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public string GetString(int index)
		{			
			return Reader.GetString(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an byte
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public byte GetByte(int index)
		{			
			return Reader.GetByte(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an boolean
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public bool GetBoolean(int index)
		{			
			return Reader.GetBoolean(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an double
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public double GetDouble(int index)
		{			
			return Reader.GetDouble(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as a datetime
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public DateTime GetDateTime(int index)
		{			
			return Reader.GetDateTime(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as a picture id
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public PICTUREID GetPictureId(int index)
		{
			return (PICTUREID)Reader.GetGuid(index);
		}
		/// <summary>
		/// Reads a stream of bytes from the specified column offset into the buffer as an array, starting at the given buffer offset.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="dataOffset"></param>
		/// <param name="buffer"></param>
		/// <param name="bufferOffset"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		public long  GetBytes(int index, int dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			return Reader.GetBytes(index, dataOffset, buffer, bufferOffset, length);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an alarm mask
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public AlmMask GetAlmMask(int index)
		{
			return (AlmMask)Reader.GetInt32(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an igss note id
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IGSSNOTEID GetNoteId(int index)
		{
			return (IGSSNOTEID)Reader.GetGuid(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an GUID
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public Guid GetGuid(int index)
		{
			return Reader.GetGuid(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as an alarm id
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public ALARMID GetAlarmId(int index)
		{
			return (ALARMID)Reader.GetGuid(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as a connect event type
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public CONNECT_EVENT_TYPE GetConnectEventType(int index)
		{
			return (CONNECT_EVENT_TYPE)Reader.GetInt32(index);
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as a drv ere code
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public DRVERRRC GetDrvErrRc(int index)
		{
			return (DRVERRRC)unchecked((uint)Reader.GetInt32(index));
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as a drv sub ere code
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public DRVSUBERRRC GetDrvSubErrRc(int index)
		{
			return (DRVSUBERRRC)unchecked((uint)Reader.GetInt32(index));
		}
		/// <summary>
		/// Get the column from the current reader postion at <paramref name="index"/> as drv driver id.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public DRVDRVID GetUdrvdrvid(int index)
		{
			return (DRVDRVID)unchecked((uint)Reader.GetInt32(index));
		}
	}

	/// <summary>
	/// Wraps a IGSS OAN ref object like NUMREF1OBJ, BINREF1OBJ, TEXTREF1OBJ, ALARMREFOBJ, ALARMLOGOBJ, LOGREFOBJ, SUBREFOBJ etc;
	/// </summary>
	public struct IGSSOBJOAN
	{
		/// <summary>
		/// Get the contained GUID of the igss object.
		/// </summary>
		public Guid Value
		{
			get
			{
				return val;
			}
			set
			{
				val = value;
			}
		}
        /// <summary>
        /// Compares if a igss object identtity is different from another igss object.
		/// </summary>
		public static bool operator != (IGSSOBJOAN x, IGSSOBJOAN y) 
		{
			return (x.val != y.val);
		}

		/// <summary>
		/// Compares if a igss object identtity is same as another igss object.
		/// </summary>
		public static bool operator == (IGSSOBJOAN x, IGSSOBJOAN y) 
		{
			return (x.val == y.val);
		}


		/// <summary>
		/// Converting a igss object identity (oan) to a C# GUID.
		/// </summary>
		/// <returns></returns>
		public static implicit operator Guid(IGSSOBJOAN g)
		{
			return g.val;
		}

		/// <summary>
		/// Converting a C# GUID to a igss object identity (oan).
		/// </summary>
		/// <returns></returns>
		public static implicit operator IGSSOBJOAN(Guid g)
		{
			IGSSOBJOAN oan = new IGSSOBJOAN();
			oan.Value = g;
			return oan;
		}


		/// <summary>
		/// Implementation of windows API's Equals.
		/// <see cref="System.Object.Equals(object)"/>
		/// </summary>
		/// <param name="o">The object to compare with this object</param>
		/// <returns>If the other object is equal to this object, return true</returns>
		public override bool Equals(object o)
		{
			// False when o is null or is not an IGSSOBJOAN.
			return o is IGSSOBJOAN && this==(IGSSOBJOAN)o;
		}

		/// <summary>
		/// Implementation of windows API's GetHashCode.
		/// <see cref="System.Object.GetHashCode()"/>
		/// </summary>
		/// <returns>Returns a hash code derived from the GUID</returns>
		public override int GetHashCode()
		{
			// The hash is taken from the Guid alone, which keeps it consistent with the ==
			// operator above.
			return val.GetHashCode();
		}

		/// <summary>
		/// Creates a new igss oan object with a System.GUID()
		/// </summary>
		public static IGSSOBJOAN NewOan()
		{
			IGSSOBJOAN oan = new IGSSOBJOAN();
			oan.Value = Guid.NewGuid();
			return oan;
		}

		/// <summary>
		/// Creates a igss object OAN with the given GUID.
		/// </summary>
		public static IGSSOBJOAN NewOan(Guid g)
		{
			IGSSOBJOAN oan = new IGSSOBJOAN();
			oan.val = g;
			return oan;
		}

		/// <summary>
		/// Creates a igss object OAN with a Empty GUID.
		/// </summary>
		public static IGSSOBJOAN GetEmpty()
		{
			return NewOan(Guid.Empty);
		}

		/// <summary>
		/// Is the contained System GUID empty
		/// </summary>
		public bool isEmpty()
		{
			// Guid.Empty marks an unset identity, which is the value GetEmpty returns.
			return (val == Guid.Empty);
		}

		/// <summary>
		/// String rpresentation of the contained GUID
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return this.val.ToString();
		}

		private Guid val;

	};



	/// <summary>
	/// IGSS quality bitmask uses OPC's defining quality
	/// </summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	public struct IGSSQUALITY
	{

		/// <summary>
		/// Constructs a full igss quality object.
		/// <pre>
		/// Typical use ist the digital bitmask into the OPC quality specifiers.
		/// 
		/// IGSSQUALITY myquality(m_DigMask);
		/// switch(myquality.opcQuality)
		/// {
		/// case IGSSQUALITY.OPC_QUAL_QUALITY_BAD:
		///		m_DigitalColor=m_ColorScheme.ColorBadDigital;
		///		if(myquality.igssOut)
		///			m_DigitalColor=m_ColorScheme.ColorIgssOutDigital;
		///		break;
		///
		/// case IGSSQUALITY.OPC_QUAL_QUALITY_GOOD:
		///		m_DigitalColor=m_ColorScheme.GetColorFromDigVal(new IGSSDIGVAL(m_DigValue));
		///		break;
		///
		/// case IGSSQUALITY.OPC_QUAL_QUALITY_UNCERTAIN:
		///		m_DigitalColor=m_ColorScheme.ColorBadDigital;
		///		switch(myquality.opcSubstatus)
		///		{
		///		case IGSSQUALITY.OPC_QUAL_SUBSTATUS_UNCERTAIN_LUVALUE:
		///			m_DigitalColor=m_ColorScheme.ColorBadDigital;
		///			break;
		///		default:
		///			break;
		///		}
		///		if(myquality.igssOut)
		///			m_DigitalColor=m_ColorScheme.ColorIgssOutDigital;
		///		break;
		///	default:
		///		m_DigitalColor=m_ColorScheme.ColorGelb;
		///	}
		/// }
		/// </pre>
		/// The case of the quality badt: 
		/// Here we know some OPC quality flags that igss also uses, so we use these.. And we know 
		/// th IGSS specific flags so we use them to.
		/// 
		/// Then case of the quality good:
		/// Here we know have full knowledge when need to do something about this quality, and what to do.
		/// 
		/// Then case uncertain.. As it is with Bad quality. Checks up to the last known usefull for the application.
		/// Other checkes as the other two above.
		/// </summary>
		/// <param name="opcLimit">OPC limit value <seealso cref="IGSSQUALITY.OPC_QUAL_LIMIT_NOTLIMITED"/></param>
		/// <param name="opcSubstatus">theOPC substatus</param>
		/// <param name="opcQuality">the OPC uality</param>
		public IGSSQUALITY(uint opcLimit, uint opcSubstatus, uint opcQuality)
		{
			// The three-argument form always clears the IGSS-specific flags, so a value built this
			// way packs to a mask with bits 16-18 all zero.
			this.opcLimit=opcLimit;
			this.opcSubstatus=opcSubstatus;
			this.opcQuality=opcQuality;
			this.igssOut=false;
			this.igssSpool=0;
			this.igssObsolete=0;
		}

        /// <summary>
        /// Constructs a full igss quality object.
		/// <pre>
		/// Typical use ist the digital bitmask into the OPC quality specifiers.
		/// 
		/// IGSSQUALITY myquality(m_DigMask);
		/// switch(myquality.opcQuality)
		/// {
		/// case IGSSQUALITY.OPC_QUAL_QUALITY_BAD:
		///		m_DigitalColor=m_ColorScheme.ColorBadDigital;
		///		if(myquality.igssOut)
		///			m_DigitalColor=m_ColorScheme.ColorIgssOutDigital;
		///		break;
		///
		/// case IGSSQUALITY.OPC_QUAL_QUALITY_GOOD:
		///		m_DigitalColor=m_ColorScheme.GetColorFromDigVal(new IGSSDIGVAL(m_DigValue));
		///		break;
		///
		/// case IGSSQUALITY.OPC_QUAL_QUALITY_UNCERTAIN:
		///		m_DigitalColor=m_ColorScheme.ColorBadDigital;
		///		switch(myquality.opcSubstatus)
		///		{
		///		case IGSSQUALITY.OPC_QUAL_SUBSTATUS_UNCERTAIN_LUVALUE:
		///			m_DigitalColor=m_ColorScheme.ColorBadDigital;
		///			break;
		///		default:
		///			break;
		///		}
		///		if(myquality.igssOut)
		///			m_DigitalColor=m_ColorScheme.ColorIgssOutDigital;
		///		break;
		///	default:
		///		m_DigitalColor=m_ColorScheme.ColorGelb;
		///	}
		/// }
		/// </pre>
		/// The case of the quality badt: 
		/// Here we know some OPC quality flags that igss also uses, so we use these.. And we know 
		/// th IGSS specific flags so we use them to.
		/// 
		/// Then case of the quality good:
		/// Here we know have full knowledge when need to do something about this quality, and what to do.
		/// 
		/// Then case uncertain.. As it is with Bad quality. Checks up to the last known usefull for the application.
		/// Other checkes as the other two above.
		/// </summary>
        /// <param name="opcLimit">OPC limit value <seealso cref="IGSSQUALITY.OPC_QUAL_LIMIT_NOTLIMITED"/></param>
        /// <param name="opcSubstatus">the OPC substatus</param>
        /// <param name="opcQuality">the OPC uality</param>
		/// <param name="igssOut">Is the igss value is outservice (special igss quality flag)</param>
		/// <param name="igssSpool">Is the igss value is marked for spooling</param>
		/// <param name="igssObsolete">Is the igss value is obsolete</param>
		public IGSSQUALITY(uint opcLimit, uint opcSubstatus, uint opcQuality, bool igssOut, uint igssSpool, uint igssObsolete)
		{
			this.opcLimit=opcLimit;
			this.opcSubstatus=opcSubstatus;
			this.opcQuality=opcQuality;
			this.igssOut=igssOut;
			this.igssSpool=igssSpool;
			this.igssObsolete=igssObsolete;
		}

		/// <summary>
		/// Convert the igss quality object into a integer. To get the full igss quality bit mask as an integer.
		/// </summary>
		/// <param name="q">Any IGSS quality object.</param>
		/// <returns>integers that repesents the full IGSS-Quality bit mask</returns>
		public static implicit operator uint(IGSSQUALITY q)
		{
			// Bit layout of the packed mask: limit in bits 0-1, substatus in bits 2-4, quality
			// from bit 6, out-of-service flag at bit 16, spool at bit 17, obsolete at bit 18.
			// Example: quality 3, substatus 6, limit 0 packs to 3<<6 | 6<<2 = 0xC0 | 0x18 = 0xD8.
			// Fields are OR-ed without masking, so a field value wider than its slot spills into
			// the next field's bits.
			uint qual=q.opcLimit|q.opcSubstatus<<2|q.opcQuality<<6|((q.igssOut)?0x10000u:0)|q.igssSpool<<17|q.igssObsolete<<18;
			return qual;
		}

		/// <summary>
		/// Convert a igss quality bit mask integer to a IGSS quality object.
		/// </summary>
		/// <param name="q">igss quality bitmask represented by a integer</param>
		/// <returns>an IGSS quality object, to gain OPC quality, igss quality and igss quality bits</returns>
		public static implicit operator IGSSQUALITY(uint q)
		{
			// Inverse of the uint conversion. Substatus is masked with 0x1C, which keeps only bits
			// 2-4, so bit 5 of the input is dropped. Example: 0xD8 unpacks to limit 0, substatus
			// 6, quality 3. Spool and obsolete come back as 0 or 1.
			return new IGSSQUALITY(q&IGSSQUALITY.OPC_QUAL_LIMIT_CONSTANT, (q&0x1C)>>2, (q&IGSSQUALITY.OPC_QUALITY_MASK)>>6, !(0==(q&0x00010000)), (q&(1u<<17))>>17, (q&(1u<<18))>>18);
		}
		
		#region OPC DEFINES

		/// <summary>
		/// Quality bad
		/// </summary>
		public static uint OPC_QUAL_QUALITY_BAD =0;

		/// <summary>
		/// Quality uncertain
		/// </summary>
		public static uint OPC_QUAL_QUALITY_UNCERTAIN =1;

		/// <summary>
		/// Quality good
		/// </summary>            
		public static uint OPC_QUAL_QUALITY_GOOD =3;

		/// <summary>
		/// BAD because of Non specific problem.
        /// <seealso cref="OPC_QUAL_QUALITY_BAD"/>
		/// </summary>			
		public static uint OPC_QUAL_SUBSTATUS_BAD_NONSPEC		=0;

		/// <summary>
		/// BAD because of a configuration error.
        /// <seealso cref="OPC_QUAL_QUALITY_BAD"/>
		/// </summary>
		public static uint OPC_QUAL_SUBSTATUS_BAD_CONFERR		=1;

		/// <summary>
		/// BAD because of a not connectected problem
        /// <seealso cref="OPC_QUAL_QUALITY_BAD"/>
		/// </summary>
		public static uint OPC_QUAL_SUBSTATUS_BAD_NOTCONN		=2;

		/// <summary>
		/// BAD because of a device failure 
        /// <seealso cref="OPC_QUAL_QUALITY_BAD"/>
		/// </summary>
		public static uint OPC_QUAL_SUBSTATUS_BAD_DEVFAIL		=3;

		/// <summary>
		/// BAD because of a sensor failure 
        /// <seealso cref="OPC_QUAL_QUALITY_BAD"/>
		/// </summary>
		public static uint OPC_QUAL_SUBSTATUS_BAD_SENFAIL		=4;

		/// <summary>
		/// BAD because of a unknown last value
        /// <seealso cref="OPC_QUAL_QUALITY_BAD"/>
		/// </summary>
		public static uint OPC_QUAL_SUBSTATUS_BAD_LKVALUE		=5;

		/// <summary>
		/// BAD because of a communication failure
        /// <seealso cref="OPC_QUAL_QUALITY_BAD"/>
		/// </summary>
		public static uint OPC_QUAL_SUBSTATUS_BAD_COMMFAIL	=6;

		/// <summary>
		/// BAD because the object is out of service
        /// <seealso cref="OPC_QUAL_QUALITY_BAD"/>
		/// </summary>
		public static uint OPC_QUAL_SUBSTATUS_BAD_OUTOSERV	=7;
			
		//
		// Uncertain substatus

		/// <summary>
		/// UNCERTIAN because of Non specific problem.
        /// <seealso cref="OPC_QUAL_QUALITY_UNCERTAIN"/>
		/// </summary>	
		public static uint OPC_QUAL_SUBSTATUS_UNCERTAIN_NONSPEC		=0;

		/// <summary>
		/// UNCERTAIN because last valid value used.
        /// <seealso cref="OPC_QUAL_QUALITY_UNCERTAIN"/>
		/// </summary>	
		public static uint OPC_QUAL_SUBSTATUS_UNCERTAIN_LUVALUE		=1;

		/// <summary>
		/// UNCERTAIN because Sensor not accurate
        /// <seealso cref="OPC_QUAL_QUALITY_UNCERTAIN"/>
		/// </summary>	
		public static uint OPC_QUAL_SUBSTATUS_UNCERTAIN_SENNOTACC	=4;

		/// <summary>
		/// UNCERTAIN because EU exceeded.
        /// <seealso cref="OPC_QUAL_QUALITY_UNCERTAIN"/>
		/// </summary>	
		public static uint OPC_QUAL_SUBSTATUS_UNCERTAIN_EUEXCEED	=5;

		/// <summary>
		/// UNCERTAIN because sub normal.
        /// <seealso cref="OPC_QUAL_QUALITY_UNCERTAIN"/>
		/// </summary>	
		public static uint OPC_QUAL_SUBSTATUS_UNCERTAIN_SUBNORMAL =6;

		//
		// Good Substatus
		/// <summary>
		/// GOOD because of Non specific problem.
        /// <seealso cref="OPC_QUAL_QUALITY_GOOD"/>
		/// </summary>	
		public static uint OPC_QUAL_SUBSTATUS_GOOD_NONSPEC		=0;

		/// <summary>
		/// GOOD because of local override.
        /// <seealso cref="OPC_QUAL_QUALITY_GOOD"/>
		/// </summary>	
		public static uint OPC_QUAL_SUBSTATUS_GOOD_LOCALOVERRIDE	=6;

		//
		// Limit bits
		/// <summary>
		/// GOOD because of Not Limited.
        /// <seealso cref="OPC_QUAL_QUALITY_GOOD"/>
		/// <seealso cref="OPC_LIMIT_OK"/>
		/// </summary>	
		public static uint OPC_QUAL_LIMIT_NOTLIMITED	=0;

		/// <summary>
		/// GOOD because of Low limited.
        /// <seealso cref="OPC_QUAL_QUALITY_GOOD"/>
		/// <seealso cref="OPC_LIMIT_LOW"/>
		/// </summary>	
		public static uint OPC_QUAL_LIMIT_LOWLIMITED	=1;

		/// <summary>
		/// GOOD because of High limited.
        /// <seealso cref="OPC_QUAL_QUALITY_GOOD"/>
		/// <seealso cref="OPC_LIMIT_HIGH"/>
		/// </summary>	
		public static uint OPC_QUAL_LIMIT_HIGHLIMITED	=2;

		/// <summary>
		/// GOOD because of Constant.
        /// <seealso cref="OPC_QUAL_QUALITY_GOOD"/>
		/// <seealso cref="OPC_LIMIT_CONST"/>
		/// </summary>	
		public static uint OPC_QUAL_LIMIT_CONSTANT	=3;


        #endregion OPC DEFINES

		#region IGSS DEFINES

		/// <summary>
		/// Shorthand for extracting the quality from the igss quality integer
		/// </summary>
		public static uint OPC_QUALITY_MASK	=	0xC0;
		/// <summary>
		/// Shorthand for extracting the substatus from the igss quality integer
		/// </summary>
		public static uint OPC_STATUS_MASK	=	0xFC;
		/// <summary>
		/// Shorthand for extracting the limit from the igss quality integer
		/// </summary>
		public static uint OPC_LIMIT_MASK	=	0x03;
    
		/// <summary>
		/// Material Bad
		/// </summary>
		public static uint OPC_QUALITY_BAD				=	0x00;
		/// <summary>
		/// Material Uncertain
		/// </summary>
		public static uint OPC_QUALITY_UNCERTAIN		=	0x40;
		/// <summary>
		/// Material Good
		/// </summary>
		public static uint OPC_QUALITY_GOOD				=	0xC0;
		/// <summary>
		/// Bad because of configuration error
		/// </summary>
		public static uint OPC_QUALITY_CONFIG_ERROR		=	0x04;
		/// <summary>
		/// Bad because of not connected error
		/// </summary>
		public static uint OPC_QUALITY_NOT_CONNECTED	=	0x08;
		/// <summary>
		/// Bad because of device failure error
		/// </summary>
		public static uint OPC_QUALITY_DEVICE_FAILURE	=	0x0C;
		/// <summary>
		/// Bad because of sensor failure error
		/// </summary>
		public static uint OPC_QUALITY_SENSOR_FAILURE	=	0x10;
		/// <summary>
		/// Bad because of unit has last known value
		/// </summary>
		public static uint OPC_QUALITY_LAST_KNOWN		=	0x14;
		/// <summary>
		/// Bad because of communication failure error
		/// </summary>
		public static uint OPC_QUALITY_COMM_FAILURE		=	0x18;
		/// <summary>
		/// Bad because the item is out of service.
		/// </summary>
		public static uint OPC_QUALITY_OUT_OF_SERVICE	=	0x1C;
		/// <summary>
		/// Uncertain because the unit is using the last value
		/// </summary>
		public static uint OPC_QUALITY_LAST_USABLE		=	0x44;
		/// <summary>
		/// Uncertain because the sensor is not very accurate
		/// </summary>
		public static uint OPC_QUALITY_SENSOR_CAL		=	0x50;
		/// <summary>
		/// Uncertain because somthing exceeded the enginneer unit
		/// </summary>
		public static uint OPC_QUALITY_EGU_EXCEEDED		=	0x54;
		/// <summary>
		/// Uncertain because the data is sub normal
		/// </summary>
		public static uint OPC_QUALITY_SUB_NORMAL		=	0x58;
		/// <summary>
		/// Uncertain because the value replaces by igss
		/// </summary>
		public static uint OPC_QUALITY_LOCAL_OVERRIDE	=	0xD8;

		/// <summary>
		/// Defualt
		/// </summary>
		public static uint OPC_LIMIT_OK					=	0x00;
		/// <summary>
		/// Low Limited
		/// </summary>
		public static uint OPC_LIMIT_LOW				=	0x01;
		/// <summary>
		/// High Limited
		/// </summary>
		public static uint OPC_LIMIT_HIGH				=	0x02;
		/// <summary>
		/// Constant
		/// </summary>
		public static uint OPC_LIMIT_CONST				=	0x03;

		/// <summary>
		/// The fully igss defined quality mask: (use on igss analogue values)
		/// 11 OK = hex.C0
		/// </summary>
		public static uint OPC_QUALITY_OK				=	0xC0;

		/// <summary>
		/// The igss out flag: the value is out of service (special igss quality flag)
		/// </summary>
		public	bool igssOut;

		/// <summary>
		/// The igss spool flag: the value is marked for spooling
		/// </summary>
		public  uint igssSpool;

		/// <summary>
		/// The igss obsolete flag: the value is obsolete
		/// </summary>
		public  uint igssObsolete;

		/// <summary>
		/// The OPC limit field (OPC_LIMIT_*)
		/// </summary>
		public uint opcLimit;
		/// <summary>
		/// The OPC substatus field
		/// </summary>
		public uint opcSubstatus;
		/// <summary>
		/// The OPC quality field (OPC_QUALITY_*)
		/// </summary>
		public uint opcQuality;

		#endregion IGSS DEFINES
	}



	/// <summary>
	/// Provides igss time object using C# System.DateTime that provides easy compare, +- and type conversion between system.DATETIME and igss dates.
	/// </summary>
	[Serializable ]
	public struct IGSSTIME
	{
        /// <summary>
        /// Normally one second windows generic filetime is represented by 10^7. Using this to have a cycle base one unit=1sec
        /// </summary>
		private const long FILETIME_UNIT_PR_SEC = 10000000L;
        
		/// <summary>
		/// These constants are used only by getSecSinceLastMidnightUtc.
		/// </summary>
		private const int SEC_PR_MIN = 60;
				
		private const int SEC_PR_HOUR = 3600;

        /// <summary>
        /// A internal setting controlling whether times are shown with milliseconds.
        /// </summary>
		private static bool bShowMilliSec = true;

        /// <summary>
        /// A internal setting controlling how a igss time is cast to a displayable time. True means it wil be expressed as the UTC time in regard to regional settings.
        /// </summary>
		private static bool bShowUTCTime = false;

        /// <summary>
        /// Converting a system.datetime to a IGSS time.
        /// </summary>
		public static implicit operator IGSSTIME(DateTime u)
		{
			IGSSTIME it = new IGSSTIME();
			it.uvalue=u;
			return it;
		}


		/// <summary>
		/// Equivalent to System.DataTime.Subtract()
		/// </summary>
		public TimeSpan Subtract(IGSSTIME newtime)
		{
			return uvalue.Subtract(newtime.uvalue);
		}

        /// <summary>
        /// Compare two igss times, and determine if time x is less then time y
		/// </summary>
		public static bool operator <(IGSSTIME x, IGSSTIME y) 
		{
			return x.uvalue < y.uvalue;
		}

        /// <summary>
        /// Compare two igss times, and determine if time x is less or equal then time y
		/// </summary>
		public static bool operator <=(IGSSTIME x, IGSSTIME y) 
		{
			return x.uvalue <= y.uvalue;
		}

        /// <summary>
        /// Compare two igss times, and determine if time x is greater then time y
		/// </summary>
		public static bool operator >(IGSSTIME x, IGSSTIME y) 
		{
			return x.uvalue > y.uvalue;
		}

        /// <summary>
        /// Compare two igss times, and determine if time x is greater or equal then time y
		/// </summary>
		public static bool operator >=(IGSSTIME x, IGSSTIME y) 
		{
			return x.uvalue >= y.uvalue;
		}

        /// <summary>
        /// Compare two igss times, and determine if time x is equal time y
		/// </summary>
		public static bool operator ==(IGSSTIME x, IGSSTIME y) 
		{
			return x.uvalue == y.uvalue;
		}

        /// <summary>
        /// Compare two igss times, and determine if time x is different time y
		/// </summary>
		public static bool operator !=(IGSSTIME x, IGSSTIME y) 
		{
			return !(x.uvalue == y.uvalue);
		}

		/// <summary>
		/// Convert the IGSSTIME object to a System.DateTime object.
		/// </summary>
		public static implicit operator DateTime(IGSSTIME it)
		{
			return it.uvalue;
		}

		/// <summary>
		/// Compare igss times expressed as a object
		/// <see cref="System.Object.Equals(object)"/>
		/// </summary>
		public override bool Equals(object o)
		{
			// False when o is null or is not an IGSSTIME.
			return o is IGSSTIME && uvalue == ((IGSSTIME)o).uvalue;
		} 
	
		/// <summary>
		/// <see cref="System.Object.GetHashCode"/>
		/// </summary>
		public override int GetHashCode()
		{
			// The hash comes from the DateTime value, consistent with Equals, which also ignores
			// kind.
			return ((DateTime)this).GetHashCode();
		}

        /// <summary>
        /// Subtracts two IGSSTime-structures by converting the resulting time span to a System.DateTime.
        /// </summary>
        /// <param name="x">left</param>
        /// <param name="y">right</param>
        /// <returns>igss time mathematical spec: x-y </returns>
		public static IGSSTIME operator -( IGSSTIME x, IGSSTIME y )
        {
			System.TimeSpan a = x.uvalue-y.uvalue;
			return (IGSSTIME)new DateTime(a.Ticks);
        } 
		
		/// <summary>
		/// <see cref="System.DateTime.ToFileTime"/>
		/// </summary>
		public long ToFileTime()
		{
			return uvalue.ToFileTime();
		}

        /// <summary>
        /// Constructs a igss time object at midnight.
        /// </summary>
		public IGSSTIME(int year, int month, int day)
		{				
			uvalue=new DateTime(year, month, day);
		}

		/// <summary>
		/// The seconds component of the time.
		/// </summary>
		public int Seconds
		{
			get
			{
				return this.uvalue.Second;
			}
		}


		/// <summary>
		/// Get the current time as universal time
		/// </summary>
		public static IGSSTIME ltime()
		{
			// The result is a Utc-kind DateTime, even though the method's name suggests local
			// time.
			return (IGSSTIME)(System.DateTime.Now.ToUniversalTime());
		}

		/// <summary>
		/// Get number of milliseconds that have elapsed since the system started, except 
		/// only the lower 31 bit are returned, so the tick wraps after aprox 24 days.
		/// </summary>    
		public static uint GetTickCount()
		{
			int tc=System.Environment.TickCount;
			// Masking off the sign bit keeps the result non-negative after Environment.TickCount
			// turns negative, about 24.9 days after start. As a consequence, the count jumps back
			// to 0 every 2^31 ms.
			return (uint)(tc&0x7fffffff);        
		}



        /// <summary>
        /// Calculates the elapsed ticks since <paramref name="dwOldCount"/>, taking the 31 bit wrap of the tick count into account.
        /// 
        /// <pre>
        /// function dwHasExpired( dwOldCount )
        ///  {
        ///     if dwGetTickCount()>=dwOldCount 
        ///         canculateDif=dwGetTickCount()-dwOldCount
        ///     else
        ///         canculateDif=2147483647-dwOldCount+dwGetTickCount()
        ///     end
        /// }
        /// </pre>
        /// </summary>
		public static uint dwHasExpired(uint dwOldCount)
		{
			uint dwTimeDif;

			uint winGssTick = GetTickCount();
			if( winGssTick >= dwOldCount )
			{
				dwTimeDif = winGssTick - dwOldCount;
			}
			else
			{
				// The tick count wraps at 2^31-1 because GetTickCount keeps only 31 bits. Example:
				// dwOldCount 2147483000 and current tick 100 give 2147483647 - 2147483000 + 100 =
				// 747. A gap of a full wrap or more cannot be told apart from a short one.
				dwTimeDif = ((1u<<31)-1) - dwOldCount + winGssTick;
			}

			return dwTimeDif;
		}


		/// <summary>
		/// Get Igss time of the file time epoch as universal time.
		/// </summary>
		/// <returns></returns>
		public static IGSSTIME zeroIGSSTime()
		{
			// 0 in file time is the right representation of universal epoch
			System.DateTime zt= System.DateTime.FromFileTime(0);
			return (IGSSTIME)zt.ToUniversalTime();
		}

		/// <summary>
		/// Check if a IGSS time object is the zero time by valuie comparison.
		/// </summary>
		public static bool isZeroIGSSTime(IGSSTIME lpit)
		{
			// The comparison is on the DateTime value only, with kind ignored. A local-kind time
			// reading 1601-01-01 00:00 therefore also counts as zero.
			return lpit==zeroIGSSTime();
		}

		/// <summary>
		/// Calculate the difference in seconds between to IGSS ttime objects.
		/// </summary>
		/// <param name="lpit1">Left statement</param>
		/// <param name="lpit2">Rigt statement</param>
		/// <returns>number of seconds between</returns>
		public static int diffIGSSTimeSec(IGSSTIME lpit1,IGSSTIME lpit2)
		{
			System.DateTime t1=new System.DateTime(lpit1.uvalue.Year,lpit1.uvalue.Month,lpit1.uvalue.Day,lpit1.uvalue.Hour,lpit1.uvalue.Minute,lpit1.uvalue.Second);
			System.DateTime t2=new System.DateTime(lpit2.uvalue.Year,lpit2.uvalue.Month,lpit2.uvalue.Day,lpit2.uvalue.Hour,lpit2.uvalue.Minute,lpit2.uvalue.Second);
			// Both sides are rebuilt without milliseconds and with Unspecified kind, so sub-second
			// parts are dropped before subtracting. Example: 10:00:01.900 minus 10:00:00.100 gives
			// 1, not 1.8.
			return (int)t1.Subtract(t2).TotalSeconds;
		}


		/// <summary>
		/// Calculate the difference in miliseconds between to IGSS ttime objects.
		/// </summary>
		/// <param name="lpit1">Left statement</param>
		/// <param name="lpit2">Rigt statement</param>
		/// <returns>number of miliseconds between</returns>
		public static int diffIGSSTimeMSec(IGSSTIME lpit1,IGSSTIME lpit2)
		{
			// The cast to int truncates toward zero and overflows for gaps longer than about 24.8
			// days.
			return (int)lpit1.Subtract(lpit2).TotalMilliseconds;
		}

		/// <summary>
		/// Compare two igss time objects.
		/// </summary>
		/// <returns>-1 means: time1 less than time2, 0 means: they are equal, 1 means: time1 is greather than time 2</returns>
		public static int CompareIGSSTime(IGSSTIME time1,IGSSTIME time2)
		{
			int ret = 0;
			if(time1 < time2)
			{
				ret = -1;
			}
			// The checks run in sequence rather than as else-if, but exactly one of the three
			// holds for any pair, so the result is still -1, 0 or 1.
			if(time1 == time2)
			{
				ret = 0;
			}
			if(time1 > time2)
			{
				ret = 1;
			}
			return ret;
		}

		/// <summary>
		/// Prints out the time in a timestamp version that SQL understands. The syntax is
		/// { TS '2001-08-27 08:27:08'}
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		public static string getSQLdateFmtString(IGSSTIME time)
		{
			System.Text.StringBuilder buf =new System.Text.StringBuilder(50);
			System.DateTime t=(System.DateTime)time;
			buf.Append("{ts \'");
			// The output uses the ODBC timestamp escape and no milliseconds. Digits are formatted
			// with the current culture.
			buf.AppendFormat("{0:d4}-{1:d2}-{2:d2} {3:d2}:{4:d2}:{5:d2}",
				t.Year,t.Month,t.Day,t.Hour,t.Minute,t.Second);
			buf.Append("\'}");
			return buf.ToString();
		}
        
		/// <summary>
		/// Retuns a time string with description for the year,month.day,hour,minute,second,millisec
		/// as type of YYYY/MM/DD HH:mm:ss:fff.
		/// </summary>
		/// <returns></returns>
		public static string getFullDateTimeString(IGSSTIME time)
		{
			System.Text.StringBuilder buf =new System.Text.StringBuilder(50);
			System.DateTime t=(System.DateTime)time;

			// The milliseconds are joined with ':' rather than '.', which is the layout
			// parseFullDateTimeString splits on.
			buf.AppendFormat("{0:d4}/{1:d2}/{2:d2} {3:d2}:{4:d2}:{5:d2}:{6:d3}",
				t.Year,t.Month,t.Day,t.Hour,t.Minute,t.Second,t.Millisecond);
			
			return buf.ToString();
		}

		/// <summary>
		/// Converts the fully detailed time format with year to day to a igss time
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static IGSSTIME parseFullDateTimeString(string str)
		{
			string[] parts;
			int year,month,day,hour,min,sec,msec;
			IGSSTIME retIGSSTIME;
			try
			{
				// Splitting on '/' and ' ' expects exactly the getFullDateTimeString layout
				// "YYYY/MM/DD HH:mm:ss:fff". A malformed, short or null string, or an out-of-range
				// field, falls into the catch and yields zero time instead of throwing.
				parts = str.Split('/', ' ');
				year = int.Parse(parts[0]);        
				month = int.Parse(parts[1]);
				day = int.Parse(parts[2]);

				parts = parts[3].Split(':');
				hour = int.Parse(parts[0]);        
				min = int.Parse(parts[1]);        
				sec = int.Parse(parts[2]);
				msec = int.Parse(parts[3]);
				//because it's scanning from a string without zone info
				//we have to assume that it is UTC time
				//otherwise it's treated as a localtime in any case
				retIGSSTIME = (IGSSTIME) new System.DateTime(year,month,day,hour,min,sec,msec,DateTimeKind.Utc);
			}
			catch
			{
				retIGSSTIME = zeroIGSSTime();
			}
			return retIGSSTIME;
		}


		/// <summary>
		/// Rounds the time up to the next whole multiple of <paramref name="dwTruncSec"/> seconds.
		/// </summary>
		/// <param name="dwTruncSec">number of seconds to round up to</param>
		/// <returns>The rounded time.</returns>

		public static IGSSTIME ceilIGSSTimeSec(IGSSTIME lpit, int dwTruncSec )
		{
			// ToFileTimeUtc treats a Local or Unspecified DateTime as local time and shifts it to
			// UTC. The result therefore comes back as a Utc-kind value.
			long lIGSSft = ((DateTime)lpit).ToFileTimeUtc();
 			// dwTruncSec is promoted to long before the multiply, so large second counts do not
 			// overflow int. One unit is 10^7 file-time ticks, and 60 s gives 600000000.
 			long lTrunc = dwTruncSec*FILETIME_UNIT_PR_SEC;
			// This always moves forward: a time already on a boundary is still pushed to the next
			// one. Example: dwTruncSec 60 turns 10:05:00 into 10:06:00. dwTruncSec must be
			// positive, since 0 divides by zero.
			lIGSSft = ((lIGSSft/lTrunc)+1)*lTrunc;
			return (IGSSTIME)System.DateTime.FromFileTimeUtc(lIGSSft);
		}


		/// <summary>
		/// Rounds the time down to a whole multiple of <paramref name="dwTruncSec"/> seconds.
		/// </summary>
		/// <param name="dwTruncSec">number of seconds to round down to</param>
		/// <returns>The rounded time.</returns>
		public static IGSSTIME floorIGSSTimeSec(IGSSTIME lpit, int dwTruncSec )
		{
			long lIGSSft = ((DateTime)lpit).ToFileTimeUtc();
			long lTrunc = dwTruncSec*FILETIME_UNIT_PR_SEC;
			// Integer division floors toward the file-time epoch. Times are converted through UTC
			// file time, so the boundaries are aligned to UTC, not local time. Times before 1601
			// are out of file-time range.
			lIGSSft = (lIGSSft/lTrunc)*lTrunc;
			return (IGSSTIME)System.DateTime.FromFileTimeUtc(lIGSSft);
		}

		/// <summary>
		/// Provides addational seconds to the time container.
		/// </summary>
		/// <param name="lpit">Ref. to the time that will be changed</param>
		/// <param name="addSec">Number of seconds to add to the time</param>
		public static void addIGSSTimeSec(ref IGSSTIME lpit,int addSec)
		{
			lpit=(IGSSTIME)(((System.DateTime)lpit).AddSeconds(addSec));
		}

		/// <summary>
		/// Calculates a new time container, rom the current time + n seconds.
		/// </summary>
		/// <param name="addSec">Number of seconds to add to the time</param>
		public IGSSTIME addIGSSTimeSec(int addSec)
		{
			return (IGSSTIME)(uvalue.AddSeconds(addSec));
		}
		/// <summary>
		/// Adds addional milli-seconds to the time container.
		/// </summary>
		/// <param name="lpit">Ref. to the time that will be changed</param>
		/// <param name="addMSec">Number of miliseconds to add to the time</param>
		public static void addIGSSTimeMSec(ref IGSSTIME lpit,int addMSec)
		{
			lpit=(IGSSTIME)(((System.DateTime)lpit).AddMilliseconds(addMSec));
		}

		/// <summary>
		/// Calculates a new time container, from the current time + n miliseconds.
		/// </summary>
		/// <param name="addMSec">Number of miliseconds to add to the time</param>
		public IGSSTIME addIGSSTimeMSec(int addMSec)
		{
			return (IGSSTIME)(uvalue.AddMilliseconds(addMSec));
		}
		/// <summary>
		/// Provides addational hours to the time container.
		/// </summary>
		/// <param name="lpit">Ref. to the time that will be changed</param>
		/// <param name="addHour">Number of hours that will be added to the </param>
		public static void addIGSSTimeHour(ref IGSSTIME lpit,int addHour)
		{
			lpit=(IGSSTIME)(((System.DateTime)lpit).AddHours(addHour));
		}
		/// <summary>
		/// Calculates a new time container, rom the current time + n hours time.
		/// </summary>
		/// <param name="addHour">Number of hours to add to the time</param>
		public IGSSTIME addIGSSTimeHour(int addHour)
		{
			return (IGSSTIME)(uvalue.AddHours(addHour));
		}
		/// <summary>
		/// Provides addational days to the time container.
		/// </summary>
		/// <param name="lpit">Ref. to the time that will be changed</param>
		/// <param name="addDay">Number of days that will be added to the time. Move fowards with a plus.</param>
		public static void addIGSSTimeDay(ref IGSSTIME lpit,int addDay)// move fowards with plus, backwards with minus
		{
			lpit=(IGSSTIME)(((System.DateTime)lpit).AddDays(addDay));
		}
		/// <summary>
		/// Calculates a new time container, rom the current time + n days.
		/// </summary>
		/// <param name="addDay">Number of days to add to the time</param>
		public IGSSTIME addIGSSTimeDay(int addDay)// move fowards with plus, backwards with minus
		{
			return (IGSSTIME)(uvalue.AddDays(addDay));
		}
		/// <summary>
		/// Provides addational months to the time container.
		/// </summary>
		/// <param name="lpit">Ref. to the time that will be changed</param>
		/// <param name="addMonth">Number of months that will be added to the time. Move fowards with a plus, backwards with minus.</param>
		public static void addIGSSTimeMonth(ref IGSSTIME lpit,int addMonth)// move fowards with plus, backwards with minus
		{
			lpit=(IGSSTIME)(((System.DateTime)lpit).AddMonths(addMonth));
		}

		/// <summary>
		/// Calculates a new time container, from the current time + n months.
		/// </summary>
		/// <param name="addMonth">Number of months that will be added to the time. Move fowards with a plus, backwards with minus.</param>
		public IGSSTIME addIGSSTimeMonth(int addMonth)// move fowards with plus, backwards with minus
		{
			return (IGSSTIME)(uvalue.AddMonths(addMonth));
		}

		/// <summary>
		/// Check if the two times is equal when seen as a year,month and day
		/// </summary>
		/// <param name="lpit1">Left igss time</param>
		/// <param name="lpit2">Right igsstime time</param>
		/// <returns>true if they are same by year, month and day</returns>
		public static bool isSameDay(IGSSTIME lpit1,IGSSTIME lpit2)
		{
			// Calendar fields are compared as they stand, with no time-zone normalization, so a
			// UTC time and a local time for the same instant may differ.
			DateTime loc1=(System.DateTime)lpit1;			
			DateTime loc2=(System.DateTime)lpit2;			

			return (loc1.Year==loc2.Year && loc1.Month==loc2.Month && loc1.Day==loc2.Day);
		}

		/// <summary>
		/// Check if the two times is equal when seen as a year,month, day and hour
		/// </summary>
		/// <param name="lpit1">Left igss time</param>
		/// <param name="lpit2">Right igsstime time</param>
		/// <returns>true if they are same by year, month, day and hour</returns>
		public static bool isSameHour(IGSSTIME lpit1,IGSSTIME lpit2)
		{
			DateTime loc1=(System.DateTime)lpit1;			
			DateTime loc2=(System.DateTime)lpit2;			

			return (loc1.Year==loc2.Year && loc1.Month==loc2.Month && loc1.Day==loc2.Day &&
				loc1.Hour==loc2.Hour);
		}

		/// <summary>
		/// Check if the two times is equal when seen as a year,month, day, hour and minute
		/// </summary>
		/// <param name="lpit1">Left igss time</param>
		/// <param name="lpit2">Right igsstime time</param>
		/// <returns>true if they are same by year, month, day, hour and minute</returns>
		public static bool isSameMinute(IGSSTIME lpit1,IGSSTIME lpit2)
		{
			DateTime loc1=(System.DateTime)lpit1;			
			DateTime loc2=(System.DateTime)lpit2;			

			return (loc1.Year==loc2.Year && loc1.Month==loc2.Month && loc1.Day==loc2.Day &&
				loc1.Hour==loc2.Hour && loc1.Minute==loc2.Minute);
		}



		/// <summary>
		/// Check if the two times is equal when seen as a year,month, day, hour, minute and second
		/// </summary>
		/// <param name="lpit1">Left igss time</param>
		/// <param name="lpit2">Right igsstime time</param>
		/// <returns>true if they are same by year, month, day, hour, minute and second</returns>
		public static bool isSameSec(IGSSTIME lpit1,IGSSTIME lpit2)
		{
			DateTime loc1=(System.DateTime)lpit1;			
			DateTime loc2=(System.DateTime)lpit2;			

			return (loc1.Year==loc2.Year && loc1.Month==loc2.Month && loc1.Day==loc2.Day &&
				loc1.Hour==loc2.Hour && loc1.Minute==loc2.Minute && loc1.Second==loc2.Second);
		}


		/// <summary>
		/// Get how the time is formated 
		/// </summary>
		/// <returns>Returns if time will be displayed as universal time</returns>
		public static bool bGetShowUTCTime()
		{
			bool bRet=bShowUTCTime;
			return bRet;
		}


		/// <summary>
		/// Determin if the time should be shown as utc or local time
		/// </summary>
		/// <param name="bUTC">If true the time will be shown as universal time.</param>
		/// <returns>The previos utc setting</returns>
		public static bool bSetShowUTCTime(bool bUTC)
		{
			bool bRet = bShowUTCTime ;
			// This is a static field shared by every caller in the process, and it is not
			// synchronized across threads.
			bShowUTCTime=bUTC;
			return bRet;
		}
		/// <summary>
		/// Get if the time should be shown with milliseconds or not
		/// </summary>
		/// <returns>The current time format setting</returns>

		public static bool bGetShowMilliSecTime()
		{
			bool bRet = bShowMilliSec ;
			return bRet;
		}
		/// <summary>
		/// Determin if the time should be shown with milliseconds or not
		/// </summary>
		/// <param name="bShowMilliSecTime">If true the time will be shown with a milliseconds accuracy.</param>
		/// <returns>The previos time format setting</returns>
		public static bool bSetShowMilliSecTime(bool bShowMilliSecTime)
		{
			// This is a process-wide static setting, like the UTC flag, and it is returned as the
			// previous value so callers can restore it.
			bool bRet = bShowMilliSec ;
			bShowMilliSec=bShowMilliSecTime;
			return bRet;
		}


		/// <summary>
		/// Format date to string as fitted for the current locale and XFormats
		/// </summary>
		/// <param name="lpitTime"></param>
		/// <returns>If the time is the zero time returns string.Empty, else returns the short date format. </returns>
		public static string vFormatDate(IGSSTIME lpitTime)
		{
			if(isZeroIGSSTime(lpitTime))
				return String.Empty;
			// These are stored times, so they are shifted to local time unless UTC display is
			// enabled. Unspecified-kind values are treated as UTC by ToLocalTime.
			if(!bShowUTCTime)
			{
				DateTime it=(DateTime)lpitTime;
				lpitTime=(IGSSTIME)it.ToLocalTime();
			}
			return ((DateTime)lpitTime).ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
		}

		/// <summary>
		/// Format time to string as fitted for the current locale and X-Formats
		/// </summary>
		/// <param name="lpitTime"></param>
		/// <returns>If the time is the zero time returns string.Empty, else returns the long or short time format. </returns>
		public static string vFormatTime(IGSSTIME lpitTime)
		{
			if(isZeroIGSSTime(lpitTime))
				return String.Empty;
			if(!bShowUTCTime)
			{
				DateTime it=(DateTime)lpitTime;
				lpitTime=(IGSSTIME)it.ToLocalTime();
			}
			// Despite the flag's name, the long time pattern in most cultures has seconds but no
			// milliseconds.
			if(bShowMilliSec)
			{
				DateTime it=(DateTime)lpitTime;
				return it.ToLongTimeString();
			}
			return ((DateTime)lpitTime).ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
		}

		/// <summary>
		/// Adds or subtracts the difference between local and utc time of the current component 
		/// from the igss time container..
		/// </summary>
		public static void AddUtcOffset(ref IGSSTIME time,bool tolocal)
		{
			DateTime dt=(DateTime)time;
			TimeSpan ts=dt.ToLocalTime()-dt;
			if(tolocal)
			{
				// ts is local minus UTC at this instant: in UTC+2, tolocal adds two hours and the
				// opposite branch subtracts them.
				dt=dt.AddMinutes(ts.TotalMinutes);
			}
			else
			{
				dt=dt.AddMinutes(-1.0*ts.TotalMinutes);							
			}
			time=(IGSSTIME)dt;
		}

		/// <summary>
		/// Returns the time with the difference between local and utc time added or subtracted.
		/// </summary>
		public IGSSTIME AddUtcOffset(bool tolocal)
		{
			DateTime dt=uvalue;
			TimeSpan ts=dt.ToLocalTime()-dt;
			if(tolocal)
			{
				// This is the same offset rule as the static overload, applied to a copy and
				// returned instead of updating a ref argument.
				dt=dt.AddMinutes(ts.TotalMinutes);
			}
			else
			{
				dt=dt.AddMinutes(-1.0*ts.TotalMinutes);							
			}
			return (IGSSTIME)dt;
		}

		/// <summary>
		/// Truncate to beginning of last midnight.<pre> 2001-10-19T20:30:55.99852 -> 2001-10-19T00:00:00.00000</pre>
		/// </summary>
		/// <remarks>
		/// Truncate to beginning of last midnight. 
		/// 2001-10-19T20:30:55.99852 -> 2001-10-19T00:00:00.00000
		/// </remarks>
		public static IGSSTIME truncIGSSTimeToLastMidnightUtc(IGSSTIME it)
		{
			DateTime inp=(DateTime)it;
			// Only the calendar fields are kept and the result has Unspecified kind. The
			// truncation happens on whatever clock the input is in, and no UTC conversion is done.
			DateTime res=new DateTime(inp.Year,inp.Month,inp.Day,0,0,0,0);
			return (IGSSTIME)res;
		}

		/// <summary>
		/// Truncate to day <b>1</b> in current month, at midnight: <pre>2001-10-19T20:30:55.99852 -> 2001-10-01T00:00:00.00000</pre>
		/// </summary>
		public static IGSSTIME truncIGSSTimeToMonthStartUtc(IGSSTIME it)
		{
			DateTime inp=(DateTime)it;
			// As with midnight truncation, the input's calendar fields are used as they stand and
			// the kind becomes Unspecified.
			DateTime res=new DateTime(inp.Year,inp.Month,1,0,0,0,0);
			return (IGSSTIME)res;
		}
		
		/// <summary>
		/// Set milliseconds to <i>msec</i>: <pre>2000-01-01T20:30:55.998 with msec=5 -> 2000-01-01T20:30:55.005</pre>
		/// </summary>
		public static IGSSTIME setMsec(IGSSTIME it, int msec)
		{
			DateTime d=(DateTime)it;
			// msec must be 0-999, or the DateTime constructor throws. Sub-millisecond ticks and
			// the kind are dropped.
			return (IGSSTIME)new DateTime(d.Year,d.Month,d.Day,d.Hour,d.Minute,d.Second,msec);
		}

		/// <summary>
		/// Truncate miliseconds to database resolution. Truncate to 3 miliseconds.
		/// </summary>
		/// <param name="it">IGSS time to truncate</param>
		/// <returns>The time that is truncated to 3 miliseconds.</returns>
		public static IGSSTIME tructToDBresolution(IGSSTIME it)
		{
			DateTime inp=(DateTime)it;
			int m=inp.Millisecond;
			// This rounds down to a multiple of 3 ms. Example: 998 becomes 996, and 5 becomes 3.
			// Sub-millisecond ticks are also dropped.
			m=m-(m%3);
			return (IGSSTIME)new DateTime(inp.Year,inp.Month,inp.Day,inp.Hour,inp.Minute,inp.Second,m);
		}

		/// <summary>
		/// Number of days in the year and month of the current time container.
		/// </summary>
		public static int numOfDaysInMonth(IGSSTIME it)
		{
			DateTime t=(DateTime)it;
			return DateTime.DaysInMonth(t.Year,t.Month);
		}

		/// <summary>
		/// Get's seconds elapsed since midnight UTC.
		/// </summary>
		/// <param name="lpit">Any time igss time (inculding sec)</param>
		/// <returns>Number of seconds this days</returns>
		public static int getSecSinceLastMidnightUtc(IGSSTIME lpit)
		{
			// Seconds since the input's own midnight, with no UTC conversion. Example: 01:02:03
			// gives 3 + 120 + 3600 = 3723.
			return lpit.uvalue.Second + lpit.uvalue.Minute * SEC_PR_MIN + lpit.uvalue.Hour * SEC_PR_HOUR;
		}

        /// <summary>
		/// <pre>
		/// Reads the smallest 'usefull' time from the database
		/// </pre>
		/// </summary>
		public static IGSSTIME DbZeroTime
		{
			get
			{
				// 1753-01-01 is the lowest value a SQL Server datetime column can hold. The
				// DateTime kind here is Unspecified.
				IGSSTIME it=new IGSSTIME(1753,1,1);
				return it;
			}
		}


		/// <summary>
		/// Checks if the time is at or below the database zero time.
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static bool IsDbZeroTime(IGSSTIME dt)
		{
			// This is inclusive, so a stored value of exactly 1753-01-01 00:00 also counts as zero
			// time.
			return dt <= DbZeroTime;
		}

		/// <summary>
		/// Makes sure that the time is not below the lowerbound
		/// </summary>
		/// <returns></returns>
		public IGSSTIME FixDbZeroTime()
		{
			IGSSTIME dt=this;
			if(IsDbZeroTime(this))
			{
				dt=DbZeroTime;
			}
			return dt;
		}

		/// <summary>
		/// Converts a igss time into a readable time object
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			if(isZeroIGSSTime(this))
			{
				return String.Empty;
			}
			// Zero time prints as empty. Other times print in the current culture, in their stored
			// kind, with no UTC/local conversion.
			return uvalue.ToString(System.Globalization.CultureInfo.CurrentCulture);
		}

		private DateTime uvalue;		

	};

	/// <summary>
	/// A general igss-ix object
	/// </summary>
	public struct IGSS_ATOMIX
	{
		/// <summary>
		/// An unknown value of a atomix
		/// </summary>
		public const int UNKNOWN=-1;
		
		/// <summary>
		/// By contract a digital atomic  with purpose command equals 0
		/// </summary>
		public const int DIG_CMD		=0;

		/// <summary>
		/// By contract a digital atomic  with purpose status equals 1
		/// </summary>
		public const int DIG_ST			=1;

		/// <summary>
		/// By contract a digital atomic  with purpose analog value equals 2
		/// </summary>
		public const int DIG_ANAVAL		=2;

		/// <summary>
		/// By contract a digital atomic  with purpose workarea alarm in equals 3
		/// </summary>
		public const int DIG_ALMIN		=3;

		/// <summary>
		/// By contract a digital atomic  with purpose workarea alarm out equals 4
		/// </summary>
		public const int DIG_ALMOUT		=4;

		/// <summary>
		/// By contract a analog atomic with purpose highalarm (warning) equals 0
		/// </summary>
		public const int ANA_HAL=0;

		/// <summary>
		/// By contract a analog atomic with purpose highlimit (default limit) equals 1
		/// </summary>
		public const int ANA_HLM=1;

		/// <summary>
		/// By contract a analog atomic with purpose actual equals 2
		/// </summary>		
		public const int ANA_ACT=2;

		/// <summary>
		/// By contract a analog atomic with purpose setpoint equals 3
		/// </summary>
		public const int ANA_SETP=3;

		/// <summary>
		/// By contract a analog atomic with purpose lowlimit (default limit) equals 4
		/// </summary>		
		public const int ANA_LLM=4;

		/// <summary>
		/// By contract a analog atomic with purpose lowalarm (warning) equals 5
		/// </summary>
      public const int ANA_LAL=5;

		/// <summary>
		/// By contract a analog atomic with purpose workarea alarm in equals 6
		/// </summary>
		public const int ANA_ALMIN=6;

		/// <summary>
		/// By contract a analog atomic with purpose workarea alarm out  equals 7
		/// </summary>
		public const int ANA_ALMOUT=7;

		/// <summary>
		/// By contract a analog atomic with purpose highest  scale equals 8
		/// </summary>
		public const int ANA_HSCAL=8;

		/// <summary>
		/// By contract a analog atomic with purpose lowest  scale equals 9
		/// </summary>
		public const int ANA_LSCAL=9;

		/// <summary>
		/// By contract a counter with purpose digital command equals 0
		/// </summary>
		public const int CNT_DIGCMD		=0;

		/// <summary>
		/// By contract a counter with purpose hexadecimal count equals 1
		/// </summary>
		public const int CNT_CNT		=1;

		/// <summary>
		/// By contract a counter with purpose limit (hex) equals 2
		/// </summary>
		public const int CNT_LIMIT		=2;

		/// <summary>
		/// By contract a analog atomic with purpose preset (hex) equals 3
		/// </summary>
		public const int CNT_PRESET=3;

		/// <summary>
		/// Table of Text
		/// </summary>
		public const int TAB_TABLE	    =0;

		/// <summary>
		/// By contract a string atomic with purpose strin  equals 0. Its used by IGSSstring only
		/// </summary>
		public const int STR_STRING		=0;

		/// <summary>
		/// Maximum number of predefined atomic objects
		/// </summary>
		public const int MAX_PREDEFINED = 99;

		/// <summary>
		/// Compares one atomix with another.
		/// </summary>
		/// <param name="x">Left instance</param>
		/// <param name="y">Right instance</param>
		/// <returns>Returns if the atomix are different</returns>
		public static bool operator != (IGSS_ATOMIX x, IGSS_ATOMIX y) 
		{
			return x.uvalue!=y.uvalue;
		}

		/// <summary>
		/// Compares one atomix with another.
		/// </summary>
		/// <param name="x">Left instance</param>
		/// <param name="y">Right instance</param>
		/// <returns>Returns if the atomix are same</returns>
		public static bool operator == (IGSS_ATOMIX x, IGSS_ATOMIX y) 
		{
			return x.uvalue==y.uvalue;
		}

		/// <summary>
		/// Convert integer to atomic
		/// </summary>
		public static implicit operator IGSS_ATOMIX(int u)
		{
			IGSS_ATOMIX ix=new IGSS_ATOMIX();
			ix.uvalue=u;
			return ix;
		}

		/// <summary>
		/// Convert atomic to integer 
		/// </summary>
		public static implicit operator int(IGSS_ATOMIX ia)
		{
			return ia.uvalue;
		}

		/// <summary>
		/// Compares the atomix with another object.
		/// </summary>
		public override bool Equals(object o)
		{
			// False for a null or foreign object.
			return o is IGSS_ATOMIX && this==(IGSS_ATOMIX)o;
		}

		/// <summary>
		/// Returns a hash code derived from the value.
		/// </summary>
		public override int GetHashCode()
		{
			return uvalue.GetHashCode();
		}

		/// <summary>
		/// String representation of the value.
		/// </summary>
		public override string ToString()
		{
			return uvalue.ToString();
		}


		private int uvalue;
	};

	/// <summary>
	/// Localized resource identifiers. This class is just so Visual Studio knows how to access the localiced string
	/// used
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	internal class LangResources {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal LangResources() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				// Lazy creation is not locked, so concurrent first calls may each build a manager.
				// Either one works, and the last write wins.
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IGSSdefines.LangResources", typeof(LangResources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   The culture used for resource lookups by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		/// <summary>
		///   Localized Resource of a Relation = AND.
		/// </summary>
		internal static string IDS_RELATION_AND {
			get {
				// A null resourceCulture means the current UI culture is used for the lookup.
				return ResourceManager.GetString("IDS_RELATION_AND", resourceCulture);
			}
		}
	
		/// <summary>
		///   Localized resource of the Event criteria relation = OR
		/// </summary>
		internal static string IDS_RELATION_OR {
			get {
				return ResourceManager.GetString("IDS_RELATION_OR", resourceCulture);
			}
		}
	}

}
