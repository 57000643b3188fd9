/*
 * Keeps a table of per-project path mappings and stores it in a text file under Prg_Path. Each row
 * ties a Revit project file to an RRF measurement file, a CAT category archive, an optional WBS
 * file and two further path columns. Load runs Associazioni_Leggi_Valori, which builds the seven
 * grid columns and fills the rows by parsing the file line by line; the save button writes the
 * same layout back, so reader and writer must agree on element order and on the quotes around each
 * value. Selecting a row copies its cells into the read-only text boxes through
 * Aggiorna_Controlli, and each '•••' button opens a file dialog and normally writes the chosen
 * path back into the current row. Scanning helpers move the grid's current cell as they go, so
 * callers save the row index first and reselect the row afterwards with Seleziona_Riga_Id.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Kernel_Lingua;

namespace Kernel
{
  /// <summary>
  /// Shown as a topmost window. Enter triggers Btn_Salva and Esc triggers Btn_Esci, and both
  /// buttons carry a DialogResult, so when the form is shown with ShowDialog either one also closes
  /// it once its Click handler has run.
  /// </summary>
  public class Form_Percorsi_File_Condivisi : Form
  {
    /// <summary>
    /// Action requested by the caller, held in a static field and therefore shared by every
    /// instance. The only value the code tests for is "New_Cloud": it makes Load start the add
    /// wizard at once, and it makes the wizard take the Revit path from the active document instead
    /// of asking for it.
    /// </summary>
    private static string Azione_Prevista = "";
    /// <summary>
    /// Base width, in pixels, of each data column before RicalcolaColonne scales it to the grid.
    /// Load raises it from 210 to 315, and because the field is static the raised value carries
    /// over to any later instance of the form.
    /// </summary>
    private static int LarghezzaColonne = 210;
    /// <summary>
    /// Extension text swapped into localized strings wherever they mention dcf. Those strings are
    /// lower-cased first and only then have their lowercase 'dcf' replaced, so a text such as 'Apri
    /// DCF' comes out as 'apri Dcf'.
    /// </summary>
    private static string Estensione_File = "Dcf";
    public static KernelDichiarazioni.Rvt Revit = new KernelDichiarazioni.Rvt();
    private System.ComponentModel.IContainer components;
    private Button Btn_Rimuovi_Configurazione;
    private Button Btn_Aggiungi_Configurazione;
    private DataGridView Griglia_Configurazioni;
    private Button Btn_Salva;
    private ToolTip toolTip1;
    private GroupBox LineaOrizzontale2;
    private GroupBox LineaOrizzontale1;
    private Button Btn_File_Rvt;
    private TextBox Txt_File_Rvt;
    private Button Btn_File_Rrf;
    private TextBox Txt_File_Rrf;
    private Button Btn_File_Dcf;
    private TextBox Txt_File_Dcf;
    private Label Lbl_File_Rvt;
    private Label Lbl_File_Rrf;
    private Label Lbl_File_Dcf;
    private OpenFileDialog ApriFile;
    private SaveFileDialog SalvaFile;
    private Label Lbl_File_Dcf_Listino;
    private Button Btn_File_Dcf_Listino;
    private TextBox Txt_File_Dcf_Listino;
    private Label Lbl_File_Cat;
    private Button Btn_File_Cat;
    private TextBox Txt_File_Cat;
    private Label Lbl_File_WBS;
    private Button Btn_File_WBS;
    private TextBox Txt_File_WBS;
    private Button Btn_Esci;
    private Button Btn_Info;
    private Button Btn_Copia;
    /// <summary>
    /// Builds the controls, records the requested action and replaces the designer captions and
    /// tooltips with texts from cl.Str, padding each tooltip with a space on both sides. The grid
    /// has no columns or rows yet; Load creates both.
    /// </summary>
    public Form_Percorsi_File_Condivisi(string Azione)
    {
      InitializeComponent();

      Azione_Prevista = Azione;

      Text = cl.Str(3000);
      Lbl_File_Rvt.Text = cl.Str(3001);
      toolTip1.SetToolTip(Txt_File_Rvt, " " + cl.Str(3011) + " ");
      toolTip1.SetToolTip(Btn_File_Rvt, " " + cl.Str(3021) + " ");
      Lbl_File_Dcf_Listino.Text = cl.Str(3002).Replace("DCF", Estensione_File.ToUpper());
      toolTip1.SetToolTip(Txt_File_Dcf_Listino, " " + cl.Str(3012).ToLower().Replace("dcf", Estensione_File) + " ");
      toolTip1.SetToolTip(Btn_File_Dcf_Listino, " " + cl.Str(3022).ToLower().Replace("dcf", Estensione_File) + " ");
      Lbl_File_Rrf.Text = cl.Str(3003);
      toolTip1.SetToolTip(Txt_File_Rrf, " " + cl.Str(3013));
      toolTip1.SetToolTip(Btn_File_Rrf, " " + cl.Str(3023));
      Lbl_File_Cat.Text = cl.Str(3004);
      toolTip1.SetToolTip(Txt_File_Cat, " " + cl.Str(3014) + " ");
      toolTip1.SetToolTip(Btn_File_Cat, " " + cl.Str(3024) + " ");
      Lbl_File_Dcf.Text = cl.Str(3005).Replace("DCF", Estensione_File.ToUpper());
      toolTip1.SetToolTip(Txt_File_Dcf, " " + cl.Str(3015).ToLower().Replace("dcf", Estensione_File) + " ");
      toolTip1.SetToolTip(Btn_File_Dcf, " " + cl.Str(3025).ToLower().Replace("dcf", Estensione_File) + " ");
      Lbl_File_WBS.Text = cl.Str(3006);
      toolTip1.SetToolTip(Txt_File_WBS, " " + cl.Str(3016) + " ");
      toolTip1.SetToolTip(Btn_File_WBS, " " + cl.Str(3026) + " ");
      Btn_Esci.Text = cl.Str(2559);
      toolTip1.SetToolTip(Btn_Esci, " " + cl.Str(3017) + " ");
      toolTip1.SetToolTip(Btn_Salva, " " + cl.Str(3018) + " ");
      toolTip1.SetToolTip(Btn_Aggiungi_Configurazione, " " + cl.Str(3030) + " ");
      toolTip1.SetToolTip(Btn_Rimuovi_Configurazione, " " + cl.Str(3031) + " ");
    }

    /// <summary>
    /// Fills the grid first and only then rearranges the panel. The listino and computo rows are
    /// hidden, the remaining Rvt, Rrf and Cat rows each move into the slot of the row below, and
    /// grid columns 2 and 5 are hidden to match.
    /// </summary>
    private void PercorsiFileCondivisi_Load(object sender, EventArgs e)
    {
      Associazioni_Leggi_Valori();

      LineaOrizzontale1.Visible = false;
      // Setting the height fires Resize, so RicalcolaColonne runs here while LarghezzaColonne
      // still holds its earlier value. With the designer layout the grid grows from 171 to 217
      // pixels, reaching the spot where the listino label sat.
      Griglia_Configurazioni.Height = Lbl_File_Dcf_Listino.Location.Y;
      Lbl_File_Dcf_Listino.Visible = false;
      Txt_File_Dcf_Listino.Visible = false;
      Btn_File_Dcf_Listino.Visible = false;
      Lbl_File_Dcf.Visible = false;
      Txt_File_Dcf.Visible = false;
      Btn_File_Dcf.Visible = false;
      // Each location is read before its owner moves, so this order matters: Rvt takes Rrf's slot,
      // then Rrf takes Cat's, then Cat takes the hidden Dcf slot. With designer coordinates the
      // three labels go from y 195, 237 and 258 to 237, 258 and 278.
      Lbl_File_Rvt.Location = Lbl_File_Rrf.Location;
      Txt_File_Rvt.Location = Txt_File_Rrf.Location;
      Btn_File_Rvt.Location = Btn_File_Rrf.Location;
      Lbl_File_Rrf.Location = Lbl_File_Cat.Location;
      Txt_File_Rrf.Location = Txt_File_Cat.Location;
      Btn_File_Rrf.Location = Btn_File_Cat.Location;
      Lbl_File_Cat.Location = Lbl_File_Dcf.Location;
      Txt_File_Cat.Location = Txt_File_Dcf.Location;
      Btn_File_Cat.Location = Btn_File_Dcf.Location;
      // Hiding columns 2 and 5 leaves four visible data columns (1, 3, 4 and 6), which is the
      // count RicalcolaColonne multiplies by.
      Griglia_Configurazioni.Columns[2].Visible = false;
      Griglia_Configurazioni.Columns[5].Visible = false;
      // The new width applies only at the next RicalcolaColonne call, which happens on the next
      // grid resize.
      LarghezzaColonne = 315;
      // The form is closed when GestisciIcona reports failure.
      if (!KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true))
        Close();

      // Starts the add wizard at once; the handler ignores the null sender and arguments.
      if (Azione_Prevista == "New_Cloud")
        Btn_Aggiungi_Configurazione_Click(null, null);

      // Replaces the constructor's tooltip for the add button with the text that
      // Visualizza_ToolTips_Lt builds from the same string 3030.
      toolTip1.SetToolTip(Btn_Aggiungi_Configurazione, KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(cl.Str(3030)));
    }

    /// <summary>
    /// Creates or relabels the seven fixed-index columns, sizes them, reads the configuration file
    /// into rows, and enables the per-field buttons only when at least one row exists.
    /// </summary>
    private void Associazioni_Leggi_Valori()
    {
      // Replaces the title set in the constructor with a prefixed one each time the grid is
      // rebuilt.
      Text = "Computi in Cloud - " + cl.Str(3000);
      Griglia_Configurazioni.RowHeadersWidth = 30;
      // Indexing a column that does not exist throws, and the catch then adds that column. The
      // designer defines no columns, so on the first load all seven are added in order; on a later
      // call only the header text is refreshed. The rest of the form relies on column indices 0 to
      // 6.
      try
      {
        Griglia_Configurazioni.Columns[0].HeaderText = "Id";
      }
      catch
      {
        Griglia_Configurazioni.Columns.Add("Id", "Id");
      }
      Griglia_Configurazioni.Columns[0].Width = 10;
      Griglia_Configurazioni.Columns[0].ReadOnly = true;
      // The Id column stays hidden. A DataGridView refuses to make a cell in a hidden column the
      // current cell, which is why every selection in this form targets column 1.
      Griglia_Configurazioni.Columns[0].Visible = false;
      try
      {
        Griglia_Configurazioni.Columns[1].HeaderText = cl.Str(3040);
      }
      catch
      {
        Griglia_Configurazioni.Columns.Add("Revit", cl.Str(3040));
      }
      Griglia_Configurazioni.Columns[1].Width = LarghezzaColonne;
      Griglia_Configurazioni.Columns[1].ReadOnly = true;
      try
      {
        Griglia_Configurazioni.Columns[2].HeaderText = cl.Str(3041).ToLower().Replace("dcf", Estensione_File);
      }
      catch
      {
        Griglia_Configurazioni.Columns.Add("Listino", cl.Str(3041).ToLower().Replace("dcf", Estensione_File));
      }
      Griglia_Configurazioni.Columns[2].Width = LarghezzaColonne;
      Griglia_Configurazioni.Columns[2].ReadOnly = true;
      try
      {
        Griglia_Configurazioni.Columns[3].HeaderText = cl.Str(3042);
      }
      catch
      {
        Griglia_Configurazioni.Columns.Add("ArchVISION", cl.Str(3042));
      }
      Griglia_Configurazioni.Columns[3].Width = LarghezzaColonne;
      Griglia_Configurazioni.Columns[3].ReadOnly = true;
      try
      {
        Griglia_Configurazioni.Columns[4].HeaderText = cl.Str(3043);
      }
      catch
      {
        Griglia_Configurazioni.Columns.Add("Categorie", cl.Str(3043));
      }
      Griglia_Configurazioni.Columns[4].Width = LarghezzaColonne;
      Griglia_Configurazioni.Columns[4].ReadOnly = true;
      try
      {
        Griglia_Configurazioni.Columns[5].HeaderText = cl.Str(3044).Replace("Dcf", Estensione_File);
      }
      catch
      {
        Griglia_Configurazioni.Columns.Add("Computo", cl.Str(3044).Replace("Dcf", Estensione_File));
      }
      Griglia_Configurazioni.Columns[5].Width = LarghezzaColonne;
      Griglia_Configurazioni.Columns[5].ReadOnly = true;
      try
      {
        Griglia_Configurazioni.Columns[6].HeaderText = cl.Str(3045);
      }
      catch
      {
        Griglia_Configurazioni.Columns.Add("WBS", cl.Str(3045));
      }
      Griglia_Configurazioni.Columns[6].Width = LarghezzaColonne;
      Griglia_Configurazioni.Columns[6].ReadOnly = true;

      // Recomputes the widths against the real grid width right after the fixed widths above are
      // set.
      RicalcolaColonne();

      // Refreshes the shared program path before the file name is built. The name is appended with
      // no separator, so Prg_Path must already end with one.
      KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();

      // The save handler builds the same file name, so loading and saving use one file.
      string filePath = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud - Configurazioni Percorsi.xml";
      string str1 = "";
      // One-based counter for the next row. The row index is num1 - 1, which stays in step only
      // because the grid is cleared before reading.
      int num1 = 1;
      bool flag;

      try
      {
        if (File.Exists(filePath))
        {
          StreamReader streamReader = new StreamReader(filePath);
          try
          {
            Griglia_Configurazioni.Rows.Clear();
            // Reads until a line equals the closing Percorsi_Configurati tag after trimming. If
            // the file ends first, ReadLine returns null, the Trim call throws, and the catch
            // below reports it; rows read up to that point stay in the grid.
            while (str1.Trim() != "</Percorsi_Configurati>")
            {
              // Twelve spaces of padding keep Substring(0, 13) from throwing on short lines. For
              // example, the 11-character closing ProgRiga tag becomes 23 characters long and
              // simply fails the comparison. Lines that do not open a ProgRiga are skipped.
              str1 = streamReader.ReadLine().Trim() + "            ";
              if (str1.Substring(0, 13) == "<ProgRiga Id=")
              {
                // After the opening tag the reader expects one element per line in the fixed order
                // Progetto_Revit, Listino_CIC, Associazioni_CIC, Categorie_CIC, Computo_CIC and,
                // optionally, Struttura_WBS, which is exactly the order the save handler writes.
                Griglia_Configurazioni.Rows.Add();
                Griglia_Configurazioni[0, num1 - 1].Value = num1;
                str1 = streamReader.ReadLine().Trim();  //<Progetto_Revit>
                // The +2 skips the '>' and the opening quote written by the save handler, and the
                // -1 drops the closing quote before '<'. For <Listino_CIC>"A.dcf"</Listino_CIC>
                // the first step leaves A.dcf"</Listino_CIC>; '<' is then at index 6, and
                // Substring(0, 5) gives A.dcf. An empty value "" yields an empty string.
                str1 = str1.Substring(str1.IndexOf(">") + 2);
                str1 = str1.Substring(0, str1.IndexOf("<") - 1);
                Griglia_Configurazioni[1, num1 - 1].Value = str1.Trim();
                str1 = streamReader.ReadLine().Trim();  //<Listino_CIC>
                str1 = str1.Substring(str1.IndexOf(">") + 2);
                str1 = str1.Substring(0, str1.IndexOf("<") - 1);
                Griglia_Configurazioni[2, num1 - 1].Value = str1.Trim();
                str1 = streamReader.ReadLine().Trim();  //<Associazioni_CIC>
                str1 = str1.Substring(str1.IndexOf(">") + 2);
                str1 = str1.Substring(0, str1.IndexOf("<") - 1);
                Griglia_Configurazioni[3, num1 - 1].Value = str1.Trim();
                str1 = streamReader.ReadLine().Trim();  //<Categorie_CIC>
                str1 = str1.Substring(str1.IndexOf(">") + 2);
                str1 = str1.Substring(0, str1.IndexOf("<") - 1);
                Griglia_Configurazioni[4, num1 - 1].Value = str1.Trim();
                str1 = streamReader.ReadLine().Trim();  //<Computo_CIC>
                str1 = str1.Substring(str1.IndexOf(">") + 2);
                str1 = str1.Substring(0, str1.IndexOf("<") - 1);
                Griglia_Configurazioni[5, num1 - 1].Value = str1.Trim();
                // In files without a WBS element this line is the closing ProgRiga tag, so the row
                // gets an empty WBS value. When the element is present, the closing tag is read on
                // the next loop pass and skipped by the prefix test.
                str1 = streamReader.ReadLine().Trim();  //<Struttura_WBS> or ProgRiga
                if (str1 != "</ProgRiga>")
                {
                  str1 = str1.Substring(str1.IndexOf(">") + 2);
                  str1 = str1.Substring(0, str1.IndexOf("<") - 1);
                  Griglia_Configurazioni[6, num1 - 1].Value = str1.Trim();
                }
                else
                {
                  Griglia_Configurazioni[6, num1 - 1].Value = "";
                }
                num1 += 1;
              }
            }
          }
          catch (Exception ex)
          {
            // Parse failures land here, including the null line at end of file; rows added before
            // the failure remain.
            MessageBox.Show(this, cl.Str(3050) + filePath + cl.Str(3051) + ex.Message + cl.Str(3052), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
          // The reader is closed in its own guarded block, so a parse error above does not leave
          // the file open.
          try
          {
            streamReader.Close();
            streamReader.Dispose();
          }
          catch
          {
          }
        }
      }
      catch (Exception ex)
      {
        // Reached when the existence test or opening the reader fails; this path shows text 3053
        // where the parse path shows 3051.
        MessageBox.Show(this, cl.Str(3050) + filePath + cl.Str(3053) + ex.Message + cl.Str(3052), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }

      // The field buttons act on the current row, so they are enabled only when the grid holds
      // rows.
      flag = false;
      if (Griglia_Configurazioni.RowCount > 0)
        flag = true;
      Btn_Rimuovi_Configurazione.Enabled = flag;
      Btn_File_Rrf.Enabled = flag;
      Btn_File_Rvt.Enabled = flag;
      Btn_File_Dcf_Listino.Enabled = flag;
      Btn_File_Cat.Enabled = flag;
      Btn_File_Dcf.Enabled = flag;
      Btn_File_WBS.Enabled = flag;

      // Copies the current row, if there is one, into the text boxes.
      Aggiorna_Controlli();

    }

    /// <summary>
    /// Scales every column so that four data columns plus 40 pixels fill the grid width, using
    /// factor = width / (LarghezzaColonne * 4 + 40); the int cast truncates each result. For a
    /// 1148-pixel grid and 315, the total is 1300 and the factor about 0.883, giving 278 pixels per
    /// data column and 8 for Id. With 210 the total is 880 and each column gets 273. Hidden columns
    /// get a width but take no space. Nothing runs while the grid is invisible.
    /// </summary>
    private void RicalcolaColonne()
    {
      if (Griglia_Configurazioni.Visible)
      {
        double Larghezza_Griglia = Convert.ToDouble(Griglia_Configurazioni.Width);
        int Larghezza_Totale = 0;
        double Fattore = 0.0;
        Larghezza_Totale = LarghezzaColonne * 4 + 40;
        Fattore = Convert.ToDouble(Larghezza_Griglia / Larghezza_Totale);
        Griglia_Configurazioni.Columns[0].Width = (int)(10D * Fattore);
        Griglia_Configurazioni.Columns[1].Width = (int)(LarghezzaColonne * Fattore);
        Griglia_Configurazioni.Columns[2].Width = (int)(LarghezzaColonne * Fattore);
        Griglia_Configurazioni.Columns[3].Width = (int)(LarghezzaColonne * Fattore);
        Griglia_Configurazioni.Columns[4].Width = (int)(LarghezzaColonne * Fattore);
        Griglia_Configurazioni.Columns[5].Width = (int)(LarghezzaColonne * Fattore);
        Griglia_Configurazioni.Columns[6].Width = (int)(LarghezzaColonne * Fattore);
      }
    }

    /// <summary>
    /// Keeps column widths proportional whenever the anchored grid changes size.
    /// </summary>
    private void GrigliaConfigurazioni_Resize(object sender, EventArgs e)
    {
      RicalcolaColonne();
    }

    /// <summary>
    /// Wizard that asks in turn for the Revit project, the RRF file, the CAT file and an optional
    /// WBS file, then appends one row. Cancelling the Revit, RRF or CAT step, or choosing a Revit
    /// path already in the grid, returns without adding anything; cancelling the WBS step leaves
    /// that column empty. Nothing is written to disk here: paths reach the file only through the
    /// save button.
    /// </summary>
    private void Btn_Aggiungi_Configurazione_Click(object sender, EventArgs e)
    {
      string FileRvtSelezionato = "";
      string FileDCFSelezionato = "";
      string FileRRFSelezionato = "";
      string FileCATSelezionato = "";
      string ComputoDCFSelezionato = "";
      string FileWBSSelezionato = "";

      // Columns 2 and 5 are hidden in this form and get fixed text instead of a path. This keeps
      // them non-empty for the completeness check in the save handler.
      FileDCFSelezionato = "Non previsto in questa applicazione";
      ComputoDCFSelezionato = "Non previsto in questa applicazione";

      string Msg = "";

      // The cloud message leaves out the Revit-file step, because in that case the path is taken
      // from the active document below.
      if (Azione_Prevista == "New_Cloud")
      {
        Msg = @"Si è avviata la configurazione guidata della 'Mappatura' di un progetto Revit condiviso in Cloud!" + "\n\n" +
              @"Saranno richieste in sequenza la selezione dei percorsi completi dei seguenti file:" + "\n\n" +
              @"• Listino di riferimento" + "\n\n" +
              @"• File Rrf di Computi in Cloud contenente tutti i 'Criteri di misurazione configurati'" + "\n\n" +
              @"• File contenente l'archivio delle '" + cl.TestoSuper_Categorie + @", " + cl.TestoCategorie +
              @" e " + cl.TestoSub_Categorie + @"'" + "\n\n" +
              @"• Percorso completo del 'Computo da generare'";
        // The WBS bullet appears only when ArchVISION_RP_Pro is set.
        if (KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro)
          Msg += "\n\n" + @"• File contenente eventuale 'Struttura WBS Multilivello'." + @"";
        MessageBox.Show(this, Msg, cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      else
      {
        Msg = @"Si è avviata la configurazione guidata della 'Mappatura' di un progetto Revit!" + "\n\n" +
              @"Saranno richieste in sequenza la selezione dei percorsi completi dei seguenti file:" + "\n\n" +
              @"• Progetto Revit da configurare (File principale di riferimento)" + "\n\n" +
              @"• Listino di riferimento" + "\n\n" +
              @"• File Rrf di Computi in Cloud contenente tutti i 'Criteri di misurazione configurati'" + "\n\n" +
              @"• File contenente l'archivio delle '" + cl.TestoSuper_Categorie + @", " + cl.TestoCategorie +
              @" e " + cl.TestoSub_Categorie + @"'" + "\n\n" +
              @"• Percorso completo del 'Computo da generare'";
        if (KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro)
          Msg += "\n\n" + @"• File contenente eventuale 'Struttura WBS Multilivello'." + @"";
        MessageBox.Show(this, Msg, cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
      }

      // FileRvtSelezionato is still empty here, so the dialog opens with no preset name or folder.
      // CheckFileExists limits the choice to an existing Revit file.
      ApriFile.AddExtension = false;
      ApriFile.CheckFileExists = true;
      ApriFile.CheckPathExists = true;
      ApriFile.DefaultExt = "Rvt";
      ApriFile.FileName = FileRvtSelezionato;
      ApriFile.Filter = cl.Str(3054);
      ApriFile.InitialDirectory = FileRvtSelezionato;
      ApriFile.Multiselect = false;
      ApriFile.ShowHelp = false;
      ApriFile.SupportMultiDottedExtensions = true;

      // For any Revit version other than 2018, the local-copy warning appears only when the active
      // document is not a cloud model. Under 2018 it is always shown, and IsModelInCloud is not
      // consulted.
      if (KernelDichiarazioni.RRD.Revit.VerRevit != "2018")
      {
        if (!KernelDichiarazioni.RRD.Revit.Doc.IsModelInCloud)
          MessageBox.Show("Attenzione!" + "\n\n" +
                          "Qualora si stia configurando un progetto 'Revit' sincronizzato con un file 'Centrale', 'Condiviso' o 'Federato' selezionare " +
                          "ESCLUSIVAMENTE il file 'Revit' locale che di default è posizionato nella cartella documenti dell'utente Windows attivo con " +
                          "il nome del progetto nel prefisso e il nome dell'account Autodesk nel suffisso.\n\nFare attenzione a NON selezionare il " +
                          "file 'Centrale', 'Federato' e 'Condiviso' archiviato sul server.", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      else
        MessageBox.Show("Attenzione!" + "\n\n" +
                        "Qualora si stia configurando un progetto 'Revit' sincronizzato con un file 'Centrale', 'Condiviso' o 'Federato' selezionare " +
                        "ESCLUSIVAMENTE il file 'Revit' locale che di default è posizionato nella cartella documenti dell'utente Windows attivo con " +
                        "il nome del progetto nel prefisso e il nome dell'account Autodesk nel suffisso.\n\nFare attenzione a NON selezionare il " +
                        "file 'Centrale', 'Federato' e 'Condiviso' archiviato sul server.", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);

      ApriFile.Title = cl.Str(3055);

      // Outside the cloud action the user picks the file. In the cloud action the path of the
      // active document is used and trimmed the same way.
      if (Azione_Prevista != "New_Cloud")
      {
        if (ApriFile.ShowDialog() == DialogResult.OK)
          FileRvtSelezionato = ApriFile.FileName.Trim();
      }
      else
      {
        FileRvtSelezionato = KernelDichiarazioni.RRD.IstanzaRevit.Application.ActiveUIDocument.Document.PathName;
        FileRvtSelezionato = FileRvtSelezionato.Trim();
      }

      // An empty path ends the wizard before any row is added; this covers a cancelled dialog and
      // an active document that has no path.
      if (FileRvtSelezionato == "")
        return;

      // RigaCorrente -1 matches no row index, so every existing row is compared. The scan moves
      // the grid selection as it goes.
      if (Verifica_Duplicati(FileRvtSelezionato, -1))
        return;

      // A save dialog lets the user pick an existing file or type a new name: CheckFileExists and
      // OverwritePrompt are off, and only the chosen path is stored.
      SalvaFile.AddExtension = false;
      SalvaFile.CheckFileExists = false;
      SalvaFile.CheckPathExists = true;
      SalvaFile.DefaultExt = "Rrf";
      SalvaFile.FileName = FileRRFSelezionato;
      SalvaFile.Filter = cl.Str(3058);
      SalvaFile.InitialDirectory = FileRRFSelezionato;
      SalvaFile.ShowHelp = false;
      SalvaFile.CreatePrompt = false;
      SalvaFile.OverwritePrompt = false;
      SalvaFile.RestoreDirectory = true;
      SalvaFile.ValidateNames = true;
      SalvaFile.SupportMultiDottedExtensions = true;
      SalvaFile.Title = cl.Str(3059);
      if (SalvaFile.ShowDialog() == DialogResult.OK)
        FileRRFSelezionato = SalvaFile.FileName.Trim();
      if (FileRRFSelezionato == "")
        return;

      Verifica_Assegnazioni_di_piu_rrf(FileRRFSelezionato, -1);

      SalvaFile.AddExtension = false;
      SalvaFile.CheckFileExists = false;
      SalvaFile.CheckPathExists = true;
      SalvaFile.DefaultExt = "Cat";
      SalvaFile.FileName = FileCATSelezionato;
      SalvaFile.Filter = cl.Str(3060);
      SalvaFile.InitialDirectory = FileCATSelezionato;
      SalvaFile.ShowHelp = false;
      SalvaFile.CreatePrompt = false;
      SalvaFile.OverwritePrompt = false;
      SalvaFile.RestoreDirectory = true;
      SalvaFile.ValidateNames = true;
      SalvaFile.SupportMultiDottedExtensions = true;
      SalvaFile.Title = cl.Str(3061);
      if (SalvaFile.ShowDialog() == DialogResult.OK)
        FileCATSelezionato = SalvaFile.FileName.Trim();
      if (FileCATSelezionato == "")
        return;

      Verifica_Assegnazioni_di_piu_cat(FileCATSelezionato, -1);

      SalvaFile.AddExtension = false;
      SalvaFile.CheckFileExists = false;
      SalvaFile.CheckPathExists = true;
      SalvaFile.DefaultExt = "Wbs";
      SalvaFile.FileName = FileWBSSelezionato;
      SalvaFile.Filter = cl.Str(3065);
      SalvaFile.InitialDirectory = FileWBSSelezionato;
      SalvaFile.ShowHelp = false;
      SalvaFile.CreatePrompt = false;
      SalvaFile.OverwritePrompt = false;
      SalvaFile.RestoreDirectory = true;
      SalvaFile.ValidateNames = true;
      SalvaFile.SupportMultiDottedExtensions = true;
      SalvaFile.Title = cl.Str(3066);
      if (SalvaFile.ShowDialog() == DialogResult.OK)
        FileWBSSelezionato = SalvaFile.FileName.Trim();
      // WBS is optional, so an empty choice still lets the row be added.
      if (FileWBSSelezionato != "")
        Verifica_Assegnazioni_di_piu_wbs(FileWBSSelezionato, -1);

      // These values show at once. After the row is added and selected, Aggiorna_Controlli refills
      // the boxes from the new row with the same values.
      Txt_File_Rvt.Text = FileRvtSelezionato;
      Txt_File_Dcf_Listino.Text = FileDCFSelezionato;
      Txt_File_Rrf.Text = FileRRFSelezionato;
      Txt_File_Cat.Text = FileCATSelezionato;
      Txt_File_Dcf.Text = ComputoDCFSelezionato;
      Txt_File_WBS.Text = FileWBSSelezionato;

      // AllowUserToAddRows is off, so Rows.Count - 1 is the row just added, and its Id is its
      // one-based position.
      Griglia_Configurazioni.Rows.Add();
      int NumRow = Griglia_Configurazioni.Rows.Count - 1;
      Griglia_Configurazioni[0, NumRow].Value = NumRow + 1;
      Griglia_Configurazioni[1, NumRow].Value = FileRvtSelezionato;
      Griglia_Configurazioni[2, NumRow].Value = FileDCFSelezionato;
      Griglia_Configurazioni[3, NumRow].Value = FileRRFSelezionato;
      Griglia_Configurazioni[4, NumRow].Value = FileCATSelezionato;
      Griglia_Configurazioni[5, NumRow].Value = ComputoDCFSelezionato;
      Griglia_Configurazioni[6, NumRow].Value = FileWBSSelezionato;
      // Column 1 is used because column 0 is hidden. Changing the current cell also fires
      // SelectionChanged.
      Griglia_Configurazioni.CurrentCell = Griglia_Configurazioni[1, NumRow];

      Aggiorna_Controlli();
    }

    /// <summary>
    /// Asks for confirmation with No as the default, then removes the current row. With no current
    /// row the index access throws and the catch shows message 3068. The remaining rows keep their
    /// old Ids in the grid, but the save handler renumbers them from 1.
    /// </summary>
    private void Btn_Rimuovi_Configurazione_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show(this, cl.Str(3067), cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
          DialogResult.Yes)
      {
        try
        {
          int NumRiga = Convert.ToInt32(Griglia_Configurazioni.CurrentRow.Index.ToString());
          Griglia_Configurazioni.Rows.RemoveAt(NumRiga);
          // Once the last row is gone, the per-field buttons that act on the current row are
          // disabled.
          if (Griglia_Configurazioni.RowCount < 1)
          {
            Btn_File_Dcf.Enabled = false;
            Btn_File_Dcf_Listino.Enabled = false;
            Btn_File_Rrf.Enabled = false;
            Btn_File_Rvt.Enabled = false;
            Btn_File_WBS.Enabled = false;
            Btn_Rimuovi_Configurazione.Enabled = false;
          }
        }
        catch
        {
          MessageBox.Show(this, cl.Str(3068), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
    }

    /// <summary>
    /// Returns true and shows messages 3069 and 3070 when another row holds exactly the same Revit
    /// path; the comparison is case-sensitive. The row whose index equals RigaCorrente is skipped,
    /// so an edited row is not compared with itself. Each pass sets the current cell, which fires
    /// SelectionChanged and leaves the last visited row selected, so callers that need the original
    /// row reselect it with Seleziona_Riga_Id.
    /// </summary>
    private bool Verifica_Duplicati(string NomeProgettoRvt, int RigaCorrente)
    {
      bool result = false;
      var Numero_Elementi = Griglia_Configurazioni.RowCount;
      for (int i = 0; i < Numero_Elementi; i++)
      {
        Griglia_Configurazioni.CurrentCell = Griglia_Configurazioni[1, i];
        var NumRow = Convert.ToInt32(Griglia_Configurazioni.CurrentRow.Index.ToString());
        string Dato = Griglia_Configurazioni.Rows[NumRow].Cells[1].Value.ToString();

        if (RigaCorrente != i && Dato == NomeProgettoRvt)
        {
          result = true;
          // Setting the index to the count ends the loop at the first match, so only one message
          // is shown.
          i = Numero_Elementi;

          MessageBox.Show(this, cl.Str(3069) + Environment.NewLine + Environment.NewLine + NomeProgettoRvt +
                          Environment.NewLine + Environment.NewLine + cl.Str(3070),
                          cl.Str(100),
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      return result;
    }

    private bool Verifica_Assegnazioni_di_piu_rrf(string FileRRFSelezionato, int RigaCorrente)
    {
      bool result = false;
      var Numero_Elementi = Griglia_Configurazioni.RowCount;
      for (int i = 0; i < Numero_Elementi; i++)
      {
        Griglia_Configurazioni.CurrentCell = Griglia_Configurazioni[1, i];
        var NumRow = Convert.ToInt32(Griglia_Configurazioni.CurrentRow.Index.ToString());
        string Dato = Griglia_Configurazioni.Rows[NumRow].Cells[3].Value.ToString();

        if (RigaCorrente != i && Dato == FileRRFSelezionato)
        {
          i = Numero_Elementi;
        }
      }
      return result;
    }

    private bool Verifica_Assegnazioni_di_piu_cat(string FileCATSelezionato, int RigaCorrente)
    {
      bool result = false;
      var Numero_Elementi = Griglia_Configurazioni.RowCount;
      for (int i = 0; i < Numero_Elementi; i++)
      {
        Griglia_Configurazioni.CurrentCell = Griglia_Configurazioni[1, i];
        var NumRow = Convert.ToInt32(Griglia_Configurazioni.CurrentRow.Index.ToString());
        string Dato = Griglia_Configurazioni.Rows[NumRow].Cells[4].Value.ToString();

        if (RigaCorrente != i && Dato == FileCATSelezionato)
        {
          i = Numero_Elementi;
        }
      }
      return result;
    }

    private bool Verifica_Assegnazioni_di_piu_computi(string ComputoSelezionato, int RigaCorrente)
    {
      bool result = false;
      var Numero_Elementi = Griglia_Configurazioni.RowCount;
      for (int i = 0; i < Numero_Elementi; i++)
      {
        Griglia_Configurazioni.CurrentCell = Griglia_Configurazioni[1, i];
        var NumRow = Convert.ToInt32(Griglia_Configurazioni.CurrentRow.Index.ToString());
        string Dato = Griglia_Configurazioni.Rows[NumRow].Cells[5].Value.ToString();

        if (RigaCorrente != i && Dato == ComputoSelezionato)
        {
          i = Numero_Elementi;
        }
      }
      return result;
    }

    private bool Verifica_Assegnazioni_di_piu_wbs(string FileWBSSelezionato, int RigaCorrente)
    {
      bool result = false;
      var Numero_Elementi = Griglia_Configurazioni.RowCount;
      for (int i = 0; i < Numero_Elementi; i++)
      {
        Griglia_Configurazioni.CurrentCell = Griglia_Configurazioni[1, i];
        var NumRow = Convert.ToInt32(Griglia_Configurazioni.CurrentRow.Index.ToString());
        string Dato = Griglia_Configurazioni.Rows[NumRow].Cells[6].Value.ToString();

        if (RigaCorrente != i && Dato == FileWBSSelezionato)
        {
          i = Numero_Elementi;
        }
      }
      return result;
    }

    /// <summary>
    /// Scrolling and selection changes both resync the text boxes with the current row.
    /// </summary>
    private void GrigliaConfigurazioni_Scroll(object sender, ScrollEventArgs e)
    {
      Aggiorna_Controlli();
    }

    private void GrigliaConfigurazioni_SelectionChanged(object sender, EventArgs e)
    {
      Aggiorna_Controlli();
    }
    /// <summary>
    /// Clears all six text boxes, then fills them from the current row, skipping null cells. With
    /// no rows or no current row the boxes stay empty, and any exception is ignored. Runs on
    /// selection change, on scroll, on load, and after a row is added or copied.
    /// </summary>
    public void Aggiorna_Controlli()
    {
      Txt_File_Rvt.Text = "";
      Txt_File_Dcf_Listino.Text = "";
      Txt_File_Rrf.Text = "";
      Txt_File_Cat.Text = "";
      Txt_File_Dcf.Text = "";
      Txt_File_WBS.Text = "";
     
      if (Griglia_Configurazioni.RowCount > 0)
      {
        try
        {
          DataGridViewRow CurrentRow = Griglia_Configurazioni.CurrentRow;
          if (CurrentRow != null)
          {
            if (CurrentRow.Cells[1].Value != null)
              Txt_File_Rvt.Text = CurrentRow.Cells[1].Value.ToString();
            if (CurrentRow.Cells[2].Value != null)
              Txt_File_Dcf_Listino.Text = CurrentRow.Cells[2].Value.ToString();
            if (CurrentRow.Cells[3].Value != null)
              Txt_File_Rrf.Text = CurrentRow.Cells[3].Value.ToString();
            if (CurrentRow.Cells[4].Value != null)
              Txt_File_Cat.Text = CurrentRow.Cells[4].Value.ToString();
            if (CurrentRow.Cells[5].Value != null)
              Txt_File_Dcf.Text = CurrentRow.Cells[5].Value.ToString();
            if (CurrentRow.Cells[6].Value != null)
              Txt_File_WBS.Text = CurrentRow.Cells[6].Value.ToString();
          }
        }
        catch { }
      }
    }

    /// <summary>
    /// Makes row Id current by selecting its column 1 cell. A negative Id is ignored. An index out
    /// of range throws inside the try and is ignored too, leaving the selection as it was.
    /// </summary>
    private void Seleziona_Riga_Id(int Id)
    {
      if (Id > -1)
      {
        try
        {
          Griglia_Configurazioni.CurrentCell = Griglia_Configurazioni[1, Id];
        }
        catch { }
      }
    }

    /// <summary>
    /// Replaces the Revit path of the current row. The current text is split into folder and name
    /// to seed the dialog; if the Path methods throw on invalid characters, those parts stay empty.
    /// </summary>
    private void BtnFileRvt_Click(object sender, EventArgs e)
    {
      if (Griglia_Configurazioni.RowCount > 0)
      {
        string RvtPercorso = Txt_File_Rvt.Text.Trim();
        string RvtDirectory = "";
        string RvtFile = "";

        try
        {
          RvtDirectory = Path.GetDirectoryName(RvtPercorso);
        }
        catch { }
        try
        {
          RvtFile = Path.GetFileName(RvtPercorso);
        }
        catch { }

        // The bare name is tested against the current working directory, and the full path as
        // given. Only when neither exists is the user asked whether to continue, with No as the
        // default; answering No ends the handler.
        if (!File.Exists(RvtFile) && !File.Exists(RvtPercorso))
        {
          if (MessageBox.Show(this, "Il file " + RvtFile + " a cui fa riferimento la 'Mappatura esistente' non è un file locale o condiviso in rete" +
                                    " e regolarmente raggiungibile con 'Esplora risorse'"
                                    + "\n\n" +
                                    "Se si desidera selezionare un file locale proseguire selezionando 'Si' diversamente qualora il progetto sia archiviato" +
                                    " nel Cloud Autodesk con altro nome si consiglia di premere 'No' e di riconfigurarlo come ‘Nuovo progetto in Cloud’ alla richiesta del software."
                                    + "\n\n" +
                                    "Desiderate riconfigurare la 'Mappatura' del progetto in questo istante?" + "\n\n" +
                                    "Digitare ‘Si’ per ri-mappare il progetto selezionando un file Revit locale, diversamente digitare ‘No’ per uscire dalla procedura."

                              , cl.Str(102), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            return;
        }

        try
        {
          ApriFile.InitialDirectory = RvtDirectory;
          ApriFile.FileName = RvtFile;
          ApriFile.AddExtension = false;
          ApriFile.CheckFileExists = true;
          ApriFile.CheckPathExists = true;
          ApriFile.DefaultExt = "Rvt";
          ApriFile.Filter = cl.Str(3054);
          ApriFile.Multiselect = false;
          ApriFile.ShowHelp = false;
          ApriFile.SupportMultiDottedExtensions = true;
          if (KernelDichiarazioni.RRD.Revit.VerRevit != "2018")
          {
            if (!KernelDichiarazioni.RRD.Revit.Doc.IsModelInCloud)
              MessageBox.Show("Attenzione!" + "\n\n" +
                              "Qualora si stia configurando un progetto 'Revit' sincronizzato con un file 'Centrale', 'Condiviso' o 'Federato' selezionare " +
                              "ESCLUSIVAMENTE il file 'Revit' locale che di default è posizionato nella cartella documenti dell'utente Windows attivo con " +
                              "il nome del progetto nel prefisso e il nome dell'account Autodesk nel suffisso.\n\nFare attenzione a NON selezionare il " +
                              "file 'Centrale', 'Federato' e 'Condiviso' archiviato sul server.", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          else
            MessageBox.Show("Attenzione!" + "\n\n" +
                            "Qualora si stia configurando un progetto 'Revit' sincronizzato con un file 'Centrale', 'Condiviso' o 'Federato' selezionare " +
                            "ESCLUSIVAMENTE il file 'Revit' locale che di default è posizionato nella cartella documenti dell'utente Windows attivo con " +
                            "il nome del progetto nel prefisso e il nome dell'account Autodesk nel suffisso.\n\nFare attenzione a NON selezionare il " +
                            "file 'Centrale', 'Federato' e 'Condiviso' archiviato sul server.", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
          ApriFile.Title = cl.Str(3054);
          if (ApriFile.ShowDialog() == DialogResult.OK)
          {
            string newFileRvt = ApriFile.FileName.Trim();

            if (newFileRvt == "")
              return;
            Txt_File_Rvt.Text = newFileRvt;

            // The row index is captured before Verifica_Duplicati moves the selection, so the row
            // can be reselected and updated afterwards.
            int RigaCorrente = Griglia_Configurazioni.CurrentRow.Index;

            DataGridViewRow CurrentRow = Griglia_Configurazioni.CurrentRow;

            if (Verifica_Duplicati(newFileRvt, RigaCorrente))
            {
              Seleziona_Riga_Id(RigaCorrente);
              CurrentRow = Griglia_Configurazioni.CurrentRow;
              CurrentRow.Cells[1].Value = "";
              Txt_File_Rvt.Text = "";
              Txt_File_Dcf_Listino.Text = CurrentRow.Cells[2].Value.ToString();
              Txt_File_Rrf.Text = CurrentRow.Cells[3].Value.ToString();
              Txt_File_Dcf.Text = CurrentRow.Cells[4].Value.ToString();
              return;
            }

            try
            {
              // Reselects the edited row, stores the new path in column 1, and refreshes all six
              // boxes from that row.
              Seleziona_Riga_Id(RigaCorrente);
              CurrentRow = Griglia_Configurazioni.CurrentRow;
              CurrentRow.Cells[1].Value = newFileRvt;

              Txt_File_Rvt.Text = CurrentRow.Cells[1].Value.ToString();
              Txt_File_Dcf_Listino.Text = CurrentRow.Cells[2].Value.ToString();
              Txt_File_Rrf.Text = CurrentRow.Cells[3].Value.ToString();
              Txt_File_Cat.Text = CurrentRow.Cells[4].Value.ToString();
              Txt_File_Dcf.Text = CurrentRow.Cells[5].Value.ToString();
              Txt_File_WBS.Text = CurrentRow.Cells[6].Value.ToString();
            }
            catch { }
          }
        }
        catch { }
      }
    }

    /// <summary>
    /// Picks an existing listino file for the current row. A choice equal to the computo path in
    /// Txt_File_Dcf, ignoring case, is refused with message 3075, and the listino cell and box are
    /// cleared.
    /// </summary>
    private void BtnFileDcf_Listino_Click(object sender, EventArgs e)
    {
      if (Griglia_Configurazioni.RowCount > 0)
      {
        string newDatiDcfListino = Txt_File_Dcf_Listino.Text.Trim();
        string PercorsoDati = "";
        string PercorsoDatiFile = "";

        try
        {
          PercorsoDati = Path.GetDirectoryName(newDatiDcfListino);
        }
        catch { }
        try
        {
          PercorsoDatiFile = Path.GetFileName(newDatiDcfListino);
        }
        catch { }

        try
        {
          ApriFile.DefaultExt = "Dcf";
          ApriFile.Filter = cl.Str(3056);
          ApriFile.Title = cl.Str(3057);
          ApriFile.InitialDirectory = PercorsoDati;
          ApriFile.FileName = PercorsoDatiFile;
          ApriFile.AddExtension = false;
          ApriFile.CheckFileExists = true;
          ApriFile.CheckPathExists = true;
          ApriFile.Multiselect = false;
          ApriFile.ShowHelp = false;
          ApriFile.SupportMultiDottedExtensions = true;

          if (ApriFile.ShowDialog() == DialogResult.OK)
          {
            string newFileDCFListino = ApriFile.FileName.Trim();

            if (newFileDCFListino == "")
              return;

            DataGridViewRow CurrentRow = Griglia_Configurazioni.CurrentRow;

            if (Txt_File_Dcf.Text.ToUpper() == newFileDCFListino.ToUpper())
            {
              MessageBox.Show(this, cl.Str(3075).ToLower().Replace("dcf", Estensione_File), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
              CurrentRow.Cells[2].Value = "";
              Txt_File_Dcf_Listino.Text = "";
              return;
            }

            try
            {
              CurrentRow.Cells[2].Value = newFileDCFListino;
              Txt_File_Dcf_Listino.Text = newFileDCFListino;
            }
            catch { }
          }
        }
        catch { }
      }
    }

    /// <summary>
    /// Picks the RRF path of the current row through the save dialog, seeded from the current text,
    /// so either a new or an existing file can be named. The row index is taken before the scan
    /// moves the selection. The row is then reselected, the new path stored in column 3, and all
    /// six boxes refreshed.
    /// </summary>
    private void BtnFileRrf_Click(object sender, EventArgs e)
    {
      if (Griglia_Configurazioni.RowCount > 0)
      {
        string PercorsoDati = "";
        string PercorsoDatiFile = "";
        string newDatiRrf = Txt_File_Rrf.Text.Trim();

        try
        {
          PercorsoDati = Path.GetDirectoryName(newDatiRrf);
        }
        catch { }
        try
        {
          PercorsoDatiFile = Path.GetFileName(newDatiRrf);
        }
        catch { }

        try
        {
          SalvaFile.InitialDirectory = PercorsoDati;
          SalvaFile.FileName = PercorsoDatiFile;
          SalvaFile.AddExtension = false;
          SalvaFile.CheckFileExists = false;
          SalvaFile.CheckPathExists = true;
          SalvaFile.DefaultExt = "Rrf";
          SalvaFile.Filter = cl.Str(3058);
          SalvaFile.ShowHelp = false;
          SalvaFile.CreatePrompt = false;
          SalvaFile.OverwritePrompt = false;
          SalvaFile.RestoreDirectory = true;
          SalvaFile.ValidateNames = true;
          SalvaFile.SupportMultiDottedExtensions = true;
          SalvaFile.Title = cl.Str(3059);
          if (SalvaFile.ShowDialog() == DialogResult.OK)
          {
            string newFileRrf = SalvaFile.FileName.Trim();

            if (newFileRrf == "")
              return;

            int RigaCorrente = Griglia_Configurazioni.CurrentRow.Index;

            Verifica_Assegnazioni_di_piu_rrf(newFileRrf, RigaCorrente);

            try
            {
              Seleziona_Riga_Id(RigaCorrente);

              DataGridViewRow CurrentRow = Griglia_Configurazioni.CurrentRow;

              CurrentRow.Cells[3].Value = newFileRrf;

              Txt_File_Rvt.Text = CurrentRow.Cells[1].Value.ToString();
              Txt_File_Dcf_Listino.Text = CurrentRow.Cells[2].Value.ToString();
              Txt_File_Rrf.Text = CurrentRow.Cells[3].Value.ToString();
              Txt_File_Cat.Text = CurrentRow.Cells[4].Value.ToString();
              Txt_File_Dcf.Text = CurrentRow.Cells[5].Value.ToString();
              Txt_File_WBS.Text = CurrentRow.Cells[6].Value.ToString();
            }
            catch { }
          }
        }
        catch { }
      }
    }

    /// <summary>
    /// Same flow as the RRF handler, applied to the CAT archive: it writes column 4 and uses filter
    /// 3060.
    /// </summary>
    private void BtnFileCat_Click(object sender, EventArgs e)
    {
      if (Griglia_Configurazioni.RowCount > 0)
      {
        string PercorsoDati = "";
        string PercorsoDatiFile = "";
        string newDatiCat = Txt_File_Cat.Text.Trim();

        try
        {
          PercorsoDati = Path.GetDirectoryName(newDatiCat);
        }
        catch { }
        try
        {
          PercorsoDatiFile = Path.GetFileName(newDatiCat);
        }
        catch { }

        try
        {
          SalvaFile.InitialDirectory = PercorsoDati;
          SalvaFile.FileName = PercorsoDatiFile;
          SalvaFile.AddExtension = false;
          SalvaFile.CheckFileExists = false;
          SalvaFile.CheckPathExists = true;
          SalvaFile.DefaultExt = "Cat";
          SalvaFile.Filter = cl.Str(3060);
          SalvaFile.ShowHelp = false;
          SalvaFile.CreatePrompt = false;
          SalvaFile.OverwritePrompt = false;
          SalvaFile.RestoreDirectory = true;
          SalvaFile.ValidateNames = true;
          SalvaFile.SupportMultiDottedExtensions = true;
          SalvaFile.Title = cl.Str(3061);
          if (SalvaFile.ShowDialog() == DialogResult.OK)
          {
            string newFileCat = SalvaFile.FileName.Trim();

            if (newFileCat == "")
              return;

            int RigaCorrente = Griglia_Configurazioni.CurrentRow.Index;

            Verifica_Assegnazioni_di_piu_cat(newFileCat, RigaCorrente);

            try
            {
              Seleziona_Riga_Id(RigaCorrente);

              DataGridViewRow CurrentRow = Griglia_Configurazioni.CurrentRow;

              CurrentRow.Cells[4].Value = newFileCat;

              Txt_File_Rvt.Text = CurrentRow.Cells[1].Value.ToString();
              Txt_File_Dcf_Listino.Text = CurrentRow.Cells[2].Value.ToString();
              Txt_File_Rrf.Text = CurrentRow.Cells[3].Value.ToString();
              Txt_File_Cat.Text = CurrentRow.Cells[4].Value.ToString();
              Txt_File_Dcf.Text = CurrentRow.Cells[5].Value.ToString();
              Txt_File_WBS.Text = CurrentRow.Cells[6].Value.ToString();
            }
            catch { }
          }
        }
        catch { }
      }
    }

    /// <summary>
    /// Picks the computo path for column 5. Unlike the other save dialogs, OverwritePrompt is on,
    /// so choosing an existing file asks for confirmation. A path equal to the listino, ignoring
    /// case, is refused with message 3076, and the computo cell and box are cleared.
    /// </summary>
    private void BtnFileDcf_Click(object sender, EventArgs e)
    {
      if (Griglia_Configurazioni.RowCount > 0)
      {
        string PercorsoDati = "";
        string PercorsoDatiFile = "";
        string newDatiDcf = Txt_File_Dcf.Text.Trim();

        try
        {
          PercorsoDati = Path.GetDirectoryName(newDatiDcf);
        }
        catch { }
        try
        {
          PercorsoDatiFile = Path.GetFileName(newDatiDcf);
        }
        catch { }

        try
        {
          SalvaFile.DefaultExt = "Dcf";
          SalvaFile.Filter = cl.Str(3062);
          SalvaFile.Title = cl.Str(3063);
          SalvaFile.InitialDirectory = PercorsoDati;
          SalvaFile.FileName = PercorsoDatiFile;
          SalvaFile.AddExtension = false;
          SalvaFile.CheckFileExists = false;
          SalvaFile.CheckPathExists = true;
          SalvaFile.ShowHelp = false;
          SalvaFile.CreatePrompt = false;
          SalvaFile.OverwritePrompt = true;
          SalvaFile.RestoreDirectory = true;
          SalvaFile.ValidateNames = true;
          SalvaFile.SupportMultiDottedExtensions = true;
          if (SalvaFile.ShowDialog() == DialogResult.OK)
          {
            string newFileDCF = SalvaFile.FileName.Trim();

            if (newFileDCF == "")
              return;

            DataGridViewRow CurrentRow = Griglia_Configurazioni.CurrentRow;

            if (newFileDCF.ToUpper() == Txt_File_Dcf_Listino.Text.ToUpper())
            {
              MessageBox.Show(this, cl.Str(3076).ToLower().Replace("dcf", Estensione_File), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
              CurrentRow.Cells[5].Value = "";
              Txt_File_Dcf.Text = "";
              return;
            }

            // The index is captured before the scan moves the selection, so the row can be
            // reselected afterwards.
            int RigaCorrente = Griglia_Configurazioni.CurrentRow.Index;

            Verifica_Assegnazioni_di_piu_computi(newFileDCF, RigaCorrente);

            try
            {
              Seleziona_Riga_Id(RigaCorrente);

              CurrentRow = Griglia_Configurazioni.CurrentRow;

              CurrentRow.Cells[5].Value = newFileDCF;

              Txt_File_Rvt.Text = CurrentRow.Cells[1].Value.ToString();
              Txt_File_Dcf_Listino.Text = CurrentRow.Cells[2].Value.ToString();
              Txt_File_Rrf.Text = CurrentRow.Cells[3].Value.ToString();
              Txt_File_Cat.Text = CurrentRow.Cells[4].Value.ToString();
              Txt_File_Dcf.Text = CurrentRow.Cells[5].Value.ToString();
              Txt_File_WBS.Text = CurrentRow.Cells[6].Value.ToString();
            }
            catch { }
          }
        }
        catch { }
      }
    }

    /// <summary>
    /// Same flow as the RRF handler, applied to the WBS file: it writes column 6 and uses filter
    /// 3065.
    /// </summary>
    private void BtnFileWBS_Click(object sender, EventArgs e)
    {
      if (Griglia_Configurazioni.RowCount > 0)
      {
        string PercorsoDati = "";
        string PercorsoDatiFile = "";
        string newDatiWbs = Txt_File_WBS.Text.Trim();

        try
        {
          PercorsoDati = Path.GetDirectoryName(newDatiWbs);
        }
        catch { }
        try
        {
          PercorsoDatiFile = Path.GetFileName(newDatiWbs);
        }
        catch { }

        try
        {
          SalvaFile.InitialDirectory = PercorsoDati;
          SalvaFile.FileName = PercorsoDatiFile;
          SalvaFile.AddExtension = false;
          SalvaFile.CheckFileExists = false;
          SalvaFile.CheckPathExists = true;
          SalvaFile.DefaultExt = "Wbs";
          SalvaFile.Filter = cl.Str(3065);
          SalvaFile.ShowHelp = false;
          SalvaFile.CreatePrompt = false;
          SalvaFile.OverwritePrompt = false;
          SalvaFile.RestoreDirectory = true;
          SalvaFile.ValidateNames = true;
          SalvaFile.SupportMultiDottedExtensions = true;
          SalvaFile.Title = cl.Str(3066);
          if (SalvaFile.ShowDialog() == DialogResult.OK)
          {
            string newFileWbs = SalvaFile.FileName.Trim();

            if (newFileWbs == "")
              return;

            int RigaCorrente = Griglia_Configurazioni.CurrentRow.Index;

            Verifica_Assegnazioni_di_piu_wbs(newFileWbs, RigaCorrente);

            try
            {
              Seleziona_Riga_Id(RigaCorrente);

              DataGridViewRow CurrentRow = Griglia_Configurazioni.CurrentRow;

              CurrentRow.Cells[6].Value = newFileWbs;

              Txt_File_Rvt.Text = CurrentRow.Cells[1].Value.ToString();
              Txt_File_Dcf_Listino.Text = CurrentRow.Cells[2].Value.ToString();
              Txt_File_Rrf.Text = CurrentRow.Cells[3].Value.ToString();
              Txt_File_Cat.Text = CurrentRow.Cells[4].Value.ToString();
              Txt_File_Dcf.Text = CurrentRow.Cells[5].Value.ToString();
              Txt_File_WBS.Text = CurrentRow.Cells[6].Value.ToString();
            }
            catch { }
          }
        }
        catch { }
      }
    }

    /// <summary>
    /// After confirmation, with No as the default, writes every row to the configuration file, or
    /// deletes the file when the grid is empty. It then passes the CAT text box to
    /// RRD.VerificaPresenzaFileCat. Because the button's DialogResult is OK, a modal form closes
    /// after this handler whether or not the user confirmed.
    /// </summary>
    private void Btn_Salva_Modifiche_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show(this,
                          cl.Str(3077),
                          cl.Str(101),
                          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
      {
        try
        {
          int Numero_Config = Griglia_Configurazioni.Rows.Count;
          string source = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud - Configurazioni Percorsi.xml";
          if (Numero_Config > 0)
          {
            int Num = 0;
            // An empty path in columns 1 to 5 only raises warning 3078; saving goes ahead anyway.
            // The WBS column is optional and is not checked. A null cell makes ToString throw; the
            // empty catch swallows it, which ends the check early.
            bool Percorsi_Contenuti = true;
            try
            {
              for (Num = 0; Num < Numero_Config; Num++)
              {
                // Setting the current cell on each pass moves the selection through every row,
                // firing SelectionChanged, and leaves the last row selected.
                Griglia_Configurazioni.CurrentCell = Griglia_Configurazioni[1, Num];
                var NumRow = Convert.ToInt32(Griglia_Configurazioni.CurrentRow.Index.ToString());
                if (Griglia_Configurazioni.Rows[NumRow].Cells[1].Value.ToString().Trim() == "")
                  Percorsi_Contenuti = false;
                if (Griglia_Configurazioni.Rows[NumRow].Cells[2].Value.ToString().Trim() == "")
                  Percorsi_Contenuti = false;
                if (Griglia_Configurazioni.Rows[NumRow].Cells[3].Value.ToString().Trim() == "")
                  Percorsi_Contenuti = false;
                if (Griglia_Configurazioni.Rows[NumRow].Cells[4].Value.ToString().Trim() == "")
                  Percorsi_Contenuti = false;
                if (Griglia_Configurazioni.Rows[NumRow].Cells[5].Value.ToString().Trim() == "")
                  Percorsi_Contenuti = false;
              }
            }
            catch { }
            if (!Percorsi_Contenuti)
              MessageBox.Show(this, cl.Str(3078), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);

            Num = 0;
            try
            {
              // The writer replaces the file contents. Each value is wrapped in double quotes, and
              // each element sits on its own line in the order the loader expects. The loader
              // strips exactly one character on each side of a value, so changing the quoting or
              // the order here breaks reading.
              StreamWriter streamWriter = new StreamWriter(source);
              streamWriter.WriteLine("<Computi_in_Cloud>");
              streamWriter.WriteLine("\t<Percorsi_Configurati>");
              for (Num = 0; Num < Numero_Config; Num++)
              {
                Griglia_Configurazioni.CurrentCell = Griglia_Configurazioni[1, Num];
                var NumRow = Convert.ToInt32(Griglia_Configurazioni.CurrentRow.Index.ToString());
                // Ids are written as Num + 1, so the file is numbered 1 to n even when removals
                // left gaps in the grid's Id column.
                streamWriter.WriteLine("\t\t<ProgRiga Id=\"" + (Num + 1).ToString() + "\">");
                streamWriter.WriteLine("\t\t\t<Progetto_Revit>\"" + Griglia_Configurazioni.Rows[NumRow].Cells[1].Value.ToString() +
                                       "\"</Progetto_Revit>");
                streamWriter.WriteLine("\t\t\t<Listino_CIC>\"" + Griglia_Configurazioni.Rows[NumRow].Cells[2].Value.ToString() +
                                       "\"</Listino_CIC>");
                streamWriter.WriteLine("\t\t\t<Associazioni_CIC>\"" + Griglia_Configurazioni.Rows[NumRow].Cells[3].Value.ToString() +
                                       "\"</Associazioni_CIC>");
                streamWriter.WriteLine("\t\t\t<Categorie_CIC>\"" + Griglia_Configurazioni.Rows[NumRow].Cells[4].Value.ToString() +
                                       "\"</Categorie_CIC>");
                streamWriter.WriteLine("\t\t\t<Computo_CIC>\"" + Griglia_Configurazioni.Rows[NumRow].Cells[5].Value.ToString() +
                                       "\"</Computo_CIC>");
                streamWriter.WriteLine("\t\t\t<Struttura_WBS>\"" + Griglia_Configurazioni.Rows[NumRow].Cells[6].Value.ToString() +
                                       "\"</Struttura_WBS>");
                streamWriter.WriteLine("\t\t</ProgRiga>");
              }
              streamWriter.WriteLine("\t</Percorsi_Configurati>");
              streamWriter.WriteLine("</Computi_in_Cloud>");
              streamWriter.Close();
              streamWriter.Dispose();
            }
            catch (Exception ex)
            {
              MessageBox.Show(this, cl.Str(3079) + Environment.NewLine + Environment.NewLine + "File: " + source +
                              Environment.NewLine + Environment.NewLine + cl.Str(3080) + ex.ToString() + ")", cl.Str(100),
                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
          }
          else if (File.Exists(source))
          {
            try
            {
              File.Delete(source);

              Btn_File_Dcf.Enabled = false;
              Btn_File_Dcf_Listino.Enabled = false;
              Btn_File_Rrf.Enabled = false;
              Btn_File_Rvt.Enabled = false;
              Btn_File_WBS.Enabled = false;
              Btn_Rimuovi_Configurazione.Enabled = false;
            }
            catch
            {
              MessageBox.Show(this, cl.Str(3081) + source + Environment.NewLine + Environment.NewLine + cl.Str(3082) + ")", cl.Str(100),
                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
          }
          // Runs after either branch. After writing, the loop has left the last row selected, so
          // Txt_File_Cat holds that row's CAT path; when the grid is empty the text is empty.
          KernelDichiarazioni.RRD.VerificaPresenzaFileCat(Txt_File_Cat.Text.Trim());
        }
        catch (Exception ex)
        {
          MessageBox.Show(this, cl.Str(3083) + Environment.NewLine + Environment.NewLine + cl.Str(3084) + ex.ToString() + ")",
                          cl.Str(100),
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Hand);
        }
      }
    }

    private bool Verifica_File_Aperto(string NomeProgettoRvt, string Estensione)
    {
      try
      {
        foreach (Autodesk.Revit.DB.Document Doc in KernelDichiarazioni.RRD.IstanzaRevit.Application.Application.Documents)
        {
          string Puri_NomeFile = Doc.PathName;
          if (NomeProgettoRvt.ToLower().Trim().Contains(Puri_NomeFile.ToLower().Trim()))
            return true;
          Puri_NomeFile = Doc.Title + "." + Estensione;
          if (NomeProgettoRvt.ToLower().Trim().Contains(Puri_NomeFile.ToLower().Trim()))
            return true;
        }
      }
      catch { }
      return false;
    }

    /// <summary>
    /// Drops TopMost while the modal help form is open, so this window does not cover it, then
    /// restores it.
    /// </summary>
    private void Btn_Info_Click(object sender, EventArgs e)
    {
      TopMost = false;
      License_Manager.Form_Messaggi Frm = new License_Manager.Form_Messaggi("PersonalizzazionePercorsi", false);
      Frm.ShowDialog();
      TopMost = true;
    }

    /// <summary>
    /// Duplicates the selected row under a new Revit file. The other five paths are copied from the
    /// selected row, and only the Revit path is asked for. An empty grid shows a message and
    /// returns. A Revit path already present in any row, matched exactly and case-sensitively,
    /// shows messages 3069 and 3070 and adds nothing.
    /// </summary>
    private void Btn_Copia_Click(object sender, EventArgs e)
    {
      if (Griglia_Configurazioni.Rows.Count == 0)
      {
        MessageBox.Show("Non esiste alcuna configurazione in tabella da copiare.", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      // FullRowSelect with MultiSelect off allows at most one selected row, and index 0 is that
      // row.
      var NumRow = Griglia_Configurazioni.SelectedRows[0].Index;
      string DatiRVT = Griglia_Configurazioni.Rows[NumRow].Cells[1].Value.ToString().Trim();
      string DatiDCF_Listino = Griglia_Configurazioni.Rows[NumRow].Cells[2].Value.ToString().Trim();
      string DatiRRF = Griglia_Configurazioni.Rows[NumRow].Cells[3].Value.ToString().Trim();
      string Categorie_CIC = Griglia_Configurazioni.Rows[NumRow].Cells[4].Value.ToString().Trim();
      string Computo_CIC = Griglia_Configurazioni.Rows[NumRow].Cells[5].Value.ToString().Trim();
      string Struttura_WBS = Griglia_Configurazioni.Rows[NumRow].Cells[6].Value.ToString().Trim();

      // The dialog is seeded with the source row's Revit path, used as both folder and name.
      ApriFile.InitialDirectory = DatiRVT;
      ApriFile.FileName = DatiRVT;
      ApriFile.AddExtension = false;
      ApriFile.CheckFileExists = true;
      ApriFile.CheckPathExists = true;
      ApriFile.DefaultExt = "Rvt";
      ApriFile.Filter = cl.Str(3054);
      ApriFile.Multiselect = false;
      ApriFile.ShowHelp = false;
      ApriFile.SupportMultiDottedExtensions = true;
      if (KernelDichiarazioni.RRD.Revit.VerRevit != "2018")
      {
        if (!KernelDichiarazioni.RRD.Revit.Doc.IsModelInCloud)
          MessageBox.Show("Attenzione!" + "\n\n" +
                          "Qualora si stia configurando un progetto 'Revit' sincronizzato con un file 'Centrale', 'Condiviso' o 'Federato' selezionare " +
                          "ESCLUSIVAMENTE il file 'Revit' locale che di default è posizionato nella cartella documenti dell'utente Windows attivo con " +
                          "il nome del progetto nel prefisso e il nome dell'account Autodesk nel suffisso.\n\nFare attenzione a NON selezionare il " +
                          "file 'Centrale', 'Federato' e 'Condiviso' archiviato sul server.", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      else
        MessageBox.Show("Attenzione!" + "\n\n" +
                        "Qualora si stia configurando un progetto 'Revit' sincronizzato con un file 'Centrale', 'Condiviso' o 'Federato' selezionare " +
                        "ESCLUSIVAMENTE il file 'Revit' locale che di default è posizionato nella cartella documenti dell'utente Windows attivo con " +
                        "il nome del progetto nel prefisso e il nome dell'account Autodesk nel suffisso.\n\nFare attenzione a NON selezionare il " +
                        "file 'Centrale', 'Federato' e 'Condiviso' archiviato sul server.", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
      ApriFile.Title = cl.Str(3054);
      if (ApriFile.ShowDialog() == DialogResult.OK)
      {
        string newFileRvt1 = ApriFile.FileName.Trim();

        if (newFileRvt1 == "")
          return;

        var Numero_Elementi = Griglia_Configurazioni.RowCount;
        int i = 0;
        bool Esiste = false;

        // Unlike Verifica_Duplicati, this scan reads the cells directly and leaves the selection
        // untouched. No row is skipped, so choosing the source row's own file also counts as a
        // duplicate.
        for (i = 0; i < Numero_Elementi; i++)
        {
          if (Griglia_Configurazioni.Rows[i].Cells[1].Value.ToString() == newFileRvt1)
          {
            Esiste = true;
            i = Numero_Elementi;

            MessageBox.Show(this, cl.Str(3069) + Environment.NewLine + Environment.NewLine + newFileRvt1 +
                              Environment.NewLine + Environment.NewLine + cl.Str(3070),
                        cl.Str(100),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        }

        if (Esiste)
          return;

        // The new row goes last with Id equal to its one-based position, becomes current, and the
        // text boxes are refreshed before the confirmation message.
        Griglia_Configurazioni.Rows.Add();
        i = Griglia_Configurazioni.Rows.Count - 1;
        Griglia_Configurazioni[0, i].Value = i + 1;
        Griglia_Configurazioni[1, i].Value = newFileRvt1;
        Griglia_Configurazioni[2, i].Value = DatiDCF_Listino;
        Griglia_Configurazioni[3, i].Value = DatiRRF;
        Griglia_Configurazioni[4, i].Value = Categorie_CIC;
        Griglia_Configurazioni[5, i].Value = Computo_CIC;
        Griglia_Configurazioni[6, i].Value = Struttura_WBS;
        Griglia_Configurazioni.CurrentCell = Griglia_Configurazioni[1, i];
        Aggiorna_Controlli();
        MessageBox.Show(this, cl.Str(3069) + Environment.NewLine + Environment.NewLine + newFileRvt1 +
                              Environment.NewLine + Environment.NewLine + "è stato configurato e tutti i " +
                              "riferimenti esistenti sono stati copiati in esso!\n\nImportante\n\nEssi potranno essere riconfigurati, personalizzati ed aggiornati nel tempo per " +
                              "mezzo delle icone '•••' alla destra di ciascun campo.", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    /// <summary>
    /// Disposes the container that owns the tooltip before the base form releases its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls at designer coordinates for a 1174 x 366 client area and wires the Load,
    /// Scroll, SelectionChanged, Resize and Click handlers. The grid gets no columns here, and the
    /// per-field buttons and the remove button start disabled. Most captions and tooltips set here
    /// are later overwritten in the constructor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      DataGridViewCellStyle StileIntestazioniColonne = new DataGridViewCellStyle();
      DataGridViewCellStyle StileIntestazioniRighe = new DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Percorsi_File_Condivisi));
      Btn_Rimuovi_Configurazione = new Button();
      Griglia_Configurazioni = new DataGridView();
      Btn_Salva = new Button();
      Btn_Aggiungi_Configurazione = new Button();
      toolTip1 = new ToolTip(components);
      Btn_File_Rvt = new Button();
      Txt_File_Rvt = new TextBox();
      Btn_File_Rrf = new Button();
      Txt_File_Rrf = new TextBox();
      Btn_File_Dcf = new Button();
      Txt_File_Dcf = new TextBox();
      Btn_File_Dcf_Listino = new Button();
      Txt_File_Dcf_Listino = new TextBox();
      Btn_File_Cat = new Button();
      Txt_File_Cat = new TextBox();
      Btn_File_WBS = new Button();
      Txt_File_WBS = new TextBox();
      Btn_Esci = new Button();
      Btn_Info = new Button();
      Btn_Copia = new Button();
      LineaOrizzontale2 = new GroupBox();
      LineaOrizzontale1 = new GroupBox();
      Lbl_File_Rvt = new Label();
      Lbl_File_Rrf = new Label();
      Lbl_File_Dcf = new Label();
      ApriFile = new OpenFileDialog();
      SalvaFile = new SaveFileDialog();
      Lbl_File_Dcf_Listino = new Label();
      Lbl_File_Cat = new Label();
      Lbl_File_WBS = new Label();
      ((System.ComponentModel.ISupportInitialize)Griglia_Configurazioni).BeginInit();
      SuspendLayout();
      // 
      // Btn_Rimuovi_Configurazione
      // 
      Btn_Rimuovi_Configurazione.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      Btn_Rimuovi_Configurazione.BackColor = Color.Transparent;
      Btn_Rimuovi_Configurazione.BackgroundImage = Properties.Resources.ArIeTe_x_BIM___Sottrai_HQ;
      Btn_Rimuovi_Configurazione.BackgroundImageLayout = ImageLayout.Stretch;
      Btn_Rimuovi_Configurazione.Enabled = false;
      Btn_Rimuovi_Configurazione.ForeColor = SystemColors.ControlText;
      Btn_Rimuovi_Configurazione.Location = new Point(46, 328);
      Btn_Rimuovi_Configurazione.Margin = new Padding(0);
      Btn_Rimuovi_Configurazione.Name = "Btn_Rimuovi_Configurazione";
      Btn_Rimuovi_Configurazione.Size = new Size(28, 31);
      Btn_Rimuovi_Configurazione.TabIndex = 21;
      toolTip1.SetToolTip(Btn_Rimuovi_Configurazione, "Rimuove l'associazione selezionata");
      Btn_Rimuovi_Configurazione.UseVisualStyleBackColor = false;
      Btn_Rimuovi_Configurazione.Click += new EventHandler(Btn_Rimuovi_Configurazione_Click);
      // 
      // Griglia_Configurazioni
      // 
      Griglia_Configurazioni.AllowUserToAddRows = false;
      Griglia_Configurazioni.AllowUserToDeleteRows = false;
      Griglia_Configurazioni.AllowUserToOrderColumns = true;
      Griglia_Configurazioni.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      Griglia_Configurazioni.BorderStyle = BorderStyle.Fixed3D;
      StileIntestazioniColonne.Alignment = DataGridViewContentAlignment.MiddleCenter;
      StileIntestazioniColonne.BackColor = SystemColors.Control;
      StileIntestazioniColonne.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      StileIntestazioniColonne.ForeColor = SystemColors.WindowText;
      StileIntestazioniColonne.SelectionBackColor = SystemColors.Highlight;
      StileIntestazioniColonne.SelectionForeColor = SystemColors.HighlightText;
      StileIntestazioniColonne.WrapMode = DataGridViewTriState.True;
      Griglia_Configurazioni.ColumnHeadersDefaultCellStyle = StileIntestazioniColonne;
      Griglia_Configurazioni.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      Griglia_Configurazioni.Location = new Point(9, 10);
      Griglia_Configurazioni.Margin = new Padding(2);
      Griglia_Configurazioni.MultiSelect = false;
      Griglia_Configurazioni.Name = "Griglia_Configurazioni";
      StileIntestazioniRighe.Alignment = DataGridViewContentAlignment.MiddleCenter;
      StileIntestazioniRighe.BackColor = SystemColors.Control;
      StileIntestazioniRighe.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      StileIntestazioniRighe.ForeColor = SystemColors.WindowText;
      StileIntestazioniRighe.SelectionBackColor = SystemColors.Highlight;
      StileIntestazioniRighe.SelectionForeColor = SystemColors.HighlightText;
      StileIntestazioniRighe.WrapMode = DataGridViewTriState.True;
      Griglia_Configurazioni.RowHeadersDefaultCellStyle = StileIntestazioniRighe;
      Griglia_Configurazioni.RowHeadersWidth = 20;
      Griglia_Configurazioni.RowTemplate.Height = 18;
      Griglia_Configurazioni.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      Griglia_Configurazioni.Size = new Size(1148, 171);
      Griglia_Configurazioni.TabIndex = 1;
      toolTip1.SetToolTip(Griglia_Configurazioni, "Elenco delle associazioni configurate");
      Griglia_Configurazioni.Scroll += new ScrollEventHandler(GrigliaConfigurazioni_Scroll);
      Griglia_Configurazioni.SelectionChanged += new EventHandler(GrigliaConfigurazioni_SelectionChanged);
      Griglia_Configurazioni.Resize += new EventHandler(GrigliaConfigurazioni_Resize);
      // 
      // Btn_Salva
      // 
      Btn_Salva.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      Btn_Salva.BackColor = Color.Transparent;
      Btn_Salva.BackgroundImage = Properties.Resources.ArIeTe_x_BIM___Ok;
      Btn_Salva.BackgroundImageLayout = ImageLayout.Stretch;
      Btn_Salva.DialogResult = DialogResult.OK;
      Btn_Salva.FlatStyle = FlatStyle.Popup;
      Btn_Salva.ForeColor = SystemColors.ControlText;
      Btn_Salva.Location = new Point(1131, 330);
      Btn_Salva.Margin = new Padding(2);
      Btn_Salva.Name = "Btn_Salva";
      Btn_Salva.Size = new Size(27, 29);
      Btn_Salva.TabIndex = 0;
      toolTip1.SetToolTip(Btn_Salva, "Esce da questa finestra di dialogo");
      Btn_Salva.UseVisualStyleBackColor = false;
      Btn_Salva.Click += new EventHandler(Btn_Salva_Modifiche_Click);
      // 
      // Btn_Aggiungi_Configurazione
      // 
      Btn_Aggiungi_Configurazione.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      Btn_Aggiungi_Configurazione.BackColor = Color.Transparent;
      Btn_Aggiungi_Configurazione.BackgroundImage = Properties.Resources.ArIeTe_x_BIM___Aggiungi_HQ;
      Btn_Aggiungi_Configurazione.BackgroundImageLayout = ImageLayout.Stretch;
      Btn_Aggiungi_Configurazione.ForeColor = SystemColors.ControlText;
      Btn_Aggiungi_Configurazione.Location = new Point(9, 328);
      Btn_Aggiungi_Configurazione.Margin = new Padding(0);
      Btn_Aggiungi_Configurazione.Name = "Btn_Aggiungi_Configurazione";
      Btn_Aggiungi_Configurazione.Size = new Size(28, 31);
      Btn_Aggiungi_Configurazione.TabIndex = 20;
      toolTip1.SetToolTip(Btn_Aggiungi_Configurazione, "Aggiunge una nuova associazione");
      Btn_Aggiungi_Configurazione.UseVisualStyleBackColor = false;
      Btn_Aggiungi_Configurazione.Click += new EventHandler(Btn_Aggiungi_Configurazione_Click);
      // 
      // Btn_File_Rvt
      // 
      Btn_File_Rvt.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      Btn_File_Rvt.Enabled = false;
      Btn_File_Rvt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
      Btn_File_Rvt.Location = new Point(1126, 193);
      Btn_File_Rvt.Margin = new Padding(2);
      Btn_File_Rvt.Name = "Btn_File_Rvt";
      Btn_File_Rvt.Size = new Size(28, 15);
      Btn_File_Rvt.TabIndex = 4;
      Btn_File_Rvt.Text = "•••";
      toolTip1.SetToolTip(Btn_File_Rvt, "Consente la selezione del percorso del file di progetto Revit di cui personalizzare i percorsi associati ad esso");
      Btn_File_Rvt.Click += new EventHandler(BtnFileRvt_Click);
      // 
      // Txt_File_Rvt
      // 
      Txt_File_Rvt.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      Txt_File_Rvt.BorderStyle = BorderStyle.FixedSingle;
      Txt_File_Rvt.Location = new Point(490, 192);
      Txt_File_Rvt.Margin = new Padding(2);
      Txt_File_Rvt.Name = "Txt_File_Rvt";
      Txt_File_Rvt.ReadOnly = true;
      Txt_File_Rvt.Size = new Size(665, 20);
      Txt_File_Rvt.TabIndex = 3;
      toolTip1.SetToolTip(Txt_File_Rvt, "Percorso del file di progetto (RVT) Revit a cui associare i percorsi condivisi");
      // 
      // Btn_File_Rrf
      // 
      Btn_File_Rrf.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      Btn_File_Rrf.Enabled = false;
      Btn_File_Rrf.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
      Btn_File_Rrf.Location = new Point(1126, 235);
      Btn_File_Rrf.Margin = new Padding(2);
      Btn_File_Rrf.Name = "Btn_File_Rrf";
      Btn_File_Rrf.Size = new Size(28, 15);
      Btn_File_Rrf.TabIndex = 10;
      Btn_File_Rrf.Text = "•••";
      toolTip1.SetToolTip(Btn_File_Rrf, "Consente la selezione del percorso del file ArchVISION contenente le associazione delle misurazioni");
      Btn_File_Rrf.Click += new EventHandler(BtnFileRrf_Click);
      // 
      // Txt_File_Rrf
      // 
      Txt_File_Rrf.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      Txt_File_Rrf.BorderStyle = BorderStyle.FixedSingle;
      Txt_File_Rrf.Location = new Point(490, 234);
      Txt_File_Rrf.Margin = new Padding(2);
      Txt_File_Rrf.Name = "Txt_File_Rrf";
      Txt_File_Rrf.ReadOnly = true;
      Txt_File_Rrf.Size = new Size(665, 20);
      Txt_File_Rrf.TabIndex = 9;
      toolTip1.SetToolTip(Txt_File_Rrf, "Percorso del file ArchVISION (RRF) contenente le associazioni");
      // 
      // Btn_File_Dcf
      // 
      Btn_File_Dcf.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      Btn_File_Dcf.Enabled = false;
      Btn_File_Dcf.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
      Btn_File_Dcf.Location = new Point(1126, 277);
      Btn_File_Dcf.Margin = new Padding(2);
      Btn_File_Dcf.Name = "Btn_File_Dcf";
      Btn_File_Dcf.Size = new Size(28, 15);
      Btn_File_Dcf.TabIndex = 16;
      Btn_File_Dcf.Text = "•••";
      toolTip1.SetToolTip(Btn_File_Dcf, "Consente la selezione del percorso del file di computo generato");
      Btn_File_Dcf.Click += new EventHandler(BtnFileDcf_Click);
      // 
      // Txt_File_Dcf
      // 
      Txt_File_Dcf.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      Txt_File_Dcf.BorderStyle = BorderStyle.FixedSingle;
      Txt_File_Dcf.Location = new Point(490, 276);
      Txt_File_Dcf.Margin = new Padding(2);
      Txt_File_Dcf.Name = "Txt_File_Dcf";
      Txt_File_Dcf.ReadOnly = true;
      Txt_File_Dcf.Size = new Size(665, 20);
      Txt_File_Dcf.TabIndex = 15;
      toolTip1.SetToolTip(Txt_File_Dcf, "Percorso del file di computo generato o aggiornato");
      // 
      // Btn_File_Dcf_Listino
      // 
      Btn_File_Dcf_Listino.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      Btn_File_Dcf_Listino.Enabled = false;
      Btn_File_Dcf_Listino.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
      Btn_File_Dcf_Listino.Location = new Point(1126, 214);
      Btn_File_Dcf_Listino.Margin = new Padding(2);
      Btn_File_Dcf_Listino.Name = "Btn_File_Dcf_Listino";
      Btn_File_Dcf_Listino.Size = new Size(28, 15);
      Btn_File_Dcf_Listino.TabIndex = 7;
      Btn_File_Dcf_Listino.Text = "•••";
      toolTip1.SetToolTip(Btn_File_Dcf_Listino, "Consente la selezione del percorso del file di listino da aprire di default");
      Btn_File_Dcf_Listino.Click += new EventHandler(BtnFileDcf_Listino_Click);
      // 
      // Txt_File_Dcf_Listino
      // 
      Txt_File_Dcf_Listino.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      Txt_File_Dcf_Listino.BorderStyle = BorderStyle.FixedSingle;
      Txt_File_Dcf_Listino.Location = new Point(490, 213);
      Txt_File_Dcf_Listino.Margin = new Padding(2);
      Txt_File_Dcf_Listino.Name = "Txt_File_Dcf_Listino";
      Txt_File_Dcf_Listino.ReadOnly = true;
      Txt_File_Dcf_Listino.Size = new Size(665, 20);
      Txt_File_Dcf_Listino.TabIndex = 6;
      toolTip1.SetToolTip(Txt_File_Dcf_Listino, "Percorso del file del listino aperto di default all'apertura");
      // 
      // Btn_File_Cat
      // 
      Btn_File_Cat.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      Btn_File_Cat.Enabled = false;
      Btn_File_Cat.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
      Btn_File_Cat.Location = new Point(1126, 256);
      Btn_File_Cat.Margin = new Padding(2);
      Btn_File_Cat.Name = "Btn_File_Cat";
      Btn_File_Cat.Size = new Size(28, 15);
      Btn_File_Cat.TabIndex = 13;
      Btn_File_Cat.Text = "•••";
      toolTip1.SetToolTip(Btn_File_Cat, "Consente la selezione del percorso del file di computo generato");
      Btn_File_Cat.Click += new EventHandler(BtnFileCat_Click);
      // 
      // Txt_File_Cat
      // 
      Txt_File_Cat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      Txt_File_Cat.BorderStyle = BorderStyle.FixedSingle;
      Txt_File_Cat.Location = new Point(490, 255);
      Txt_File_Cat.Margin = new Padding(2);
      Txt_File_Cat.Name = "Txt_File_Cat";
      Txt_File_Cat.ReadOnly = true;
      Txt_File_Cat.Size = new Size(665, 20);
      Txt_File_Cat.TabIndex = 12;
      toolTip1.SetToolTip(Txt_File_Cat, "Percorso del file ArchVISION (CAT) contenente l'archivio delle Supercategorie, Categorie e Subcategorie");
      // 
      // Btn_File_WBS
      // 
      Btn_File_WBS.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      Btn_File_WBS.Enabled = false;
      Btn_File_WBS.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
      Btn_File_WBS.Location = new Point(1126, 298);
      Btn_File_WBS.Margin = new Padding(2);
      Btn_File_WBS.Name = "Btn_File_WBS";
      Btn_File_WBS.Size = new Size(28, 15);
      Btn_File_WBS.TabIndex = 19;
      Btn_File_WBS.Text = "•••";
      toolTip1.SetToolTip(Btn_File_WBS, "Consente la selezione del percorso del file contenente la struttura WBS");
      Btn_File_WBS.Click += new EventHandler(BtnFileWBS_Click);
      // 
      // Txt_File_WBS
      // 
      Txt_File_WBS.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      Txt_File_WBS.BorderStyle = BorderStyle.FixedSingle;
      Txt_File_WBS.Location = new Point(490, 297);
      Txt_File_WBS.Margin = new Padding(2);
      Txt_File_WBS.Name = "Txt_File_WBS";
      Txt_File_WBS.ReadOnly = true;
      Txt_File_WBS.Size = new Size(665, 20);
      Txt_File_WBS.TabIndex = 18;
      toolTip1.SetToolTip(Txt_File_WBS, "Percorso del file ArchVISION (WBS) contenente l'archivio della struttura WBS (Da configurare per utilizzare la tecnologia WBS Multilivello)");
      // 
      // Btn_Esci
      // 
      Btn_Esci.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      Btn_Esci.DialogResult = DialogResult.Cancel;
      Btn_Esci.Location = new Point(1058, 330);
      Btn_Esci.Margin = new Padding(2);
      Btn_Esci.Name = "Btn_Esci";
      Btn_Esci.Size = new Size(52, 29);
      Btn_Esci.TabIndex = 24;
      Btn_Esci.Text = "Esci";
      toolTip1.SetToolTip(Btn_Esci, " Esce dal dialogo ");
      // 
      // Btn_Info
      // 
      Btn_Info.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      Btn_Info.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
      Btn_Info.Location = new Point(214, 330);
      Btn_Info.Margin = new Padding(2);
      Btn_Info.Name = "Btn_Info";
      Btn_Info.Size = new Size(821, 29);
      Btn_Info.TabIndex = 23;
      Btn_Info.Text = " Importanti informazioni relative a questa funzionalità e sue possibili configurazioni ";
      toolTip1.SetToolTip(Btn_Info, " Illustra importanti informazioni relative a questa configurazione");
      Btn_Info.Click += new EventHandler(Btn_Info_Click);
      // 
      // Btn_Copia
      // 
      Btn_Copia.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      Btn_Copia.Location = new Point(92, 330);
      Btn_Copia.Margin = new Padding(2);
      Btn_Copia.Name = "Btn_Copia";
      Btn_Copia.Size = new Size(100, 29);
      Btn_Copia.TabIndex = 22;
      Btn_Copia.Text = "Copia";
      toolTip1.SetToolTip(Btn_Copia, " Esegue una copa della configurazione selezionata ");
      Btn_Copia.Click += new EventHandler(Btn_Copia_Click);
      // 
      // LineaOrizzontale2
      // 
      LineaOrizzontale2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      LineaOrizzontale2.Location = new Point(13, 320);
      LineaOrizzontale2.Margin = new Padding(2);
      LineaOrizzontale2.Name = "LineaOrizzontale2";
      LineaOrizzontale2.Padding = new Padding(2);
      LineaOrizzontale2.Size = new Size(1140, 2);
      LineaOrizzontale2.TabIndex = 154;
      LineaOrizzontale2.TabStop = false;
      // 
      // LineaOrizzontale1
      // 
      LineaOrizzontale1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      LineaOrizzontale1.Location = new Point(13, 187);
      LineaOrizzontale1.Margin = new Padding(2);
      LineaOrizzontale1.Name = "LineaOrizzontale1";
      LineaOrizzontale1.Padding = new Padding(2);
      LineaOrizzontale1.Size = new Size(1140, 2);
      LineaOrizzontale1.TabIndex = 155;
      LineaOrizzontale1.TabStop = false;
      // 
      // Lbl_File_Rvt
      // 
      Lbl_File_Rvt.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      Lbl_File_Rvt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
      Lbl_File_Rvt.Location = new Point(3, 195);
      Lbl_File_Rvt.Margin = new Padding(2, 0, 2, 0);
      Lbl_File_Rvt.Name = "Lbl_File_Rvt";
      Lbl_File_Rvt.Size = new Size(485, 17);
      Lbl_File_Rvt.TabIndex = 2;
      Lbl_File_Rvt.Text = "File del progetto Revit (RVT) di cui personalizzare i percorsi: (File principale)";
      Lbl_File_Rvt.TextAlign = ContentAlignment.MiddleRight;
      // 
      // Lbl_File_Rrf
      // 
      Lbl_File_Rrf.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      Lbl_File_Rrf.Location = new Point(3, 237);
      Lbl_File_Rrf.Margin = new Padding(2, 0, 2, 0);
      Lbl_File_Rrf.Name = "Lbl_File_Rrf";
      Lbl_File_Rrf.Size = new Size(485, 15);
      Lbl_File_Rrf.TabIndex = 8;
      Lbl_File_Rrf.Text = "File ArchVISION (RRF) contenente le misurazioni:";
      Lbl_File_Rrf.TextAlign = ContentAlignment.MiddleRight;
      // 
      // Lbl_File_Dcf
      // 
      Lbl_File_Dcf.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      Lbl_File_Dcf.Location = new Point(3, 278);
      Lbl_File_Dcf.Margin = new Padding(2, 0, 2, 0);
      Lbl_File_Dcf.Name = "Lbl_File_Dcf";
      Lbl_File_Dcf.Size = new Size(485, 15);
      Lbl_File_Dcf.TabIndex = 14;
      Lbl_File_Dcf.Text = "File contenente i computi generati ed aggiornati:";
      Lbl_File_Dcf.TextAlign = ContentAlignment.MiddleRight;
      // 
      // ApriFile
      // 
      ApriFile.FileName = "openFileDialog1";
      // 
      // Lbl_File_Dcf_Listino
      // 
      Lbl_File_Dcf_Listino.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      Lbl_File_Dcf_Listino.Location = new Point(3, 217);
      Lbl_File_Dcf_Listino.Margin = new Padding(2, 0, 2, 0);
      Lbl_File_Dcf_Listino.Name = "Lbl_File_Dcf_Listino";
      Lbl_File_Dcf_Listino.Size = new Size(485, 15);
      Lbl_File_Dcf_Listino.TabIndex = 5;
      Lbl_File_Dcf_Listino.Text = "File contenente i listini di riferimento:";
      Lbl_File_Dcf_Listino.TextAlign = ContentAlignment.MiddleRight;
      // 
      // Lbl_File_Cat
      // 
      Lbl_File_Cat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      Lbl_File_Cat.Location = new Point(3, 258);
      Lbl_File_Cat.Margin = new Padding(2, 0, 2, 0);
      Lbl_File_Cat.Name = "Lbl_File_Cat";
      Lbl_File_Cat.Size = new Size(485, 15);
      Lbl_File_Cat.TabIndex = 11;
      Lbl_File_Cat.Text = "File ArchVISION (CAT) contenente Supercategorie, Categorie e Subcategorie:";
      Lbl_File_Cat.TextAlign = ContentAlignment.MiddleRight;
      // 
      // Lbl_File_WBS
      // 
      Lbl_File_WBS.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      Lbl_File_WBS.Location = new Point(3, 298);
      Lbl_File_WBS.Margin = new Padding(2, 0, 2, 0);
      Lbl_File_WBS.Name = "Lbl_File_WBS";
      Lbl_File_WBS.Size = new Size(485, 15);
      Lbl_File_WBS.TabIndex = 17;
      Lbl_File_WBS.Text = "File ArchVISION (WBS) contenente la struttura WBS multilivello (Opzionale)";
      Lbl_File_WBS.TextAlign = ContentAlignment.MiddleRight;
      // 
      // Form_Percorsi_File_Condivisi
      // 
      AcceptButton = Btn_Salva;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = Btn_Esci;
      ClientSize = new Size(1174, 366);
      Controls.Add(Btn_Copia);
      Controls.Add(Btn_Info);
      Controls.Add(Griglia_Configurazioni);
      Controls.Add(Btn_Esci);
      Controls.Add(Lbl_File_WBS);
      Controls.Add(Btn_File_WBS);
      Controls.Add(Txt_File_WBS);
      Controls.Add(Lbl_File_Cat);
      Controls.Add(Btn_File_Cat);
      Controls.Add(Txt_File_Cat);
      Controls.Add(Lbl_File_Dcf_Listino);
      Controls.Add(Btn_File_Dcf_Listino);
      Controls.Add(Txt_File_Dcf_Listino);
      Controls.Add(Lbl_File_Dcf);
      Controls.Add(Lbl_File_Rrf);
      Controls.Add(Btn_File_Dcf);
      Controls.Add(Txt_File_Dcf);
      Controls.Add(Btn_File_Rrf);
      Controls.Add(Txt_File_Rrf);
      Controls.Add(Btn_File_Rvt);
      Controls.Add(Txt_File_Rvt);
      Controls.Add(LineaOrizzontale1);
      Controls.Add(LineaOrizzontale2);
      Controls.Add(Btn_Rimuovi_Configurazione);
      Controls.Add(Btn_Aggiungi_Configurazione);
      Controls.Add(Btn_Salva);
      Controls.Add(Lbl_File_Rvt);
      Icon = (Icon)resources.GetObject("$this.Icon");
      Margin = new Padding(2);
      MinimizeBox = false;
      MinimumSize = new Size(1190, 405);
      Name = "Form_Percorsi_File_Condivisi";
      Text = "Gestione dei percorsi condivisi alternativi a quelli di default";
      TopMost = true;
      Load += new EventHandler(PercorsiFileCondivisi_Load);
      ((System.ComponentModel.ISupportInitialize)Griglia_Configurazioni).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

  }
}
