/*
 * Revit command that needs a login before anything else runs. Once logged in, it refreshes the
 * shared context inside a transaction on the active document and passes the active window value,
 * converted to int, to the output open/close routine.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using System;
using Microsoft.Win32;
using System.Security.Policy;
using KernelFiles;
using System.Windows.Forms;
using BIM;

namespace Kernel
{
    [Transaction(TransactionMode.Manual)]
    public class BIM_Avvia_Chiudi_Output : IExternalCommand
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // Login is attempted only when the flag is false, and the flag is then read again. If
            // the login did not succeed, the command returns Succeeded before any transaction
            // starts, so Revit reports no error.
            if (!IO_BIM.Flag_Login)
            {
                KernelMain.Form_Main.Func_Login();
            }
            if (!IO_BIM.Flag_Login)
            {
                return Result.Succeeded;
            }
            Autodesk.Revit.DB.Transaction trans = new Autodesk.Revit.DB.Transaction(revit.Application.ActiveUIDocument.Document);
            trans.Start("BIM_Avvia_Chiudi_Output");
            if (rrd.AggiornaContesto(revit, FMain, true))
            {
                KernelMain.Form_Main.BIM_Avvia_Chiudi_Output(Convert.ToInt32(KernelMain.Form_Main.Revit.GetActiveWindow()));
            }
            trans.Commit();
            trans.Dispose();
            return Result.Succeeded;
        }
    }
}
