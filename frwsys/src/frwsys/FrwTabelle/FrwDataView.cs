/*
 * Wraps an ADO.NET DataView and exposes its sort order, count, key search and indexed rows as
 * FrwDataRowView wrappers. Find returns a position that can be passed to the indexer. Enumeration
 * goes through FrwEnumeratoreDataView, which wraps each row view as it is read.
 */
using System.Collections;
using System.Data;

namespace frwsys.FrwTabelle
{
    public class FrwDataView : IEnumerable
    {
        private DataView priDataView;
        public FrwDataView(DataView dv)
        {
            priDataView = dv;
        }
        public IEnumerator GetEnumerator()
        {
            return new FrwEnumeratoreDataView(priDataView.GetEnumerator());
        }
        /// <summary>
        /// Index runs from 0 to Count - 1 in the view's current sort order.
        /// </summary>
        public FrwDataRowView this[int index]
        {
            get { return new FrwDataRowView(priDataView[index]); }
        }
        public string Sort
        {
            get { return priDataView.Sort; }
            set { priDataView.Sort = value; }
        }
        public int Count => priDataView.Count;
        /// <summary>
        /// Find searches on the columns named in Sort and returns -1 when no row matches.
        /// </summary>
        public int Find(object key) => priDataView.Find(key);
        public int Find(object[] keys) => priDataView.Find(keys);
        public FrwDataTable Table => new FrwDataTable(priDataView.Table);
    }
}
