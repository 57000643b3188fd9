using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace KernelDichiarazioni
{
    public class GestioneVitaPriMus
    {
        // Seleziona nel modello le entità indicate: IdAvis, oppure (IdAvis = -1) gli id elencati nel testo "ID Avis Multipli: id id ...".
        public static void Seleziona_Revit(int IdAvis, string Testo)
        {
            List<ElementId> Ids = new List<ElementId>();
            if (IdAvis != -1)
            {
                Ids.Add(new ElementId(IdAvis));
            }
            else
            {
                foreach (string Id in Testo.Substring(Testo.IndexOf(": ") + 2).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Ids.Add(new ElementId(Convert.ToInt32(Id)));
                }
            }
            RRD.Revit.UIDoc.Selection.SetElementIds(Ids);
        }
    }
}
