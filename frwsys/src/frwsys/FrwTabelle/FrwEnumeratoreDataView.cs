/*
 * Adapts a DataView enumerator so that each item it yields is wrapped as an FrwDataRowView. Moving
 * and resetting pass straight through to the inner enumerator.
 */
using System.Collections;
using System.Data;

namespace frwsys.FrwTabelle
{
    public class FrwEnumeratoreDataView : IEnumerator
    {
        private IEnumerator priEnumeratore;
        public FrwEnumeratoreDataView(IEnumerator enumeratore)
        {
            priEnumeratore = enumeratore;
        }
        public void Reset()
        {
            priEnumeratore.Reset();
        }
        /// <summary>
        /// The cast expects DataRowView items, which a DataView enumerator yields. A new wrapper is
        /// made on each read.
        /// </summary>
        public object Current
        {
            get { return new FrwDataRowView((DataRowView) priEnumeratore.Current); }
        }
        public bool MoveNext()
        {
            return priEnumeratore.MoveNext();
        }
    }
}
