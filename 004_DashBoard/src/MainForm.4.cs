using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using AuditTrailLib;

namespace DashBoard {
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, IMessageFilter {

        /// <summary>
        /// UNKNOWN is listed first, so it is the value 0, which an unassigned PRINTMODE field holds
        /// by default.
        /// </summary>
        enum PRINTMODE {
            UNKNOWN,
            SCREENDUMP,
            CURWIDGET,
            ALLWIDGETS
        }

        private delegate void dashFileChanged();
        private delegate void invokeShowProgress(int maxValue, int thisValue, string toShow, bool inError, bool allowCancel);


    }

    /// <summary>
    /// It carries no message or inner exception, so only its type tells it apart.
    /// </summary>
    class cancelExeption : Exception {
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

    public class LISTCOLUMN {
        public LISTCOL colType;
        public HorizontalAlignment align;
        public int sortSeq;
        public int width;
        public string headText;
        public bool active;

        /// <summary>
        /// The arguments come in a different order from the fields. align is fifth, after headText,
        /// so calls must follow this order rather than the field layout.
        /// </summary>
        public LISTCOLUMN(LISTCOL type, int sortSeq, int width, string headText, HorizontalAlignment align, bool active)
        {
            colType = type;
            this.align = align;
            this.sortSeq = sortSeq;
            this.width = width;
            this.headText = headText;
            this.active = active;
        }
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
