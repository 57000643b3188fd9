/*
 * Revit command that shows the elements routine inside a manual transaction on the active
 * document. The routine runs only after the RRD context refresh returns true, and the transaction
 * is committed and disposed in both cases.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Resources;
using System.Windows.Forms;

namespace Kernel
{
    [Transaction(TransactionMode.Manual)]
    public class BIM_Show_Elementi : IExternalCommand
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            Transaction trans = new Transaction(revit.Application.ActiveUIDocument.Document);
            trans.Start("BIM_Show_Elementi");
            if (rrd.AggiornaContesto(revit, FMain, true))
            {
                KernelMain.Form_Main.BIM_Show_Elementi();
            }
            trans.Commit();
            trans.Dispose();
            return Result.Succeeded;
        }
    }
}
