/*
 * Revit command for measuring by material. It keeps a reference to the active view, clears the
 * measurement-loop flag and, when the RRD context refresh returns true, gives the command data to
 * the materials routine. It then tries to re-activate the saved view. Unlike the archive and
 * export commands, it opens no transaction here.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.Creation;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Kernel;
using System.Resources;
using System.Windows.Forms;

namespace Kernel
{
    [Transaction(TransactionMode.Manual)]
    public class BIM_Misurazione_Per_Materiali : IExternalCommand
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            Autodesk.Revit.DB.View activeView = null;
            // The view is read inside a try, so an exception leaves activeView null.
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
                // The whole command data is handed on, not just the active document.
                KernelMain.Form_Main.BIM_Misurazione_Per_Materiali(revit);
            }
            // The saved view is restored only when it was read successfully; errors while
            // switching back are swallowed.
            if (activeView != null)
            {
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
