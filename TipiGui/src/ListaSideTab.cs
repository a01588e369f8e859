/*
 * Shows a tree of tabs as a row of side tabs, each holding a button list for one node's children.
 * Popola stores the tree and opens a root tab with the top-level nodes. Clicking a button appends
 * its text to the current path and looks that path up in the tree. A node with children opens a
 * new tab and becomes the current path; a node without children raises IconButtonClick with its
 * text and full path. Selecting an earlier tab closes every deeper tab and trims the path to
 * match.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using ComFacadeGUI.FacadeComune;
using TipiGui.UIListaAlberoTab;
using Utility;

namespace TipiGui
{
    public class ListaSideTab : SideTab
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Evento generato quando un bottone viene premuto.
        /// </summary>
        public event IconButtonClickEventHandler IconButtonClick;

        /// <summary>
        /// Metodo che permette di generare l'evento Click sui bottoni.
        /// </summary>
        /// <param name="e">Parametri dell'evento.</param>
        protected virtual void OnIconButtonClick(IconButtonClickEventArgs e)
        {
            // With no subscribers the click is simply dropped.
            if (IconButtonClick != null)
            {
                IconButtonClick(this, e);
            }
        }
        private AlberoTab mAlbero;
        /// <summary>
        /// Texts of the opened levels below the root, joined by the separator string; for example,
        /// opening "A" and then "B" gives "A" + separator + "B". It is empty while only the root
        /// tab is shown.
        /// </summary>
        private string mPathCorrente = string.Empty;
        private Stack<Nodo> mCammino = new Stack<Nodo>();

        /// <summary>
        /// Costruttore.
        /// Crea una nuova istanza di <see cref="ListaSideTab"/>.
        /// </summary>
        public ListaSideTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Popola la lista con l'albero dei TAB.
        /// </summary>
        /// <param name="albero">Albero dei TAB'.</param>
        public void Popola(AlberoTab albero)
        {
            this.mAlbero = albero;
            // The root node only labels the first tab, using the localized "Inizio" resource; the
            // buttons in that tab come from albero.Nodi.
            NodoTab radice = new NodoTab(Multilingua.GetRisorsa("Inizio"), Multilingua.GetRisorsa("Inizio"), null,
                null, true);

            this.AggiungiNodo(radice, albero.Nodi);
        }

        private void AggiungiNodo(NodoTab nodo, IList sottonodi)
        {
            ListaBottoni listaBottoni = new ListaBottoni();
            // Every button is added between BeginInit and EndInit.
            listaBottoni.BeginInit();
            listaBottoni.SetDimensioneBottoni(ListaBottoni.DimensioneBottoni.Media, null);
            listaBottoni.Stile = ListaBottoni.StileBottone.Normale;
            // The handler is detached in OnSelectedValueChanged when this tab is removed.
            listaBottoni.ClickBottone += this.controllo_ClickBottone;
            foreach (NodoTab  nodotab in sottonodi)
            {
                listaBottoni.AggiungiBottone(nodotab.Testo, MetodiComuni.GetImmagineFromArray(nodotab.Immagine, 150),
                    nodotab.Descrizione, nodotab.IsAbilitato, nodotab.ColoreSfondo.Color, nodotab.ColoreTesto.Color,
                    nodotab.IsSempreVisibile,nodotab.Quantita);
            }
            listaBottoni.EndInit();

            this.AggiungiTab(nodo.Testo, MetodiComuni.GetImmagineFromArray(nodo.Immagine, 150), listaBottoni,
                nodo.Descrizione, nodo.ColoreSfondo.Color, nodo.ColoreTesto.Color);
            
        }

        private void controllo_ClickBottone(object sender, ClickBottoneEventArgs e)
        {
            
            // The root tab's buttons start a new path; buttons in deeper tabs extend the current
            // one.
            string testo = this.mPathCorrente;
            if (string.IsNullOrEmpty(testo))
            {
                testo = e.Text;
            }
            else
            {
                testo = testo + "(t%64&jh" +e.Text;
            }
            Nodo nodo =  this.mAlbero.GetNodoFromPath(testo);
            // A node with no children is a leaf and is reported to subscribers instead of opening
            // a tab.
            if (nodo.Nodi.Count == 0)
            {
                
                OnIconButtonClick(new UIListaAlberoTab.IconButtonClickEventArgs(e.Text, testo, MouseButtons.Left));
            }
            else
            { 
                // The path changes only for branches, so clicking a leaf leaves the open tabs as
                // they are.
                this.mPathCorrente = testo;
                this.AggiungiNodo((NodoTab) nodo, nodo.Nodi);
            }   
            
        }
        /// <summary>
        /// Metodo chiamato quando si ha la modifica dell'indice selezionato.
        /// </summary>
        /// <param name="e">Parametri dell'evento.</param>
        protected override void OnSelectedValueChanged(EventArgs e)
        {
            base.OnSelectedValueChanged(e);

            // Tab names are node texts, so the selected tab can be matched against the path
            // segments.
            string testo = SelectedValue;
            if (this.mPathCorrente != string.Empty)
            {
                string[] pagine = this.mPathCorrente.Split(new string[]{"(t%64&jh"},StringSplitOptions.None);
                // The loop walks from the deepest opened level back toward the first and stops at
                // the selected tab, closing every tab after it.
                for (int n = pagine.Length -1; n >= 0; n-- )
                {
                    if (pagine[n].Equals(testo))
                    {
                        break;
                        
                    }
                    ListaBottoni listaBottoni = (ListaBottoni)GetControlloTab(pagine[n]);
                    if (listaBottoni != null)
                    {
                        listaBottoni.ClickBottone -= this.controllo_ClickBottone;
                    }
                    this.RimuoviTab(pagine[n]);
                    // Later segments are stored with a leading separator, so it is removed along
                    // with them. The first segment has none, so closing it resets the path to
                    // empty.
                    if (n != 0)
                    {
                        this.mPathCorrente = this.mPathCorrente.Replace("(t%64&jh" + pagine[n], string.Empty);
                    }
                    else
                    {
                        this.mPathCorrente = string.Empty;
                    }
                }
            }

            
        }

        protected override void Dispose(bool disposing)
        {
            // components is only the container created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
