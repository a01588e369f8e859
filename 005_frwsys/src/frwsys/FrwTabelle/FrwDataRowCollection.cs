using System.Collections;
using System.Data;

namespace frwsys.FrwTabelle
{
	public class FrwDataRowCollection : IEnumerable
	{
		private DataRowCollection priDataRowCollection;
		public FrwDataRowCollection(DataRowCollection drc)
		{
			priDataRowCollection = drc;
		}
		public FrwDataRow Find(object key)
		{
            // A key with no match makes Find return null, giving a wrapper around null that throws
            // on first use.
            return new FrwDataRow(priDataRowCollection.Find(key));
		}
		public FrwDataRow Find(object[] keys)
		{
            return new FrwDataRow(priDataRowCollection.Find(keys));
        }
		/// <summary>
		/// Each row is wrapped as it is reached, so foreach yields FrwDataRow, not DataRow.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return new FrwEnumeratoreDataRowCollection(priDataRowCollection.GetEnumerator());
		}
	}
}
