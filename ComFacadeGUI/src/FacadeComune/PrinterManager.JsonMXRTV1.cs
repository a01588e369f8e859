/*
 * Converts a ValoreStampa print request for a fiscal printer into a JsonMXRT object. It checks the
 * printer settings, maps the command to a message string and fills the device definition: address,
 * port, protocol, credentials, payment codes and departments. When a header row is present, it
 * also builds the document: totals, payments, sale lines, extra description lines, courtesy lines,
 * reversals and a discount total. Payments come either from the "Pagamenti" detail table row by
 * row or from the per-category amounts in the header. Every payment goes through
 * AggiungiPagamentoMXRT, which takes and returns the running counter and appends to a shared
 * configuration list.
 */
namespace ComFacadeGUI.FacadeComune
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using frwStampe;
    using frwStampe.Enumerazioni;
    /// <summary>
    /// Gestione stampanti
    /// </summary>
    public partial class PrinterManager
    {
        #region Stampa Jon mxrt
        /// <summary>
        /// Restituisce un JsonMXRT Json_mxrt v1.0.0
        /// </summary>
        private static JsonMXRT ValoreStampaToJsonMXRTV1(ValoreStampa valore, string pathInstallazione, frwsys.Lingua lingua)
        {
            // Both checks throw a plain Exception before anything is built. A missing settings
            // object or a non-fiscal printer type therefore never yields a partial JSON.
            if (valore.ImpostazioniStampante is null)
                throw new Exception("MXRT: ImpostazioniStampante nulle");

            if (valore.ImpostazioniStampante.Tipo != ImpostazioniStampante.TipoStampante.Fiscale)
                throw new Exception("MXRT: La stampante deve essere fiscale");

            // These are defaults used when later steps do not override them. txtTipo stays
            // "Scontrino" unless a fiscal document is a Reso, AnnulloRT or Fattura. The 32-column
            // widths are always replaced by one of the two branches below. stampanteFiscale stays
            // null on the cash-register branch, so every later AggiungiPagamentoMXRT call receives
            // null there.
            string comandoFiscale = string.Empty;
            string tipoStampanteMxRT = string.Empty;
            string txtTipo = "Scontrino";
            string? protocollo = null;
            int colonne = 32;
            int colonneDescVendita = 32;
            IStampanteFiscale? stampanteFiscale = null;

            ImpostazioniStampante.TipoStampanteFiscale tipoStampanteFiscale = valore.ImpostazioniStampante.TipoFiscale;

            // This starting value is always replaced, either by the fixed cash-register value or
            // by the fiscal printer object's own setting.
            EnumGestionePagamenti gestionePagamenti = EnumGestionePagamenti.CodificaMxRTNoCasse;

            // Only the five listed commands are accepted; any other command throws
            // NotImplementedException before logging or building starts. Only
            // StampaDocumentoFiscale refines txtTipo. The others keep "Scontrino", which matters
            // only if a header row happens to be present.
            switch (valore.Comando)
            {
                case ComandoFiscale.StampaDocumentoFiscale:
                    comandoFiscale = ComandoMXRT_StampaDocumento;

                    if (valore.TipoDocFiscale == TipoDocumentoFiscale.Reso)
                        txtTipo = "Reso";
                    else if (valore.TipoDocFiscale == TipoDocumentoFiscale.AnnulloRT)
                        txtTipo = "Annullo";
                    else if (valore.TipoDocFiscale == TipoDocumentoFiscale.Fattura)
                        txtTipo = "Fattura";
                    break;
                case ComandoFiscale.ChiusuraGiornaliera:
                    comandoFiscale = ComandoMXRT_ChiusuraGiornaliera;
                    break;
                case ComandoFiscale.AperturaCassetto:
                    comandoFiscale = ComandoMXRT_ApriCassetto;
                    break;
                case ComandoFiscale.VisualizzaMessaggioDisplay:
                    comandoFiscale = ComandoMXRT_VisualizzaMessaggioDisplay;
                    break;
                case ComandoFiscale.GetDispositivo:
                    comandoFiscale = ComandoMXRT_GetDispositivo;
                    break;
                default:
                    throw new NotImplementedException();
            }


            LogStampe.Scrivi("Comando: " + comandoFiscale, "jsonmx");

            // GetStampanteMxRT turns the configured fiscal type into the device type string that
            // is later written to DefRegTel.Tipo.
            tipoStampanteMxRT = GetStampanteMxRT(valore.ImpostazioniStampante.TipoFiscale);

            LogStampe.Scrivi("Tipo stampante:" + tipoStampanteMxRT, "jsonmx");

            // protocollo stays null for any Ethernet protocol other than HTTP or HTTPS, and then
            // DefRegTel.Protocollo is never assigned.
            if (valore.ImpostazioniStampante.ProtocolloEth == ImpostazioniStampante.TipoProtocolloEth.HTTP)
                protocollo = "EthernetHTTP";
            else if (valore.ImpostazioniStampante.ProtocolloEth == ImpostazioniStampante.TipoProtocolloEth.HTTPS)
                protocollo = "EthernetHTTPS";

            LogStampe.Scrivi(tipoStampanteFiscale.ToString(), "jsonmx");

            // The RegCassaDitron type gets fixed widths (24 columns, 17 for sale descriptions) and
            // department-based payment coding, without creating a fiscal printer object. Every
            // other type gets its payment coding from the object returned by GetStampanteFiscale.
            // It gets its widths from the column helpers, which are called with an empty path.
            if (tipoStampanteFiscale == ImpostazioniStampante.TipoStampanteFiscale.RegCassaDitron)
            {
                LogStampe.Scrivi("DITRON", "jsonmx");
                colonne = 24;
                colonneDescVendita = 17;
                gestionePagamenti = EnumGestionePagamenti.CodificaMxRTConCasse;
            }
            else
            {
                stampanteFiscale = GetStampanteFiscale(valore.ImpostazioniStampante, pathInstallazione, lingua);
                gestionePagamenti = stampanteFiscale.GestionePagamenti;
                colonne = GetNumeroColonneFiscali(valore.ImpostazioniStampante, string.Empty, lingua);
                colonneDescVendita = GetNumeroColonneDescrizioneVendita(valore.ImpostazioniStampante, string.Empty, lingua);
            }


            LogStampe.Scrivi("Gestione pagamenti: " + gestionePagamenti.ToString(), "jsonmx");
            LogStampe.Scrivi("Num.colonne: " + colonne.ToString(), "jsonmx");
            LogStampe.Scrivi("num.Colonne descizione: " + colonneDescVendita.ToString(), "jsonmx");

            LogStampe.Scrivi("Inizio documento", "jsonmx");
            // The device definition is filled for every command, including drawer opening, display
            // message, daily closure and device query. For those commands this may be the only
            // content besides the message.
            JsonMXRT jsonMXRT = new JsonMXRT();
            jsonMXRT.data = new JsonMXRTData();
            jsonMXRT.message = comandoFiscale;
            jsonMXRT.data.DefRegTel = new JsonMXRTDefRegTel();
            jsonMXRT.data.DefRegTel.Nome = valore.ImpostazioniStampante.NomeStampante;
            jsonMXRT.data.DefRegTel.TipoUtente = valore.ImpostazioniStampante.NomeStampante;
            jsonMXRT.data.DefRegTel.Indirizzo = valore.ImpostazioniStampante.IndirizzoIP;
            jsonMXRT.data.DefRegTel.Porta = valore.ImpostazioniStampante.PortaEth.ToString();
            jsonMXRT.data.DefRegTel.Tipo = tipoStampanteMxRT;

            if (!string.IsNullOrEmpty(protocollo))
            {
                jsonMXRT.data.DefRegTel.Protocollo = protocollo;
            }

            // A credentials block is added only when a user name is configured. The password is
            // copied as stored and labelled with the fixed type "PWD0".
            if (!(string.IsNullOrEmpty(valore.ImpostazioniStampante.Utente)))
            {
                jsonMXRT.data.DefRegTel.Credenziali = new JsonMXRTCredenziali();
                jsonMXRT.data.DefRegTel.Credenziali.Utente = valore.ImpostazioniStampante.Utente;
                jsonMXRT.data.DefRegTel.Credenziali.Password = valore.ImpostazioniStampante.Password;
                jsonMXRT.data.DefRegTel.Credenziali.TipoPassword = "PWD0";
            }

            // The whole document section is built only when the header table exists and has at
            // least one row. Only the first row is read. With no header row, the result carries
            // just the message and the device definition.
            if (valore.Testata != null && valore.Testata.Tabella.Rows.Count > 0)
            {
                decimal importoTotale = 0;
                decimal importoAbbuoni = 0;
                decimal importoSospeso = 0;
                decimal importoSconti = 0;
                decimal importoBuoniPasto = 0;
                decimal importoCarteDiCredito = 0;
                decimal importoBancomat = 0;
                decimal importoAssegni = 0;
                decimal importoContanti = 0;
                string idScontrinoParlante = string.Empty;
                string codiceLotteria = string.Empty;

                DataRow dr = valore.Testata.Tabella.Rows[0];
                // TotaleDaPagare is cast with no null check, so a DBNull there throws
                // InvalidCastException. The optional amounts below stay 0 and the strings stay
                // empty when their column holds null or DBNull. Each column must still exist in
                // the table, otherwise the indexer throws.
                importoTotale = (decimal)dr["TotaleDaPagare"];

                if (dr["AbbuonoFinale"] != null && dr["AbbuonoFinale"] != DBNull.Value)
                    importoAbbuoni = (decimal)dr["AbbuonoFinale"];

                if (dr["ImportoSospeso"] != null && dr["ImportoSospeso"] != DBNull.Value)
                    importoSospeso = (decimal)dr["ImportoSospeso"];

                if (dr["Sconto"] != null && dr["Sconto"] != DBNull.Value)
                    importoSconti = (decimal)dr["Sconto"];

                if (dr["ImportoBuoniPasto"] != null && dr["ImportoBuoniPasto"] != DBNull.Value)
                    importoBuoniPasto = (decimal)dr["ImportoBuoniPasto"];

                if (dr["ImportoCartaCredito"] != null && dr["ImportoCartaCredito"] != DBNull.Value)
                    importoCarteDiCredito = (decimal)dr["ImportoCartaCredito"];

                if (dr["ImportoBancomat"] != null && dr["ImportoBancomat"] != DBNull.Value)
                    importoBancomat = (decimal)dr["ImportoBancomat"];

                if (dr["ImportoAssegno"] != null && dr["ImportoAssegno"] != DBNull.Value)
                    importoAssegni = (decimal)dr["ImportoAssegno"];

                if (dr["ImportoContanti"] != null && dr["ImportoContanti"] != DBNull.Value)
                    importoContanti = (decimal)dr["ImportoContanti"];

                if (dr["IdScontrinoParlante"] != null && dr["IdScontrinoParlante"] != DBNull.Value)
                    idScontrinoParlante = (string)dr["IdScontrinoParlante"];

                if (dr["CodiceLotteria"] != null && dr["CodiceLotteria"] != DBNull.Value)
                    codiceLotteria = (string)dr["CodiceLotteria"];
                // A lottery code is kept only if it is exactly 8 characters long. For example, a
                // 7-character code is cleared and never sent.
                if (!string.IsNullOrEmpty(codiceLotteria) && codiceLotteria.Length != 8)
                    codiceLotteria = string.Empty;

                jsonMXRT.data.Documento = new JsonMXRTDocumento();
                // The version, operator and print type are constant for every document.
                jsonMXRT.data.Documento.Versione = "1.0";
                jsonMXRT.data.Documento.Operatore = 1;
                jsonMXRT.data.Documento.TipoStampa = "Fiscale";
                // The date is sent as yyyyMMdd and omitted when the column is DBNull.
                if (dr["DataValidita"] != System.DBNull.Value)
                    jsonMXRT.data.Documento.Data = ((DateTime)dr["DataValidita"]).ToString("yyyyMMdd");
                jsonMXRT.data.Documento.TipoDocumento = txtTipo;
                jsonMXRT.data.Documento.Totali = new JsonMXRTTotali();
                jsonMXRT.data.Documento.Totali.Importo = ImportoToStringJson(importoTotale);

                // A customer id from IdScontrinoParlante takes precedence, and the lottery code is
                // used only when that id is empty. For a return, the original document's lottery
                // code can still be set further down.
                if (!string.IsNullOrEmpty(idScontrinoParlante))
                {
                    jsonMXRT.data.Documento.CodiceFiscale = idScontrinoParlante;
                }
                else if (!string.IsNullOrEmpty(codiceLotteria))
                {
                    jsonMXRT.data.Documento.CodiceLotteria = codiceLotteria;
                }

                // Returns and voids must point to the original document: its closure number,
                // document number, date and RT serial. These columns are cast directly, so a
                // DBNull in any of them throws.
                if (txtTipo == "Reso" || txtTipo == "Annullo")
                {
                    jsonMXRT.data.Documento.DocumentoRiferimento = new JsonMXRTDocumentoRiferimento();
                    jsonMXRT.data.Documento.DocumentoRiferimento.Chiusura = (int)dr["NumeroChiusura"];
                    jsonMXRT.data.Documento.DocumentoRiferimento.Numero = (int)dr["NumeroDC"];
                    jsonMXRT.data.Documento.DocumentoRiferimento.Data = ((DateTime)dr["DataDC"]).ToString("yyyyMMdd");
                    jsonMXRT.data.Documento.DocumentoRiferimento.MatricolaRT = dr["SerialeRT"].ToString();

                    // On a return, a non-null lottery code from the original document overrides
                    // whatever code was set from the header.
                    if (txtTipo == "Reso" && dr["CodiceLotteriaResoRT"] != null && dr["CodiceLotteriaResoRT"] != DBNull.Value)
                    {
                        jsonMXRT.data.Documento.CodiceLotteria = (string)dr["CodiceLotteriaResoRT"];
                    }
                }

                LogStampe.Scrivi("Inizio pagamenti", "jsonmx");

                // configPagamenti is filled by AggiungiPagamentoMXRT and ends up in
                // DefRegTel.Pagamenti. numeroPagamento is passed into each call and replaced by
                // its return value; its final value becomes Totali.Righe.
                List<JsonMXRTConfigPagamento> configPagamenti = new List<JsonMXRTConfigPagamento>();
                int numeroPagamento = 0;
                jsonMXRT.data.Documento.Totali.Pagamenti = new List<JsonMXRTPagamento>();
                // This keeps the header total as read, because importoTotale itself is decreased
                // inside the itemized payment loop.
                decimal importoTotaleRimanente = importoTotale;

                // Itemized payments come from the first detail table whose TitoloStampa is
                // "Pagamenti". Without it, the header amounts are used further below.
                TableFacade? pagamenti = valore.Detail.Cast<TableFacade>().FirstOrDefault(x => x.TitoloStampa == "Pagamenti");
                if (pagamenti != null)
                {
                    // Rounding adjustments and suspended amounts are added first as Cambiamento
                    // payments, ahead of every itemized row. This happens even when the total is
                    // zero.
                    if (importoAbbuoni > 0)
                    {
                        numeroPagamento = AggiungiPagamentoMXRT(stampanteFiscale, tipoStampanteFiscale, TipoPagamento.Cambiamento, MultilinguaAsm.GetRisorsa("ABBUONI", lingua), jsonMXRT, importoAbbuoni, configPagamenti, numeroPagamento);
                    }

                    if (importoSospeso > 0)
                    {
                        numeroPagamento = AggiungiPagamentoMXRT(stampanteFiscale, tipoStampanteFiscale, TipoPagamento.Cambiamento, string.Empty, jsonMXRT, importoSospeso, configPagamenti, numeroPagamento);
                    }

                    if (importoTotale > 0)
                    {
                        // Importo and Resto are cast directly, so every payment row needs both.
                        // The shortfall is the total minus their sum. For example, a total of
                        // 50.00 against rows of 20.00 and 25.00 with no change leaves 5.00, which
                        // the first processed row absorbs. A negative shortfall, meaning
                        // overpayment, is ignored by the check in the loop.
                        decimal importoPagamentiTotale = pagamenti.Tabella.AsEnumerable().Sum(x => (decimal)x["Importo"] + (decimal)x["Resto"]);
                        decimal importoScartoPagamenti = importoTotale - importoPagamentiTotale;

                        DataView dvPagamenti = pagamenti.Tabella.AsDataView();
                        // Rows are taken in ascending Importo order and split into non-cash and
                        // cash lists. This way all non-cash payments come first, each group
                        // keeping ascending order. For example, cash 30, card 10 and meal voucher
                        // 5 are processed as voucher 5, card 10, cash 30.
                        dvPagamenti.Sort = "Importo ASC";
                        List<DataRow> drBasePagamenti = new List<DataRow>();
                        List<DataRow> drContantePagamenti = new List<DataRow>();

                        foreach (DataRowView row in dvPagamenti)
                        {
                            string tpCategoria = (string)row["TipoPagamento.Categoria"];
                            TipoPagamento tipoPagamento;

                            // Categories map to the printer's payment types; any category not
                            // listed, including an empty one, falls back to Contanti. This mapping
                            // only decides which list a row joins and is recomputed in the second
                            // loop.
                            tipoPagamento = tpCategoria switch
                            {
                                "Contanti" => TipoPagamento.Contanti,
                                "RimessaDiretta" => TipoPagamento.Contanti,
                                "AddebitoHotel" => TipoPagamento.Contanti,
                                "Varie1" => TipoPagamento.Contanti,
                                "Varie2" => TipoPagamento.Contanti,
                                "Varie3" => TipoPagamento.Contanti,
                                "ValutaEstera" => TipoPagamento.Contanti,
                                "SospesoMexal" => TipoPagamento.Contanti,
                                "IncassoMexal" => TipoPagamento.Contanti,
                                "BuonoSconto" => TipoPagamento.Contanti,
                                "Assegno" => TipoPagamento.Assegni,
                                "CartaCredito1" => TipoPagamento.CarteDiCredito,
                                "CartaCredito2" => TipoPagamento.CarteDiCredito,
                                "CartaCredito3" => TipoPagamento.CarteDiCredito,
                                "TreDSecure" => TipoPagamento.CarteDiCredito,
                                "Bancomat" => TipoPagamento.Bancomat,
                                "BuonoPasto" => TipoPagamento.BuoniPasto,
                                _ => TipoPagamento.Contanti,
                            };

                            // NewRow creates a row that is not attached to the table. Copying the
                            // values into it lets the lists hold the data without adding rows to
                            // the table being iterated.
                            DataRow newRow = pagamenti.Tabella.NewRow();
                            newRow.ItemArray = row.Row.ItemArray;

                            if (tipoPagamento != TipoPagamento.Contanti)
                            {
                                drBasePagamenti.Add(newRow);
                            }
                            else
                            {
                                drContantePagamenti.Add(newRow);
                            }
                        }

                        // The cash rows are appended after the non-cash rows, giving the final
                        // order in which payments are sent.
                        drBasePagamenti.AddRange(drContantePagamenti);

                        foreach (DataRow row in drBasePagamenti)
                        {
                            // importoTotale drops by each amount sent, so once earlier rows cover
                            // the total, the later rows are skipped. For example, with a total of
                            // 30, a card row of 30 and a cash row of 10, the card row brings the
                            // remainder to 0 and the cash row is not sent.
                            if (importoTotale > 0)
                            {
                                decimal importo = (decimal)row["Importo"];
                                string tpCategoria = (string)row["TipoPagamento.Categoria"];
                                string tpNome = (string)row["TipoPagamento.Nome"];
                                int idPagamento = (int)row["TipoPagamento.OID"];
                                int numeroPagamentoPersonalizzato = -1;
                                int indicePagamento = -1;

                                // The category is mapped again here because the combined list
                                // holds only rows, not the types computed in the first loop.
                                TipoPagamento tipoPagamento = tpCategoria switch
                                {
                                    "Contanti" => TipoPagamento.Contanti,
                                    "RimessaDiretta" => TipoPagamento.Contanti,
                                    "AddebitoHotel" => TipoPagamento.Contanti,
                                    "Varie1" => TipoPagamento.Contanti,
                                    "Varie2" => TipoPagamento.Contanti,
                                    "Varie3" => TipoPagamento.Contanti,
                                    "ValutaEstera" => TipoPagamento.Contanti,
                                    "SospesoMexal" => TipoPagamento.Contanti,
                                    "IncassoMexal" => TipoPagamento.Contanti,
                                    "BuonoSconto" => TipoPagamento.Contanti,
                                    "Assegno" => TipoPagamento.Assegni,
                                    "CartaCredito1" => TipoPagamento.CarteDiCredito,
                                    "CartaCredito2" => TipoPagamento.CarteDiCredito,
                                    "CartaCredito3" => TipoPagamento.CarteDiCredito,
                                    "TreDSecure" => TipoPagamento.CarteDiCredito,
                                    "Bancomat" => TipoPagamento.Bancomat,
                                    "BuonoPasto" => TipoPagamento.BuoniPasto,
                                    _ => TipoPagamento.Contanti,
                                };

                                // Il primo pagamento assorbe lo scarto di importo
                                if (importoScartoPagamenti > 0)
                                {
                                    importo = importo + importoScartoPagamenti;
                                    importoScartoPagamenti = 0;
                                }

                                // Per-payment overrides come from the printer settings and are
                                // matched on TipoPagamento.OID. The first matching entry wins, and
                                // rows without a match keep the category mapping.
                                if (valore.ImpostazioniStampante.ImpostazionePagamenti != null && valore.ImpostazioniStampante.ImpostazionePagamenti.Count > 0)
                                {
                                    ImpostazionePagamento? impostazionePagamento = valore.ImpostazioniStampante.ImpostazionePagamenti.FirstOrDefault(x => x.IdPagamento == idPagamento);

                                    if (impostazionePagamento != null)
                                    {
                                        // With CodificaMxRTNoCasse, only an explicit payment type
                                        // overrides the mapping. With CodificaMxRTConCasse or
                                        // CodificaEpson, an explicit type overrides it too;
                                        // otherwise the configured number and index are passed on.
                                        // Other payment codings keep the mapped type, and -1 in
                                        // the custom number and index means none was set.
                                        switch (gestionePagamenti)
                                        {
                                            case EnumGestionePagamenti.CodificaMxRTNoCasse:
                                                if (impostazionePagamento != null && impostazionePagamento.TipoPagamento.HasValue)
                                                    tipoPagamento = impostazionePagamento.TipoPagamento.Value;
                                                break;
                                            case EnumGestionePagamenti.CodificaMxRTConCasse:
                                            case EnumGestionePagamenti.CodificaEpson:
                                                if (impostazionePagamento != null)
                                                {
                                                    if (impostazionePagamento.TipoPagamento.HasValue)
                                                    {
                                                        tipoPagamento = impostazionePagamento.TipoPagamento.Value;
                                                    }
                                                    else
                                                    {
                                                        numeroPagamentoPersonalizzato = impostazionePagamento.NumeroPagamento;
                                                        indicePagamento = impostazionePagamento.IndicePagamento;
                                                    }
                                                }

                                                break;
                                        }
                                    }
                                }

                                numeroPagamento = AggiungiPagamentoMXRT(stampanteFiscale, tipoStampanteFiscale, tipoPagamento, tpNome, jsonMXRT, importo, configPagamenti, numeroPagamento, numeroPagamentoPersonalizzato, indicePagamento);
                                // The amount subtracted includes any shortfall absorbed by this
                                // row, so the loop stops once the header total has been covered.
                                importoTotale -= importo;
                            }
                        }
                    }
                    else
                    {
                        // When the header total is zero or less, a single Contanti payment with
                        // the header cash amount is added. This happens only if no rounding or
                        // suspended payment was added before, so the document still carries one
                        // payment.
                        if (importoTotaleRimanente == 0 && numeroPagamento == 0)
                        {
                            numeroPagamento = AggiungiPagamentoMXRT(stampanteFiscale, tipoStampanteFiscale, TipoPagamento.Contanti, string.Empty, jsonMXRT, importoContanti, configPagamenti, numeroPagamento);
                        }
                    }
                }
                else if (importoBuoniPasto.Equals(0) && importoCarteDiCredito.Equals(0) && importoAssegni.Equals(0) && importoBancomat.Equals(0) && importoSospeso.Equals(0) && importoAbbuoni.Equals(0))
                {
                    // With no payment table and no amount besides cash, exactly one Contanti
                    // payment is sent with the header cash amount, even when that amount is zero.
                    numeroPagamento = AggiungiPagamentoMXRT(stampanteFiscale, tipoStampanteFiscale, TipoPagamento.Contanti, string.Empty, jsonMXRT, importoContanti, configPagamenti, numeroPagamento);
                }
                else
                {
                    // A shortfall between the header total and the category amounts goes to the
                    // first non-zero of suspended, card, cheque and bancomat, otherwise to cash.
                    // For example, a total of 100 with card 60 and cash 30 leaves 10, so card
                    // becomes 70. Rounding adjustments and meal vouchers never absorb it, and an
                    // overpayment is left as is.
                    decimal importoPagamentiTotale = importoAbbuoni + importoSospeso + importoBuoniPasto + importoCarteDiCredito + importoAssegni + importoBancomat + importoContanti;
                    if (importoPagamentiTotale < importoTotale)
                    {
                        decimal importoScarto = importoTotale - importoPagamentiTotale;
                        if (importoSospeso > 0)
                        {
                            importoSospeso = importoSospeso + importoScarto;
                        }
                        else if (importoCarteDiCredito > 0)
                        {
                            importoCarteDiCredito = importoCarteDiCredito + importoScarto;
                        }
                        else if (importoAssegni > 0)
                        {
                            importoAssegni = importoAssegni + importoScarto;
                        }
                        else if (importoBancomat > 0)
                        {
                            importoBancomat = importoBancomat + importoScarto;
                        }
                        else
                        {

                            importoContanti = importoContanti + importoScarto;
                        }
                    }

                    // Payments are sent in a fixed order: rounding adjustment and suspended as
                    // Cambiamento, then meal vouchers, cards, cheques, bancomat and cash.
                    // Categories with a zero amount are skipped.
                    if (importoAbbuoni > 0)
                    {
                        numeroPagamento = AggiungiPagamentoMXRT(stampanteFiscale, tipoStampanteFiscale, TipoPagamento.Cambiamento, MultilinguaAsm.GetRisorsa("ABBUONI", lingua), jsonMXRT, importoAbbuoni, configPagamenti, numeroPagamento);
                    }

                    if (importoSospeso > 0)
                    {
                        numeroPagamento = AggiungiPagamentoMXRT(stampanteFiscale, tipoStampanteFiscale, TipoPagamento.Cambiamento, string.Empty, jsonMXRT, importoSospeso, configPagamenti, numeroPagamento);
                    }

                    if (importoBuoniPasto > 0)
                    {
                        numeroPagamento = AggiungiPagamentoMXRT(stampanteFiscale, tipoStampanteFiscale, TipoPagamento.BuoniPasto, string.Empty, jsonMXRT, importoBuoniPasto, configPagamenti, numeroPagamento);
                    }
                    if (importoCarteDiCredito > 0)
                    {
                        numeroPagamento = AggiungiPagamentoMXRT(stampanteFiscale, tipoStampanteFiscale, TipoPagamento.CarteDiCredito, string.Empty, jsonMXRT, importoCarteDiCredito, configPagamenti, numeroPagamento);
                    }
                    if (importoAssegni > 0)
                    {
                        numeroPagamento = AggiungiPagamentoMXRT(stampanteFiscale, tipoStampanteFiscale, TipoPagamento.Assegni, string.Empty, jsonMXRT, importoAssegni, configPagamenti, numeroPagamento);
                    }
                    if (importoBancomat > 0)
                    {
                        numeroPagamento = AggiungiPagamentoMXRT(stampanteFiscale, tipoStampanteFiscale, TipoPagamento.Bancomat, string.Empty, jsonMXRT, importoBancomat, configPagamenti, numeroPagamento);
                    }
                    if (importoContanti > 0)
                    {
                        numeroPagamento = AggiungiPagamentoMXRT(stampanteFiscale, tipoStampanteFiscale, TipoPagamento.Contanti, string.Empty, jsonMXRT, importoContanti, configPagamenti, numeroPagamento);
                    }
                }

                // Both assignments run after whichever payment path was taken. Righe holds the
                // value last returned by AggiungiPagamentoMXRT, or 0 if no payment was added.
                jsonMXRT.data.DefRegTel.Pagamenti = configPagamenti;
                jsonMXRT.data.Documento.Totali.Righe = numeroPagamento;

                LogStampe.Scrivi("Fine pagamenti", "jsonmx");
                LogStampe.Scrivi("Inizio Righe", "jsonmx");

                List<JsonMXRTConfigReparto> configReparti = new List<JsonMXRTConfigReparto>();

                // Sale lines come from the first detail table titled "Piatti" or "Articoli".
                // RigheDocumento, departments and courtesy lines are produced only when that table
                // has rows.
                TableFacade? vendite = valore.Detail.Cast<TableFacade>().FirstOrDefault(x => x.TitoloStampa == "Piatti" || x.TitoloStampa == "Articoli");
                if (vendite != null && vendite.Tabella.Rows.Count > 0)
                {
                    jsonMXRT.data.Documento.RigheDocumento = new List<JsonMXRTRigheDocumento>();

                    foreach (DataRow row in vendite.Tabella.Rows)
                    {
                        // These defaults apply when a column holds null or DBNull: quantity 1,
                        // department 1, zero amounts and empty texts. TipoVoce is optional and
                        // checked with Columns.Contains, while every other column read here must
                        // exist or the indexer throws.
                        int quantita = 1;
                        bool isReso = false;
                        decimal prezzoUnitario = 0;
                        int repartoStampaFiscale = 1;
                        decimal prezzoTotale = 0;
                        decimal aliquotaIva = 0;
                        string causaleSconto = string.Empty;
                        decimal importoSconto = 0;
                        string natura = string.Empty;
                        bool isNota = false;

                        if (row["Quantita"] != null && row["Quantita"] != DBNull.Value)
                            quantita = (int)row["Quantita"];

                        if (row["IsReso"] != null && row["IsReso"] != DBNull.Value)
                            isReso = (bool)row["IsReso"];

                        if (row["PrezzoUnitario"] != DBNull.Value)
                            prezzoUnitario = (decimal)row["PrezzoUnitario"];

                        if (row["RepartoStampaFiscale"] != null && row["RepartoStampaFiscale"] != DBNull.Value)
                            repartoStampaFiscale = (int)row["RepartoStampaFiscale"];

                        if (row["TotaleDiRiga"] != DBNull.Value)
                            prezzoTotale = (decimal)row["TotaleDiRiga"];

                        if (row["AliquotaIva.Percentuale"] != null && row["AliquotaIva.Percentuale"] != DBNull.Value)
                            aliquotaIva = (decimal)row["AliquotaIva.Percentuale"];

                        if (row["CausaleSconto"] != null && row["CausaleSconto"] != DBNull.Value)
                            causaleSconto = (string)row["CausaleSconto"];

                        if (row["Sconto"] != null && row["Sconto"] != DBNull.Value)
                            importoSconto = (decimal)row["Sconto"];

                        if (row.Table.Columns.Contains("TipoVoce") && row["TipoVoce"] != null && row["TipoVoce"] != DBNull.Value)
                            isNota = row["TipoVoce"].ToString().Equals("Nota");

                        if (row["AliquotaIva.Percentuale"] != null && row["AliquotaIva.Percentuale"] != DBNull.Value)
                            aliquotaIva = (decimal)row["AliquotaIva.Percentuale"];

                        if (row["AliquotaIva.Natura"] != null && row["AliquotaIva.Natura"] != DBNull.Value)
                            natura = GetDescrizioneNaturaFiscale((string)row["AliquotaIva.Natura"]);

                        string descrizione = (string)row["Descrizione"];

                        string id;

                        // GetDescrizioneVendita builds the line text within colonneDescVendita
                        // columns using the row format and currency string. It also returns id
                        // through the out parameter; a non-empty id becomes extra description
                        // lines right after this sale line.
                        string descrizioneVendita = GetDescrizioneVendita(row, valore.ImpostazioniStampante.FormatoRigaScontrino, true, valore.StringaValuta, lingua, valore.ImpostazioniStampante.IsDescrizioneAggiuntivaACapo, colonneDescVendita, out id);

                        // The unit price is rounded to 2 decimals with mathematical rounding
                        // before it is sent. The line total from TotaleDiRiga is passed as read.
                        decimal prezzoUnitarioTruncato = frwsys.Arrotondamenti.ArrotondamentoMatematico(prezzoUnitario, 2);

                        // Later checks win: a note becomes Descrizione, else a return becomes
                        // Reso, else a negative quantity becomes Storno. For example, IsReso true
                        // with quantity -1 gives "Reso".
                        string tipo = "Vendita";
                        if (quantita < 0) tipo = "Storno";
                        if (isReso) tipo = "Reso";
                        if (isNota) tipo = "Descrizione";

                        // The same formatted rate string goes into the line and into the
                        // department key, so department matching compares identical text.
                        string aliquota = ImportoToStringJson(aliquotaIva);

                        JsonMXRTRigheDocumento jsonMXRTRigheDocumento = new JsonMXRTRigheDocumento()
                        {
                            Tipo = tipo,
                            AliquotaIva = aliquota
                        };
                        if (!string.IsNullOrEmpty(natura)) jsonMXRTRigheDocumento.Natura = natura;
                        jsonMXRTRigheDocumento.Descrizione = descrizioneVendita;
                        jsonMXRTRigheDocumento.Note = string.Empty;
                        jsonMXRTRigheDocumento.Esenzione = string.Empty;
                        jsonMXRTRigheDocumento.Quantita = QuantitaToStringJson(quantita);
                        jsonMXRTRigheDocumento.Importo = ImportoToStringJson(prezzoTotale);
                        jsonMXRTRigheDocumento.ImportoUnitario = ImportoToStringJson(prezzoUnitarioTruncato);
                        jsonMXRT.data.Documento.RigheDocumento.Add(jsonMXRTRigheDocumento);

                        if (!string.IsNullOrEmpty(id))
                        {
                            // The text is split on any newline with empty entries removed, so a CR
                            // LF pair produces no blank line. Each remaining piece is sent as its
                            // own Descrizione row without amounts.
                            string[] righe = id.Split(new string[] { "\n", "\r", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string r in righe)
                            {
                                JsonMXRTRigheDocumento jsonMXRTRigheDocumentoNota = new JsonMXRTRigheDocumento()
                                {
                                    Tipo = "Descrizione"
                                };


                                jsonMXRTRigheDocumentoNota.Descrizione = r;
                                jsonMXRTRigheDocumentoNota.Note = string.Empty;
                                jsonMXRT.data.Documento.RigheDocumento.Add(jsonMXRTRigheDocumentoNota);
                            }
                        }

                        // Departments are registered only from Vendita lines, one per distinct
                        // pair of rate string and nature. The first line seen for a pair sets its
                        // department. For example, two 10% lines in departments 2 and 3 yield a
                        // single entry with department "2".
                        if (tipo == "Vendita" && configReparti.FirstOrDefault(x => x.Aliquota == aliquota && x.Natura == natura) == null)
                        {
                            JsonMXRTConfigReparto reparto = new JsonMXRTConfigReparto();
                            reparto.Aliquota = aliquota;
                            reparto.Natura = natura;
                            reparto.Esenzione = string.Empty;
                            reparto.Reparto = repartoStampaFiscale.ToString();
                            configReparti.Add(reparto);
                        }
                    }

                    // Reparti is assigned only here, so a document without sale lines has no
                    // department configuration.
                    jsonMXRT.data.DefRegTel.Reparti = configReparti;

                    // Newlines are normalized through a placeholder so that existing CR LF pairs
                    // are not doubled when bare LF is replaced. The normalized text is written
                    // back onto the caller's settings object.
                    valore.ImpostazioniStampante.RigheCortesiaStampanteFiscale = valore.ImpostazioniStampante.RigheCortesiaStampanteFiscale.Replace("\r\n", "@NEWLINE@").Replace("\n", Environment.NewLine).Replace("@NEWLINE@", Environment.NewLine);
                    // GetRigheFisse fills the courtesy template with values that
                    // GetValoriRigheFisse computes from the header row and the sale table at the
                    // printer's column width. It honours the hide-empty-fields setting.
                    string[] righeCortesia = GetRigheFisse(valore.ImpostazioniStampante.RigheCortesiaStampanteFiscale, valore.ImpostazioniStampante.NascondiCampiVuotiInRigheCortesia, GetValoriRigheFisse(dr, vendite.Tabella, colonne, false, lingua), out string[] righeCortesiaAggiuntive);

                    // A spacer row with a single space is added before the courtesy lines. Its
                    // Tipo is set to Descrizione only when at least one courtesy line exists; each
                    // line then follows as its own Descrizione row.
                    if (righeCortesia != null)
                    {
                        JsonMXRTRigheDocumento jsonMXRTRigheDocumento = new JsonMXRTRigheDocumento()
                        {
                        };
                        if (righeCortesia.Length > 0) jsonMXRTRigheDocumento.Tipo = "Descrizione";
                        jsonMXRTRigheDocumento.Descrizione = " ";
                        jsonMXRTRigheDocumento.Note = string.Empty;
                        jsonMXRT.data.Documento.RigheDocumento.Add(jsonMXRTRigheDocumento);

                        foreach (string riga in righeCortesia)
                        {
                            jsonMXRTRigheDocumento = new JsonMXRTRigheDocumento()
                            {
                                Tipo = "Descrizione",
                                Descrizione = riga,
                                Note = string.Empty
                            };
                            jsonMXRT.data.Documento.RigheDocumento.Add(jsonMXRTRigheDocumento);
                        }
                    }
                }

                LogStampe.Scrivi("Fine righe", "jsonmx");
                LogStampe.Scrivi("Inizio storni", "jsonmx");
                // Reversals come from the "StornoPagamento" detail table. The line list is created
                // here when no sale lines created it earlier. Every column is cast directly, so a
                // DBNull in any of them throws.
                TableFacade? storni = valore.Detail.Cast<TableFacade>().FirstOrDefault(x => x.TitoloStampa == "StornoPagamento");
                if (storni != null && storni.Tabella.Rows.Count > 0)
                {
                    if (jsonMXRT.data.Documento.RigheDocumento == null)
                        jsonMXRT.data.Documento.RigheDocumento = new List<JsonMXRTRigheDocumento>();

                    foreach (DataRow row in storni.Tabella.Rows)
                    {
                        string descrizione = (string)row["Descrizione"];
                        int repartoStampaFiscale1 = (int)row["RepartoFiscale"];
                        decimal prezzoUnitario = (decimal)row["Importo"];
                        decimal aliquotaIva = (decimal)row["AliquotaIva.Percentuale"];
                        string natura = GetDescrizioneNaturaFiscale((string)row["AliquotaIva.Natura"]);
                        decimal prezzoTotale1 = (decimal)row["TotaleDiRiga"];
                        string tipo = "Storno";
                        JsonMXRTRigheDocumento jsonMXRTRigheDocumento = new JsonMXRTRigheDocumento()
                        {
                            Tipo = tipo,
                            AliquotaIva = ImportoToStringJson(aliquotaIva)
                        };
                        if (!string.IsNullOrEmpty(natura)) jsonMXRTRigheDocumento.Natura = natura;
                        jsonMXRTRigheDocumento.Descrizione = descrizione;
                        jsonMXRTRigheDocumento.Esenzione = string.Empty;
                        // Quantity is fixed at 1, and both the total and the unit amount are taken
                        // from TotaleDiRiga.
                        jsonMXRTRigheDocumento.Quantita = QuantitaToStringJson(1);
                        jsonMXRTRigheDocumento.Importo = ImportoToStringJson(prezzoTotale1);
                        jsonMXRTRigheDocumento.ImportoUnitario = ImportoToStringJson(prezzoTotale1);

                        // With IsStampaStorniComeSconti, the row is built but not added. Its
                        // TotaleDiRiga is folded into the discount total instead. For example, a
                        // header discount of 2.00 and reversals of 3.00 and 1.50 give a discount
                        // of 6.50.
                        if (valore.ImpostazioniStampante.IsStampaStorniComeSconti)
                        {
                            importoSconti += prezzoTotale1;
                        }
                        else
                        {
                            jsonMXRT.data.Documento.RigheDocumento.Add(jsonMXRTRigheDocumento);
                        }
                    }
                }
                LogStampe.Scrivi("fine storni", "jsonmx");

                // The discount block is added only when the accumulated amount is positive. Its
                // label is the localized "SCONTO" resource.
                if (importoSconti > 0)
                {
                    jsonMXRT.data.Documento.Totali.Sconto = new JsonMXRTSconto();
                    jsonMXRT.data.Documento.Totali.Sconto.Importo = ImportoToStringJson(importoSconti);
                    jsonMXRT.data.Documento.Totali.Sconto.Descrizione = MultilinguaAsm.GetRisorsa("SCONTO", lingua);
                }
            }

            LogStampe.Scrivi("Fine documento", "jsonmx");

            // For commands without a header row, the returned object holds only the message and
            // the device definition.
            return jsonMXRT;
        }
        #endregion Stampa Jon mxrt
    }
}
