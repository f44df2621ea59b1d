using System;

namespace DashBoard
{
	/// <summary>
	/// Raised by WidgetContainer when the widget selection changes.
	/// </summary>
	public class selChgEventArg : EventArgs
	{
		public bool anySelected;

		public selChgEventArg(bool anySelected)
		{
			this.anySelected = anySelected;
		}
	}
}
