/*
 * Builds the text lines of receipts and non-fiscal slips from header rows and item tables, and
 * sends such lines to a fiscal printer. The private GetRigheFisse reads a header DataRow, turns
 * document number, tax identifier, up to three promotion balances, optional item details, a note
 * and a split-payment notice into a string array, and calls GetDettagliVociConto for the item
 * details. Pieces are first joined with ';' and then split on it, so ';' works as the line
 * separator and empty pieces vanish. The public GetRigheFisse fills a "{Tag}" template and sets
 * barcode lines apart, while StampaScontrinoNonFiscale prints a line array, reading prefix tags as
 * barcode or text-format commands. The remaining helpers query a printer from GetStampanteFiscale
 * for column counts and capabilities.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using frwsys;
using frwStampe;
using frwStampe.Enumerazioni;
using ComFacadeGUI.BusinessFacade;
using C1.C1Preview;
using frwStampe.Models.Stampe.Orientamento;

namespace ComFacadeGUI.FacadeComune
{
    public partial class PrinterManager
    {
        /// <summary>
        /// Returns a header line from the "DETTAGLIOVOCI" resource, then one line per row of
        /// dtElementi. Each line has a leading space, the description cut or padded to fit, a space
        /// and the right-aligned total. When the total fits in six characters, every line is
        /// exactly numCol wide. A null table returns an empty array with no header line.
        /// </summary>
        private static string[] GetDettagliVociConto(DataTable dtElementi, int numCol, Lingua lingua)
        {
             // NB: Non lasciare una riga a Margine come in Scontrino e Fattura, altrimenti la stampa esce troppo indentata
            if (dtElementi != null)
            {
                List<string> listRighe = new List<string>();
                listRighe.Add(MultilinguaAsm.GetRisorsa("DETTAGLIOVOCI", lingua));
                foreach (DataRow elemento in dtElementi.Rows)
                {
                    // Descrizione must hold a string, because a DBNull value fails this cast with
                    // InvalidCastException.
                    string descrizione = (string)elemento["Descrizione"];
                    // A row without TotaleDiRiga prints as 0.00 rather than being skipped.
                    decimal totale = 0;
                    if (elemento["TotaleDiRiga"] != DBNull.Value) 
                    {
                        totale = (decimal)elemento["TotaleDiRiga"];
                    }
                    // "#0.00" keeps at least one integer digit and two decimals, using the current
                    // culture's decimal separator. PadLeft(6) right-aligns short amounts, and
                    // longer amounts keep their full length.
                    string totaleString = totale.ToString("#0.00").PadLeft(6);
                    // Worked example: numCol 32 and total 12.5 give " 12.50" (6 chars), so the
                    // description gets 32 - 2 - 6 = 24 characters. A total of 1234.56 gives 7
                    // chars and 23 for the description. If numCol is so small that this goes
                    // negative, PadRight throws ArgumentOutOfRangeException.
                    int maxlunghezzaConTotale = numCol - 2 - totaleString.Length; 
                    descrizione = descrizione.PadRight(maxlunghezzaConTotale);
                    // Padding first guarantees the description is at least maxlunghezzaConTotale
                    // long, so Substring cannot overrun. Longer descriptions are cut: " " + 24 + "
                    // " + 6 = 32 characters.
                    string rigaCalc = " " + descrizione.Substring(0, maxlunghezzaConTotale) + " " + totaleString;
                    listRighe.Add(rigaCalc);
                }
                return listRighe.ToArray();
            }
            return new string[0];
        }
    
        /// <summary>
        /// Returns one multi-line string for VAT-exempt items. It holds a title, a dash rule, one
        /// line per item laid out like GetDettagliVociConto, then the non-fiscal total and the
        /// grand total, and received/change lines when Resto is set. A null table returns an empty
        /// string, and testata is then not read at all.
        /// </summary>
        private static string GetArticoliIvaEsente(DataRow testata, DataTable dtArticoliIvaEsente, int numCol, Lingua lingua)
        {
            string totaleNonFiscaleString = string.Empty;
            string restoString = string.Empty;
            decimal resto = 0;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (dtArticoliIvaEsente != null)
            {
                sb.AppendLine(MultilinguaAsm.GetRisorsa("ARTICOLIIVAESENTE", lingua));
                // The dash rule is exactly numCol characters wide.
                sb.AppendLine(new string('-', numCol));
                foreach (DataRow art in dtArticoliIvaEsente.Rows)
                {
                    // Descrizione must be a string (DBNull fails the cast), while a missing
                    // TotaleDiRiga counts as zero.
                    string descrizione = (string)art["Descrizione"];
                    decimal totale = 0;
                    if (art["TotaleDiRiga"] != DBNull.Value)
                    {
                        totale = (decimal)art["TotaleDiRiga"];
                    }
                    string totaleString = totale.ToString("#0.00").PadLeft(6); 
                    int maxlunghezzaConTotale = numCol - 2 - totaleString.Length; // -2 caratteri per tenere conto del padleft successivo 
                    descrizione = descrizione.PadRight(maxlunghezzaConTotale);
               
                    sb.AppendLine(" " + descrizione.Substring(0, maxlunghezzaConTotale) + " " + totaleString);
                }
                // TotaleDaPagare and TotaleElementiModNonFiscale must hold decimal values, because
                // DBNull here throws InvalidCastException.
                decimal totaleDaPagare = (decimal)testata["TotaleDaPagare"];
                decimal totaleDifferenzaPrezziModNonFiscale = (decimal)testata["TotaleElementiModNonFiscale"];
                // Worked example: TotaleDaPagare 10.00 and TotaleElementiModNonFiscale 2.50 give a
                // grand total of 12.50, printed as "     12.50" (width 10).
                string totaleGeneraleString = (totaleDaPagare + totaleDifferenzaPrezziModNonFiscale).ToString("#0.00").PadLeft(10);
                string totaleDifferenzaPrezziModNonFiscaleString = totaleDifferenzaPrezziModNonFiscale.ToString("#0.00").PadLeft(10);


                // Spacer lines are a single space rather than empty.
                sb.AppendLine(" ");
                // TOTALE  LEV.SCONTO
                sb.AppendFormat("{0}{1}\r\n", MultilinguaAsm.GetRisorsa("TOTNONFISC", lingua).PadRight(numCol - totaleDifferenzaPrezziModNonFiscaleString.Length), totaleDifferenzaPrezziModNonFiscaleString);
                sb.AppendLine(" ");
                // TOTALE
                sb.AppendFormat("{0}{1}\r\n", MultilinguaAsm.GetRisorsa("TOTGENERALE", lingua).PadRight(numCol - totaleGeneraleString.Length), totaleGeneraleString);
                sb.AppendLine(" ");
                // RESTO
                if (testata["Resto"] != DBNull.Value) 
                {
                    // Resto is read only when present, and a DBNull Resto leaves restoString
                    // empty.
                    resto = (decimal)testata["Resto"];
                    restoString = resto.ToString("#0.00").PadLeft(7);
                }
                // PadLeft(7) never yields an empty string, so this test is true exactly when Resto
                // was not DBNull.
                if (restoString != string.Empty)
                {
                    // The amount received is rebuilt as amount due plus non-fiscal total plus
                    // change. Example: 10.00 + 2.50 + 7.50 prints "20.00" as received and "7.50"
                    // as change.
                    totaleNonFiscaleString = (totaleDaPagare + totaleDifferenzaPrezziModNonFiscale + resto).ToString("#0.00").PadLeft(7);
                    // TOTALE 
                    sb.AppendFormat("{0}{1}\r\n", MultilinguaAsm.GetRisorsa("TOTRICEVUTO", lingua).PadRight(numCol - totaleNonFiscaleString.Length), totaleNonFiscaleString);
                    // RESTO
                    sb.AppendFormat("{0}{1}\r\n", MultilinguaAsm.GetRisorsa("TOTRESTO", lingua).PadRight(numCol - restoString.Length), restoString);
                }
                sb.AppendLine(" ");
            }
            // Lines written with AppendFormat end in "\r\n", and those written with AppendLine end
            // in Environment.NewLine.
            return sb.ToString();
        }

        /// <summary>
        /// Builds the header-area lines of a receipt. maxNumRighe -1 means no limit: number and tax
        /// identifier go on separate lines, points movements are framed, item details and the note
        /// can be added. Any other value is a line budget that merges number and identifier into
        /// one line and drops promotion lines to fit. The split-payment notice is appended in both
        /// modes.
        /// </summary>
        private static string[] GetRigheFisse(DataRow rigaTestata, DataTable dtElementi, bool isAttivaGestioneReparti, bool stampaScontrinoParlante, bool soloPromozioni, int maxNumRighe, int numColonne, Lingua lingua)
        {
            string riga = string.Empty;

            // IdScontrinoParlante, NumeroProgressivo, the Promozione1-3 columns,
            // MovimentazionePromozione1-3, PAEsigibilitaIva and Nota must exist in the table, and
            // the indexer throws otherwise. IdScontrinoParlante must also not be DBNull, because
            // of the string cast.
            string idScontrinoParlante = (string)rigaTestata["IdScontrinoParlante"];
            object numDoc = rigaTestata["NumeroProgressivo"];
            object serie = null;
            // Only Serie, TipoDocumentoConto and DataGestione are optional columns, and they stay
            // null when the column is missing.
            if (rigaTestata.Table.Columns.Contains("Serie"))
            {
                serie = rigaTestata["Serie"];
            }
            object tipoDocConto = null;
            if (rigaTestata.Table.Columns.Contains("TipoDocumentoConto"))
            {
                tipoDocConto = rigaTestata["TipoDocumentoConto"];
            }
            object DataGestione = null;
            if (rigaTestata.Table.Columns.Contains("DataGestione"))
            {
                DataGestione = rigaTestata["DataGestione"];
            }

            string p1Nome = (string)rigaTestata["Promozione1.Nome"];
            object p1Tipo = rigaTestata["Promozione1.Tipo"];
            object p1Valore = rigaTestata["Promozione1.Valore"];
            object p1Descrizione = rigaTestata["Promozione1.Descrizione"];
            string p2Nome = (string)rigaTestata["Promozione2.Nome"];
            object p2Tipo = rigaTestata["Promozione2.Tipo"];
            object p2Valore = rigaTestata["Promozione2.Valore"];
            object p2Descrizione = rigaTestata["Promozione2.Descrizione"];
            string p3Nome = (string)rigaTestata["Promozione3.Nome"];
            object p3Tipo = rigaTestata["Promozione3.Tipo"];
            object p3Valore = rigaTestata["Promozione3.Valore"];
            object p3Descrizione = rigaTestata["Promozione3.Descrizione"];
            object MovimentazionePromozione1 = rigaTestata["MovimentazionePromozione1"];
            object MovimentazionePromozione2 = rigaTestata["MovimentazionePromozione2"];
            object MovimentazionePromozione3 = rigaTestata["MovimentazionePromozione3"];
            object PAEsigibilitaIva =rigaTestata["PAEsigibilitaIva"];

            // isCasN marks slot N as points-based (PrepagataPunti or AccumuloPunti).
            // numRighePromoInRigaTestata counts every slot that passes the presence test, even one
            // whose type has no case below and so keeps an empty line.
            bool isCas1 = false, isCas2 = false, isCas3 = false;
            int numRighePromoInRigaTestata = 0;
            string rigaNumeroScontrino = string.Empty, strPIVA = string.Empty, rigaPuntiPromozione1 = string.Empty, rigaPuntiPromozione2 = string.Empty, rigaPuntiPromozione3 = string.Empty;
            string riga1 = string.Empty;


            if (tipoDocConto != null && tipoDocConto != DBNull.Value)
            {
                tipoDocConto.ToString();
            }
            if (DataGestione != null && DataGestione!=DBNull.Value)
                ((DateTime)DataGestione).ToShortDateString();
            // A slot is used only when it has a non-empty name and a non-null, non-DBNull type and
            // value. The resource text is a format string that receives the value as {0}.
            if (!string.IsNullOrEmpty(p1Nome) && p1Tipo != null && p1Tipo != DBNull.Value &&
                 p1Valore != null && p1Valore != DBNull.Value)
            {
                numRighePromoInRigaTestata += 1;
                TipoPromozione tipoP1 = (TipoPromozione)p1Tipo;
                switch (tipoP1)
                {
                    case TipoPromozione.Debito:
                        rigaPuntiPromozione1 = string.Format(MultilinguaAsm.GetRisorsa("DebitoAttuale", lingua), p1Valore.ToString());
                        break;
                    case TipoPromozione.Prepagata:
                        rigaPuntiPromozione1 = string.Format(MultilinguaAsm.GetRisorsa("CreditoResiduo", lingua), p1Valore.ToString());
                        break;
                    case TipoPromozione.PrepagataPunti:
                        rigaPuntiPromozione1 = string.Format(MultilinguaAsm.GetRisorsa("PuntiResidui", lingua), p1Valore.ToString());
                        isCas1 = true;
                        break;
                    case TipoPromozione.AccumuloPunti:
                        rigaPuntiPromozione1 = string.Format(MultilinguaAsm.GetRisorsa("SaldoPunti", lingua), p1Valore.ToString());
                        isCas1 = true;
                        break;
                }
            }

            // Slot 2 follows the same rules as slot 1 and sets isCas2.
            if (!string.IsNullOrEmpty(p2Nome) && p2Tipo != null && p2Tipo != DBNull.Value &&
                 p2Valore != null && p2Valore != DBNull.Value)
            {
                numRighePromoInRigaTestata += 1;
                TipoPromozione tipoP2 = (TipoPromozione)p2Tipo;
                switch (tipoP2)
                {
                    case TipoPromozione.Debito:
                        rigaPuntiPromozione2 = string.Format(MultilinguaAsm.GetRisorsa("DebitoAttuale", lingua), p2Valore.ToString());
                        break;
                    case TipoPromozione.Prepagata:
                        rigaPuntiPromozione2 = string.Format(MultilinguaAsm.GetRisorsa("CreditoResiduo", lingua), p2Valore.ToString());
                        break;
                    case TipoPromozione.PrepagataPunti:
                        rigaPuntiPromozione2 = string.Format(MultilinguaAsm.GetRisorsa("PuntiResidui", lingua), p2Valore.ToString());
                        isCas2 = true;
                        break;
                    case TipoPromozione.AccumuloPunti:
                        rigaPuntiPromozione2 = string.Format(MultilinguaAsm.GetRisorsa("SaldoPunti", lingua), p2Valore.ToString());
                        isCas2 = true;
                        break;
                }
            }

            // Slot 3 follows the same rules as slot 1 and sets isCas3.
            if (!string.IsNullOrEmpty(p3Nome) && p3Tipo != null && p3Tipo != DBNull.Value &&
                 p3Valore != null && p3Valore != DBNull.Value)
            {
                numRighePromoInRigaTestata += 1;
                TipoPromozione tipoP3 = (TipoPromozione)p3Tipo;
                switch (tipoP3)
                {
                    case TipoPromozione.Debito:
                        rigaPuntiPromozione3 = string.Format(MultilinguaAsm.GetRisorsa("DebitoAttuale", lingua), p3Valore.ToString());
                        break;
                    case TipoPromozione.Prepagata:
                        rigaPuntiPromozione3 = string.Format(MultilinguaAsm.GetRisorsa("CreditoResiduo", lingua), p3Valore.ToString());
                        break;
                    case TipoPromozione.PrepagataPunti:
                        rigaPuntiPromozione3 = string.Format(MultilinguaAsm.GetRisorsa("PuntiResidui", lingua), p3Valore.ToString());
                        isCas3 = true;
                        break;
                    case TipoPromozione.AccumuloPunti:
                        rigaPuntiPromozione3 = string.Format(MultilinguaAsm.GetRisorsa("SaldoPunti", lingua), p3Valore.ToString());
                        isCas3 = true;
                        break;
                }
            }
            // Calcolo la riga di intestazione
            if (maxNumRighe != -1) 
            {
                // In budget mode, number and tax identifier share a single line, riga1.
                // soloPromozioni leaves riga1 empty, so only promotion lines remain.
                if (!soloPromozioni)
                {
                    // Example: NumeroProgressivo 15 with Serie "A" gives "N.15/A ". An empty or
                    // missing Serie gives "N.15 ". The trailing space separates it from the
                    // identifier text that follows.
                    if (numDoc != null && numDoc != DBNull.Value)
                    {
                        if (serie != null && serie != DBNull.Value && !string.IsNullOrEmpty(serie.ToString()))
                            rigaNumeroScontrino = string.Format("N.{0}/{1} ", numDoc.ToString(), serie);
                        else
                            rigaNumeroScontrino = string.Format("N.{0} ", numDoc.ToString());
                    }
                    // Crea la Riga con la Partita Iva (se La stampa Parlante è abilitata.
                    if (stampaScontrinoParlante && !string.IsNullOrEmpty(idScontrinoParlante))
                    {

                        // An identifier of exactly 11 characters uses the "PIVA" resource, and any
                        // other length uses "CF1".
                        if (idScontrinoParlante.Length == 11)
                        {
                            strPIVA = string.Format(MultilinguaAsm.GetRisorsa("PIVA", lingua), idScontrinoParlante.ToString());
                        }
                        else
                        {
                            strPIVA = string.Format(MultilinguaAsm.GetRisorsa("CF1", lingua), idScontrinoParlante.ToString());
                        }
                    }

                    riga1 = rigaNumeroScontrino + strPIVA;
                }
                // With a budget of 3 and all three slots filled, one promotion is dropped so riga1
                // plus two promotions fit. The last non-points slot is dropped, checking 3, then
                // 2, then 1. If all three are points-based, slot 3 is dropped.
                if (maxNumRighe == 3) 
                { 
                    if (numRighePromoInRigaTestata == 3)
                    {
                        if (!isCas3)
                        {
                            rigaPuntiPromozione3 = string.Empty;
                        }
                        else if (!isCas2)
                        {
                            rigaPuntiPromozione2 = string.Empty;
                        }
                        else if (!isCas1)
                        {
                            rigaPuntiPromozione1 = string.Empty;
                        }
                        else
                        {
                            rigaPuntiPromozione3 = string.Empty;
                        }
                    }
                }
                // A budget of 2 leaves room for riga1 plus one promotion.
                if (maxNumRighe == 2)
                {
                    
                    // With three slots, the first points-based slot is kept (1, then 2, then 3).
                    // If none is points-based, slot 1 is kept.
                    if (numRighePromoInRigaTestata == 3)
                    {
                        if (isCas1)
                        {
                            rigaPuntiPromozione2 = rigaPuntiPromozione3 = string.Empty;
                        }
                        else if (isCas2)
                        {
                            rigaPuntiPromozione1 = rigaPuntiPromozione3 = string.Empty;
                        }
                        else if (isCas3)
                        {
                            rigaPuntiPromozione1 = rigaPuntiPromozione2 = string.Empty;
                        }
                        else
                        {
                            rigaPuntiPromozione2 = rigaPuntiPromozione3 = string.Empty;
                        }
                    }
                    else if (numRighePromoInRigaTestata == 2)
                    {
                        // With two slots, a points-based slot 1 wins. A non-points slot 1 is
                        // dropped and the other slot kept, whatever its type. If slot 1 is empty,
                        // slot 2 is kept only when points-based, otherwise slot 3 is kept. Any
                        // other budget (0 or above 3) removes nothing here.
                        if (rigaPuntiPromozione1 != string.Empty)
                        {
                            if (isCas1)
                            {
                                rigaPuntiPromozione2 = rigaPuntiPromozione3 = string.Empty;
                            }
                            else
                            {
                                rigaPuntiPromozione1 = string.Empty;
                            }
                        }
                        else if (rigaPuntiPromozione2 != string.Empty)
                        {
                            if (isCas2)
                            {
                                rigaPuntiPromozione3 = string.Empty;
                            }
                            else
                            {
                                rigaPuntiPromozione2 = string.Empty;
                            }
                        }
                    }
                }
                else if (maxNumRighe == 1)
                {
                    // A budget of 1 keeps only riga1.
                    rigaPuntiPromozione3 = rigaPuntiPromozione2 = rigaPuntiPromozione1 = string.Empty;
                }
                // Empty pieces between the ';' separators are removed by the split below, so
                // unused slots add no lines.
                riga = riga1 + ";" + rigaPuntiPromozione1 + ";" + rigaPuntiPromozione2 + ";" + rigaPuntiPromozione3;
            }
            else
            {
                // In unlimited mode, number and identifier become two separate lines, and either
                // can be absent.
                if (!soloPromozioni)
                {
                    if (numDoc != null && numDoc != DBNull.Value)
                    {
                        if (serie != null && serie != DBNull.Value && !string.IsNullOrEmpty(serie.ToString()))
                            rigaNumeroScontrino = string.Format("N.{0}/{1} ", numDoc.ToString(), serie);
                        else
                            rigaNumeroScontrino = string.Format("N.{0} ", numDoc.ToString());
                    }
                    // Crea la Riga con la Partita Iva (se La stampa Parlante è abilitata.
                    if (stampaScontrinoParlante && !string.IsNullOrEmpty(idScontrinoParlante))
                    {
                        if (idScontrinoParlante.Length == 11)
                        {
                            strPIVA = string.Format(MultilinguaAsm.GetRisorsa("PIVA", lingua), idScontrinoParlante.ToString());
                        }
                        else
                        {
                            strPIVA = string.Format(MultilinguaAsm.GetRisorsa("CF1", lingua), idScontrinoParlante.ToString());
                        }
                    }
                }

                // A points-based slot with a non-empty movement expands into four lines: a dash
                // rule, the earned or deducted points line, the balance line, and another dash
                // rule. Example: movement "-50" uses "PuntiScalati", while "20" uses
                // "PuntiGuadagnati". The movement column must hold a string or DBNull.
                if (isCas1 && MovimentazionePromozione1 != DBNull.Value && !string.IsNullOrEmpty((string)MovimentazionePromozione1))
                {
                    string vuotoCas1 = new string('-', numColonne);
                    string descrCas1 = string.Format(MultilinguaAsm.GetRisorsa("PuntiGuadagnati", lingua), (string)MovimentazionePromozione1);
                    if(((string)MovimentazionePromozione1).StartsWith("-"))
                        descrCas1 = string.Format(MultilinguaAsm.GetRisorsa("PuntiScalati", lingua), (string)MovimentazionePromozione1);

                    rigaPuntiPromozione1 = vuotoCas1 + ";" + descrCas1 + ";" + rigaPuntiPromozione1 + ";" + vuotoCas1;
                }
                // Slot 2 is framed the same way.
                if (isCas2 && MovimentazionePromozione2 != DBNull.Value && !string.IsNullOrEmpty((string)MovimentazionePromozione2))
                {
                    string vuotoCas2 = new string('-', numColonne);
                    string descrCas2 = string.Format(MultilinguaAsm.GetRisorsa("PuntiGuadagnati", lingua), (string)MovimentazionePromozione2);
                    if (((string)MovimentazionePromozione2).StartsWith("-"))
                        descrCas2 = string.Format(MultilinguaAsm.GetRisorsa("PuntiScalati", lingua), (string)MovimentazionePromozione2);

                    rigaPuntiPromozione2 = vuotoCas2 + ";" + descrCas2 + ";" + rigaPuntiPromozione2 + ";" + vuotoCas2;
                }
                // Slot 3 is framed the same way.
                if (isCas3 && MovimentazionePromozione3 != DBNull.Value && !string.IsNullOrEmpty((string)MovimentazionePromozione3))
                {
                    string vuotoCas3 = new string('-', numColonne);
                    string descrCas3 = string.Format(MultilinguaAsm.GetRisorsa("PuntiGuadagnati", lingua), (string)MovimentazionePromozione3);
                    if (((string)MovimentazionePromozione3).StartsWith("-"))
                        descrCas3 = string.Format(MultilinguaAsm.GetRisorsa("PuntiScalati", lingua), (string)MovimentazionePromozione3);

                    rigaPuntiPromozione3 = vuotoCas3 + ";" + descrCas3 + ";" + rigaPuntiPromozione3 + ";" + vuotoCas3;
                }
                // Item detail lines are appended only when department handling is on. A null
                // dtElementi adds only a trailing ';', which the split discards.
                if (isAttivaGestioneReparti)
                {
                    string[] righeDettagli = GetDettagliVociConto(dtElementi, numColonne, lingua);
                    // Any ';' inside a description, resource text or value splits that text into
                    // separate printed lines.
                    riga = rigaNumeroScontrino + ";" + strPIVA+ ";" + rigaPuntiPromozione1 + ";" + rigaPuntiPromozione2 + ";" + rigaPuntiPromozione3+ ";" + string.Join(";", righeDettagli);
                }
                else
                {
                    riga = rigaNumeroScontrino + ";" + strPIVA + ";" + rigaPuntiPromozione1 + ";" + rigaPuntiPromozione2 + ";" + rigaPuntiPromozione3;
                }
            }
            // RemoveEmptyEntries drops only zero-length pieces, so a piece of just spaces is still
            // kept as a line.
            string[] righeTroncatePerEsito = riga.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // Nota must be a string or null, because DBNull fails the cast.
            string nota = (string)rigaTestata["Nota"];
            // The note is added only in unlimited mode. One extra slot is reserved for the blank
            // separator line before it.
            if (!string.IsNullOrEmpty(nota) && maxNumRighe == -1)
            {
                // Only "\r\n" breaks note lines, so a lone "\n" stays inside one line.
                string[] righeNota = nota.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                string[] riga1oltraNotaTroncate = new string[righeTroncatePerEsito.Length];
                righeTroncatePerEsito.CopyTo(riga1oltraNotaTroncate, 0);
                righeTroncatePerEsito = new string[riga1oltraNotaTroncate.Length + righeNota.Length + 1];
                riga1oltraNotaTroncate.CopyTo(righeTroncatePerEsito, 0);
                int ind = riga1oltraNotaTroncate.Length;
                // A single space, unlike an empty string, passes the empty check in
                // StampaScontrinoNonFiscale and prints as a blank line.
                righeTroncatePerEsito[ind] = " ";
                foreach (string notaRiga in righeNota)
                {
                    // Each note line is padded or cut to exactly numColonne. Example: with 32
                    // columns, a 40-character line keeps its first 32 characters.
                    righeTroncatePerEsito[++ind] = notaRiga.PadRight(numColonne).Substring(0, numColonne);
                }
            }
            // Split payment is matched case-insensitively on "ScissionePagamenti". The notice and
            // a blank line are appended after everything else, in either mode, without counting
            // against maxNumRighe.
            if (PAEsigibilitaIva!= DBNull.Value && !string.IsNullOrEmpty((string)PAEsigibilitaIva) &&
                string.Compare((string)PAEsigibilitaIva, "ScissionePagamenti", true) == 0)
            {
                string[] righeTroncate = new string[righeTroncatePerEsito.Length];
                righeTroncatePerEsito.CopyTo(righeTroncate, 0);
                righeTroncatePerEsito = new string[righeTroncate.Length + 2];
                righeTroncate.CopyTo(righeTroncatePerEsito, 0);
                int ind = righeTroncate.Length;
                righeTroncatePerEsito[ind] = " ";
                righeTroncatePerEsito[++ind] = MultilinguaAsm.GetRisorsa("ScissioneDeiPagamenti", lingua);
            }
            return righeTroncatePerEsito;
        }

        /// <summary>
        /// Fills a template, one line per "\r\n", by replacing "{Name}" tags for every
        /// TipoCampoRigaCortesia value with valoriPerTipo[value]. It returns the printable lines
        /// and puts barcode and QR lines into righeBarcode. An empty or null template returns null,
        /// with righeBarcode set to an empty array.
        /// </summary>
        public static string[] GetRigheFisse(string righe, bool isNascondiCampiVuoti, Dictionary<TipoCampoRigaCortesia, string> valoriPerTipo, out string[] righeBarcode)
        {
            string[] righeToReturn = null;
            List<string> barCode=new List<string>();
            if (!string.IsNullOrEmpty(righe))
            {
                string[] righeTemplate = righe.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                // Every enum value is tried on every line, so valoriPerTipo must contain each
                // value whose tag appears, or KeyNotFoundException is thrown.
                TipoCampoRigaCortesia[] partiConfigurabili = (TipoCampoRigaCortesia[])Utility.EnumGetValuesFast(typeof(TipoCampoRigaCortesia));
                List<string> righeFinali = new List<string>();
                // isPrimo is true when the previous template line was kept. It only becomes false
                // after a line is dropped, which requires isNascondiCampiVuoti.
                bool isPrimo = true;
                for (int x = 0; x < righeTemplate.Length; x++)
                {
                    string rigaSorgente = righeTemplate[x];
                    for (int i = 0; i < partiConfigurabili.Length; i++)
                    {
                        string tag = "{" + partiConfigurabili[i].ToString() + "}";
                        if (rigaSorgente.Contains(tag))
                        {
                            string valore = valoriPerTipo[partiConfigurabili[i]];
                            // A linked separator follows the fate of the line above. Example:
                            // "{X}" with an empty X is dropped, so on the next line
                            // "{SeparatoreCollegato}" gets an empty value and, with hiding on, is
                            // dropped too.
                            if (!isPrimo && partiConfigurabili[i] == TipoCampoRigaCortesia.SeparatoreCollegato)
                            {
                                valore = string.Empty;
                            }
                            // When hiding is on, one empty value drops the whole line, and the
                            // break skips the remaining tags.
                            if (string.IsNullOrEmpty(valore) & isNascondiCampiVuoti)
                            {
                                rigaSorgente = null;
                                break;
                            }
                            // Replace substitutes every occurrence of the tag on the line.
                            rigaSorgente = rigaSorgente.Replace(tag, valore);
                        }
                    }
                    if (rigaSorgente != null)
                    {
                        // Barcode lines lose their prefix in righeBarcode. QR lines keep theirs,
                        // so the two kinds stay distinguishable there.
                        if (rigaSorgente.StartsWith(TagRigaBarcode))
                        {
                            barCode.Add(rigaSorgente.Replace(TagRigaBarcode, string.Empty));
                        }
                        else if (rigaSorgente.StartsWith(TagRigaQrCode))
                        {
                            barCode.Add(rigaSorgente);
                        }
                        else
                        {
                            // A value containing Environment.NewLine expands into several output
                            // lines.
                            foreach (string rS in rigaSorgente.Split(new string[] { Environment.NewLine }, StringSplitOptions.None))
                            {
                                righeFinali.Add(rS);
                            }
                        }
                        isPrimo = true;
                    }
                    else
                    {
                        isPrimo = false;
                    }
                }
                righeToReturn = righeFinali.ToArray();
            }
            righeBarcode = barCode.ToArray();
            return righeToReturn;
        }

        /// <summary>
        /// Prints righeDaStampare as one non-fiscal document between InizioStampaNonFiscale and
        /// FineStampaNonFiscale. A line's prefix selects barcode, QR or a text format, the first
        /// matching prefix in the order below wins, and the prefix itself is not printed.
        /// </summary>
        private void StampaScontrinoNonFiscale(IStampanteFiscale stampante, ImpostazioniStampante impostazioni, string[] righeDaStampare)
        {
            // Comodato lines are added before printing starts, so they fall inside the same
            // document.
            if (this.mStampaComodato)
                righeDaStampare = AggiungiRigheComodato(righeDaStampare, StringAlignment.Center, 0, this.mLingua);

            stampante.InizioStampaNonFiscale(impostazioni.IsUsaComandoStampaIntestazioneDocNonFisc);
            foreach (string sTemp in righeDaStampare)
            {
                // Null or empty entries send nothing, while a line of spaces still prints.
                if (!string.IsNullOrEmpty(sTemp))
                {
                    if (sTemp.StartsWith(TagRigaBarcode))
                    {
                        // Digits-only text of length 7 or 8 prints as EAN8, and 12 or 13 as EAN13.
                        // Anything else prints as CODE128, e.g. "ABC123", a 9-digit "123456789",
                        // or an empty string. Replace removes every occurrence of the tag, not
                        // only the prefix.
                        EnumCodiciABarre tipoBarCode = EnumCodiciABarre.EAN8;
                        bool isNumerico = true;
                        string stringa = sTemp.Replace(TagRigaBarcode, string.Empty);
                        foreach (char c in stringa)
                        {
                            if (!char.IsDigit(c))
                            {
                                isNumerico = false;
                            }
                        }
                        if (isNumerico && (stringa.Length == 8 || stringa.Length == 7 || stringa.Length == 13 || stringa.Length == 12))
                        {
                            if (stringa.Length == 8 || stringa.Length == 7)
                                tipoBarCode = EnumCodiciABarre.EAN8;
                            else if (stringa.Length == 13 || stringa.Length == 12)
                                tipoBarCode = EnumCodiciABarre.EAN13;
                        }
                        else
                        {
                            tipoBarCode = EnumCodiciABarre.CODE128;
                        }
                        //provo a stampare il barcode, se qualcosa fallisce stampo tutto il barcode come testo
                        stampante.IsLanciaEccezioneInErrore = false;
                        // Exceptions are switched off so a failed barcode reports false. The whole
                        // original line, tag included, is then printed as text instead.
                        if (!stampante.StampaBarcode(stringa, tipoBarCode))
                        {
                            stampante.StampaStringa(sTemp);
                        }
                        stampante.IsLanciaEccezioneInErrore = true;
                    }
                    else if (sTemp.StartsWith(TagRigaQrCode))
                    {
                        // QR content is sent without its prefix, and on failure it falls back to
                        // text the same way as barcodes.
                        string stringa = sTemp.Replace(TagRigaQrCode, string.Empty);
                        //provo a stampare il barcode, se qualcosa fallisce stampo tutto il barcode come testo
                        stampante.IsLanciaEccezioneInErrore = false;
                        if (!stampante.StampaBarcode(stringa, EnumCodiciABarre.QRCODE))
                        {
                            stampante.StampaStringa(sTemp);
                        }
                        stampante.IsLanciaEccezioneInErrore = true;
                    }
                    else
                    {
                        // The cast follows the configured TipoFiscale, so the printer instance
                        // must be of the matching class or InvalidCastException is thrown. Types
                        // without a case print plain text without the prefix.
                        if (sTemp.StartsWith(TagRigaDoppiaAltezza))
                        {
                            string stringa = sTemp.Replace(TagRigaDoppiaAltezza, string.Empty);
                            switch (impostazioni.TipoFiscale)
                            {
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleEpsonFP90:
                                    ((StampanteEpson)stampante).StampaStringa(stringa, FormatoStringaEpson.DoppiaAltezza);
                                    break;
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleCustom:
                                    ((StampanteCustom)stampante).StampaStringa(stringa, FormatoStringaCustom.DoppiaAltezza);
                                    break;
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonSF20:
                                    ((StampanteAxonSF20)stampante).StampaStringa(stringa, FormatoStringaAxon.DoppiaAltezza);
                                    break;
                                case ImpostazioniStampante.TipoStampanteFiscale.AxonEdoplus:
                                    ((StampanteAxonEdoplus)stampante).StampaStringa(stringa, FormatoStringaAxon.DoppiaAltezza);
                                    break;
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonHydra2:
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonEdoplus2:
                                    ((StampanteAxonHydra2)stampante).StampaStringa(stringa, FormatoStringaAxon.DoppiaAltezza);
                                    break;
                                case ImpostazioniStampante.TipoStampanteFiscale.RCHPrintF:
                                    ((StampanteRCHPrintF)stampante).StampaStringa(stringa, FormatoStringaRCH.DoppiaAltezza);
                                    break;
                                case ImpostazioniStampante.TipoStampanteFiscale.NixdotfRTOne:
                                    ((StampanteNixdotfRTOne)stampante).StampaStringa(stringa, FormatoStringaRCH.DoppiaAltezza);
                                    break;
                                default:stampante.StampaStringa(stringa);
                                    break;
                            }
                        }
                        else if (sTemp.StartsWith(TagRigaDoppiaLarghezza))
                        {
                            string stringa = sTemp.Replace(TagRigaDoppiaLarghezza, string.Empty);
                            // Double width covers only the Custom and Axon types, so other
                            // printers print plain text.
                            switch (impostazioni.TipoFiscale)
                            {
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleCustom:
                                    ((StampanteCustom)stampante).StampaStringa(stringa, FormatoStringaCustom.DoppiaLarghezza);
                                    break;
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonSF20:
                                    ((StampanteAxonSF20)stampante).StampaStringa(stringa, FormatoStringaAxon.DoppiaLarghezza);
                                    break;
                                case ImpostazioniStampante.TipoStampanteFiscale.AxonEdoplus:
                                    ((StampanteAxonEdoplus)stampante).StampaStringa(stringa, FormatoStringaAxon.DoppiaLarghezza);
                                    break;
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonHydra2:
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonEdoplus2:
                                    ((StampanteAxonHydra2)stampante).StampaStringa(stringa, FormatoStringaAxon.DoppiaLarghezza);
                                    break;
                                default: 
                                    stampante.StampaStringa(stringa);
                                    break;
                            }
                        }
                        else if (sTemp.StartsWith(TagRigaDoppiaLarghezzaEAltezza))
                        {
                            string stringa = sTemp.Replace(TagRigaDoppiaLarghezzaEAltezza, string.Empty);
                            // Double width and height covers only the Axon types.
                            switch (impostazioni.TipoFiscale)
                            {
                                case ImpostazioniStampante.TipoStampanteFiscale.AxonEdoplus:
                                    ((StampanteAxonEdoplus)stampante).StampaStringa(stringa, FormatoStringaAxon.DoppiaAltezzaEDoppiaLarghezza);
                                    break;
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonSF20:
                                    ((StampanteAxonSF20)stampante).StampaStringa(stringa, FormatoStringaAxon.DoppiaAltezzaEDoppiaLarghezza);
                                    break;
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonHydra2:
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonEdoplus2:
                                    ((StampanteAxonHydra2)stampante).StampaStringa(stringa, FormatoStringaAxon.DoppiaAltezzaEDoppiaLarghezza);
                                    break;
                                default:
                                    stampante.StampaStringa(stringa);
                                    break;
                            }
                        }
                        else if (sTemp.StartsWith(TagRigaGrassetto))
                        {
                            string stringa = sTemp.Replace(TagRigaGrassetto, string.Empty);
                            // Bold covers Epson, Custom and the Axon types.
                            switch (impostazioni.TipoFiscale)
                            {
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleEpsonFP90:
                                    ((StampanteEpson)stampante).StampaStringa(stringa, FormatoStringaEpson.Grassetto);
                                    break;
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleCustom:
                                    ((StampanteCustom)stampante).StampaStringa(stringa, FormatoStringaCustom.Grassetto);
                                    break;
                                case ImpostazioniStampante.TipoStampanteFiscale.AxonEdoplus:
                                    ((StampanteAxonEdoplus)stampante).StampaStringa(stringa, FormatoStringaAxon.Grassetto);
                                    break;
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonSF20:
                                    ((StampanteAxonSF20)stampante).StampaStringa(stringa, FormatoStringaAxon.Grassetto);
                                    break;
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonHydra2:
                                case ImpostazioniStampante.TipoStampanteFiscale.FiscaleAxonEdoplus2:
                                    ((StampanteAxonHydra2)stampante).StampaStringa(stringa, FormatoStringaAxon.Grassetto);
                                    break;
                                default:
                                    stampante.StampaStringa(stringa);
                                    break;
                            }
                        }
                        //Righe scompattate
                        else if (sTemp.StartsWith("\x7f"))
                        {
                            // Here the instance's own type is tested rather than the setting, and
                            // only the first character is removed before printing in double
                            // height.
                            if (stampante is StampanteEpson)
                            {
                                ((StampanteEpson)stampante).StampaStringa(sTemp.Remove(0, 1), FormatoStringaEpson.DoppiaAltezza);
                            }
                            else if (stampante is StampanteCustom)
                            {
                                ((StampanteCustom)stampante).StampaStringa(sTemp.Remove(0, 1), FormatoStringaCustom.DoppiaAltezza);
                            }
                            else if (stampante is StampanteRCHPrintF)
                            {
                                ((StampanteRCHPrintF)stampante).StampaStringa(sTemp.Remove(0, 1), FormatoStringaRCH.DoppiaAltezza);
                            }
                            else if (stampante is StampanteNixdotfRTOne)
                            {
                                ((StampanteNixdotfRTOne)stampante).StampaStringa(sTemp.Remove(0, 1), FormatoStringaRCH.DoppiaAltezza);
                            }
                            else if (stampante is StampanteAxonEdoplus)
                            {
                                ((StampanteAxonEdoplus)stampante).StampaStringa(sTemp.Remove(0, 1), FormatoStringaAxon.DoppiaAltezza);
                            }
                            else if (stampante is StampanteAxonSF20)
                            {
                                ((StampanteAxonSF20)stampante).StampaStringa(sTemp.Remove(0, 1), FormatoStringaAxon.DoppiaAltezza);
                            }
                            else if (stampante is StampanteAxonHydra2)
                            {
                                ((StampanteAxonHydra2)stampante).StampaStringa(sTemp.Remove(0, 1), FormatoStringaAxon.DoppiaAltezza);
                            }
                        }
                        else
                        {
                            stampante.StampaStringa(sTemp);
                        }
                    }
                    // This flag is set once any non-empty line has been sent, so it stays
                    // unchanged if every line was empty.
                    this.isPrimoComandoInviato = true;
                }
            }
            // The document is closed even when righeDaStampare has no printable lines.
            stampante.FineStampaNonFiscale();
        }

        /// <summary>
        /// Turns off exceptions on the printer and returns its display column count. A null printer
        /// from GetStampanteFiscale would throw here.
        /// </summary>
        public static int GetNumeroColonneFiscaliDisplay(ImpostazioniStampante impostazioni, string pathInstallazione, Lingua lingua)
        {
            IStampanteFiscale stampanteFiscale = GetStampanteFiscale(impostazioni, pathInstallazione, lingua);
            stampanteFiscale.IsLanciaEccezioneInErrore = false;
            return stampanteFiscale.GetNumeroColonneDisplay();
        }

        /// <summary>
        /// Falls back to 32 columns when no printer object is available.
        /// </summary>
        public static int GetNumeroColonneFiscali(ImpostazioniStampante impostazioni, string pathInstallazione, Lingua lingua)
        {
            int numCol = 32;
            IStampanteFiscale stampanteFiscale = GetStampanteFiscale(impostazioni, pathInstallazione, lingua);
            if (stampanteFiscale != null)
            {
                // Exceptions are off only while NumeroColonne is read and are switched back on
                // afterwards.
                stampanteFiscale.IsLanciaEccezioneInErrore = false;
                numCol = stampanteFiscale.NumeroColonne;
                stampanteFiscale.IsLanciaEccezioneInErrore = true;
            }
            return numCol;
        }

        /// <summary>
        /// Uses the same 32-column fallback and exception toggle as GetNumeroColonneFiscali, for
        /// the sale-description width.
        /// </summary>
        public static int GetNumeroColonneDescrizioneVendita(ImpostazioniStampante impostazioni, string pathInstallazione, Lingua lingua)
        {
            int numCol = 32;
            IStampanteFiscale stampanteFiscale = GetStampanteFiscale(impostazioni, pathInstallazione, lingua);
            if (stampanteFiscale != null)
            {
                stampanteFiscale.IsLanciaEccezioneInErrore = false;
                numCol = stampanteFiscale.NumeroColonneDescrizioneVendita;
                stampanteFiscale.IsLanciaEccezioneInErrore = true;
            }
            return numCol;
        }

        /// <summary>
        /// Any exception, including a null printer, gives false.
        /// </summary>
        public static bool IsAbilitataStampaPagamentiSospesi(ImpostazioniStampante impostazioni, string pathInstallazione, Lingua lingua)
        {
            bool res = false;
            try
            {
                res = GetStampanteFiscale(impostazioni, pathInstallazione, lingua).IsScontriniSospesiAbilitati;
            }
            catch { }
            return res; 
        }

        /// <summary>
        /// Collapses sub-codes to their base: "N2.1" becomes "N2", "N3.5" becomes "N3", and "N6.9"
        /// becomes "N6". Any text starting with those three letters collapses the same way. Other
        /// values, null and empty are returned unchanged.
        /// </summary>
        public static string GetDescrizioneNaturaFiscale(string natura)
        {
            if (!string.IsNullOrEmpty(natura))
            {
                if (natura.StartsWith("N2") && !string.Equals(natura, "N2"))
                {
                    natura = "N2";
                }
                else if (natura.StartsWith("N3") && !string.Equals(natura, "N3"))
                {
                    natura = "N3";
                } 
                else if (natura.StartsWith("N6") && !string.Equals(natura, "N6"))
                {
                    natura = "N6";
                }
            }
            return natura;
        }
    }
}
