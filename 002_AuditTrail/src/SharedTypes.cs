using System;
using AuditTrailLib;
using IGSS_ATOMIX = IGSSdefines.IGSS_ATOMIX;

// The record types that both the audit trail and the dashboard use, built once here.
namespace AuditTrail {

    /// <summary>
    /// It carries no message or inner exception, so only its type tells it apart.
    /// </summary>
    public class cancelExeption : Exception {
        public cancelExeption() {
        }
    }

    public class LOGREC {
        public IGSSOBJOAN oan;
        public IGSS_ATOMIX atom;
        public DateTime date;
        public double dval;
        public string sval;
        public IGSSQUALITY quality;
        public bool bOut;
        public int user;
    }

    public class HISTREC {
        public IGSSOBJOAN oan;
        public int tabIx;
        public DR red;
        public DateTime date;
        public double dval;
        public IGSSQUALITY quality;
        public DATASOURCE src;
    }

    public class ELMSELITEM {
        public Element e;
        public int tabIx;
        public DR red;
        public DATASOURCE src;
        public ELMSELITEM(Element e, int tabIx, DR red, DATASOURCE src) {
            this.e   = e;
            this.tabIx = tabIx;
            this.red = red;
            this.src = src;
        }
    }

}
