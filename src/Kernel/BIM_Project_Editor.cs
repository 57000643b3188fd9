/*
 * Revit command that stores the command data in RRD's static IstanzaRevit and then, when the
 * context refresh returns true, opens the project editor with the same data. No transaction is
 * opened here.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using KernelDichiarazioni;
using KernelFiles;

namespace Kernel
{
    [Transaction(TransactionMode.Manual)]
    public class BIM_Project_Editor : IExternalCommand
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // Stored before the refresh, so IstanzaRevit already holds this command's data during
            // AggiornaContesto and the editor.
            KernelDichiarazioni.RRD.IstanzaRevit = revit;
            if (rrd.AggiornaContesto(revit, FMain, true))
            {
                KernelMain.Form_Main.Func_Project_Editor(revit);
            }
            return Result.Succeeded;
        }
    }
}
