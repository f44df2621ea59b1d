namespace IGSSonline
{
    // The coclass interfaces (each coclass's default interface joined with its event interface, by
    // the default interface's IID) and the event interfaces that the classes of this library name.
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("846148FC-36EF-11D4-90F7-00105A48FF0C")]
    [CoClass(typeof(IGSSDBClass))]
    public interface IGSSDB : IDIGSSDB, IEIGSSDB_Event
    {
    }

    [ComImport()]
    [Guid("846148F6-36EF-11D4-90F7-00105A48FF0C")]
    [CoClass(typeof(IGSSOBJECTClass))]
    public interface IGSSOBJECT : IDIGSSOBJECT, IEIGSSOBJECT_Event
    {
    }

    [ComImport()]
    [Guid("846148F9-36EF-11D4-90F7-00105A48FF0C")]
    [CoClass(typeof(IGSSOBJECTSClass))]
    public interface IGSSOBJECTS : IDIGSSOBJECTS
    {
    }

    [ComImport()]
    [Guid("5B381A71-3BA0-11D4-90F8-00105A48FF0C")]
    [CoClass(typeof(IGSSALARMSClass))]
    public interface IGSSALARMS : IDIGSSALARMS
    {
    }

    /// <summary>
    /// An alarm of IGSSALARMS; its members (and IID) are not declared in this library.
    /// </summary>
    public interface IGSSALARM
    {
    }

    [ComImport()]
    [Guid("D79C35D9-3B81-11D4-90F8-00105A48FF0C")]
    [CoClass(typeof(IGSSATOMClass))]
    public interface IGSSATOM : IDIGSSATOM, IEIGSSATOM_Event
    {
    }

    [ComImport()]
    [Guid("D79C35DC-3B81-11D4-90F8-00105A48FF0C")]
    [CoClass(typeof(IGSSATOMSClass))]
    public interface IGSSATOMS : IDIGSSATOMS
    {
    }

    [ComImport()]
    [Guid("5B381A76-3BA0-11D4-90F8-00105A48FF0C")]
    [CoClass(typeof(IGSSLOGClass))]
    public interface IGSSLOG : IDIGSSLOG
    {
    }

    [ComVisible(false)]
    public interface IEIGSSDB_Event
    {
        event IEIGSSDB_AfterAlarmChangeEventHandler AfterAlarmChange;
        event IEIGSSDB_AfterConfigChangeEventHandler AfterConfigChange;
    }

    [ComVisible(false)]
    public interface IEIGSSOBJECT_Event
    {
        event IEIGSSOBJECT_AfterObjectChangeEventHandler AfterObjectChange;
        event IEIGSSOBJECT_AfterObjectChangeExEventHandler AfterObjectChangeEx;
    }

    [ComVisible(false)]
    public interface IEIGSSATOM_Event
    {
        event IEIGSSATOM_AfterAtomChangeEventHandler AfterAtomChange;
        event IEIGSSATOM_AfterAtomChangeExEventHandler AfterAtomChangeEx;
    }
}
