/*
 * Revit command that exports measurements. It first requires a login, then marks the run as not
 * quick and remembers the active view. Inside a transaction it refreshes the shared context,
 * empties the shared include/exclude id lists and runs the export. Afterwards it tries to switch
 * back to the view that was active before.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BIM;
using Kernel;

namespace Kernel
{
    [Transaction(TransactionMode.Manual)]
    public class BIM_Esporta_Misurazioni : IExternalCommand
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // When the flag is still false after the login attempt, the command ends with
            // Succeeded and does nothing.
            if (!IO_BIM.Flag_Login)
            {
                KernelMain.Form_Main.Func_Login();
            }
            if (!IO_BIM.Flag_Login)
            {
                return Result.Succeeded;
            }
            // The quick variant of this command shows a notice whenever this shared flag is false.
            KernelDichiarazioni.Dichiarazioni_Globali.Qucik_Computo = false;
            View activeView = null;
            // A failure while reading the view leaves activeView null, and the restore step at the
            // end is then skipped.
            try
            {
                activeView = revit.Application.ActiveUIDocument.ActiveView;
            }
            catch
            {
            }
            Transaction trans = new Transaction(revit.Application.ActiveUIDocument.Document);
            trans.Start("BIM_Esporta_Misurazioni");
            if (rrd.AggiornaContesto(revit, FMain, true))
            {
                // These lists are shared static state, so they are emptied before each export and
                // the export starts with no includes or exclusions.
                KernelDichiarazioni.Dichiarazioni_Globali.ElencoIdEntEscluse = "";
                KernelDichiarazioni.Dichiarazioni_Globali.ElencoIdEntIncluse = "";
                KernelMain.Form_Main.BIM_Esporta_Misurazioni();
            }
            trans.Commit();
            trans.Dispose();
            if (activeView != null)
            {
                // Errors while re-activating the saved view are swallowed, so the command still
                // returns Succeeded.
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
