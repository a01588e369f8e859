/*
 * Carries the outcome of one print attempt as four values set by the constructor: the value to
 * print, the exception, whether communication took place, and whether printing took place.
 */
using System;

namespace ComFacadeGUI.FacadeComune
{
    [Serializable()]
    public class ErroreStampaClient
    {
        public ValoreStampa ValoreStampa { get; set; }
        public Exception Errore { get; set; }
        public bool IsAvvenutaComunicazione { get; set; }
        /// <summary>
        /// Nullable, so a report can leave printing neither confirmed nor denied.
        /// </summary>
        public bool? IsAvvenutaStampa { get; set; }

        public ErroreStampaClient(ValoreStampa valStampa, Exception errore, bool isAvvenutaComunicazione, bool? isAvvenutaStampa)
        {
            ValoreStampa = valStampa;
            Errore = errore;
            IsAvvenutaComunicazione = isAvvenutaComunicazione;
            IsAvvenutaStampa = isAvvenutaStampa;
        }
    }
}
