/*
 * Revit command for measuring by instance. It saves the active view, clears the shared loop flag
 * and refreshes the RRD context. When the refresh succeeds, it passes the command data to the
 * instance routine and then tries to re-activate the saved view. No transaction is started here.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using KernelDichiarazioni;
using System.Resources;
using System.Windows.Forms;

namespace Kernel
{
    [Transaction(TransactionMode.Manual)]
    public class BIM_Misurazione_Per_Istanza : IExternalCommand
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            Autodesk.Revit.DB.View activeView = null;
            // If the active view cannot be read, activeView stays null and the restore step does
            // nothing.
            try
            {
                activeView = revit.Application.ActiveUIDocument.ActiveView;
            }
            catch
            {
            }
            Dichiarazioni_Globali.Loop_Misurazioni = false;
            if (rrd.AggiornaContesto(revit, FMain, true))
            {
                // The full command data is passed on, so the routine can reach the application and
                // documents itself.
                KernelMain.Form_Main.BIM_Misurazione_Per_Istanza(revit);
            }
            if (activeView != null)
            {
                // A failed re-activation is ignored, and the command still returns Succeeded.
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
