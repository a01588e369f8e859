/*
 * Runs one fiscal printer command described by a ValoreStampa and returns the outcome as an
 * EsitoStampa. StampaFiscale first takes an AutoResetEvent, either one per printer name or one
 * shared by all printers, so that only one caller drives a device at a time. It then either opens
 * a device session and runs the command once per requested copy, or, for a file-based fiscal
 * printer with no protocol XML, writes the data out as XML. Around a fiscal receipt it records the
 * receipt number and the closure number, and AggiungiRiferimentoDocComm uses them to append a
 * reference line to the courtesy text. On failure it queries the device again to judge whether the
 * document was issued anyway, wraps the error in ErroreStampaFiscale, and ends communication and
 * releases the semaphore whether the command succeeded or failed.
 */
using System;
using System.Collections.Generic;
using frwStampe;
using frwsys;
using C1.C1Report;
using System.Collections;
using System.Data;
using System.Threading;
using frwStampe.Protocollo;
using System.Diagnostics;
using ComFacadeGUI.Properties;

namespace ComFacadeGUI.FacadeComune {
    /// <summary>
    /// Gestisce la stampa fiscale
    /// </summary>
    public partial class PrinterManager {

        /// <summary>
        /// Returns null without building a result in three cases: a print-document command with
        /// neither a text nor header rows, StampaSoloSeDocumentoInCorso set while the device is in
        /// none of the receipt, non-fiscal or invoice states, and the XML-to-file branch. Otherwise
        /// it returns an Ok or Warning result carrying ValoreOut. Any failure reaches the caller as
        /// ErroreStampaFiscale, including a timeout while waiting for the printer.
        /// </summary>
        private EsitoStampa StampaFiscale(ValoreStampa valore) {
            // Taken before the semaphore wait, so the elapsed time logged in the finally block
            // includes the time spent queued behind other callers.
            DateTime s = DateTime.Now;
            EsitoStampa esito = null;
            object valoreOut = null;
            System.Data.DataTable dtCorrispettivi = null;
            // Becomes true only when the device reports no open document at the start of a copy.
            // It is passed into every ErroreStampaFiscale and is also required before the error
            // handler queries the device again.
            bool isVisualizzaMessaggioDisplayFinale = false;

            // Shared field cleared at the start of each call. The error handler reads it to tell
            // apart a failure before the first device command from one after it.
            isPrimoComandoInviato = false;

            ImpostazioniStampante mImpostazioniStampante = valore.ImpostazioniStampante;

            // -1 means "not read". The error handler compares receipt numbers only when neither
            // this baseline nor the number read after the error is -1.
            int numScontrinoPreChiusuraDocumento = -1;

            // Stays null until a receipt, refund or cancellation has been printed and the current
            // closure number has been read back. The digital-receipt lookup and the reference line
            // both need it to have a value.
            int? numChiusura = null;
            //decido se l'inizio stampa è da valutare su tipo documento + controllo su exception: non vorrei che potendo stampare + docs iniziasse a controllare
            //sempre l'errore anche stampando gestionali ecc ( il controllo servia per la stampa della fattura che in caso di errore non apriva il cassetto.... )
            bool IsControlliInizioStampaSuException = true;

            // The name keys the per-printer semaphore dictionary. An empty or null name falls back
            // to "Generico", so every unnamed printer shares one semaphore entry.
            string nomeStampante = valore.ImpostazioniStampante.NomeStampante;
            if (string.IsNullOrEmpty(nomeStampante))
                nomeStampante = "Generico";

            AutoResetEvent semaforo = null;
            // Per-printer locking is used only when the SemaforoXStampante option equals exactly
            // the string "true" (ordinal, case-sensitive comparison). Any exception while reading
            // the options is swallowed, which leaves semaforo null and selects the shared
            // semaphore below.
            try {
                if (ImpostazioniApplicazione.OpzioniApplicazione.Contains("SemaforoXStampante") &&
                    string.Equals((string)ImpostazioniApplicazione.OpzioniApplicazione["SemaforoXStampante"], "true")) {

                    // The lock makes check-then-add atomic, so two threads printing to a new name
                    // cannot each create their own event. Events start signalled, so the first
                    // waiter passes at once.
                    lock (dizSemFiscale) {
                        if (!dizSemFiscale.ContainsKey(nomeStampante))
                            dizSemFiscale.Add(nomeStampante, new AutoResetEvent(true));

                        semaforo = dizSemFiscale[nomeStampante];
                    }
                }
            } catch {
            }

            // Used when per-printer locking is off or the option lookup failed, so all printers
            // then serialise on this single event.
            if (semaforo == null)
                semaforo = semFiscale;

            // mTempoAttesa is in seconds and is converted to milliseconds; for example 30 becomes
            // 30000 ms. A successful wait resets the auto-reset event, so the printer stays held
            // until Set runs in the inner finally. A timeout skips all device work and throws the
            // "printer busy" error.
            if (semaforo.WaitOne(mTempoAttesa * 1000, true)) {
                frwStampe.Enumerazioni.StatoStampante statoStampante;
                frwStampe.Enumerazioni.StatoScontrino statoScontrino;
                IStampanteFiscale stampanteFiscale = null;
                bool isStampanteFiscaleOnLine = false;
                try {
                    // A print-document command needs either a text to print or a header table with
                    // at least one row. A missing text together with an empty header makes the
                    // method return null before any device is opened.
                    if (valore.Comando == ComandoFiscale.StampaDocumentoFiscale) {
                        if (valore.StringaDaStampare == null) {
                            if ((valore.Testata == null) || (valore.Testata.Tabella == null) || (valore.Testata.Tabella.Rows.Count == 0))
                                return null;
                        }

                        // The first header row must hold a boolean IsReso. A refund flag turns the
                        // document type into Reso unless the caller asked for an RT cancellation,
                        // which keeps its own type.
                        if ((valore.Testata != null) && (valore.Testata.Tabella != null) && (valore.Testata.Tabella.Rows.Count > 0))
                            if ((bool)valore.Testata.Tabella.Rows[0]["IsReso"] && valore.TipoDocFiscale != TipoDocumentoFiscale.AnnulloRT)
                                valore.TipoDocFiscale = TipoDocumentoFiscale.Reso;
                    }

                    // The XML-to-file branch is taken only for a FiscaleSuFile printer with no
                    // protocol XML. Every other configuration, including a file printer that has a
                    // protocol XML, talks to a device object.
                    if (!(mImpostazioniStampante.TipoFiscale == ImpostazioniStampante.TipoStampanteFiscale.FiscaleSuFile &&
                        string.IsNullOrEmpty(mImpostazioniStampante.XmlProtocollo))) {

                        // The order matters: create the device object, configure it from the
                        // printer settings, then open communication. FineComunicazione in the
                        // finally block closes the session opened here.
                        stampanteFiscale = GetStampanteFiscale(mImpostazioniStampante, mPathInstallazione, mLingua);

                        InitStampanteFiscale(stampanteFiscale, mImpostazioniStampante);


                        stampanteFiscale.InizioComunicazione();

                        // If the device prints a duplicate invoice by itself, a multi-copy invoice
                        // is cut to one pass so the copy is not printed twice. For example,
                        // NumeroCopie 2 with IsDupliceCopiaFatturaAutomatica gives a single pass.
                        int numCopieTotali = valore.ImpostazioniStampante.NumeroCopie;
                        //se l'opzione StampaDupliceFatturadiDefault ( parametro della printer ) è true, il dus me lo stampa in automatico, quindi non le faccio più stampare io
                        if ((valore.Comando == ComandoFiscale.StampaDocumentoFiscale) &&
                            (valore.TipoDocFiscale == TipoDocumentoFiscale.Fattura) && (numCopieTotali > 1) && stampanteFiscale.IsDupliceCopiaFatturaAutomatica)
                            numCopieTotali = 1;

                        // Refunds and RT cancellations always run as a single pass, whatever
                        // NumeroCopie says.
                        if (valore.Comando == ComandoFiscale.StampaDocumentoFiscale) {
                            if (valore.TipoDocFiscale == TipoDocumentoFiscale.Reso ||
                                valore.TipoDocFiscale == TipoDocumentoFiscale.AnnulloRT)
                                numCopieTotali = 1;
                        }
                        // On a telematic register, document printing is refused while the device
                        // reports an inactive period. The message names the printer.
                        if (mImpostazioniStampante.IsRegistratoreTelematico && valore.Comando == ComandoFiscale.StampaDocumentoFiscale) {
                            if (stampanteFiscale.IsPeriodoInattivoRT())
                                throw new Exception(string.Format(MultilinguaAsm.GetRisorsa("PeriodoInattivoRT", mLingua), mImpostazioniStampante.NomeStampante));
                        }

                        // Each pass reads the device status again, so a document left open by an
                        // earlier pass or an earlier session is dealt with before the next
                        // command.
                        for (int nCopia = 0; nCopia < numCopieTotali; nCopia++) {
                            isStampanteFiscaleOnLine = false;
                            stampanteFiscale.GetStati(out statoStampante, out statoScontrino);

                            isStampanteFiscaleOnLine = IsStampanteFiscaleOnLine(statoStampante);
                            // Set again on each pass to the same value. It turns off
                            // receipt-number reads and the closing state checks for every command
                            // other than document printing.
                            if (valore.Comando != ComandoFiscale.StampaDocumentoFiscale)
                                IsControlliInizioStampaSuException = false;
                            // A receipt or invoice left open is voided and an open non-fiscal
                            // print is closed. In those three cases the pass goes on without the
                            // display flag and without the StampaSoloSeDocumentoInCorso early
                            // return.
                            switch (statoScontrino) {
                                case Enumerazioni.StatoScontrino.Scontrino: //se è aperto uno stato scontrino

                                    stampanteFiscale.AnnullaScontrino();

                                    break;
                                case Enumerazioni.StatoScontrino.StampaNonFiscale: //se è aperto hua stampa NON fiscale

                                    stampanteFiscale.FineStampaNonFiscale();//chiudo lo scontrino

                                    break;
                                case Enumerazioni.StatoScontrino.Fattura:

                                    stampanteFiscale.AnnullaFattura();

                                    break;
                                default:
                                    // Reads the receipt counter with device errors suppressed and
                                    // restores exception mode afterwards. The value becomes the
                                    // baseline that the error handler compares against after a
                                    // failure.
                                    if (IsControlliInizioStampaSuException) {
                                        stampanteFiscale.IsLanciaEccezioneInErrore = false;
                                        numScontrinoPreChiusuraDocumento = stampanteFiscale.GetNumeroScontrino();
                                        stampanteFiscale.IsLanciaEccezioneInErrore = true;
                                    }
                                    if (mImpostazioniStampante.VersioneRT == ImpostazioniStampante.EnumVersioneRT.V2)
                                        if (valore.TipoDocFiscale == TipoDocumentoFiscale.Scontrino)
                                            if (statoScontrino == Enumerazioni.StatoScontrino.Scontrino)
                                                throw new Exception(MultilinguaAsm.GetRisorsa("ErrStatoScontrinoDopoScontrino", mLingua));

                                    // From here on the device was found idle, which lets the error
                                    // handler query it again.
                                    isVisualizzaMessaggioDisplayFinale = true;

                                    // The early return still runs the finally block, so
                                    // communication is ended and the semaphore is released.
                                    if (valore.StampaSoloSeDocumentoInCorso)
                                        return null;
                                    break;
                            }
                            // Commands run only when the status maps to online; any other status
                            // throws with the status name.
                            if (isStampanteFiscaleOnLine) {
                                switch (valore.Comando) {
                                    case ComandoFiscale.StampaDocumentoFiscale:
                                        switch (valore.TipoDocFiscale) {
                                            case TipoDocumentoFiscale.Scontrino:
                                                // With a single copy, the fiscal receipt, the
                                                // courtesy text and the POS ticket print in one
                                                // pass. With several copies the work is split: for
                                                // NumeroCopie 3, pass 0 prints the fiscal receipt
                                                // and the POS ticket, and passes 1 and 2 print only
                                                // the courtesy text with its document reference.
                                                if (numCopieTotali == 1) {
                                                    if (valore.Testata != null) {
                                                        StampaScontrinoFiscale(stampanteFiscale, valore, out dtCorrispettivi);

                                                        // After the receipt, the counter and closure number
                                                        // are read with device errors suppressed. The state
                                                        // is then read again: on an RT V2 device that still
                                                        // reports an open receipt, the receipt was not
                                                        // closed and the method throws.
                                                        if (IsControlliInizioStampaSuException) {
                                                            stampanteFiscale.IsLanciaEccezioneInErrore = false;
                                                            numScontrinoPreChiusuraDocumento = stampanteFiscale.GetNumeroScontrino();
                                                            numChiusura = stampanteFiscale.GetNumeroChiusuraCorrente();
                                                            stampanteFiscale.IsLanciaEccezioneInErrore = true;
                                                            stampanteFiscale.GetStati(out statoStampante, out statoScontrino);

                                                            if (mImpostazioniStampante.VersioneRT == ImpostazioniStampante.EnumVersioneRT.V2)
                                                                if (valore.TipoDocFiscale == TipoDocumentoFiscale.Scontrino)
                                                                    if (statoScontrino == Enumerazioni.StatoScontrino.Scontrino)
                                                                        throw new Exception(MultilinguaAsm.GetRisorsa("ErrStatoScontrinoDopoScontrino", mLingua));
                                                        }
                                                    }

                                                    if (stampanteFiscale.IsStampeNonFiscaliAbilitate && valore.StringaDaStampare != null && valore.StringaDaStampare.Length > 0) {
                                                        // The courtesy text gets the document reference only
                                                        // when both numbers were read. Otherwise
                                                        // AggiungiRiferimentoDocComm returns the text
                                                        // unchanged.
                                                        string[] stringheDaStampareMod = AggiungiRiferimentoDocComm(valore, numScontrinoPreChiusuraDocumento, numChiusura, valore.StringaDaStampare);
                                                        StampaScontrinoNonFiscale(stampanteFiscale, valore.ImpostazioniStampante, stringheDaStampareMod);
                                                    }

                                                    // The POS ticket text prints as a separate
                                                    // non-fiscal document after the receipt and its
                                                    // courtesy text.
                                                    if (stampanteFiscale.IsStampeNonFiscaliAbilitate && valore.ValoreStringaTicketPos != null && valore.ValoreStringaTicketPos.Length > 0)
                                                        StampaScontrinoNonFiscale(stampanteFiscale, valore.ImpostazioniStampante, valore.ValoreStringaTicketPos);
                                                } else {
                                                    // The fiscal receipt is issued only on pass 0. Later
                                                    // passes must not create another fiscal document.
                                                    if (valore.Testata != null && nCopia == 0) {
                                                        StampaScontrinoFiscale(stampanteFiscale, valore, out dtCorrispettivi);

                                                        if (IsControlliInizioStampaSuException) {
                                                            stampanteFiscale.IsLanciaEccezioneInErrore = false;
                                                            numScontrinoPreChiusuraDocumento = stampanteFiscale.GetNumeroScontrino();
                                                            numChiusura = stampanteFiscale.GetNumeroChiusuraCorrente();
                                                            stampanteFiscale.IsLanciaEccezioneInErrore = true;
                                                        }

                                                        if (stampanteFiscale.IsStampeNonFiscaliAbilitate && valore.ValoreStringaTicketPos != null && valore.ValoreStringaTicketPos.Length > 0)
                                                            StampaScontrinoNonFiscale(stampanteFiscale, valore.ImpostazioniStampante, valore.ValoreStringaTicketPos);
                                                    } else {
                                                        // Copy passes after the first reuse numChiusura from
                                                        // pass 0. The receipt number is the one last read,
                                                        // which the state check at the top of this pass may
                                                        // have refreshed.
                                                        if (stampanteFiscale.IsStampeNonFiscaliAbilitate && valore.StringaDaStampare != null && valore.StringaDaStampare.Length > 0) {
                                                            string[] stringheDaStampareMod = AggiungiRiferimentoDocComm(valore, numScontrinoPreChiusuraDocumento, numChiusura, valore.StringaDaStampare);
                                                            StampaScontrinoNonFiscale(stampanteFiscale, valore.ImpostazioniStampante, stringheDaStampareMod);
                                                        }
                                                    }
                                                }
                                                break;
                                            case TipoDocumentoFiscale.Fattura:
                                                // The invoice goes through the fiscal invoice
                                                // command only when the device supports it and a
                                                // header exists. Otherwise the prepared text is
                                                // printed as a non-fiscal document.
                                                if (stampanteFiscale.IsGestisceFattureSuFiscale && valore.Testata != null) {
                                                    StampaFatturaSuFiscale(stampanteFiscale, valore);
                                                } else {
                                                    if (stampanteFiscale.IsStampeNonFiscaliAbilitate && valore.StringaDaStampare != null && valore.StringaDaStampare.Length > 0)
                                                        StampaScontrinoNonFiscale(stampanteFiscale, valore.ImpostazioniStampante, valore.StringaDaStampare);
                                                }
                                                break;
                                            case TipoDocumentoFiscale.Reso:

                                                // The refund routine is chosen by register type and
                                                // RT version. The V2 routine receives the device
                                                // cast with "as" to IStampanteFiscaleRT2.
                                                if (valore.ImpostazioniStampante.IsRegistratoreTelematico) {
                                                    if (valore.ImpostazioniStampante.VersioneRT == ImpostazioniStampante.EnumVersioneRT.V1)
                                                        StampaResoRT(stampanteFiscale, valore);
                                                    else
                                                        StampaResoRTV2(stampanteFiscale as frwStampe.IStampanteFiscaleRT2, valore);
                                                } else {
                                                    StampaReso(stampanteFiscale, valore);
                                                }
                                                // These reads run with exception mode unchanged, so
                                                // a failure here goes to the error handler.
                                                numScontrinoPreChiusuraDocumento = stampanteFiscale.GetNumeroScontrino();
                                                numChiusura = stampanteFiscale.GetNumeroChiusuraCorrente();
                                                break;
                                            case TipoDocumentoFiscale.AnnulloRT:
                                                // The cancellation routine is chosen by RT version
                                                // alone, without checking IsRegistratoreTelematico
                                                // as the refund does.
                                                if (valore.ImpostazioniStampante.VersioneRT == ImpostazioniStampante.EnumVersioneRT.V1)
                                                    AnnulloRT(stampanteFiscale, valore);
                                                else
                                                    AnnulloRTV2(stampanteFiscale as frwStampe.IStampanteFiscaleRT2, valore);
                                                numScontrinoPreChiusuraDocumento = stampanteFiscale.GetNumeroScontrino();
                                                numChiusura = stampanteFiscale.GetNumeroChiusuraCorrente();
                                                break;
                                        }
                                        break;
                                    case ComandoFiscale.LetturaReparti:
                                        stampanteFiscale.StampaLetturaReparti();
                                        break;
                                    case ComandoFiscale.ChiusuraGiornaliera:
                                        // A non-RT printer only runs the closure. A telematic
                                        // register also collects status before and after the
                                        // closure into retS, which becomes ValoreOut.
                                        if (!mImpostazioniStampante.IsRegistratoreTelematico)
                                            stampanteFiscale.ChiusuraGiornaliera();
                                        else {
                                            // On the two Axon model families the device object is
                                            // cast to its concrete class to set
                                            // CancellaPeriodoInattivo before the closure.
                                            if ((valore.ImpostazioniStampante.TipoFiscale == ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonSF20) ||
                                                (valore.ImpostazioniStampante.TipoFiscale == ImpostazioniStampante.TipoStampanteFiscale.AxonEdoplus))
                                                (stampanteFiscale as frwStampe.StampanteAxonSF20).CancellaPeriodoInattivo = true;
                                            if ((valore.ImpostazioniStampante.TipoFiscale == ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonHydra2) ||
                                                (valore.ImpostazioniStampante.TipoFiscale == ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonEdoplus2))
                                                (stampanteFiscale as frwStampe.StampanteAxonHydra2).CancellaPeriodoInattivo = true;
                                            // retS layout: [0] closure reported success, [1]
                                            // fiscal status read, [2] fiscal status dictionary,
                                            // [3] RT status dictionary, [4] RT summary status, [5]
                                            // exception that was tolerated. Unset slots stay null.
                                            object[] retS = new object[6];
                                            try {
                                                retS[0] = false;
                                                Dictionary<Enumerazioni.ValoreStampanteFiscale, Object> statoStampanteFiscale = new Dictionary<Enumerazioni.ValoreStampanteFiscale, object>();
                                                Dictionary<Enumerazioni.ValoreRT, Object> statoRegistratoreTelematico = new Dictionary<Enumerazioni.ValoreRT, object>();
                                                // If the fiscal status cannot be read, no closure is
                                                // attempted and retS[1] is false, with retS[0] still
                                                // false.
                                                if (stampanteFiscale.LeggiStatoFiscale(statoStampanteFiscale)) {
                                                    retS[1] = true;
                                                    retS[2] = statoStampanteFiscale;
                                                    // Marks the point after which a timeout is taken to
                                                    // mean "closure command sent". A timeout before it
                                                    // is rethrown.
                                                    bool isCommandAccepted = false;
                                                    try {
                                                        stampanteFiscale.LeggiStatoRT(statoRegistratoreTelematico);
                                                        Thread.Sleep(60); //il dispositivo tra un ciclo di chiusura giornaliera e il successivo deve attendere almeno 45 secondi, perciò se vengono immediatamente lanciati due comandi di chiusura giornaliera, come succede in P2P (al rientro da ferie), causa una condizione di sospensione per tempo insufficiente.
                                                        isCommandAccepted = true;
                                                        if (stampanteFiscale.ChiusuraGiornaliera())
                                                            retS[0] = true;
                                                        // A new dictionary keeps values read after the
                                                        // closure apart from those read before it.
                                                        statoRegistratoreTelematico = new Dictionary<Enumerazioni.ValoreRT, object>();
                                                        stampanteFiscale.LeggiStatoRT(statoRegistratoreTelematico);
                                                        retS[3] = statoRegistratoreTelematico;
                                                        //aggiungo proprietà virutale per oggetto di tipo StatoRegistratoreTelematico
                                                        retS[4] = stampanteFiscale.GetStatoRiepilogativoRT();
                                                    } catch (TimeoutException eTime) {
                                                        // After the command was accepted, a timeout counts
                                                        // as success. The exception is kept in retS[5]
                                                        // instead of being thrown.
                                                        if (!isCommandAccepted)
                                                            throw;
                                                        retS[0] = true;
                                                        //quando riesco a far arrivare il comando di chiusura e per qualche misterioso motivo non mi da risposta, li dico che posso visualizzare il messaggio
                                                        if (!statoRegistratoreTelematico.ContainsKey(Enumerazioni.ValoreRT.StatoInvioDati))
                                                            statoRegistratoreTelematico.Add(Enumerazioni.ValoreRT.StatoInvioDati, 0);
                                                        int t = (int)statoRegistratoreTelematico[Enumerazioni.ValoreRT.StatoInvioDati];
                                                        statoRegistratoreTelematico[Enumerazioni.ValoreRT.StatoInvioDati] = t + 1;
                                                        retS[3] = statoRegistratoreTelematico;
                                                        retS[5] = eTime;
                                                        //forzo il visual messaggio
                                                        StatoRegistratoreTelematico statoRT = new StatoRegistratoreTelematico();
                                                        statoRT.NumeroFilePendenti = 1;
                                                        statoRT.StatoRiepilogativo = Enumerazioni.StatoRiepilogativoRT.InviaSpediti;
                                                        statoRT.Messaggio = string.Empty;
                                                        retS[4] = statoRT;
                                                    }
                                                } else
                                                    retS[1] = false;
                                            } catch (Exception eCrit) {
                                                // A failure before the closure succeeded is rethrown
                                                // to the outer handler. After a successful closure
                                                // the error is only logged and stored, and retS[1]
                                                // is set to false.
                                                if (!(bool)retS[0])
                                                    throw;
                                                retS[1] = false;
                                                LogStampe.Scrivi("ChiusuraGiornalieraStato: " + eCrit.Message, mImpostazioniStampante.NomeStampante);
                                                retS[5] = eCrit;
                                            } finally {
                                                // Runs whether or not the closure threw, and sets
                                                // the same CancellaPeriodoInattivo flag again on the
                                                // two Axon families.
                                                if ((valore.ImpostazioniStampante.TipoFiscale == ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonSF20) ||
                                                    (valore.ImpostazioniStampante.TipoFiscale == ImpostazioniStampante.TipoStampanteFiscale.AxonEdoplus))
                                                    (stampanteFiscale as frwStampe.StampanteAxonSF20).CancellaPeriodoInattivo = true;
                                                if ((valore.ImpostazioniStampante.TipoFiscale == ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonHydra2) ||
                                                    (valore.ImpostazioniStampante.TipoFiscale == ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonEdoplus2))
                                                    (stampanteFiscale as frwStampe.StampanteAxonHydra2).CancellaPeriodoInattivo = true;
                                            }
                                            valoreOut = retS;
                                        }
                                        break;
                                    case ComandoFiscale.AperturaCassetto:
                                        stampanteFiscale.AperturaCassetto();
                                        break;
                                    case ComandoFiscale.AnnullaScontrino:
                                        stampanteFiscale.AnnullaScontrino();
                                        break;
                                    case ComandoFiscale.ImpostaData:

                                        // ValoreComandoFiscale must be a DateTime. Any other type
                                        // throws InvalidCastException, which the outer handler
                                        // wraps.
                                        stampanteFiscale.DataCorrente = (DateTime)valore.ValoreComandoFiscale;
                                        break;

                                    case ComandoFiscale.VisualizzaMessaggioDisplay:
                                        // Device errors are suppressed for the display text, so a
                                        // failing display does not fail the command.
                                        stampanteFiscale.IsLanciaEccezioneInErrore = false;
                                        stampanteFiscale.VisualizzaMessaggioDisplay((string)valore.ValoreComandoFiscale);
                                        stampanteFiscale.IsLanciaEccezioneInErrore = true;
                                        break;
                                    case ComandoFiscale.Deposito:
                                        // Same copy split as receipts: with one copy the deposit
                                        // and its text print together. With NumeroCopie 2, pass 0
                                        // records the deposit and pass 1 prints only the text, so
                                        // the amount is registered once.
                                        if (numCopieTotali == 1) {
                                            stampanteFiscale.Deposito((decimal)valore.ValoreComandoFiscale);
                                            if (stampanteFiscale.IsStampeNonFiscaliAbilitate && valore.StringaDaStampare != null && valore.StringaDaStampare.Length > 0)
                                                StampaScontrinoNonFiscale(stampanteFiscale, valore.ImpostazioniStampante, valore.StringaDaStampare);
                                        } else {
                                            if (nCopia == 0) {
                                                stampanteFiscale.Deposito((decimal)valore.ValoreComandoFiscale);
                                            } else {
                                                if (stampanteFiscale.IsStampeNonFiscaliAbilitate && valore.StringaDaStampare != null && valore.StringaDaStampare.Length > 0)
                                                    StampaScontrinoNonFiscale(stampanteFiscale, valore.ImpostazioniStampante, valore.StringaDaStampare);
                                            }
                                        }
                                        break;
                                    // Same split as the deposit: the withdrawal amount is
                                    // registered only on the first pass.
                                    case ComandoFiscale.PrelievoCassa:
                                        if (numCopieTotali == 1) {
                                            stampanteFiscale.PrelievoCassa((decimal)valore.ValoreComandoFiscale);
                                            if (stampanteFiscale.IsStampeNonFiscaliAbilitate && valore.StringaDaStampare != null && valore.StringaDaStampare.Length > 0)
                                                StampaScontrinoNonFiscale(stampanteFiscale, valore.ImpostazioniStampante, valore.StringaDaStampare);
                                        } else {
                                            if (nCopia == 0) {
                                                stampanteFiscale.PrelievoCassa((decimal)valore.ValoreComandoFiscale);
                                            } else {
                                                if (stampanteFiscale.IsStampeNonFiscaliAbilitate && valore.StringaDaStampare != null && valore.StringaDaStampare.Length > 0)
                                                    StampaScontrinoNonFiscale(stampanteFiscale, valore.ImpostazioniStampante, valore.StringaDaStampare);
                                            }
                                        }
                                        break;

                                    case ComandoFiscale.SetNumeroFattura:
                                        stampanteFiscale.SetNumeroFattura((int)valore.ValoreComandoFiscale);
                                        break;
                                    case ComandoFiscale.RistampaScontrino:
                                        stampanteFiscale.RistampaScontrino();
                                        break;
                                    case ComandoFiscale.StampaDGFEData:
                                        // ValoreComandoFiscale must be a list of two DateTime
                                        // values, start and end, in that order.
                                        IList intervalloDate = (IList)valore.ValoreComandoFiscale;
                                        stampanteFiscale.StampaDGFE((DateTime)intervalloDate[0], (DateTime)intervalloDate[1]);
                                        break;
                                    case ComandoFiscale.StampaDGFENumero:
                                        // ValoreComandoFiscale must be a list of a DateTime
                                        // followed by two ints, the first and last number.
                                        IList intervalloNumeri = (IList)valore.ValoreComandoFiscale;
                                        stampanteFiscale.StampaDGFE((DateTime)intervalloNumeri[0], (int)intervalloNumeri[1], (int)intervalloNumeri[2]);
                                        break;

                                    case ComandoFiscale.GetStatoEsteso:
                                        // valoreOut becomes a three-element array of fiscal
                                        // status, RT status and RT summary only when LeggiStato
                                        // succeeds. Otherwise it stays null.
                                        Dictionary<Enumerazioni.ValoreStampanteFiscale, Object> statoStampanteFiscale1 = new Dictionary<Enumerazioni.ValoreStampanteFiscale, object>();
                                        Dictionary<Enumerazioni.ValoreRT, Object> statoRegistratoreTelematico1 = new Dictionary<Enumerazioni.ValoreRT, object>();
                                        if (stampanteFiscale.LeggiStato(statoStampanteFiscale1, statoRegistratoreTelematico1)) {
                                            //aggiungo proprietà virutale per oggetto di tipo StatoRegistratoreTelematico
                                            StatoRegistratoreTelematico rt = stampanteFiscale.GetStatoRiepilogativoRT();
                                            valoreOut = new Object[] { statoStampanteFiscale1, statoRegistratoreTelematico1, rt };
                                        }
                                        break;
                                    case ComandoFiscale.GetStatoRiepilogativoRT:
                                        valoreOut = stampanteFiscale.GetStatoRiepilogativoRT();
                                        break;

                                    case ComandoFiscale.LeggiMatricola:
                                        // A null reading leaves valoreOut null.
                                        object numeroMatricola = stampanteFiscale.LeggiValoreStatoFiscale(Enumerazioni.ValoreStampanteFiscale.MatricolaMisuratore);
                                        if (numeroMatricola != null)
                                            valoreOut = numeroMatricola;
                                        break;
                                    case ComandoFiscale.LeggiAliquoteIva:
                                        List<IvaDTO> listIva = stampanteFiscale.LeggiAliquote();
                                        if (listIva != null)
                                            valoreOut = listIva;
                                        break;
                                    case ComandoFiscale.ScriviAliquoteIva:
                                        stampanteFiscale.ScriviAliquote((List<IvaDTO>)valore.ValoreComandoFiscale);
                                        break;
                                    case ComandoFiscale.LeggiReparti:
                                        // ValoreComandoFiscale must be a boxed int, which is
                                        // passed straight to LeggiReparti.
                                        List<RepartoDTO> listReparti = stampanteFiscale.LeggiReparti((int)valore.ValoreComandoFiscale);
                                        if (listReparti != null)
                                            valoreOut = listReparti;
                                        break;
                                    case ComandoFiscale.ScriviReparti:
                                        stampanteFiscale.ScriviReparti((List<RepartoDTO>)valore.ValoreComandoFiscale);
                                        break;
                                    case ComandoFiscale.InviaChiusurePendenti:
                                        stampanteFiscale.InviaChiusurePendenti();
                                        break;
                                    case ComandoFiscale.CheckPeriodoInattivo:
                                        valoreOut = stampanteFiscale.IsPeriodoInattivoRT();
                                        break;
                                    case ComandoFiscale.InizializzaParametri:
                                        // The parameter object is cast from ValoreComandoFiscale,
                                        // and whatever the device returns becomes ValoreOut.
                                        valoreOut = stampanteFiscale.InizializzaParametri((ParametriInizializzazioneIn)valore.ValoreComandoFiscale);
                                        break;
                                    case ComandoFiscale.ScriviPagamenti:
                                        stampanteFiscale.ScriviPagamenti((List<PagamentoDTO>)valore.ValoreComandoFiscale);
                                        break;
                                    case ComandoFiscale.LeggiPagamenti:
                                        valoreOut = stampanteFiscale.LeggiPagamenti();
                                        break;
                                    // Valid only on telematic registers and only with a
                                    // ScontrinoDigitale input. The device is queried by closure
                                    // number, receipt number and date, and the returned object is
                                    // stamped with the requested values before it is handed back.
                                    case ComandoFiscale.LeggiStatoScontrinoDigitale:
                                        if (mImpostazioniStampante.IsRegistratoreTelematico) {
                                            if (valore.ValoreComandoFiscale is frwStampe.ScontrinoDigitale) {
                                                int numCh = ((frwStampe.ScontrinoDigitale)valore.ValoreComandoFiscale).NumeroChiusura;
                                                int numDoc = ((frwStampe.ScontrinoDigitale)valore.ValoreComandoFiscale).NumeroScontrino;
                                                DateTime dt = ((frwStampe.ScontrinoDigitale)valore.ValoreComandoFiscale).Data;
                                                frwStampe.ScontrinoDigitale scontrino;
                                                (stampanteFiscale as IStampanteFiscaleRT2).LeggiStatoScontrinoDigitale(0, numCh, numDoc, dt, out scontrino);
                                                scontrino.NumeroChiusura = numCh;
                                                scontrino.NumeroScontrino = numDoc;
                                                scontrino.Data = dt;
                                                valoreOut = scontrino;
                                            } else {
                                                throw new frwsys.ErroreInternoApplicazione("LeggiStatoScontrinoDigitale valore comando fiscale non valido");
                                            }
                                        } else {
                                            throw new frwsys.ErroreInternoApplicazione("Comando valido solo per registratori telematici");
                                        }
                                        break;
                                    // Same checks and stamping as the status lookup, but reads the
                                    // digital receipt itself. Both error texts are the same ones
                                    // the status lookup uses.
                                    case ComandoFiscale.LeggiScontrinoDigitale:
                                        if (mImpostazioniStampante.IsRegistratoreTelematico) {
                                            if (valore.ValoreComandoFiscale is frwStampe.ScontrinoDigitale) {
                                                int numCh = ((frwStampe.ScontrinoDigitale)valore.ValoreComandoFiscale).NumeroChiusura;
                                                int numDoc = ((frwStampe.ScontrinoDigitale)valore.ValoreComandoFiscale).NumeroScontrino;
                                                DateTime dt = ((frwStampe.ScontrinoDigitale)valore.ValoreComandoFiscale).Data;
                                                frwStampe.ScontrinoDigitale scontrino;
                                                (stampanteFiscale as IStampanteFiscaleRT2).LeggiScontrinoDigitale(0, numCh, numDoc, dt, out scontrino);
                                                scontrino.NumeroChiusura = numCh;
                                                scontrino.NumeroScontrino = numDoc;
                                                scontrino.Data = dt;
                                                valoreOut = scontrino;
                                            } else {
                                                throw new frwsys.ErroreInternoApplicazione("LeggiStatoScontrinoDigitale valore comando fiscale non valido");
                                            }
                                        } else {
                                            throw new frwsys.ErroreInternoApplicazione("Comando valido solo per registratori telematici");
                                        }
                                        break;
                                    default:
                                        // Any command without a case here is rejected with a
                                        // localised "not handled" message naming the command.
                                        throw new Exception(string.Format(MultilinguaAsm.GetRisorsa("ErrFunzioneNonGestita", mLingua), valore.Comando.ToString()));
                                }
                            } else {
                                throw new Exception(string.Format(MultilinguaAsm.GetRisorsa("ErrStatoStampante", mLingua), statoStampante.ToString()));
                            }
                        }
                        // Shown after every copy pass has finished, after a 200 ms pause, with
                        // device errors suppressed so the message cannot fail the command.
                        if (!string.IsNullOrEmpty(valore.MessaggioDisplay)) {
                            Thread.Sleep(200);
                            stampanteFiscale.IsLanciaEccezioneInErrore = false;
                            stampanteFiscale.VisualizzaMessaggioDisplay(valore.MessaggioDisplay);
                            stampanteFiscale.IsLanciaEccezioneInErrore = true;
                        }
                        // For document printing the final state is read with errors suppressed. An
                        // RT V2 device still reporting an open receipt throws. For other commands
                        // the state is forced to OneLine, so the result is always Ok.
                        if (IsControlliInizioStampaSuException) {
                            stampanteFiscale.IsLanciaEccezioneInErrore = false;
                            statoStampante = stampanteFiscale.GetStatoStampante();
                            statoScontrino = stampanteFiscale.GetStatoScontrino();
                            stampanteFiscale.IsLanciaEccezioneInErrore = true;
                            if (mImpostazioniStampante.VersioneRT == ImpostazioniStampante.EnumVersioneRT.V2)
                                if (valore.TipoDocFiscale == TipoDocumentoFiscale.Scontrino)
                                    if (statoScontrino == Enumerazioni.StatoScontrino.Scontrino)
                                        throw new Exception(MultilinguaAsm.GetRisorsa("ErrStatoScontrinoDopoScontrino", mLingua));
                        } else {
                            statoStampante = frwStampe.Enumerazioni.StatoStampante.OneLine;
                        }

                        // Any final state other than OneLine still returns a result, marked as a
                        // warning.
                        if (statoStampante != Enumerazioni.StatoStampante.OneLine) {
                            esito = new EsitoStampa(ValoreEsito.Warning, valore, statoStampante, numScontrinoPreChiusuraDocumento, numChiusura, mImpostazioniStampante.IsRegistratoreTelematico);
                        } else {
                            esito = new EsitoStampa(ValoreEsito.Ok, valore, statoStampante, numScontrinoPreChiusuraDocumento, numChiusura, mImpostazioniStampante.IsRegistratoreTelematico);
                        }
                        esito.ValoreOut = valoreOut;

                        // A digital receipt is looked up only after a receipt printed on a
                        // telematic register when both the receipt and closure numbers are
                        // positive.
                        if (valore.Comando == ComandoFiscale.StampaDocumentoFiscale &&
                            valore.TipoDocFiscale == TipoDocumentoFiscale.Scontrino &&
                            mImpostazioniStampante.IsRegistratoreTelematico &&
                            numScontrinoPreChiusuraDocumento > 0 &&
                            numChiusura.HasValue &&
                            numChiusura.Value > 0) {
                            IStampanteFiscaleRT2 obj = stampanteFiscale as IStampanteFiscaleRT2;
                            // The device must support digital receipts, and the header's first row
                            // must hold a non-null IsScontrinoDigitale that is true.
                            if ((obj != null)
                                && obj.GestisceScontrinoDigitale
                                && valore.Testata != null
                                && valore.Testata.Tabella != null
                                && valore.Testata.Tabella.Rows.Count > 0
                                && valore.Testata.Tabella.Columns.Contains("IsScontrinoDigitale")
                                && valore.Testata.Tabella.Rows[0]["IsScontrinoDigitale"] != DBNull.Value
                                && (bool)valore.Testata.Tabella.Rows[0]["IsScontrinoDigitale"]) {
                                string tipoScontrinoDigitale = string.Empty;
                                // The type column is optional. Its value "Anonimo" selects the URL
                                // path, and anything else, including empty, selects the full read.
                                if (valore.Testata.Tabella.Columns.Contains("TipoScontrinoDigitale"))
                                    tipoScontrinoDigitale = (string)valore.Testata.Tabella.Rows[0]["TipoScontrinoDigitale"];
                                // The full read is used only when the device does not email the
                                // receipt itself. A failure is stored in Errore instead of being
                                // thrown, so the printed receipt still returns its result.
                                if (!obj.GestisceInvioEmailScontrinoDigitale && !string.Equals(tipoScontrinoDigitale, "Anonimo")) {
                                    try {
                                        //chiamo protocollo per leggere metodo
                                        frwStampe.ScontrinoDigitale scontrino;
                                        obj.LeggiScontrinoDigitale(0, numChiusura.Value, numScontrinoPreChiusuraDocumento, DateTime.Now, out scontrino);
                                        scontrino.NumeroChiusura = numChiusura.Value;
                                        scontrino.NumeroScontrino = numScontrinoPreChiusuraDocumento;
                                        scontrino.Data = DateTime.Now;
                                        esito.ScontrinoDigitale = scontrino;
                                    } catch (Exception exScontrinoDigitale) {
                                        esito.ScontrinoDigitale = new frwStampe.ScontrinoDigitale { Errore = exScontrinoDigitale.Message };
                                    }
                                } else if (obj.GestisceScontrinoDigitaleAnonimo && string.Equals(tipoScontrinoDigitale, "Anonimo")) {
                                    try {
                                        frwStampe.ScontrinoDigitale scontrino = new ScontrinoDigitale();
                                        scontrino.UrlScontrino = obj.GetUrlScontrinoDigitale(0, numChiusura.Value, numScontrinoPreChiusuraDocumento, DateTime.Now);
                                        scontrino.NumeroChiusura = numChiusura.Value;
                                        scontrino.NumeroScontrino = numScontrinoPreChiusuraDocumento;
                                        scontrino.Data = DateTime.Now;
                                        esito.ScontrinoDigitale = scontrino; 
                                    } catch (Exception exScontrinoDigitale) {
                                        esito.ScontrinoDigitale = new frwStampe.ScontrinoDigitale { Errore = exScontrinoDigitale.Message };
                                    }
                                }
                            }
                        }
                    } else {
                        // In the file branch no device is opened. Print-document commands write
                        // fiscal XML when there is no text and non-fiscal XML when there is one,
                        // and other commands write command XML. esito stays null.
                        if (valore.Comando == ComandoFiscale.StampaDocumentoFiscale) {
                            if (valore.StringaDaStampare == null)
                                CreaXmlDatiScontrinoFiscale(valore);
                            else
                                CreaXmlDatiScontrinoNonFiscale(valore);
                        } else {
                            CreaXmlDatiComando(valore);
                        }
                    }
                } catch (Exception ex) {
                    if (mImpostazioniStampante != null) {
                        LogStampe.Scrivi("ERRORE PROGRAMMA: " + ex.ToString(), mImpostazioniStampante.NomeStampante);
                    }

                    // Three-valued: null means unknown, false means not issued, true means issued.
                    // The caller receives it inside ErroreStampaFiscale.
                    bool? isDocumentoCorrettamenteEmessoSuFiscale = null;

                    // The device is queried again only when it is not a DaisyPerfectM, was found
                    // idle before the command, and communicates in both directions.
                    if (mImpostazioniStampante != null &&
                        mImpostazioniStampante.TipoFiscale != ImpostazioniStampante.TipoStampanteFiscale.DaisyPerfectM &&
                        isVisualizzaMessaggioDisplayFinale &&
                        stampanteFiscale.IsComunicazioneBidirezionale()) {

                        // For Axon Hydra2 and SF20 devices on Ethernet, after the first print
                        // command was sent, a status of OnLineWithErrors1 throws at once. It
                        // passes false where the other throws pass the protocol-error flag and
                        // true where they pass the issued flag.
                        if (valore.Comando == ComandoFiscale.StampaDocumentoFiscale && isPrimoComandoInviato &&
                            (stampanteFiscale is StampanteAxonHydra2 || stampanteFiscale is StampanteAxonSF20)) {
                            if (valore.ImpostazioniStampante.TipoConnessioneStampante == ImpostazioniStampante.TipoConnessione.Ethernet) {
                                stampanteFiscale.IsLanciaEccezioneInErrore = false;
                                frwStampe.Enumerazioni.StatoScontrino statoScontrino1;
                                stampanteFiscale.GetStati(out statoStampante, out statoScontrino1);
                                stampanteFiscale.IsLanciaEccezioneInErrore = true;
                                if (statoStampante == Enumerazioni.StatoStampante.OnLineWithErrors1) {
                                    throw new ErroreStampaFiscale(ex, isVisualizzaMessaggioDisplayFinale, false, true);
                                }
                            }
                        }

                        try {
                            frwStampe.Enumerazioni.StatoScontrino statoScontrino;
                            // A fresh status read decides the outcome. An exception here is
                            // wrapped together with the original error.
                            stampanteFiscale.GetStati(out statoStampante, out statoScontrino);
                            isStampanteFiscaleOnLine = IsStampanteFiscaleOnLine(statoStampante);



                            // An offline printer or a document still open means the document was
                            // not issued.
                            if (!isStampanteFiscaleOnLine || statoScontrino != Enumerazioni.StatoScontrino.Chiuso) {
                                isDocumentoCorrettamenteEmessoSuFiscale = false;
                            } else {
                                // If the first print command was never sent, nothing can have been
                                // issued.
                                if (valore.Comando == ComandoFiscale.StampaDocumentoFiscale && !isPrimoComandoInviato) {
                                    isDocumentoCorrettamenteEmessoSuFiscale = false;
                                } else {

                                    // Compares the receipt counter with the baseline read before
                                    // printing. With a baseline of 41, a reading of 42 means
                                    // issued and 41 means not issued. Without both readings, the
                                    // closed state already checked above counts as issued.
                                    int numScontrinoPreChiusuraPostErrore =
                                    stampanteFiscale.GetNumeroScontrino();
                                    Debug.Print("--> numScontrino " + numScontrinoPreChiusuraPostErrore.ToString());
                                    Debug.Print("--> numScontrinoPreChiusuraDocumento " + numScontrinoPreChiusuraDocumento.ToString());

                                    if ((valore.IsStampaScontrinoFiscale) && (numScontrinoPreChiusuraDocumento != -1) && (numScontrinoPreChiusuraPostErrore != -1)) {
                                        isDocumentoCorrettamenteEmessoSuFiscale = numScontrinoPreChiusuraDocumento != numScontrinoPreChiusuraPostErrore;
                                    } else if (statoScontrino == Enumerazioni.StatoScontrino.Chiuso) {
                                        isDocumentoCorrettamenteEmessoSuFiscale = true;

                                    }
                                    Debug.Print("--> isCorrettamente " + isDocumentoCorrettamenteEmessoSuFiscale.ToString());
                                }
                            }
                        } catch (Exception exStatoPostErrore) {
                            // The probe failure keeps the original exception as the cause. Only
                            // the protocol flag comes from the probe exception, and the issued
                            // flag is whatever had been decided so far.
                            throw new ErroreStampaFiscale(ex, isVisualizzaMessaggioDisplayFinale, exStatoPostErrore is ErroreProtocollo, isDocumentoCorrettamenteEmessoSuFiscale);
                        }
                    }


                    // Every failure that reaches the handler ends here, with the protocol flag
                    // taken from the original exception.
                    throw new ErroreStampaFiscale(ex, isVisualizzaMessaggioDisplayFinale, ex is ErroreProtocollo, isDocumentoCorrettamenteEmessoSuFiscale);
                } finally {
                    // Ending communication comes first. The nested finally releases the semaphore
                    // even if FineComunicazione throws, and errors from disposing a RegCassaDitron
                    // device are swallowed.
                    try {
                        if (stampanteFiscale != null)
                            stampanteFiscale.FineComunicazione();
                        try {
                            if (stampanteFiscale != null &&
                                mImpostazioniStampante.TipoFiscale == ImpostazioniStampante.TipoStampanteFiscale.RegCassaDitron) {
                                IDisposable dispose = stampanteFiscale as IDisposable;
                                if (dispose != null)
                                    dispose.Dispose();
                            }
                        } catch {
                        }
                    } finally {
                        semaforo.Set();
                    }
                    // This runs only after the semaphore was obtained, so a timeout is never
                    // logged here.
                    TimeSpan dif = DateTime.Now - s;
                    LogStampe.Scrivi("TEMPO ESECUZIONE STAMPA: " + dif.ToString(), mImpostazioniStampante.NomeStampante);
                }
            } else {
                // The semaphore was never taken on this path, so nothing is released.
                throw new ErroreStampaFiscale(MultilinguaAsm.GetRisorsa("ErrStampanteOccupata", mLingua), false, isVisualizzaMessaggioDisplayFinale);
            }

            return esito;
        }

        /// <summary>
        /// Returns the courtesy lines with a document-reference line appended when the header has a
        /// NumeroDocumentoCommerciale value, the printer's RigheCortesiaStampanteFiscale contains
        /// that name, and both numbers are known. Otherwise it returns stringheDaStampare
        /// unchanged. The list starts from valore.StringaDaStampare, which both callers also pass
        /// as stringheDaStampare.
        /// </summary>
        private string[] AggiungiRiferimentoDocComm(ValoreStampa valore, int numScontrino, int? numChiusura, string[] stringheDaStampare) {

            // Any exception is swallowed, so the caller gets the original lines back.
            try {
                if (valore != null
                    && valore.Testata != null
                    && valore.Testata.Tabella != null
                    && valore.Testata.Tabella.Rows.Count > 0
                    && valore.Testata.Tabella.Columns.Contains("NumeroDocumentoCommerciale")
                    && valore.Testata.Tabella.Rows[0]["NumeroDocumentoCommerciale"] != null
                    && valore.Testata.Tabella.Rows[0]["NumeroDocumentoCommerciale"] != DBNull.Value
                    && valore.ImpostazioniStampante.RigheCortesiaStampanteFiscale.Contains("NumeroDocumentoCommerciale")
                    ) {
                    List<string> stringheDaStampareLista = new List<string>(valore.StringaDaStampare);
                    // -1 is the "not read" sentinel for the receipt number, and the closure number
                    // must be present.
                    if (numChiusura.HasValue && numScontrino > -1) {
                        //DocRifPar = Scontrino: [PRE-CHIUSURA progressivo documento]; [Post_Chiusura(progressivo chiusura)-progressivo documento]
                        string messaggio = string.Format(MultilinguaAsm.GetRisorsa("DocRifPar", mLingua), numChiusura.Value.ToString("0000") + "-" + numScontrino.ToString("0000"));
                        //scontrino fiscale con chiusura giornaliera 38
                        stringheDaStampareLista.Add(messaggio);
                        stringheDaStampare = stringheDaStampareLista.ToArray();
                    }

                }
            } catch {
            }

            // Either the lengthened array or the caller's array unchanged.
            return stringheDaStampare;
        }
    }
}
