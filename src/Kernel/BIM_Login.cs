/*
 * Revit command that always runs the login routine inside a manual transaction on the active
 * document. Unlike the other commands, it does not check the login flag or refresh the context
 * first.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BIM;
using Kernel;
using System.Security.Cryptography;

namespace Kernel
{
    [Transaction(TransactionMode.Manual)]
    public class BIM_Login : IExternalCommand
    {
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {

            Transaction trans = new Transaction(revit.Application.ActiveUIDocument.Document);
            trans.Start("BIM_Login");
            KernelMain.Form_Main.Func_Login();
            trans.Commit();
            trans.Dispose();
            return Result.Succeeded;
        }
    }
}
