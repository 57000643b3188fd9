/*
 * Revit command that asks the shared helper to open a fixed price-list web page and returns
 * success; it needs no transaction and changes nothing in the model.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Microsoft.Win32;
using System.Security.Policy;
using KernelFiles;

namespace Kernel
{
    [Transaction(TransactionMode.Manual)]
    public class BIM_Avvia_Dei : IExternalCommand
    {
        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            KernelDichiarazioni.Dichiarazioni_Globali.ApriSitoWebGenerale(null, "https://deiplus.build.it/prezzari.php", false);
            return Result.Succeeded;
        }
    }
}
