/*
 * Revit command behind the ribbon button. It makes sure the language tables are loaded, then picks
 * a cloud environment code from a one-line config file in the program folder. On first run, with
 * no file yet, it asks the user in a dialog and writes the answer to the file. The code "CIC" or
 * "CPM" selects a base address, and any other value ends the command with an error message. The
 * menu is loaded only after a valid environment has been set.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows.Forms;
using NortaZo;

namespace Kernel
{
    [Transaction(TransactionMode.Manual)]
    public class MainMenu : IExternalCommand
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "")
            {
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            }
            // The file holds a single line with the environment code.
            string str = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.cfg";
            if (!System.IO.File.Exists(str))
            {
                System.Windows.Forms.DialogResult dialogResult = (new Form_Computi_In_Cloud_Scelta_Indirizzo()).ShowDialog();
                if (dialogResult == DialogResult.Cancel)
                {
                    return Result.Succeeded;
                }
                // OK maps to "CIC" and Yes to "CPM". Any other result besides Cancel leaves
                // Ambiente as it was, and that value is still written to the file.
                if (dialogResult == DialogResult.OK)
                {
                    Form_Computi_In_Cloud_Computo.Ambiente = "CIC";
                }
                else if (dialogResult == DialogResult.Yes)
                {
                    Form_Computi_In_Cloud_Computo.Ambiente = "CPM";
                }
                System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(str);
                streamWriter.WriteLine(Form_Computi_In_Cloud_Computo.Ambiente);
                streamWriter.Close();
                streamWriter.Dispose();
            }
            else
            {
                // Only the first line is read. An empty file gives null, which matches neither
                // code, so the error below appears on every run while the file stays like that.
                System.IO.StreamReader streamReader = new System.IO.StreamReader(str);
                Form_Computi_In_Cloud_Computo.Ambiente = streamReader.ReadLine();
                streamReader.Close();
                streamReader.Dispose();
            }
            // Indirizzo is static, so the chosen base address is visible to the cloud forms that
            // open later.
            if (Form_Computi_In_Cloud_Computo.Ambiente == "CIC")
            {
                Form_Computi_In_Cloud_Computo.Indirizzo = "https://cpm.cloudestimates.example";
            }
            else if (Form_Computi_In_Cloud_Computo.Ambiente == "CPM")
            {
                Form_Computi_In_Cloud_Computo.Indirizzo = "https://cpm.buildplatform.example";
            }
            else
            {
                MessageBox.Show("Configurazione dell'ambiente Cloud non valida!\n\nContattare l'assistenza SolraDex.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return Result.Succeeded;
            }
            // Reached only when Ambiente is "CIC" or "CPM".
            Gestisci_Menu.Carica_Menu(revit, rrd, FMain);
            return Result.Succeeded;
        }
    }
}
