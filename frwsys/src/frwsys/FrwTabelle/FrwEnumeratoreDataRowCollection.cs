/*
 * Adapts a DataRowCollection enumerator so that each item it yields is wrapped as an FrwDataRow.
 */
using System.Collections;
using System.Data;

namespace frwsys.FrwTabelle
{
	public class FrwEnumeratoreDataRowCollection : IEnumerator
	{
		private IEnumerator priEnumeratore;
		public FrwEnumeratoreDataRowCollection(IEnumerator enumeratore)
		{
			priEnumeratore = enumeratore;
		}
		public void Reset()
		{
			priEnumeratore.Reset();
		}
		/// <summary>
		/// Each read creates a new wrapper, so two reads of the same position are not
		/// reference-equal.
		/// </summary>
		public object Current
		{
			get { return new FrwDataRow((DataRow) priEnumeratore.Current); }
		}
		public bool MoveNext()
		{
			return priEnumeratore.MoveNext();
		}
	}
}
