/*
 * Revit command that asks the shared helper to open a fixed web page and then reports success; it
 * opens no transaction and leaves the model untouched.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Microsoft.Win32;
using System.Security.Policy;
using KernelFiles;

namespace Kernel
{
    [Transaction(TransactionMode.Manual)]
    public class BIM_Avvia_BeC : IExternalCommand
    {
        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            KernelDichiarazioni.Dichiarazioni_Globali.ApriSitoWebGenerale(null, "https://www.bimandco.com/it/fabbricanti/1157-deiplus/cataloghi", false);
            return Result.Succeeded;
        }
    }
}
