/*
 * Wraps an ADO.NET DataRow, passing column access by name and the row's state straight through to
 * it.
 */
using System;
using System.Data;

namespace frwsys.FrwTabelle
{
	public class FrwDataRow
	{
		private DataRow priDataRow;
		public FrwDataRow(DataRow dr)
		{
			priDataRow = dr;
		}
		public object this[String nomeColonna]
		{
			get { return priDataRow[nomeColonna]; }
			set { priDataRow[nomeColonna] = value; }
		}
		/// <summary>
		/// The value is read on each access, so it tracks the row's changes, for example Added,
		/// Modified or Deleted.
		/// </summary>
		public DataRowState State
		{
			get { return priDataRow.RowState; }
		}
	}
}
