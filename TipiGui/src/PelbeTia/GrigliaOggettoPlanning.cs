/*
 * Displays the rows of one planning object in a C1FlexGrid and handles their styling, selection
 * and painting. The grid registers named cell styles and picks one for a row from its state flags.
 * It tracks selection in a boolean "Selezionata" column and paints selection frames, highlight
 * frames and badges in owner-draw mode. InizializzaGriglia must run first, because painting,
 * clicks and style lookup all read the bound OggettoPelbeTia. A click selects rows by Id, Uscita
 * or ElementoCompostoPadre, repeats that selection on the grids of the linked previous and next
 * objects, and repaints the adjacent ones. Left-button drags on data cells scroll the grid
 * vertically, and WndProc drops interaction messages while IsBloccato is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using ComFacadeGUI.FacadeComune;

using TipoRiga = TipiGui.PelbeTia.OggettoPelbeTia.TipoRiga;
using ModSelezione = TipiGui.PelbeTia.ControlloPelbeTia.ModSelezione;

namespace TipiGui.PelbeTia
{
	/// <summary>
	/// Expects data rows to carry the named columns it reads directly (Selezionata, Id, Uscita,
	/// Stato, TipoRiga, CentroProduzione, ElementoCompostoPadre, Descrizione and the RiepNumPezzi
	/// and NumPezzi columns), and casts their values without type checks.
	/// </summary>
	public class GrigliaOggettoPlanning : C1FlexGrid
	{
		#region Costanti

		/// <summary>
		/// Style names are registered in InizializzaGriglia and read back in FromElementoToStile;
		/// several derived styles name another of these as their base, so the base is always added
		/// before them.
		/// </summary>
		public const string NomeStileRigaNuova = "RigaNuova";
		public const string NomeStileRigaNuovaAltroCentro = "RigaNuovaAltroCentro";

		/// <summary>
		/// DaProdurre is the base of the largest family: its variants change only font, fore colour
		/// or back colour while keeping its word wrap.
		/// </summary>
		public const string NomeStileRigaDaProdurre = "DaProdurre";
		public const string NomeStileRigaDaProdurreEvidenziato = "DaProdurreEvidenziato";
		public const string NomeStileRigaDaProdurreSecondoPiano = "DaProdurreSecondoPiano";
		public const string NomeStileRigaDaProdurreAltroCentro = "DaProdurreAltroCentro";
		public const string NomeStileRigaDaProdurreEvidenziatoNoUscitaCorrenteNoColore = "DaProdurreEvidenziatoNoUscitaCorrenteNoColore";
		public const string NomeStileRigaDaProdurreSecondoPianoNoUscitaCorrenteNoColore = "DaProdurreSecondoPianoNoUscitaCorrenteNoColore";
		public const string NomeStileRigaDaProdurreNoUscitaCorrenteNoColore = "DaProdurreNoUscitaCorrenteNoColore";
		public const string NomeStileRigaDaProdurreEvidenziatoNoUscitaCorrente = "DaProdurreEvidenziatoNoUscitaCorrente";
		public const string NomeStileRigaDaProdurreSecondoPianoNoUscitaCorrente = "DaProdurreSecondoPianoNoUscitaCorrente";
		public const string NomeStileRigaDaProdurreNoUscitaCorrente = "DaProdurreNoUscitaCorrente";

		/// <summary>
		/// InLavorazione is also the base of UscitaInLavorazione and CentroInLavorazione, which
		/// shrink the font and centre the text.
		/// </summary>
		public const string NomeStileRigaInLavorazione = "InLavorazione";
		public const string NomeStileRigaInLavorazioneAltroCentro = "InLavorazioneAltroCentro";

		/// <summary>
		/// Fatto is the base of the FattoAltroCentro, UscitaFatta and CentroFatto styles.
		/// </summary>
		public const string NomeStileRigaFatto = "Fatto";
		public const string NomeStileRigaFattoAltroCentro = "FattoAltroCentro";

		/// <summary>
		/// Cancellato uses a struck-through font; its AltroCentro variant switches to a small
		/// struck-through font in black.
		/// </summary>
		public const string NomeStileRigaCancellato = "Cancellato";
		public const string NomeStileRigaCancellatoAltroCentro = "CancellatoAltroCentro";
		public const string NomeStileRigaCancellatoNoUscitaCorrente = "CancellatoNoUscitaCorrente";

		/// <summary>
		/// DaCancellare shares the background of RigaNuova but uses a small italic struck-through
		/// font.
		/// </summary>
		public const string NomeStileRigaDaCancellare = "DaCancellare";

		/// <summary>
		/// Uscita styles centre their text, apart from UscitaSubito, which also sets its own
		/// background and white text.
		/// </summary>
		public const string NomeStileRigaUscitaNuova = "UscitaNuova";
		public const string NomeStileRigaUscitaDaProdurre = "UscitaDaProdurre";
		public const string NomeStileRigaUscitaFatta = "UscitaFatta";
		public const string NomeStileRigaUscitaFattaAltroCentro = "UscitaFattaAltroCentro";
        public const string NomeStileRigaUscitaInLavorazione = "UscitaInLavorazione";
        public const string NomeStileRigaUscitaInLavorazioneAltroCentro = "UscitaInLavorazioneAltroCentro";
        public const string NomeStileRigaUscitaSubito = "UscitaSubito";
        

		/// <summary>
		/// Centro styles reuse the Nuova, DaProdurre and Fatto looks with centred text.
		/// </summary>
		public const string NomeStileRigaCentroNuovo = "CentroNuovo";
		public const string NomeStileRigaCentroDaProdurre = "CentroDaProdurre";
		public const string NomeStileRigaCentroFatto = "CentroFatto";
        public const string NomeStileRigaCentroInLavorazione = "CentroInLavorazione";

		/// <summary>
		/// Gruppo derives from UscitaDaProdurre and only moves the text to the left.
		/// </summary>
		public const string NomeStileRigaGruppo = "Gruppo";
		#endregion
		#region Colori

		private Color ColoreStatoRigaNormale = Color.Black;
		private Color ColoreStatoRigaEvidenziato1 = Color.FromArgb(0x74, 0xE8, 0x8C);
		private Color ColoreStatoRigaEvidenziato2 = Color.FromArgb(0x74, 0xE8, 0x8C);
		private Color ColoreStatoRigaEvidenziato3 = Color.FromArgb(0xFF, 0x00, 0x00);
		private Color ColoreStatoRigaEvidenziato4 = Color.FromArgb(0xFD, 0xA2, 0xFD);
		private Color ColoreStatoRigaEvidenziato5 = Color.FromArgb(0xFC, 0xAA, 0x5D);
		private Color ColoreStatoRigaEvidenziato6 = Color.FromArgb(0x63, 0xB0, 0xFC);
		private Color ColoreStatoRigaSecondoPiano1 = Color.FromArgb(0xF0, 0xF0, 0xF0);
		private Color ColoreStatoRigaSecondoPiano2 = Color.FromArgb(0xED, 0xED, 0xED);
		private Color ColoreStatoRigaSecondoPiano3 = Color.FromArgb(0xDA, 0xDA, 0xDA);
		private Color ColoreStatoRigaRidottoEvidenziato = Color.FromArgb(0x1B, 0xA1, 0xE2);

		#endregion
		#region Campi
		/// <summary>
		/// Bound planning object, null until InizializzaGriglia runs; it supplies renderer fonts
		/// and colours, selection options and the links to the neighbouring objects.
		/// </summary>
		private OggettoPelbeTia mOggettoPelbeTia;
        /// <summary>
        /// Centred horizontally and vertically; used only to place badge numbers inside their
        /// coloured boxes in OnOwnerDrawCell.
        /// </summary>
        StringFormat mStringFormat;

        /// <summary>
        /// Direction of the drag-scroll in progress, or None when there is none; OnMouseMove only
        /// ever sets Vertical or None.
        /// </summary>
        ScrollBars mIsScrollTouchInCorso = ScrollBars.None;

		/// <summary>
		/// Last pointer position a scroll step was measured from; Point.Empty means that no left
		/// press on a data cell was recorded.
		/// </summary>
		Point mPosizioneScrollTouch = Point.Empty;
		/// <summary>
		/// Dead zone centred on the press point; a drag starts only after the pointer leaves it, so
		/// small jitter still counts as a click.
		/// </summary>
		Rectangle mRectScrollTouch = Rectangle.Empty;

		/// <summary>
		/// Width and height of the dead zone, in pixels.
		/// </summary>
		Size mScrollSize = new Size(20, 20);
		/// <summary>
		/// A release sooner than this many milliseconds after the press counts as a flick and
		/// starts the timer.
		/// </summary>
		int mTimeoutAttivazioneScroll = 350;
		/// <summary>
		/// Time of the left press on a data cell, used to measure how long a drag lasted.
		/// </summary>
		DateTime mInizioScrollTouch;

		/// <summary>
		/// Timer started after a flick; FineScrollTouch derives its interval from the flick's
		/// speed.
		/// </summary>
		Timer mTimerStrisciate;
		/// <summary>
		/// Starting interval in milliseconds, restored before every flick calculation.
		/// </summary>
		int DefaultIntervalTimerScroll = 100;

		/// <summary>
		/// SelectionMode saved when a drag starts, because the drag switches to Cell mode; restored
		/// on release.
		/// </summary>
		SelectionModeEnum mTempSelectionMode;

		/// <summary>
		/// Press position kept for the whole drag so the flick distance can be measured from it.
		/// </summary>
		Point mPosizioneInizialeScrollTouch = Point.Empty;

		/// <summary>
		/// Direction of the drag that just ended, which selects the axis used for the flick
		/// distance.
		/// </summary>
		ScrollBars mDirezioneScrollTimer = ScrollBars.None;

		/// <summary>
		/// Release time of the last drag.
		/// </summary>
		DateTime mFineScrollTouch;

		/// <summary>
		/// Signed flick distance in pixels along the drag axis, initial position minus release
		/// position.
		/// </summary>
		int mDistanzaScrollTouch = 0;
		#endregion
		#region Eventi

		/// <summary>
		/// Raised at the end of SelezionaRighe(TipoRiga, ...) unless notificaSelezione is false;
		/// ResetSelezione and SelezionaRighe(int[]) do not raise it.
		/// </summary>
		public event EventHandler SelezioneModificata;
        //gestione delle strisciate
        public bool IsBloccato { get; set; }

        /// <summary>
        /// Copies nothing: it reads the field and invokes it in one step only when handlers exist.
        /// </summary>
        protected virtual void OnSelezioneModificata(EventArgs e)
		{
			if (SelezioneModificata != null)
			{
				SelezioneModificata(this, e);
			}
		}

		/// <summary>
		/// Raised while the Descrizione cell of a selected row in the Daprodurre state is drawn;
		/// the handlers fill args.Quantita, which is then painted as a badge.
		/// </summary>
		public event RichiestaQuantitaEventHandler RichiestaQuantita;

		protected virtual void OnRichiestaQuantitaEventArgs(RichiestaQuantitaEventArgs e)
		{
			if (RichiestaQuantita != null)
			{
				RichiestaQuantita(this, e);
			}
		}

		/// <summary>
		/// Image bytes keyed by a row's Id; a cell whose text is "FaxMessage" is drawn with the
		/// decoded image instead of that text.
		/// </summary>
		private Dictionary<int, byte[]> mdizImmagini = new Dictionary<int, byte[]>();
		public Dictionary<int, byte[]> DizImmagini
		{
			get { return mdizImmagini; }
		}
		#endregion

		/// <summary>
		/// Scroll bars stay hidden; the content moves only by dragging on the data cells.
		/// </summary>
		public GrigliaOggettoPlanning()
		{
			mTimerStrisciate = new Timer();
			mTimerStrisciate.Interval = DefaultIntervalTimerScroll;
			mTimerStrisciate.Tick += new EventHandler(mTimerStrisciate_Tick);


			ScrollBars = ScrollBars.None;
			mStringFormat = new StringFormat();
			mStringFormat.Alignment = StringAlignment.Center;
			mStringFormat.LineAlignment = StringAlignment.Center;
		}

		/// <summary>
		/// Sum of HeightDisplay over visible data rows only, with fixed rows excluded. For example,
		/// three visible rows of 30 and one hidden row give 90, and a grid with no data rows gives
		/// 0.
		/// </summary>
		public int AltezzaRighe
		{
			get
			{
				var res = 0;

				for (int i = Rows.Fixed; i < Rows.Count; i++)
				{
					if (Rows[i].IsVisible)
					{
						res += Rows[i].HeightDisplay;
					}
				}

				return res;
			}
		}

		#region EventiDaOverride

		private void mTimerStrisciate_Tick(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// Every press clears the previous drag state and stops a running flick timer. A new start
		/// is recorded only for a left press on a data cell. The base handler runs last, so this
		/// state is already set when it does.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			mPosizioneScrollTouch = Point.Empty;
			mPosizioneInizialeScrollTouch = Point.Empty;
			mRectScrollTouch = Rectangle.Empty;
			mIsScrollTouchInCorso = ScrollBars.None;

			if (mTimerStrisciate != null && mTimerStrisciate.Enabled)
			{
				mTimerStrisciate.Stop();
			}

			// HitTest on the event point decides whether the press landed on a cell at all.
			var info = HitTest(e.X, e.Y);
			if (info.Type == HitTestTypeEnum.Cell)
			{
				if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
				{
					if (IsCellaDati(info.Row, info.Column))
					{
						mInizioScrollTouch = DateTime.Now;
						mPosizioneScrollTouch = new Point(info.X, info.Y);
						mPosizioneInizialeScrollTouch = mPosizioneScrollTouch;
						// Centres the dead zone on the press: a press at (100, 50) gives a 20 by
						// 20 box with its corner at (90, 40).
						mRectScrollTouch = new Rectangle(new Point(e.X - (mScrollSize.Width / 2), e.Y - (mScrollSize.Height / 2)), mScrollSize);
					}
				}
			}

			base.OnMouseDown(e);
		}

		/// <summary>
		/// True only when both indices fall inside the non-fixed rows and columns, so headers never
		/// start a drag.
		/// </summary>
		private bool IsCellaDati(int riga, int colonna)
		{
			var res = false;
			if (colonna >= Cols.Fixed && colonna < Cols.Count)
			{
				if (riga >= Rows.Fixed && riga < Rows.Count)
				{
					return true;
				}
			}

			return res;
		}

		/// <summary>
		/// The base handler runs first. The pointer is then read from Control.MousePosition rather
		/// than from e, and nothing happens while it is outside the client area.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			var mousePosition = PointToClient(MousePosition);

			var info = HitTest(mousePosition.X, mousePosition.Y);

			if (ClientRectangle.Contains(mousePosition))
			{
				var sinistraMousePremuto = false;
				if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
				{
					sinistraMousePremuto = true;
				}

				// A drag starts once: the left button is held over a cell, a press was recorded,
				// the pointer has left the dead zone, and no drag is running yet.
				if (mIsScrollTouchInCorso == ScrollBars.None && sinistraMousePremuto && info.Type == HitTestTypeEnum.Cell && mPosizioneScrollTouch != Point.Empty && !mRectScrollTouch.Contains(e.X, e.Y))
				{
					Cursor = Cursors.Hand;
					// Scrolling is needed only when the visible rows are taller than the control;
					// otherwise the hand cursor is reverted and no drag starts.
					if (IsScrollVertical)
					{
						mIsScrollTouchInCorso = ScrollBars.Vertical;
					}
					else
					{
						mIsScrollTouchInCorso = ScrollBars.None;
					}

					if (mIsScrollTouchInCorso != ScrollBars.None)
					{
						// Cell selection mode during the drag keeps the base grid from extending a
						// row or range selection while the pointer moves.
						mTempSelectionMode = SelectionMode;
						SelectionMode = SelectionModeEnum.Cell;
					}
					else
					{
						Cursor = Cursors.Default;
					}
				}

				if (mIsScrollTouchInCorso != ScrollBars.None)
				{
					if (mIsScrollTouchInCorso == ScrollBars.Both || mIsScrollTouchInCorso == ScrollBars.Vertical)
					{
						// Each step shifts the scroll position by how far the pointer moved since
						// the last step; moving from y 200 to y 210 adds 10 to ScrollPosition.Y.
						var diff = info.Y - mPosizioneScrollTouch.Y;

						ScrollPosition = new Point(ScrollPosition.X, ScrollPosition.Y + diff);
					}

					if (mIsScrollTouchInCorso == ScrollBars.Both || mIsScrollTouchInCorso == ScrollBars.Horizontal)
					{
						var diff = info.X - mPosizioneScrollTouch.X;

						ScrollPosition = new Point(ScrollPosition.X + diff, ScrollPosition.Y);
					}

					// Storing the current position makes the next step incremental instead of
					// cumulative.
					mPosizioneScrollTouch = mousePosition;
				}
			}
		}

		/// <summary>
		/// Compares the summed heights of the visible data rows with the control's full Height. For
		/// example, 500 against 400 gives true, while equal values give false.
		/// </summary>
		private bool IsScrollVertical
		{
			get
			{
				var cnt = 0;
				for (int i = Rows.Fixed; i < Rows.Count; i++)
				{
					if (Rows[i].Visible)
					{
						cnt += Rows[i].HeightDisplay;
					}
				}

				if (cnt > Height)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Cancelling the row and column change while a drag runs keeps the cursor cell from
		/// following the pointer.
		/// </summary>
		protected override void OnBeforeRowColChange(RangeEventArgs e)
		{
			if (mIsScrollTouchInCorso != ScrollBars.None)
			{
				e.Cancel = true;
			}

			base.OnBeforeRowColChange(e);
		}

		/// <summary>
		/// Ends any drag before the base handler processes the release.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			FineScrollTouch(new Point(e.X, e.Y));

			base.OnMouseUp(e);
		}

		/// <summary>
		/// Acts only if a drag is running: it resets the drag state and restores the selection mode
		/// and cursor. A release within the timeout starts the flick timer, with an interval
		/// shortened by the flick's speed.
		/// </summary>
		private void FineScrollTouch(Point p)
		{
			if (mIsScrollTouchInCorso != ScrollBars.None)
			{
				mDirezioneScrollTimer = mIsScrollTouchInCorso;

				mIsScrollTouchInCorso = ScrollBars.None;

				mPosizioneScrollTouch = Point.Empty;
				mRectScrollTouch = Rectangle.Empty;
				SelectionMode = mTempSelectionMode;
				Cursor = Cursors.Default;

				mFineScrollTouch = DateTime.Now;

				// A release reported exactly at (0, 0) is treated as having no position and never
				// starts a flick.
				if (p != Point.Empty)
				{
					var durataStrisciata = mFineScrollTouch - mInizioScrollTouch;

					if (mTimerStrisciate != null && durataStrisciata.TotalMilliseconds < mTimeoutAttivazioneScroll)
					{
						switch (mDirezioneScrollTimer)
						{
							case System.Windows.Forms.ScrollBars.Horizontal:
								mDistanzaScrollTouch = mPosizioneInizialeScrollTouch.X - p.X;
								break;
							case System.Windows.Forms.ScrollBars.Vertical:
								mDistanzaScrollTouch = mPosizioneInizialeScrollTouch.Y - p.Y;
								break;
							default:
								break;
						}

						mTimerStrisciate.Interval = DefaultIntervalTimerScroll;

						var pixelOrari = 100;
						// Speed factor: a vertical flick from y 300 to y 200 in 200 ms gives a
						// distance of 100 and a factor of 100 * 100 / 200 = 50, so the interval
						// becomes 100 - 50 = 50 ms.
						var fattoreQuantitativoDistanza = (Math.Abs(mDistanzaScrollTouch) * pixelOrari) / durataStrisciata.TotalMilliseconds;

						try
						{
							var intervalloDopoCalcolo = (mTimerStrisciate.Interval - (Convert.ToInt32(fattoreQuantitativoDistanza)));
							// Factors of 100 or more would give an interval of zero or less, so
							// the interval is clamped to 1 ms.
							if (intervalloDopoCalcolo <= 0)
							{
								intervalloDopoCalcolo = 1;
							}

							mTimerStrisciate.Interval = intervalloDopoCalcolo;
							mTimerStrisciate.Start();
						}
						catch (OverflowException)
						{
						}
					}
				}

				// The initial position is cleared only when a drag ends; OnMouseDown clears it on
				// every press as well.
				mPosizioneInizialeScrollTouch = Point.Empty;
			}
		}
		#endregion

		#region Selezione
		/// <summary>
		/// Indices outside 0..Rows.Count-1 are ignored; fixed rows are within range and can be
		/// written too.
		/// </summary>
		public void SelezionaRiga(int indice, bool selezionata)
		{
			if (indice >= 0 && indice < Rows.Count)
			{
				Rows[indice]["Selezionata"] = selezionata;
			}
		}

		/// <summary>
		/// Returns false for an index out of range or for a row whose Selezionata cell is null.
		/// </summary>
		public bool IsRigaSelezionata(int indice)
		{
			var res = false;
			if (indice >= 0 && indice < Rows.Count && Rows[indice]["Selezionata"] != null)
			{
				res = (bool)Rows[indice]["Selezionata"];
			}
			return res;
		}

		/// <summary>
		/// Rows are returned in grid order, which OnPaint relies on to take the first and last
		/// selected row as frame bounds.
		/// </summary>
		public List<Row> RigheSelezionate
		{
			get
			{
				var res = new List<Row>();

				foreach (Row r in Rows)
				{
					if (r["Selezionata"] != null && (bool)r["Selezionata"])
					{
						res.Add(r);
					}
				}

				return res;
			}
		}

		/// <summary>
		/// The mOggettoPelbeTia object must have been set by InizializzaGriglia before this is read.
		/// Rows with a null Id are never highlighted.
		/// </summary>
		public List<Row> RigheEvidenziate
		{
			get
			{
				var res = new List<Row>();

				foreach (Row r in Rows)
				{
					// Matches each row's Id against the planning object's highlighted ids; rows
					// come back in grid order, as OnPaint needs for grouping.
					if ((r["Id"] != null) && mOggettoPelbeTia.RigheEvidenziate.Contains((int)r["Id"]))
					{
						res.Add(r);
					}
				}

				return res;
			}
		}

		/// <summary>
		/// Binds the grid to its planning object, removes all data rows and registers the row
		/// styles. It must run before any painting or selection, since those read mOggettoPelbeTia.
		/// </summary>
		public void InizializzaGriglia(OggettoPelbeTia oggetto)
		{
			// Stored before the styles are built, since every font below comes from this object's
			// Renderer.
			mOggettoPelbeTia = oggetto;

			// Drops all data rows and keeps the fixed header rows.
			Rows.Count = Rows.Fixed;


			#region Stili

			// Styles added with a second name argument are based on that style and override only
			// the properties set afterwards.
			var stileRigaDaProdurre = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaDaProdurre);
			stileRigaDaProdurre.Font = mOggettoPelbeTia.Renderer.FontGrande;
			stileRigaDaProdurre.WordWrap = true;


			// AltroCentro and NoUscitaCorrente variants differ from DaProdurre only in font, fore
			// colour or background.
			Styles.Add(GrigliaOggettoPlanning.NomeStileRigaDaProdurreAltroCentro, GrigliaOggettoPlanning.NomeStileRigaDaProdurre).Font = mOggettoPelbeTia.Renderer.FontPiccolo;
			Styles.Add(GrigliaOggettoPlanning.NomeStileRigaDaProdurreEvidenziato, GrigliaOggettoPlanning.NomeStileRigaDaProdurre).ForeColor = Color.DodgerBlue;
			Styles.Add(GrigliaOggettoPlanning.NomeStileRigaDaProdurreSecondoPiano, GrigliaOggettoPlanning.NomeStileRigaDaProdurre).Font = mOggettoPelbeTia.Renderer.FontGrandeRegular;
			Styles.Add(GrigliaOggettoPlanning.NomeStileRigaDaProdurreNoUscitaCorrenteNoColore, GrigliaOggettoPlanning.NomeStileRigaDaProdurre).Font = mOggettoPelbeTia.Renderer.FontGrandeRegular;
			Styles.Add(GrigliaOggettoPlanning.NomeStileRigaDaProdurreEvidenziatoNoUscitaCorrenteNoColore, GrigliaOggettoPlanning.NomeStileRigaDaProdurre).Font = mOggettoPelbeTia.Renderer.FontGrandeRegular;
			Styles.Add(GrigliaOggettoPlanning.NomeStileRigaDaProdurreSecondoPianoNoUscitaCorrenteNoColore, GrigliaOggettoPlanning.NomeStileRigaDaProdurre).Font = mOggettoPelbeTia.Renderer.FontGrandeRegular;
			Styles.Add(GrigliaOggettoPlanning.NomeStileRigaDaProdurreNoUscitaCorrente, GrigliaOggettoPlanning.NomeStileRigaDaProdurre).BackColor = Color.FromArgb(0xe3, 0xe3, 0xe3);

			// UscitaSubito is based on DaProdurre but replaces its colours, alignment and font.
			var stileRigaUscitaSubito = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaUscitaSubito, GrigliaOggettoPlanning.NomeStileRigaDaProdurre);
			stileRigaUscitaSubito.BackColor = Color.FromArgb(0xff, 0x46, 0x46);
			stileRigaUscitaSubito.ForeColor = Color.White;
			stileRigaUscitaSubito.TextAlign = TextAlignEnum.CenterCenter;
			stileRigaUscitaSubito.Font = mOggettoPelbeTia.Renderer.FontGrandeRegular;

			// The NoUscitaCorrente variants share one background and a regular font.
			var stileRigaDaProdurreEvidenziatoNoUscitaCorrente = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaDaProdurreEvidenziatoNoUscitaCorrente, GrigliaOggettoPlanning.NomeStileRigaDaProdurre);
			stileRigaDaProdurreEvidenziatoNoUscitaCorrente.BackColor = Color.FromArgb(0xe3, 0xe3, 0xe3);
			stileRigaDaProdurreEvidenziatoNoUscitaCorrente.Font = mOggettoPelbeTia.Renderer.FontGrandeRegular;

			var stileRigaDaProdurreSecondoPianoNoUscitaCorrente = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaDaProdurreSecondoPianoNoUscitaCorrente, GrigliaOggettoPlanning.NomeStileRigaDaProdurre);
			stileRigaDaProdurreSecondoPianoNoUscitaCorrente.BackColor = Color.FromArgb(0xe3, 0xe3, 0xe3);
			stileRigaDaProdurreSecondoPianoNoUscitaCorrente.Font = mOggettoPelbeTia.Renderer.FontGrandeRegular;


			// RigaNuova is a root style, not derived from DaProdurre.
			var stileRigaNuova = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaNuova);
			stileRigaNuova.BackColor = Color.FromArgb(0xe3, 0xe3, 0xe3);
			stileRigaNuova.Font = mOggettoPelbeTia.Renderer.FontPiccoloCorsivo;
			stileRigaNuova.WordWrap = true;

			var stileRigaDaCancellare = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaDaCancellare);
			stileRigaDaCancellare.BackColor = Color.FromArgb(0xe3, 0xe3, 0xe3);
			stileRigaDaCancellare.Font = mOggettoPelbeTia.Renderer.FontPiccoloCorsivoBarrato;
			stileRigaDaCancellare.WordWrap = true;

			// Fatto is a root style, so FattoAltroCentro changes only its font.
			var stileRigaFatto = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaFatto);
			stileRigaFatto.BackColor = Color.FromArgb(0x74, 0xE8, 0x8C);
			stileRigaFatto.Font = mOggettoPelbeTia.Renderer.FontGrande;
			stileRigaFatto.WordWrap = true;

			Styles.Add(GrigliaOggettoPlanning.NomeStileRigaFattoAltroCentro, GrigliaOggettoPlanning.NomeStileRigaFatto).Font = mOggettoPelbeTia.Renderer.FontPiccolo;

			// InLavorazione and the styles derived from it share its background.
			var stileRigaInLavorazione = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaInLavorazione);
			stileRigaInLavorazione.BackColor = Color.FromArgb(0xFC, 0xE3, 0x55);
			stileRigaInLavorazione.Font = mOggettoPelbeTia.Renderer.FontGrande;
			stileRigaInLavorazione.WordWrap = true;

			Styles.Add(GrigliaOggettoPlanning.NomeStileRigaInLavorazioneAltroCentro, GrigliaOggettoPlanning.NomeStileRigaInLavorazione).Font = mOggettoPelbeTia.Renderer.FontPiccolo;

            var stileRigaUscitaInLavorazione = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaUscitaInLavorazione, GrigliaOggettoPlanning.NomeStileRigaInLavorazione);
            stileRigaUscitaInLavorazione.Font = mOggettoPelbeTia.Renderer.FontPiccolo;
            stileRigaUscitaInLavorazione.TextAlign = TextAlignEnum.CenterCenter;

			var stileStileRigaUscitaInLavorazioneAltroCentro = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaUscitaInLavorazioneAltroCentro, GrigliaOggettoPlanning.NomeStileRigaInLavorazioneAltroCentro);
            stileStileRigaUscitaInLavorazioneAltroCentro.Font = mOggettoPelbeTia.Renderer.FontPiccolo;
            stileStileRigaUscitaInLavorazioneAltroCentro.TextAlign = TextAlignEnum.CenterCenter;

            // Registers CentroInLavorazione on top of InLavorazione, with a small font and centred
            // text.
            var stileStileRigaCentroInLavorazioneAltroCentro = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaCentroInLavorazione, GrigliaOggettoPlanning.NomeStileRigaInLavorazione);
            stileStileRigaCentroInLavorazioneAltroCentro.Font = mOggettoPelbeTia.Renderer.FontPiccolo;
            stileStileRigaCentroInLavorazioneAltroCentro.TextAlign = TextAlignEnum.CenterCenter;

			var stileRigaCancellato = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaCancellato);
			stileRigaCancellato.Font = mOggettoPelbeTia.Renderer.FontGrandeBarrato;
			stileRigaCancellato.ForeColor = Color.FromArgb(0xFF, 0x46, 0x46);
			stileRigaCancellato.WordWrap = true;

			// The AltroCentro variant keeps the strikethrough but uses a smaller font and black
			// text instead of Cancellato's fore colour.
			var stileRigaCancellatoAltroCentro = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaCancellatoAltroCentro, GrigliaOggettoPlanning.NomeStileRigaCancellato);
			stileRigaCancellatoAltroCentro.Font = mOggettoPelbeTia.Renderer.FontPiccoloBarrato;
			stileRigaCancellatoAltroCentro.ForeColor = System.Drawing.Color.Black;
			stileRigaCancellatoAltroCentro.WordWrap = true;

			// Adds a background to Cancellato for deleted rows that fall outside the current
			// output.
			var stileRigaCancellatoNoUscitaCorrente = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaCancellatoNoUscitaCorrente, GrigliaOggettoPlanning.NomeStileRigaCancellato);
			stileRigaCancellatoNoUscitaCorrente.BackColor = Color.FromArgb(0xf0, 0xf0, 0xf0);

			var stileRigaUscitaDaProdurre = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaUscitaDaProdurre, GrigliaOggettoPlanning.NomeStileRigaDaProdurre);
			stileRigaUscitaDaProdurre.Font = mOggettoPelbeTia.Renderer.FontPiccolo;
			stileRigaUscitaDaProdurre.TextAlign = TextAlignEnum.CenterCenter;
			stileRigaUscitaDaProdurre.BackColor = Color.FromArgb(0xba, 0xdc, 0xff);

			// Based on UscitaDaProdurre, so group rows keep its small font and background and
			// change only the alignment.
			var stileRigaUscitaGruppo = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaGruppo, GrigliaOggettoPlanning.NomeStileRigaUscitaDaProdurre);
			stileRigaUscitaGruppo.TextAlign = TextAlignEnum.LeftCenter;

			var stileRigaUscitaNuova = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaUscitaNuova, GrigliaOggettoPlanning.NomeStileRigaNuova);
			stileRigaUscitaNuova.TextAlign = TextAlignEnum.CenterCenter;

			var stileRigaUscitaFatta = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaUscitaFatta, GrigliaOggettoPlanning.NomeStileRigaFatto);
			stileRigaUscitaFatta.Font = mOggettoPelbeTia.Renderer.FontPiccolo;
			stileRigaUscitaFatta.TextAlign = TextAlignEnum.CenterCenter;

			var stileRigaUscitaFattaAltroCentro = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaUscitaFattaAltroCentro, GrigliaOggettoPlanning.NomeStileRigaFattoAltroCentro);
			stileRigaUscitaFattaAltroCentro.Font = mOggettoPelbeTia.Renderer.FontPiccolo;
			stileRigaUscitaFattaAltroCentro.TextAlign = TextAlignEnum.CenterCenter;

			var stileRigaCentroNuovo = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaCentroNuovo, GrigliaOggettoPlanning.NomeStileRigaNuova);
			stileRigaCentroNuovo.TextAlign = TextAlignEnum.CenterCenter;

			var stileRigaCentroDaprodurre = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaCentroDaProdurre, GrigliaOggettoPlanning.NomeStileRigaDaProdurre);
			stileRigaCentroDaprodurre.Font = mOggettoPelbeTia.Renderer.FontPiccolo;
			stileRigaCentroDaprodurre.TextAlign = TextAlignEnum.CenterCenter;

			var stileRigaCentroFatto = Styles.Add(GrigliaOggettoPlanning.NomeStileRigaCentroFatto, GrigliaOggettoPlanning.NomeStileRigaFatto);
			stileRigaCentroFatto.Font = mOggettoPelbeTia.Renderer.FontPiccolo;
			stileRigaCentroFatto.TextAlign = TextAlignEnum.CenterCenter;

			#endregion

			// Owner draw makes OnOwnerDrawCell run for each cell. Built-in highlight, focus
			// rectangle and focus style are switched off because selection is shown by the frames
			// drawn in OnPaint.
			DrawMode = DrawModeEnum.OwnerDraw;
			HighLight = HighLightEnum.Never;
			FocusRect = FocusRectEnum.None;
			Styles.Focus.Clear();
		}

		/// <summary>
		/// Maps a row's state flags to one of the registered styles; it may return null, which
		/// callers must handle.
		/// </summary>
		public C1.Win.C1FlexGrid.CellStyle FromElementoToStile(int stato, string centroSecondario, bool isVariante, bool isUscita, bool isUscitaCorrente, bool isCentro, bool isComponente, EnumUscitaEvidenziata uscitaEvidenziata, bool isInLavorazione, bool visualizzaStatoRighe, bool isGruppo, int uscita)
		{
			CellStyle res = null;
			// With state display off, every row gets DaProdurre unless the uscita override below
			// applies.
			if (!visualizzaStatoRighe)
			{
				res = Styles[GrigliaOggettoPlanning.NomeStileRigaDaProdurre];
			}

			// This check precedes the state switch, so an uscita row whose uscita is 99 gets
			// UscitaSubito whether or not state display is on.
			if (isUscita && uscita == 99)
			{
				res = Styles[GrigliaOggettoPlanning.NomeStileRigaUscitaSubito];
			}
			else if (visualizzaStatoRighe)
			{
				switch (stato)
				{
					// For this state, plain element rows are shown as DaCancellare, while uscita
					// and centro rows get their Nuova styles.
					case (int)EnumStatoElementoDefinizioneGui.ConLetturainseritaMaNonproducibile:
						if (isUscita)
						{
							res = Styles[GrigliaOggettoPlanning.NomeStileRigaUscitaNuova];
						}
						else if (isCentro)
						{
							res = Styles[GrigliaOggettoPlanning.NomeStileRigaCentroNuovo];
						}
						else
						{
							res = Styles[GrigliaOggettoPlanning.NomeStileRigaDaCancellare];
						}
						break;
					// These two states share the Nuova styles for uscita, centro and plain rows.
					case (int)EnumStatoElementoDefinizioneGui.NonInventariale: //in attesa - Nuovo
					case (int)EnumStatoElementoDefinizioneGui.ProduzioneConcessa: //Nuovo
						if (isUscita)
						{
							res = Styles[GrigliaOggettoPlanning.NomeStileRigaUscitaNuova];
						}
						else if (isCentro)
						{
							res = Styles[GrigliaOggettoPlanning.NomeStileRigaCentroNuovo];
						}
						else
						{
							res = Styles[GrigliaOggettoPlanning.NomeStileRigaNuova];
						}
						break;
					// Order of tests: uscita first, then group, then centro, then plain element
					// rows split by centroSecondario.
					case (int)EnumStatoElementoDefinizioneGui.Daprodurre: //Da produrre
					case (int)EnumStatoElementoDefinizioneGui.DatiBaseParzialmenteConosciuti: //Da Produrre
						if (isUscita)
						{
							// An uscita other than the current one shows as in progress when
							// isInLavorazione is set, otherwise as Nuova.
							if (isUscitaCorrente)
							{
								res = Styles[GrigliaOggettoPlanning.NomeStileRigaUscitaDaProdurre];
							}
                            else if (isInLavorazione)
                            {
								res = Styles[GrigliaOggettoPlanning.NomeStileRigaUscitaInLavorazioneAltroCentro];
							}
							else
							{
								res = Styles[GrigliaOggettoPlanning.NomeStileRigaUscitaNuova];
							}
						}
						else if (isGruppo)
						{
							res = Styles[GrigliaOggettoPlanning.NomeStileRigaGruppo];
						}
						else if (isCentro)
						{
							if (isUscitaCorrente)
							{
								if (isInLavorazione)
								{
                                    res = Styles[GrigliaOggettoPlanning.NomeStileRigaCentroInLavorazione];
								}
								else
								{
									res = Styles[GrigliaOggettoPlanning.NomeStileRigaCentroDaProdurre];
								}
							}
							else
							{
								res = Styles[GrigliaOggettoPlanning.NomeStileRigaCentroNuovo];
							}

						}
						else
						{
							// An empty centroSecondario selects the non-AltroCentro styles; any
							// other value selects the AltroCentro or Nuova ones below.
							if (string.IsNullOrEmpty(centroSecondario))
							{
								// Work in progress takes precedence over the variant and component
								// distinctions.
								if (isInLavorazione)
								{
									res = Styles[GrigliaOggettoPlanning.NomeStileRigaInLavorazione];
								}
								else if (isUscitaCorrente)
								{
									if (isVariante)
									{
										res = Styles[GrigliaOggettoPlanning.NomeStileRigaDaProdurreEvidenziato];
									}
									else if (isComponente)
									{
										res = Styles[GrigliaOggettoPlanning.NomeStileRigaDaProdurreSecondoPiano];
									}
									else
									{
										res = Styles[GrigliaOggettoPlanning.NomeStileRigaDaProdurre];
									}
								}
								else
								{
									// Rows outside the current output change style only for All or
									// Selected; with any other uscitaEvidenziata value, res stays
									// null.
									if (uscitaEvidenziata == EnumUscitaEvidenziata.All)
									{
										if (isVariante)
										{
											res = Styles[GrigliaOggettoPlanning.NomeStileRigaDaProdurreEvidenziatoNoUscitaCorrenteNoColore];
										}
										else if (isComponente)
										{
											res = Styles[GrigliaOggettoPlanning.NomeStileRigaDaProdurreSecondoPianoNoUscitaCorrenteNoColore];
										}
										else
										{
											res = Styles[GrigliaOggettoPlanning.NomeStileRigaDaProdurreNoUscitaCorrenteNoColore];
										}
									}
									else if (uscitaEvidenziata == EnumUscitaEvidenziata.Selected)
									{
										if (isVariante)
										{
											res = Styles[GrigliaOggettoPlanning.NomeStileRigaDaProdurreEvidenziatoNoUscitaCorrente];
										}
										else if (isComponente)
										{
											res = Styles[GrigliaOggettoPlanning.NomeStileRigaDaProdurreSecondoPianoNoUscitaCorrente];
										}
										else
										{
											res = Styles[GrigliaOggettoPlanning.NomeStileRigaDaProdurreNoUscitaCorrente];
										}
									}
								}
							}
							else
							{
								if (isInLavorazione)
								{
									res = Styles[GrigliaOggettoPlanning.NomeStileRigaInLavorazioneAltroCentro];
								}
								else if (isUscitaCorrente)
								{
									res = Styles[GrigliaOggettoPlanning.NomeStileRigaDaProdurreAltroCentro];
								}
								else
								{
									res = Styles[GrigliaOggettoPlanning.NomeStileRigaNuova];
								}
							}

						}
						break;
					// Delivered rows split by kind, and plain and uscita rows also by whether
					// centroSecondario is empty.
					case (int)EnumStatoElementoDefinizioneGui.Consegnato: //Consegnato
						if (isUscita)
						{
							if (string.IsNullOrEmpty(centroSecondario))
							{
								res = Styles[GrigliaOggettoPlanning.NomeStileRigaUscitaFatta];
							}
							else
							{
								res = Styles[GrigliaOggettoPlanning.NomeStileRigaUscitaFattaAltroCentro];
							}
						}
						else if (isCentro)
						{
							res = Styles[GrigliaOggettoPlanning.NomeStileRigaCentroFatto];
						}
						else
						{
							if (string.IsNullOrEmpty(centroSecondario))
							{
								res = Styles[GrigliaOggettoPlanning.NomeStileRigaFatto];
							}
							else
							{
								res = Styles[GrigliaOggettoPlanning.NomeStileRigaFattoAltroCentro];
							}
						}
						break;
					case (int)EnumStatoElementoDefinizioneGui.Cancellato: //Cancellato
						// Deleted uscita and centro rows reuse the DaProdurre-family styles; only
						// plain element rows are struck through.
						if (isUscita)
						{
							res = Styles[GrigliaOggettoPlanning.NomeStileRigaUscitaDaProdurre];
						}
						else if (isCentro)
						{
							res = Styles[GrigliaOggettoPlanning.NomeStileRigaCentroDaProdurre];
						}
						else
						{
							if (string.IsNullOrEmpty(centroSecondario))
							{
								// Deleted rows keep the plain Cancellato look when they belong to
								// the current output or when all outputs are highlighted.
								if (isUscitaCorrente || uscitaEvidenziata == EnumUscitaEvidenziata.All)
								{
									res = Styles[GrigliaOggettoPlanning.NomeStileRigaCancellato];
								}
								else
								{
									res = Styles[GrigliaOggettoPlanning.NomeStileRigaCancellatoNoUscitaCorrente];
								}
							}
							else
							{
								res = Styles[GrigliaOggettoPlanning.NomeStileRigaCancellatoAltroCentro];
							}
						}
						break;
					default:
						// Any state not listed yields null, even though state display is on.
						res = null;
						break;

				}
			}

			return res;
		}
		#endregion

		/// <summary>
		/// Selection and highlight frames are drawn after the base paint, so they sit on top of the
		/// cells. Nothing is drawn in the designer, because mOggettoPelbeTia is unset there.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (DesignMode) return;

			// Frames are drawn only while Selezionato is true; highlight frames below are drawn
			// regardless.
			if (Selezionato)
			{
				List<Rectangle> rettangoliDaDisegnare = new List<Rectangle>();
                // Total selection draws one frame around the whole control, inset by 2 pixels.
                if (mOggettoPelbeTia.SelezioneTotale)
				{
					Rectangle r = Rectangle.Empty;
					r = new Rectangle(0, 0, Width, Height);
					r.Inflate(-2, -2);
					rettangoliDaDisegnare.Add(r);
				}
				else
				{
					var righeDaSelezionare = RigheSelezionate;
					if (righeDaSelezionare.Count > 0)
					{
                        if (mOggettoPelbeTia.SelezioneMultipla)
						{
							// Rows are grouped by Id, and each group's first and last rows bound
							// one frame. Selected rows 3 and 9 with the same Id give a single
							// frame over rows 3 to 9, including the rows in between. Rows with a
							// null Id form one group of their own.
							var righeSelezionateMultiple = righeDaSelezionare.GroupBy(x => x["Id"]);
							foreach (var gruppoRiga in righeSelezionateMultiple)
							{
								Row rigaPartenza, rigaFine;

								if (gruppoRiga.Count() > 1)
								{
									rigaPartenza = gruppoRiga.First();
									rigaFine = gruppoRiga.Last();
								}
								else
								{
									rigaPartenza = gruppoRiga.First();
									rigaFine = rigaPartenza;
								}

								Rectangle r = Rectangle.Empty;

								Rectangle rp = GetCellRect(rigaPartenza.Index, LeftCol);
								Rectangle rf = GetCellRect(rigaFine.Index, RightCol);
								r = new Rectangle(rp.Left, rp.Top, rf.Right - rp.Left, rf.Bottom - rp.Top);
								// Shrinking by 2 horizontally and 3 vertically keeps the 4-pixel
								// pen inside the covered cells.
								r.Inflate(-2, -3);
								rettangoliDaDisegnare.Add(r);
							}
						}
						else
						{
							// Without multiple selection, one frame runs from the first to the
							// last selected row, covering any unselected rows between them.
							Rectangle r = Rectangle.Empty;
							Rectangle rp = GetCellRect(righeDaSelezionare[0].Index, LeftCol);
							Rectangle rf = GetCellRect(righeDaSelezionare[righeDaSelezionare.Count - 1].Index, RightCol);
							r = new Rectangle(rp.Left, rp.Top, rf.Right - rp.Left, rf.Bottom - rp.Top);
							r.Inflate(-2, -3);
							rettangoliDaDisegnare.Add(r);
						}
					}
				}

				foreach (Rectangle r in rettangoliDaDisegnare)
				{
					using (Pen pen = new Pen(Brushes.DodgerBlue, 4))
					{
						e.Graphics.DrawRectangle(pen, r);
					}
				}
			}

            // Highlight frames are drawn after the selection frames, so they lie on top where the
            // two overlap; Light uses a different brush from the other non-No values.
            if (mOggettoPelbeTia.EvidenziazioneRigheUguali != EnumEvidenziazioneRigheUguali.No)
			{
				foreach (var gruppoRiga in RigheEvidenziate.GroupBy(x => x["Id"]))
				{
					Row rigaPartenza, rigaFine;

					if (gruppoRiga.Count() > 1)
					{
						rigaPartenza = gruppoRiga.First();
						rigaFine = gruppoRiga.Last();
					}
					else
					{
						rigaPartenza = gruppoRiga.First();
						rigaFine = rigaPartenza;
					}

					Rectangle r = Rectangle.Empty;

					Rectangle rp = GetCellRect(rigaPartenza.Index, LeftCol);
					Rectangle rf = GetCellRect(rigaFine.Index, RightCol);
					r = new Rectangle(rp.Left, rp.Top, rf.Right - rp.Left, rf.Bottom - rp.Top);
					r.Inflate(-2, -3);

					Brush pennello = Brushes.Gainsboro;
                    if (mOggettoPelbeTia.EvidenziazioneRigheUguali == EnumEvidenziazioneRigheUguali.Light)
					{
						pennello = Brushes.LightSalmon;
					}

					using (Pen pen = new Pen(pennello, 4))
					{
						e.Graphics.DrawRectangle(pen, r);
					}
				}
			}

		}

		/// <summary>
		/// Any press clears total selection. Only a press on a data row while Redraw is on changes
		/// the selection, and Redraw is kept off in between so the many row writes repaint once.
		/// </summary>
		protected override void OnBeforeMouseDown(BeforeMouseDownEventArgs e)
		{
			base.OnBeforeMouseDown(e);

            mOggettoPelbeTia.SelezioneTotale = false;

			// HitTest without arguments uses the current pointer position.
			var ht = HitTest();
			var riga = ht.Row;
			if (riga >= Rows.Fixed && Redraw)
			{
				Redraw = false;

				// TipoRiga and Stato are cast directly, so every data row must carry both values.
				var tipoRiga = (TipoRiga)Rows[riga]["TipoRiga"];
				object idSelezione = null;
				var stato = (int)Rows[riga]["Stato"];
				// A row with a non-empty CentroProduzione is skipped unless the planning object
				// allows selecting other centres.
				if (!(Rows[riga]["CentroProduzione"] != null && !string.IsNullOrEmpty((string)Rows[riga]["CentroProduzione"]) && !mOggettoPelbeTia.ConsentiSelezioneAltriCentri))
				{
                    // Only these Stato values can be selected; value 2 also needs
                    // ConsentiSelezioneConsegnati.
                    if (stato == 3 || stato == 1 || stato == 0 || (stato == 2 && mOggettoPelbeTia.ConsentiSelezioneConsegnati) || stato == 7)
					{
                        switch (mOggettoPelbeTia.ModSelezione)
						{
                            // Uscite mode always selects by the row's Uscita value, whatever the
                            // row's own type.
                            case ModSelezione.Uscite:
								tipoRiga = TipoRiga.Uscita;
								idSelezione = (int)Rows[riga]["Uscita"];
								break;
                            case ModSelezione.Comanda:
								// Comanda mode only clears this grid's selection; idSelezione
								// stays null, so nothing new is selected or propagated.
								ResetSelezione();
								break;
							case ControlloPelbeTia.ModSelezione.Completa:
							default:
								{
									//Uscita/IntestazioneComposto/Elemento
									switch (tipoRiga)
									{
										case TipoRiga.Elemento:
										case TipoRiga.Variante:
										case TipoRiga.VarianteEvidenziata:
											if (Rows[riga]["Id"] != DBNull.Value && Rows[riga]["Id"] != null)
											{
												idSelezione = (int)Rows[riga]["Id"];
											}
											break;
										case TipoRiga.Uscita:
											if (Rows[riga]["Uscita"] != DBNull.Value && Rows[riga]["Uscita"] != null)
											{
												idSelezione = (int)Rows[riga]["Uscita"];
											}
											break;
										case TipoRiga.IntestazioneComposto:
											if (Rows[riga]["ElementoCompostoPadre"] != DBNull.Value && Rows[riga]["ElementoCompostoPadre"] != null)
											{
												// Composite headers are identified by a string,
												// unlike the integer ids of the other row types.
												idSelezione = (string)Rows[riga]["ElementoCompostoPadre"];
											}
											break;
										default:
									break;
									}
								}
							break;
						}

						if (idSelezione != null)
						{
							int id;
							// In multiple selection, if focus is on the planning control but not
							// on this grid, this grid's old selection is cleared before the new
							// one is added.
							if (!ContainsFocus && mOggettoPelbeTia.SelezioneMultipla)
							{
								var controllo = mOggettoPelbeTia.Planning as Control;
								if (controllo != null && controllo.ContainsFocus)
								{
									ResetSelezione();
								}
							}

							// The selection goes ahead only if the id reads as an integer, so a
							// composite header whose ElementoCompostoPadre is "12" is selected,
							// but one whose value is "A12" is not.
							if (int.TryParse(idSelezione.ToString(), out id))
							{
								// Passing the inverse of the current uscita state makes a second
								// click on the same uscita deselect it; only the Uscita branch of
								// SelezionaRighe uses this flag.
								var fSelezioneUscita = !IsUscitaSelezionata(id);
								SelezionaRighe(tipoRiga, idSelezione, mOggettoPelbeTia.SelezioneMultipla, fSelezioneUscita);
								AggiornaSelezioneOggettiPrecedenti(mOggettoPelbeTia, tipoRiga, idSelezione, mOggettoPelbeTia.SelezioneMultipla, fSelezioneUscita);
								AggiornaSelezioneOggettiSuccessivi(mOggettoPelbeTia, tipoRiga, idSelezione, mOggettoPelbeTia.SelezioneMultipla, fSelezioneUscita);
							}
						}
					}
				}
				// Redraw is restored only inside this branch, where it was turned off.
				Redraw = true;
			}

			// This grid and its immediate neighbours are repainted, since the selection may have
			// changed in each of them.
			Invalidate();

			if (mOggettoPelbeTia.OggettoPrecedente != null)
			{
				mOggettoPelbeTia.OggettoPrecedente.Invalidate(true);
			}

			if (mOggettoPelbeTia.OggettoSuccessivo != null)
			{
				mOggettoPelbeTia.OggettoSuccessivo.Invalidate(true);
			}
		}

		/// <summary>
		/// Aggiorna ricorsivamente la selezione dei precedenti (assieme alla selezione di questo
		/// controllo) per far in modo di avere un'evidenziazione coerente della selezione multipla
		/// </summary>
        private void AggiornaSelezioneOggettiPrecedenti(OggettoPelbeTia oggetto, OggettoPelbeTia.TipoRiga tipoRiga, object idSelezione, bool selezioneMultipla, bool isUscitaSelezionata)
		{
			// The recursion follows OggettoPrecedente until it is null, and each grid reached
			// raises its own SelezioneModificata.
			var p = oggetto.OggettoPrecedente;
			if (p != null)
			{
                p.Griglia.SelezionaRighe(tipoRiga, idSelezione, selezioneMultipla, isUscitaSelezionata);
				AggiornaSelezioneOggettiPrecedenti(p, tipoRiga, idSelezione, selezioneMultipla, isUscitaSelezionata);
			}
		}

        /// <summary>
        /// Same walk as for the previous objects, forward through OggettoSuccessivo until it is
        /// null.
        /// </summary>
        private void AggiornaSelezioneOggettiSuccessivi(OggettoPelbeTia oggetto, OggettoPelbeTia.TipoRiga tipoRiga, object idSelezione, bool selezioneMultipla, bool isUscitaSelezionata)
		{
			var s = oggetto.OggettoSuccessivo;
			if (s != null)
			{
                s.Griglia.SelezionaRighe(tipoRiga, idSelezione, selezioneMultipla, isUscitaSelezionata);
				AggiornaSelezioneOggettiSuccessivi(s, tipoRiga, idSelezione, selezioneMultipla, isUscitaSelezionata);
			}
		}

		/// <summary>
		/// Clears every row, fixed rows included, without raising SelezioneModificata.
		/// </summary>
		public void ResetSelezione()
		{
			for (int r = 0; r < Rows.Count; r++)
			{
				SelezionaRiga(r, false);
			}
		}

		/// <summary>
		/// Selects exactly the rows whose Id is in listaId and clears all others; a null list
		/// clears everything. No event is raised.
		/// </summary>
		public void SelezionaRighe(int[] listaId)
		{
			for (int r = 0; r < Rows.Count; r++)
			{
				if (Rows[r]["Id"] != DBNull.Value && Rows[r]["Id"] != null)
				{
					int id = (int)Rows[r]["Id"];
					if (listaId != null && listaId.Contains(id))
					{
						SelezionaRiga(r, true);
					}
					else
					{
						SelezionaRiga(r, false);
					}
				}
				else
				{
					SelezionaRiga(r, false);
				}
			}

		}

        /// <summary>
        /// For element types, multiple selection toggles the rows with the matching Id and leaves
        /// other rows with an Id unchanged, while single selection keeps only the matching rows. In
        /// both cases, rows without an Id are cleared.
        /// </summary>
        public void SelezionaRighe(OggettoPelbeTia.TipoRiga tipoSelezione, object idSelezione, bool selezioneMultipla, bool selezionaUscita, bool notificaSelezione = true)
		{
			switch (tipoSelezione)
			{
				case TipoRiga.Elemento:
				case TipoRiga.Variante:
				case TipoRiga.VarianteEvidenziata:
					for (int r = 0; r < Rows.Count; r++)
					{
						if (selezioneMultipla)
						{
							if (Rows[r]["Id"] != DBNull.Value && Rows[r]["Id"] != null)
							{
								int id = (int)Rows[r]["Id"];
								// idSelezione must be a boxed int for these types, or the cast
								// fails.
								if ((int)idSelezione == id)
								{
									if (IsRigaSelezionata(r) && selezioneMultipla)
									{
										SelezionaRiga(r, false);
									}
									else
									{
										SelezionaRiga(r, true);
									}
								}

							}
							else
							{
								SelezionaRiga(r, false);
							}
						}
						else
						{
							if (Rows[r]["Id"] != DBNull.Value && Rows[r]["Id"] != null)
							{
								int id = (int)Rows[r]["Id"];
								if ((int)idSelezione == id)
								{
									SelezionaRiga(r, true);
								}
								else
								{
									SelezionaRiga(r, false);
								}
							}
							else
							{
								SelezionaRiga(r, false);
							}
						}
					}
					break;
				case TipoRiga.Uscita:
					// Uscita selection is delegated; the selezionaUscita flag decides whether the
					// matching rows are set or cleared.
					SelezionaUscita((int)idSelezione, selezionaUscita);
					break;
				case TipoRiga.IntestazioneComposto:
					// Composite headers are matched by string equality on ElementoCompostoPadre;
					// every other row is cleared.
					for (int r = 0; r < Rows.Count; r++)
					{
						if (Rows[r]["ElementoCompostoPadre"] != DBNull.Value && Rows[r]["ElementoCompostoPadre"] != null)
						{
							string id = (string)Rows[r]["ElementoCompostoPadre"];
							if ((string)idSelezione == id)
							{
								SelezionaRiga(r, true);
							}
							else
							{
								SelezionaRiga(r, false);
							}
						}
						else
						{
							SelezionaRiga(r, false);
						}
					}
					break;
				default:
					break;
			}

			// The event is raised even for row types the switch ignores.
			if (notificaSelezione)
			{
				OnSelezioneModificata(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Selects the rows whose Uscita matches and whose CentroProduzione is empty; a Stato of 2
		/// is left cleared unless ConsentiSelezioneConsegnati is set. All other rows are cleared.
		/// </summary>
		private void SelezionaUscita(int idSelezione, bool seleziona)
		{
			for (int r = 0; r < Rows.Count; r++)
			{
				if (Rows[r]["Uscita"] != DBNull.Value && Rows[r]["Uscita"] != null)
				{
					var uscita = (int)Rows[r]["Uscita"];
					var stato = (int)Rows[r]["Stato"];
					var centroSecondario = (string)Rows[r]["CentroProduzione"];

					if (idSelezione == uscita && string.IsNullOrEmpty(centroSecondario))
					{
						if (stato != 2 || mOggettoPelbeTia.ConsentiSelezioneConsegnati)
						{
							SelezionaRiga(r, seleziona);
						}
						else
						{
							SelezionaRiga(r, false);
						}
					}
					else
					{
						SelezionaRiga(r, false);
					}
				}
				else
				{
					SelezionaRiga(r, false);
				}
			}
		}

		/// <summary>
		/// Searches this grid's Uscita rows for the id and, if none match, moves back through the
		/// previous objects' grids. It returns false when no grid in the chain has that uscita.
		/// </summary>
		private bool IsUscitaSelezionata(int idSelezione)
		{
			var res = false;
			bool esegui = true;
			GrigliaOggettoPlanning g = this;
			do
			{
				for (int r = g.Rows.Fixed; r < g.Rows.Count; r++)
				{
					if ((TipoRiga)g.Rows[r]["TipoRiga"] == TipoRiga.Uscita)
					{
						var uscita = (int)g.Rows[r]["Uscita"];
						if (idSelezione == uscita)
						{
							// The search stops at the first grid holding the uscita, but scans
							// that grid to the end, so the last matching row decides the result.
							esegui = false;
							res = g.IsRigaSelezionata(r);
						}
					}
				}

				if (esegui)
				{
                    if (g.mOggettoPelbeTia.OggettoPrecedente != null)
					{
                        g = g.mOggettoPelbeTia.OggettoPrecedente.Griglia;
					}
					else
					{
						esegui = false;
					}
				}
			} while (esegui);


			return res;
		}

		/// <summary>
		/// Fixed rows use the default drawing. Data cells go through several passes in order: an
		/// image substitution, an indented grouped description, summary backgrounds and a variant
		/// label. The base call follows, then badges.
		/// </summary>
		protected override void OnOwnerDrawCell(OwnerDrawCellEventArgs e)
		{

			if (e.Row < Rows.Fixed)
			{
				base.OnOwnerDrawCell(e);
				return;
			}

			var stato = (int)this[e.Row, "Stato"];
			var disegnoTestoGiaEseguito = false;
            

			// A cell whose text is "FaxMessage" is drawn with the image stored for the row's Id,
			// scaled and with white made transparent. Without a stored image, the text is left as
			// it is.
			if (e.Text.Equals("FaxMessage"))
			{
				int idUscita = (int)this[e.Row, "Id"];
				if (DizImmagini.ContainsKey(idUscita))
				{
					var ms = new MemoryStream(DizImmagini[idUscita]);
					e.Style.ImageAlign = ImageAlignEnum.Scale;
					var imm = (Bitmap)Image.FromStream(ms);
					if (imm != null)
					{
						imm.MakeTransparent(Color.White);
					}
					e.Image = imm;
					e.Text = string.Empty;
					// The image is drawn before it and its stream are disposed; the cell is then
					// marked as handled.
					e.DrawCell();
					imm.Dispose();
					ms.Dispose();
					disegnoTestoGiaEseguito = true;
					e.Handled = true;
				}
			}

			// Descrizione cells of grouped composites get the background and border from DrawCell.
			// Their trimmed text is drawn 20 pixels in from the left edge.
			if (e.Col == Cols["Descrizione"].Index && this[e.Row, "CompostoRaggruppato"] != null && (bool)this[e.Row, "CompostoRaggruppato"])
			{
				string disegnaTesto = e.Text.Trim();

				Rectangle rb = new Rectangle(e.Bounds.Left + 20, e.Bounds.Top, e.Bounds.Width - 20, e.Bounds.Height);

				e.DrawCell(DrawCellFlags.Background | DrawCellFlags.Border);

				StringFormat sf = new StringFormat();
				sf.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
				using (Brush pennello = new SolidBrush(e.Style.ForeColor))
				{
					e.Graphics.DrawString(disegnaTesto, e.Style.Font, pennello, rb, sf);
				}
				sf.Dispose();
				disegnoTestoGiaEseguito = true;
			}


			var tipoRiga = (TipoRiga)Rows[e.Row]["TipoRiga"];
			switch (tipoRiga)
			{
				case TipoRiga.GruppoRiepilogo:
					break;
				case TipoRiga.Uscita:
					break;
				default:
					// Outside group summary and uscita rows, the three summary columns get fixed
					// backgrounds, and only the border and content are drawn over them.
					if (e.Col == Cols["RiepNumPezziInLav"].Index)
					{
						using (var pennello = new SolidBrush(mOggettoPelbeTia.Renderer.ColoreStatoElementoInLavorazione))
						{
							e.Graphics.FillRectangle(pennello, e.Bounds);
						}
						e.DrawCell(DrawCellFlags.Border | DrawCellFlags.Content);
					}

					if (e.Col == Cols["RiepNumPezziNonInv"].Index)
					{
						using (var pennello = new SolidBrush(Color.FromArgb(227, 227, 227)))
						{
							e.Graphics.FillRectangle(pennello, e.Bounds);
						}
						e.DrawCell(DrawCellFlags.Border | DrawCellFlags.Content);
					}

					if (e.Col == Cols["RiepNumPezziCons"].Index)
					{
						using (var pennello = new SolidBrush(mOggettoPelbeTia.Renderer.ColoreStatoElementoConsegnato))
						{
							e.Graphics.FillRectangle(pennello, e.Bounds);
						}
						e.DrawCell(DrawCellFlags.Border | DrawCellFlags.Content);
					}
					break;
			}



			// Descrizione cells of highlighted variants get a coloured label as wide as the
			// measured text, 4 pixels below the top and 2 above the bottom, with the text in
			// white.
			if (tipoRiga == TipoRiga.VarianteEvidenziata && e.Col == Cols["Descrizione"].Index)
			{
				e.DrawCell(DrawCellFlags.Background | DrawCellFlags.Border);
				SizeF sSize = e.Graphics.MeasureString(e.Text, e.Style.Font);
				RectangleF r = new RectangleF(
						e.Bounds.X,
						e.Bounds.Y + 4,
						sSize.Width,
						e.Bounds.Height - 6);
				using (var pennello = new SolidBrush(Color.FromArgb(0xff, 0x46, 0x46)))
				{
					e.Graphics.FillRectangle(pennello, r);
				}
				var coloreFont = e.Style.ForeColor;
				e.Style.ForeColor = Color.White;
				e.DrawCell(DrawCellFlags.Content);
				// The original fore colour is put back so the change does not outlive this cell.
				e.Style.ForeColor = coloreFont;
			}

			// The base call raises OwnerDrawCell for any outside handlers after the drawing above.
			base.OnOwnerDrawCell(e);

            if (mOggettoPelbeTia.VisualizzaStatoRighe)
			{
				// Selected Descrizione cells in the Daprodurre state get a quantity badge in the
				// bottom-right corner. With AltezzaRighe 30 and cell bounds ending at right 200
				// and bottom 60, the square (170, 30, 30, 30) shrinks to (175, 36, 20, 18).
				if (Selezionato && IsRigaSelezionata(e.Row) && Cols["Descrizione"].Index == e.Col && this[e.Row, "IdElemento"] != null && this[e.Row, "NumPezzi"] != null && this[e.Row, "Stato"] != null && (int)this[e.Row, "Stato"] == (int)EnumStatoElementoDefinizioneGui.Daprodurre)
				{
					RichiestaQuantitaEventArgs args = new RichiestaQuantitaEventArgs(this, (int)this[e.Row, "IdElemento"]);
					OnRichiestaQuantitaEventArgs(args);

					// The cell is drawn first unless an earlier pass has already drawn its text.
					if (!disegnoTestoGiaEseguito)
					{
						e.DrawCell();
					}

					Rectangle r = new Rectangle(e.Bounds.Right - (mOggettoPelbeTia.Renderer.AltezzaRighe), e.Bounds.Bottom - mOggettoPelbeTia.Renderer.AltezzaRighe, mOggettoPelbeTia.Renderer.AltezzaRighe, mOggettoPelbeTia.Renderer.AltezzaRighe);
					r.Inflate(-5, -6);
					e.Graphics.FillRectangle(Brushes.DodgerBlue, r);
					e.Graphics.DrawString(args.Quantita.ToString(), mOggettoPelbeTia.Renderer.FontPiccoloEvidenziato, Brushes.White, r, mStringFormat);

					e.Handled = true;
				}

				// When the row's DataRow has a NumPezziAgg value, it is shown in a red box on the
				// NumPezzi cell. With AltezzaRighe 30 and bounds right 200, top 40 and height 30,
				// the box (186, 40, 23, 30) shrinks to (191, 46, 13, 18).
				if (Cols["NumPezzi"].Index == e.Col && Rows[e.Row].UserData != null && ((DataRow)Rows[e.Row].UserData)["NumPezziAgg"] != System.DBNull.Value)
				{

					e.DrawCell();

					string disegnaTesto = ((DataRow)Rows[e.Row].UserData)["NumPezziAgg"].ToString();

					int dim = mOggettoPelbeTia.Renderer.AltezzaRighe;
					Rectangle r = new Rectangle(e.Bounds.Right - dim + 16, e.Bounds.Top + ((e.Bounds.Height - dim) / 2), dim - 7, dim);
					r.Inflate(-5, -6);
					e.Graphics.FillRectangle(Brushes.Red, r);
					e.Graphics.DrawString(disegnaTesto, mOggettoPelbeTia.Renderer.FontPiccoloEvidenziato, Brushes.White, r, mStringFormat);

					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Repaints on leaving, since the frames and badges depend on selection state that other
		/// grids may change.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);

			Invalidate();
		}

		/// <summary>
		/// Repaints on entering, for the same reason as on leaving.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);

			Invalidate();
		}

		/// <summary>
		/// Set from outside; it gates the selection frames in OnPaint and the quantity badge in
		/// OnOwnerDrawCell.
		/// </summary>
		public bool Selezionato { get; set; }

		private void DisegnaTestoCella(OwnerDrawCellEventArgs e, int stato, StringFormat sf)
		{
			if (stato == (int)EnumStatoElementoDefinizioneGui.Cancellato)
			{
				e.DrawCell(DrawCellFlags.Content);
				Point p1 = new Point(e.Bounds.Left, e.Bounds.Top + (e.Bounds.Height / 2));
				Point p2 = new Point(e.Bounds.Left + e.Bounds.Width, e.Bounds.Top + (e.Bounds.Height / 2));
				e.Graphics.DrawLine(Pens.Black, p1, p2);
			}
			else
			{
				e.DrawCell();
			}

		}

		#region strisciate
		/// <summary>
		/// The base grid sees only the messages that IsMessaggioPermesso lets through; the rest are
		/// dropped.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			//gestione delle strisciate
			if (IsMessaggioPermesso(m)) { base.WndProc(ref m); }
		}

		/// <summary>
		/// Returns false only when IsBloccato is set and
		/// Utility.MetodiComuni.IsMessaggioInterazione flags the message.
		/// </summary>
		public bool IsMessaggioPermesso(Message m)
		{
			if (IsBloccato && Utility.MetodiComuni.IsMessaggioInterazione(m))
				return false;
			else
				return true;
		}

		#endregion

	}
}
