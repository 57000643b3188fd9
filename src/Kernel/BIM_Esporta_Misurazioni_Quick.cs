/*
 * Revit command that runs the same login-gated measurement export as the standard command. Before
 * the export it shows a localized informational message whenever the shared quick flag is false,
 * and then continues regardless of the answer. Like the standard command, it empties the
 * include/exclude lists inside a transaction, runs the export and then tries to restore the view
 * that was active at the start.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows.Forms;
using BIM;
using Kernel;

namespace Kernel
{
    [Transaction(TransactionMode.Manual)]
    public class BIM_Esporta_Misurazioni_Quick : IExternalCommand
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // A login is attempted only when not logged in. If the flag is still false afterwards,
            // the command returns Succeeded without exporting.
            if (!IO_BIM.Flag_Login)
            {
                KernelMain.Form_Main.Func_Login();
            }
            if (!IO_BIM.Flag_Login)
            {
                return Result.Succeeded;
            }
            // The standard export command sets this flag to false. With a single OK button, this
            // message only informs the user and never stops the command.
            if (!KernelDichiarazioni.Dichiarazioni_Globali.Qucik_Computo)
            {
                MessageBox.Show(Kernel_Lingua.cl.Str(4830), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            Autodesk.Revit.DB.View activeView = null;
            // If reading the active view throws, activeView stays null and the view is not
            // restored later.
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
                // The include/exclude id lists are static and persist between commands, so they
                // are cleared here before the export runs.
                KernelDichiarazioni.Dichiarazioni_Globali.ElencoIdEntEscluse = "";
                KernelDichiarazioni.Dichiarazioni_Globali.ElencoIdEntIncluse = "";
                KernelMain.Form_Main.BIM_Esporta_Misurazioni();
            }
            trans.Commit();
            trans.Dispose();
            if (activeView != null)
            {
                // Failures when switching back to the saved view are ignored.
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
