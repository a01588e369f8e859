/*
 * Draws the header strip of a planning item as a WinForms panel and turns clicks on it into
 * area-specific events. The item data comes from the OggettoPelbeTia passed to
 * InizializzaIntestazione: its Testata row supplies texts, flags and the send time, and its
 * Renderer supplies fonts and state colours. OnPaint first lays out up to five rectangles
 * according to the header type and size, then paints them and leaves them in fields. OnMouseClick
 * hit-tests those same fields, so click areas follow the layout of the last paint. Two
 * waiting-time thresholds colour the elapsed-minutes box green, orange or red.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Data;
using System.Linq;
using ComFacadeGUI.FacadeComune;

namespace TipiGui.PelbeTia
{
	/// <summary>
	/// Carries which header area was clicked to ClickIntestazione handlers.
	/// </summary>
	public class ClickIntestazioneEventArgs : EventArgs
	{
		public AreaIntestazione Area;

		public ClickIntestazioneEventArgs(AreaIntestazione areaIntestazione)
		{
			Area = areaIntestazione;
		}
	}

    public class IntestazioneOggettoPlanning : Panel
	{

		/// <summary>
		/// Background of the table box; OnPaint assigns it only for take-away rows and in
		/// ProgressoTavoli mode when only headers are shown, and the field keeps the last colour
		/// assigned across later paints.
		/// </summary>
		private Color mColoreSfondoTavolo = Color.FromArgb(100, 118, 135);
		private Color mColoreSfondoInfo = Color.FromArgb(227, 227, 227);
		/// <summary>
		/// Both formats are replaced in the constructor; sfOra is a clone of sfTavolo so OnPaint
		/// can change its LineAlignment without moving the other centred texts.
		/// </summary>
		private StringFormat sfTavolo = StringFormat.GenericDefault;
		private StringFormat sfOra = StringFormat.GenericDefault;
		private DataRow mTestata = null;
		/// <summary>
		/// Layout rectangles computed by OnPaint and read back by OnMouseClick; an empty rectangle
		/// marks an area absent from the current layout and is skipped both when painting and when
		/// hit-testing.
		/// </summary>
		private Rectangle mRectNotifiche = Rectangle.Empty;
		private Rectangle mRectTesto = Rectangle.Empty;
		private Rectangle mRectOra = Rectangle.Empty;
		private Rectangle mRectInfo = Rectangle.Empty;
		private Rectangle mRectStato = Rectangle.Empty;

		/// <summary>
		/// Waiting-time thresholds in minutes, where 0 disables that threshold; Soglia2 is tested
		/// first, so orange appears only for minutes above Soglia1 but not above Soglia2.
		/// </summary>
		private int mSoglia1TempoAttesa;
		private int mSoglia2TempoAttesa;
		private OggettoPelbeTia mOggettoPelbeTia;

		/// <summary>
		/// While true, the state area keeps the neutral info colour instead of the state colour, so
		/// alternating it between repaints makes that area flash.
		/// </summary>
		public bool IsBlink { get; set; }

		public event ClickIntestazioneEventHandler ClickIntestazione;
		public event System.EventHandler ClickSeleziona;
		public event System.EventHandler ClickId;

		public IntestazioneOggettoPlanning()
		{
			sfTavolo = new StringFormat();
			sfTavolo.Alignment = StringAlignment.Center;
			sfTavolo.LineAlignment = StringAlignment.Center;

			sfOra = (StringFormat)sfTavolo.Clone();
			sfOra.FormatFlags = StringFormatFlags.NoWrap;
		}

		protected virtual void OnClickIntestazione(ClickIntestazioneEventArgs e)
		{
			if (ClickIntestazione != null)
			{
				ClickIntestazione(this, e);
			}
		}

		public int Soglia1TempoAttesa
		{
			get { return mSoglia1TempoAttesa; }
			set { mSoglia1TempoAttesa = value; }
		}

		public int Soglia2TempoAttesa
		{
			get { return mSoglia2TempoAttesa; }
			set { mSoglia2TempoAttesa = value; }
		}

		/// <summary>
		/// Must run before the panel paints outside design mode, because OnPaint reads the object's
		/// Testata, TipoIntestazione and Renderer through this field.
		/// </summary>
		public void InizializzaIntestazione(OggettoPelbeTia ogg)
		{
			mOggettoPelbeTia = ogg;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (DesignMode)
				return;

			// A null Testata row leaves only the base panel background.
			DataRow dr = mOggettoPelbeTia.Testata;
			if(dr == null)
				return;

			Font fTavolo;
			string textTimer = string.Empty;
			double minuti = 0;
			int righeNotifiche = 0;
			Image notifIcona = null;
			// Direct casts: each of these columns must hold a non-null value of the cast type or
			// the cast throws; only ColoreTestoSala and InfoIntestazione are checked for DBNull
			// further down.
			string testoTavolo = (string)dr["Testo"];
			string sottoTesto = (string)dr["SottoTesto"];
			string sopraTesto = (string)dr["SopraTesto"];
			bool isAsporto = (bool)dr["IsAsporto"];
			bool isAsportoConsegna = (bool)dr["IsAsportoConsegna"];
			int statoOrdineTesta = (int)dr["StatoRigheInviate"];
			string descrizioneStato = (string)dr["DescrizioneStatoRighe"];
			bool inLavorazioneTesta = (bool)dr["IsInLavorazione"];
			string info1 = (string)dr["Info1"];
			string info2 = (string)dr["Info2"];
			string info3 = (string)dr["Info3"];

			//calcola offsetY nel caso in cui ci sia una barra info
			int offsetY = 0;
			int altezza = Height;
			Rectangle rectInfoIntestazione = Rectangle.Empty;

			switch (mOggettoPelbeTia.TipoIntestazione)
			{
				// Text plus state area. Stretta stacks them, e.g. Height 90 gives a 60-pixel text
				// band over a 30-pixel state band; the other size puts the text in the left third
				// and the state in the rest.
				case ValorePelbeTia.EnumTipoIntestazione.Testo:
					if (mOggettoPelbeTia.DimensioneIntestazione == ValorePelbeTia.EnumDimensioneIntestazione.Stretta)
					{
						mRectTesto = new Rectangle(0, 0, Width, Height * 2 / 3);
						mRectStato = new Rectangle(0, mRectTesto.Bottom, Width, Height - mRectTesto.Height);
					}
					else
					{

						mRectTesto = new Rectangle(0, 0, Width / 3, Height);
						mRectStato = new Rectangle(mRectTesto.Right, 0, Width - mRectTesto.Width, Height);
					}

					break;
				case ValorePelbeTia.EnumTipoIntestazione.Originale:
					if (mOggettoPelbeTia.DimensioneIntestazione == ValorePelbeTia.EnumDimensioneIntestazione.Stretta)
					{
						// Stretta reserves a 30-pixel banner at the top for the InfoIntestazione
						// text; the content rectangles start below it and lose that height.
						offsetY = 30;
						altezza -= offsetY;
						rectInfoIntestazione = new Rectangle(0, 0, Width - 1, 29);
					}

					if (isAsporto)
					{
						if (isAsportoConsegna)
							mColoreSfondoTavolo = Color.FromArgb(255, 102, 255);
						else
							mColoreSfondoTavolo = Color.DodgerBlue;
					}

					// DateTime.MinValue marks a row not yet sent, giving no timer text and no time
					// box; otherwise the elapsed minutes are rounded by the "##0" format, e.g.
					// 12.6 minutes shows as 13.
					if ((DateTime)dr["DataInvio"] != DateTime.MinValue)
					{
						DateTime dt = (DateTime)dr["DataInvio"];
						TimeSpan ts = DateTime.Now.Subtract(dt);
						minuti = ts.TotalMinutes;

						textTimer = minuti.ToString("##0");
					}

					mRectTesto = new Rectangle(0, offsetY, Width / 3, altezza);
					mRectOra = Rectangle.Empty;

					if (!string.IsNullOrEmpty(textTimer))
						mRectOra = new Rectangle(Width - altezza, offsetY, altezza, altezza);

					mRectNotifiche = Rectangle.Empty;
					if (mOggettoPelbeTia.RigheNotifiche.Length > 0)
					{
						// Counts notification rows whose IsLetto flag is false; the count picks
						// the icon and is shown in the red badge.
						righeNotifiche = mOggettoPelbeTia.RigheNotifiche.ToList().FindAll(o => (bool)o["IsLetto"] == false).Count;

						if (righeNotifiche > 0)
							notifIcona = Utility.RisorseApplicazione.notification_new;
						else
							notifIcona = Utility.RisorseApplicazione.notification_read;

						mRectNotifiche = new Rectangle(Width - mRectOra.Width - notifIcona.Width - 6, offsetY, notifIcona.Width + 6, altezza);
					}

					// The time box is a square as tall as the content at the right edge,
					// notifications sit to its left and info takes what remains after the left
					// third; e.g. Width 400, Height 90, Stretta, a 24-pixel icon: text 0-133, info
					// 133-310, notifications 310-340, time 340-400, all from y 30.
					mRectInfo = new Rectangle(mRectTesto.Width, offsetY, Width - mRectTesto.Width - mRectOra.Width - mRectNotifiche.Width, altezza);
					break;

				case ValorePelbeTia.EnumTipoIntestazione.ProgressoTavoli:
					// Here the table text spans the full width and no timer text is set, so only
					// the coloured time square appears, inset 5 pixels on each side.
					mRectTesto = new Rectangle(0, 0, Width, altezza);

					if (mOggettoPelbeTia.VisualizzaSoloIntestazioni)
					{
						mColoreSfondoTavolo = Color.DodgerBlue;

						// StatoRigheInviate 2 takes precedence over the in-progress flag;
						// otherwise the box stays DodgerBlue.
						if (statoOrdineTesta == 2)
							mColoreSfondoTavolo = mOggettoPelbeTia.Renderer.ColoreStatoElementoFatto;
						else if (inLavorazioneTesta)
							mColoreSfondoTavolo = mOggettoPelbeTia.Renderer.ColoreStatoElementoInLavorazione;
					}

					mRectOra = Rectangle.Empty;

					if ((DateTime)dr["DataInvio"] != DateTime.MinValue)
					{
						DateTime dt = (DateTime)dr["DataInvio"];
						minuti = DateTime.Now.Subtract(dt).TotalMinutes;
						mRectOra = new Rectangle(Width - altezza, offsetY, altezza, altezza);
						mRectOra.Inflate(-5, -5);
					}

					break;
			}

			//disegna header
			using (SolidBrush sb = new SolidBrush(mColoreSfondoInfo))
			{
				e.Graphics.FillRectangle(sb, mRectTesto);

				if (mRectInfo != Rectangle.Empty)
					e.Graphics.FillRectangle(sb, mRectInfo);

				if (mRectNotifiche != Rectangle.Empty)
					e.Graphics.FillRectangle(sb, mRectNotifiche);

				// Threshold colour for the time box: e.g. Soglia1 10, Soglia2 20 and 15 minutes
				// give orange, 25 minutes red; with both thresholds 0 it is always green.
				if(mSoglia2TempoAttesa != 0 && minuti > mSoglia2TempoAttesa)
					sb.Color = Color.FromArgb(255, 70, 70);  //rosso
				else if(mSoglia1TempoAttesa != 0 && minuti > mSoglia1TempoAttesa)
					sb.Color = Color.FromArgb(255, 204, 90); //arancione
				else
					sb.Color = Color.FromArgb(116, 232, 140); //verde

				if (mRectOra != Rectangle.Empty)
					e.Graphics.FillRectangle(sb, mRectOra);

				// Only the Testo layout sets a state rectangle; there the text and state areas
				// share one background.
				if (mRectStato != Rectangle.Empty)
				{
					sb.Color = mColoreSfondoInfo;
					Brush foregroundBr = Brushes.Black;
					if (!this.IsBlink)
					{
						if (statoOrdineTesta == 2)
							sb.Color = mOggettoPelbeTia.Renderer.ColoreStatoElementoFatto;
						else if (inLavorazioneTesta)
							sb.Color = mOggettoPelbeTia.Renderer.ColoreStatoElementoInLavorazione;
					}
					
					e.Graphics.FillRectangle(sb, mRectTesto);
					e.Graphics.FillRectangle(sb, mRectStato);

					fTavolo = Utility.MetodiComuni.AdattaFont(e.Graphics, descrizioneStato, mOggettoPelbeTia.Renderer.InstestazioneFontStato, mRectStato.Size, sfTavolo, true, true, false);
					e.Graphics.DrawString(descrizioneStato, fTavolo, foregroundBr, mRectStato, sfTavolo);
				}

				// Insetting the field itself makes the coloured table box sit inside a 5-pixel
				// frame of the background just painted and also shrinks the area OnMouseClick
				// tests for Tavolo; the switch rebuilds the rectangle on each paint for the three
				// types it handles, so the inset does not accumulate.
				mRectTesto.Inflate(-5, -5);
				sb.Color = mColoreSfondoTavolo;
				e.Graphics.FillRectangle(sb, mRectTesto);

				// In this layout the time square lies inside the full-width table box, so it is
				// filled again after the table colour to stay visible.
				if (mOggettoPelbeTia.TipoIntestazione == ValorePelbeTia.EnumTipoIntestazione.ProgressoTavoli)
				{
					if (mSoglia2TempoAttesa != 0 && minuti > mSoglia2TempoAttesa)
						sb.Color = Color.FromArgb(255, 70, 70);  //rosso
					else if (mSoglia1TempoAttesa != 0 && minuti > mSoglia1TempoAttesa)
						sb.Color = Color.FromArgb(255, 204, 90); //arancione
					else
						sb.Color = Color.FromArgb(116, 232, 140); //verde

					if (mRectOra != Rectangle.Empty)
						e.Graphics.FillRectangle(sb, mRectOra);
				}
			}

			if (mRectNotifiche != Rectangle.Empty)
			{
				// The icon is centred vertically in the notification box, 2 pixels from its left
				// edge.
				e.Graphics.DrawImage(notifIcona, new Point(mRectNotifiche.X + 2, offsetY + (mRectNotifiche.Height - notifIcona.Height) / 2));

				if (righeNotifiche > 0)
				{
					// The badge sits 8 pixels below the top of the notification box, under any
					// banner strip.
					Rectangle rectCerchioNotifica = new Rectangle(mRectNotifiche.Right - 18, offsetY + 8, 18, 18);

					// Anti-aliasing is switched on only for the badge circle and the previous mode
					// is restored afterwards; the 1-pixel offset nudges the count inside the
					// circle.
					System.Drawing.Drawing2D.SmoothingMode sm = e.Graphics.SmoothingMode;
					e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
					e.Graphics.FillEllipse(Brushes.Red, rectCerchioNotifica);
					rectCerchioNotifica.Offset(1, 1);
					e.Graphics.DrawString(righeNotifiche.ToString(), mOggettoPelbeTia.Renderer.InstestazioneFontNotifiche, Brushes.White, rectCerchioNotifica, sfTavolo);
					e.Graphics.SmoothingMode = sm;
				}
			}


			//informazioni intestazione se presenti
			if (rectInfoIntestazione != Rectangle.Empty)
			{
				// SfondoSala and ColoreTestoSala are packed ARGB integers; 0 falls back to the
				// info grey and to black respectively.
				int infoColoreSfondoTavolo = (int)dr["SfondoSala"];
				Color infoColoreSfondo = mColoreSfondoInfo;
				if (infoColoreSfondoTavolo != 0)
					infoColoreSfondo = Color.FromArgb(infoColoreSfondoTavolo);

				int infoColoreTesto = 0;
				if (!dr.IsNull("ColoreTestoSala"))
					infoColoreTesto = (int)dr["ColoreTestoSala"];

				Color infoColoreForegroundo = Color.Black;
				if (infoColoreTesto != 0)
					infoColoreForegroundo = Color.FromArgb(infoColoreTesto);

				string testoInfoIntestazione = string.Empty;

				if (!dr.IsNull("InfoIntestazione"))
					testoInfoIntestazione = (string)dr["InfoIntestazione"];


				// The banner is painted only when it has text; otherwise the 30-pixel strip keeps
				// the panel background.
				if (!string.IsNullOrEmpty(testoInfoIntestazione))
				{
					using (SolidBrush sb = new SolidBrush(infoColoreSfondo))
					{
						e.Graphics.FillRectangle(sb, rectInfoIntestazione);

						sb.Color = infoColoreForegroundo;
						e.Graphics.DrawString(testoInfoIntestazione, mOggettoPelbeTia.Renderer.FontGrande, sb, rectInfoIntestazione, sfTavolo);
					}
				}
			}

			//disegna parte centrale, col testo del tavolo
			bool adattaFont = true;
			// Only the Stretta size passes true as the second AdattaFont flag for the table texts.
			if (mOggettoPelbeTia.DimensioneIntestazione != ValorePelbeTia.EnumDimensioneIntestazione.Stretta)
				adattaFont = false;

			// With a subtitle, the main text takes the top four fifths and the subtitle the
			// remaining strip widened 10 pixels upward; e.g. an inset height of 50 gives the title
			// rows 0-40 and the subtitle rows 30-50.
			if (!string.IsNullOrEmpty(sottoTesto))
			{
				Rectangle rectTestoTavolo = new Rectangle(mRectTesto.X, mRectTesto.Y, mRectTesto.Width, mRectTesto.Height * 4 / 5);
				fTavolo = Utility.MetodiComuni.AdattaFont(e.Graphics, testoTavolo, mOggettoPelbeTia.Renderer.InstestazioneFontTavolo, rectTestoTavolo.Size, sfTavolo, true, adattaFont, false);
				e.Graphics.DrawString(testoTavolo, fTavolo, Brushes.White, rectTestoTavolo, sfTavolo);

				rectTestoTavolo = new Rectangle(mRectTesto.X, rectTestoTavolo.Bottom - 10, mRectTesto.Width, mRectTesto.Height - rectTestoTavolo.Height + 10);

				fTavolo = Utility.MetodiComuni.AdattaFont(e.Graphics, sottoTesto, mOggettoPelbeTia.Renderer.InstestazioneFontTavolo, rectTestoTavolo.Size, sfTavolo, true, adattaFont, false);
				e.Graphics.DrawString(sottoTesto, fTavolo, Brushes.White, rectTestoTavolo, sfTavolo);
			}
			else
			{
				fTavolo = Utility.MetodiComuni.AdattaFont(e.Graphics, testoTavolo, mOggettoPelbeTia.Renderer.InstestazioneFontTavolo, mRectTesto.Size, sfTavolo, true, adattaFont, false);
				e.Graphics.DrawString(testoTavolo, fTavolo, Brushes.White, mRectTesto, sfTavolo);
			}

			//disegna sopratesto se presente
			if (!string.IsNullOrEmpty(sopraTesto))
			{
				// The overline text goes in a 15-pixel strip at the top of the inset table box, in
				// 10-point type of the family of the last fitted table font.
				Rectangle rectTesto = new Rectangle(mRectTesto.Location, mRectTesto.Size);
				rectTesto.Height = 15;
				using (Font fo = new Font(fTavolo.FontFamily, 10))
				{
					e.Graphics.DrawString(sopraTesto, fo, Brushes.White, rectTesto, sfOra);
				}
			}

			//disegna testi di info
			if (mRectInfo != Rectangle.Empty)
			{
				// Each info line gets a third of the content height, e.g. 20 pixels for altezza
				// 60, inset by 1 pixel; an empty info string is skipped without leaving a gap, so
				// the following lines move up.
				Rectangle rect = new Rectangle(mRectInfo.Location, mRectInfo.Size);
				rect.Height = altezza / 3;
				rect.Width = mRectInfo.Width;
				rect.Inflate(-1, -1);

				if (!string.IsNullOrEmpty(info1))
				{
					e.Graphics.DrawString(info1, mOggettoPelbeTia.Renderer.InstestazioneFontInfo, Brushes.Black, rect, mOggettoPelbeTia.Renderer.SFInfo);
					rect.Offset(0, rect.Height);
				}

				if (!string.IsNullOrEmpty(info2))
				{
					e.Graphics.DrawString(info2, mOggettoPelbeTia.Renderer.InstestazioneFontInfo, Brushes.Black, rect, mOggettoPelbeTia.Renderer.SFInfo);
					rect.Offset(0, rect.Height);
				}

				if (!string.IsNullOrEmpty(info3))
				{
					e.Graphics.DrawString(info3, mOggettoPelbeTia.Renderer.InstestazioneFontInfo, Brushes.Black, rect, mOggettoPelbeTia.Renderer.SFInfo);
				}
			}

			//disegna timer
			if (!string.IsNullOrEmpty(textTimer))
			{
				// The number goes in the top half of the time box bottom-aligned and MIN in the
				// bottom half top-aligned, so the two meet at the middle; the text turns white
				// once the red threshold is exceeded, and sfOra is left with Near alignment after
				// this paint.
				Rectangle rectTesto = new Rectangle(mRectOra.Location, mRectOra.Size);
				rectTesto.Height = rectTesto.Height / 2;
				Brush foreBrush = Brushes.Black;
				if (mSoglia2TempoAttesa != 0 && minuti > mSoglia2TempoAttesa)
					foreBrush = Brushes.White;

				fTavolo = Utility.MetodiComuni.AdattaFont(e.Graphics, textTimer, mOggettoPelbeTia.Renderer.InstestazioneFontOra, rectTesto.Size, sfOra, true, false, false);
				sfOra.LineAlignment = StringAlignment.Far;
				e.Graphics.DrawString(textTimer, fTavolo, foreBrush, rectTesto, sfOra);

				//disegna la scritta min
				rectTesto.Y = rectTesto.Bottom;
				sfOra.LineAlignment = StringAlignment.Near;
				using (Font fo = new Font(fTavolo.FontFamily, 10))
				{
					e.Graphics.DrawString("MIN", fo, foreBrush, rectTesto, sfOra);
				}
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			// The tests are independent, so a point inside several rectangles raises
			// ClickIntestazione once per area in this order; before the first paint every
			// rectangle is empty and no area event fires.
			if (mRectTesto.Contains(e.Location))
			{
				OnClickIntestazione(new ClickIntestazioneEventArgs(AreaIntestazione.Tavolo));
			}

			if (mRectInfo.Contains(e.Location))
			{
				OnClickIntestazione(new ClickIntestazioneEventArgs(AreaIntestazione.Info));
			}

			if (mRectNotifiche.Contains(e.Location))
			{
				OnClickIntestazione(new ClickIntestazioneEventArgs(AreaIntestazione.Notifiche));
			}

			if (mRectOra.Contains(e.Location))
			{
				OnClickIntestazione(new ClickIntestazioneEventArgs(AreaIntestazione.Ora));
			}

			base.OnMouseClick(e);
		}
	}
}
