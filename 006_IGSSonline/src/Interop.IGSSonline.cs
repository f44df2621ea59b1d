/*
 * Declares the managed side of a COM automation server's interfaces. Three sealed sink classes
 * implement event interfaces, and each receives a callback from COM and forwards it to a public
 * delegate field when one is set. Imported dual interfaces describe an alarm collection, an atom,
 * an atom collection, a database object and a log object. The runtime binds their methods by GUID
 * and dispatch id, and it marshals strings as BSTRs and values as VARIANTs.
 */
namespace IGSSonline
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so COM sees
    /// this object only through the event interface it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IEIGSSDB_SinkHelper : IEIGSSDB
    {
        /// <summary>
        /// Each delegate field is null until outside code assigns it, and while it is null the
        /// matching callback does nothing.
        /// </summary>
        public IEIGSSDB_AfterConfigChangeEventHandler m_AfterConfigChangeDelegate;
        public IEIGSSDB_AfterAlarmChangeEventHandler m_AfterAlarmChangeDelegate;

        /// <summary>
        /// The constructor sets this to 0 and no member of this class changes it, so only outside
        /// code can give it another value.
        /// </summary>
        public int m_dwCookie;

        public void AfterConfigChange()
        {
            // The null check makes an event with no subscriber a silent no-op rather than a
            // NullReferenceException thrown back into the COM caller.
            if (m_AfterConfigChangeDelegate != null) m_AfterConfigChangeDelegate();
        }

        public void AfterAlarmChange()
        {
            if (m_AfterAlarmChangeDelegate != null) m_AfterAlarmChangeDelegate();
        }

        /// <summary>
        /// Because the constructor is internal, only code in this assembly can create the sink. The
        /// explicit assignments repeat the defaults the fields would already have.
        /// </summary>
        internal IEIGSSDB_SinkHelper()
        {
            m_dwCookie = 0;
            m_AfterConfigChangeDelegate = null;
            m_AfterAlarmChangeDelegate = null;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IEIGSSOBJECT_SinkHelper : IEIGSSOBJECT
    {
        public IEIGSSOBJECT_AfterObjectChangeExEventHandler m_AfterObjectChangeExDelegate;
        public IEIGSSOBJECT_AfterObjectChangeEventHandler m_AfterObjectChangeDelegate;

        public int m_dwCookie;

        /// <summary>
        /// The extended callback passes its six arguments on unchanged, including the value as
        /// object and the two quality codes as separate integers.
        /// </summary>
        public void AfterObjectChangeEx(int ObjectID, int ConfigID, object Value, System.DateTime Time, int OPCQuality, int IGSSQuality)
        {
            if (m_AfterObjectChangeExDelegate != null) m_AfterObjectChangeExDelegate(ObjectID, ConfigID, Value, Time, OPCQuality, IGSSQuality);
        }

        /// <summary>
        /// This plain notification carries no data, so a handler learns only that a change
        /// happened.
        /// </summary>
        public void AfterObjectChange()
        {
            if (m_AfterObjectChangeDelegate != null) m_AfterObjectChangeDelegate();
        }

        internal IEIGSSOBJECT_SinkHelper()
        {
            m_dwCookie = 0;
            m_AfterObjectChangeExDelegate = null;
            m_AfterObjectChangeDelegate = null;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IEIGSSATOM_SinkHelper : IEIGSSATOM
    {
        public IEIGSSATOM_AfterAtomChangeExEventHandler m_AfterAtomChangeExDelegate;
        public IEIGSSATOM_AfterAtomChangeEventHandler m_AfterAtomChangeDelegate;

        public int m_dwCookie;

        /// <summary>
        /// Works like the object sink's extended callback, but without the object and config ids,
        /// because the sink is bound to a single atom.
        /// </summary>
        public void AfterAtomChangeEx(object Value, System.DateTime Time, int OPCQuality, int IGSSQuality)
        {
            if (m_AfterAtomChangeExDelegate != null) m_AfterAtomChangeExDelegate(Value, Time, OPCQuality, IGSSQuality);
        }

        public void AfterAtomChange()
        {
            if (m_AfterAtomChangeDelegate != null) m_AfterAtomChangeDelegate();
        }

        internal IEIGSSATOM_SinkHelper()
        {
            m_dwCookie = 0;
            m_AfterAtomChangeExDelegate = null;
            m_AfterAtomChangeDelegate = null;
        }
    }
    /// <summary>
    /// ComImport with FDual lets calls bind through the vtable or through IDispatch. InternalCall
    /// on each method means the runtime's COM layer supplies the body.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("5B381A71-3BA0-11D4-90F8-00105A48FF0C")]
    public interface IDIGSSALARMS : System.Collections.IEnumerable
    {
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearAllFilters();
        /// <summary>
        /// DispId 0 is the automation default member, so late-bound callers can index the
        /// collection directly. The id goes in as a VARIANT, so the argument's runtime type decides
        /// what is sent.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGSSALARM get__Item([MarshalAs(UnmanagedType.Struct), In()] object AlarmID);
        /// <summary>
        /// DispId -4 is the standard enumerator slot. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator so foreach works. FRestricted marks it restricted,
        /// which hides it from type browsers.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a" +
            "3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
    /// <summary>
    /// DefaultMember names the member that late-bound callers reach when they use the object
    /// without a member name.
    /// </summary>
    [ComImport()]
    [Guid("D79C35D9-3B81-11D4-90F8-00105A48FF0C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [DefaultMember("_Value")]
    public interface IDIGSSATOM
    {
        /// <summary>
        /// UpdateAll sends the value, both quality codes and the timestamp together in one call.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateAll([MarshalAs(UnmanagedType.Struct), In()] object Value, [In()] int OPCQuality, [In()] int IGSSQuality, [In()] System.DateTime Time);
    }
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("D79C35DC-3B81-11D4-90F8-00105A48FF0C")]
    public interface IDIGSSATOMS : System.Collections.IEnumerable
    {
        /// <summary>
        /// Follows the same default-member and VARIANT-key pattern as the alarm collection's item
        /// getter.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGSSATOM get__Item([MarshalAs(UnmanagedType.Struct), In()] object AtomID);
        /// <summary>
        /// Enumeration uses the same restricted DispId -4 and custom marshaler as the alarm
        /// collection, so foreach works over atoms as well.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a" +
            "3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("846148FC-36EF-11D4-90F7-00105A48FF0C")]
    public interface IDIGSSDB
    {
        /// <summary>
        /// The return is marshalled as a VARIANT and surfaces as object, so callers must check or
        /// cast its runtime type themselves.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadDB([MarshalAs(UnmanagedType.BStr), In()] string DBaddresss);
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WriteDB([MarshalAs(UnmanagedType.BStr), In()] string DBaddress, [MarshalAs(UnmanagedType.Struct), In()] object Value);
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartConfig();
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopConfig();
        /// <summary>
        /// Login and CheckUser return a bare int, and this declaration gives its values no meaning.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Login([MarshalAs(UnmanagedType.BStr), In()] string UserName, [MarshalAs(UnmanagedType.BStr), In()] string PassWord);
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Logout();
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetUserByName([MarshalAs(UnmanagedType.BStr), In()] string UserName);
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUserByID([In()] int userID);
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int CheckUser([MarshalAs(UnmanagedType.BStr), In()] string UserName, [MarshalAs(UnmanagedType.BStr), In()] string PassWord);
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ManualScan();
        /// <summary>
        /// ComAliasName keeps the type library's alias for the enum parameter, while the value
        /// still crosses as the enum's underlying integer.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int HasAccessRights([ComAliasName("IGSSonline.SYSACCRIGHTS"), In()] SYSACCRIGHTS right);
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SelectUnitSet([In()] int unitSetId);
        /// <summary>
        /// The get_ prefix marks a type library property getter that takes arguments. C# cannot
        /// declare such a property on an interface, so it appears as a method.
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double get_convertToBaseUnit([In()] double fromVal, [In()] int baseUnit);
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int HasAccessRightsUser([MarshalAs(UnmanagedType.BStr), In()] string UserName, [ComAliasName("IGSSonline.SYSACCRIGHTS"), In()] SYSACCRIGHTS right);
    }
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("5B381A76-3BA0-11D4-90F8-00105A48FF0C")]
    public interface IDIGSSLOG
    {
        /// <summary>
        /// Looks up an atom's logged value by name and time and returns it as a VARIANT, so the
        /// result's type depends on what the server sends back.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object LogValue([MarshalAs(UnmanagedType.BStr), In()] string AtomName, [In()] System.DateTime Time);
    }
}
