/*
 * Wraps an ADO.NET DataColumnCollection and passes column-name lookups through to it.
 */
using System;
using System.Data;

namespace frwsys.FrwTabelle
{
	public class FrwDataColumnCollection
	{
		private DataColumnCollection priDataColumnCollection;
		public FrwDataColumnCollection(DataColumnCollection dcc)
		{
			priDataColumnCollection = dcc;
		}
		/// <summary>
		/// The check runs against the live collection, so columns added to the table later are
		/// found too.
		/// </summary>
		public Boolean Contains(String nomeColonna)
		{
			return priDataColumnCollection.Contains(nomeColonna);
		}
    }
}
