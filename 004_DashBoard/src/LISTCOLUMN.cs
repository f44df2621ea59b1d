/*
 * Holds one list column's settings as public fields, filled once by the constructor and changeable
 * afterward.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using AuditTrailLib;
using AuditTrail;

namespace DashBoard {
    public class LISTCOLUMN {
        public LISTCOL colType;
        public HorizontalAlignment align;
        public int sortSeq;
        public int width;
        public string headText;
        public bool active;

        /// <summary>
        /// Stores each argument unchanged, with no checks, so a negative width or null headText
        /// passes through.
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

}
