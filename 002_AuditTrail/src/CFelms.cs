using System;
using System.Collections.Generic;
using System.Collections;

using AuditTrailLib;

namespace AuditTrail
{
    /// <summary> Concrete elements type list. </summary>
    public class CFelms : Dictionary<IGSSOBJOAN, Element>, IEnumerable<Element>
    {
        /// <summary> Progress logging object. </summary>
        private dbglog m_dbg;

        /// <summary>
        /// The log object is taken from the running main form, so a CFelms can only be created once
        /// MainForm.app exists.
        /// </summary>
        public CFelms()
        {
            // m_dbg is only stored in the code shown. The dashboard (004) shares this class and has
            // no audit trail main form.
            m_dbg = MainForm.app != null ? MainForm.app.m_dbg : null;
        }
        /// <summary> Get element by oan. </summary>
        public new Element this[IGSSOBJOAN oan]
        {
            // The getter hides the base indexer: a missing OAN gives null here, not a
            // KeyNotFoundException.
            get
            {
                // TryGetValue avoids a second lookup.
                Element el;
                // The null return is what getAtom relies on to skip unknown OANs.
                if (TryGetValue(oan, out el))
                    return el;
                else
                    return null;
            }
            // The setter only replaces an existing entry. New elements must go through Add.
            set
            {
                // A missing key throws instead of adding, so an element is never added by
                // assignment.
                if (ContainsKey(oan))
                    base[oan] = value;
                else
                    throw new KeyNotFoundException("Element not found in collection.");
            }
        }
        /// <summary> Get element list iterator. </summary>
        private Enumerator getEnum() { return base.GetEnumerator(); }
        /// <summary> Concrete element iterator. </summary>
        public new IEnumerator<Element> GetEnumerator()
        { return new elemEnumerator(this); }
        /// <summary> Concrete element iterator. </summary>
        IEnumerator IEnumerable.GetEnumerator()
        { return new elemEnumerator(this); }
        /// <summary> Element iterator. </summary>
        public class elemEnumerator : IEnumerator<Element>
        {
            /// <summary> Owning element list. </summary>
            private CFelms m_owner;
            /// <summary> Dictionary enumerator. </summary>
            private Enumerator m_dicEnum;

            /// <summary> Constructor. </summary>
            public elemEnumerator(CFelms owner)
            {
                // The owner must be set before Reset, because Reset asks the owner for a fresh
                // dictionary enumerator.
                m_owner = owner;
                // The enumerator starts before the first element, so MoveNext must be called
                // before Current.
                Reset();
            }
            /// <summary> Current element in enumeration. </summary>
            public Element Current { get { return m_dicEnum.Current.Value; } }
            /// <summary> Dispose. </summary>
            public void Dispose()
            {
                // There is no finalizer and nothing to release. The dictionary enumerator is a
                // struct copy held in this object.
                GC.SuppressFinalize(this);
            }
            /// <summary> Current element. </summary>
            object IEnumerator.Current
            { get { return m_dicEnum.Current; } }

            /// <summary> Move to next element. </summary>
            public bool MoveNext() { return m_dicEnum.MoveNext(); }
            /// <summary> Restart enumeration from beginning. </summary>
            public void Reset() { m_dicEnum = m_owner.getEnum(); }
        }
    }
    /// <summary> Element data. </summary>
    public class Element
    {
        /// <summary> Element OAN. </summary>
        public IGSSOBJOAN oan;
        /// <summary> Element fill name. </summary>
        public string name;
        /// <summary> Element area name. </summary>
        public string area;
        /// <summary> Element type name as from elm.hdr. </summary>
        public ETYPE type;
        /// <summary> Element description. </summary>
        public string description;
        /// <summary> Element hdm drm. </summary>
        public ElmDrmtr elmdrm;
        /// <summary> Element hdm decimals. </summary>
        public int decimals;
        /// <summary> Element hdm unit. </summary>
        public int unit;
        /// <summary> Element logging, acceptance and compression states. </summary>
        public ElmState elmstate;
        /// <summary> Element scan frequency. </summary>
        public UInt32 scan_freq;
        /// <summary> List of atoms. </summary>
        public List<IgssAtom> Atoms = new List<IgssAtom>();
        /// <summary> Element constructor. </summary>
        public Element()
        {
            // Both sub-objects are created up front so getConfig can set their fields without null
            // checks.
            elmdrm = new ElmDrmtr();
            // ElmState holds the logging flags read from the LOGGING column.
            elmstate = new ElmState();
        }
    }
    /// <summary> Table element data. </summary>
    public class Table : Element
    {
        /// <summary> Table length. </summary>
        public int Len;
        /// <summary>
        /// Len stays 0 until getTables sets it from TABLEOBJ.
        /// </summary>
        public Table() : base()
        {
        }
    }
    /// <summary> Igss atom data. </summary>
    public class IgssAtom
    {
        /// <summary>
        /// atix holds the atom's position in the element's Atoms list, 0-based.
        /// </summary>
        public int atix;
        /// <summary>
        /// atomaccess starts at its default. getAtom only sets defined on atoms listed in the ATOM
        /// table.
        /// </summary>
        public AtomAccess atomaccess;
        /// <summary>
        /// The index passed in must match the list position, because getAtom looks atoms up by ATOM
        /// number.
        /// </summary>
        public IgssAtom(int atix)
        {
            // The index is stored once and never changed afterwards.
            this.atix = atix;
        }
    }
    /// <summary> Element state data. </summary>
    public class ElmState
    {
        /// <summary>
        /// inlogm holds the LOGGING column as an unsigned value.
        /// </summary>
        public uint inlogm;
        /// <summary>
        /// The field starts at 0 until getConfig sets it.
        /// </summary>
        public ElmState()
        {
        }
    }
}
