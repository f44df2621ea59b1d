/*
 * Copies one ODBC result row into read-only strings; columns 0 and 1 are required, column 2 is
 * optional.
 */
using System;
using System.Data.Odbc;

namespace IgssPortal
{
	/// <summary>
	/// Summary description for GraphInfo.
	/// </summary>
	public class GraphInfo
	{
		private string area;
		private string ename;
		private string descr;

		public GraphInfo(OdbcDataReader dr)
		{
			area = dr.GetString(0);
			ename = dr.GetString(1);
			
			object descrValue = dr.GetValue(2);
			Type tp = descrValue.GetType();
			// area is a string, so this tests for a string; DBNull or any other type leaves descr
			// empty.
			if (tp.Equals(area.GetType()))
			{
				descr = dr.GetString(2);
			}
			else
			{
				descr = "";
			}
		}

		public string Area
		{
			get {return area;}
		}

		public string Ename
		{
			get {return ename;}
		}

		public string Descr
		{
			get {return descr;}
		}
	}
}
