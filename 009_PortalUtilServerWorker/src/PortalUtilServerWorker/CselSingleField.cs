using System;

namespace PortalUtilServerWorker
{
	/// <summary>
	/// One selectable entry: a text (Field) with a value for list binding (DataTextField "Field",
	/// DataValueField "Value"). Area/object pairs carry the area in Field and the object name in
	/// Value; report elements add table index, reduction and serial; tags found by name add OAN
	/// and atom, with the row index as Value. Sent between portal and worker, so serializable.
	/// </summary>
	[Serializable()]
	public class CselSingleField
	{
		private string	_field;
		private object	_value;
		private int		_oan;
		private int		_atom;
		private int		_tabIx;
		private int		_reduction;
		private int		_serial;

		public CselSingleField (string field, int value)
		{
			_field = field;
			_value = value;
		}

		public CselSingleField (string area, string ename)
		{
			_field = area;
			_value = ename;
		}

		/// <summary> Report format element </summary>
		public CselSingleField (string area, string ename, int tabIx, int reduction, int serial)
		{
			_field = area;
			_value = ename;
			_tabIx = tabIx;
			_reduction = reduction;
			_serial = serial;
		}

		/// <summary> Tag (object atom) found by name; etype is not kept </summary>
		public CselSingleField (string text, int oan, int atom, int etype, int index)
		{
			_field = text;
			_value = index;
			_oan = oan;
			_atom = atom;
		}

		/// <summary>
		/// The same tag text, OAN and atom count as one entry whatever its row index, so a repeated
		/// search does not add it twice (ArrayList.Contains).
		/// </summary>
		public override bool Equals (object obj)
		{
			CselSingleField o = obj as CselSingleField;
			return o != null && o._field == _field && o._oan == _oan && o._atom == _atom;
		}

		public override int GetHashCode ()
		{
			return (_field == null ? 0 : _field.GetHashCode()) ^ _oan ^ (_atom << 16);
		}

		public string Field
		{
			get {return _field;}
		}

		public object Value
		{
			get {return _value;}
		}

		public int Oan
		{
			get {return _oan;}
		}

		public int Atom
		{
			get {return _atom;}
		}

		public int TabIx
		{
			get {return _tabIx;}
		}

		public int Reduction
		{
			get {return _reduction;}
		}

		public int Serial
		{
			get {return _serial;}
		}
	}
}
