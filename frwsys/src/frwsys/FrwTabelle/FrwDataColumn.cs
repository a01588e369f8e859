/*
 * Wraps an ADO.NET DataColumn, keeping a reference to the column it is given.
 */
using System.Data;

namespace frwsys.FrwTabelle
{
    public class FrwDataColumn
    {
        private DataColumn priDataColumn;
		public FrwDataColumn(DataColumn dc)
        {
            priDataColumn = dc;
		}
    }
}
