/*
 * Cancels an already issued commercial document on a fiscal printer, as part of PrinterManager.
 * AnnulloRT reads totals and cancel keys from the first header row, takes the sale rows table from
 * valore.Detail and builds courtesy lines, then picks a command sequence from the printer kind in
 * the settings. For the Epson, file, Axon SF20, Custom and XonXoff kinds it first sends a cancel
 * request. When that request reports a false outcome, the document is rebuilt as return lines
 * followed by modifiers, courtesy lines, lottery code, a zero or summed payment and a closing
 * call. The shared isPrimoComandoInviato field is set once a command has gone out, and printer
 * kinds without a sequence here throw.
 */
using System;
using System.Data;
using frwStampe;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Xml.Schema;
using frwsys;
using System.CodeDom.Compiler;
using System.Drawing.Drawing2D;
using frwsys2;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Printing;
using C1.C1Report;
using C1.C1Preview;

namespace ComFacadeGUI.FacadeComune
{
    public partial class PrinterManager
    {
        #region Metodi


        /// <summary>
        /// Requires valore.Testata.Tabella to have at least one row with Ricevuto, TotaleDocumento,
        /// Sconto and Servizio stored as decimal, because unboxing casts throw on DBNull or on
        /// another numeric type. sf must be the concrete class that matches TipoFiscale, since each
        /// branch converts it with as and then calls it directly. The method returns without
        /// sending anything when no detail table is titled Piatti or Articoli.
        /// </summary>
        private void AnnulloRT(IStampanteFiscale sf, ValoreStampa valore)
        {
            // Ricevuto and TotaleDocumento only gate the per-row split of discount and service in
            // the file, Axon SF20 and XonXoff branches. Sconto and Servizio are either split
            // across rows or sent as modifiers, depending on the branch.
            decimal ricevuto = (decimal)valore.Testata.Tabella.Rows[0]["Ricevuto"];
            decimal totaleDocumento = (decimal)valore.Testata.Tabella.Rows[0]["TotaleDocumento"];
            decimal sconto = (decimal)valore.Testata.Tabella.Rows[0]["Sconto"];
            decimal servizio = (decimal)valore.Testata.Tabella.Rows[0]["Servizio"];

            TableFacade tabellaRigheDocumento = null;

            // Every detail table is scanned without stopping, so if several tables match, the last
            // matching one in valore.Detail is used.
            foreach (TableFacade tabColl in valore.Detail)
            {
                if (tabColl.TitoloStampa == "Piatti" ||
                    tabColl.TitoloStampa == "Articoli")
                {
                    tabellaRigheDocumento = tabColl;
                }
            }

            if (tabellaRigheDocumento != null)
            {

                // The header row is read again here for the courtesy lines and for the cancel key
                // fields below.
                DataRow testata = valore.Testata.Tabella.Rows[0];
                string[] righeCortesiaStampanteFiscale;

                // Stays null unless the template overload of GetRigheFisse fills it. StampaBarcode
                // in the Epson and Axon SF20 branches receives it either way.
                string[] serialiCortesiaStampanteFiscale = null;

                // With no template in the settings, courtesy lines are built from the header and
                // rows using the printer's line limit and column count. Otherwise the template is
                // filled from the values GetValoriRigheFisse extracts, and that same call also
                // yields the serials later passed to StampaBarcode.
                if (string.IsNullOrEmpty(valore.ImpostazioniStampante.RigheCortesiaStampanteFiscale))
                {
                    righeCortesiaStampanteFiscale = GetRigheFisse(testata, tabellaRigheDocumento != null ? tabellaRigheDocumento.Tabella : null,
                                                      valore.ImpostazioniStampante.IsRaggruppaPerReparti, true,
                                                      false,
                                                      sf.NumMaxRigheFisse, sf.NumeroColonne, mLingua);
                }
                else
                {
                    // NascondiCampiVuotiInRigheCortesia is handed to the template overload
                    // together with the extracted values. The rows table is passed with a null
                    // third argument and the printer's column count.
                    righeCortesiaStampanteFiscale = GetRigheFisse(valore.ImpostazioniStampante.RigheCortesiaStampanteFiscale, valore.ImpostazioniStampante.NascondiCampiVuotiInRigheCortesia,
                        GetValoriRigheFisse(testata, tabellaRigheDocumento != null ? tabellaRigheDocumento.Tabella : null, null, sf.NumeroColonne, valore.ImpostazioniStampante.IsRaggruppaPerReparti, mLingua), out serialiCortesiaStampanteFiscale);
                }

                // These four header fields identify the document being cancelled and go unchanged
                // to every printer's cancel command. NumeroChiusura and NumeroDC must be stored as
                // int and DataDC as DateTime, while SerialeRT is read through ToString.
                int numeroChiusura = (int)testata["NumeroChiusura"];
                int numeroDC = (int)testata["NumeroDC"];
                DateTime dataDC = (DateTime)testata["DataDC"];
                string serialeRT = testata["SerialeRT"].ToString();

                string codiceLotteria = string.Empty;

                // A DBNull lottery code leaves the empty string in place.
                if (testata["CodiceLotteria"] != DBNull.Value)
                {
                    codiceLotteria = (string)testata["CodiceLotteria"];
                }

                // Only a code of exactly 8 characters is kept. For example, a 7-character code
                // becomes empty, and every later branch then skips StampaCodiceLotteria.
                if (!string.IsNullOrEmpty(codiceLotteria) && codiceLotteria.Length != 8)
                {
                    codiceLotteria = string.Empty;
                }

                // A case that returns has finished the job. A break leaves the switch and ends the
                // method with nothing more sent, which is what happens when a cancel request
                // reports a true outcome.
                switch (valore.ImpostazioniStampante.TipoFiscale)
                {
                    case ImpostazioniStampante.TipoStampanteFiscale.FiscaleEpsonFP90:
                    case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAsemEpson:
                        #region Stampa Annullo Rt Epson
                        // sf must be a StampanteEpson here; any other object gives null, and the
                        // next call throws.
                        StampanteEpson sfEpsonAnnulloRT = sf as StampanteEpson;
                        bool esitoAnnullo;

                        // The outcome flag decides the path: true leads to the break below, and
                        // false rebuilds the document as returns.
                        sfEpsonAnnulloRT.AnnulloDocumentoCommerciale(
                            numeroChiusura
                            , numeroDC
                            , dataDC
                            , serialeRT, out esitoAnnullo);

                        // Marks that a command has reached the printer, whichever outcome follows.
                        isPrimoComandoInviato = true;

                        // Rebuild path: each sale row goes out as a Reso line, followed by
                        // modifiers, courtesy lines, barcodes, lottery code, a zero payment and
                        // the close.
                        if (!esitoAnnullo)
                        {
                            // Every row is sent except those whose TipoVoce is exactly Nota (a
                            // case-sensitive comparison). A DBNull TipoVoce counts as a sale row.
                            foreach (DataRow rigaVendita in tabellaRigheDocumento.Tabella.Rows)
                            {
                                if (rigaVendita["TipoVoce"] == DBNull.Value || !rigaVendita["TipoVoce"].ToString().Equals("Nota"))
                                {

                                    string descrizioneAggiuntiva = string.Empty;

                                    // RepartoStampaFiscale, AliquotaIva.Percentuale and
                                    // AliquotaIva.Natura must be non-null and of the exact types
                                    // cast here. A DBNull TotaleDiRiga is read as 0.
                                    int repartoArticolo = (int)rigaVendita["RepartoStampaFiscale"];
                                    decimal totaleRiga = 0;

                                    if (rigaVendita["TotaleDiRiga"] != DBNull.Value)
                                    {
                                        totaleRiga = (decimal)rigaVendita["TotaleDiRiga"];
                                    }

                                    decimal aliquotaIva = (decimal)rigaVendita["AliquotaIva.Percentuale"];
                                    string descrizioneNaturaFiscale = GetDescrizioneNaturaFiscale((string)rigaVendita["AliquotaIva.Natura"]);
                                    // GetDescrizioneVendita returns the row description and,
                                    // through its out parameter, extra text that is printed
                                    // separately after the return line.
                                    string descrizioneRigaVendita = GetDescrizioneVendita(rigaVendita, valore.ImpostazioniStampante.FormatoRigaScontrino,
                                                                        true, valore.StringaValuta, mLingua, valore.ImpostazioniStampante.IsDescrizioneAggiuntivaACapo, sf.NumeroColonneDescrizioneVendita,
                                                                        out descrizioneAggiuntiva);

                                    ((GestoreStampantiFiscali)sfEpsonAnnulloRT).Reso(descrizioneRigaVendita, repartoArticolo
                                        , totaleRiga, 1, totaleRiga, aliquotaIva, descrizioneNaturaFiscale);

                                    ((GestoreStampantiFiscali)sfEpsonAnnulloRT).IsLanciaEccezioneInErrore = false;

                                    // The exception flag is set to false only around this call and
                                    // then to true, whatever its value was before the loop.
                                    StampaDescrizioneAggiuntiva(valore.ImpostazioniStampante, sf, descrizioneAggiuntiva, false);

                                    ((GestoreStampantiFiscali)sfEpsonAnnulloRT).IsLanciaEccezioneInErrore = true;
                                }
                            }

                            // Unlike the file, Axon SF20 and XonXoff branches, rows here go out at
                            // their full total. Discount and service are then applied afterwards
                            // as modifiers, each after a subtotal.
                            if (sconto > 0)
                            {
                                ((GestoreStampantiFiscali)sfEpsonAnnulloRT).StampaSubtotale();
                                sfEpsonAnnulloRT.StampaModificatore(Enumerazioni.Modificatori.Percentuale, sconto);
                            }

                            if (servizio > 0)
                            {
                                sf.StampaSubtotale();
                                sfEpsonAnnulloRT.StampaModificatore(Enumerazioni.Modificatori.AltraVoce, servizio);
                            }

                            ((GestoreStampantiFiscali)sfEpsonAnnulloRT).StampaRigheFisse(righeCortesiaStampanteFiscale);

                            // Barcodes from serialiCortesiaStampanteFiscale are printed after the
                            // courtesy lines and before the lottery code.
                            StampaBarcode(sfEpsonAnnulloRT, serialiCortesiaStampanteFiscale);

                            if (!string.IsNullOrEmpty(codiceLotteria))
                            {
                                sf.StampaCodiceLotteria(codiceLotteria);
                            }

                            ((GestoreStampantiFiscali)sfEpsonAnnulloRT).StampaPagamento(0, Enumerazioni.TipoPagamento.PagamentoGenerico, string.Empty, 0);
                            ((GestoreStampantiFiscali)sfEpsonAnnulloRT).ChiudiScontrino(false);

                            // A payment of 0 is sent and the receipt is closed with false.
                            // Returning here skips the break below.
                            return;
                        }


                        break;

                    #endregion Stampa Annullo Rt Epson

                    case ImpostazioniStampante.TipoStampanteFiscale.FiscaleSuFile:
                        // sf must be a StampanteFiscaleGenerica. This branch opens the cancel with
                        // InizioAnnulloRT and sets isPrimoComandoInviato only while processing
                        // sale rows.
                        StampanteFiscaleGenerica sfstampanteFiscaleGenericaAnnulloRT = sf as StampanteFiscaleGenerica;
                        bool esitoAnnuloStampanteFiscaleGenerica;

                        sfstampanteFiscaleGenericaAnnulloRT.InizioAnnulloRT(
                            numeroChiusura
                            , numeroDC
                            , dataDC
                            , serialeRT, out esitoAnnuloStampanteFiscaleGenerica);


                        if (!esitoAnnuloStampanteFiscaleGenerica)
                        {
                            foreach (DataRow rigaVendita in tabellaRigheDocumento.Tabella.Rows)
                            {
                                if (rigaVendita["TipoVoce"] == DBNull.Value || !rigaVendita["TipoVoce"].ToString().Equals("Nota"))
                                {

                                    string descrizioneAggiuntiva = string.Empty;

                                    string descrizioneRigaVendita = GetDescrizioneVendita(rigaVendita, valore.ImpostazioniStampante.FormatoRigaScontrino,
                                         true, valore.StringaValuta, mLingua, valore.ImpostazioniStampante.IsDescrizioneAggiuntivaACapo, sf.NumeroColonneDescrizioneVendita, out descrizioneAggiuntiva);
                                    // Quantity and unit price go to the printer together with the
                                    // adjusted total. Quantita must be stored as int, and a DBNull
                                    // PrezzoUnitario is sent as 0.
                                    int quantita = (int)rigaVendita["Quantita"];

                                    decimal prezzoUnitario = 0;

                                    if (rigaVendita["PrezzoUnitario"] != DBNull.Value)
                                    {
                                        prezzoUnitario = (decimal)rigaVendita["PrezzoUnitario"];
                                    }

                                    int repartoArticolo = (int)rigaVendita["RepartoStampaFiscale"];
                                    decimal totaleRiga = 0;

                                    if (rigaVendita["TotaleDiRiga"] != DBNull.Value)
                                    {
                                        totaleRiga = (decimal)rigaVendita["TotaleDiRiga"];
                                    }

                                    decimal aliquotaIva = (decimal)rigaVendita["AliquotaIva.Percentuale"];
                                    string descrizioneNaturaFiscale = GetDescrizioneNaturaFiscale((string)rigaVendita["AliquotaIva.Natura"]);

                                    // Spreads the document discount and service over positive rows
                                    // in proportion to each row's share of TotaleDocumento; this
                                    // is skipped when Ricevuto or TotaleDocumento is not positive.
                                    // Example: a row of 30 with sconto 10 and a total of 100 gives
                                    // a share of 3, so the row becomes 27. Service of 5 is then
                                    // taken on 27, giving 1.35 and a final 28.35. Each share goes
                                    // through ArrotondamentoMatematico with 2 decimals before use.
                                    if (totaleRiga > 0 && ricevuto > 0 && totaleDocumento > 0)
                                    {
                                        decimal scontoPercentuale = totaleRiga * sconto / totaleDocumento;
                                        totaleRiga = totaleRiga - Arrotondamenti.ArrotondamentoMatematico(scontoPercentuale, 2);
                                        decimal servizioPercentuale = totaleRiga * servizio / totaleDocumento;
                                        totaleRiga = totaleRiga + Arrotondamenti.ArrotondamentoMatematico(servizioPercentuale, 2);
                                    }

                                    // Rows whose adjusted total is zero or negative are not sent,
                                    // yet they still set isPrimoComandoInviato below.
                                    if (totaleRiga > 0)
                                    {
                                        sfstampanteFiscaleGenericaAnnulloRT.StampaRigaAnnulloRT(descrizioneRigaVendita, repartoArticolo
                                            , prezzoUnitario, quantita, totaleRiga, aliquotaIva, descrizioneNaturaFiscale, "");
                                    }

                                    // Set for every non-Nota row, including rows skipped because
                                    // their total is not positive.
                                    isPrimoComandoInviato = true;
                                }
                            }


                            // In this branch the lottery code is printed before the courtesy
                            // lines, and no barcode is printed.
                            if (!string.IsNullOrEmpty(codiceLotteria))
                            {
                                sf.StampaCodiceLotteria(codiceLotteria);
                            }


                            ((GestoreStampantiFiscali)sfstampanteFiscaleGenericaAnnulloRT).StampaRigheFisse(righeCortesiaStampanteFiscale);

                            // A payment of 0 is sent, then FineAnnulloRT closes what
                            // InizioAnnulloRT opened.
                            sfstampanteFiscaleGenericaAnnulloRT.StampaPagamentoAnnulloRT(0, string.Empty);
                            sfstampanteFiscaleGenericaAnnulloRT.FineAnnulloRT();

                            return;

                        }
                        break;

                    case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonSF20:
                    case ImpostazioniStampante.TipoStampanteFiscale.AxonEdoplus:
                        // sf must be a StampanteAxonSF20 for the calls below to reach an object.
                        StampanteAxonSF20 sfStampanteAxonSF20AnnulloRT = sf as StampanteAxonSF20;
                        bool esitoAnnullStampanteAxonSF20;

                        sfStampanteAxonSF20AnnulloRT.AnnulloDocumentoCommerciale(
                            numeroChiusura
                            , numeroDC
                            , dataDC
                            , serialeRT, out esitoAnnullStampanteAxonSF20);

                        isPrimoComandoInviato = true;

                        if (!esitoAnnullStampanteAxonSF20)
                        {
                            foreach (DataRow rigaVendita in tabellaRigheDocumento.Tabella.Rows)
                            {
                                if (rigaVendita["TipoVoce"] == DBNull.Value || !rigaVendita["TipoVoce"].ToString().Equals("Nota"))
                                {


                                    string descrizioneAggiuntiva = string.Empty;

                                    int repartoArticolo = (int)rigaVendita["RepartoStampaFiscale"];
                                    decimal totaleRiga = 0;

                                    if (rigaVendita["TotaleDiRiga"] != DBNull.Value)
                                    {
                                        totaleRiga = (decimal)rigaVendita["TotaleDiRiga"];
                                    }

                                    decimal aliquotaIva = (decimal)rigaVendita["AliquotaIva.Percentuale"];
                                    string descrizioneNaturaFiscale = GetDescrizioneNaturaFiscale((string)rigaVendita["AliquotaIva.Natura"]);

                                    string descrizioneRigaVendita = GetDescrizioneVendita(rigaVendita, valore.ImpostazioniStampante.FormatoRigaScontrino,
                                        true, valore.StringaValuta, mLingua, valore.ImpostazioniStampante.IsDescrizioneAggiuntivaACapo, sf.NumeroColonneDescrizioneVendita,
                                        out   descrizioneAggiuntiva);

                                    // The same proportional split of discount and service, with
                                    // the same guard, as in the file-based branch.
                                    if (totaleRiga > 0 && ricevuto > 0 && totaleDocumento > 0)
                                    {
                                        decimal scontoPercentuale = totaleRiga * sconto / totaleDocumento;
                                        totaleRiga = totaleRiga - Arrotondamenti.ArrotondamentoMatematico(scontoPercentuale, 2);
                                        decimal servizioPercentuale = totaleRiga * servizio / totaleDocumento;
                                        totaleRiga = totaleRiga + Arrotondamenti.ArrotondamentoMatematico(servizioPercentuale, 2);
                                    }

                                    // Positive rows are reversed at quantity 1, with the adjusted
                                    // total used as both price and amount and the extra
                                    // description passed along.
                                    if (totaleRiga > 0)
                                    {
                                        ((GestoreStampantiFiscali)sfStampanteAxonSF20AnnulloRT).StornaRigaArticolo(descrizioneRigaVendita,
                                             repartoArticolo, totaleRiga, 1, totaleRiga, aliquotaIva, descrizioneNaturaFiscale, descrizioneAggiuntiva);
                                    }
                                    else if (isPrimoComandoInviato && !((GestoreStampantiFiscali)sfStampanteAxonSF20AnnulloRT).IsGestisceRigheVenditaZero)
                                    {
                                        // For a zero or negative row on a printer that does not
                                        // take zero-value sales, the row is printed as text
                                        // instead: the description, padding, then the price
                                        // right-aligned to NumeroColonne. The price uses the
                                        // current culture's N format and is left-padded to at
                                        // least 6 characters. Example: 40 columns, a 20-character
                                        // description and a 6-character price give 14 spaces; when
                                        // the description and price already fill the width, no
                                        // spaces are added.
                                        string prezzo = totaleRiga.ToString("N").PadLeft(6);

                                        int cifreRimaneti = ((GestoreStampantiFiscali)sfStampanteAxonSF20AnnulloRT).NumeroColonne - (descrizioneRigaVendita.Length) - prezzo.Length;
                                        string spazi = cifreRimaneti > 0 ? new string(' ', cifreRimaneti) : string.Empty;
                                        string testo = descrizioneRigaVendita + spazi + prezzo;

                                        // The current exception setting is saved and then restored
                                        // around the text print, whereas the Epson and Custom
                                        // branches always set it back to true.
                                        bool esito = ((GestoreStampantiFiscali)sfStampanteAxonSF20AnnulloRT).IsLanciaEccezioneInErrore;

                                        ((GestoreStampantiFiscali)sfStampanteAxonSF20AnnulloRT).IsLanciaEccezioneInErrore = false;
                                        StampaDescrizioneAggiuntiva(valore.ImpostazioniStampante, sfStampanteAxonSF20AnnulloRT, testo, true);
                                        ((GestoreStampantiFiscali)sfStampanteAxonSF20AnnulloRT).IsLanciaEccezioneInErrore = esito;
                                    }

                                    isPrimoComandoInviato = true;
                                }
                            }

                            ((GestoreStampantiFiscali)sfStampanteAxonSF20AnnulloRT).StampaRigheFisse(righeCortesiaStampanteFiscale);

                            // Barcodes are printed after the courtesy lines, and the lottery code
                            // follows them.
                            StampaBarcode(sfStampanteAxonSF20AnnulloRT, serialiCortesiaStampanteFiscale);

                            if (!string.IsNullOrEmpty(codiceLotteria))
                            {
                                sf.StampaCodiceLotteria(codiceLotteria);
                            }


                            ((GestoreStampantiFiscali)sfStampanteAxonSF20AnnulloRT).StampaPagamentoAnnulloResoRT(0, 0, string.Empty, 0);
                            // A zero payment through StampaPagamentoAnnulloResoRT precedes
                            // FineStampaFiscale, which ends the fiscal print.
                            sf.FineStampaFiscale();

                            return;

                        }
                        break;

                    // For these kinds only the cancel command is sent, through the overload
                    // without an outcome flag, and nothing is rebuilt. sf must be a
                    // StampanteRCHPrintF for the as conversion to give an object.
                    case ImpostazioniStampante.TipoStampanteFiscale.RCHPrintF:
                    case ImpostazioniStampante.TipoStampanteFiscale.NixdotfRTOne:
                        ((GestoreStampantiFiscali)(sf as StampanteRCHPrintF)).AnnulloDocumentoCommerciale(
                            numeroChiusura
                            , numeroDC
                            , dataDC
                            , serialeRT);

                        isPrimoComandoInviato = true;

                        return;

                    // The Ditron cancel request has no outcome flag, so the return sequence is
                    // always printed after it. The lottery code comes first, then every non-Nota
                    // row, then the discount and service modifiers, a zero payment and
                    // FineStampaFiscale. Courtesy lines and barcodes are not printed here.
                    case ImpostazioniStampante.TipoStampanteFiscale.RegCassaDitron:
                        sf.AnnulloDocumentoCommerciale(
                            numeroChiusura
                            , numeroDC
                            , dataDC
                            , serialeRT);

                        isPrimoComandoInviato = true;

                        if (!string.IsNullOrEmpty(codiceLotteria))
                        {
                            sf.StampaCodiceLotteria(codiceLotteria);
                        }



                        foreach (DataRow rigaVendita in tabellaRigheDocumento.Tabella.Rows)
                        {
                            if (rigaVendita["TipoVoce"] == DBNull.Value || !rigaVendita["TipoVoce"].ToString().Equals("Nota"))
                            {

                                string descrizioneAggiuntiva = string.Empty;

                                int repartoArticolo = (int)rigaVendita["RepartoStampaFiscale"];
                                decimal totaleRiga = 0;

                                if (rigaVendita["TotaleDiRiga"] != DBNull.Value)
                                {
                                    totaleRiga = (decimal)rigaVendita["TotaleDiRiga"];
                                }

                                decimal aliquotaIva = (decimal)rigaVendita["AliquotaIva.Percentuale"];
                                string descrizioneNaturaFiscale = GetDescrizioneNaturaFiscale((string)rigaVendita["AliquotaIva.Natura"]);
                                string descrizioneRigaVendita = GetDescrizioneVendita(rigaVendita, valore.ImpostazioniStampante.FormatoRigaScontrino,
                                    true, valore.StringaValuta, mLingua, valore.ImpostazioniStampante.IsDescrizioneAggiuntivaACapo, sf.NumeroColonneDescrizioneVendita,
                                       out   descrizioneAggiuntiva);
                                // Each row is sent at its full total as both price and amount,
                                // with quantity 1. Discount and service are not split into the
                                // rows; they follow as modifiers with the localized SCONTO and
                                // SERVIZIO labels.
                                sf.StampaRigaArticolo(descrizioneRigaVendita, repartoArticolo, totaleRiga, 1, totaleRiga, aliquotaIva, descrizioneNaturaFiscale);
                            }
                        }

                        if (sconto > 0)
                        {
                            sf.StampaSubtotale();
                            sf.StampaModificatore(Enumerazioni.Modificatori.Percentuale, sconto, MultilinguaAsm.GetRisorsa("SCONTO", mLingua), string.Empty);
                        }

                        if (servizio > 0)
                        {
                            sf.StampaSubtotale();
                            sf.StampaModificatore(Enumerazioni.Modificatori.AltraVoce, servizio, MultilinguaAsm.GetRisorsa("SERVIZIO", mLingua), string.Empty);
                        }


                        // The payment is sent with amount 0, and FineStampaFiscale ends the print.
                        sf.StampaPagamentoAnnulloResoRT(0, Enumerazioni.TipoPagamento.PagamentoGenerico, string.Empty, 0);
                        sf.FineStampaFiscale();

                        return;

                    // sf must be a StampanteCustom for the cancel call to reach an object.
                    case ImpostazioniStampante.TipoStampanteFiscale.FiscaleCustom:
                        bool esitoAnnulloDocumintoCommercialeStampanteCustom;

                        (sf as StampanteCustom).AnnulloDocumentoCommerciale(
                            numeroChiusura
                            , numeroDC
                            , dataDC
                            , serialeRT
                        , out  esitoAnnulloDocumintoCommercialeStampanteCustom);

                        isPrimoComandoInviato = true;

                        if (!esitoAnnulloDocumintoCommercialeStampanteCustom)
                        {
                            // Sums the raw row totals, not adjusted for discount, so the final
                            // payment equals the total of the reversed rows. For example, rows of
                            // 12.50 and 7.50 give a payment of 20.00.
                            decimal totaleStorno4 = 0;

                            foreach (DataRow rigaVendita in tabellaRigheDocumento.Tabella.Rows)
                            {
                                if (rigaVendita["TipoVoce"] == DBNull.Value || !rigaVendita["TipoVoce"].ToString().Equals("Nota"))
                                {

                                    string descrizioneAggiuntiva = string.Empty;

                                    int repartoArticolo = (int)rigaVendita["RepartoStampaFiscale"];
                                    decimal totaleRiga = 0;

                                    if (rigaVendita["TotaleDiRiga"] != DBNull.Value)
                                    {
                                        totaleRiga = (decimal)rigaVendita["TotaleDiRiga"];
                                    }

                                    decimal aliquotaIva = (decimal)rigaVendita["AliquotaIva.Percentuale"];
                                    string descrizioneNaturaFiscale = GetDescrizioneNaturaFiscale((string)rigaVendita["AliquotaIva.Natura"]);

                                    string descrizioneRigaVendita = GetDescrizioneVendita(rigaVendita, valore.ImpostazioniStampante.FormatoRigaScontrino,
                                        true, valore.StringaValuta, mLingua, valore.ImpostazioniStampante.IsDescrizioneAggiuntivaACapo, sf.NumeroColonneDescrizioneVendita,
                                        out   descrizioneAggiuntiva);

                                    // Rows go out at their full total with quantity 1 and an empty
                                    // extra description; the extra text is printed separately
                                    // after each row.
                                    sf.StornaRigaArticolo(descrizioneRigaVendita,
                                             repartoArticolo, totaleRiga, 1, totaleRiga, aliquotaIva, descrizioneNaturaFiscale, "");

                                    totaleStorno4 += totaleRiga;

                                    sf.IsLanciaEccezioneInErrore = false;

                                    StampaDescrizioneAggiuntiva(valore.ImpostazioniStampante, sf, descrizioneAggiuntiva, false);

                                    sf.IsLanciaEccezioneInErrore = true;
                                }

                            }

                            // In this branch only the discount modifier is applied, with empty
                            // labels; servizio is not sent.
                            if (sconto > 0)
                            {
                                sf.StampaSubtotale();
                                sf.StampaModificatore(Enumerazioni.Modificatori.Percentuale, sconto,
                                                                          string.Empty, string.Empty);
                            }

                            // The lottery code is printed after the modifier and before the
                            // payment.
                            if (!string.IsNullOrEmpty(codiceLotteria))
                            {
                                sf.StampaCodiceLotteria(codiceLotteria);
                            }

                            // The payment uses the summed totaleStorno4, whereas the other
                            // branches send 0.
                            sf.StampaPagamento(totaleStorno4, Enumerazioni.TipoPagamento.PagamentoGenerico, string.Empty, 0);

                            // ChiudiScontrino is called with true here, and FineStampaFiscale
                            // follows it.
                            sf.ChiudiScontrino(true);
                            sf.FineStampaFiscale();

                            return;

                        }
                        break;

                    // For XonXoff3i only the cancel command is sent, with no outcome flag and no
                    // rebuilt lines.
                    case ImpostazioniStampante.TipoStampanteFiscale.XonXoff3i:
                        StampanteFiscaleXonXoff3i sfStampanteFiscaleXonXoff3iAnnulloRT = sf as StampanteFiscaleXonXoff3i;

                        ((GestoreStampantiFiscali)sfStampanteFiscaleXonXoff3iAnnulloRT).AnnulloDocumentoCommerciale(
                            numeroChiusura
                            , numeroDC
                            , dataDC
                            , serialeRT);

                        isPrimoComandoInviato = true;

                        return;


                    case ImpostazioniStampante.TipoStampanteFiscale.FiscaleXonXoff:
                    case ImpostazioniStampante.TipoStampanteFiscale.FiscaleXonXoffDiretto:
                        // sf must be a StampanteFiscaleXonXoff. The sequence matches the file
                        // branch: InizioAnnulloRT, adjusted rows with quantity and unit price,
                        // lottery code, a zero payment and FineAnnulloRT. Courtesy lines and
                        // barcodes are not printed.
                        StampanteFiscaleXonXoff sfStampanteFiscaleXonXoff = sf as StampanteFiscaleXonXoff;
                        bool esitoannullStampanteFiscaleXonXoff;

                        sfStampanteFiscaleXonXoff.InizioAnnulloRT(
                            numeroChiusura
                            , numeroDC
                            , dataDC
                            , serialeRT, out esitoannullStampanteFiscaleXonXoff);


                        // When the outcome is true, the break below ends the method after
                        // InizioAnnulloRT, without sending any rows.
                        if (!esitoannullStampanteFiscaleXonXoff)
                        {
                            foreach (DataRow rigaVendita in tabellaRigheDocumento.Tabella.Rows)
                            {
                                if (rigaVendita["TipoVoce"] == DBNull.Value || !rigaVendita["TipoVoce"].ToString().Equals("Nota"))
                                {

                                    string descrizioneAggiuntiva = string.Empty;

                                    string descrizioneRigaVendita = GetDescrizioneVendita(rigaVendita, valore.ImpostazioniStampante.FormatoRigaScontrino,
                                         true, valore.StringaValuta, mLingua, valore.ImpostazioniStampante.IsDescrizioneAggiuntivaACapo, sf.NumeroColonneDescrizioneVendita,
                                         out  descrizioneAggiuntiva);
                                    int quantita = (int)rigaVendita["Quantita"];

                                    decimal prezzoUnitario = 0;

                                    if (rigaVendita["PrezzoUnitario"] != DBNull.Value)
                                    {
                                        prezzoUnitario = (decimal)rigaVendita["PrezzoUnitario"];
                                    }

                                    int repartoArticolo = (int)rigaVendita["RepartoStampaFiscale"];
                                    decimal totaleRiga = 0;

                                    if (rigaVendita["TotaleDiRiga"] != DBNull.Value)
                                    {
                                        totaleRiga = (decimal)rigaVendita["TotaleDiRiga"];
                                    }

                                    decimal aliquotaIva = (decimal)rigaVendita["AliquotaIva.Percentuale"];
                                    string descrizioneNaturaFiscale = GetDescrizioneNaturaFiscale((string)rigaVendita["AliquotaIva.Natura"]);

                                    // Uses the same proportional split and rounding as the file
                                    // branch, so a row of 30 in a document of 100 with sconto 10
                                    // and servizio 5 again becomes 28.35.
                                    if (totaleRiga > 0 && ricevuto > 0 && totaleDocumento > 0)
                                    {
                                        decimal scontoPercentuale = totaleRiga * sconto / totaleDocumento;
                                        totaleRiga = totaleRiga - Arrotondamenti.ArrotondamentoMatematico(scontoPercentuale, 2);
                                        decimal servizioPercentuale = totaleRiga * servizio / totaleDocumento;
                                        totaleRiga = totaleRiga + Arrotondamenti.ArrotondamentoMatematico(servizioPercentuale, 2);
                                    }

                                    if (totaleRiga > 0)
                                    {
                                        sfStampanteFiscaleXonXoff.StampaRigaAnnulloRT(descrizioneRigaVendita, repartoArticolo
                                            , prezzoUnitario, quantita, totaleRiga, aliquotaIva, descrizioneNaturaFiscale, "");
                                    }

                                    // Set for every non-Nota row, whether or not its adjusted
                                    // total was sent.
                                    isPrimoComandoInviato = true;
                                }
                            }


                            if (!string.IsNullOrEmpty(codiceLotteria))
                            {
                                sf.StampaCodiceLotteria(codiceLotteria);
                            }

                            sfStampanteFiscaleXonXoff.StampaPagamentoAnnulloRT(0, string.Empty);
                            sfStampanteFiscaleXonXoff.FineAnnulloRT();

                            return;
                        }



                        break;

                    // These kinds, and any value not listed, have no cancel sequence here and
                    // throw. The message is the localized ErrResoNonGestito text, formatted with
                    // the printer's Tipo and a period.
                    case ImpostazioniStampante.TipoStampanteFiscale.RegCassaSweda:
                    case ImpostazioniStampante.TipoStampanteFiscale.RegCassaMicrelec:
                    case ImpostazioniStampante.TipoStampanteFiscale.RegCassaOlivetti80mm:
                    case ImpostazioniStampante.TipoStampanteFiscale.RegCassaRCH:
                    case ImpostazioniStampante.TipoStampanteFiscale.MiniDisplay:
                    case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxon:
                    case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxon2:
                    case ImpostazioniStampante.TipoStampanteFiscale.DisplayOPOS:
                    case ImpostazioniStampante.TipoStampanteFiscale.StampantePosNet:
                    case ImpostazioniStampante.TipoStampanteFiscale.DaisyPerfectM:
                    default:
                        throw new Exception(string.Format(MultilinguaAsm.GetRisorsa("ErrResoNonGestito", mLingua),
                                    valore.ImpostazioniStampante.Tipo.ToString(), "."));


                }
            }
        }

        #endregion Metodi
    }
}
