/*
 * Wraps an ADO.NET DataRowView, passing column access by name through to it and exposing its
 * underlying row wrapped as an FrwDataRow.
 */
using System;
using System.Data;

namespace frwsys.FrwTabelle
{
	public class FrwDataRowView
	{
		private DataRowView priDataRowView;
		public FrwDataRowView(DataRowView drv)
		{
			priDataRowView = drv;
		}
		public object this[String nomeColonna]
		{
			get { return priDataRowView[nomeColonna]; }
			set { priDataRowView[nomeColonna] = value; }
		}
		/// <summary>
		/// Each read builds a new wrapper around the same DataRow.
		/// </summary>
		public FrwDataRow Row
		{
			get { return new FrwDataRow(priDataRowView.Row); }
		}
	}
}
