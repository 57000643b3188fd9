/*
 * These form methods build XML text fragments for an export. GestisciVoceDiComputo writes one
 * VCItem element and asks PweVCMisure for the RGItem measurement rows read from GridElenco.
 * PweVCMisure walks the grid from the form-level Ciclo_i and Riga_Esportata indices and moves them
 * on, so each call resumes where the previous one stopped. When Revit_Find is on, it also adds id
 * sequences to the global SequenzeId string. Accoda_Voci builds category item lists from a .cat
 * text file and stores the next free number in Prog_Super_Cat, Prog_Cat or Prog_Sub_Cat, while
 * Rileva_Id_Wbs and RilevaValoreNodo look up single values, and every text parser here expects one
 * tag per line.
 */
using System;

namespace KernelElEntExp
{
    public partial class Form_ElEntExp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Scans NomeFile one line at a time for the block that opens with a line equal to
        /// &lt;VoceDaLeggere&gt; and closes with &lt;/VoceDaLeggere&gt;. It returns the ID of the
        /// most recent ID="..." line in that block whose value matches Valore. If nothing matches
        /// it returns "0".
        /// </summary>
        public string Rileva_Id_Wbs(string NomeFile, string VoceDaLeggere, string Valore)
        {
            string linea = "";
            // True only between the opening and closing lines of the requested block. Every test
            // below runs only while this is set.
            bool VoceTrovata = false;
            int postrovato = 0;
            // Starts at "0", so a DesSintetica line matched before any ID line returns "0". After
            // that it always holds the last ID read.
            string N_Stringa = "0";

            System.IO.StreamReader oSR;
            oSR = new System.IO.StreamReader(NomeFile);
            while ((linea = oSR.ReadLine()) != null)
            {
                if (linea != "")
                {
                    linea = linea.Trim();

                    // The opening check runs before the closing check. So the opening-tag line
                    // itself is treated as inside the block and compared to Valore, while the
                    // closing-tag line is not.
                    if (linea == "<" + VoceDaLeggere + ">")
                    {
                        VoceTrovata = true;
                    }
                    if (linea == "</" + VoceDaLeggere + ">")
                    {
                        VoceTrovata = false;
                    }
                    if (VoceTrovata == true)
                    {
                        // Example: <DGCategorieItem ID="7"> is cut to 7 after the quote and before
                        // the last ">. That 7 becomes both N_Stringa and linea.
                        postrovato = linea.IndexOf("ID=\"");
                        if (postrovato > -1)
                        {
                            // The 4 skips the four characters I, D, = and the opening quote.
                            linea = linea.Substring(postrovato + 4);
                            postrovato = linea.LastIndexOf("\">");
                            linea = linea.Substring(0, postrovato);
                            N_Stringa = linea;
                        }
                        // N_Stringa starts as "0", so this test fails only when an ID line gave an
                        // empty ID.
                        if (N_Stringa != "")
                        {
                            postrovato = linea.IndexOf("<DesSintetica>");
                            if (postrovato > -1)
                            {
                                // Drops the first 14 characters, the length of <DesSintetica>, so
                                // the tag must open the trimmed line. The text is then cut at the
                                // last closing tag.
                                linea = linea.Substring(14);
                                postrovato = linea.LastIndexOf("</DesSintetica>");
                                linea = linea.Substring(0, postrovato);
                            }
                        }
                        // The comparison ignores case and outer spaces. Example:
                        // <DesSintetica>Muri</DesSintetica> matches Valore " MURI " and returns
                        // the ID read before it. Because an ID line leaves linea holding the bare
                        // ID, that ID is also compared against Valore.
                        if (linea.Trim().ToUpper() == Valore.Trim().ToUpper())
                        {
                            oSR.Close();
                            oSR.Dispose();
                            return N_Stringa;
                        }
                    }
                }
            }
            oSR.Close();
            oSR.Dispose();
            // A file with no match gives the same "0" that N_Stringa starts with, so a caller
            // cannot tell "not found" from a match with no ID line before it.
            return "0";
        }

        /// <summary>
        /// Returns the trimmed text of the child node chosen by the XPath VoceDaLeggere, passed
        /// through rrd.SostituisciAMP and wrapped again in &lt;VoceDaLeggere&gt; tags. If the text
        /// is empty or any step fails, it returns an empty string.
        /// </summary>
        public string RilevaValoreNodo(MSXML2.IXMLDOMNode Nodo, string VoceDaLeggere)
        {
            string N_Stringa = "";

            try
            {
                // selectSingleNode returns null when nothing matches, so reading .text then
                // throws. The empty catch turns that into an empty result.
                MSXML2.IXMLDOMNode minNodo = Nodo.selectSingleNode(VoceDaLeggere);
                string appoStr = rrd.SostituisciAMP((minNodo.text).ToString().Trim());
                // An empty value gives no element at all, not an empty element.
                if (appoStr != "")
                {
                    N_Stringa = "<" + VoceDaLeggere + ">" + appoStr + "</" + VoceDaLeggere + ">";
                }
            }
            catch
            {
            }
            return N_Stringa;
        }

        /// <summary>
        /// Appends to N_Stringa one DG{Voce}Item element for each distinct DesSintetica line inside
        /// the pwedg{Voce} block of the .cat file. Items are numbered from 2 upward, and the next
        /// unused number is saved in the Prog_ field that matches Voce.
        /// </summary>
        public string Accoda_Voci(string N_Stringa, string Voce)
        {
            // Copy of the input. The catch uses it to throw away every item appended before a
            // failure.
            string v_N_Stringa = N_Stringa;
            // Item numbering starts at 2. After the loop, idrp is the next free number, not the
            // last one used.
            int idrp = 2;
            try
            {
                string PathCat;

                // When Workset_LeggiValori("FF") is true, the workset's own .cat file is read.
                // Otherwise the fixed file name under Prg_Path is read.
                if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("FF") == true)
                {
                    PathCat = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileCat;
                }
                else
                {
                    PathCat = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.cat";
                }

                KernelDichiarazioni.RRD.VerificaPresenzaFileCat(PathCat);

                System.IO.StreamReader oSR = new System.IO.StreamReader(PathCat);
                string linea = "";
                string Descrizione = "";
                bool vocetrovata = false;

                while ((linea = oSR.ReadLine()) != null)
                {
                    if (linea != "")
                    {
                        linea = linea.Trim();
                        // Lines of 13 characters or fewer are skipped. Shorter lines would also
                        // make the Substring(0, 14) below throw.
                        if (linea.Length > 13)
                        {
                            // Both tag tests ignore case and match anywhere in the line. If one
                            // line holds both the opening and closing tags, the block ends on that
                            // same line.
                            if (linea.ToLower().IndexOf("<pwedg" + Voce.ToLower() + ">") > -1)
                            {
                                vocetrovata = true;
                            }
                            if (linea.ToLower().IndexOf("</pwedg" + Voce.ToLower() + ">") > -1)
                            {
                                vocetrovata = false;
                            }
                            if (vocetrovata == true)
                            {
                                // Lines reaching here have at least 14 characters, so this
                                // Substring does not throw.
                                if ((linea.ToUpper().Substring(0, 14)) == "<DESSINTETICA>")
                                {
                                    // Removes the leading 14-character <DesSintetica> and the
                                    // trailing 15 characters of </DesSintetica>. Example:
                                    // <DesSintetica>Muri</DesSintetica> gives Muri. A line too
                                    // short for this cut throws, and the catch then reverts all
                                    // appends.
                                    Descrizione = linea.Substring(14);
                                    Descrizione = Descrizione.Substring(0, (Descrizione.Length - 15));
                                    // Skips the description equal, ignoring case, to localized
                                    // string 1155. It also skips any description that already
                                    // occurs anywhere in N_Stringa, case-sensitive. So a text
                                    // found inside an earlier, longer description or in the
                                    // incoming XML is skipped too.
                                    if ((Descrizione.ToUpper() != (Kernel_Lingua.cl.Str(1155).ToUpper())) && (N_Stringa.IndexOf(Descrizione) == -1))
                                    {
                                        // Example with Voce Categorie and idrp 2: <DGCategorieItem
                                        // ID="2">. The element holds DesSintetica and DesEstesa
                                        // set to the same text, empty
                                        // DataInit/Durata/CodFase/Percentuale, and a Codice ending
                                        // in " - 2".
                                        N_Stringa = N_Stringa + "<DG" + Voce + "Item ID=" + (char)(34) + (idrp).ToString() + (char)(34) + ">";
                                        N_Stringa = N_Stringa + "<DesSintetica>" + Descrizione + "</DesSintetica>";
                                        N_Stringa = N_Stringa + "<DesEstesa>" + Descrizione + "</DesEstesa>";
                                        N_Stringa = N_Stringa + "<DataInit/><Durata/><CodFase/><Percentuale/>";
                                        N_Stringa = N_Stringa + "<Codice>ArchVISION RP - " + (idrp).ToString() + "</Codice>";
                                        N_Stringa = N_Stringa + "</DG" + Voce + "Item>";
                                        idrp++;
                                    }
                                }
                            }
                        }
                    }
                }
                oSR.Close();
                oSR.Dispose();
            }
            catch
            {
                // Any read or parse failure restores the original string and shows a localized
                // error. idrp keeps whatever value it had reached, and the switch below still
                // stores it.
                N_Stringa = v_N_Stringa;
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(355) + Kernel_Lingua.cl.TestoSuper_Categorie + ", " + Kernel_Lingua.cl.TestoCategorie + " " + Kernel_Lingua.cl.Str(337) + " " + Kernel_Lingua.cl.TestoSub_Categorie + Kernel_Lingua.cl.Str(356), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            // Example: two new items numbered 2 and 3 leave idrp at 4, so Prog_Cat becomes 4 for
            // Voce Categorie. Any Voce other than these three stores nothing.
            switch (Voce)
            {
                case "SuperCategorie":
                    Prog_Super_Cat = idrp;
                    break;
                case "Categorie":
                    Prog_Cat = idrp;
                    break;
                case "SubCategorie":
                    Prog_Sub_Cat = idrp;
                    break;
            }
            return N_Stringa;
        }

        /// <summary>
        /// Builds one &lt;VCItem&gt; with ID Ciclo for the grid row Riga_Esportata. It carries the
        /// tariff id, fixed IDSC and Flags values, the date, the work type, optional WBS ids and
        /// code, and the measurement list from PweVCMisure.
        /// </summary>
        string GestisciVoceDiComputo(string IdSuperCategoria, string IdCategoria, string IdSubCategoria, string Data, int Ciclo, string NomeFileCat, string PrefissoRigoMis, int Riga_Esportata, string CodiceWBS, string Modulo_Chiamante)
        {
            string N_Stringa = "";

            // Column 3 holds the code that TrovaEPTariffa turns into the IDEP value.
            string Codice = GridElenco[3, Riga_Esportata].Value.ToString();

            string txtTmpStr = "";

            long idel = KernelDichiarazioni.Dichiarazioni_Globali.TrovaEPTariffa(Codice);



            N_Stringa = "<VCItem ID=\"" + Convert.ToString(Ciclo) + "\">";

            N_Stringa = N_Stringa + "<IDEP>" + idel.ToString() + "</IDEP>" + "<IDSC>-2</IDSC>";
            N_Stringa = N_Stringa + "<DataMis>" + Data + "</DataMis>" + "<Flags>64</Flags>";


            int idtlavoro = 0;

            try
            {
                // Column 1 ends in "=n", where n indexes TblFrm. Example: "...=12" gives
                // TblFrm[12].TipoLavoro. A missing "=", an "=" at position 0, a non-number or a
                // bad index leaves idtlavoro at 0.
                string appstr = GridElenco[1, Riga_Esportata].Value.ToString();
                if (appstr != "")
                {
                    int ptTrovato = appstr.LastIndexOf("=");
                    if (ptTrovato > 0)
                    {
                        appstr = appstr.Substring(ptTrovato + 1).Trim();
                        if (appstr != "")
                        {
                            ptTrovato = Convert.ToInt32(appstr);
                            if (ptTrovato > 0)
                            {
                                idtlavoro = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[ptTrovato].TipoLavoro;

                            }
                        }
                    }
                }
            }
            catch { }
            // TipoLavoro is always written, with 0 when no work type was found.
            N_Stringa = N_Stringa + "<TipoLavoro>" + idtlavoro.ToString() + "</TipoLavoro>";


            // WBS ids are written only when Gestione_Wbs is set. All three are 0 when the
            // NomeFileCat file does not exist.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Wbs == true)
            {
                if (System.IO.File.Exists(NomeFileCat) == false)
                {
                    N_Stringa = N_Stringa + "<IDSpCat>0</IDSpCat>";
                    N_Stringa = N_Stringa + "<IDCat>0</IDCat>";
                    N_Stringa = N_Stringa + "<IDSbCat>0</IDSbCat>";
                }
                else
                {
                    // These form-level ids are cleared each time the caller's ids are written.
                    Id_Wbs_Sup_Cat = "";
                    Id_Wbs_Cat = "";
                    Id_Wbs_Sub_Cat = "";
                    N_Stringa = N_Stringa + "<IDSpCat>" + IdSuperCategoria + "</IDSpCat>";
                    N_Stringa = N_Stringa + "<IDCat>" + IdCategoria + "</IDCat>";
                    N_Stringa = N_Stringa + "<IDSbCat>" + IdSubCategoria + "</IDSbCat>";
                }
            }
            if (CodiceWBS != "")
            {
                N_Stringa = N_Stringa + "<CodiceWBS>" + CodiceWBS + "</CodiceWBS>";
            }
            // PweVCMisure reads the form-level Riga_Esportata and Ciclo_i, not the Riga_Esportata
            // parameter, and it advances them as it consumes rows.
            N_Stringa = N_Stringa + PweVCMisure(PrefissoRigoMis);

            N_Stringa = N_Stringa + "</VCItem>";

            return N_Stringa;
        }

        /// <summary>
        /// Turns a numeric string equal to zero into an empty string and returns anything else
        /// unchanged. If the number cannot be converted, it returns an empty string, or "Err" when
        /// the user answers No to the one-time format warning.
        /// </summary>
        string Converti_Stringa(string StrEsp)
        {

            try
            {
                if ((StrEsp.Length > 0) && (rrd.IsNumeric(StrEsp)) && (Convert.ToDouble(StrEsp) == 0))
                {
                    StrEsp = "";
                }
            }
            catch
            {
                string appStr1 = System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator.ToString().Trim();
                string appStr2 = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString().Trim();
                StrEsp = "";
                // The question is asked only once while AvvisoFormatString stays false. Later
                // failures silently give an empty string.
                if (AvvisoFormatString == false)
                {
                    if (System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(136) + appStr2 + Kernel_Lingua.cl.Str(137) + appStr1 + "'" +
                        Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(138), Kernel_Lingua.cl.Str(101), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                        System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        // PweVCMisure checks for "Err" and stops writing rows when it sees it. The
                        // default button is No.
                        StrEsp = "Err";
                    }
                    AvvisoFormatString = true;
                }
            }
            return StrEsp;
        }

        /// <summary>
        /// Returns a &lt;PweVCMisure&gt; block of RGItem rows. It starts at grid row Riga_Esportata
        /// and keeps taking following rows while their ordering, WBS code and level checks allow.
        /// It moves Riga_Esportata forward and sets Ciclo_i: the grid row count when the end is
        /// reached, otherwise Riga_Esportata - 1.
        /// </summary>
        string PweVCMisure(string PrefissoRigoMis)
        {
            string N_Stringa;
            int i;
            int Cont;
            string Codice, val2, Desc;

            string StrRevit = "";
            string altBr1 = "";
            string altbr2 = "";
            N_Stringa = "";

            string RgStr;

            int appoCiclo = 0;
            // Level, column-3 code, WBS codes and ordering key are captured once from the starting
            // row. Every later row is compared against these, not against the row just before it.
            string appoPiano = GridElenco[IDX_COL_ESP_PIANO, Riga_Esportata].Value.ToString();
            string appoDesc = GridElenco[3, Riga_Esportata].Value.ToString();
            string appoWBS = GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Riga_Esportata].Value.ToString();
            string appoWBS1 = GridElenco[IDX_COL_ESP_WBS_CAT, Riga_Esportata].Value.ToString();
            string appoWBS2 = GridElenco[IDX_COL_ESP_WBS_SUB_CAT, Riga_Esportata].Value.ToString();
            string appoCodWBS = GridElenco[IDX_COL_ESP_CODICE_WBS, Riga_Esportata].Value.ToString();
            string appoOrd = GridElenco[IDX_COL_ESP_ORDINAMENTO, Riga_Esportata].Value.ToString();
            string primadesc = GridElenco[8, Riga_Esportata].Value.ToString();
            if (primadesc != "")//Consente la ricostruzione ...-Nx)
            {
                if (primadesc.Contains(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find.Trim()))
                {
                    primadesc = primadesc.Substring(0, primadesc.IndexOf(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find.Trim()));
                }
            }
            // appoCiclo is the grid row count. Cont numbers the RGItems, and its first increment
            // makes the first ID 2.
            appoCiclo = GridElenco.Rows.Count;
            N_Stringa = "<PweVCMisure>";
            Cont = 1;


            // i runs from Ciclo_i, but cells are always read at Riga_Esportata. Each branch that
            // keeps going sets i to Riga_Esportata - 1, so the i++ lines i up with the next row.
            for (i = Ciclo_i; (i < appoCiclo); i++)
            {
                Cont = Cont + 1;
                // Only on the first pass, an extra heading RGItem with the TblFrm[n].Intestazione
                // text is written before the first measurement row. It uses the same "=n" parse of
                // column 1 as the work type, and any failure just skips the heading.
                if (i == Ciclo_i)

                {
                    try// scrive la prima riga di intestazione
                    {
                        string idS = GridElenco[1, Riga_Esportata].Value.ToString();

                        if (idS != "")
                        {
                            int ptTrovato = idS.LastIndexOf("=");
                            if (ptTrovato > 0)
                            {
                                idS = idS.Substring(ptTrovato + 1).Trim();
                                if (idS != "")
                                {
                                    ptTrovato = Convert.ToInt32(idS);
                                    if (ptTrovato > 0)
                                    {
                                        //scrittura riga di intestazione
                                        Desc = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[ptTrovato].Intestazione.Trim();
                                        if (Desc != "")
                                        {
                                            Desc = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Desc));
                                            Desc = LeggiParametriRevitRigoComuneCondiviso(Desc, ptTrovato);
                                            // The heading row takes its IdCad from column 2, while
                                            // measurement rows below take it from column 1. Cont
                                            // is bumped again so the next row gets its own ID.
                                            N_Stringa = N_Stringa + "<RGItem ID=\"" + Cont.ToString() + "\" >" + "<IDVV>-2</IDVV>";
                                            N_Stringa = N_Stringa + "<Descrizione>" + Desc + "</Descrizione>";
                                            N_Stringa = N_Stringa + "<PartiUguali></PartiUguali>";
                                            N_Stringa = N_Stringa + "<Lunghezza></Lunghezza>";
                                            N_Stringa = N_Stringa + "<Larghezza></Larghezza>";
                                            N_Stringa = N_Stringa + "<HPeso></HPeso>";
                                            N_Stringa = N_Stringa + "<Flags></Flags>";
                                            N_Stringa = N_Stringa + "<IdCad>" + GridElenco[2, Riga_Esportata].Value.ToString() + "</IdCad></RGItem>";
                                            Cont = Cont + 1;
                                        }
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
                // One measurement RGItem per grid row: the description is PrefissoRigoMis plus
                // column 8, followed by the four quantity cells.
                N_Stringa = N_Stringa + "<RGItem ID=\"" + Cont.ToString() + "\" >" + "<IDVV>-2</IDVV>";
                Desc = GridElenco[8, Riga_Esportata].Value.ToString(); ;
                Desc = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Desc));
                N_Stringa = N_Stringa + "<Descrizione>" + PrefissoRigoMis + Desc + "</Descrizione>";
                string WBS = PrefissoRigoMis + Desc;

                Desc = GridElenco[IDX_COL_ESP_PUVAL, Riga_Esportata].Value.ToString();
                // Converti_Stringa blanks cells that are zero, so a zero quantity is exported as
                // an empty element.
                Desc = Converti_Stringa(Desc);
                // On "Err" the loop stops at once with Ciclo_i at the row count. The RGItem
                // written so far stays open, and the block is still closed after the loop.
                if (Desc == "Err")
                {
                    i = appoCiclo + 1;
                    Ciclo_i = appoCiclo;
                    break;
                }
                Desc = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Desc));


                N_Stringa = N_Stringa + "<PartiUguali>" + Desc + "</PartiUguali>";


                Desc = GridElenco[IDX_COL_ESP_LUNVAL, Riga_Esportata].Value.ToString();
                Desc = Converti_Stringa(Desc);
                if (Desc == "Err")
                {
                    i = appoCiclo + 1;
                    Ciclo_i = appoCiclo;
                    break;
                }
                Desc = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Desc));


                N_Stringa = N_Stringa + "<Lunghezza>" + Desc + "</Lunghezza>";
                Desc = GridElenco[IDX_COL_ESP_LARVAL, Riga_Esportata].Value.ToString();
                Desc = Converti_Stringa(Desc);
                if (Desc == "Err")
                {
                    i = appoCiclo + 1;
                    Ciclo_i = appoCiclo;
                    break;
                }
                Desc = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Desc));


                N_Stringa = N_Stringa + "<Larghezza>" + Desc + "</Larghezza>";
                Desc = GridElenco[16, Riga_Esportata].Value.ToString();
                Desc = Converti_Stringa(Desc);
                if (Desc == "Err")
                {
                    i = appoCiclo + 1;
                    Ciclo_i = appoCiclo;
                    break;
                }
                Desc = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Desc));

                N_Stringa = N_Stringa + "<HPeso>" + Desc + "</HPeso>";

                // Flags 1 is set when the NEG column reads true, ignoring case. It is also set
                // when column 16 is painted in the colour AssegnaColore returns for "Detrazioni".
                // Otherwise Flags is 0.
                if ((GridElenco[IDX_COL_ESP_NEG, Riga_Esportata].Value.ToString().ToLower()) == "true" ||
                    GridElenco[16, Riga_Esportata].Style.ForeColor == KernelDichiarazioni.Dichiarazioni_Globali.AssegnaColore(null, "Detrazioni"))

                {
                    N_Stringa = N_Stringa + "<Flags>1</Flags>";
                }
                else
                {
                    N_Stringa = N_Stringa + "<Flags>0</Flags>";
                }



                Desc = GridElenco[1, Riga_Esportata].Value.ToString();
                altBr1 = Desc.Trim();
                // IdCad is taken from column 1, trimmed.
                N_Stringa = N_Stringa + "<IdCad>" + altBr1 + "</IdCad></RGItem>";
                Codice = GridElenco[0, Riga_Esportata].Value.ToString();
                // RgStr is the text of the IDX_COL_ESP_MULTIR cell. Only the exact text "True"
                // skips the Revit id handling in the branches below.
                RgStr = GridElenco[IDX_COL_ESP_MULTIR, Riga_Esportata].Value.ToString();

                //Fine valori  descrizione
                if (Riga_Esportata < (appoCiclo - 1))
                {
                    string appId = "";
                    // Advances the shared row index to look ahead. From here on, Riga_Esportata -
                    // 1 is the row just written.
                    Riga_Esportata = Riga_Esportata + 1;
                    string Cat = GridElenco[3, Riga_Esportata].Value.ToString();
                    string appoCategoria = GridElenco[IDX_COL_ESP_MULTIR, Riga_Esportata].Value.ToString();
                    val2 = GridElenco[0, Riga_Esportata].Value.ToString();
                    string appoWBSN = GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Riga_Esportata].Value.ToString();
                    string appoWBS1N = GridElenco[IDX_COL_ESP_WBS_CAT, Riga_Esportata].Value.ToString();
                    string appoWBS2N = GridElenco[IDX_COL_ESP_WBS_SUB_CAT, Riga_Esportata].Value.ToString();
                    string appoOrdN = GridElenco[IDX_COL_ESP_ORDINAMENTO, Riga_Esportata].Value.ToString();
                    altbr2 = GridElenco[IDX_COL_ESP_CODICE_WBS, Riga_Esportata].Value.ToString();
                    int idProg;
                    // A changed ordering key ends this measurement list, and Ciclo_i points back
                    // at the row just written.
                    if (appoOrdN != appoOrd)
                    {
                        //SONO PASSATO ALLA CATEGORIA SUCCESSIVA
                        if (RgStr != "True")
                        {
                            if (KernelDichiarazioni.Dichiarazioni_Globali.Revit_Find && GridElenco.Rows.Count > 1)
                            {
                                //Riscrivo il numero nella "Descrizione</Descrizione>" precedente

                                StrRevit = GridElenco[8, Riga_Esportata - 1].Value.ToString();
                                // Revit handling: if the written row's column 8 contains the Revit
                                // prefix plus "-", StrRevit becomes that text with ")" removed,
                                // plus ";" and the id after the last "=" in column 2. If column 8
                                // is empty, the row is given a generated description instead. Any
                                // other column-8 text is kept in StrRevit as it is.
                                if (StrRevit != "")
                                {
                                    if (StrRevit.Contains(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-"))
                                    {
                                        // Keeps the text from 8 characters past where the
                                        // prefix-and-dash match starts.
                                        StrRevit = StrRevit.Substring(StrRevit.IndexOf(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-") + 8).Trim();
                                        StrRevit = StrRevit.Replace(")", "").Trim();
                                        string txtlastid1 = "";
                                        txtlastid1 = GridElenco[2, Riga_Esportata - 1].Value.ToString();
                                        txtlastid1 = txtlastid1.Substring(txtlastid1.LastIndexOf("=") + 1).Trim();
                                        StrRevit = StrRevit + ";" + txtlastid1;
                                    }
                                }
                                else
                                  if (N_Stringa.Contains("<Descrizione></Descrizione>"))
                                {
                                    // Example: Riga_Esportata 5 gives "-4", and column 2 ending
                                    // "=123" gives StrRevit "-4;123". Replace fills every empty
                                    // Descrizione in N_Stringa, not only the last one.
                                    idProg = Riga_Esportata - 1;
                                    StrRevit = "-" + idProg.ToString();
                                    N_Stringa = N_Stringa.Replace("<Descrizione></Descrizione>", "<Descrizione>" + KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find.Trim() + " " + StrRevit + ")</Descrizione>");
                                    string txtlastid1 = "";
                                    txtlastid1 = GridElenco[2, Riga_Esportata - 1].Value.ToString();
                                    txtlastid1 = txtlastid1.Substring(txtlastid1.LastIndexOf("=") + 1).Trim();
                                    StrRevit = StrRevit + ";" + txtlastid1;
                                }


                            }
                        }
                        // The list ends here. Ciclo_i is the index of the row just written, and
                        // Riga_Esportata stays on the next row.
                        Ciclo_i = Riga_Esportata - 1;
                        break;
                    }
                    else if (altbr2 != "" && appoCodWBS != "" && altbr2 != appoCodWBS)
                    {
                        //SONO PASSATO ALLA CATEGORIA SUCCESSIVA
                        if (RgStr != "True")
                        {
                            // Reached when the ordering key is unchanged but both WBS codes are
                            // set and differ. The handling is the same as for an ordering change.
                            if (KernelDichiarazioni.Dichiarazioni_Globali.Revit_Find && GridElenco.Rows.Count > 1)
                            {
                                //Riscrivo il numero nella "Descrizione</Descrizione>" precedente

                                StrRevit = GridElenco[8, Riga_Esportata - 1].Value.ToString();
                                if (StrRevit != "")
                                {
                                    if (StrRevit.Contains(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-"))
                                    {
                                        StrRevit = StrRevit.Substring(StrRevit.IndexOf(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-") + 8).Trim();
                                        StrRevit = StrRevit.Replace(")", "").Trim();
                                        string txtlastid1 = "";
                                        txtlastid1 = GridElenco[2, Riga_Esportata - 1].Value.ToString();
                                        txtlastid1 = txtlastid1.Substring(txtlastid1.LastIndexOf("=") + 1).Trim();
                                        StrRevit = StrRevit + ";" + txtlastid1;
                                    }
                                }
                                else
                                  if (N_Stringa.Contains("<Descrizione></Descrizione>"))
                                {
                                    idProg = Riga_Esportata - 1;
                                    StrRevit = "-" + idProg.ToString();
                                    N_Stringa = N_Stringa.Replace("<Descrizione></Descrizione>", "<Descrizione>" + KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find.Trim() + " " + StrRevit + ")</Descrizione>");
                                    string txtlastid1 = "";
                                    txtlastid1 = GridElenco[2, Riga_Esportata - 1].Value.ToString();
                                    txtlastid1 = txtlastid1.Substring(txtlastid1.LastIndexOf("=") + 1).Trim();
                                    StrRevit = StrRevit + ";" + txtlastid1;
                                }


                            }
                        }
                        Ciclo_i = Riga_Esportata - 1;
                        break;

                    }
                    else if (val2 == Codice)
                    {
                        // The next row repeats this row's column-0 code. Unless RgStr is "True",
                        // the Revit handling runs, and then the run of repeated rows is folded in.
                        if (RgStr != "True")
                        {
                            if (KernelDichiarazioni.Dichiarazioni_Globali.Revit_Find && GridElenco.Rows.Count > 1)
                            {
                                //Riscrivo il numero nella "Descrizione</Descrizione>" precedente

                                StrRevit = GridElenco[8, Riga_Esportata - 1].Value.ToString();
                                if (StrRevit != "")
                                {
                                    if (StrRevit.Contains(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-"))
                                    {
                                        StrRevit = StrRevit.Substring(StrRevit.IndexOf(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-") + 8).Trim();
                                        StrRevit = StrRevit.Replace(")", "").Trim();
                                        string txtlastid1 = "";
                                        txtlastid1 = GridElenco[2, Riga_Esportata - 1].Value.ToString();
                                        txtlastid1 = txtlastid1.Substring(txtlastid1.LastIndexOf("=") + 1).Trim();
                                        StrRevit = StrRevit + ";" + txtlastid1;
                                    }
                                }
                                else
                                  if (N_Stringa.Contains("<Descrizione></Descrizione>"))
                                {
                                    idProg = Riga_Esportata - 1;
                                    StrRevit = "-" + idProg.ToString();
                                    N_Stringa = N_Stringa.Replace("<Descrizione></Descrizione>", "<Descrizione>" + KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find.Trim() + " " + StrRevit + ")</Descrizione>");
                                    string txtlastid1 = "";
                                    txtlastid1 = GridElenco[2, Riga_Esportata - 1].Value.ToString();
                                    txtlastid1 = txtlastid1.Substring(txtlastid1.LastIndexOf("=") + 1).Trim();
                                    StrRevit = StrRevit + ";" + txtlastid1;
                                }


                            }
                            // Rows that repeat the code get no RGItem. When Revit_Find is on, only
                            // their column-2 ids are added to StrRevit, and Riga_Esportata moves
                            // past them.
                            while ((Codice == GridElenco[0, Riga_Esportata].Value.ToString()) && (Riga_Esportata < appoCiclo - 1))
                            {
                                if (KernelDichiarazioni.Dichiarazioni_Globali.Revit_Find)
                                {
                                    appId = GridElenco[2, Riga_Esportata].Value.ToString();
                                    if (appId != "")
                                    {
                                        if (appId.Contains("="))
                                        {
                                            appId = appId.Substring(appId.LastIndexOf("=") + 1).Trim();
                                        }
                                        StrRevit = (StrRevit) + ";" + appId;
                                    }
                                }
                                Riga_Esportata = Riga_Esportata + 1;
                            }
                            // The run reaches the last grid row. Its id is collected too, and
                            // Ciclo_i is set to the row count.
                            if ((Codice == GridElenco[0, Riga_Esportata].Value.ToString() && (Riga_Esportata == appoCiclo - 1)))
                            {
                                if (KernelDichiarazioni.Dichiarazioni_Globali.Revit_Find)
                                {
                                    appId = GridElenco[2, Riga_Esportata].Value.ToString();
                                    if (appId != "")
                                    {
                                        if (appId.Contains("="))
                                        {
                                            appId = appId.Substring(appId.LastIndexOf("=") + 1).Trim();
                                        }

                                        StrRevit = (StrRevit) + ";" + appId;
                                    }
                                }
                                Ciclo_i = appoCiclo;
                                break;
                            }
                            // A change in column 3 against the starting row ends the list. That
                            // row's Revit text and id go straight into SequenzeId, without the
                            // duplicate check used at the end of each pass.
                            if (appoDesc != GridElenco[3, Riga_Esportata].Value.ToString())
                            {
                                if (KernelDichiarazioni.Dichiarazioni_Globali.Revit_Find)
                                {
                                    appId = GridElenco[2, Riga_Esportata].Value.ToString();
                                    if (appId != "")
                                    {
                                        if (appId.Contains("="))
                                        {
                                            appId = appId.Substring(appId.LastIndexOf("=") + 1).Trim();
                                        }
                                        string txtrevitfind = GridElenco[8, Riga_Esportata].Value.ToString();
                                        if ((txtrevitfind != "") && (txtrevitfind.Contains(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-")))
                                        {
                                            txtrevitfind = txtrevitfind.Substring(txtrevitfind.IndexOf(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-") + 8).Trim();
                                            txtrevitfind = txtrevitfind.Replace(")", "").Trim();
                                            txtrevitfind = txtrevitfind + ";" + appId;

                                            if (KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId != "")
                                            {
                                                KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId = KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId + "\n\r" + txtrevitfind;
                                            }
                                            else
                                            {
                                                KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId = txtrevitfind;
                                            }
                                        }
                                    }
                                }
                                Ciclo_i = Riga_Esportata - 1;
                                break;
                            }
                            // After the folded run, an ordering or WBS-code change still ends the
                            // list. The Revit handling is applied to the row before
                            // Riga_Esportata.
                            if (appoOrd != GridElenco[IDX_COL_ESP_ORDINAMENTO, Riga_Esportata].Value.ToString())
                            {
                                //SONO PASSATO ALLA CATEGORIA SUCCESSIVA
                                if (KernelDichiarazioni.Dichiarazioni_Globali.Revit_Find && GridElenco.Rows.Count > 1)
                                {
                                    //Riscrivo il numero nella "Descrizione</Descrizione>" precedente

                                    StrRevit = GridElenco[8, Riga_Esportata - 1].Value.ToString();
                                    if (StrRevit != "")
                                    {
                                        if (StrRevit.Contains(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-"))
                                        {
                                            StrRevit = StrRevit.Substring(StrRevit.IndexOf(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-") + 8).Trim();
                                            StrRevit = StrRevit.Replace(")", "").Trim();
                                            string txtlastid1 = "";
                                            txtlastid1 = GridElenco[2, Riga_Esportata - 1].Value.ToString();
                                            txtlastid1 = txtlastid1.Substring(txtlastid1.LastIndexOf("=") + 1).Trim();
                                            StrRevit = StrRevit + ";" + txtlastid1;
                                        }
                                    }
                                    else
                                  if (N_Stringa.Contains("<Descrizione></Descrizione>"))
                                    {
                                        idProg = Riga_Esportata - 1;
                                        StrRevit = "-" + idProg.ToString();
                                        N_Stringa = N_Stringa.Replace("<Descrizione></Descrizione>", "<Descrizione>" + KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find.Trim() + " " + StrRevit + ")</Descrizione>");
                                        string txtlastid1 = "";
                                        txtlastid1 = GridElenco[2, Riga_Esportata - 1].Value.ToString();
                                        txtlastid1 = txtlastid1.Substring(txtlastid1.LastIndexOf("=") + 1).Trim();
                                        StrRevit = StrRevit + ";" + txtlastid1;
                                    }


                                }
                                Ciclo_i = Riga_Esportata - 1;
                                break;
                            }
                            else
                            if (altbr2 != appoCodWBS)
                            {
                                // WBS code differs from the starting row's code, including when
                                // either code is empty.
                                if (KernelDichiarazioni.Dichiarazioni_Globali.Revit_Find && GridElenco.Rows.Count > 1)
                                {
                                    //Riscrivo il numero nella "Descrizione</Descrizione>" precedente
                                    StrRevit = GridElenco[8, Riga_Esportata - 1].Value.ToString();
                                    if (StrRevit != "")
                                    {
                                        if (StrRevit.Contains(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-"))
                                        {
                                            StrRevit = StrRevit.Substring(StrRevit.IndexOf(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-") + 8).Trim();
                                            StrRevit = StrRevit.Replace(")", "").Trim();
                                            string txtlastid1 = "";
                                            txtlastid1 = GridElenco[2, Riga_Esportata - 1].Value.ToString();
                                            txtlastid1 = txtlastid1.Substring(txtlastid1.LastIndexOf("=") + 1).Trim();
                                            StrRevit = StrRevit + ";" + txtlastid1;
                                        }
                                    }
                                    else
                                  if (N_Stringa.Contains("<Descrizione></Descrizione>"))
                                    {
                                        idProg = Riga_Esportata - 1;
                                        StrRevit = "-" + idProg.ToString();
                                        N_Stringa = N_Stringa.Replace("<Descrizione></Descrizione>", "<Descrizione>" + KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find.Trim() + " " + StrRevit + ")</Descrizione>");
                                        string txtlastid1 = "";
                                        txtlastid1 = GridElenco[2, Riga_Esportata - 1].Value.ToString();
                                        txtlastid1 = txtlastid1.Substring(txtlastid1.LastIndexOf("=") + 1).Trim();
                                        StrRevit = StrRevit + ";" + txtlastid1;
                                    }


                                }
                                Ciclo_i = Riga_Esportata - 1;
                                break;
                            }
                        }
                        // The next row stays in this list only if its column-0 text contains the
                        // starting row's level. val2 was read before any rows were folded in.
                        if (val2.IndexOf(appoPiano.Trim(), 0) == -1)
                        {
                            Ciclo_i = Riga_Esportata - 1;
                            break;
                        }
                        // Sets i so the loop's i++ lands on Riga_Esportata and writes that row
                        // next. Ciclo_i at the row count keeps the heading from being written
                        // again.
                        Ciclo_i = appoCiclo;
                        i = Riga_Esportata - 1;
                    }
                    else
                    {
                        // The next row has a different code but the same ordering. The Revit
                        // handling runs unless RgStr is "True", and the row is kept only if its
                        // WBS code and level checks pass.
                        if (RgStr != "True")
                        {

                            if (KernelDichiarazioni.Dichiarazioni_Globali.Revit_Find && GridElenco.Rows.Count > 1)
                            {
                                StrRevit = GridElenco[8, Riga_Esportata - 1].Value.ToString();
                                if (StrRevit != "")
                                {
                                    if (StrRevit.Contains(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-"))
                                    {
                                        StrRevit = StrRevit.Substring(StrRevit.IndexOf(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-") + 8).Trim();
                                        StrRevit = StrRevit.Replace(")", "").Trim();
                                        string txtlastid1 = "";
                                        txtlastid1 = GridElenco[2, Riga_Esportata - 1].Value.ToString();
                                        txtlastid1 = txtlastid1.Substring(txtlastid1.LastIndexOf("=") + 1).Trim();
                                        StrRevit = StrRevit + ";" + txtlastid1;
                                    }
                                }
                                else
                                  if (N_Stringa.Contains("<Descrizione></Descrizione>"))
                                {
                                    idProg = Riga_Esportata - 1;
                                    StrRevit = "-" + idProg.ToString();
                                    N_Stringa = N_Stringa.Replace("<Descrizione></Descrizione>", "<Descrizione>" + KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find.Trim() + " " + StrRevit + ")</Descrizione>");
                                    string txtlastid1 = "";
                                    txtlastid1 = GridElenco[2, Riga_Esportata - 1].Value.ToString();
                                    txtlastid1 = txtlastid1.Substring(txtlastid1.LastIndexOf("=") + 1).Trim();
                                    StrRevit = StrRevit + ";" + txtlastid1;
                                }

                            }
                        }
                        if (altbr2 != appoCodWBS)
                        {
                            Ciclo_i = Riga_Esportata - 1;
                            break;
                        }
                        if (val2.IndexOf(appoPiano.Trim(), 0) == -1)
                        {
                            Ciclo_i = Riga_Esportata - 1;
                            break;
                        }
                        Ciclo_i = appoCiclo;
                        i = Riga_Esportata - 1;
                    }
                }

                else
                {
                    // On the last grid row there is no next row, so the Revit handling reads
                    // Riga_Esportata itself instead of the row before it. The list then ends with
                    // Ciclo_i at the row count.
                    if (RgStr != "True")
                    {
                        if (KernelDichiarazioni.Dichiarazioni_Globali.Revit_Find)
                        {
                            StrRevit = GridElenco[8, Riga_Esportata].Value.ToString();
                            if (StrRevit != "")
                            {
                                if (StrRevit.Contains(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-"))
                                {
                                    StrRevit = StrRevit.Substring(StrRevit.IndexOf(KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find + "-") + 8).Trim();
                                    StrRevit = StrRevit.Replace(")", "").Trim();
                                    string txtlastid1 = "";
                                    txtlastid1 = GridElenco[2, Riga_Esportata].Value.ToString();
                                    txtlastid1 = txtlastid1.Substring(txtlastid1.LastIndexOf("=") + 1).Trim();
                                    StrRevit = StrRevit + ";" + txtlastid1;
                                }
                            }
                            else
                          if (N_Stringa.Contains("<Descrizione></Descrizione>"))
                            {
                                // Uses the current row index, because this branch did not advance
                                // Riga_Esportata.
                                StrRevit = "-" + Riga_Esportata.ToString();
                                N_Stringa = N_Stringa.Replace("<Descrizione></Descrizione>", "<Descrizione>" + KernelDichiarazioni.Dichiarazioni_Globali.Prefisso_Revit_Find.Trim() + " " + StrRevit + ")</Descrizione>");
                                string txtlastid1 = "";
                                txtlastid1 = GridElenco[2, Riga_Esportata].Value.ToString();
                                txtlastid1 = txtlastid1.Substring(txtlastid1.LastIndexOf("=") + 1).Trim();
                                StrRevit = StrRevit + ";" + txtlastid1;
                            }


                        }
                    }
                    Ciclo_i = appoCiclo;
                    break;
                }
                // After each pass that did not break, StrRevit is added to SequenzeId, joined by
                // "\n\r", unless that text is already in it. StrRevit carries over from earlier
                // passes.
                if (KernelDichiarazioni.Dichiarazioni_Globali.Revit_Find == true)
                {
                    if (StrRevit != "")
                    {
                        if (KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId != "")
                        {
                            if (!(KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId.Contains(StrRevit)))
                            {
                                KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId = KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId + "\n\r" + StrRevit;
                            }
                        }
                        else
                        if (!(KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId.Contains(StrRevit)))
                        {
                            // SequenzeId is empty here, so Contains is false for any non-empty
                            // StrRevit and this assignment always runs.
                            KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId = StrRevit;
                        }
                    }
                }
            }
            // On every exit from the loop, including a break, the last StrRevit is added once
            // more. Unlike the in-loop step, this one has no Contains check.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Revit_Find == true)
            {
                if (StrRevit != "")
                {
                    if (KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId != "")
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId = KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId + "\n\r" + StrRevit;
                    }
                    else
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId = StrRevit;
                    }
                }
            }

            N_Stringa = N_Stringa + "</PweVCMisure>";
            return N_Stringa;
        }
    }
}
