/*
 * Wraps a DataRowCollection so that key lookups and enumeration hand out FrwDataRow wrappers in
 * place of raw DataRow objects. Enumeration goes through FrwEnumeratoreDataRowCollection.
 */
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
            // A key with no match gives null, as DataRowCollection.Find does.
            DataRow riga = priDataRowCollection.Find(key);
            return riga == null ? null : new FrwDataRow(riga);
		}
		/// <summary>
		/// The array holds one value per primary-key column, in key order.
		/// </summary>
		public FrwDataRow Find(object[] keys)
		{
            DataRow riga = priDataRowCollection.Find(keys);
            return riga == null ? null : new FrwDataRow(riga);
        }
		/// <summary>
		/// Each foreach gets a new enumerator over the underlying rows, and each row read is
		/// wrapped on demand.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return new FrwEnumeratoreDataRowCollection(priDataRowCollection.GetEnumerator());
		}
	}
}
