/*
 * Holds the colours, fonts and row height used to draw planning items, fixed per instance by a
 * font-size choice. The constructor builds the general fonts for the chosen size and typeface
 * once, while the header font getters consult the client option CompatibilitaFontXP on every read
 * and return either the per-instance font or a static alternative shared by all instances. A
 * static StringFormat for single-line info texts is also shared.
 */
using System.Drawing;

namespace TipiGui.PelbeTia
{
	public class RendererDG
	{
		/// <summary>
		/// State colours; the done colour is the same green the header uses for the time box below
		/// the first threshold.
		/// </summary>
		private Color mColoreStatoElementoFatto = Color.FromArgb(116, 232, 140);
		private Color mColoreStatoElementoInLavorazione = Color.FromArgb(254, 218, 0);
		private Color mColoreStatoElementoConsegnato = Color.FromArgb(23, 175, 23);
		/// <summary>
		/// Header fonts have fixed sizes regardless of the size passed to the constructor.
		/// </summary>
		private Font mIntestazioneFontInfo = new Font("Segoe UI", 10f, FontStyle.Bold);
		private Font mIntestazioneFontTavolo = new Font("Segoe UI", 20f, FontStyle.Bold);
		private Font mIntestazioneFontOra = new Font("Segoe UI", 20f, FontStyle.Regular);
		private Font mIntestazioneFontNotifiche = new Font("Segoe UI", 8f);
        private Font mIntestazioneFontStato = new Font("Segoe UI", 14f, FontStyle.Bold);
        /// <summary>
        /// These initial values are replaced by the constructor with fonts sized and styled from
        /// its argument.
        /// </summary>
        private Font mFontGrande = new Font("Segoe UI", 16, FontStyle.Bold);
        private Font mFontGrandeRegular = new Font("Segoe UI", 16, FontStyle.Regular);
        private Font mFontPiccolo = new Font("Segoe UI", 12, FontStyle.Regular);
		private Font mFontPiccoloCorsivo = new Font("Segoe UI", 12, FontStyle.Italic);
		private Font mFontPiccoloCorsivoBarrato = new Font("Segoe UI", 12, FontStyle.Italic | FontStyle.Strikeout);
		private Font mFontPiccoloEvidenziato = new Font("Segoe UI", 12, FontStyle.Bold);
        private Font mFontGrandeBarrato = new Font("Segoe UI", 16, FontStyle.Bold | FontStyle.Strikeout);
        private Font mFontPiccoloBarrato = new Font("Segoe UI", 12, FontStyle.Strikeout);

        /// <summary>
        /// Built once by the static constructor and shared by every renderer.
        /// </summary>
        private static StringFormat mSFInfo;
        private static Font mIntestazioneFontInfoXP;
        private static Font mIntestazioneFontTavoloXP;
        private static Font mIntestazioneFontOraXP;
        private static Font mIntestazioneFontNotificheXP;
        private static Font mIntestazioneFontStatoXP;
        
        /// <summary>
        /// Public and writable; the constructor sets it from the size choice and AltezzaRighe
        /// returns it.
        /// </summary>
        public int mAltezzaRighe = 38;

        static RendererDG()
        {
            mIntestazioneFontInfoXP = new Font("Microsoft Sanf Serif", 10f, FontStyle.Regular);
            mIntestazioneFontTavoloXP = new Font("Microsoft Sanf Serif", 20f, FontStyle.Regular);
            mIntestazioneFontOraXP = new Font("Microsoft Sanf Serif", 20f, FontStyle.Regular);
            mIntestazioneFontNotificheXP = new Font("Microsoft Sanf Serif", 8f);
            mIntestazioneFontStatoXP = new Font("Microsoft Sanf Serif", 14f, FontStyle.Regular);


            // Left-aligned, vertically centred, single line, truncated with an ellipsis when too
            // wide.
            mSFInfo = new StringFormat();
            mSFInfo.Alignment = StringAlignment.Near;
            mSFInfo.LineAlignment = StringAlignment.Center;
            mSFInfo.FormatFlags = StringFormatFlags.NoWrap;
            mSFInfo.Trimming = StringTrimming.EllipsisCharacter;
        }

		public RendererDG(EnumDimensioneFont dimFont)
		{
            // Base sizes for Normale are 16-point large fonts, 10-point small fonts and 38-pixel
            // rows; Piccolo gives 13, 9 and 32, Grande gives 19, 12 and 42, and any other value
            // keeps the Normale sizes.
            float size = 16;
            float sizePic = 10;
            mAltezzaRighe = 38;

			switch (dimFont)
			{
                case EnumDimensioneFont.Piccolo:
                    size -= 3;
                    sizePic -= 1;
                    mAltezzaRighe = 32;
                    break;

                case EnumDimensioneFont.Grande:
                    size += 3;
                    sizePic += 2;
                    mAltezzaRighe = 42;
                    break;
				case EnumDimensioneFont.Normale:
                    break;

                default:
                    break;
			}

            string sFont = "Segoe UI";
            // The option is read once here, so a later change affects these fonts only for
            // renderers created afterwards, unlike the header getters below that check it on each
            // read.
            if (Utility.OpzioniClient.GetOpzioni().CompatibilitaFontXP)
                sFont = "Microsoft Sanf Serif";



			// Each general font is created anew per renderer with the size from the switch and the
			// typeface chosen above; the large fonts use size, the small ones sizePic.
			mFontGrande = new Font(sFont, size, FontStyle.Bold);
            mFontGrandeRegular = new Font(sFont, size, FontStyle.Regular);
			mFontPiccolo = new Font(sFont, sizePic, FontStyle.Regular);
			mFontPiccoloCorsivo = new Font(sFont, sizePic, FontStyle.Italic);
			mFontPiccoloCorsivoBarrato = new Font(sFont, sizePic, FontStyle.Italic | FontStyle.Strikeout);
			mFontPiccoloEvidenziato = new Font(sFont, sizePic, FontStyle.Bold);
			mFontGrandeBarrato = new Font(sFont, size, FontStyle.Bold | FontStyle.Strikeout);
			mFontPiccoloBarrato = new Font(sFont, sizePic, FontStyle.Strikeout);
		}

        /// <summary>
        /// Each header getter rechecks the option, so the choice can change without rebuilding the
        /// renderer; the alternative fonts are static and the default ones belong to this instance.
        /// </summary>
        public Font InstestazioneFontInfo
        {
            get
            {
                if (Utility.OpzioniClient.GetOpzioni().CompatibilitaFontXP)
                    return mIntestazioneFontInfoXP;
                else
                    return mIntestazioneFontInfo;
            }
        }

        public Font InstestazioneFontTavolo
        {
            get
            {
                if (Utility.OpzioniClient.GetOpzioni().CompatibilitaFontXP)
                    return mIntestazioneFontTavoloXP;
                else
                    return mIntestazioneFontTavolo;
            }
        }

        public Font InstestazioneFontOra
        {
            get
            {
                if (Utility.OpzioniClient.GetOpzioni().CompatibilitaFontXP)
                    return mIntestazioneFontOraXP;
                else
                    return mIntestazioneFontOra;
            }
        }

        public Font InstestazioneFontNotifiche
        {
            get
            {
                if (Utility.OpzioniClient.GetOpzioni().CompatibilitaFontXP)
                    return mIntestazioneFontNotificheXP;
                else
                    return mIntestazioneFontNotifiche;
            }
        }

        public Font InstestazioneFontStato
        {
            get
            {
                if (Utility.OpzioniClient.GetOpzioni().CompatibilitaFontXP)
                    return mIntestazioneFontStatoXP;
                else
                    return mIntestazioneFontStato; 
            }
        }

        public Font FontGrande
        {
            get
            {
                return mFontGrande;
            }
        }

        public Font FontGrandeRegular
        {
            get
            {
                return mFontGrandeRegular;
            }
        }

        public Font FontPiccolo
        {
            get
            {
                return mFontPiccolo;
            }
        }

        public Font FontPiccoloCorsivo
        {
            get
			{
                return mFontPiccoloCorsivo;
            }
        }

        public Font FontPiccoloCorsivoBarrato
        {
            get
			{
                return mFontPiccoloCorsivoBarrato;
            }
        }

        public Font FontPiccoloEvidenziato
        {
            get
			{
                return mFontPiccoloEvidenziato;
            }
        }

        public Font FontGrandeBarrato
        {
            get
			{
                return mFontGrandeBarrato;
            }
        }

        public Font FontPiccoloBarrato
        {
            get
			{
                return mFontPiccoloBarrato;
            }
        }

        public Color ColoreStatoElementoFatto
        {
            get
			{
                return mColoreStatoElementoFatto;
            }
        }

        public Color ColoreStatoElementoInLavorazione
        {
            get 
			{
                return mColoreStatoElementoInLavorazione;
            }
        }

        public Color ColoreStatoElementoConsegnato
        {
            get 
			{
                return mColoreStatoElementoConsegnato;
            }
        }

        /// <summary>
        /// Row height in pixels for the chosen size, 32, 38 or 42 unless the public field was
        /// overwritten.
        /// </summary>
        public int AltezzaRighe
        {
            get
            {
                return mAltezzaRighe;
            }
        }

        /// <summary>
        /// The same static instance is returned to every caller, so changes made through it affect
        /// all renderers.
        /// </summary>
        public StringFormat SFInfo
        {
            get
            {
                return mSFInfo;
            }
        }
        
	}
}
