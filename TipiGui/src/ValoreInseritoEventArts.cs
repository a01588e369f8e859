/*
 * Event data carrying an inserted decimal value, optionally with a message and a flag on whether
 * to print it; all three are set only through the constructors and exposed through read-only
 * properties.
 */
namespace TipiGui
{
	using System;

    public class ValoreInseritoEventArts : System.EventArgs
    {
        private decimal mValore;
        private string mMessaggio;
        private bool mStampaMessaggio;
        /// <summary>
        /// Leaves the message null and the print flag false, their field defaults.
        /// </summary>
        public ValoreInseritoEventArts(decimal valore)
        {
            mValore = valore;
        }

        public ValoreInseritoEventArts(decimal valore, string messaggio, bool stampaMessaggio)
        {
            mValore = valore;
            mMessaggio = messaggio;
            mStampaMessaggio = stampaMessaggio;
        }

        public decimal Valore
        {
            get
            {
                return mValore;
            }
        }
        public string Messaggio
        {
            get
            {
                return mMessaggio;
            }
        }
        public bool StampaMessaggio
        {
            get
            {
                return mStampaMessaggio;
            }
        }
    }
}
