/*
 * Revit command that opens the measurement archive. It clears the shared measurement-loop flag,
 * opens a manual transaction on the active document and refreshes the shared context through RRD.
 * It calls the archive routine only when that refresh returns true, and commits the transaction
 * either way.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Resources;
using System.Windows.Forms;

namespace Kernel
{
    [Transaction(TransactionMode.Manual)]
    public class BIM_Archivio_Misure : IExternalCommand
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // Cleared before the transaction starts, so this run always begins with the loop flag
            // false.
            KernelDichiarazioni.Dichiarazioni_Globali.Loop_Misurazioni = false;
            Transaction trans = new Transaction(revit.Application.ActiveUIDocument.Document);
            trans.Start("BIM_Archivio_Misure");
            if (rrd.AggiornaContesto(revit, FMain, true))
            {
                KernelMain.Form_Main.BIM_Archivio_Misurazioni();
            }
            trans.Commit();
            trans.Dispose();
            return Result.Succeeded;
        }
    }
}
