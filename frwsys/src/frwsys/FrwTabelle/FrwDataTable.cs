/*
 * Wraps an ADO.NET DataTable, exposing its name and wrapped views of its columns and rows. The
 * wrappers hold the table's live collections and do not copy them.
 */
using System.Data;

namespace frwsys.FrwTabelle
{
	public class FrwDataTable
	{
		private DataTable priDataTable;
		public FrwDataTable(DataTable dt)
		{
			priDataTable = dt;
		}
		public string Name
		{
			get { return priDataTable.TableName; }
			set { priDataTable.TableName = value; }
		}
		/// <summary>
		/// Columns and Rows build a new wrapper on every read.
		/// </summary>
		public FrwDataColumnCollection Columns
		{
			get { return new FrwDataColumnCollection(priDataTable.Columns); }
		}
		public FrwDataRowCollection Rows
		{
			get { return new FrwDataRowCollection(priDataTable.Rows); }
		}
	}
}
