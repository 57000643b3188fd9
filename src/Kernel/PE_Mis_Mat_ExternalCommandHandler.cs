/*
 * Runs the per-material measurement when Revit raises this handler's external event. Execute
 * clears the global measurement-loop flag and starts the measurement only if AggiornaContesto,
 * called with true, returns true. Unlike the family and instance handlers, it does not save or
 * restore the active view.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Kernel
{
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    [Autodesk.Revit.Attributes.Journaling(Autodesk.Revit.Attributes.JournalingMode.NoCommandData)]
    public class PE_Mis_Mat_ExternalCommandHandler : IExternalEventHandler
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();
        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();
        public void Execute(Autodesk.Revit.UI.UIApplication app)
        {
            Document doc = app.ActiveUIDocument.Document;
            // Takes the ExternalCommandData from the static IstanzaRevit instead of the app
            // argument, so that value must be set before the event is raised.
            Autodesk.Revit.UI.ExternalCommandData revit = KernelDichiarazioni.RRD.IstanzaRevit;
            KernelDichiarazioni.Dichiarazioni_Globali.Loop_Misurazioni = false;
            if (rrd.AggiornaContesto(revit, FMain, true) == true)
            {
                KernelMain.Form_Main.BIM_Misurazione_Per_Materiali(revit);
            }
        }
        /// <summary>
        /// Revit calls GetName to identify the handler, and the fixed text is returned for every
        /// call.
        /// </summary>
        public string GetName()
        {
            return "Non rimuovere";
        }
    }
}
