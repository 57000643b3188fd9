/*
 * Revit command that opens the general-data routine. It runs inside a manual transaction on the
 * active document, and only when the RRD context refresh for this command data returns true. The
 * transaction is committed and disposed in every path shown.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BIM;

namespace Kernel
{
    [Transaction(TransactionMode.Manual)]
    public class BIM_Dati_Generali : IExternalCommand
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {

            Transaction trans = new Transaction(revit.Application.ActiveUIDocument.Document);
            trans.Start("BIM_Dati_Generali");
            if (rrd.AggiornaContesto(revit, FMain, true))
            {
                KernelMain.Form_Main.BIM_Dati_Generali();
            }
            trans.Commit();
            trans.Dispose();
            return Result.Succeeded;
        }
    }
}
