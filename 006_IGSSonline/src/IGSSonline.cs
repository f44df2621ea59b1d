namespace IGSSonline {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;
    
    
    /// <summary>
    /// The GUID must match the coclass the COM server registers, because ComImport makes the
    /// runtime create that COM object and send every extern member to it. No .NET body runs.
    /// </summary>
    [GuidAttribute("846148FB-36EF-11D4-90F7-00105A48FF0C")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class IGSSOBJECTSClass : IDIGSSOBJECTS, IGSSOBJECTS, IEnumerable {
        
        // Use this method to obtain an enumerator over the collection.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FRestricted)]
        [DispIdAttribute(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        // Returns a specific object from the collection. Index can be either a name or number.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispIdAttribute(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGSSOBJECT get__Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        // Resets all filters that have been set for this collection.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(7)]
        public virtual extern void ResetAllFilters();
    }

    /// <summary> IGSSObjectTypes - Used when filtering in collections. </summary>
	[GuidAttribute("846148F2-36EF-11D4-90F7-00105A48FF0C")]
    public enum IGSSOBJECTTYPE {
        /// <summary>
        /// Apart from ANY, each base type here is a single bit. Changing any value would break the
        /// match with the numbers the COM server expects.
        /// </summary>
        OBJTYPE_ANY = 0,
        OBJTYPE_PIC = 1,
        OBJTYPE_GPH = 2,
        OBJTYPE_ARA = 64,
        OBJTYPE_SCL = 128,
        OBJTYPE_DIG = 256,
        OBJTYPE_ANA = 512,
        OBJTYPE_CNT = 1024,
        OBJTYPE_TAB = 2048,
        OBJTYPE_STR = 4096,
        /// <summary>
        /// 33024 is 32768 + 256, that is the 0x8000 bit added to DIG.
        /// </summary>
        OBJTYPE_TDIG = 33024,
        /// <summary>
        /// 33280 is 32768 + 512, that is the 0x8000 bit added to ANA.
        /// </summary>
        OBJTYPE_TANA = 33280,
        /// <summary>
        /// 33792 is 32768 + 1024, that is the 0x8000 bit added to CNT.
        /// </summary>
        OBJTYPE_TCNT = 33792,
        OBJTYPE_TTAB = 33816,
    }


    /// <summary> IGSSIOmode - The direction of an objects communication. </summary>
	[GuidAttribute("846148F4-36EF-11D4-90F7-00105A48FF0C")]
    public enum IOMODE {
        /// <summary>
        /// INOUT (3) equals IN (1) combined with OUT (2).
        /// </summary>
        IOMODE_LOCAL = 0,
        IOMODE_IN = 1,
        IOMODE_OUT = 2,
        IOMODE_INOUT = 3,
    }


    /// <summary> IGSSaccessRights - Used in the AccessRights Properties of the objects </summary>
    [GuidAttribute("AC14DEC0-AF6D-11D1-8B36-00C04FDF0C95")]
    public enum OBJACCRIGHTS {
        /// <summary>
        /// Values start at 4, so default(OBJACCRIGHTS), which is 0, matches no named right.
        /// </summary>
        OBJRIGHT_ACKALARM = 4,
        OBJRIGHT_UPDSETPOINT = 5,
        OBJRIGHT_UPDALMLIMIT = 6,
        OBJRIGHT_UPDSTR = 7,
        OBJRIGHT_UPDTAB = 8,
        OBJRIGHT_SENDCMD = 9,
        OBJRIGHT_ACCDIA = 10,
    }
   
    
    /// <summary> IGSSaccessRights - Used in the UserAccessRights Properties of the objects </summary>
    [GuidAttribute("846148F5-36EF-11D4-90F7-00105A48FF0C")]
    public enum SYSACCRIGHTS {
        /// <summary>
        /// No member has value 0, so an uninitialised SYSACCRIGHTS matches no named right.
        /// </summary>
        SYSRIGHT_DEF = 1,
        SYSRIGHT_ADMIN = 2,
        SYSRIGHT_SYSTEM = 3,
        SYSRIGHT_PORTAL = 4,
        SYSRIGHT_WINPAGER = 5,
    }
    
    
    /// <summary> IGSSObjectTypes - Used when filtering in collections. </summary>
	public enum __MIDL___MIDL_itf_dc_0000_0001 {
        /// <summary>
        /// This enum repeats IGSSOBJECTTYPE value for value. Keep the two in step so values can be
        /// converted between them.
        /// </summary>
        OBJTYPE_ANY = 0,
        OBJTYPE_PIC = 1,
        OBJTYPE_GPH = 2,
        OBJTYPE_ARA = 64,
        OBJTYPE_SCL = 128,
        OBJTYPE_DIG = 256,
        OBJTYPE_ANA = 512,
        OBJTYPE_CNT = 1024,
        OBJTYPE_TAB = 2048,
        OBJTYPE_STR = 4096,
        OBJTYPE_TDIG = 33024,
        OBJTYPE_TANA = 33280,
        OBJTYPE_TCNT = 33792,
        OBJTYPE_TTAB = 33816,
    }
    
    
    /// <summary> IGSSalarmStates - Used by the AlmState property of objects </summary>
	public enum __MIDL___MIDL_itf_dc_0000_0002 {
        /// <summary>
        /// States run from 1 to 3, so 0 matches no named alarm state.
        /// </summary>
        ALMSTATE_SYSACK = 1,
        ALMSTATE_OPACK = 2,
        ALMSTATE_NOTACK = 3,
    }
    
    
    /// <summary> IGSSIOmode - The direction of an objects communication. </summary>
	public enum __MIDL___MIDL_itf_dc_0000_0003 {
        /// <summary>
        /// This enum repeats IOMODE value for value. Keep the two identical.
        /// </summary>
        IOMODE_LOCAL = 0,
        IOMODE_IN = 1,
        IOMODE_OUT = 2,
        IOMODE_INOUT = 3,
    }

    /// <summary> IGSSaccessRights - Used in the UserAccessRights Properties of the objects </summary>
	public enum __MIDL___MIDL_itf_dc_0000_0004 {
        /// <summary>
        /// This enum repeats SYSACCRIGHTS value for value. Keep the two identical.
        /// </summary>
        SYSRIGHT_DEF = 1,
        SYSRIGHT_ADMIN = 2,
        SYSRIGHT_SYSTEM = 3,
        SYSRIGHT_PORTAL = 4,
        SYSRIGHT_WINPAGER = 5,
    }

     /// <summary> IGSSaccessRights - Used in the AccessRights Properties of the objects </summary>
	public enum __MIDL___MIDL_itf_dc_0000_0005 {
        /// <summary>
        /// This enum repeats OBJACCRIGHTS value for value. Keep the two identical.
        /// </summary>
        OBJRIGHT_ACKALARM = 4,
        OBJRIGHT_UPDSETPOINT = 5,
        OBJRIGHT_UPDALMLIMIT = 6,
        OBJRIGHT_UPDSTR = 7,
        OBJRIGHT_UPDTAB = 8,
        OBJRIGHT_SENDCMD = 9,
        OBJRIGHT_ACCDIA = 10,
    }
    
    
    /// <summary> IGSStations - Used in the  Station property of the application object </summary>
	public enum __MIDL___MIDL_itf_dc_0000_0006 {
       
        /// <summary>
        /// This enum repeats STATIONTYPE value for value, and 0 matches no named station role.
        /// </summary>
        STATIONTYPE_SINGLE = 1,
        
        STATIONTYPE_OPERATOR = 2,
        
        STATIONTYPE_SERVER = 3,
    }
    
    
    /// <summary> IGSStations - Used in the  Station property of the application object </summary>
	[GuidAttribute("1E387E61-8A04-11D4-9138-00105A48FF0C")]
    public enum STATIONTYPE {
       
        /// <summary>
        /// Roles start at 1, so default(STATIONTYPE) matches no named role.
        /// </summary>
        STATIONTYPE_SINGLE = 1,
        
        STATIONTYPE_OPERATOR = 2,
        
        STATIONTYPE_SERVER = 3,
    }
}
