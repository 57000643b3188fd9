/*
 * Shows the measurement formulas saved in an rrf file as a read-only grid and hands the chosen one
 * back as tag text. Callers set the static FileRRFCorrente and CategoriaCorrente before showing
 * the form. Load keeps the formula records inside the TblFrm block that match the category, and
 * stores each record's tag text, built by Rigo_Da_Misura, in a hidden grid column. OK, Enter or a
 * double-click copies that text into the static RigoSelezionato and closes with DialogResult.OK,
 * while Esci closes with Cancel.
 */
using System;
using System.IO;
using System.Windows.Forms;
using KernelDichiarazioni;

namespace ArchivioMisure
{
    /// <summary>
    /// Archivio delle misurazioni salvate nel file rrf indicato (FileRRFCorrente): elenca i righi di misura
    /// della categoria corrente (per "Materiale" le formule dei materiali: "Materiali" o "(Global)") e, con OK, restituisce il rigo scelto in RigoSelezionato come testo a tag
    /// (&lt;Descrizione&gt;, &lt;Parti_Uguali&gt;, ... letto da Form_Misurazioni_Dcl).
    /// </summary>
    public class Form_ArchivioMisure : Form
    {
        /// <summary>
        /// Written only by BtnOK_Click, so it keeps its earlier value after a cancel; read it only
        /// after DialogResult.OK.
        /// </summary>
        public static string RigoSelezionato = "";
        public static string CategoriaCorrente = "";
        public static string FileRRFCorrente = "";

        private DataGridView Lista;
        private Button BtnOK;
        private Button BtnEsci;

        public Form_ArchivioMisure()
        {
            InitializeComponent();
        }

        private void Form_ArchivioMisure_Load(object sender, EventArgs e)
        {
            Dichiarazioni_Globali.GestisciIcona(this, true);
            Text = Kernel_Lingua.cl.Str(1159).Replace("...", "").Trim() + " - " + FileRRFCorrente;
            string Categoria = RRD_Revit.Traduci(CategoriaCorrente, true);
            // An empty value or the Str(1779) text turns the category filter off; this test uses
            // the untranslated CategoriaCorrente, not Categoria.
            bool Tutte = CategoriaCorrente == "" || CategoriaCorrente == Kernel_Lingua.cl.Str(1779);
            string[] Righe;
            try { Righe = File.ReadAllLines(FileRRFCorrente); }
            catch { return; }
            // Each line is parsed on its own, so a formula is listed only when its whole record,
            // <IdFrm> included, sits on one line.
            bool InFormule = false;
            foreach (string Riga in Righe)
            {
                if (Riga.Contains("<TblFrm>")) { InFormule = true; continue; }
                if (Riga.Contains("</TblFrm>")) break;
                if (!InFormule || Riga.IndexOf("<IdFrm>") < 0) continue;
                string Nome = Dichiarazioni_Globali.TrovaInXml("NomeFrm", Riga);
                string TipoEntita = Dichiarazioni_Globali.TrovaInXml("TipoEntita", Riga);
                // For Materiale a row passes with TipoEntita "Materiali" or a name containing
                // "(Global)"; any other category needs an exact TipoEntita match.
                bool Scelta = Categoria == "Materiale" ? TipoEntita == "Materiali" || Nome.Contains("(Global)") : TipoEntita == Categoria;
                // Names "0" or blank are dropped even when every category is shown.
                if (Nome == "0" || Nome.Trim() == "" || (!Tutte && !Scelta)) continue;
                // Values follow the column order set in InitializeComponent; the eighth goes to
                // the hidden column 7 that BtnOK_Click reads.
                Lista.Rows.Add(Nome, Testo(Riga, "Descrizione"), Testo(Riga, "PartiUguali"), Testo(Riga, "Lunghezza"), Testo(Riga, "Larghezza"), Testo(Riga, "HPeso"), TipoEntita, Rigo_Da_Misura(Riga));
            }
        }

        private static string Testo(string Riga, string Tag)
        {
            string Valore = Dichiarazioni_Globali.TrovaInXml(Tag, Riga);
            // A missing tag gives "" whatever the lookup returned; line breaks saved as
            // CarattereACapo come back as Environment.NewLine.
            if (Riga.IndexOf("<" + Tag + ">") < 0) return "";
            return Valore.Replace(Dichiarazioni_Globali.CarattereACapo, Environment.NewLine);
        }

        /// <summary>Testo a tag del rigo di misura, dai campi della formula salvata (Fase "C$Super$Cat$Sub$WBS").</summary>
        private static string Rigo_Da_Misura(string Riga)
        {
            string Nome = Dichiarazioni_Globali.TrovaInXml("NomeFrm", Riga);
            string Mep = "";
            if (Nome.Contains("$$I_MEP$|") && Nome.Contains("|$$F_MEP$"))
            {
                // 9 is the length of "$$I_MEP$|"; for "Tubo$$I_MEP$|Acqua|$$F_MEP$" Mep becomes
                // "Acqua".
                Mep = Nome.Substring(Nome.IndexOf("$$I_MEP$|") + 9);
                Mep = Mep.Substring(0, Mep.IndexOf("|$$F_MEP$"));
            }
            // The four padding separators give at least five parts, so Fase[0] to Fase[3] exist
            // even for an empty Fase.
            string[] Fase = (Testo(Riga, "Fase") + "$$$$").Split('$');
            string Rigo = "<Descrizione>" + Testo(Riga, "Descrizione") + "</Descrizione>";
            Rigo += "<Parti_Uguali>" + Testo(Riga, "PartiUguali") + "</Parti_Uguali>";
            Rigo += "<Lunghezza>" + Testo(Riga, "Lunghezza") + "</Lunghezza>";
            Rigo += "<Larghezza>" + Testo(Riga, "Larghezza") + "</Larghezza>";
            Rigo += "<HPeso>" + Testo(Riga, "HPeso") + "</HPeso>";
            Rigo += "<Condizioni>" + Testo(Riga, "Condizioni") + "</Condizioni>";
            Rigo += "<Note>" + Testo(Riga, "Commento") + "</Note>";
            Rigo += "<Segno>" + (Testo(Riga, "FlagNeg").ToLower() == "true" ? "-" : "+") + "</Segno>";
            // Only "D" becomes "d"; any other value, empty included, becomes "c".
            Rigo += "<Fase>" + (Fase[0] == "D" ? "d" : "c") + "</Fase>";
            // The WBS is every part from index 4 except the four padding ones: "C$A$B$C$W1$W2"
            // splits into 10 parts, count 2, giving "W1$W2"; an empty Fase gives count 0.
            Rigo += "<WBS>" + string.Join("$", Fase, 4, Math.Max(0, Fase.Length - 8)).Trim() + "</WBS>";
            Rigo += "<Super_Categorie>" + Fase[1] + "</Super_Categorie>";
            Rigo += "<Categorie>" + Fase[2] + "</Categorie>";
            Rigo += "<Sub_Categorie>" + Fase[3] + "</Sub_Categorie>";
            if (Mep != "") Rigo += "<MEP>" + Mep + "</MEP>";
            Rigo += "<TipoRigo>" + (Testo(Riga, "Multiriga").ToLower() == "true" ? "M" : "S") + "</TipoRigo>";
            Rigo += "<PrimoRigo>" + Testo(Riga, "Intestazione") + "</PrimoRigo>";
            Rigo += "<TipoLavoro>" + (Testo(Riga, "TipoLavoro") == "1" ? "c" : "m") + "</TipoLavoro>";
            return Rigo;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (Lista.CurrentRow == null)
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1782), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            RigoSelezionato = Lista.CurrentRow.Cells[7].Value.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Lista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, which is ignored.
            if (e.RowIndex >= 0) BtnOK_Click(sender, e);
        }

        private void InitializeComponent()
        {
            Lista = new DataGridView();
            BtnOK = new Button();
            BtnEsci = new Button();
            ((System.ComponentModel.ISupportInitialize)Lista).BeginInit();
            SuspendLayout();
            Lista.AllowUserToAddRows = false;
            Lista.AllowUserToDeleteRows = false;
            Lista.ReadOnly = true;
            Lista.RowHeadersVisible = false;
            Lista.MultiSelect = false;
            Lista.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Lista.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Lista.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Lista.Location = new System.Drawing.Point(8, 8);
            Lista.Size = new System.Drawing.Size(684, 320);
            Lista.Name = "Lista";
            Lista.Columns.Add("Nome", "Nome");
            Lista.Columns.Add("Descrizione", "Descrizione");
            Lista.Columns.Add("Parti_Uguali", "Parti uguali");
            Lista.Columns.Add("Lunghezza", "Lunghezza");
            Lista.Columns.Add("Larghezza", "Larghezza");
            Lista.Columns.Add("HPeso", "H/Peso");
            Lista.Columns.Add("TipoEntita", "Tipologia");
            Lista.Columns.Add("Rigo", "Rigo");
            Lista.Columns[7].Visible = false;
            Lista.CellDoubleClick += new DataGridViewCellEventHandler(Lista_CellDoubleClick);
            BtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnOK.Location = new System.Drawing.Point(592, 336);
            BtnOK.Size = new System.Drawing.Size(100, 26);
            BtnOK.Name = "BtnOK";
            BtnOK.Text = "OK";
            BtnOK.Click += new EventHandler(BtnOK_Click);
            BtnEsci.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            BtnEsci.DialogResult = DialogResult.Cancel;
            BtnEsci.Location = new System.Drawing.Point(8, 336);
            BtnEsci.Size = new System.Drawing.Size(100, 26);
            BtnEsci.Name = "BtnEsci";
            BtnEsci.Text = "Esci";
            AcceptButton = BtnOK;
            CancelButton = BtnEsci;
            ClientSize = new System.Drawing.Size(700, 370);
            Controls.Add(Lista);
            Controls.Add(BtnOK);
            Controls.Add(BtnEsci);
            MinimizeBox = false;
            Name = "Form_ArchivioMisure";
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Load += new EventHandler(Form_ArchivioMisure_Load);
            ((System.ComponentModel.ISupportInitialize)Lista).EndInit();
            ResumeLayout(false);
        }
    }
}
