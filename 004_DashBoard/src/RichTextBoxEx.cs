using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DashBoard
{
	/// <summary>
	/// A RichTextBox that lays its text out on printed pages, a page at a time.
	/// </summary>
	public class RichTextBoxEx : RichTextBox
	{
		/// <summary>
		/// Lays out the text from charFrom (up to charTo) in the margin bounds of e, word-wrapped
		/// in the box's font, and draws it unless measureOnly. Returns the first character that
		/// did not fit (charTo when all did).
		/// </summary>
		public int FormatRange(bool measureOnly, PrintPageEventArgs e, int charFrom, int charTo)
		{
			if (charFrom >= charTo) return charTo;
			string text = Text.Substring(charFrom, charTo - charFrom);
			Rectangle bounds = e.MarginBounds;
			using (StringFormat sf = new StringFormat(StringFormat.GenericTypographic))
			{
				sf.FormatFlags |= StringFormatFlags.LineLimit;
				sf.Trimming = StringTrimming.Word;
				int fitted, lines;
				e.Graphics.MeasureString(text, Font, bounds.Size, sf, out fitted, out lines);
				// a page too small for one line still moves on by one character
				if (fitted <= 0) fitted = 1;
				if (!measureOnly)
				{
					using (Brush b = new SolidBrush(ForeColor))
						WidgetBase.printString(e.Graphics, text.Substring(0, fitted), Font, b, bounds, sf);
				}
				return charFrom + fitted;
			}
		}

		/// <summary>
		/// Ends a print run; the layout keeps nothing between pages, so there is nothing to free.
		/// </summary>
		public void FormatRangeDone()
		{
		}
	}
}
