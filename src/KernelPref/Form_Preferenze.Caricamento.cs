/*
 * Fills the preferences dialog when it loads and handles its apply button. The load handler copies
 * stored preferences and global settings into the controls, sets localized captions and tooltips,
 * hides controls and tab pages, and settles the price-list checkboxes against a workset flag. It
 * then reads user parameter names from the project's .rrf file and records the loaded values.
 * Finally it asks for the file lock, which decides whether saving is possible. The apply handler
 * checks the same lock result before calling Salva, and closes the dialog only when Salva
 * succeeds.
 */
using System;
using System.Windows.Forms;
namespace KernelPref
{		
	public partial class Form_Preferenze : Form
	{
		private void Form_Preferenze_Load(System.Object sender, System.EventArgs e)
		{

            // Reset on every load, so a value left by an earlier opening of the dialog does not
            // carry over.
            KernelDichiarazioni.Dichiarazioni_Globali.Cambio_Lingua = false;
            // Percorso e nome del progetto corrente: il suo .rrf e il suo blocco
            rrd.SetPathFileName("Pr");

            // Each checkbox takes its state from a preference read by its key.
            Chk_Separa.Checked = KernelDichiarazioni.RRD.GetPref("SS");
            Chk_Massimizza.Checked = KernelDichiarazioni.RRD.GetPref("MR");
            Chk_Listino.Checked = KernelDichiarazioni.RRD.GetPref("AL");

            // The path boxes are only ever filled by code in this handler and are never enabled
            // for typing.
            Txt_Listino.Enabled = false;

            // With no price list enabled, its browse button and the two open-in options start
            // disabled. The same controls are reconsidered when the local price list check runs
            // further down.
            if (!Chk_Listino.Checked)
            { 
                this.Btn_Listino.Enabled = false;
                this.ChkApriNeiComputi.Enabled = false;
            	this.ChkApriNelleAnteprime.Enabled = false;
        	}

            Txt_Listino.Text = KernelDichiarazioni.Dichiarazioni_Globali.FileListino.Trim();

            Chk_Separa_Excel.Checked = KernelDichiarazioni.RRD.GetPref("SSE");
            Chk_Massimizza_Excel.Checked = KernelDichiarazioni.RRD.GetPref("MRE");
            Chk_Listino_Excel.Checked = KernelDichiarazioni.RRD.GetPref("ALE");

            Txt_Listino_Excel.Enabled = false;            
            Txt_Listino_Excel.Text = KernelDichiarazioni.Dichiarazioni_Globali.FileListino_Excel.Trim();            
            
            // Unlike the main list, an unchecked Excel list also clears the path just loaded at
            // the line above. The Word block below does the same.
            if (!Chk_Listino_Excel.Checked)
            {
                this.Btn_Listino_Excel.Enabled = false;
                this.Txt_Listino_Excel.Text = "";
            }

            Chk_Separa_Word.Checked = KernelDichiarazioni.RRD.GetPref("SSW");
            Chk_Massimizza_Word.Checked = KernelDichiarazioni.RRD.GetPref("MRW");
            Chk_Listino_Word.Checked = KernelDichiarazioni.RRD.GetPref("ALW");

            Txt_Listino_Word.Enabled = false;
            Txt_Listino_Word.Text = KernelDichiarazioni.Dichiarazioni_Globali.FileListino_Word.Trim();

            if (!Chk_Listino_Word.Checked)
            {
                this.Btn_Listino_Word.Enabled = false;
                this.Txt_Listino_Word.Text = "";
            }

            Chk_Riepilogo.Checked = KernelDichiarazioni.RRD.GetPref("ER");
            // Shows the stored decimal count as text.
            Txt_Decimali.Text = KernelDichiarazioni.Dichiarazioni_Globali.NDecExp.ToString();
		
			//Posizione per la prima volta
			this.Left = rrd.GetXY("XPref");
			// Restores the last saved position before the dialog is shown.
			this.Top = rrd.GetXY("YPref");

            //Multilingua
            this.Text = Kernel_Lingua.cl.Str(1500);
            //Etichette
            toolTip1.SetToolTip(Btn_Esci, Kernel_Lingua.cl.Str(1501));
            toolTip1.SetToolTip(Btn_Salva, Kernel_Lingua.cl.Str(1502));
            toolTip1.SetToolTip(this.Chk_Separa, Kernel_Lingua.cl.Str(1503));
            toolTip1.SetToolTip(this.Chk_Massimizza, Kernel_Lingua.cl.Str(1504));
            toolTip1.SetToolTip(this.Chk_Riepilogo, Kernel_Lingua.cl.Str(1505));
            toolTip1.SetToolTip(this.Chk_Listino, Kernel_Lingua.cl.Str(1506));
            toolTip1.SetToolTip(this.Txt_Listino, Kernel_Lingua.cl.Str(1507));
            toolTip1.SetToolTip(this.Btn_Listino, Kernel_Lingua.cl.Str(1508));
            toolTip1.SetToolTip(this.Txt_Decimali, Kernel_Lingua.cl.Str(1509));
            //Titoli			
			this.Chk_Riepilogo.Text = Kernel_Lingua.cl.Str(1510);			
            this.Chk_Separa.Text = Kernel_Lingua.cl.Str(1511);
            this.Chk_Massimizza.Text = Kernel_Lingua.cl.Str(1512);
            this.Btn_Associazioni_File.Text = Kernel_Lingua.cl.Str(1513);
            this.Chk_Riepilogo.Text = Kernel_Lingua.cl.Str(1514);
            this.Chk_Listino.Text = Kernel_Lingua.cl.Str(1515);
			this.Lbl_Decimali.Text = Kernel_Lingua.cl.Str(1516);			
			this.Btn_Esci.Text = Kernel_Lingua.cl.Str(1517);
            this.Btn_Salva.Text = Kernel_Lingua.cl.Str(1518);
            LblValuta.Text = Kernel_Lingua.cl.Str(1596);
            Btn_Cambio_Lingua.Text = Kernel_Lingua.cl.Str(1557);
            Btn_Upg_Ep.Text = Kernel_Lingua.cl.Str(1594);
            LblPrezzi.Text = Kernel_Lingua.cl.Str(1595);
            // Runs while the original page order still holds, before the three removals below.
            Tabulazione.TabPages[3].Text = Kernel_Lingua.cl.Str(1637);


            toolTip1.SetToolTip(this.Btn_Associazioni_File, Kernel_Lingua.cl.Str(1558));
            toolTip1.SetToolTip(this.Btn_Cambio_Lingua, Kernel_Lingua.cl.Str(1559));

            LblPrezzi.Visible = false;
            CmbPrezzi.Visible = false;

            ChkPriMusInPrimoPiano.Visible = false;
            Chk_PriMus_DCF.Visible = false;

            Btn_Upg_Ep.Visible = false;

            // Removing index 0 three times drops the first three pages, since each removal shifts
            // the rest down. After this, the page that was at index 3 is at index 0, so the
            // caption set on it above is replaced by the one set on TabPages[0] further down.
            Tabulazione.TabPages.Remove(Tabulazione.TabPages[0]);
            Tabulazione.TabPages.Remove(Tabulazione.TabPages[0]);
            Tabulazione.TabPages.Remove(Tabulazione.TabPages[0]);

            // These main price-list controls are hidden, but their values are still set and
            // changed later in this handler.
            this.Chk_Separa.Visible = false;
            this.Chk_Massimizza.Visible = false;
            this.Chk_Listino.Visible = false;
            this.Txt_Listino.Visible = false;
            this.Btn_Listino.Visible = false;

            Btn_Colori.Text = Kernel_Lingua.cl.Str(1560);
         
            this.Chk_Separa_Excel.Text = Kernel_Lingua.cl.Str(1563);            
            this.Chk_Massimizza_Excel.Text = Kernel_Lingua.cl.Str(1564);
            this.Chk_Listino_Excel.Text = Kernel_Lingua.cl.Str(1565);

            this.Chk_Separa_Word.Text = Kernel_Lingua.cl.Str(1566);            
            this.Chk_Massimizza_Word.Text = Kernel_Lingua.cl.Str(1567);
            this.Chk_Listino_Word.Text = Kernel_Lingua.cl.Str(1568);

            CmbOrdinamento.Items.Clear();
            // The blank entry occupies index 0, so a stored sort value of 0 selects it and values
            // 1 to 5 select the five localized entries.
            CmbOrdinamento.Items.Add("");
            CmbOrdinamento.Items.Add(Kernel_Lingua.cl.Str(2069).ToLower());
            CmbOrdinamento.Items.Add(Kernel_Lingua.cl.Str(1766).ToLower());
            CmbOrdinamento.Items.Add(Kernel_Lingua.cl.Str(1767).ToLower());
            CmbOrdinamento.Items.Add(Kernel_Lingua.cl.Str(1002).ToLower());
            CmbOrdinamento.Items.Add((Kernel_Lingua.cl.Str(1761) + "/" + Kernel_Lingua.cl.Str(1762)).ToLower());

            LblOrdinamento.Text = Kernel_Lingua.cl.Str(2067);
            toolTip1.SetToolTip(LblOrdinamento, Kernel_Lingua.cl.Str(2068));
            toolTip1.SetToolTip(CmbOrdinamento, Kernel_Lingua.cl.Str(2068));
            
            try
            {
                // An index outside -1 to 5 makes SelectedIndex throw. For example, a stored 7
                // lands in the catch, which resets the global to 0 while the combo stays
                // unselected after the Clear above.
                CmbOrdinamento.SelectedIndex = KernelDichiarazioni.Dichiarazioni_Globali.OrdinamentoGriglia;
            }
            catch
            {
                KernelDichiarazioni.Dichiarazioni_Globali.OrdinamentoGriglia = 0;
            }

            if (KernelDichiarazioni.Dichiarazioni_Globali.Apri_Listino_Nelle_Anteprime == true)
            {
                ChkApriNelleAnteprime.Checked = true;
            }else{
                ChkApriNelleAnteprime.Checked = false;
            }
            if (KernelDichiarazioni.Dichiarazioni_Globali.Apri_Listino_Nei_Computi == true)
            {
                ChkApriNeiComputi.Checked = true;
            }else{
                ChkApriNeiComputi.Checked = false;
            }
            if (KernelDichiarazioni.Dichiarazioni_Globali.CaricaEtichetteTipi == true)
            {
                ChkEtichetteTipi.Checked = true;
            }else{
                ChkEtichetteTipi.Checked = false;            
            }
            if (KernelDichiarazioni.Dichiarazioni_Globali.CaricaEtichetteMateriali == true)
            {
                ChkEtichetteMateriali.Checked = true;
            }else{
                ChkEtichetteMateriali.Checked = false;
            }
            
            
            this.Tabulazione.TabPages[0].Text = Kernel_Lingua.cl.Str(914);
            this.ChkEtichetteTipi.Text = Kernel_Lingua.cl.Str(915);
            toolTip1.SetToolTip(this.ChkEtichetteTipi, Kernel_Lingua.cl.Str(916));
            this.ChkEtichetteMateriali.Text = Kernel_Lingua.cl.Str(917);
            toolTip1.SetToolTip(this.ChkEtichetteMateriali, Kernel_Lingua.cl.Str(918));
            this.ChkApriNeiComputi.Text = Kernel_Lingua.cl.Str(919);
            toolTip1.SetToolTip(this.ChkApriNeiComputi, Kernel_Lingua.cl.Str(920));
            this.ChkApriNelleAnteprime.Text = Kernel_Lingua.cl.Str(921);
            toolTip1.SetToolTip(this.ChkApriNelleAnteprime, Kernel_Lingua.cl.Str(922));


            // The detraction options and expressions are copied straight from the globals, with no
            // checks.
            ChkDetrazioniFinestre.Checked = KernelDichiarazioni.Dichiarazioni_Globali.ChkDetrazioniFinestre;
            ChkDetrazioniMurature.Checked = KernelDichiarazioni.Dichiarazioni_Globali.ChkDetrazioniMurature;
            TxtDetrazioniFinestre.Text = KernelDichiarazioni.Dichiarazioni_Globali.TxtDetrazioniFinestre;
            TxtDetrazioniMurature.Text = KernelDichiarazioni.Dichiarazioni_Globali.TxtDetrazioniMurature;

            this.Tabulazione.TabPages[1].Text = Kernel_Lingua.cl.Str(5067);//Opzioni parametri e detrazioni
            this.ChkDetrazioniFinestre.Text = Kernel_Lingua.cl.Str(5068);//Detrazioni su finestre
            toolTip1.SetToolTip(this.ChkDetrazioniFinestre, Kernel_Lingua.cl.Str(5069));
            this.LblDetrazioniFineste.Text = Kernel_Lingua.cl.Str(5070);//Espressione per detrazioni su finestre
            toolTip1.SetToolTip(this.LblDetrazioniFineste, Kernel_Lingua.cl.Str(5071));
            this.ChkDetrazioniMurature.Text = Kernel_Lingua.cl.Str(5072);//Detrazioni su murature
            toolTip1.SetToolTip(this.ChkDetrazioniMurature, Kernel_Lingua.cl.Str(5073));
            this.LblDetrazioniMurature.Text = Kernel_Lingua.cl.Str(5074);//Espressione per detrazioni su murature
            toolTip1.SetToolTip(this.LblDetrazioniMurature, Kernel_Lingua.cl.Str(5074));

            CmbPrezzi.Items.Clear();
            CmbPrezzi.Items.Add(Kernel_Lingua.cl.Str(621));//Prezzo 1
            CmbPrezzi.Items.Add(Kernel_Lingua.cl.Str(622));//Prezzo2
            CmbPrezzi.Items.Add(Kernel_Lingua.cl.Str(623));//Prezzo3
            CmbPrezzi.Items.Add(Kernel_Lingua.cl.Str(624));//Prezzo4
            CmbPrezzi.Items.Add(Kernel_Lingua.cl.Str(625));//Prezzo5
            
            // Maps the stored price key to its localized caption. A key that matches none of the
            // five leaves the combo text unchanged; the combo is hidden above anyway.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Prezzo_DD == "Prezzo1")
            {
                CmbPrezzi.Text = Kernel_Lingua.cl.Str(621);//Prezzo 1
            }
            if (KernelDichiarazioni.Dichiarazioni_Globali.Prezzo_DD == "Prezzo2")
            {
                CmbPrezzi.Text = Kernel_Lingua.cl.Str(622);//Prezzo2
            }
            if (KernelDichiarazioni.Dichiarazioni_Globali.Prezzo_DD == "Prezzo3")
            {
                CmbPrezzi.Text = Kernel_Lingua.cl.Str(623);//Prezzo3
            }
            if (KernelDichiarazioni.Dichiarazioni_Globali.Prezzo_DD == "Prezzo4")
            {
                CmbPrezzi.Text = Kernel_Lingua.cl.Str(624);//Prezzo4
            }
            if (KernelDichiarazioni.Dichiarazioni_Globali.Prezzo_DD == "Prezzo5")
            {
                CmbPrezzi.Text = Kernel_Lingua.cl.Str(625);//Prezzo5
            }

            Chk_Salvataggi.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Salva;
            Chk_AvvisaBackupEseguito.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Avviso;

            // A stored quantity that is not one of the predefined items is appended, so that
            // assigning Text below can show it.
            if (Cmb_Qta_Salvataggi.Items.Contains(KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi) == false)
            {
                Cmb_Qta_Salvataggi.Items.Add(KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi);
            }
            Cmb_Qta_Salvataggi.Text = KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi;
           
            if (Cmb_Qta_Backup.Items.Contains(KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Qta_Backup) == false)
            {
                Cmb_Qta_Backup.Items.Add(KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Qta_Backup);
            }
            Cmb_Qta_Backup.Text = KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Qta_Backup;

            // When the workset reports a local price list, the main list is forced on with the
            // workset's name and locked. The Word and Excel lists are forced off and cleared.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("LL"))//Listino locale
            {
                Txt_Listino.Text = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeListinoDcf;

                Chk_Listino.Enabled = false;
                Chk_Listino.Checked = true;
                Btn_Listino.Enabled = false;
                Txt_Listino.Enabled = false;
                ChkApriNeiComputi.Enabled = false;
				ChkApriNelleAnteprime.Enabled = false;

                Chk_Listino_Word.Enabled = false;
                Chk_Listino_Word.Checked = false;
                Btn_Listino_Word.Enabled = false;
                Txt_Listino_Word.Text = "";

                Chk_Listino_Excel.Enabled = false;
                Chk_Listino_Excel.Checked = false;
                Btn_Listino_Excel.Enabled = false;
                Txt_Listino_Excel.Text = "";

            }
            else
            {
                // Otherwise any list whose path box is empty is unchecked, so a checkbox is never
                // shown on without a path.
                if (Txt_Listino_Excel.Text == "")
                {
                    Chk_Listino_Excel.Checked = false;
                }

                if (Txt_Listino_Word.Text == "")
                {
                    Chk_Listino_Word.Checked = false;
                }

                if (Txt_Listino.Text == "")
                {
                    Chk_Listino.Checked = false;
                }
            }

            // Called only after every price-list checkbox and path has its final state.
            Upg_Dialogo();

            Chk_PriMus_DCF.Checked = false;


            Lbl_Salvataggi_01.Text = Kernel_Lingua.cl.Str(1630);
            Lbl_Salvataggi_02.Text = Kernel_Lingua.cl.Str(1631);
            Backup.Text = Kernel_Lingua.cl.Str(1636) + " Rrf";
            Chk_Salvataggi.Text = Kernel_Lingua.cl.Str(1632);
            Chk_AvvisaBackupEseguito.Text = Kernel_Lingua.cl.Str(1633);
            Lbl_Intervallo_Backup.Text = Kernel_Lingua.cl.Str(1634);
            Lbl_Numero_Backup.Text = Kernel_Lingua.cl.Str(1635);

            //Recupero valori default
            Txt_Ifc.Text = KernelDichiarazioni.Dichiarazioni_Globali.Parametro_IFC_Default;
            Txt_Locali.Text = KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Locale_Default;
            Txt_Vani.Text = KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Vano_Default;
            
            // legge il contenuto del file .rrf
            string tmp1 = "";
            string aa = "";
            System.IO.StreamReader tmpStreamReader1 = null;
            
            // se sto usando i percorsi del rrf condiviso
            // passo il riferimento dello stesso 
            
            
            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("P"))
            {

                // With the shared workset paths in use, the .rrf name comes from the workset.
                // Otherwise it is built from the project's path and file name plus ".rrf".
                aa = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileRrf;
            }
            else
            {
                
                aa = KernelDichiarazioni.RRD.Revit.FilePath + KernelDichiarazioni.RRD.Revit.FileName + ".rrf";

            }
            
            
            if (aa != "")
            {
                if (System.IO.File.Exists(aa) == true)
                {
                    // Reads line by line until end of file or the table tag below, looking for
                    // three tag-delimited sections.
                    tmpStreamReader1 = System.IO.File.OpenText(aa);
                    while ((tmp1 = tmpStreamReader1.ReadLine()) != null)
                    {
                        // The two-space prefix lets a tag at the very start of a line pass the ">
                        // 0" tests. For example, "<IFC>" becomes "  <IFC>", where IndexOf returns
                        // 2; without the prefix it would return 0 and the section would be missed.
                        tmp1 = "  " + tmp1;
                        // The IFC section is read only when the IFC flag is set. Each line up to
                        // the closing tag overwrites the value with TrovaInXml's result for that
                        // line, so the result from the last inner line remains.
                        if (KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_IFC && tmp1.IndexOf("<IFC>", 0) > 0)
                        {
                            while ((tmp1 = tmpStreamReader1.ReadLine()) != null && tmp1.IndexOf("</IFC>", 0) < 0)
                            {
                                KernelDichiarazioni.Dichiarazioni_Globali.Parametro_IFC_Utente = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("PsetUtente", tmp1);
                            }
                            // Inner lines are not prefixed, but the closing-tag tests use "< 0",
                            // so a match at position 0 still ends the loop.
                            if (tmp1 == null) break;
                        }
                        // After an inner loop ends, the current line is the closing tag, so the
                        // tests that follow run on that line.
                        if (tmp1.IndexOf("<Locali>", 0) > 0)
                        {
                            while ((tmp1 = tmpStreamReader1.ReadLine()) != null && tmp1.IndexOf("</Locali>", 0) < 0)
                            {
                                KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Locale_Utente = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("ParametroLocaleUtente", tmp1);
                            }
                            if (tmp1 == null) break;
                        }

                        // The rooms section is parsed only while the user value is blank. A value
                        // that is already non-blank is kept, and the section's lines are then
                        // scanned by the outer loop like any other lines.
                        if(KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Vano_Utente.Trim()=="")
                        {

                            if (tmp1.IndexOf("<Vani>", 0) > 0)
                            {
                                // Each inner loop can end on a null line at end of file. Reading
                                // then stops before any further tag test.
                                while ((tmp1 = tmpStreamReader1.ReadLine()) != null && tmp1.IndexOf("</Vani>", 0) < 0)
                                {
                                    KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Vano_Utente = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("ParametroVanoUtente", tmp1);
                                }
                                if (tmp1 == null) break;
                            }
                        }
                        // Reading stops at the table tag, so sections placed after it are never
                        // read.
                        if (tmp1.IndexOf("<TblEP>", 0) > 0)
                        {
                            break;
                        }
                    }
                  
                   // A user value that is still blank after parsing falls back to its default, so
                   // the boxes below never show an empty parameter when the file was read.
                   if(KernelDichiarazioni.Dichiarazioni_Globali.Parametro_IFC_Utente.Trim()=="") KernelDichiarazioni.Dichiarazioni_Globali.Parametro_IFC_Utente= KernelDichiarazioni.Dichiarazioni_Globali.Parametro_IFC_Default;
                   if(KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Locale_Utente.Trim()=="") 
                   	KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Locale_Utente= KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Locale_Default;
                   if(KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Vano_Utente.Trim()=="") 
                   	KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Vano_Utente= KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Vano_Default;
                   			
                   
                   // These replace the defaults shown earlier, but only when the file existed.
                   Txt_Ifc.Text = KernelDichiarazioni.Dichiarazioni_Globali.Parametro_IFC_Utente.Trim();
                   Txt_Locali.Text= KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Locale_Utente.Trim();
                   Txt_Vani.Text = KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Vano_Utente.Trim();
                   
                    	// The reader is released once parsing finishes.
                    	tmpStreamReader1.Close();
                	tmpStreamReader1.Dispose();
                	tmpStreamReader1 = null;
                }
            }

            ChkPriMusInPrimoPiano.Checked = false;
            ChkSoftwareUpdate.Checked = false;

            // Only changes the capitalization of the file-type name within existing captions.
            Btn_Utility_RRF.Text = Btn_Utility_RRF.Text.Replace("RRF", "Rrf");
            Chk_Salvataggi.Text = Chk_Salvataggi.Text.Replace("rrf", "Rrf");


            // Indices here count from the pages left after the three earlier removals.
            this.Tabulazione.TabPages.Remove(this.Tabulazione.TabPages[3]);


            ChkPrimoPiano.Checked = KernelDichiarazioni.Dichiarazioni_Globali.App_On_Top;

            //Tolte pagine non utilizzate
            this.Tabulazione.TabPages.Remove(this.Tabulazione.TabPages[6]);
            this.Tabulazione.TabPages.Remove(this.Tabulazione.TabPages[5]);

            // Records the parameter names as loaded, before the user can edit them.
            OldValLocale = Txt_Locali.Text;
            OldValVano = Txt_Vani.Text;
            OldValIfc = Txt_Ifc.Text;

            // Set only after every control has been filled.
            Flag_Caricamento_Dialogo = true;


            //Gestione icone
            KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, false);
            
            //Gestione file di lock
            UsoEsclusivo = KernelDichiarazioni.Dichiarazioni_Globali.Gestione_File_Lock("Blocca", this);            
            
            if(!UsoEsclusivo)
            {            
				Btn_Salva.Visible=false;

            } 
            
            Btn_RevitFind.Visible = false;
        }

		private void BtnApplica_Click(object sender, System.EventArgs e)
		{		
            // Repeats the lock check, so applying stays blocked even if this handler is reached
            // while the save button is hidden.
            if (!UsoEsclusivo)
		    {
                MessageBox.Show(this, "In questo istante il file del database è aperto e in uso da un altro utente, non è possibile proseguire in questo istante!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK,MessageBoxIcon.Error);
		        return;
     		}
     		// When Salva returns false the dialog stays open and no confirmation is shown.
     		if (!Salva()) return;
			
      		MessageBox.Show(this,Kernel_Lingua.cl.Str(1553) , Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Closes only after a successful save and its confirmation message.
            this.Close();
		}
	}
}
