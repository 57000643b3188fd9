/*
 * Runs the per-instance measurement when Revit raises this handler's external event, and preserves
 * the user's active view. Execute saves the view, clears the global measurement-loop flag and
 * refreshes context. Only when AggiornaContesto returns true does it start the measurement, and
 * afterwards it puts the saved view back.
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
    public class PE_Mis_Ista_ExternalCommandHandler : IExternalEventHandler
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();
        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();
        public void Execute(Autodesk.Revit.UI.UIApplication app)
        {
            Document doc = app.ActiveUIDocument.Document;
            // Uses the statically stored ExternalCommandData rather than the app argument, so
            // IstanzaRevit must already be set when the event fires.
            Autodesk.Revit.UI.ExternalCommandData revit = KernelDichiarazioni.RRD.IstanzaRevit;

            Autodesk.Revit.DB.View v0 = null;
            try
            {
                // If reading the active view throws, v0 stays null and the later restore is
                // skipped.
                v0 = revit.Application.ActiveUIDocument.ActiveView;
            }
            catch
            {
            }

            KernelDichiarazioni.Dichiarazioni_Globali.Loop_Misurazioni = false;
            if (rrd.AggiornaContesto(revit, FMain, true) == true)
            {
                KernelMain.Form_Main.BIM_Misurazione_Per_Istanza(revit);
            }

            if (v0 != null)
            {
                try
                {
                    revit.Application.ActiveUIDocument.ActiveView = v0;
                }
                catch
                {
                }
            }
        }
        public string GetName()
        {
            return "Non rimuovere";
        }
    }
}
