/*
 * Revit command that starts the Excel routine inside a manual transaction on the active document.
 * The routine runs only when the shared RRD context refresh returns true, and the transaction is
 * committed in both cases.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using System;
using Microsoft.Win32;
using System.Security.Policy;
using KernelFiles;

namespace Kernel
{
    [Transaction(TransactionMode.Manual)]
    public class BIM_Avvia_Excel : IExternalCommand
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            Autodesk.Revit.DB.Transaction trans = new Autodesk.Revit.DB.Transaction(revit.Application.ActiveUIDocument.Document);
            trans.Start("BIM_Avvia_Excel");
            if (rrd.AggiornaContesto(revit, FMain, true))
            {
                // The active window value, converted to int, is handed to the routine.
                KernelMain.Form_Main.BIM_Avvia_Excel(Convert.ToInt32(KernelMain.Form_Main.Revit.GetActiveWindow()));
            }
            trans.Commit();
            trans.Dispose();
            return Result.Succeeded;
        }
    }
}
