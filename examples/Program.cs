/*
 * Main picks one example by its first argument, and each example works on its own. The credentials
 * example reads the user name after the modal dialog closes but before it is disposed. The table
 * example builds a keyed DataTable from input and reads it through the Frw wrappers. The label
 * example hands control to a WinForms message loop.
 */
using System;
using System.Data;
using System.Windows.Forms;
using frwsys.FrwTabelle;
using TipiGui;
using Utility.Controlli;

namespace Esempio
{
    /// <summary>
    /// Uses the libraries as another program would:
    ///   Esempio credenziali       the credentials dialog, then its result and the user name
    ///   Esempio tabelle ID        lines "id;nome" from standard input, printed sorted by nome,
    ///                             then the nome of ID
    ///   Esempio etichetta         a LabelAvanzata that prints its clicks, over a MyTab with hidden tabs
    /// </summary>
    static class Program
    {
        /// <summary>
        /// WinForms dialogs and Application.Run expect a single-threaded apartment thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // With no arguments the switch gets the empty string, which falls to the usage line.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "credenziali":
                    using (RichiestaCredenziali dialogo = new RichiestaCredenziali())
                    {
                        // ShowDialog blocks until the dialog closes, so Utente holds what the user
                        // typed.
                        DialogResult risultato = dialogo.ShowDialog();
                        Console.WriteLine(risultato + " " + dialogo.Utente);
                    }
                    break;
                case "tabelle":
                    Tabelle(Convert.ToInt32(args[1]));
                    break;
                case "etichetta":
                    Etichetta();
                    break;
                default:
                    Console.WriteLine("Esempio credenziali | tabelle ID | etichetta");
                    break;
            }
        }

        private static void Tabelle(int id)
        {
            DataTable dt = new DataTable("Persone");
            dt.Columns.Add("id", typeof(int));
            dt.Columns.Add("nome", typeof(string));
            // With id as primary key, a repeated id in the input makes Rows.Add throw a
            // ConstraintException.
            dt.PrimaryKey = new[] { dt.Columns["id"] };
            string riga;
            while ((riga = Console.ReadLine()) != null)
            {
                // Each line must have at least two fields: "3;Rossi" adds row (3, "Rossi"), and
                // any fields after the second are ignored.
                string[] campi = riga.Split(';');
                dt.Rows.Add(Convert.ToInt32(campi[0]), campi[1]);
            }

            FrwDataTable tabella = new FrwDataTable(dt);
            FrwDataView vista = new FrwDataView(dt.DefaultView);
            vista.Sort = "nome";
            // Rows come in the order vista gives after its Sort is set to nome, not in input
            // order.
            foreach (FrwDataRowView r in vista)
                Console.WriteLine(r["id"] + ";" + r["nome"]);
            Console.WriteLine(tabella.Rows.Find(id)["nome"]);
        }

        private static void Etichetta()
        {
            Form form = new Form { Text = "Etichetta" };
            MyTab tab = new MyTab { Dock = DockStyle.Fill, MostraTab = false };
            tab.TabPages.Add("Prima");
            tab.TabPages.Add("Seconda");
            LabelAvanzata etichetta = new LabelAvanzata { Text = "Premi", IsPushButton = true, IsShowBorder = true, Location = new System.Drawing.Point(20, 20) };
            etichetta.LabelClick += delegate { Console.WriteLine("LabelClick"); };
            // The handler reads IsPremuto when Click fires, so the printed value is the state at
            // that moment.
            etichetta.Click += delegate { Console.WriteLine("Click (IsPremuto era " + etichetta.IsPremuto + ")"); };
            tab.TabPages[0].Controls.Add(etichetta);
            form.Controls.Add(tab);
            // Run blocks until the form is closed.
            Application.Run(form);
        }
    }
}
