/*
 * Adds one row to GridElenco for a measurement or price-list entry, or, in simulation mode,
 * evaluates a typed field formula and stores the number in a global. In simulation mode
 * (TestMisurazione true) the formula is cleaned of its @ tokens and run through
 * Scomponi_Formula_Desktop, then through one of two three-stage solvers (brackets, parentheses,
 * equation), and the method returns without touching the grid. Otherwise it resolves the TblFrm
 * and TblEP indexes and picks the row colours. It splits the WBS categories out of the formula's
 * Fase text, then fills the code, description, price, the quantity expressions with their
 * evaluated values, and the WBS columns. A row whose four evaluated quantities all come out as
 * zero is removed again, and the Old_ fields keep the identifiers of the last row processed.
 */
namespace KernelElEntExp {
    public partial class Form_ElEntExp : System.Windows.Forms.Form {

        /// <summary>
        /// IdFrm's incoming value is replaced before it is first read. With TipoDato "M" it comes
        /// from ITab, otherwise from TblCmpt[ITab]. Frm_Status_Bar and StBar are only used to
        /// advance the progress bar.
        /// </summary>
        public void CaricaRigoGridDesktop(string TipoDato, string IdDato, string IdUniv, string Categoria, long ITab, long IdFrm, System.Windows.Forms.Form Frm_Status_Bar, System.Windows.Forms.ProgressBar StBar, string PuntoChiamante) {
            // Verifica_Duplicati is cleared at the start of every call, whichever mode follows.
            KernelDichiarazioni.Dichiarazioni_Globali.Verifica_Duplicati = "";

            // Simulation mode: evaluate Contenuto_Simulazione_Campo, leave the result in
            // Valore_Simulazione_Campo, and return before any grid work.
            if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione == true) {
                // Zeroed first, so an empty formula, an empty stage result, a zero result or an
                // exception all leave the global at 0.
                KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo = 0;
                // Simulazione formule di campo immesse

                try {
                    // A blank formula skips the whole evaluation, and the global stays 0.
                    string Lettura_Contenuto = KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.Trim();
                    string Min_Elaborazione = "";
                    string Val_Elaborazione = "";
                    string Quadre_Elaborazione = "";
                    string Parentesi_Elaborazione = "";
                    string Equazione_Elaborazione = "";
                    if (Lettura_Contenuto != "") {
                        // The function tokens are removed case-insensitively, so only their
                        // arguments are evaluated. For example, "@Int(3.7)" becomes "(3.7)", and
                        // "@SQRT(4)" becomes "(4)".
                        Min_Elaborazione = System.Text.RegularExpressions.Regex.Replace(Lettura_Contenuto, "@SumC", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase); // Sostituisco con una stringa a vuoto (ovvero le elimino)
                        Min_Elaborazione = System.Text.RegularExpressions.Regex.Replace(Min_Elaborazione, "@SumE", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase); // Sostituisco con una stringa a vuoto (ovvero le elimino)
                        Min_Elaborazione = System.Text.RegularExpressions.Regex.Replace(Min_Elaborazione, "@Int", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase); // Sostituisco con una stringa a vuoto (ovvero le elimino)                        
                        Min_Elaborazione = System.Text.RegularExpressions.Regex.Replace(Min_Elaborazione, "@Sqrt", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase); // Sostituisco con una stringa a vuoto (ovvero le elimino)
                        // @Count becomes the constant 1. For example, "@Count*2.5" becomes
                        // "1*2.5".
                        Min_Elaborazione = System.Text.RegularExpressions.Regex.Replace(Min_Elaborazione, "@Count", "1", System.Text.RegularExpressions.RegexOptions.IgnoreCase); // Sostituisco con UNO
                        if (Min_Elaborazione != "") {
                            // Dots are turned into commas before Scomponi_Formula_Desktop runs
                            // with both flags true, so "1*2.5" is handed over as "1*2,5".
                            Val_Elaborazione = Scomponi_Formula_Desktop(Min_Elaborazione.Replace(".", ","), true, true);
                            if (Val_Elaborazione != "") {
                                // Kernel_Precedente picks the _25 solver chain; otherwise the AI_
                                // chain runs. Both chains go brackets, then parentheses, then
                                // equation, each stage feeding the next.
                                if (KernelDichiarazioni.Dichiarazioni_Globali.Kernel_Precedente) {
                                    // Any stage that returns an empty string stops the chain, and
                                    // the global stays 0.
                                    Quadre_Elaborazione = RisolviQuadre_25(Val_Elaborazione);
                                    if (Quadre_Elaborazione != "") {
                                        Parentesi_Elaborazione = RisolviParentesi_25(Quadre_Elaborazione);
                                        if (Parentesi_Elaborazione != "") {
                                            Equazione_Elaborazione = RisolviEquazione_25(Parentesi_Elaborazione);
                                            if (Equazione_Elaborazione != "") {
                                                double DEquaz = 0;
                                                // TryParse leaves DEquaz at 0 when the text is not a
                                                // number in the current culture, so an unparsable
                                                // result is treated like a zero one.
                                                double.TryParse(Equazione_Elaborazione, out DEquaz);
                                                // Only a non-zero result is stored. A formula that
                                                // really evaluates to 0 gives the same global value
                                                // as a failure.
                                                if (DEquaz != 0) {
                                                    KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo = DEquaz;
                                                }
                                            }
                                        }
                                    }
                                }
                                else {
                                    // ==================================================================================
                                    // ==================================================================================
                                    // ==================================================================================
                                    // KERNEL AI
                                    // ==================================================================================
                                    // ==================================================================================
                                    // ==================================================================================
                                    Quadre_Elaborazione = AI_RisolviQuadre(Val_Elaborazione);
                                    // The same three stages as the _25 chain, with the AI_
                                    // solvers, stopping on the first empty result.
                                    if (Quadre_Elaborazione != "") {
                                        Parentesi_Elaborazione = AI_RisolviParentesi(Quadre_Elaborazione);
                                        if (Parentesi_Elaborazione != "") {
                                            Equazione_Elaborazione = AI_RisolviEquazione(Parentesi_Elaborazione);
                                            if (Equazione_Elaborazione != "") {
                                                double DEquaz = 0;
                                                double.TryParse(Equazione_Elaborazione, out DEquaz);
                                                // Debug trace of the mode flag and the stored value
                                                // before and after the assignment below.
                                                System.Diagnostics.Debug.WriteLine("No Verifica prima " + KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione.ToString() + "\n\n" + KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo.ToString());

                                                if (DEquaz != 0) {
                                                    KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo = DEquaz;
                                                }
                                                System.Diagnostics.Debug.WriteLine("No Verifica dopo " + KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione.ToString() + "\n\n" + KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo.ToString());

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (System.Exception ex1) {
                    // Any exception from cleaning, decomposing or solving is shown in a message
                    // box, and the method still returns normally.
                    System.Windows.Forms.MessageBox.Show("Errore di sistema nella gestione delle formule introdotte:\n\n" + ex1.Message.ToString());
                }

                // The simulation path ends here, so no grid row is added and the progress bar is
                // not moved.
                return;
            }



            KernelDichiarazioni.Dichiarazioni_Globali.Verifica_Duplicati = "";
            bool Esci = false;
            double Riga_PU = 0, Riga_Lun = 0, Riga_Lar = 0, Riga_ALt = 0;
            string Test_Riga_PU = "", Test_Riga_Lun = "", Test_Riga_Lar = "", Test_Riga_ALt = "";


            int Idx = 0;
            string WPS_SUPER_CATEGORIA_Elab;
            string WPS_CATEGORIA_Elab;
            string WPS_SUB_CATEGORIA_Elab;
            string CODICE_WBS_Elab;

            WPS_SUPER_CATEGORIA_Elab = "";
            WPS_CATEGORIA_Elab = "";
            WPS_SUB_CATEGORIA_Elab = "";
            CODICE_WBS_Elab = "";


            // ---------------------------------------------------------------------

            if (TipoDato == "M") {
                // For TipoDato "M", ITab is itself the TblFrm index. For other types, the formula
                // index is looked up through TblCmpt. The progressive-number column further down
                // reads TblCmpt only for the other types.
                IdFrm = ITab;
            }
            else {
                // For non-"M" rows ITab indexes TblCmpt, and that entry names the formula. For "M"
                // rows ITab is the TblFrm index itself.
                IdFrm = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[(int)ITab].IdFrm;
            }



            // Recupero il codice dell'elenco prezzi dalla tabella TblFrm
            long CodiceEP = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)IdFrm].IdEP;
            // The background is chosen in steps, and each later rule overrides the earlier ones.
            // "E" rows start green and others start with the "Misurazioni" colour.
            System.Drawing.Color ColoreBackGround;
            if (TipoDato == "E") // Riga prezzario
            {
                ColoreBackGround = COL_VERDE;
            }
            else {
                ColoreBackGround = KernelDichiarazioni.Dichiarazioni_Globali.AssegnaColore(null, "Misurazioni"); // Misurazioni All'Interno di un Elenco                
            }

            // A formula whose TipoEntita contains "Materiali" takes the "Stratificazioni" colour
            // instead, whatever TipoDato was.
            if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)IdFrm].TipoEntita.Contains("Materiali") == true) {
                ColoreBackGround = KernelDichiarazioni.Dichiarazioni_Globali.AssegnaColore(null, "Stratificazioni"); // Elenco Materiali
            }
            // A NomeFrm containing "(Global)" is checked last, so blue wins over both earlier
            // choices.
            if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)IdFrm].NomeFrm.Trim().Contains("(Global)") == true) {
                ColoreBackGround = COL_BLU;
            }

            System.Drawing.Color ColoreBackForeGround;
            // Text is black unless FlagNeg is set, in which case the "Detrazioni" colour marks the
            // row.
            if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)IdFrm].FlagNeg == false) {
                ColoreBackForeGround = COL_NERO;
            }
            else {
                ColoreBackForeGround = KernelDichiarazioni.Dichiarazioni_Globali.AssegnaColore(null, "Detrazioni");
            }

            // Se non devo fare la misurazione agginorno la progress bar
            if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione == false) {
                // The bar is advanced once for each row reached here, before the early exit below,
                // so rows dropped by that exit still count.
                KernelMain.Form_Main.Aggiorna_Progress_Bar(StBar, Frm_Status_Bar, "Y");
            }


            // Recupero l'indice dell'elenco nella tabella TblEP partendo dal codice dell'elenco prezzi
            long Iep = rrd.TrovaITblEP(CodiceEP);

            // When the price-list code has no TblEP entry (index below 1), the method leaves
            // without adding a row.
            if (Iep < 1) {
                return;
            }
            long Ifrm = -1;
            // Ifrm, the TblFrm position looked up from IdFrm, indexes TblFrm from here on. Only
            // the colour checks above and Commento further down use IdFrm directly.
            Ifrm = rrd.TrovaITblFrm(IdFrm);

            // cerco le stringhe delle categorie
            string Wbs_Super_Categoria;
            string Wbs_Categoria;
            string Wbs_Sub_Categoria;
            string Codice_Wbs;
            // All three category names default to language string 1155, and Codice_Wbs defaults to
            // empty. Any part the Fase text does not supply keeps its default.
            Wbs_Super_Categoria = Kernel_Lingua.cl.Str(1155);
            Wbs_Categoria = Kernel_Lingua.cl.Str(1155);
            Wbs_Sub_Categoria = Kernel_Lingua.cl.Str(1155);
            Codice_Wbs = "";


            string Lettura_Categoria;
            // When either WBS mode is on, a Fase of the form "C$super$cat$sub$code" (or starting
            // with "D") is split on '$'. For example, "C$A$B$S$K" gives super "A", category "B",
            // sub "S" and code "K".
            Lettura_Categoria = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)Ifrm].Fase.Trim();
            if (KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Wbs == true || KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Wbs_Multilivello == true) {
                // The first-character tests only run on a non-empty string, so Substring(0, 1)
                // cannot fail on an empty Fase.
                if (Lettura_Categoria != "" && (Lettura_Categoria.Substring(0, 1) == "C" || Lettura_Categoria.Substring(0, 1) == "D")) {
                    Lettura_Categoria = Lettura_Categoria.Trim().Substring(1);
                    if (Lettura_Categoria != "" && Lettura_Categoria.Substring(0, 1) == "$") {
                        Lettura_Categoria = Lettura_Categoria.Substring(1);
                        // Without a second '$' nothing is assigned, so "C$A" keeps every default.
                        // With "C$A$B", only the super category becomes "A".
                        int Ix = Lettura_Categoria.IndexOf("$");
                        if (Ix > -1) {
                            Wbs_Super_Categoria = Lettura_Categoria.Substring(0, Ix);
                            Lettura_Categoria = Lettura_Categoria.Substring(Ix + 1);
                            Ix = Lettura_Categoria.IndexOf("$");
                            if (Ix > -1) {
                                Wbs_Categoria = Lettura_Categoria.Substring(0, Ix);
                                // Everything after the second separator is first taken as the sub
                                // category, and is split again below if it holds another '$'.
                                Wbs_Sub_Categoria = Lettura_Categoria.Substring(Ix + 1);
                                if (Wbs_Sub_Categoria != "") {
                                    Ix = Wbs_Sub_Categoria.IndexOf("$");
                                    if (Ix > -1) {
                                        // The code takes everything after the first '$' of the
                                        // remainder, so "S$K$Z" gives sub "S" and code "K$Z".
                                        Codice_Wbs = Wbs_Sub_Categoria.Substring(Ix + 1);
                                        Wbs_Sub_Categoria = Wbs_Sub_Categoria.Substring(0, Ix);
                                    }
                                }
                            }
                        }
                    }
                }
            }


            // --------------------------------------
            try {
                if (Old_IdFrm == IdFrm && Old_IdEP == CodiceEP && Old_Iep == Iep && Old_Ifrm == Ifrm) {
                    string xx = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)Ifrm].NomeFrm.Trim();
                }
                if (Esci == true) {
                    return;
                }
                // The current formula, price-list and WBS identifiers are kept in the Old_ fields
                // for the next call.
                Old_IdFrm = IdFrm;
                Old_IdEP = CodiceEP;
                Old_Iep = Iep;
                Old_Ifrm = Ifrm;
                Old_Wbs_Super_Categoria = Wbs_Super_Categoria;
                Old_Wbs_Categoria = Wbs_Categoria;
                Old_Wbs_Sub_Categoria = Wbs_Sub_Categoria;
                Old_Codice_Wbs = Codice_Wbs;
            }
            catch {
                // If anything in the block throws, the Old_ fields are reset to -1 and empty
                // strings rather than left part-updated.
                Old_IdFrm = -1;
                Old_IdEP = -1;
                Old_Iep = -1;
                Old_Ifrm = -1;
                Old_Wbs_Super_Categoria = "";
                Old_Wbs_Categoria = "";
                Old_Wbs_Sub_Categoria = "";
                Old_Codice_Wbs = "";
            }


            // --------------------------------------
            // COMPILA SULLA GRIGLIA


            // Inserisco una riga nella griglia...
            // Passo alcuni parametri utili al colore della cella, così da poter distinguere
            // righe di EP o altro
            Idx = 0;
            WPS_SUPER_CATEGORIA_Elab = "";
            WPS_CATEGORIA_Elab = "";
            WPS_SUB_CATEGORIA_Elab = "";
            CODICE_WBS_Elab = "";


            string ST = "";
            // The new row is always the last one, so Idx is the last index, and later cells and a
            // possible removal all use it.
            GridElenco.Rows.Add();
            Idx = GridElenco.Rows.Count - 1;

            // Carica Descrizione
            // colonna fissa nella griglia usata dalla grig "Elenco_Prezzi_Elementi..."
            GridElenco[7, Idx].Value = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)Ifrm].Descrizione;
            GridElenco[7, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[7, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[7, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            // compilo ed elaboro la stringa delle formule a partire dalla descrizione
            ST = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)Ifrm].Descrizione;
            // In a language other than it-IT, a non-empty description with no '$' markers is
            // replaced by Famiglia_Originale before evaluation, if that is set. Column 7 keeps the
            // original description.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua != "it-IT"
            && ST.IndexOf("$$p$") == -1
            && ST.IndexOf("$") == -1
            && ST != ""
            && KernelDichiarazioni.Dichiarazioni_Globali.Famiglia_Originale != "") {
                ST = KernelDichiarazioni.Dichiarazioni_Globali.Famiglia_Originale;
            }
            // Column 8 holds the decomposed description text, and the row code below is built from
            // it.
            GridElenco[8, Idx].Value = Scomponi_Formula_Desktop(ST, false, false);
            GridElenco[8, Idx].Style.BackColor = ColoreBackGround;

            // --------------------------------------
            // carica Codice
            if (Codice_Wbs.Trim() == "") {
                NomePianoCorrente = "";
                // The code joins the tariff, IdFrm and the column 8 text with no separators. For
                // example, tariff "A01", IdFrm 12 and text "X" give "A0112X".
                string ST1 = GridElenco[8, Idx].Value.ToString();
                GridElenco[0, Idx].Value = NomePianoCorrente + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[(int)Iep].Tariffa + IdFrm.ToString() + ST1.ToString();
            }
            else {
                NomePianoCorrente = "";
                string ST1 = GridElenco[8, Idx].Value.ToString();
                // With a WBS code the same text gets "_" and the code appended, so the example
                // becomes "A0112X_K".
                GridElenco[0, Idx].Value = NomePianoCorrente + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[(int)Iep].Tariffa + IdFrm.ToString() + ST1.ToString() + "_" + Codice_Wbs.Trim();
            }
            if (WPS_SUPER_CATEGORIA_Elab != "") {
                GridElenco[0, Idx].Value += "_" + WPS_SUPER_CATEGORIA_Elab.Trim();
            }
            if (WPS_CATEGORIA_Elab != "") {
                GridElenco[0, Idx].Value += "_" + WPS_CATEGORIA_Elab.Trim();
            }
            if (WPS_SUB_CATEGORIA_Elab != "") {
                GridElenco[0, Idx].Value += "_" + WPS_SUB_CATEGORIA_Elab.Trim();
            }
            // Column 3 repeats the TblEP tariff on its own. Its colours are set here and set again
            // further down with the same values.
            GridElenco[3, Idx].Value = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[(int)Iep].Tariffa;
            // Colorazione se serve qualcosa
            GridElenco[3, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[3, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[3, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            GridElenco[0, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[0, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[0, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // --------------------------------------

            // carica id
            GridElenco[1, Idx].Value = IdUniv;
            // Colorazione se serve qualcosa
            GridElenco[1, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[1, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[1, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // carica id
            GridElenco[2, Idx].Value = IdDato;
            // Colorazione se serve qualcosa
            GridElenco[2, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[2, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[2, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Colorazione della Tariffa
            GridElenco[3, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[3, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[3, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Carica descrizione sintetica
            // colonna fissa nella griglia usata dalla grig "Elenco_Prezzi_Elementi..."
            GridElenco[4, Idx].Value = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[(int)Iep].DesSintetica;
            GridElenco[4, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[4, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[4, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Carica unità di misura
            // colonna fissa nella griglia usata dalla grig "Elenco_Prezzi_Elementi..."
            GridElenco[5, Idx].Value = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[(int)Iep].UnMisura;
            GridElenco[5, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[5, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[5, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // carica prezzo €
            GridElenco[6, Idx].Value = KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR(KernelDichiarazioni.Dichiarazioni_Globali.TblEP[(int)Iep].Prezzo1, 2);
            // Colorazione se serve qualcosa
            GridElenco[6, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[6, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[6, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            // The evaluated equal-parts column is coloured here, and its value is filled together
            // with column 9 below.
            GridElenco[IDX_COL_ESP_PUVAL, Idx].Style.BackColor = ColoreBackGround;

            // quantità Pre compilata nella griglia con logica pdg
            GridElenco[9, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[9, Idx].Style.ForeColor = ColoreBackForeGround;
            // Column 9 keeps the raw equal-parts expression, and the evaluated value goes to its
            // own column. Length, width and height follow the same pattern of one raw and one
            // evaluated column each.
            GridElenco[9, Idx].Value = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)Ifrm].PartiUguali;
            // The expression gets commas for dots before evaluation, as in simulation mode. The
            // evaluated columns are the ones the zero test at the end reads.
            GridElenco[IDX_COL_ESP_PUVAL, Idx].Value = Scomponi_Formula_Desktop(KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)Ifrm].PartiUguali.Replace(".", ","), true, true);
            GridElenco[9, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Carica la varibile della misurazione
            GridElenco[IDX_COL_ESP_LUNVAR, Idx].Value = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)Ifrm].Lunghezza;
            GridElenco[IDX_COL_ESP_LUNVAR, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[IDX_COL_ESP_LUNVAR, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[IDX_COL_ESP_LUNVAR, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            // Carica il risultato della misurazione
            GridElenco[IDX_COL_ESP_LUNVAL, Idx].Value = Scomponi_Formula_Desktop(KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)Ifrm].Lunghezza.Replace(".", ","), true, true);
            GridElenco[IDX_COL_ESP_LUNVAL, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[IDX_COL_ESP_LUNVAL, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[IDX_COL_ESP_LUNVAL, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Carica la varibile della misurazione
            GridElenco[IDX_COL_ESP_LARVAR, Idx].Value = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)Ifrm].Larghezza;
            GridElenco[IDX_COL_ESP_LARVAR, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[IDX_COL_ESP_LARVAR, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[IDX_COL_ESP_LARVAR, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            // Carica il risultato della misurazione
            GridElenco[IDX_COL_ESP_LARVAL, Idx].Value = Scomponi_Formula_Desktop(KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)Ifrm].Larghezza.Replace(".", ","), true, true);
            GridElenco[IDX_COL_ESP_LARVAL, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[IDX_COL_ESP_LARVAL, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[IDX_COL_ESP_LARVAL, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Carica la varibile della misurazione
            GridElenco[IDX_COL_ESP_ALTVAR, Idx].Value = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)Ifrm].HPeso;
            GridElenco[IDX_COL_ESP_ALTVAR, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[IDX_COL_ESP_ALTVAR, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[IDX_COL_ESP_ALTVAR, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            // Carica il risultato della misurazione
            GridElenco[16, Idx].Value = Scomponi_Formula_Desktop(KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)Ifrm].HPeso.Replace(".", ","), true, true);
            // The height/weight result sits in column 16, which the zero test reads as the fourth
            // quantity.
            GridElenco[16, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[16, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[16, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Multi-riga
            GridElenco[IDX_COL_ESP_MULTIR, Idx].Value = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)Ifrm].Multiriga.ToString();
            // The Multiriga and FlagNeg values are stored as text ("True"/"False" for the flag).
            GridElenco[IDX_COL_ESP_MULTIR, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[IDX_COL_ESP_MULTIR, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[IDX_COL_ESP_MULTIR, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Negativo
            GridElenco[IDX_COL_ESP_NEG, Idx].Value = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)Ifrm].FlagNeg.ToString();
            GridElenco[IDX_COL_ESP_NEG, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[IDX_COL_ESP_NEG, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[IDX_COL_ESP_NEG, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // ProgMis
            GridElenco[IDX_COL_ESP_PROGMIS, Idx].Value = TipoDato == "M" ? 0 : KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[(int)ITab].NumProgMis;
            GridElenco[IDX_COL_ESP_PROGMIS, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[IDX_COL_ESP_PROGMIS, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[IDX_COL_ESP_PROGMIS, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Carica Piano
            GridElenco[IDX_COL_ESP_PIANO, Idx].Value = NomePianoCorrente;
            GridElenco[IDX_COL_ESP_PIANO, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[IDX_COL_ESP_PIANO, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[IDX_COL_ESP_PIANO, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Carica Super_Categoria
            GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Idx].Value = Wbs_Super_Categoria;
            // The WBS columns receive the parsed parts, or the 1155 defaults and an empty code
            // when Fase had no WBS layout.
            GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Carica Categoria
            GridElenco[IDX_COL_ESP_WBS_CAT, Idx].Value = Wbs_Categoria;
            GridElenco[IDX_COL_ESP_WBS_CAT, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[IDX_COL_ESP_WBS_CAT, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[IDX_COL_ESP_WBS_CAT, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Carica Sub_Categoria
            GridElenco[IDX_COL_ESP_WBS_SUB_CAT, Idx].Value = Wbs_Sub_Categoria;
            GridElenco[IDX_COL_ESP_WBS_SUB_CAT, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[IDX_COL_ESP_WBS_SUB_CAT, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[IDX_COL_ESP_WBS_SUB_CAT, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Carica Codice_Wbs
            GridElenco[IDX_COL_ESP_CODICE_WBS, Idx].Value = Codice_Wbs;
            GridElenco[IDX_COL_ESP_CODICE_WBS, Idx].Style.BackColor = ColoreBackGround;
            GridElenco[IDX_COL_ESP_CODICE_WBS, Idx].Style.ForeColor = ColoreBackForeGround;
            GridElenco[IDX_COL_ESP_CODICE_WBS, Idx].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Carica Colonna Ordinamento con spazio vuoto
            GridElenco[IDX_COL_ESP_ORDINAMENTO, Idx].Value = "";
            GridElenco[IDX_COL_ESP_ORDINAMENTO, Idx].Style.BackColor = ColoreBackGround;

            // Le nuove colonnine ordinamento....
            GridElenco[IDX_COL_ESP_ARTVAL_ORD, Idx].Value = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)IdFrm].Commento.Replace(",", ".");
            // The previous line stored Commento with commas turned into dots. The header text is
            // stored raw first and replaced below.
            GridElenco[IDX_COL_ESP_RIGOVAL_ORD, Idx].Value = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[(int)Ifrm].Intestazione;
            // The header is evaluated only when it is non-null and non-blank after trimming, so an
            // empty header stays as stored.
            if (GridElenco[IDX_COL_ESP_RIGOVAL_ORD, Idx] != null && GridElenco[IDX_COL_ESP_RIGOVAL_ORD, Idx].Value != null) {
                string txt = GridElenco[IDX_COL_ESP_RIGOVAL_ORD, Idx].Value.ToString().Trim();
                if (txt != "") {
                    GridElenco[IDX_COL_ESP_RIGOVAL_ORD, Idx].Value = Scomponi_Formula_Desktop(txt, false, false);
                }
            }


            // resetto le variabili di elaborazione
            Riga_PU = 0;
            Riga_Lun = 0;
            Riga_Lar = 0;
            Riga_ALt = 0;
            Test_Riga_PU = "";
            Test_Riga_Lun = "";
            Test_Riga_Lar = "";
            Test_Riga_ALt = "";
            // Controllo il flag non valore.....
            try {
                // EditedFormattedValue gives the text as the grid shows it, which the conversions
                // below parse.
                Test_Riga_PU = GridElenco[IDX_COL_ESP_PUVAL, Idx].EditedFormattedValue.ToString();
                Test_Riga_Lun = GridElenco[IDX_COL_ESP_LUNVAL, Idx].EditedFormattedValue.ToString();
                Test_Riga_Lar = GridElenco[IDX_COL_ESP_LARVAL, Idx].EditedFormattedValue.ToString();
                Test_Riga_ALt = GridElenco[16, Idx].EditedFormattedValue.ToString();

                if (Test_Riga_PU != "") {
                    Riga_PU = System.Convert.ToDouble(Test_Riga_PU);
                }
                if (Test_Riga_Lun != "") {
                    Riga_Lun = System.Convert.ToDouble(Test_Riga_Lun);
                }
                if (Test_Riga_Lar != "") {
                    Riga_Lar = System.Convert.ToDouble(Test_Riga_Lar);
                }
                if (Test_Riga_ALt != "") {
                    Riga_ALt = System.Convert.ToDouble(Test_Riga_ALt);
                }
                // If all four evaluated quantities are zero or blank the row is removed, for
                // example when every quantity expression is empty. Any conversion error ends the
                // block silently and keeps the row.
                if (Riga_PU == 0 && Riga_Lun == 0 && Riga_Lar == 0 && Riga_ALt == 0) {
                    GridElenco.Rows.RemoveAt(Idx);
                }

            }
            catch {
                // Nulla
            }
            // Update repaints the grid after the row was added or removed.
            GridElenco.Update();

            // The label shows Idx + 1, the row count taken when the row was added. It is not
            // lowered when the row has just been removed.
            Lbl_Righe.Text = Kernel_Lingua.cl.Str(3702) + " " + (Idx + 1).ToString();
        }


    }

}
