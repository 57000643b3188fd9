/*
 * Revit command for measuring by family. It saves the active view, clears the measurement-loop
 * flag and refreshes the shared context. When the refresh returns true, it hands the whole command
 * data to the family routine, then tries to re-activate the saved view. This command opens no
 * transaction of its own.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Resources;

namespace Kernel
{
    [Transaction(TransactionMode.Manual)]
    public class BIM_Misurazione_Per_Famiglie : IExternalCommand
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // Reading the view is guarded, so a failure leaves null and the later restore is
            // skipped.
            View activeView = null;
            try
            {
                activeView = revit.Application.ActiveUIDocument.ActiveView;
            }
            catch
            {
            }
            KernelDichiarazioni.Dichiarazioni_Globali.Loop_Misurazioni = false;
            if (rrd.AggiornaContesto(revit, FMain, true))
            {
                // The routine receives the command data itself, not only the document.
                KernelMain.Form_Main.BIM_Misurazione_Per_Famiglie(revit);
            }
            if (activeView != null)
            {
                // Any exception from switching back to the saved view is swallowed.
                try
                {
                    revit.Application.ActiveUIDocument.ActiveView = activeView;
                }
                catch
                {
                }
            }
            return Result.Succeeded;
        }
    }
}
