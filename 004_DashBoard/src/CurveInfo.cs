/*
 * Holds one plotted curve's display settings, value and time offsets, axis range, and its log and
 * history records in a serializable object; ToString shows the element's name.
 */
namespace DashBoard
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using Iocomp.Types;
	using AuditTrail;

	[Serializable()]
	public class CurveInfo
	{

		public int id;
		public Color color;
		public TimeSpan offset;
		public double valueOffset;
		public string title;
		public bool isDigital;
		public int width;
		public PlotPenStyle lineStyle;
		public ELMSELITEM elm;
		public bool onOwnAxis;
		public double yMinimum;
		public double yMaximum = 100;
		public bool yAutoAxis = true;

		/// <summary>
		/// Both lists start empty, so a new instance never holds null lists.
		/// </summary>
		public List<LOGREC> logrecs = new List<LOGREC>();
		public List<HISTREC> recs = new List<HISTREC>();

		public override string ToString()
		{
			return elm.e.name;
		}

	}

}
