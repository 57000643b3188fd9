using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using KernelDichiarazioni;

namespace Kernel
{
    public partial class Form_Parametri
    {
        /// <summary>
        /// Riempie le tre griglie con nome e valore dei parametri dell'entità scelta da
        /// RRD_Revit.LeggiParametri (RRD.Istanza), del suo tipo e del materiale (RRD.Istanza_Mat);
        /// i parametri senza valore compaiono solo con ChkParametriVuoti spuntata.
        /// </summary>
        private void PopolaGriglia()
        {
            int Trovati = 0;
            Element Tipo = null;
            if (RRD.Istanza != null && RRD.Istanza.Document != null)
            {
                Tipo = RRD.Istanza.Document.GetElement(RRD.Istanza.GetTypeId());
            }
            Trovati += PopolaGriglia(ListaParametri_Istanza, RRD.Istanza);
            Trovati += PopolaGriglia(ListaParametri_Tipo, Tipo);
            Trovati += PopolaGriglia(ListaParametri_Mat, RRD.Istanza_Mat);
            Txt_Info_Mat.Text = RRD.Istanza_Mat == null ? "" : RRD.Istanza_Mat.Name + " (ID " + RRD.Istanza_Mat.Id.ToString() + ")";
            LblTrovati.Text = Kernel_Lingua.cl.Str(2422) + " " + Trovati.ToString() + " " + Kernel_Lingua.cl.Str(2423);
        }

        private int PopolaGriglia(DataGridView Lista, Element Elemento)
        {
            Lista.Rows.Clear();
            if (Elemento == null) { return 0; }
            foreach (Parameter Par in Elemento.Parameters)
            {
                string Val = RRD_Revit.LeggiParametro(Par);
                if (Val == "" && !ChkParametriVuoti.Checked) { continue; }
                Lista.Rows.Add(Par.Definition.Name, Val);
            }
            Lista.Sort(Lista.Columns[0], ListSortDirection.Ascending);
            return Lista.Rows.Count;
        }
    }
}
