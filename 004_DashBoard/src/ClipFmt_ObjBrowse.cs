using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AuditTrailLib;
using AuditTrail;

namespace DashBoard
{
	/// <summary>
	/// One object dragged from the object browser: the element, its atom or table index, the
	/// reduction, and whether it came from a reduced (history) pane.
	/// </summary>
	[Serializable]
	public class OBJBROWSE_DRAGITEM
	{
		public IGSSOBJOAN oan;
		public int itableIx;
		public int reduction;
		public bool redEnabled;
	}

	/// <summary>
	/// The objects of one drag from the object browser.
	/// </summary>
	[Serializable]
	public class OBJBROWSE_DRAGHEAD
	{
		public List<OBJBROWSE_DRAGITEM> items = new List<OBJBROWSE_DRAGITEM>();

		public OBJBROWSE_DRAGHEAD(BrowseItem bi, DATASOURCE src)
		{
			OBJBROWSE_DRAGITEM item = new OBJBROWSE_DRAGITEM();
			item.oan = bi.oan;
			item.itableIx = (int)bi.atom;
			item.reduction = (int)bi.dr;
			item.redEnabled = src != DATASOURCE.LOG && src != DATASOURCE.ONLINE;
			items.Add(item);
		}
	}

	/// <summary>
	/// The drag format of the object browser, which the widgets accept.
	/// </summary>
	public static class ClipFmt_ObjBrowse
	{
		public static readonly string format = typeof(OBJBROWSE_DRAGHEAD).FullName;

		public static bool isFmtSupported(DragEventArgs e)
		{
			return e.Data != null && e.Data.GetDataPresent(format);
		}

		public static OBJBROWSE_DRAGHEAD getData(DragEventArgs e)
		{
			return isFmtSupported(e) ? e.Data.GetData(format) as OBJBROWSE_DRAGHEAD : null;
		}
	}
}
