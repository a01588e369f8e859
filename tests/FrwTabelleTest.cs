/*
 * Checks the FrwTabelle wrappers around an ADO.NET DataTable and DataView, using a three-row table
 * keyed on id. The first test finds rows by key, edits one through the wrapper, enumerates Rows
 * and looks up column names. The second test sorts the view and uses Find, whose search columns
 * follow the current Sort.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using frwsys.FrwTabelle;
using Xunit;

namespace Tests
{
    public class FrwTabelleTest
    {
        private static DataTable Persone()
        {
            DataTable dt = new DataTable("Persone");
            dt.Columns.Add("id", typeof(int));
            dt.Columns.Add("nome", typeof(string));
            // The primary key on id is what lets Rows.Find take an id value.
            dt.PrimaryKey = new[] { dt.Columns["id"] };
            dt.Rows.Add(1, "Rossi");
            dt.Rows.Add(2, "Bianchi");
            dt.Rows.Add(3, "Verdi");
            // Leaves every row Unchanged, so the single edit below is the only thing that turns a
            // row Modified.
            dt.AcceptChanges();
            return dt;
        }

        [Fact]
        public void Tabella_FindSullaChiave_ValoriPerNome_ForeachDaRighe_ColonneSenzaMaiuscole()
        {
            FrwDataTable tabella = new FrwDataTable(Persone());

            FrwDataRow riga = tabella.Rows.Find(2);
            Assert.Equal("Bianchi", riga["nome"]);
            riga["nome"] = "Neri";
            Assert.Equal(DataRowState.Modified, riga.State);
            // Find accepts either a single key value or an object array, and gives null for an id
            // that is absent, such as 9.
            Assert.Equal("Neri", tabella.Rows.Find(new object[] { 2 })["nome"]);
            Assert.Null(tabella.Rows.Find(9));

            List<object> righe = tabella.Rows.Cast<object>().ToList();
            Assert.All(righe, r => Assert.IsType<FrwDataRow>(r));
            // Enumeration follows insertion order, yielding ids 1, 2, 3.
            Assert.Equal(new object[] { 1, 2, 3 }, righe.Select(r => ((FrwDataRow)r)["id"]));

            // Column lookup ignores case: "NOME" matches the column "nome".
            Assert.True(tabella.Columns.Contains("NOME"));
            Assert.False(tabella.Columns.Contains("cognome"));
        }

        [Fact]
        public void Vista_SortCambiaOrdineEColonneDiFind_ForeachDaRigheVista()
        {
            FrwDataView vista = new FrwDataView(Persone().DefaultView);

            vista.Sort = "nome";
            Assert.Equal(new object[] { "Bianchi", "Rossi", "Verdi" }, vista.Cast<FrwDataRowView>().Select(r => r["nome"]));
            // Sorted by nome the order is Bianchi, Rossi, Verdi, so Verdi is at index 2. A name
            // not present gives -1.
            Assert.Equal(2, vista.Find("Verdi"));
            Assert.Equal(-1, vista.Find("Neri"));
            Assert.Equal(3, vista[2].Row["id"]);

            // Descending order puts Verdi first, and Find now returns 0 for it.
            vista.Sort = "nome DESC";
            Assert.Equal("Verdi", vista[0]["nome"]);
            Assert.Equal(0, vista.Find(new object[] { "Verdi" }));
        }
    }
}
