/*
 * Wraps a Guid in two separate struct types, so event and criteria identifiers cannot be passed
 * for one another without a conversion. Each type compares and hashes by its Guid alone. EVENTID
 * converts implicitly both to and from Guid, while CRITERIAID converts only from Guid, so its Guid
 * is read through Value.
 */
using System;

namespace IGSSdefines
{
	public struct EVENTID
	{
		private Guid guid;
		public Guid Value
		{
			get { return guid; }
			set { guid = value; }
		}

		public static bool operator != (EVENTID x, EVENTID y)
		{ 
			return x.Value != y.Value; 
		}

		public static bool operator == (EVENTID x, EVENTID y)
		{
			return x.Value == y.Value; 
		}

		public static implicit operator EVENTID (Guid g)
		{
			return new EVENTID() { Value = g };
		}

		public static implicit operator Guid (EVENTID e)
		{
			return e.Value;
		}

		public override bool Equals( object o )
		{
			// The is check makes null or any other type return false before the unboxing cast
			// runs.
			return o is EVENTID && this == (EVENTID)o;
		}

		public override int GetHashCode()
		{
			// Hashing the same Guid that equality compares keeps equal identifiers in the same
			// bucket, so they work as dictionary keys.
			return guid.GetHashCode();	
		}

		public static EVENTID NewId()
		{
			return new EVENTID() { Value = Guid.NewGuid() };
		}

		/// <summary>
		/// A default-constructed EVENTID also holds Guid.Empty, so it compares equal to NOEVENT.
		/// </summary>
		public static EVENTID NOEVENT {
			get { return (EVENTID)Guid.Empty; }
		}
		public static EVENTID ALM = (EVENTID)(new Guid("11111111111111111111111111111111"));
	}
	public struct CRITERIAID
	{
		private Guid guid;
		public Guid Value
		{
			get { return guid; }
			set { guid = value; }
		}

		public static bool operator != (CRITERIAID x, CRITERIAID y)
		{ 
			return x.Value != y.Value; 
		}

		public static bool operator == (CRITERIAID x, CRITERIAID y)
		{
			return x.Value == y.Value; 
		}

		public static implicit operator CRITERIAID(Guid g)
		{
			return new CRITERIAID() { Value = g };
		}

		public override bool Equals( object o )
		{
			return o is CRITERIAID && this == (CRITERIAID)o;
		}

		public override int GetHashCode()
		{
			return guid.GetHashCode();	
		}

		public static CRITERIAID NewId()
		{
			return new CRITERIAID() { Value = Guid.NewGuid() };
		}

		/// <summary>
		/// A default-constructed CRITERIAID holds Guid.Empty too, so it equals this result.
		/// </summary>
		public static CRITERIAID GetEmpty()
		{
			return (CRITERIAID)Guid.Empty;
		}
	}
}
