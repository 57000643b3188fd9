/*
 * Revit command that starts the Word routine inside a manual transaction on the active document.
 * The routine runs only after the shared RRD context refresh returns true, and the transaction is
 * committed whether or not it ran.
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
    public class BIM_Avvia_Word : IExternalCommand
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            Autodesk.Revit.DB.Transaction trans = new Autodesk.Revit.DB.Transaction(revit.Application.ActiveUIDocument.Document);
            trans.Start("BIM_Avvia_Word");
            if (rrd.AggiornaContesto(revit, FMain, true))
            {
                // The routine receives the active window value converted to int.
                KernelMain.Form_Main.BIM_Avvia_Word(Convert.ToInt32(KernelMain.Form_Main.Revit.GetActiveWindow()));
            }
            trans.Commit();
            trans.Dispose();
            return Result.Succeeded;
        }
    }
}
