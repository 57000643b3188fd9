/*
 * Edits the synchronization settings: up to five .dcf file paths plus eight on/off flags, all held
 * in KernelDichiarazioni.Dichiarazioni_Globali. On load the form reads preferences into the
 * controls, sets localized captions and tries to take a lock; if it cannot, saving is disabled.
 * Each file row's checkbox enables its read-only path box and browse button, and checking a row
 * with no path opens the file dialog at once. On save, paths that are unchecked, missing or
 * duplicated are cleared, and the rest are moved up toward slot 1. The global values are then
 * written back and persisted, and the lock is released on close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GestioneCapitoli
{
    /// <summary>
    /// Modal settings window; the shared global object is read on load and written only by a
    /// successful save.
    /// </summary>
    public class Form_Gestione_Capitoli : Form
    {
        /// <summary>
        /// Stays false while Load copies saved flags into the checkboxes, so restoring a checked
        /// Sicurezza box does not show the confirmation prompt.
        /// </summary>
        private bool Flag_Caricamento = false;
        /// <summary>
        /// Result of the lock request made in Load; it gates saving and decides whether FormClosed
        /// releases the lock.
        /// </summary>
        private bool UsoEsclusivo = false;

        private IContainer components = null;

        // Pulsanti di scelta file
        private Button Btn_File_Dcf_1;

        /// <summary>
        /// One dialog instance is reused for every row and reconfigured on each call to
        /// Seleziona_File.
        /// </summary>
        private OpenFileDialog ApriFile;
        /// <summary>
        /// The path boxes are read-only (see InitializeComponent), so a path can only change
        /// through the browse dialog or the save clean-up.
        /// </summary>
        private TextBox Txt_File_Dcf_1;
        private TextBox Txt_Info;
        private Button Btn_File_Dcf_2;
        private TextBox Txt_File_Dcf_2;
        private Button Btn_File_Dcf_3;
        private TextBox Txt_File_Dcf_3;
        private Button Btn_File_Dcf_4;
        private TextBox Txt_File_Dcf_4;
        private Button Btn_File_Dcf_5;
        private TextBox Txt_File_Dcf_5;
        private CheckBox Chk_File_Dcf_1;
        private CheckBox Chk_File_Dcf_2;
        private CheckBox Chk_File_Dcf_3;
        private CheckBox Chk_File_Dcf_4;
        private CheckBox Chk_File_Dcf_5;
        private System.Windows.Forms.Button Btn_Esci;
        private System.Windows.Forms.Button Btn_Salva;
        private System.Windows.Forms.Label LblInfo01;
        private System.Windows.Forms.GroupBox GruppoCaratteristicheGestibili;
        private System.Windows.Forms.CheckBox ChkSIC;
        private System.Windows.Forms.CheckBox ChkMDO;
        private System.Windows.Forms.CheckBox ChkAnalisi;
        private System.Windows.Forms.CheckBox ChkSubCapitoli;
        private System.Windows.Forms.CheckBox ChkCapitoli;
        private System.Windows.Forms.CheckBox ChkSuperCapitoli;
        private System.Windows.Forms.CheckBox ChkATT;
        /// <summary>
        /// Owned by components, so it is disposed with the form; the Save tooltip uses a separate
        /// ToolTip created in Load.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox ChkMAT;

        public Form_Gestione_Capitoli()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Preferences must be loaded before any global flag or path is copied into the
            // controls below.
            KernelDichiarazioni.Dichiarazioni_Globali.CaricaPreferenze(false);

            ChkSuperCapitoli.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_SuperCapitoli;
            ChkCapitoli.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_Capitoli;
            ChkSubCapitoli.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_SubCapitoli;
            ChkMDO.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_IMDO;
            ChkMAT.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_IMAT;
            ChkATT.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_IATT;
            // ChkSIC_CheckedChanged fires here, but Flag_Caricamento is still false, so no prompt
            // appears.
            ChkSIC.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_ISIC;
            ChkAnalisi.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_Analisi;
            // Slots 1 to 5 of FileRec map to rows 1 to 5.
            Txt_File_Dcf_1.Text = KernelDichiarazioni.Dichiarazioni_Globali.FileRec[1].Trim();
            Txt_File_Dcf_2.Text = KernelDichiarazioni.Dichiarazioni_Globali.FileRec[2].Trim();
            Txt_File_Dcf_3.Text = KernelDichiarazioni.Dichiarazioni_Globali.FileRec[3].Trim();
            Txt_File_Dcf_4.Text = KernelDichiarazioni.Dichiarazioni_Globali.FileRec[4].Trim();
            Txt_File_Dcf_5.Text = KernelDichiarazioni.Dichiarazioni_Globali.FileRec[5].Trim();

            // A row is checked only if its saved path is non-empty and the file still exists.
            // Setting Checked to true fires the row handler, which enables the row; the path is
            // non-empty, so no dialog opens. Rows with a missing file stay unchecked and disabled,
            // but keep the text.
            if (Txt_File_Dcf_1.Text != "") { Chk_File_Dcf_1.Checked = File.Exists(Txt_File_Dcf_1.Text.Trim()); }
            if (Txt_File_Dcf_2.Text != "") { Chk_File_Dcf_2.Checked = File.Exists(Txt_File_Dcf_2.Text.Trim()); }
            if (Txt_File_Dcf_3.Text != "") { Chk_File_Dcf_3.Checked = File.Exists(Txt_File_Dcf_3.Text.Trim()); }
            if (Txt_File_Dcf_4.Text != "") { Chk_File_Dcf_4.Checked = File.Exists(Txt_File_Dcf_4.Text.Trim()); }
            if (Txt_File_Dcf_5.Text != "") { Chk_File_Dcf_5.Checked = File.Exists(Txt_File_Dcf_5.Text.Trim()); }

            // These assignments overwrite the captions set in InitializeComponent.
            Btn_Esci.Text = Kernel_Lingua.cl.Str(0005242);
            Text = Kernel_Lingua.cl.Str(0005243);
            string a = "\r\n";
            // Each "\r\n" starts a new line in the multiline, centred info box; doubled pairs
            // leave a blank line between blocks.
            Txt_Info.Text = a + Kernel_Lingua.cl.Str(0005244) + a + Kernel_Lingua.cl.Str(0005245) + a + a +
                            Kernel_Lingua.cl.Str(0005246) + a + a +
                            Kernel_Lingua.cl.Str(0005247) + a + a + Kernel_Lingua.cl.Str(0005248) + a + Kernel_Lingua.cl.Str(0005249) + a + Kernel_Lingua.cl.Str(0005250);

            GruppoCaratteristicheGestibili.Text = Kernel_Lingua.cl.Str(0005251);

            ChkSuperCapitoli.Text = Kernel_Lingua.cl.Str(0005252);
            ChkCapitoli.Text = Kernel_Lingua.cl.Str(0005253);
            ChkSubCapitoli.Text = Kernel_Lingua.cl.Str(0005254);
            ChkSIC.Text = Kernel_Lingua.cl.Str(0005255);
            ChkMDO.Text = Kernel_Lingua.cl.Str(0005256);
            ChkAnalisi.Text = Kernel_Lingua.cl.Str(0005257);
            ChkMAT.Text = Kernel_Lingua.cl.Str(0005264);
            ChkATT.Text = Kernel_Lingua.cl.Str(0005265);

            Chk_File_Dcf_1.Text = Kernel_Lingua.cl.Str(0005258);
            Chk_File_Dcf_2.Text = Kernel_Lingua.cl.Str(0005259);
            Chk_File_Dcf_3.Text = Kernel_Lingua.cl.Str(0005260);
            Chk_File_Dcf_4.Text = Kernel_Lingua.cl.Str(0005261);
            Chk_File_Dcf_5.Text = Kernel_Lingua.cl.Str(0005262);
            LblInfo01.Text = Kernel_Lingua.cl.Str(0005263);

            // From here on, the user checking Sicurezza triggers the confirmation in
            // ChkSIC_CheckedChanged.
            Flag_Caricamento = true;

            ToolTip t = new ToolTip();
            t.SetToolTip(Btn_Salva, KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(""));
            // The lock is requested before the icon check below, so an early Close still passes
            // through FormClosed, which releases the lock if it was taken.
            UsoEsclusivo = KernelDichiarazioni.Dichiarazioni_Globali.Gestione_File_Lock("Blocca", this);
            // Btn_Salva_Click repeats this check, so a save is refused even if the button is
            // reached another way.
            if (!UsoEsclusivo) { Btn_Salva.Enabled = false; }

            // Impostazione visualizzazione e icona
            var flag = KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, EseguiResize: true);
            // Closing from inside Load stops the form from being used when GestisciIcona reports
            // false.
            if (!flag) { Close(); }
        }

        /// <summary>
        /// Opens the .dcf picker, starting from the current path, and returns the chosen path
        /// trimmed. Cancelling returns the path passed in. Either result is replaced by "" if no
        /// file exists there, so a cancelled dialog on a path whose file was deleted clears the
        /// row.
        /// </summary>
        private string Seleziona_File(string NomeFile)
        {
            string testoDecodificato = "";

            ApriFile.DefaultExt = "Dcf";
            ApriFile.Filter = Kernel_Lingua.cl.Str(0005240) + "|*.dcf";
            ApriFile.Title = Kernel_Lingua.cl.Str(0005241);
            ApriFile.InitialDirectory = NomeFile;
            ApriFile.FileName = NomeFile;
            ApriFile.AddExtension = false;
            // The dialog refuses to accept a name that does not exist; the File.Exists check below
            // also covers the cancel path.
            ApriFile.CheckFileExists = true;
            ApriFile.CheckPathExists = true;
            ApriFile.Multiselect = false;
            ApriFile.ShowHelp = false;
            ApriFile.SupportMultiDottedExtensions = true;
            if (ApriFile.ShowDialog() == DialogResult.OK) { testoDecodificato = ApriFile.FileName.Trim(); } else { testoDecodificato = NomeFile; }
            if (!File.Exists(testoDecodificato)) { testoDecodificato = ""; }
            return testoDecodificato;
        }

        /// <summary>
        /// The row is enabled first so its controls are active while the dialog is open. Checking
        /// an empty row opens the picker; if the user cancels, the row stays checked with an empty
        /// path, and save handles that case.
        /// </summary>
        private void Chk_File_Dcf_1_CheckedChanged(object sender, EventArgs e)
        {
            Upg_Controlli();
            if (Chk_File_Dcf_1.Checked && Txt_File_Dcf_1.Text == "") { Btn_File_Dcf_1_Click(null, null); }
        }

        private void Chk_File_Dcf_2_CheckedChanged(object sender, EventArgs e)
        {
            Upg_Controlli();
            if (Chk_File_Dcf_2.Checked && Txt_File_Dcf_2.Text == "") { Btn_File_Dcf_2_Click(null, null); }
        }

        private void Chk_File_Dcf_3_CheckedChanged(object sender, EventArgs e)
        {
            Upg_Controlli();
            if (Chk_File_Dcf_3.Checked && Txt_File_Dcf_3.Text == "") { Btn_File_Dcf_3_Click(null, null); }
        }

        private void Chk_File_Dcf_4_CheckedChanged(object sender, EventArgs e)
        {
            Upg_Controlli();
            if (Chk_File_Dcf_4.Checked && Txt_File_Dcf_4.Text == "") { Btn_File_Dcf_4_Click(null, null); }
        }

        private void Chk_File_Dcf_5_CheckedChanged(object sender, EventArgs e)
        {
            Upg_Controlli();
            if (Chk_File_Dcf_5.Checked && Txt_File_Dcf_5.Text == "") { Btn_File_Dcf_5_Click(null, null); }
        }

        /// <summary>
        /// Recomputes the enabled state of all five rows, not just the one that changed, so any
        /// checkbox event leaves every row consistent.
        /// </summary>
        private void Upg_Controlli()
        {
            Txt_File_Dcf_1.Enabled = Chk_File_Dcf_1.Checked;
            Btn_File_Dcf_1.Enabled = Chk_File_Dcf_1.Checked;
            Txt_File_Dcf_2.Enabled = Chk_File_Dcf_2.Checked;
            Btn_File_Dcf_2.Enabled = Chk_File_Dcf_2.Checked;
            Txt_File_Dcf_3.Enabled = Chk_File_Dcf_3.Checked;
            Btn_File_Dcf_3.Enabled = Chk_File_Dcf_3.Checked;
            Txt_File_Dcf_4.Enabled = Chk_File_Dcf_4.Checked;
            Btn_File_Dcf_4.Enabled = Chk_File_Dcf_4.Checked;
            Txt_File_Dcf_5.Enabled = Chk_File_Dcf_5.Checked;
            Btn_File_Dcf_5.Enabled = Chk_File_Dcf_5.Checked;
        }

        /// <summary>
        /// Writes back whatever Seleziona_File returns, including "" when no valid file results.
        /// </summary>
        private void Btn_File_Dcf_1_Click(object sender, EventArgs e)
        {
            Txt_File_Dcf_1.Text = Seleziona_File(Txt_File_Dcf_1.Text);
        }

        private void Btn_File_Dcf_2_Click(object sender, EventArgs e)
        {
            Txt_File_Dcf_2.Text = Seleziona_File(Txt_File_Dcf_2.Text);
        }

        private void Btn_File_Dcf_3_Click(object sender, EventArgs e)
        {
            Txt_File_Dcf_3.Text = Seleziona_File(Txt_File_Dcf_3.Text);
        }

        private void Btn_File_Dcf_4_Click(object sender, EventArgs e)
        {
            Txt_File_Dcf_4.Text = Seleziona_File(Txt_File_Dcf_4.Text);
        }

        private void Btn_File_Dcf_5_Click(object sender, EventArgs e)
        {
            Txt_File_Dcf_5.Text = Seleziona_File(Txt_File_Dcf_5.Text);
        }

        /// <summary>
        /// Nothing is written to the global values; any lock held is released by FormClosed.
        /// </summary>
        private void Btn_Esci_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves in a fixed order: refuse if there is no lock, clear unusable paths, drop
        /// duplicates, move paths up into empty slots, then write the globals and persist them.
        /// </summary>
        private void Btn_Salva_Click(object sender, EventArgs e)
        {
            if (!UsoEsclusivo)
            {
                MessageBox.Show(this,
                    "In questo istante il file del database è aperto e in uso da un altro utente, non è possibile proseguire in questo istante!",
                    Kernel_Lingua.cl.Str(0000100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // A path typed earlier in a row that is now unchecked is discarded rather than saved.
            if (Chk_File_Dcf_1.Checked == false) { Txt_File_Dcf_1.Text = ""; }
            if (Chk_File_Dcf_2.Checked == false) { Txt_File_Dcf_2.Text = ""; }
            if (Chk_File_Dcf_3.Checked == false) { Txt_File_Dcf_3.Text = ""; }
            if (Chk_File_Dcf_4.Checked == false) { Txt_File_Dcf_4.Text = ""; }
            if (Chk_File_Dcf_5.Checked == false) { Txt_File_Dcf_5.Text = ""; }
            // `&` binds tighter than `&&`, so this reads "checked and (non-empty and file
            // missing)". Unchecking fires the row handler, which disables the row.
            if (Chk_File_Dcf_1.Checked == true && Txt_File_Dcf_1.Text != "" & File.Exists(Txt_File_Dcf_1.Text.Trim()) == false) { Chk_File_Dcf_1.Checked = false; Txt_File_Dcf_1.Text = ""; }
            if (Chk_File_Dcf_2.Checked == true && Txt_File_Dcf_2.Text != "" & File.Exists(Txt_File_Dcf_2.Text.Trim()) == false) { Chk_File_Dcf_2.Checked = false; Txt_File_Dcf_2.Text = ""; }
            if (Chk_File_Dcf_3.Checked == true && Txt_File_Dcf_3.Text != "" & File.Exists(Txt_File_Dcf_3.Text.Trim()) == false) { Chk_File_Dcf_3.Checked = false; Txt_File_Dcf_3.Text = ""; }
            if (Chk_File_Dcf_4.Checked == true && Txt_File_Dcf_4.Text != "" & File.Exists(Txt_File_Dcf_4.Text.Trim()) == false) { Chk_File_Dcf_4.Checked = false; Txt_File_Dcf_4.Text = ""; }
            if (Chk_File_Dcf_5.Checked == true && Txt_File_Dcf_5.Text != "" & File.Exists(Txt_File_Dcf_5.Text.Trim()) == false) { Chk_File_Dcf_5.Checked = false; Txt_File_Dcf_5.Text = ""; }

            // Si evitano doppioni
            if (Txt_File_Dcf_1.Text.Trim() != "")
            {
                if (Txt_File_Dcf_1.Text.Trim() == Txt_File_Dcf_2.Text.Trim()) { Txt_File_Dcf_2.Text = ""; }
                if (Txt_File_Dcf_1.Text.Trim() == Txt_File_Dcf_3.Text.Trim()) { Txt_File_Dcf_3.Text = ""; }
                if (Txt_File_Dcf_1.Text.Trim() == Txt_File_Dcf_4.Text.Trim()) { Txt_File_Dcf_4.Text = ""; }
                if (Txt_File_Dcf_1.Text.Trim() == Txt_File_Dcf_5.Text.Trim()) { Txt_File_Dcf_5.Text = ""; }
            }

            if (Txt_File_Dcf_2.Text.Trim() != "")
            {
                if (Txt_File_Dcf_2.Text.Trim() == Txt_File_Dcf_3.Text.Trim()) { Txt_File_Dcf_3.Text = ""; }
                if (Txt_File_Dcf_2.Text.Trim() == Txt_File_Dcf_4.Text.Trim()) { Txt_File_Dcf_4.Text = ""; }
                if (Txt_File_Dcf_2.Text.Trim() == Txt_File_Dcf_5.Text.Trim()) { Txt_File_Dcf_5.Text = ""; }
            }

            if (Txt_File_Dcf_3.Text.Trim() != "")
            {
                if (Txt_File_Dcf_3.Text.Trim() == Txt_File_Dcf_4.Text.Trim()) { Txt_File_Dcf_4.Text = ""; }
                if (Txt_File_Dcf_3.Text.Trim() == Txt_File_Dcf_5.Text.Trim()) { Txt_File_Dcf_5.Text = ""; }
            }

            if (Txt_File_Dcf_4.Text.Trim() != "")
            {
                if (Txt_File_Dcf_4.Text.Trim() == Txt_File_Dcf_5.Text.Trim()) { Txt_File_Dcf_5.Text = ""; }
            }

            // Repeats until a full pass moves nothing, filling each empty slot from the one after
            // it. Example: slots empty, A, empty, empty, B. Pass 1 gives A, empty, B, empty,
            // empty. Pass 2 gives A, B, empty, empty, empty. Pass 3 makes no change. Only the
            // source row's checkbox is cleared; the text values are what gets stored.
            var VaiForte = true;
            while (VaiForte)
            {
                VaiForte = false;
                if (Txt_File_Dcf_4.Text.Trim() == "" & Txt_File_Dcf_5.Text.Trim() != "") { Txt_File_Dcf_4.Text = Txt_File_Dcf_5.Text.Trim(); Txt_File_Dcf_5.Text = ""; Chk_File_Dcf_5.Checked = false; VaiForte = true; }
                if (Txt_File_Dcf_3.Text.Trim() == "" & Txt_File_Dcf_4.Text.Trim() != "") { Txt_File_Dcf_3.Text = Txt_File_Dcf_4.Text.Trim(); Txt_File_Dcf_4.Text = ""; Chk_File_Dcf_4.Checked = false; VaiForte = true; }
                if (Txt_File_Dcf_2.Text.Trim() == "" & Txt_File_Dcf_3.Text.Trim() != "") { Txt_File_Dcf_2.Text = Txt_File_Dcf_3.Text.Trim(); Txt_File_Dcf_3.Text = ""; Chk_File_Dcf_3.Checked = false; VaiForte = true; }
                if (Txt_File_Dcf_1.Text.Trim() == "" & Txt_File_Dcf_2.Text.Trim() != "") { Txt_File_Dcf_1.Text = Txt_File_Dcf_2.Text.Trim(); Txt_File_Dcf_2.Text = ""; Chk_File_Dcf_2.Checked = false; VaiForte = true; }
            }

            // Empty slots are stored as "", so unchecked or removed rows clear their saved path.
            KernelDichiarazioni.Dichiarazioni_Globali.FileRec[1] = Txt_File_Dcf_1.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.FileRec[2] = Txt_File_Dcf_2.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.FileRec[3] = Txt_File_Dcf_3.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.FileRec[4] = Txt_File_Dcf_4.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.FileRec[5] = Txt_File_Dcf_5.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_SuperCapitoli = ChkSuperCapitoli.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_Capitoli = ChkCapitoli.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_SubCapitoli = ChkSubCapitoli.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_IMDO = ChkMDO.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_ISIC = ChkSIC.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_IMAT = ChkMAT.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_IATT = ChkATT.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.Sincronizza_Analisi = ChkAnalisi.Checked;
            // All global fields are assigned before these two persistence calls, so both see the
            // new values.
            KernelDichiarazioni.Dichiarazioni_Globali.ScriviDatabase("T");
            KernelDichiarazioni.RRD.SalvaPreferenze();
            // Closing triggers FormClosed, which releases the lock taken in Load.
            Close();
        }

        /// <summary>
        /// Runs only when the box becomes checked after loading. The default button is No;
        /// answering No unchecks the box, which re-enters this handler with Checked false, so no
        /// second prompt appears. Unchecking never prompts.
        /// </summary>
        private void ChkSIC_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkSIC.Checked && Flag_Caricamento == true && MessageBox.Show(
                         "ATTENZIONE!" + "\n" + "\n" +
                         "L’intero argomento ‘Sicurezza’ il suo contesto e l’attivazione della gestione della 'Incidenza della sicurezza' sul lavoro, nei cantieri e nei computi è spesso oggetto di continue implementazioni dei decreti legislativi e aggiornamenti normativi." + "\n" + "\n" +
                         "Vi consigliamo una attenta visione delle leggi in vigore e ciò che comporta la sua eventuale applicazione attivandola ed utilizzandola solo alla necessità e solo se opportunamente documentati e consapevoli degli effetti della sua attivazione e conseguente incidenza sui costi calcolati che potrebbero non essere conformi." + "\n" + "\n" +
                         "Nel dubbio consigliamo di NON attivare questa opzione." + "\n" + "\n" +
                         "Confermate la scelta di voler comunque attivare la 'Incidenza della Sicurezza' in questo istante e in questo computo?",
                         Kernel_Lingua.cl.Str(0000101), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                         MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                ChkSIC.Checked = false;
                return;
            }
        }

        private void ChkAnalisi_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the lock only when Load obtained it, pairing each "Blocca" with one "Sblocca".
        /// </summary>
        private void Form_Gestione_Capitoli_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (UsoEsclusivo) { KernelDichiarazioni.Dichiarazioni_Globali.Gestione_File_Lock("Sblocca", this); }
        }

        /// <summary>
        /// Disposes the components container, which owns toolTip1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All five file rows start disabled, and Load enables only rows whose
        /// saved file exists. Enter triggers Btn_Salva (AcceptButton) and Escape triggers Btn_Esci
        /// (CancelButton). The form can be resized only in width, between 900 and 1918, because its
        /// minimum and maximum heights are both 500.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager risorse = new ComponentResourceManager(typeof(Form_Gestione_Capitoli));
            Btn_File_Dcf_1 = new Button();
            ApriFile = new OpenFileDialog();
            Txt_File_Dcf_1 = new TextBox();
            Txt_Info = new TextBox();
            Btn_File_Dcf_2 = new Button();
            Txt_File_Dcf_2 = new TextBox();
            Btn_File_Dcf_3 = new Button();
            Txt_File_Dcf_3 = new TextBox();
            Btn_File_Dcf_4 = new Button();
            Txt_File_Dcf_4 = new TextBox();
            Btn_File_Dcf_5 = new Button();
            Txt_File_Dcf_5 = new TextBox();
            Chk_File_Dcf_1 = new CheckBox();
            Chk_File_Dcf_2 = new CheckBox();
            Chk_File_Dcf_3 = new CheckBox();
            Chk_File_Dcf_4 = new CheckBox();
            Chk_File_Dcf_5 = new CheckBox();
            Btn_Esci = new Button();
            Btn_Salva = new Button();
            LblInfo01 = new Label();
            GruppoCaratteristicheGestibili = new GroupBox();
            ChkATT = new CheckBox();
            ChkMAT = new CheckBox();
            ChkSIC = new CheckBox();
            ChkMDO = new CheckBox();
            ChkAnalisi = new CheckBox();
            ChkSubCapitoli = new CheckBox();
            ChkCapitoli = new CheckBox();
            ChkSuperCapitoli = new CheckBox();
            toolTip1 = new ToolTip(components);
            GruppoCaratteristicheGestibili.SuspendLayout();
            SuspendLayout();

            // Btn_File_Dcf_1
            Btn_File_Dcf_1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_File_Dcf_1.Enabled = false;
            Btn_File_Dcf_1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Btn_File_Dcf_1.Location = new Point(829, 278);
            Btn_File_Dcf_1.Margin = new Padding(2);
            Btn_File_Dcf_1.Name = "Btn_File_Dcf_1";
            Btn_File_Dcf_1.Size = new Size(28, 18);
            Btn_File_Dcf_1.TabIndex = 10;
            Btn_File_Dcf_1.Text = "•••";
            Btn_File_Dcf_1.Click += Btn_File_Dcf_1_Click;

            // ApriFile
            ApriFile.FileName = "openFileDialog1";

            // Txt_File_Dcf_1
            Txt_File_Dcf_1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Txt_File_Dcf_1.BorderStyle = BorderStyle.FixedSingle;
            Txt_File_Dcf_1.Enabled = false;
            Txt_File_Dcf_1.Location = new Point(116, 278);
            Txt_File_Dcf_1.Name = "Txt_File_Dcf_1";
            Txt_File_Dcf_1.ReadOnly = true;
            Txt_File_Dcf_1.Size = new Size(701, 20);
            Txt_File_Dcf_1.TabIndex = 9;

            // Txt_Info
            Txt_Info.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Txt_Info.BorderStyle = BorderStyle.FixedSingle;
            Txt_Info.HideSelection = false;
            Txt_Info.Location = new Point(12, 11);
            Txt_Info.Multiline = true;
            Txt_Info.Name = "Txt_Info";
            Txt_Info.ReadOnly = true;
            Txt_Info.Size = new Size(855, 171);
            Txt_Info.TabIndex = 13;
            Txt_Info.TabStop = false;
            Txt_Info.Text = risorse.GetString("Txt_Info.Text");
            Txt_Info.TextAlign = HorizontalAlignment.Center;

            // Btn_File_Dcf_2
            Btn_File_Dcf_2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_File_Dcf_2.Enabled = false;
            Btn_File_Dcf_2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Btn_File_Dcf_2.Location = new Point(829, 303);
            Btn_File_Dcf_2.Margin = new Padding(2);
            Btn_File_Dcf_2.Name = "Btn_File_Dcf_2";
            Btn_File_Dcf_2.Size = new Size(28, 18);
            Btn_File_Dcf_2.TabIndex = 13;
            Btn_File_Dcf_2.Text = "•••";
            Btn_File_Dcf_2.Click += Btn_File_Dcf_2_Click;

            // Txt_File_Dcf_2
            Txt_File_Dcf_2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Txt_File_Dcf_2.BorderStyle = BorderStyle.FixedSingle;
            Txt_File_Dcf_2.Enabled = false;
            Txt_File_Dcf_2.Location = new Point(116, 303);
            Txt_File_Dcf_2.Name = "Txt_File_Dcf_2";
            Txt_File_Dcf_2.ReadOnly = true;
            Txt_File_Dcf_2.Size = new Size(701, 20);
            Txt_File_Dcf_2.TabIndex = 12;

            // Btn_File_Dcf_3
            Btn_File_Dcf_3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_File_Dcf_3.Enabled = false;
            Btn_File_Dcf_3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Btn_File_Dcf_3.Location = new Point(829, 328);
            Btn_File_Dcf_3.Margin = new Padding(2);
            Btn_File_Dcf_3.Name = "Btn_File_Dcf_3";
            Btn_File_Dcf_3.Size = new Size(28, 18);
            Btn_File_Dcf_3.TabIndex = 16;
            Btn_File_Dcf_3.Text = "•••";
            Btn_File_Dcf_3.Click += Btn_File_Dcf_3_Click;

            // Txt_File_Dcf_3
            Txt_File_Dcf_3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Txt_File_Dcf_3.BorderStyle = BorderStyle.FixedSingle;
            Txt_File_Dcf_3.Enabled = false;
            Txt_File_Dcf_3.Location = new Point(116, 328);
            Txt_File_Dcf_3.Name = "Txt_File_Dcf_3";
            Txt_File_Dcf_3.ReadOnly = true;
            Txt_File_Dcf_3.Size = new Size(701, 20);
            Txt_File_Dcf_3.TabIndex = 15;

            // Btn_File_Dcf_4
            Btn_File_Dcf_4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_File_Dcf_4.Enabled = false;
            Btn_File_Dcf_4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Btn_File_Dcf_4.Location = new Point(829, 353);
            Btn_File_Dcf_4.Margin = new Padding(2);
            Btn_File_Dcf_4.Name = "Btn_File_Dcf_4";
            Btn_File_Dcf_4.Size = new Size(28, 18);
            Btn_File_Dcf_4.TabIndex = 19;
            Btn_File_Dcf_4.Text = "•••";
            Btn_File_Dcf_4.Click += Btn_File_Dcf_4_Click;

            // Txt_File_Dcf_4
            Txt_File_Dcf_4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Txt_File_Dcf_4.BorderStyle = BorderStyle.FixedSingle;
            Txt_File_Dcf_4.Enabled = false;
            Txt_File_Dcf_4.Location = new Point(116, 353);
            Txt_File_Dcf_4.Name = "Txt_File_Dcf_4";
            Txt_File_Dcf_4.ReadOnly = true;
            Txt_File_Dcf_4.Size = new Size(701, 20);
            Txt_File_Dcf_4.TabIndex = 18;

            // Btn_File_Dcf_5
            Btn_File_Dcf_5.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_File_Dcf_5.Enabled = false;
            Btn_File_Dcf_5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Btn_File_Dcf_5.Location = new Point(829, 378);
            Btn_File_Dcf_5.Margin = new Padding(2);
            Btn_File_Dcf_5.Name = "Btn_File_Dcf_5";
            Btn_File_Dcf_5.Size = new Size(28, 18);
            Btn_File_Dcf_5.TabIndex = 22;
            Btn_File_Dcf_5.Text = "•••";
            Btn_File_Dcf_5.Click += Btn_File_Dcf_5_Click;

            // Txt_File_Dcf_5
            Txt_File_Dcf_5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Txt_File_Dcf_5.BorderStyle = BorderStyle.FixedSingle;
            Txt_File_Dcf_5.Enabled = false;
            Txt_File_Dcf_5.Location = new Point(116, 378);
            Txt_File_Dcf_5.Name = "Txt_File_Dcf_5";
            Txt_File_Dcf_5.ReadOnly = true;
            Txt_File_Dcf_5.Size = new Size(701, 20);
            Txt_File_Dcf_5.TabIndex = 21;

            // Chk_File_Dcf_1
            Chk_File_Dcf_1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Chk_File_Dcf_1.AutoSize = true;
            Chk_File_Dcf_1.CheckAlign = ContentAlignment.MiddleRight;
            Chk_File_Dcf_1.ImageAlign = ContentAlignment.MiddleRight;
            Chk_File_Dcf_1.Location = new Point(17, 280);
            Chk_File_Dcf_1.Name = "Chk_File_Dcf_1";
            Chk_File_Dcf_1.RightToLeft = RightToLeft.Yes;
            Chk_File_Dcf_1.Size = new Size(67, 17);
            Chk_File_Dcf_1.TabIndex = 8;
            Chk_File_Dcf_1.Text = ": listino 1";
            Chk_File_Dcf_1.UseVisualStyleBackColor = true;
            Chk_File_Dcf_1.CheckedChanged += Chk_File_Dcf_1_CheckedChanged;

            // Chk_File_Dcf_2
            Chk_File_Dcf_2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Chk_File_Dcf_2.AutoSize = true;
            Chk_File_Dcf_2.CheckAlign = ContentAlignment.MiddleRight;
            Chk_File_Dcf_2.ImageAlign = ContentAlignment.MiddleRight;
            Chk_File_Dcf_2.Location = new Point(17, 305);
            Chk_File_Dcf_2.Name = "Chk_File_Dcf_2";
            Chk_File_Dcf_2.RightToLeft = RightToLeft.Yes;
            Chk_File_Dcf_2.Size = new Size(67, 17);
            Chk_File_Dcf_2.TabIndex = 11;
            Chk_File_Dcf_2.Text = ": listino 2";
            Chk_File_Dcf_2.UseVisualStyleBackColor = true;
            Chk_File_Dcf_2.CheckedChanged += Chk_File_Dcf_2_CheckedChanged;

            // Chk_File_Dcf_3
            Chk_File_Dcf_3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Chk_File_Dcf_3.AutoSize = true;
            Chk_File_Dcf_3.CheckAlign = ContentAlignment.MiddleRight;
            Chk_File_Dcf_3.ImageAlign = ContentAlignment.MiddleRight;
            Chk_File_Dcf_3.Location = new Point(17, 330);
            Chk_File_Dcf_3.Name = "Chk_File_Dcf_3";
            Chk_File_Dcf_3.RightToLeft = RightToLeft.Yes;
            Chk_File_Dcf_3.Size = new Size(67, 17);
            Chk_File_Dcf_3.TabIndex = 14;
            Chk_File_Dcf_3.Text = ": listino 3";
            Chk_File_Dcf_3.UseVisualStyleBackColor = true;
            Chk_File_Dcf_3.CheckedChanged += Chk_File_Dcf_3_CheckedChanged;

            // Chk_File_Dcf_4
            Chk_File_Dcf_4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Chk_File_Dcf_4.AutoSize = true;
            Chk_File_Dcf_4.CheckAlign = ContentAlignment.MiddleRight;
            Chk_File_Dcf_4.ImageAlign = ContentAlignment.MiddleRight;
            Chk_File_Dcf_4.Location = new Point(17, 355);
            Chk_File_Dcf_4.Name = "Chk_File_Dcf_4";
            Chk_File_Dcf_4.RightToLeft = RightToLeft.Yes;
            Chk_File_Dcf_4.Size = new Size(67, 17);
            Chk_File_Dcf_4.TabIndex = 17;
            Chk_File_Dcf_4.Text = ": listino 4";
            Chk_File_Dcf_4.UseVisualStyleBackColor = true;
            Chk_File_Dcf_4.CheckedChanged += Chk_File_Dcf_4_CheckedChanged;

            // Chk_File_Dcf_5
            Chk_File_Dcf_5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Chk_File_Dcf_5.AutoSize = true;
            Chk_File_Dcf_5.CheckAlign = ContentAlignment.MiddleRight;
            Chk_File_Dcf_5.ImageAlign = ContentAlignment.MiddleRight;
            Chk_File_Dcf_5.Location = new Point(17, 380);
            Chk_File_Dcf_5.Name = "Chk_File_Dcf_5";
            Chk_File_Dcf_5.RightToLeft = RightToLeft.Yes;
            Chk_File_Dcf_5.Size = new Size(67, 17);
            Chk_File_Dcf_5.TabIndex = 20;
            Chk_File_Dcf_5.Text = ": listino 5";
            Chk_File_Dcf_5.UseVisualStyleBackColor = true;
            Chk_File_Dcf_5.CheckedChanged += Chk_File_Dcf_5_CheckedChanged;

            // Btn_Esci
            Btn_Esci.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_Esci.DialogResult = DialogResult.Cancel;
            Btn_Esci.Location = new Point(760, 407);
            Btn_Esci.Margin = new Padding(2);
            Btn_Esci.Name = "Btn_Esci";
            Btn_Esci.Size = new Size(77, 29);
            Btn_Esci.TabIndex = 23;
            Btn_Esci.Text = "Esci";
            Btn_Esci.Click += Btn_Esci_Click;

            // Btn_Salva
            Btn_Salva.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_Salva.BackColor = Color.Transparent;
            Btn_Salva.BackgroundImage = Kernel.Properties.Resources.ArIeTe_x_BIM___Ok;
            Btn_Salva.BackgroundImageLayout = ImageLayout.Stretch;
            Btn_Salva.DialogResult = DialogResult.OK;
            Btn_Salva.FlatStyle = FlatStyle.Popup;
            Btn_Salva.ForeColor = SystemColors.ControlText;
            Btn_Salva.Location = new Point(841, 407);
            Btn_Salva.Margin = new Padding(2);
            Btn_Salva.Name = "Btn_Salva";
            Btn_Salva.Size = new Size(27, 29);
            Btn_Salva.TabIndex = 0;
            Btn_Salva.UseVisualStyleBackColor = false;
            Btn_Salva.Click += Btn_Salva_Click;

            // LblInfo01
            LblInfo01.Anchor = AnchorStyles.Bottom;
            LblInfo01.AutoSize = true;
            LblInfo01.Location = new Point(12, 415);
            LblInfo01.Name = "LblInfo01";
            LblInfo01.Size = new Size(531, 13);
            LblInfo01.TabIndex = 17;
            LblInfo01.Text = "Saranno sincronizzabili supercapitoli, capitoli, subcapitoli, analisi e incidenze della manodopera e della sicurezza";

            // GruppoCaratteristicheGestibili
            GruppoCaratteristicheGestibili.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GruppoCaratteristicheGestibili.Controls.Add(ChkATT);
            GruppoCaratteristicheGestibili.Controls.Add(ChkMAT);
            GruppoCaratteristicheGestibili.Controls.Add(ChkSIC);
            GruppoCaratteristicheGestibili.Controls.Add(ChkMDO);
            GruppoCaratteristicheGestibili.Controls.Add(ChkAnalisi);
            GruppoCaratteristicheGestibili.Controls.Add(ChkSubCapitoli);
            GruppoCaratteristicheGestibili.Controls.Add(ChkCapitoli);
            GruppoCaratteristicheGestibili.Controls.Add(ChkSuperCapitoli);
            GruppoCaratteristicheGestibili.Location = new Point(12, 200);
            GruppoCaratteristicheGestibili.Name = "GruppoCaratteristicheGestibili";
            GruppoCaratteristicheGestibili.Size = new Size(855, 59);
            GruppoCaratteristicheGestibili.TabIndex = 18;
            GruppoCaratteristicheGestibili.TabStop = false;
            GruppoCaratteristicheGestibili.Text = "Parametri e informazioni sincronizzabili";

            // ChkATT
            ChkATT.Anchor = AnchorStyles.Top;
            ChkATT.AutoSize = true;
            ChkATT.Location = new Point(643, 27);
            ChkATT.Name = "ChkATT";
            ChkATT.Size = new Size(82, 17);
            ChkATT.TabIndex = 7;
            ChkATT.Text = "Attrezzature";
            toolTip1.SetToolTip(ChkATT, " Attiva la sincronizzazione per la \"Incidenza delle Attrezzature\" ");
            ChkATT.UseVisualStyleBackColor = true;

            // ChkMAT
            ChkMAT.Anchor = AnchorStyles.Top;
            ChkMAT.AutoSize = true;
            ChkMAT.Location = new Point(546, 27);
            ChkMAT.Name = "ChkMAT";
            ChkMAT.Size = new Size(65, 17);
            ChkMAT.TabIndex = 6;
            ChkMAT.Text = "Materiali";
            toolTip1.SetToolTip(ChkMAT, " Attiva la sincronizzazione per la \"Incidenza dei Materiali\" ");
            ChkMAT.UseVisualStyleBackColor = true;

            // ChkSIC
            ChkSIC.Anchor = AnchorStyles.Top;
            ChkSIC.AutoSize = true;
            ChkSIC.Location = new Point(757, 27);
            ChkSIC.Name = "ChkSIC";
            ChkSIC.Size = new Size(72, 17);
            ChkSIC.TabIndex = 8;
            ChkSIC.Text = "Sicurezza";
            toolTip1.SetToolTip(ChkSIC, " Attiva la sincronizzazione per la \"Incidenza della Sicurezza\" ");
            ChkSIC.UseVisualStyleBackColor = true;
            ChkSIC.CheckedChanged += ChkSIC_CheckedChanged;

            // ChkMDO
            ChkMDO.Anchor = AnchorStyles.Top;
            ChkMDO.AutoSize = true;
            ChkMDO.Location = new Point(428, 27);
            ChkMDO.Name = "ChkMDO";
            ChkMDO.Size = new Size(86, 17);
            ChkMDO.TabIndex = 5;
            ChkMDO.Text = "Manodopera";
            toolTip1.SetToolTip(ChkMDO, " Attiva la sincronizzazione per la \"Incidenza della Manodopera\" ");
            ChkMDO.UseVisualStyleBackColor = true;

            // ChkAnalisi
            ChkAnalisi.Anchor = AnchorStyles.Top;
            ChkAnalisi.AutoSize = true;
            ChkAnalisi.Location = new Point(340, 27);
            ChkAnalisi.Name = "ChkAnalisi";
            ChkAnalisi.Size = new Size(56, 17);
            ChkAnalisi.TabIndex = 4;
            ChkAnalisi.Text = "Analisi";
            toolTip1.SetToolTip(ChkAnalisi, " Attiva la sincronizzazione sulle \"Tariffe Analizzate\" ");
            ChkAnalisi.UseVisualStyleBackColor = true;
            ChkAnalisi.CheckedChanged += ChkAnalisi_CheckedChanged;

            // ChkSubCapitoli
            ChkSubCapitoli.Anchor = AnchorStyles.Top;
            ChkSubCapitoli.AutoSize = true;
            ChkSubCapitoli.Location = new Point(226, 27);
            ChkSubCapitoli.Name = "ChkSubCapitoli";
            ChkSubCapitoli.Size = new Size(82, 17);
            ChkSubCapitoli.TabIndex = 3;
            ChkSubCapitoli.Text = "Sub Capitoli";
            toolTip1.SetToolTip(ChkSubCapitoli, " Attiva la sincronizzazione dei \"Sub Capitoli\" ");
            ChkSubCapitoli.UseVisualStyleBackColor = true;

            // ChkCapitoli
            ChkCapitoli.Anchor = AnchorStyles.Top;
            ChkCapitoli.AutoSize = true;
            ChkCapitoli.Location = new Point(134, 27);
            ChkCapitoli.Name = "ChkCapitoli";
            ChkCapitoli.Size = new Size(60, 17);
            ChkCapitoli.TabIndex = 2;
            ChkCapitoli.Text = "Capitoli";
            toolTip1.SetToolTip(ChkCapitoli, " Attiva la sincronizzazione dei \"Capitoli\" ");
            ChkCapitoli.UseVisualStyleBackColor = true;

            // ChkSuperCapitoli
            ChkSuperCapitoli.Anchor = AnchorStyles.Top;
            ChkSuperCapitoli.AutoSize = true;
            ChkSuperCapitoli.Location = new Point(11, 27);
            ChkSuperCapitoli.Name = "ChkSuperCapitoli";
            ChkSuperCapitoli.Size = new Size(91, 17);
            ChkSuperCapitoli.TabIndex = 1;
            ChkSuperCapitoli.Text = "Super Capitoli";
            toolTip1.SetToolTip(ChkSuperCapitoli, " Attiva la sincronizzazione dei \"Super Capitoli\" ");
            ChkSuperCapitoli.UseVisualStyleBackColor = true;

            // Form_Gestione_Capitoli
            AcceptButton = Btn_Salva;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Btn_Esci;
            ClientSize = new Size(884, 461);
            Controls.Add(GruppoCaratteristicheGestibili);
            Controls.Add(LblInfo01);
            Controls.Add(Btn_Salva);
            Controls.Add(Btn_Esci);
            Controls.Add(Chk_File_Dcf_5);
            Controls.Add(Chk_File_Dcf_4);
            Controls.Add(Chk_File_Dcf_3);
            Controls.Add(Chk_File_Dcf_2);
            Controls.Add(Chk_File_Dcf_1);
            Controls.Add(Btn_File_Dcf_5);
            Controls.Add(Txt_File_Dcf_5);
            Controls.Add(Btn_File_Dcf_4);
            Controls.Add(Txt_File_Dcf_4);
            Controls.Add(Btn_File_Dcf_3);
            Controls.Add(Txt_File_Dcf_3);
            Controls.Add(Btn_File_Dcf_2);
            Controls.Add(Txt_File_Dcf_2);
            Controls.Add(Txt_Info);
            Controls.Add(Btn_File_Dcf_1);
            Controls.Add(Txt_File_Dcf_1);
            MaximizeBox = false;
            MaximumSize = new Size(1918, 500);
            MinimizeBox = false;
            MinimumSize = new Size(900, 500);
            Name = "Form_Gestione_Capitoli";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Gestione capitoli";
            TopMost = true;
            FormClosed += Form_Gestione_Capitoli_FormClosed;
            Load += Form1_Load;
            GruppoCaratteristicheGestibili.ResumeLayout(false);
            GruppoCaratteristicheGestibili.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
