namespace PortalUtilServerWorker
{
	/// <summary>
	/// Alarm text entry of the configuration (ATX/ATXtext): alarm number, priority and short text.
	/// </summary>
	public class CAlmInfo
	{
		private int		_almno;
		private byte	_prio;
		private string	_text;

		public CAlmInfo (int almno, byte prio, string text)
		{
			_almno = almno;
			_prio = prio;
			_text = text;
		}

		public int Almno
		{
			get {return _almno;}
		}

		public byte Prio
		{
			get {return _prio;}
		}

		public string Text
		{
			get {return _text;}
		}
	}
}
