/*
 * Converts one ValoreStampa print request into a JsonMXRT object for an RT fiscal printer. It
 * first checks the printer settings and maps the command to a message. It then fills the printer
 * definition (address, port, protocol, credentials and column widths) and, when the request has a
 * header row, builds the fiscal document. The document is built in a fixed order: payments first,
 * then item lines and courtesy lines, then storni, which may replace a zero payment or add to the
 * header discount, and finally that discount. The payment, department and non-collected lists are
 * shared with helper methods such as AggiungiPagamentoMXRTV2, which receive them as arguments,
 * fill them in and pass a running count back. Each phase is logged under the "jsonmx" tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ComFacadeGUI.FacadeComune
{
    public partial class PrinterManager
    {
        /// <summary>
        /// Builds the JSON request for any supported command. Only StampaDocumentoFiscale picks a
        /// non-default document type, and the Documento section is created only when Testata has at
        /// least one row. Throws a plain Exception when the settings are null or the printer type
        /// is not Fiscale, and NotImplementedException for any other command.
        /// </summary>
        private static JsonMXRT ValoreStampaToJsonMXRTV2(ValoreStampa valore, string pathInstallazione, frwsys.Lingua lingua)
        {
            // Both checks run before anything is logged or built, so an invalid request produces
            // no partial JSON.
            if (valore.ImpostazioniStampante == null)
            {
                throw new Exception("MXRT: ImpostazioniStampante nulle");
            }
            if (valore.ImpostazioniStampante.Tipo != ImpostazioniStampante.TipoStampante.Fiscale)
            {
                throw new Exception("MXRT: La stampante deve essere fiscale");
            }
            string message = string.Empty;
            string tipo = string.Empty;
            // Default document type. Only the StampaDocumentoFiscale branch below replaces it, and
            // it stays "Scontrino" for any TipoDocFiscale other than Reso, AnnulloRT or Fattura.
            string symTipoDocumento = "Scontrino";
            string symProtocollo = null;
            // Both branches of the RegCassaDitron test below overwrite these widths, so the value
            // 32 is only a starting value.
            int numColonneFiscali = 32;
            int numColonneDescrizioni = 32;
            // Stays null for RegCassaDitron, because that branch never creates a printer object.
            // The payment helpers further down then receive null together with tipoFiscale.
            frwStampe.IStampanteFiscaleRT2 stampanteMXRT = null;
            ImpostazioniStampante.TipoStampanteFiscale tipoFiscale = valore.ImpostazioniStampante.TipoFiscale;
            // Replaced in both printer branches below. It later decides whether the per-payment
            // settings may supply a register number and index, or only a payment type.
            frwStampe.Enumerazioni.EnumGestionePagamenti gestionePagamenti = frwStampe.Enumerazioni.EnumGestionePagamenti.Automatica;
            // Each supported command maps to one message constant. Any other command throws before
            // logging, so no JSON is returned for it.
            switch (valore.Comando)
            {
                case ComandoFiscale.StampaDocumentoFiscale:
                    message = ComandoMXRT_StampaDocumento;
                    if (valore.TipoDocFiscale == TipoDocumentoFiscale.Reso)
                    {
                        symTipoDocumento = "Reso";
                    }
                    else if (valore.TipoDocFiscale == TipoDocumentoFiscale.AnnulloRT)
                    {
                        symTipoDocumento = "Annullo";
                    }
                    else if (valore.TipoDocFiscale == TipoDocumentoFiscale.Fattura)
                    {
                        symTipoDocumento = "Fattura";
                    }
                    break;
                case ComandoFiscale.ChiusuraGiornaliera:
                    message = ComandoMXRT_ChiusuraGiornaliera;
                    break;
                case ComandoFiscale.AperturaCassetto:
                    message = ComandoMXRT_ApriCassetto;
                    break;
                case ComandoFiscale.VisualizzaMessaggioDisplay:
                    message = ComandoMXRT_VisualizzaMessaggioDisplay;
                    break;
                case ComandoFiscale.GetDispositivo:
                    message = ComandoMXRT_GetDispositivo;
                    break;
                default:
                    throw new NotImplementedException();
            }
            frwStampe.LogStampe.Scrivi("Comando: " + message, "jsonmx");
            // The type string from GetStampanteMxRT becomes DefRegTel.Tipo.
            tipo = GetStampanteMxRT(valore.ImpostazioniStampante.TipoFiscale);
            frwStampe.LogStampe.Scrivi("Tipo stampante:" + tipo, "jsonmx");
            // Only HTTP and HTTPS give a protocol symbol. For any other value symProtocollo stays
            // null, and the Protocollo field is left unset further down.
            if (valore.ImpostazioniStampante.ProtocolloEth == ImpostazioniStampante.TipoProtocolloEth.HTTP)
            {
                symProtocollo = "EthernetHTTP";
            }
            else if (valore.ImpostazioniStampante.ProtocolloEth == ImpostazioniStampante.TipoProtocolloEth.HTTPS)
            {
                symProtocollo = "EthernetHTTPS";
            }
            frwStampe.LogStampe.Scrivi(tipoFiscale.ToString(), "jsonmx");
            // RegCassaDitron uses fixed widths of 24 fiscal columns and 17 description columns,
            // and Direct payment handling, without building a printer object.
            if (tipoFiscale == ImpostazioniStampante.TipoStampanteFiscale.RegCassaDitron)
            {
                frwStampe.LogStampe.Scrivi("DITRON", "jsonmx");
                numColonneFiscali = 24;
                numColonneDescrizioni = 17;
                gestionePagamenti = frwStampe.Enumerazioni.EnumGestionePagamenti.Direct;
            }
            else
            {
                // The printer object is built from the same settings, and its payment mode and
                // column widths are read from it below.
                stampanteMXRT = (frwStampe.IStampanteFiscaleRT2)GetStampanteFiscale(valore.ImpostazioniStampante, pathInstallazione, lingua);
                // For the two Axon types, the UsaPagamentiDefault flag from the settings is copied
                // onto the printer object before its payment mode is read.
                if (valore.ImpostazioniStampante.TipoFiscale == ImpostazioniStampante.TipoStampanteFiscale.AxonEdoplus
                    || valore.ImpostazioniStampante.TipoFiscale == ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonSF20)
                {
                    (stampanteMXRT as frwStampe.StampanteAxonSF20).UsaPagamentiDefault = valore.ImpostazioniStampante.UsaPagamentiDefault;
                }
                gestionePagamenti = stampanteMXRT.GestionePagamenti;
                numColonneFiscali = GetNumeroColonneFiscali(valore.ImpostazioniStampante, string.Empty, lingua);
                numColonneDescrizioni = GetNumeroColonneDescrizioneVendita(valore.ImpostazioniStampante, string.Empty, lingua);
            }
            frwStampe.LogStampe.Scrivi("Gestione pagamenti: " + gestionePagamenti.ToString(), "jsonmx");
            frwStampe.LogStampe.Scrivi("Num.colonne: " + numColonneFiscali.ToString(), "jsonmx");
            frwStampe.LogStampe.Scrivi("num.Colonne descizione: " + numColonneDescrizioni.ToString(), "jsonmx");
            frwStampe.LogStampe.Scrivi("Inizio documento", "jsonmx");
            // The JSON always carries the message and DefRegTel, including for commands such as
            // drawer opening or daily closing that have no Documento section.
            JsonMXRT jsonMXRT = new JsonMXRT();
            jsonMXRT.data = new JsonMXRTData();
            jsonMXRT.message = message;
            jsonMXRT.data.DefRegTel = new JsonMXRTDefRegTel();
            jsonMXRT.data.DefRegTel.Nome = valore.ImpostazioniStampante.NomeStampante;
            jsonMXRT.data.DefRegTel.TipoUtente = valore.ImpostazioniStampante.NomeStampante;
            jsonMXRT.data.DefRegTel.Indirizzo = valore.ImpostazioniStampante.IndirizzoIP;
            jsonMXRT.data.DefRegTel.Porta = valore.ImpostazioniStampante.PortaEth.ToString();
            jsonMXRT.data.DefRegTel.Tipo = tipo;
            // The RT2 start date is sent as yyyyMMdd, for example 5 March 2021 becomes "20210305".
            // It is omitted when the setting has no value.
            if (valore.ImpostazioniStampante.DataAvvioRT2.HasValue)
            {
                jsonMXRT.data.DefRegTel.DataGestioneRTV2 = valore.ImpostazioniStampante.DataAvvioRT2.Value.ToString("yyyyMMdd");
            }
            if (!string.IsNullOrEmpty(symProtocollo))
            {
                jsonMXRT.data.DefRegTel.Protocollo = symProtocollo;
            }
            // The credentials block is added only when a user name is set, and the password type
            // is always sent as "PWD0".
            if (!string.IsNullOrEmpty(valore.ImpostazioniStampante.Utente))
            {
                jsonMXRT.data.DefRegTel.Credenziali = new JsonMXRTCredenziali();
                jsonMXRT.data.DefRegTel.Credenziali.Utente = valore.ImpostazioniStampante.Utente;
                jsonMXRT.data.DefRegTel.Credenziali.Password = valore.ImpostazioniStampante.Password;
                jsonMXRT.data.DefRegTel.Credenziali.TipoPassword = "PWD0";
            }
            // Only the first header row is read. If Testata is null or empty, the returned JSON
            // has no Documento section at all.
            if (valore.Testata != null && valore.Testata.Tabella.Rows.Count > 0)
            {
                decimal totaleDaPagare = 0m;
                decimal abbuono = 0m;
                decimal sospeso = 0m;
                decimal scontoTestata = 0m;
                decimal importoSospeso = 0m;
                decimal bancomat = 0m;
                decimal assegni = 0m;
                decimal cartaCredito = 0m;
                decimal buoniPasto = 0m;
                decimal contanti = 0m;
                string codiceFiscaleCliente = string.Empty;
                string codiceLotteria = string.Empty;
                DataRow dataRow = valore.Testata.Tabella.Rows[0];
                // TotaleDaPagare is cast without a DBNull check, so the column must hold a
                // decimal. Every other amount below falls back to 0 when it is null or DBNull.
                totaleDaPagare = (decimal)dataRow["TotaleDaPagare"];
                if (dataRow["AbbuonoFinale"] != null && dataRow["AbbuonoFinale"] != DBNull.Value)
                {
                    abbuono = (decimal)dataRow["AbbuonoFinale"];
                }
                if (dataRow["ImportoSospeso"] != null && dataRow["ImportoSospeso"] != DBNull.Value)
                {
                    sospeso = (decimal)dataRow["ImportoSospeso"];
                }
                if (dataRow["SospesoServizi"] != null && dataRow["SospesoServizi"] != DBNull.Value)
                {
                    importoSospeso = (decimal)dataRow["SospesoServizi"];
                }
                if (dataRow["Sconto"] != null && dataRow["Sconto"] != DBNull.Value)
                {
                    scontoTestata = (decimal)dataRow["Sconto"];
                }
                if (dataRow["ImportoBuoniPasto"] != null && dataRow["ImportoBuoniPasto"] != DBNull.Value)
                {
                    buoniPasto = (decimal)dataRow["ImportoBuoniPasto"];
                }
                if (dataRow["ImportoCartaCredito"] != null && dataRow["ImportoCartaCredito"] != DBNull.Value)
                {
                    cartaCredito = (decimal)dataRow["ImportoCartaCredito"];
                }
                if (dataRow["ImportoBancomat"] != null && dataRow["ImportoBancomat"] != DBNull.Value)
                {
                    bancomat = (decimal)dataRow["ImportoBancomat"];
                }
                if (dataRow["ImportoAssegno"] != null && dataRow["ImportoAssegno"] != DBNull.Value)
                {
                    assegni = (decimal)dataRow["ImportoAssegno"];
                }
                if (dataRow["ImportoContanti"] != null && dataRow["ImportoContanti"] != DBNull.Value)
                {
                    contanti = (decimal)dataRow["ImportoContanti"];
                }
                if (dataRow["IdScontrinoParlante"] != null && dataRow["IdScontrinoParlante"] != DBNull.Value)
                {
                    codiceFiscaleCliente = (string)dataRow["IdScontrinoParlante"];
                }
                if (dataRow["CodiceLotteria"] != null && dataRow["CodiceLotteria"] != DBNull.Value)
                {
                    codiceLotteria = (string)dataRow["CodiceLotteria"];
                }
                // A lottery code is kept only when it is exactly 8 characters long. A 7- or
                // 9-character code is dropped as if it were absent.
                if (!string.IsNullOrEmpty(codiceLotteria) && codiceLotteria.Length != 8)
                {
                    codiceLotteria = string.Empty;
                }
                jsonMXRT.data.Documento = new JsonMXRTDocumento();
                // Version, operator and print type are fixed values for every document.
                jsonMXRT.data.Documento.Versione = "1.0";
                jsonMXRT.data.Documento.Operatore = 1;
                jsonMXRT.data.Documento.TipoStampa = "Fiscale";
                // DataValidita is checked only against DBNull. When it is missing, the document
                // date is left unset.
                if (dataRow["DataValidita"] != DBNull.Value)
                {
                    jsonMXRT.data.Documento.Data = ((DateTime)dataRow["DataValidita"]).ToString("yyyyMMdd");
                }
                jsonMXRT.data.Documento.TipoDocumento = symTipoDocumento;
                jsonMXRT.data.Documento.Totali = new JsonMXRTTotali();
                jsonMXRT.data.Documento.Totali.Importo = ImportoToStringJson(totaleDaPagare);
                // The customer's tax code takes precedence: when it is present, the header lottery
                // code is not sent.
                if (!string.IsNullOrEmpty(codiceFiscaleCliente))
                {
                    jsonMXRT.data.Documento.CodiceFiscale = codiceFiscaleCliente;
                }
                else if (!string.IsNullOrEmpty(codiceLotteria))
                {
                    jsonMXRT.data.Documento.CodiceLotteria = codiceLotteria;
                }
                // Returns and voids must point to the original document. NumeroChiusura, NumeroDC,
                // DataDC and SerialeRT are cast without null checks, so these columns must be
                // filled for these two types.
                if (symTipoDocumento == "Reso" || symTipoDocumento == "Annullo")
                {
                    jsonMXRT.data.Documento.DocumentoRiferimento = new JsonMXRTDocumentoRiferimento();
                    jsonMXRT.data.Documento.DocumentoRiferimento.Chiusura = (int)dataRow["NumeroChiusura"];
                    jsonMXRT.data.Documento.DocumentoRiferimento.Numero = (int)dataRow["NumeroDC"];
                    jsonMXRT.data.Documento.DocumentoRiferimento.Data = ((DateTime)dataRow["DataDC"]).ToString("yyyyMMdd");
                    jsonMXRT.data.Documento.DocumentoRiferimento.MatricolaRT = dataRow["SerialeRT"].ToString();
                    // For a return, the lottery code stored with the original RT document is
                    // written here. It overwrites any lottery code set above and is set even when
                    // a tax code was sent.
                    if (symTipoDocumento == "Reso"
                        && dataRow["CodiceLotteriaResoRT"] != null
                        && dataRow["CodiceLotteriaResoRT"] != DBNull.Value)
                    {
                        jsonMXRT.data.Documento.CodiceLotteria = (string)dataRow["CodiceLotteriaResoRT"];
                    }
                }
                frwStampe.LogStampe.Scrivi("Inizio pagamenti", "jsonmx");
                // These lists are passed to AggiungiPagamentoMXRTV2, which fills them in. They are
                // attached to DefRegTel only after every payment path has run.
                List<JsonMXRTConfigPagamento> listaConfigPagamenti = new List<JsonMXRTConfigPagamento>();
                List<JsonMXRTPagamentiNonRiscossi> listaPagamentiNonRiscossi = new List<JsonMXRTPagamentiNonRiscossi>();
                List<JsonMXRTPagamentiNonRiscossiRT> listaPagamentiNonRiscossiRT = new List<JsonMXRTPagamentiNonRiscossiRT>();
                int righeStampaFiscale = 0;
                // ImportoSospeso in the header includes the services part, so that part is removed
                // to avoid counting it twice. For example, ImportoSospeso 30 and SospesoServizi 10
                // give a "Sospeso" line of 20 and a "Non riscosso servizi" line of 10. If the
                // result is zero or negative, no "Sospeso" line is emitted.
                sospeso -= importoSospeso;
                jsonMXRT.data.Documento.Totali.Pagamenti = new List<JsonMXRTPagamento>();
                // Keeps the original total, because the loop below decreases totaleDaPagare as it
                // allocates each payment row.
                decimal sommaTotalePagato = totaleDaPagare;
                // Three paths follow: a detailed payment table named "Pagamenti", a cash-only
                // header, or a header split across several payment types. Each path emits lines
                // through AggiungiPagamentoMXRTV2 and carries its returned count forward.
                TableFacade tabellaPagamenti = valore.Detail.Cast<TableFacade>().FirstOrDefault((TableFacade x) => x.TitoloStampa == "Pagamenti");
                if (tabellaPagamenti != null)
                {
                    // In the table path, the non-collected amounts (discount allowance, services,
                    // suspended) are emitted before any real payment row.
                    if (abbuono > 0m)
                    {
                        righeStampaFiscale = AggiungiPagamentoMXRTV2(stampanteMXRT, tipoFiscale, frwStampe.Enumerazioni.TipoPagamento.NonRiscosso, frwStampe.Enumerazioni.TipoNonRiscosso.Abbuono, "Abbuono", jsonMXRT, abbuono, listaConfigPagamenti, listaPagamentiNonRiscossi, righeStampaFiscale);
                    }
                    if (importoSospeso > 0m)
                    {
                        righeStampaFiscale = AggiungiPagamentoMXRTV2(stampanteMXRT, tipoFiscale, frwStampe.Enumerazioni.TipoPagamento.NonRiscosso, frwStampe.Enumerazioni.TipoNonRiscosso.Sospeso, "Non riscosso servizi", jsonMXRT, importoSospeso, listaConfigPagamenti, listaPagamentiNonRiscossi, righeStampaFiscale);
                    }
                    if (sospeso > 0m)
                    {
                        righeStampaFiscale = AggiungiPagamentoMXRTV2(stampanteMXRT, tipoFiscale, frwStampe.Enumerazioni.TipoPagamento.NonRiscosso, frwStampe.Enumerazioni.TipoNonRiscosso.ServizioInelettronicazione, "Sospeso", jsonMXRT, sospeso, listaConfigPagamenti, listaPagamentiNonRiscossi, righeStampaFiscale);
                    }
                    if (totaleDaPagare > 0m)
                    {
                        // Adds Importo plus Resto over all rows. resto is positive only when the
                        // rows cover less than the total. For example, a total of 50 with rows of
                        // 20 and 25 and no Resto gives resto 5.
                        decimal totalePagato = tabellaPagamenti.Tabella.AsEnumerable().Sum((DataRow x) => (decimal)x["Importo"] + (decimal)x["Resto"]);
                        decimal resto = totaleDaPagare - totalePagato;
                        DataView dataView = tabellaPagamenti.Tabella.AsDataView();
                        // Rows are read in ascending order of Importo, so within each group below
                        // the smallest payment comes first.
                        dataView.Sort = "Importo ASC";
                        List<DataRow> listaCarte = new List<DataRow>();
                        List<DataRow> listaContanti = new List<DataRow>();
                        foreach (DataRowView rigaPagamento in dataView)
                        {
                            string categoriaPagamento = (string)rigaPagamento["TipoPagamento.Categoria"];
                            // This first mapping only decides the ordering group. Any category
                            // that is not listed falls back to Contanti.
                            frwStampe.Enumerazioni.TipoPagamento tipoPagamento = categoriaPagamento switch
                            {
                                "Contanti" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "Assegno" => frwStampe.Enumerazioni.TipoPagamento.Assegni,
                                "RimessaDiretta" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "AddebitoHotel" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "Varie1" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "Varie2" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "Varie3" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "ValutaEstera" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "CartaCredito1" => frwStampe.Enumerazioni.TipoPagamento.Carte,
                                "CartaCredito2" => frwStampe.Enumerazioni.TipoPagamento.Carte,
                                "CartaCredito3" => frwStampe.Enumerazioni.TipoPagamento.Carte,
                                "TreDSecure" => frwStampe.Enumerazioni.TipoPagamento.Carte,
                                "Bancomat" => frwStampe.Enumerazioni.TipoPagamento.Bancomat,
                                "SospesoMexal" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "IncassoMexal" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "BuonoSconto" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "BuonoPasto" => frwStampe.Enumerazioni.TipoPagamento.BuoniPasto,
                                _ => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                            };
                            // Each row is copied into a new row that is never added to the table,
                            // so the lists hold copies and the DataView order has no effect on the
                            // table itself.
                            DataRow dr = tabellaPagamenti.Tabella.NewRow();
                            dr.ItemArray = rigaPagamento.Row.ItemArray;
                            if (tipoPagamento == frwStampe.Enumerazioni.TipoPagamento.Contanti)
                            {
                                listaContanti.Add(dr);
                            }
                            else
                            {
                                listaCarte.Add(dr);
                            }
                        }
                        // Non-cash rows (cards, Bancomat, cheques, meal vouchers) are placed ahead
                        // of cash-like rows, so any shortfall and the stop rule below apply to
                        // them first.
                        listaCarte.AddRange(listaContanti);
                        foreach (DataRow rigaPagamento in listaCarte)
                        {
                            // Once the total is covered, the remaining rows are skipped. A row
                            // that exceeds the remainder is still emitted in full. For example,
                            // with a total of 30, a card row of 20 and a cash row of 15, both are
                            // sent and totaleDaPagare ends at -5.
                            if (totaleDaPagare <= 0m)
                            {
                                continue;
                            }
                            decimal importo = (decimal)rigaPagamento["Importo"];
                            decimal restoRiga = (decimal)rigaPagamento["Resto"];
                            string categoriaPagamento = (string)rigaPagamento["TipoPagamento.Categoria"];
                            string descrizionePagamento = (string)rigaPagamento["TipoPagamento.Nome"];
                            int idPagamento = (int)rigaPagamento["TipoPagamento.OID"];
                            // The value -1 for both means that no register slot was chosen here.
                            // They change only in the Avanzata or Direct case below, when the
                            // setting has no payment type.
                            int numeroPagamento = -1;
                            int indicePagamento = -1;
                            frwStampe.Enumerazioni.TipoPagamento tipoPagamento = categoriaPagamento switch
                            {
                                "Contanti" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "Assegno" => frwStampe.Enumerazioni.TipoPagamento.Assegni,
                                "RimessaDiretta" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "AddebitoHotel" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "Varie1" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "Varie2" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "Varie3" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "ValutaEstera" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "CartaCredito1" => frwStampe.Enumerazioni.TipoPagamento.Carte,
                                "CartaCredito2" => frwStampe.Enumerazioni.TipoPagamento.Carte,
                                "CartaCredito3" => frwStampe.Enumerazioni.TipoPagamento.Carte,
                                "TreDSecure" => frwStampe.Enumerazioni.TipoPagamento.Carte,
                                "Bancomat" => frwStampe.Enumerazioni.TipoPagamento.Bancomat,
                                "SospesoMexal" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "IncassoMexal" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "BuonoSconto" => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                                "BuonoPasto" => frwStampe.Enumerazioni.TipoPagamento.BuoniPasto,
                                _ => frwStampe.Enumerazioni.TipoPagamento.Contanti,
                            };
                            // The shortfall is added once, to the first row processed, and then
                            // cleared. In the example above the card row of 20 is sent as 25, and
                            // the cash row of 25 then brings the remainder to 0.
                            if (resto > 0m)
                            {
                                importo += resto;
                                resto = 0m;
                            }
                            // Per-payment settings are matched on the payment type OID. When no
                            // setting matches, the category mapping above stays in force.
                            if (valore.ImpostazioniStampante.ImpostazionePagamenti != null && valore.ImpostazioniStampante.ImpostazionePagamenti.Count > 0)
                            {
                                ImpostazionePagamento pagamento = valore.ImpostazioniStampante.ImpostazionePagamenti.FirstOrDefault((ImpostazionePagamento x) => x.IdPagamento == idPagamento);
                                if (pagamento != null)
                                {
                                    switch (gestionePagamenti)
                                    {
                                        // In Automatica mode a setting can only replace the
                                        // payment type. Its register number and index are never
                                        // used.
                                        case frwStampe.Enumerazioni.EnumGestionePagamenti.Automatica:
                                            {
                                                if (pagamento != null && pagamento.TipoPagamento.HasValue)
                                                {
                                                    tipoPagamento = pagamento.TipoPagamento.Value;
                                                }
                                                break;
                                            }
                                        // In Avanzata and Direct modes, a configured type wins.
                                        // Otherwise the configured register number and index are
                                        // passed on, and the category-based type is kept with
                                        // them.
                                        case frwStampe.Enumerazioni.EnumGestionePagamenti.Avanzata:
                                        case frwStampe.Enumerazioni.EnumGestionePagamenti.Direct:
                                            {
                                                if (pagamento != null)
                                                {
                                                    if (pagamento.TipoPagamento.HasValue)
                                                    {
                                                        tipoPagamento = pagamento.TipoPagamento.Value;
                                                    }
                                                    else
                                                    {
                                                        numeroPagamento = pagamento.NumeroPagamento;
                                                        indicePagamento = pagamento.IndicePagamento;
                                                    }
                                                }
                                                break;
                                            }
                                    }
                                }
                            }
                            // Real payments pass a null non-collected type, unlike the abbuono and
                            // sospeso lines above.
                            righeStampaFiscale = AggiungiPagamentoMXRTV2(stampanteMXRT, tipoFiscale, tipoPagamento, null, descrizionePagamento, jsonMXRT, importo, listaConfigPagamenti, listaPagamentiNonRiscossi, righeStampaFiscale, numeroPagamento, indicePagamento);
                            totaleDaPagare -= importo;
                        }
                    }
                    else if (sommaTotalePagato == 0m && righeStampaFiscale == 0)
                    {
                        righeStampaFiscale = AggiungiPagamentoMXRTV2(stampanteMXRT, tipoFiscale, frwStampe.Enumerazioni.TipoPagamento.Contanti, null, string.Empty, jsonMXRT, contanti, listaConfigPagamenti, listaPagamentiNonRiscossi, righeStampaFiscale);
                    }
                }
                else if (buoniPasto.Equals(0m) && cartaCredito.Equals(0m) && assegni.Equals(0m) && bancomat.Equals(0m) && sospeso.Equals(0m) && abbuono.Equals(0m) && importoSospeso.Equals(0m))
                {
                    righeStampaFiscale = AggiungiPagamentoMXRTV2(stampanteMXRT, tipoFiscale, frwStampe.Enumerazioni.TipoPagamento.Contanti, null, string.Empty, jsonMXRT, contanti, listaConfigPagamenti, listaPagamentiNonRiscossi, righeStampaFiscale);
                }
                else
                {
                    // Header-only split. If the amounts fall short of the total, the difference
                    // goes to the first non-zero of sospeso, card, cheques and Bancomat, and
                    // otherwise to cash. Meal vouchers never receive it. For example, a total of
                    // 100 with card 60 and cash 30 raises card to 70.
                    decimal totalePagato = abbuono + importoSospeso + sospeso + buoniPasto + cartaCredito + assegni + bancomat + contanti;
                    if (totalePagato < totaleDaPagare)
                    {
                        decimal resto = totaleDaPagare - totalePagato;
                        if (sospeso > 0m)
                        {
                            sospeso += resto;
                        }
                        else if (cartaCredito > 0m)
                        {
                            cartaCredito += resto;
                        }
                        else if (assegni > 0m)
                        {
                            assegni += resto;
                        }
                        else if (bancomat > 0m)
                        {
                            bancomat += resto;
                        }
                        else
                        {
                            contanti += resto;
                        }
                    }
                    // Lines are emitted in a fixed order: abbuono, services not collected,
                    // sospeso, meal vouchers, cards, cheques, Bancomat, cash. Zero amounts are
                    // skipped.
                    if (abbuono > 0m)
                    {
                        righeStampaFiscale = AggiungiPagamentoMXRTV2(stampanteMXRT, tipoFiscale, frwStampe.Enumerazioni.TipoPagamento.NonRiscosso, frwStampe.Enumerazioni.TipoNonRiscosso.Abbuono, "Abbuono", jsonMXRT, abbuono, listaConfigPagamenti, listaPagamentiNonRiscossi, righeStampaFiscale);
                    }
                    if (importoSospeso > 0m)
                    {
                        righeStampaFiscale = AggiungiPagamentoMXRTV2(stampanteMXRT, tipoFiscale, frwStampe.Enumerazioni.TipoPagamento.NonRiscosso, frwStampe.Enumerazioni.TipoNonRiscosso.Sospeso, "Non riscosso servizi", jsonMXRT, importoSospeso, listaConfigPagamenti, listaPagamentiNonRiscossi, righeStampaFiscale);
                    }
                    if (sospeso > 0m)
                    {
                        righeStampaFiscale = AggiungiPagamentoMXRTV2(stampanteMXRT, tipoFiscale, frwStampe.Enumerazioni.TipoPagamento.NonRiscosso, frwStampe.Enumerazioni.TipoNonRiscosso.ServizioInelettronicazione, "Sospeso", jsonMXRT, sospeso, listaConfigPagamenti, listaPagamentiNonRiscossi, righeStampaFiscale);
                    }
                    if (buoniPasto > 0m)
                    {
                        righeStampaFiscale = AggiungiPagamentoMXRTV2(stampanteMXRT, tipoFiscale, frwStampe.Enumerazioni.TipoPagamento.BuoniPasto, frwStampe.Enumerazioni.TipoNonRiscosso.BuoniPasto, "Buoni pasto", jsonMXRT, buoniPasto, listaConfigPagamenti, listaPagamentiNonRiscossi, righeStampaFiscale);
                    }
                    if (cartaCredito > 0m)
                    {
                        righeStampaFiscale = AggiungiPagamentoMXRTV2(stampanteMXRT, tipoFiscale, frwStampe.Enumerazioni.TipoPagamento.Carte, null, string.Empty, jsonMXRT, cartaCredito, listaConfigPagamenti, listaPagamentiNonRiscossi, righeStampaFiscale);
                    }
                    if (assegni > 0m)
                    {
                        righeStampaFiscale = AggiungiPagamentoMXRTV2(stampanteMXRT, tipoFiscale, frwStampe.Enumerazioni.TipoPagamento.Assegni, null, string.Empty, jsonMXRT, assegni, listaConfigPagamenti, listaPagamentiNonRiscossi, righeStampaFiscale);
                    }
                    if (bancomat > 0m)
                    {
                        righeStampaFiscale = AggiungiPagamentoMXRTV2(stampanteMXRT, tipoFiscale, frwStampe.Enumerazioni.TipoPagamento.Bancomat, null, string.Empty, jsonMXRT, bancomat, listaConfigPagamenti, listaPagamentiNonRiscossi, righeStampaFiscale);
                    }
                    if (contanti > 0m)
                    {
                        righeStampaFiscale = AggiungiPagamentoMXRTV2(stampanteMXRT, tipoFiscale, frwStampe.Enumerazioni.TipoPagamento.Contanti, null, string.Empty, jsonMXRT, contanti, listaConfigPagamenti, listaPagamentiNonRiscossi, righeStampaFiscale);
                    }
                }
                // The same list instances are attached, so entries added later by the storni step
                // still appear in DefRegTel.
                jsonMXRT.data.DefRegTel.Pagamenti = listaConfigPagamenti;
                jsonMXRT.data.DefRegTel.PagamentiNonRiscossi = listaPagamentiNonRiscossi;
                // One mapping is sent for every TipoNonRiscosso value, whether or not the document
                // uses it. The tag is the upper-case enum name, and the RT code combines the
                // prefix and index returned for that printer.
                foreach (frwStampe.Enumerazioni.TipoNonRiscosso tipoNonRiscosso in Enum.GetValues(typeof(frwStampe.Enumerazioni.TipoNonRiscosso)))
                {
                    GetIndicePagamentoNonRiscosso(tipoFiscale, stampanteMXRT, tipoNonRiscosso, out var prefissoNumeroPagamento, out var indicePagamento);
                    listaPagamentiNonRiscossiRT.Add(new JsonMXRTPagamentiNonRiscossiRT
                    {
                        PagamentoTag = tipoNonRiscosso.ToString().ToUpper(),
                        PagamentoRT = (prefissoNumeroPagamento + indicePagamento)
                    });
                }
                jsonMXRT.data.DefRegTel.PagamentiNonRiscossiRT = listaPagamentiNonRiscossiRT;
                // Records the count returned by the last payment call made so far.
                jsonMXRT.data.Documento.Totali.Righe = righeStampaFiscale;
                frwStampe.LogStampe.Scrivi("Fine pagamenti", "jsonmx");
                frwStampe.LogStampe.Scrivi("Inizio Righe", "jsonmx");
                List<JsonMXRTConfigReparto> listaConfigReparto = new List<JsonMXRTConfigReparto>();
                // Items come from the first detail table titled "Piatti" or "Articoli". Without
                // one, or when it is empty, no item rows, departments or courtesy lines are sent.
                TableFacade tabellaArticoli = valore.Detail.Cast<TableFacade>().FirstOrDefault((TableFacade x) => x.TitoloStampa == "Piatti" || x.TitoloStampa == "Articoli");
                if (tabellaArticoli != null && tabellaArticoli.Tabella.Rows.Count > 0)
                {
                    jsonMXRT.data.Documento.RigheDocumento = new List<JsonMXRTRigheDocumento>();
                    foreach (DataRow rigaArticolo in tabellaArticoli.Tabella.Rows)
                    {
                        // Defaults are used when a column is null: quantity 1, department 1, and
                        // zero price, total, VAT and discount.
                        int quantita = 1;
                        bool isReso = false;
                        decimal prezzo = 0m;
                        int repartoStampaFiscale = 1;
                        decimal totaleRiga = 0m;
                        decimal percentualeIVA = 0m;
                        string natura = string.Empty;
                        decimal sconto = 0m;
                        bool isNota = false;
                        if (rigaArticolo["Quantita"] != null && rigaArticolo["Quantita"] != DBNull.Value)
                        {
                            quantita = (int)rigaArticolo["Quantita"];
                        }
                        if (rigaArticolo["IsReso"] != null && rigaArticolo["IsReso"] != DBNull.Value)
                        {
                            isReso = (bool)rigaArticolo["IsReso"];
                        }
                        if (rigaArticolo["PrezzoUnitario"] != DBNull.Value)
                        {
                            prezzo = (decimal)rigaArticolo["PrezzoUnitario"];
                        }
                        if (rigaArticolo["RepartoStampaFiscale"] != null && rigaArticolo["RepartoStampaFiscale"] != DBNull.Value)
                        {
                            repartoStampaFiscale = (int)rigaArticolo["RepartoStampaFiscale"];
                        }
                        if (rigaArticolo["TotaleDiRiga"] != DBNull.Value)
                        {
                            totaleRiga = (decimal)rigaArticolo["TotaleDiRiga"];
                        }
                        if (rigaArticolo["AliquotaIva.Percentuale"] != null && rigaArticolo["AliquotaIva.Percentuale"] != DBNull.Value)
                        {
                            percentualeIVA = (decimal)rigaArticolo["AliquotaIva.Percentuale"];
                        }
                        if (rigaArticolo["CausaleSconto"] != null && rigaArticolo["CausaleSconto"] != DBNull.Value)
                        {
                            _ = (string)rigaArticolo["CausaleSconto"];
                        }
                        if (rigaArticolo["Sconto"] != null && rigaArticolo["Sconto"] != DBNull.Value)
                        {
                            sconto = (decimal)rigaArticolo["Sconto"];
                        }
                        // The TipoVoce column is optional. Only the value "Nota" marks the row as
                        // a description-only line.
                        if (rigaArticolo.Table.Columns.Contains("TipoVoce") && rigaArticolo["TipoVoce"] != null && rigaArticolo["TipoVoce"] != DBNull.Value)
                        {
                            isNota = rigaArticolo["TipoVoce"].ToString().Equals("Nota");
                        }
                        if (rigaArticolo["AliquotaIva.Percentuale"] != null && rigaArticolo["AliquotaIva.Percentuale"] != DBNull.Value)
                        {
                            percentualeIVA = (decimal)rigaArticolo["AliquotaIva.Percentuale"];
                        }
                        if (rigaArticolo["AliquotaIva.Natura"] != null && rigaArticolo["AliquotaIva.Natura"] != DBNull.Value)
                        {
                            natura = GetDescrizioneNaturaFiscale((string)rigaArticolo["AliquotaIva.Natura"]);
                        }
                        bool isArticoloServizio = false;
                        // The flag is true when the row's VAT target equals TargetAliquotaBeni. It
                        // is inverted into ArticoloServizio below and decides TipoVendita "0" or
                        // "1" for the department entry.
                        if (rigaArticolo["AliquotaIva.TargetAliquota"] != null && rigaArticolo["AliquotaIva.TargetAliquota"] != DBNull.Value)
                        {
                            isArticoloServizio = string.Equals((string)rigaArticolo["AliquotaIva.TargetAliquota"], TargetAliquotaBeni);
                        }
                        string descrizioneSconto = string.Empty;
                        if (rigaArticolo["DescrizioneSconto"] != null && rigaArticolo["DescrizioneSconto"] != DBNull.Value)
                        {
                            descrizioneSconto = (string)rigaArticolo["DescrizioneSconto"];
                        }
                        string descrizioneNota = (string)rigaArticolo["Descrizione"];
                        string descrizioneAggiuntiva;
                        // Formats the sale text to the description width. Any extra text that does
                        // not fit the main line comes back in descrizioneAggiuntiva.
                        string descrizioneVendita = GetDescrizioneVendita(rigaArticolo, valore.ImpostazioniStampante.FormatoRigaScontrino, isStampaFiscale: true, valore.StringaValuta, lingua, valore.ImpostazioniStampante.IsDescrizioneAggiuntivaACapo, numColonneDescrizioni, out descrizioneAggiuntiva);
                        decimal prezzoSenzaSconto = frwsys.Arrotondamenti.ArrotondamentoMatematico(prezzo, 2);
                        // Later assignments win: a negative quantity makes the row Storno, IsReso
                        // then makes it Reso, and a note overrides both to Descrizione.
                        string tipoRigaDocumento = "Vendita";
                        if (quantita < 0)
                        {
                            tipoRigaDocumento = "Storno";
                        }
                        if (isReso)
                        {
                            tipoRigaDocumento = "Reso";
                        }
                        if (isNota)
                        {
                            tipoRigaDocumento = "Descrizione";
                        }
                        string symAliquotaIvaRiga = ImportoToStringJson(percentualeIVA);
                        // When the rounded unit price times quantity does not equal the line total
                        // plus its discount, the row is sent as one unit priced at that sum. For
                        // example, 3 units at 3.333 round to 9.99 against a total of 10, so the
                        // row becomes quantity 1, unit price 10 and amount 10. When they match (2
                        // units at 5, total 9, discount 1), the quantity and unit price are kept
                        // and Importo stays the net 9.
                        if (!decimal.Equals(prezzoSenzaSconto * quantita, totaleRiga + sconto))
                        {
                            totaleRiga += sconto;
                            prezzoSenzaSconto = totaleRiga;
                            quantita = 1;
                        }
                        JsonMXRTRigheDocumento rigaDocumento = new JsonMXRTRigheDocumento();
                        rigaDocumento.Tipo = tipoRigaDocumento;
                        rigaDocumento.AliquotaIva = symAliquotaIvaRiga;
                        if (!string.IsNullOrEmpty(natura))
                        {
                            rigaDocumento.Natura = natura;
                        }
                        rigaDocumento.Descrizione = descrizioneVendita;
                        rigaDocumento.Note = string.Empty;
                        rigaDocumento.Esenzione = string.Empty;
                        rigaDocumento.Quantita = QuantitaToStringJson((decimal)quantita);
                        rigaDocumento.Importo = ImportoToStringJson(totaleRiga);
                        rigaDocumento.ImportoUnitario = ImportoToStringJson(prezzoSenzaSconto);
                        rigaDocumento.Reparto = repartoStampaFiscale.ToString();
                        rigaDocumento.ArticoloServizio = !isArticoloServizio;
                        jsonMXRT.data.Documento.RigheDocumento.Add(rigaDocumento);
                        // A positive discount adds a separate "Sconto" row right after the sale.
                        // It uses the same VAT, nature and department, with quantity 1 and the
                        // discount as both its amount and its unit amount.
                        if (sconto > 0m)
                        {
                            JsonMXRTRigheDocumento riga = new JsonMXRTRigheDocumento();
                            riga.Tipo = "Sconto";
                            riga.AliquotaIva = symAliquotaIvaRiga;
                            if (!string.IsNullOrEmpty(natura))
                            {
                                riga.Natura = natura;
                            }
                            riga.Descrizione = descrizioneSconto;
                            riga.Note = string.Empty;
                            riga.Esenzione = string.Empty;
                            riga.Quantita = "1";
                            riga.Importo = ImportoToStringJson(sconto);
                            riga.ImportoUnitario = ImportoToStringJson(sconto);
                            riga.Reparto = repartoStampaFiscale.ToString();
                            riga.ArticoloServizio = !isArticoloServizio;
                            jsonMXRT.data.Documento.RigheDocumento.Add(riga);
                        }
                        if (!string.IsNullOrEmpty(descrizioneAggiuntiva))
                        {
                            // Splits on any line-break form and removes empty entries, so a CRLF
                            // pair never yields a blank row. Each piece becomes its own
                            // description row.
                            string[] righe = descrizioneAggiuntiva.Split(new string[3] { "\n", "\r", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string descrizioneSubRows in righe)
                            {
                                JsonMXRTRigheDocumento rigaDocumentoNota = new JsonMXRTRigheDocumento();
                                rigaDocumentoNota.Tipo = "Descrizione";
                                rigaDocumentoNota.Descrizione = descrizioneSubRows;
                                rigaDocumentoNota.Note = string.Empty;
                                jsonMXRT.data.Documento.RigheDocumento.Add(rigaDocumentoNota);
                            }
                        }
                        // Departments are collected only from Vendita rows, with one entry per
                        // distinct VAT rate and nature pair. The first row that has a pair decides
                        // its department and TipoVendita.
                        if (string.Equals(tipoRigaDocumento, "Vendita") && listaConfigReparto.FirstOrDefault((JsonMXRTConfigReparto x) => x.Aliquota == symAliquotaIvaRiga && x.Natura == natura) == null)
                        {
                            JsonMXRTConfigReparto configReparto = new JsonMXRTConfigReparto();
                            configReparto.Aliquota = symAliquotaIvaRiga;
                            configReparto.Natura = natura;
                            configReparto.Esenzione = string.Empty;
                            configReparto.Reparto = repartoStampaFiscale.ToString();
                            configReparto.TipoVendita = (isArticoloServizio ? "0" : "1");
                            listaConfigReparto.Add(configReparto);
                        }
                    }
                    jsonMXRT.data.DefRegTel.Reparti = listaConfigReparto;
                    // Normalises line breaks to CRLF and writes the result back into the shared
                    // settings object. For example, "a\nb\r\nc" becomes "a\r\nb\r\nc": CRLF is
                    // protected by the placeholder so it is not doubled.
                    valore.ImpostazioniStampante.RigheCortesiaStampanteFiscale = valore.ImpostazioniStampante.RigheCortesiaStampanteFiscale.Replace("\r\n", "@NEWLINE@").Replace("\n", "\r\n").Replace("@NEWLINE@", "\r\n");
                    // Fills the configured courtesy lines with values from the header row and the
                    // item table, optionally hiding empty fields.
                    string[] righeCortesiaTradotte = GetRigheFisse(valore.ImpostazioniStampante.RigheCortesiaStampanteFiscale, valore.ImpostazioniStampante.NascondiCampiVuotiInRigheCortesia, GetValoriRigheFisse(dataRow, tabellaArticoli.Tabella, numColonneDescrizioni, isSchermo: false, lingua), out string[] righeCortesiaDatoBase);
                    if (righeCortesiaTradotte != null && righeCortesiaTradotte.Length != 0)
                    {
                        // A single-space description row separates the items from the courtesy
                        // text. Each courtesy line is then wrapped to the description width, and
                        // each wrapped piece becomes its own row.
                        JsonMXRTRigheDocumento rigaDocumentoCortesia = new JsonMXRTRigheDocumento();
                        rigaDocumentoCortesia.Tipo = "Descrizione";
                        rigaDocumentoCortesia.Descrizione = " ";
                        rigaDocumentoCortesia.Note = string.Empty;
                        jsonMXRT.data.Documento.RigheDocumento.Add(rigaDocumentoCortesia);
                        List<string> listaRigheSuddivise = new List<string>();
                        foreach (string rigaCortesia in righeCortesiaTradotte)
                        {
                            listaRigheSuddivise.AddRange(frwsys.Utility.SuddividiStringaInRighe(rigaCortesia, numColonneDescrizioni));
                        }
                        foreach (string rigaSuddivisa in listaRigheSuddivise)
                        {
                            rigaDocumentoCortesia = new JsonMXRTRigheDocumento();
                            rigaDocumentoCortesia.Tipo = "Descrizione";
                            rigaDocumentoCortesia.Descrizione = rigaSuddivisa;
                            rigaDocumentoCortesia.Note = string.Empty;
                            jsonMXRT.data.Documento.RigheDocumento.Add(rigaDocumentoCortesia);
                        }
                    }
                }
                frwStampe.LogStampe.Scrivi("Fine righe", "jsonmx");
                frwStampe.LogStampe.Scrivi("Inizio storni", "jsonmx");
                // Reversed payments come from the detail table titled "StornoPagamento". This step
                // runs after payments and items, because it may rewrite the payment list.
                TableFacade tabellaPagamentiStornati = valore.Detail.Cast<TableFacade>().FirstOrDefault((TableFacade x) => x.TitoloStampa == "StornoPagamento");
                if (tabellaPagamentiStornati != null && tabellaPagamentiStornati.Tabella.Rows.Count > 0)
                {
                    decimal importoSospesoResiduo = 0m;
                    List<JsonMXRTRigheDocumento> descrizioniPagamentiStorni = new List<JsonMXRTRigheDocumento>();
                    foreach (DataRow rigaStorno in tabellaPagamentiStornati.Tabella.Rows)
                    {
                        decimal importoStorno = (decimal)rigaStorno["TotaleDiRiga"];
                        bool isAccontoServiziStorno = (bool)rigaStorno["IsAccontoServizi"];
                        bool isPrepagataServiziStorno = (bool)rigaStorno["IsPrepagataServizi"];
                        // Service deposits and prepaid services are summed, and their descriptions
                        // are held back in case they are sent as a non-collected amount.
                        if (isAccontoServiziStorno || isPrepagataServiziStorno)
                        {
                            importoSospesoResiduo += importoStorno;
                            string descrizione = (string)rigaStorno["Descrizione"];
                            JsonMXRTRigheDocumento rigaDescrizione = new JsonMXRTRigheDocumento();
                            rigaDescrizione.Tipo = "Descrizione";
                            rigaDescrizione.Descrizione = descrizione;
                            rigaDescrizione.Note = string.Empty;
                            descrizioniPagamentiStorni.Add(rigaDescrizione);
                        }
                    }
                    // Applies only when the document is fully covered, has no non-collected lines,
                    // and its single payment formats as zero. That zero payment is then replaced
                    // by a "Non riscosso servizi" line for the service total, and the held
                    // descriptions are appended.
                    if (importoSospesoResiduo > 0m && totaleDaPagare == 0m && listaPagamentiNonRiscossi.Count == 0 && jsonMXRT.data.Documento.Totali.Pagamenti.Count == 1 && string.Equals(jsonMXRT.data.Documento.Totali.Pagamenti.First().Importo, ImportoToStringJson(0m)))
                    {
                        jsonMXRT.data.Documento.Totali.Pagamenti.Clear();
                        righeStampaFiscale = AggiungiPagamentoMXRTV2(stampanteMXRT, tipoFiscale, frwStampe.Enumerazioni.TipoPagamento.NonRiscosso, frwStampe.Enumerazioni.TipoNonRiscosso.Sospeso, "Non riscosso servizi", jsonMXRT, importoSospesoResiduo, listaConfigPagamenti, listaPagamentiNonRiscossi, righeStampaFiscale);
                        jsonMXRT.data.Documento.RigheDocumento.AddRange(descrizioniPagamentiStorni);
                    }
                    else
                    {
                        // The list may not exist yet when the request had no item table.
                        if (jsonMXRT.data.Documento.RigheDocumento == null)
                        {
                            jsonMXRT.data.Documento.RigheDocumento = new List<JsonMXRTRigheDocumento>();
                        }
                        foreach (DataRow rigaStorno in tabellaPagamentiStornati.Tabella.Rows)
                        {
                            string descrizione = (string)rigaStorno["Descrizione"];
                            int repartoStampaFiscale = (int)rigaStorno["RepartoFiscale"];
                            _ = (decimal)rigaStorno["Importo"];
                            decimal percentualeIVA = (decimal)rigaStorno["AliquotaIva.Percentuale"];
                            string naturaIva = GetDescrizioneNaturaFiscale((string)rigaStorno["AliquotaIva.Natura"]);
                            decimal totaleRiga = (decimal)rigaStorno["TotaleDiRiga"];
                            // Rows flagged as service deposit or prepaid service end up with
                            // ArticoloServizio true after the negation below. All other reversal
                            // rows are sent with false.
                            bool isArticoloServizio = true;
                            if ((bool)rigaStorno["IsAccontoServizi"] || (bool)rigaStorno["IsPrepagataServizi"])
                            {
                                isArticoloServizio = false;
                            }
                            bool isAccontoBeni = (bool)rigaStorno["IsAccontoBeni"];
                            bool isAccontoServizi = (bool)rigaStorno["IsAccontoServizi"];
                            bool isPrepagataBeni = (bool)rigaStorno["IsPrepagataBeni"];
                            bool isPrepagataServizi = (bool)rigaStorno["IsPrepagataServizi"];
                            // A row is "Acconto" when any of the four deposit or prepaid flags is
                            // set, and "Storno" otherwise. Each row is sent as quantity 1, with
                            // TotaleDiRiga as both its amount and unit amount.
                            string tipoRigaDocumento = "Acconto";
                            if (!isAccontoBeni && !isAccontoServizi && !isPrepagataBeni && !isPrepagataServizi)
                            {
                                tipoRigaDocumento = "Storno";
                            }
                            JsonMXRTRigheDocumento rigaDocumento = new JsonMXRTRigheDocumento();
                            rigaDocumento.Tipo = tipoRigaDocumento;
                            rigaDocumento.AliquotaIva = ImportoToStringJson(percentualeIVA);
                            if (!string.IsNullOrEmpty(naturaIva))
                            {
                                rigaDocumento.Natura = naturaIva;
                            }
                            rigaDocumento.Descrizione = descrizione;
                            rigaDocumento.Esenzione = string.Empty;
                            rigaDocumento.Quantita = QuantitaToStringJson(1m);
                            rigaDocumento.Importo = ImportoToStringJson(totaleRiga);
                            rigaDocumento.ImportoUnitario = ImportoToStringJson(totaleRiga);
                            rigaDocumento.Reparto = repartoStampaFiscale.ToString();
                            rigaDocumento.ArticoloServizio = !isArticoloServizio;
                            // With this setting, reversals are not printed as rows. Their totals
                            // are added to the header discount instead.
                            if (valore.ImpostazioniStampante.IsStampaStorniComeSconti)
                            {
                                scontoTestata += totaleRiga;
                            }
                            else
                            {
                                jsonMXRT.data.Documento.RigheDocumento.Add(rigaDocumento);
                            }
                        }
                    }
                }
                frwStampe.LogStampe.Scrivi("fine storni", "jsonmx");
                // The header discount combines the header Sconto column with any reversals folded
                // in above. It is sent only when positive, with the localised "SCONTO" text as its
                // description.
                if (scontoTestata > 0m)
                {
                    jsonMXRT.data.Documento.Totali.Sconto = new JsonMXRTSconto();
                    jsonMXRT.data.Documento.Totali.Sconto.Importo = ImportoToStringJson(scontoTestata);
                    jsonMXRT.data.Documento.Totali.Sconto.Descrizione = MultilinguaAsm.GetRisorsa("SCONTO", lingua);
                }
            }
            frwStampe.LogStampe.Scrivi("Fine documento", "jsonmx");
            // When there is no header row, the object holds only the message and the printer
            // definition.
            return jsonMXRT;
        }
    }
}
