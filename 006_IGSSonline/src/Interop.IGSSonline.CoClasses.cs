/*
 * Declares the managed view of a COM type library so that .NET code can drive the IGSSonline
 * server. Methods have no managed bodies: each call goes through the runtime callable wrapper to
 * the dispatch member chosen by its DispId, and MarshalAs attributes decide how strings (BSTR),
 * variants and interfaces cross the boundary. Collection types pair an indexer at DispId 0, which
 * returns item interfaces, with a restricted DispId -4 enumerator adapted to IEnumerator, so
 * foreach walks the COM enumeration. Classes that list a source interface surface its dispatch
 * callbacks as .NET events, and the delegates mirror those callback signatures.
 */
namespace IGSSonline
{
    // Generated from typelib Interop.IGSSonline (3.0)
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    // Interface IGSSonline.IGSSOBJECTS
    [ComImport()]
    [Guid("846148F9-36EF-11D4-90F7-00105A48FF0C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IDIGSSOBJECTS : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enum member, and the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator. The `new` modifier hides IEnumerable.GetEnumerator, so
        /// foreach over a variable of this interface type binds here. FRestricted keeps the member
        /// out of script-visible listings without changing how C# calls it.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the collection
        /// directly. The index travels as a VARIANT, which means this signature does not fix
        /// whether a number, a name or something else selects the item. Interpreting it is left to
        /// the server.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        IGSSOBJECT get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Takes no arguments and returns nothing, so any failure reported by the server reaches
        /// the caller only as a COMException raised from its HRESULT.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetAllFilters();
    }
    
    // Class IGSSonline.IGSSDB
    [ComImport()]
    [Guid("846148FE-36EF-11D4-90F7-00105A48FF0C")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("IGSSonline.IEIGSSDB\0\0")]
    public class IGSSDBClass : IDIGSSDB, IGSSDB, IEIGSSDB_Event
    {
        /// <summary>
        /// The address crosses as a BSTR and the reading comes back as a VARIANT boxed in object.
        /// The caller must test or cast the runtime type, because the declaration promises no
        /// particular one.
        /// </summary>
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object ReadDB([In, MarshalAs(UnmanagedType.BStr)] string DBaddresss);
        /// <summary>
        /// Mirrors ReadDB: the address goes as a BSTR and Value is wrapped in a VARIANT. As a
        /// result, the managed type of Value decides the variant type that the server receives.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteDB([In, MarshalAs(UnmanagedType.BStr)] string DBaddress, [In, MarshalAs(UnmanagedType.Struct)] object Value);
        /// <summary>
        /// StartConfig and StopConfig are separate dispatch calls. Nothing in this declaration
        /// enforces that they come in pairs or in a particular order, so any such rule rests with
        /// the server.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartConfig();
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopConfig();
        /// <summary>
        /// Both credentials are marshaled as BSTRs, and the outcome comes back as a plain int. The
        /// meaning of that number is not expressed by the signature.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Login([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string PassWord);
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Logout();
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetUserByName([In, MarshalAs(UnmanagedType.BStr)] string UserName);
        /// <summary>
        /// The BSTR return is converted into a managed string, and the runtime frees the native
        /// copy after the call.
        /// </summary>
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetUserByID([In] int userID);
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CheckUser([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string PassWord);
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ManualScan();
        /// <summary>
        /// ComAliasName records the type-library alias for the enum. The value is passed as its
        /// underlying integer, and the answer returns as an int rather than a bool.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int HasAccessRights([In, ComAliasName("IGSSonline.SYSACCRIGHTS")] SYSACCRIGHTS right);
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SelectUnitSet([In] int unitSetId);
        /// <summary>
        /// The SpecialName get_ prefix marks this as a parameterized property getter. C# cannot use
        /// property syntax for it, so it is called as a method with both arguments.
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern double get_convertToBaseUnit([In] double fromVal, [In] int baseUnit);
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int HasAccessRightsUser([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, ComAliasName("IGSSonline.SYSACCRIGHTS")] SYSACCRIGHTS right);
        /// <summary>
        /// Adding a handler subscribes it to the dispatch callback of the same name on the IEIGSSDB
        /// source interface named in ComSourceInterfaces. The delegate takes no arguments, so a
        /// handler learns only that a change occurred.
        /// </summary>
        public virtual extern event IEIGSSDB_AfterAlarmChangeEventHandler AfterAlarmChange;
        public virtual extern event IEIGSSDB_AfterConfigChangeEventHandler AfterConfigChange;
    }
    
    // Interface IGSSonline.IEIGSSDB
    [ComImport()]
    [Guid("846148FD-36EF-11D4-90F7-00105A48FF0C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEIGSSDB
    {
        /// <summary>
        /// PreserveSig keeps the HRESULT of the dispatch call from being turned into an exception.
        /// This interface describes callbacks the server fires, not calls a client makes.
        /// </summary>
        [DispId(1)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterAlarmChange();
        [DispId(2)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterConfigChange();
    }
    
    // Delegate IGSSonline.IEIGSSDB.AfterAlarmChange
    [ComVisible(false)]
    public delegate void IEIGSSDB_AfterAlarmChangeEventHandler();
    
    // Delegate IGSSonline.IEIGSSDB.AfterConfigChange
    [ComVisible(false)]
    public delegate void IEIGSSDB_AfterConfigChangeEventHandler();

    // Class IGSSonline.IGSSOBJECT
    [ComImport()]
    [Guid("846148F8-36EF-11D4-90F7-00105A48FF0C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("IGSSonline.IEIGSSOBJECT\0\0")]
    public class IGSSOBJECTClass : IDIGSSOBJECT, IGSSOBJECT, IEIGSSOBJECT_Event
    {
        /// <summary>
        /// AlarmNo is passed as a plain int with no range checking on the managed side, so an
        /// invalid number is caught only by the server's HRESULT.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearAlarm(int AlarmNo);
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAlarm(int AlarmNo);
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AckAlarm(int AlarmNo);
        /// <summary>
        /// Getter-only parameterized property, in contrast to AtomValue and AlarmInhibit, which
        /// also have setters under their shared DispIds.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern int get_HasAccessRights([ComAliasName("IGSSonline.OBJACCRIGHTS")] OBJACCRIGHTS s);
        /// <summary>
        /// get_AtomValue and set_AtomValue share DispId 41, so together they form one indexed
        /// property with two indexes. AtomID is a VARIANT, convUnit is an int, and the value is
        /// returned as an untyped VARIANT.
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_AtomValue([In, MarshalAs(UnmanagedType.Struct)] object AtomID, [In] int convUnit);
        /// <summary>
        /// The setter takes the same two indexes as the getter and adds pVal last, which follows
        /// the COM convention of putting the property value after the indexes.
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_AtomValue([In, MarshalAs(UnmanagedType.Struct)] object AtomID, [In] int convUnit, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// The alarm inhibit flag is read and written as an int, not a bool, through the pair of
        /// accessors on DispId 46.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern int get_AlarmInhibit([In] int almNo);
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_AlarmInhibit([In] int almNo, [In] int pVal);
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowInSupervise();
        /// <summary>
        /// The whole table is sent as one VARIANT. The declaration does not constrain the shape of
        /// values, so a mismatch surfaces only as a COMException.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteFullTable([MarshalAs(UnmanagedType.Struct)] object values);
        /// <summary>
        /// Both accessors are getter-only parameterized properties keyed by an int of state bits.
        /// This one returns a single BSTR name, while get_ListDigStatesEx returns a VARIANT.
        /// </summary>
        [DispId(52)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern string get_DigStateNameFromBits([In] int stateBits);
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern object get_ListDigStatesEx([In] int stateBits);
        /// <summary>
        /// AfterObjectChange carries no data. AfterObjectChangeEx delivers the object index, atom
        /// number, value, time and two quality codes in one callback.
        /// </summary>
        public virtual extern event IEIGSSOBJECT_AfterObjectChangeEventHandler AfterObjectChange;
        public virtual extern event IEIGSSOBJECT_AfterObjectChangeExEventHandler AfterObjectChangeEx;
    }
    
    // Interface IGSSonline.IGSSOBJECT
    [ComImport()]
    [Guid("846148F6-36EF-11D4-90F7-00105A48FF0C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IDIGSSOBJECT
    {
        /// <summary>
        /// Dual interface whose members repeat those of IGSSOBJECTClass with the same DispIds. That
        /// match is what lets calls through the interface and calls through the class reach the
        /// same dispatch members.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearAlarm(int AlarmNo);
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAlarm(int AlarmNo);
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AckAlarm(int AlarmNo);
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_HasAccessRights([ComAliasName("IGSSonline.OBJACCRIGHTS")] OBJACCRIGHTS s);
        /// <summary>
        /// DispId 41 is shared by the get and set accessors here as well. Reusing a DispId across
        /// different interfaces, such as get_convertToBaseUnit on the database class, is
        /// independent because dispatch IDs are scoped per interface.
        /// </summary>
        [DispId(41)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        object get_AtomValue([In, MarshalAs(UnmanagedType.Struct)] object AtomID, [In] int convUnit);
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_AtomValue([In, MarshalAs(UnmanagedType.Struct)] object AtomID, [In] int convUnit, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_AlarmInhibit([In] int almNo);
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_AlarmInhibit([In] int almNo, [In] int pVal);
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowInSupervise();
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WriteFullTable([MarshalAs(UnmanagedType.Struct)] object values);
        [DispId(52)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_DigStateNameFromBits([In] int stateBits);
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        object get_ListDigStatesEx([In] int stateBits);
    }
    
    // Interface IGSSonline.IEIGSSOBJECT
    [ComImport()]
    [Guid("846148F7-36EF-11D4-90F7-00105A48FF0C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEIGSSOBJECT
    {
        /// <summary>
        /// AfterObjectChange reports only that something changed. AfterObjectChangeEx passes the
        /// details as arguments, where ChgTime crosses as a COM DATE and the value crosses as a
        /// VARIANT.
        /// </summary>
        [DispId(1)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterObjectChange();
        /// <summary>
        /// The argument order must match the delegate IEIGSSOBJECT_AfterObjectChangeExEventHandler
        /// exactly, because positional dispatch arguments are mapped onto the handler's parameters.
        /// </summary>
        [DispId(2)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterObjectChangeEx([In] int ObjectIndex, [In] int AtomNo, [In, MarshalAs(UnmanagedType.Struct)] object Value, [In] System.DateTime ChgTime, [In] int OPCQuality, [In] int IGSSQuality);
    }
    
    // Delegate IGSSonline.IEIGSSOBJECT.AfterObjectChange
    [ComVisible(false)]
    public delegate void IEIGSSOBJECT_AfterObjectChangeEventHandler();
    
    // Delegate IGSSonline.IEIGSSOBJECT.AfterObjectChangeEx
    [ComVisible(false)]
    public delegate void IEIGSSOBJECT_AfterObjectChangeExEventHandler([In] int ObjectIndex, [In] int AtomNo, [In, MarshalAs(UnmanagedType.Struct)] object Value, [In] System.DateTime ChgTime, [In] int OPCQuality, [In] int IGSSQuality);

    // Class IGSSonline.IGSSALARMS
    [ComImport()]
    [Guid("5B381A72-3BA0-11D4-90F8-00105A48FF0C")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class IGSSALARMSClass : IDIGSSALARMS, IGSSALARMS, System.Collections.IEnumerable
    {
        /// <summary>
        /// The default indexer takes AlarmID as a VARIANT and returns the IGSSALARM interface for
        /// that alarm.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern IGSSALARM get__Item([In, MarshalAs(UnmanagedType.Struct)] object AlarmID);
        /// <summary>
        /// Same enumerator pattern as the objects collection. This class lists IEnumerable
        /// directly, so its GetEnumerator is public virtual instead of hiding a base member.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// The collection for objects exposes ResetAllFilters at DispId 7, while this one exposes
        /// ClearAllFilters at DispId 11. Each name is bound to its own DispId on its own interface.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearAllFilters();
    }
    
    // Enum IGSSonline.IGSSALARMSTATE
    [Guid("846148F3-36EF-11D4-90F7-00105A48FF0C")]
    public enum IGSSALARMSTATE
    {
        /// <summary>
        /// The values start at 1, so a zero or default(IGSSALARMSTATE) is not a named member of
        /// this enum.
        /// </summary>
        ALMSTATE_SYSACK = 1,
        ALMSTATE_OPACK = 2,
        ALMSTATE_NOTACK = 3,
    }

    // Class IGSSonline.IGSSATOM
    [ComImport()]
    [Guid("D79C35DA-3B81-11D4-90F8-00105A48FF0C")]
    [DefaultMember("_Value")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("IGSSonline.IEIGSSATOM\0\0")]
    public class IGSSATOMClass : IDIGSSATOM, IGSSATOM, IEIGSSATOM_Event
    {
        /// <summary>
        /// Pushes a value, both quality codes and a timestamp in a single call. Time is marshaled
        /// as a COM DATE, and Value is marshaled as a VARIANT.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateAll([In, MarshalAs(UnmanagedType.Struct)] object Value, [In] int OPCQuality, [In] int IGSSQuality, [In] System.DateTime Time);
        /// <summary>
        /// The Ex event hands the handler the value, the change time and both quality codes, while
        /// AfterAtomChange passes nothing.
        /// </summary>
        public virtual extern event IEIGSSATOM_AfterAtomChangeEventHandler AfterAtomChange;
        public virtual extern event IEIGSSATOM_AfterAtomChangeExEventHandler AfterAtomChangeEx;
    }
    
    // Interface IGSSonline.IEIGSSATOM
    [ComImport()]
    [Guid("D79C35DB-3B81-11D4-90F8-00105A48FF0C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEIGSSATOM
    {
        /// <summary>
        /// FHidden keeps this source interface out of browsers, but it still defines the DispIds 1
        /// and 2 that the two atom events are wired to.
        /// </summary>
        [DispId(1)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterAtomChange();
        [DispId(2)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterAtomChangeEx([In, MarshalAs(UnmanagedType.Struct)] object Value, [In] System.DateTime ChgTime, [In] int OPCQuality, [In] int IGSSQuality);
    }
    
    // Delegate IGSSonline.IEIGSSATOM.AfterAtomChange
    [ComVisible(false)]
    public delegate void IEIGSSATOM_AfterAtomChangeEventHandler();
    
    // Delegate IGSSonline.IEIGSSATOM.AfterAtomChangeEx
    [ComVisible(false)]
    public delegate void IEIGSSATOM_AfterAtomChangeExEventHandler([In, MarshalAs(UnmanagedType.Struct)] object Value, [In] System.DateTime ChgTime, [In] int OPCQuality, [In] int IGSSQuality);

    // Class IGSSonline.IGSSATOMS
    [ComImport()]
    [Guid("D79C35DD-3B81-11D4-90F8-00105A48FF0C")]
    [ClassInterface(ClassInterfaceType.None)]
    public class IGSSATOMSClass : IDIGSSATOMS, IGSSATOMS, System.Collections.IEnumerable
    {
        /// <summary>
        /// Indexed by a VARIANT AtomID, and returns the IGSSATOM interface rather than the value
        /// itself.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern IGSSATOM get__Item([In, MarshalAs(UnmanagedType.Struct)] object AtomID);
        /// <summary>
        /// Enables foreach over the atoms through the IEnumVARIANT-to-IEnumerator marshaler.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    // Class IGSSonline.IGSSLOG
    [ComImport()]
    [Guid("5B381A77-3BA0-11D4-90F8-00105A48FF0C")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class IGSSLOGClass : IDIGSSLOG, IGSSLOG
    {
        /// <summary>
        /// Looks up a logged value by atom name and time, with the name passed as a BSTR and the
        /// time as a COM DATE. The result is an untyped VARIANT that the caller must inspect before
        /// use.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object LogValue([In, MarshalAs(UnmanagedType.BStr)] string AtomName, [In] System.DateTime Time);
    }
}
