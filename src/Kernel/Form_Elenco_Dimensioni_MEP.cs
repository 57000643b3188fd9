/*
 * Shows the standard nominal sizes that fit the MEP element selected in Revit, so the user can
 * tick which of them belong to the measurement being edited. Load reads the selection and finds
 * the first element that yields sizes. It fills the checked list from the project's size tables,
 * converting from feet to mm. For ducts and cable trays it also fills a width combo. Ticks are
 * kept in Stringa_Valori as a pipe-delimited string of "|WxH|" pairs or "|D|" values. Selezione
 * rebuilds that string from the checks, and Aggiorna_Elenco_Larghezze then writes per-width counts
 * into the combo. OK copies the string into the shared
 * Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate, FormClosed wraps it in $$I_MEP$/$$F_MEP$
 * markers, and the next Load strips them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Kernel
{
    public partial class Form_Elenco_Dimensioni_MEP : Form
    {
        /// <summary>
        /// Millimetres per foot, used to turn Revit lengths, which are stored in feet, into
        /// millimetres.
        /// </summary>
        private const double _convertFootToMm = 304.79999999999995;

        /// <summary>
        /// Example: FootToMm(1) gives 304.8 and FootToMm(0.5) gives 152.4.
        /// </summary>
        public static double FootToMm(double length) => length * _convertFootToMm;

        /// <summary>
        /// Every list and combo entry goes through this layout. Example: 0.5 ft becomes 152.4,
        /// "0.##" keeps at most two decimals, and PadLeft(8) yields "   152.4". Because numbers up
        /// to 8 characters get the same width, the prefix search FindString does on list items acts
        /// as an exact match on the number. ToString follows the current culture, so the decimal
        /// separator can be a comma.
        /// </summary>
        private string FootToMmString(double a) => FootToMm(a).ToString("0.##").PadLeft(8);

        /// <summary>
        /// Gives a value that is already in millimetres the same padded layout as FootToMmString,
        /// so both can be compared with list entries. Example: 100 gives "     100".
        /// </summary>
        private string FormattaStringa(double a) => a.ToString("0.##").PadLeft(8);

        /// <summary>
        /// Working set of ticked sizes. It always starts with Sep once Selezione has run.
        /// Rectangular or oval sizes are stored as "WxH" and round ones as the bare value, each
        /// followed by Sep, for example "|200x100|200x150|" or "|100|125|".
        /// </summary>
        public string Stringa_Valori = "";
        private string Sep = "|";
        /// <summary>
        /// The leading space matters. Every parser in this class takes the number as the text
        /// before the first space, so "152.4 mm" gives "152.4".
        /// </summary>
        private string UnitaDiMisura = " mm";

        /// <summary>
        /// Builds the controls with their designer texts; Load replaces most of those texts with
        /// localized ones.
        /// </summary>
        public Form_Elenco_Dimensioni_MEP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the dialog opens. It localizes the texts, checks the Revit version, fills
        /// the lists from the current selection, lays out the controls for a width+height or a
        /// diameter-only element, and ticks the sizes already stored for the measurement. If no
        /// element yields sizes, it turns the dialog into a message-only view.
        /// </summary>
        private void Form_Elenco_Dimensioni_MEP_Load(object sender, EventArgs e)
        {
            // Each visible text and tooltip is taken from the localized string table by its
            // numeric id, overriding the designer text.
            toolTip1.SetToolTip(BtnAnnulla, Kernel_Lingua.cl.Str(2300));
            toolTip1.SetToolTip(BtnOk, KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt((Kernel_Lingua.cl.Str(2301))));
            Lbl_Info_1.Text = Kernel_Lingua.cl.Str(2302);
            BtnAnnulla.Text = Kernel_Lingua.cl.Str(22);
            toolTip1.SetToolTip(Seleziona, Kernel_Lingua.cl.Str(2322));
            toolTip1.SetToolTip(Deseleziona, Kernel_Lingua.cl.Str( 2323));
            toolTip1.SetToolTip(CmbLarghezze, Kernel_Lingua.cl.Str(2324));
            toolTip1.SetToolTip(BtnAzzeraTutto, Kernel_Lingua.cl.Str(2325));
            Lbl_Valore_Mancante_1.Text = Kernel_Lingua.cl.Str(2319);
            BtnAzzeraTutto.Text = Kernel_Lingua.cl.Str(2321);
            LblLarghezze.Text = Kernel_Lingua.cl.Str(2320);
            LblAltezze.Text = Kernel_Lingua.cl.Str(2326);
            toolTip1.SetToolTip(ListaValori, Kernel_Lingua.cl.Str(2303));


            // When the version number read from the host is below 2018, the form is hidden before
            // the error box is shown, and it is closed before any selection is read.
            if (Convert.ToInt32(KernelMain.Form_Main.Revit.VerRevit) < 2018)
            {
                Visible = false;
                MessageBox.Show(this, "Computi in Cloud" + Kernel_Lingua.cl.Str(2304), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            // The list is cleared so that the Count == 0 test below means that no element has
            // produced sizes yet.
            ListaValori.Items.Clear();

            string Valore_Str = "";
            string Tipo = "";
            string Forma = "";
            string Forma2 = "";
            string Forma3 = "";
            string Info = Kernel_Lingua.cl.Str(2305);
            string Title = Kernel_Lingua.cl.Str(2306);
            Text = Title;
            // True when the element has a width as well as a height (rectangular or oval duct,
            // cable tray). It makes the width combo visible and makes selections be stored as
            // "WxH" pairs instead of single values.
            bool Flag_Larghezza = false;
            string Valore_Double_1 = "";
            string Valore_Double_2 = "";
            // Element's own width, formatted and trimmed, for example "200". It preselects the
            // combo further down.
            string Valore_Double_Larghezza="";
            // Standard sizes are added unticked; ticks come only from the stored selection further
            // down.
            bool Checked = false;


            // Walks every element id in the current Revit selection.
            foreach (Autodesk.Revit.DB.ElementId Id in KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds())
            {
                // Only elements reached while the list is still empty are examined, so the first
                // selected element that contributes at least one size decides the whole dialog. An
                // element of an unhandled type, or a duct family name that is not recognized, adds
                // nothing, and the next id is tried.
                if (ListaValori.Items.Count == 0)
                {
                    Autodesk.Revit.DB.Element El;
                    El = KernelDichiarazioni.RRD.Revit.UIDoc.Document.GetElement(Id);
                    // Any exception raised while reading this element is swallowed by the empty
                    // catch below, so the element keeps whatever entries it added before the
                    // failure.
                    if (!(El is null))
                        try
                        {
                            // Flexible ducts. The upper-cased family name picks the shape by
                            // comparing it with fixed names in several languages, and that shape
                            // decides whether width+height or diameter is shown.
                            if (El is Autodesk.Revit.DB.Mechanical.FlexDuct)
                            {
                                Lbl_Valore_Mancante_1.Visible = false;
                                Info = Kernel_Lingua.cl.Str(2307);
                                Title = Kernel_Lingua.cl.Str(2306);
                                Flag_Larghezza = true;
                                Autodesk.Revit.DB.Mechanical.FlexDuct Condotto = El as Autodesk.Revit.DB.Mechanical.FlexDuct;

                                Tipo = Condotto.FlexDuctType.FamilyName.ToString();

                                // Rectangular and oval shapes show "WxH mm" on Lbl_Misure and keep
                                // Flag_Larghezza true. The round shape shows the diameter only and
                                // sets it to false.
                                if (Tipo.ToUpper() == "CONDOTTO FLESSIBILE RETTANGOLARE" ||
                                    Tipo.ToUpper() == "FLEX DUCT RECTANGULAR" ||
                                    Tipo.ToUpper() == "CONDUCTO FLEXIBLE RECTANGULAR")
                                {
                                    Forma = "RECTANGULAR";
                                    Forma2 = "RECTANGULAR";
                                    Forma3 = "RECHTECK";

                                    if (Condotto.Width > 0) // width, height, diameter sono Revit internal units
                                        Valore_Double_Larghezza = FootToMmString(Condotto.Width).Trim();
                                    if (Condotto.Height > 0) // width, height, diameter sono Revit internal units
                                        Valore_Double_1 = FootToMmString(Condotto.Height).Trim();

                                    Lbl_Misure.Text = Kernel_Lingua.cl.Str(2308) + Valore_Double_Larghezza.Trim() + "x" + Valore_Double_1.Trim() + " mm";
                                }
                                else if (Tipo.ToUpper() == "CONDOTTO FLESSIBILE OVALE" ||
                                         Tipo.ToUpper() == "FLEX DUCT OVAL" ||
                                         Tipo.ToUpper() == "CONDUCTO FLEXIBLE OVAL")
                                {
                                    Forma = "OVAL";
                                    Forma2 = "OVAL";
                                    Forma3 = "OVAL";
                                    if (Condotto.Width > 0) // width, height, diameter sono Revit internal units
                                        Valore_Double_Larghezza = FootToMmString(Condotto.Width).Trim();
                                    if (Condotto.Height > 0) // width, height, diameter sono Revit internal units
                                        Valore_Double_1 = FootToMmString(Condotto.Height).Trim();
                                    Lbl_Misure.Text = Kernel_Lingua.cl.Str(2308) + Valore_Double_Larghezza.Trim() + "x" + Valore_Double_1.Trim() + " mm";
                                }
                                else if (Tipo.ToUpper() == "CONDOTTO FLESSIBILE CIRCOLARE" ||
                                         Tipo.ToUpper() == "FLEX DUCT ROUND" ||
                                         Tipo.ToUpper() == "CONDUCTO FLEXIBLE REDONDO")

                                {
                                    Forma = "ROUND";
                                    Forma2 = "REDONDO";
                                    Forma3 = "RUND";

                                    if (Condotto.Diameter > 0) // width, height, diameter sono Revit internal units
                                        Valore_Double_2 = FootToMmString(Condotto.Diameter).Trim();
                                    Lbl_Misure.Text = Kernel_Lingua.cl.Str(2311) + Valore_Double_2.Trim() + " mm";
                                    Flag_Larghezza = false;
                                }

                                // Finds the duct size table whose shape name, upper-cased, equals
                                // Forma, adds each of its nominal sizes to both the width combo
                                // and the list, and then stops at that first match.
                                if (Forma != "")
                                    foreach (KeyValuePair<Autodesk.Revit.DB.Mechanical.DuctShape, Autodesk.Revit.DB.Mechanical.DuctSizes> KP in Autodesk.Revit.DB.Mechanical.DuctSizeSettings.GetDuctSizeSettings(KernelDichiarazioni.RRD.IstanzaRevit.Application.ActiveUIDocument.Document))
                                    {
                                        Autodesk.Revit.DB.Mechanical.DuctShape DS = KP.Key;
                                        if (DS.ToString().ToUpper() == Forma)
                                        {
                                            foreach (Autodesk.Revit.DB.MEPSize MS in KP.Value)
                                            {
                                                Valore_Str = FootToMmString(MS.NominalDiameter);
                                                // Duplicates are skipped through the padded prefix
                                                // search. A size already listed is therefore not
                                                // added to the combo again either, because both adds
                                                // share this test.
                                                if (Valore_Str != "" && ListaValori.FindString(Valore_Str, 0) == -1)
                                                {
                                                    CmbLarghezze.Items.Add((Valore_Str + UnitaDiMisura).Trim());
                                                    ListaValori.Items.Add(Valore_Str + UnitaDiMisura, Checked);
                                                }

                                            }
                                            break;
                                        }
                                    }

                                // A second pass with Forma3. When it names the same table as
                                // Forma, as for OVAL, the duplicate check adds nothing new.
                                if (Forma3 != "")
                                    foreach (KeyValuePair<Autodesk.Revit.DB.Mechanical.DuctShape, Autodesk.Revit.DB.Mechanical.DuctSizes> KP in Autodesk.Revit.DB.Mechanical.DuctSizeSettings.GetDuctSizeSettings(KernelDichiarazioni.RRD.IstanzaRevit.Application.ActiveUIDocument.Document))
                                    {
                                        Autodesk.Revit.DB.Mechanical.DuctShape DS = KP.Key;
                                        if (DS.ToString().ToUpper() == Forma3)
                                        {
                                            foreach (Autodesk.Revit.DB.MEPSize MS in KP.Value)
                                            {
                                                Valore_Str = FootToMmString(MS.NominalDiameter);
                                                if (Valore_Str != "" &&
                                                    ListaValori.FindString(Valore_Str, 0) == -1)
                                                {
                                                    CmbLarghezze.Items.Add((Valore_Str + UnitaDiMisura).Trim());
                                                    ListaValori.Items.Add(Valore_Str + UnitaDiMisura,
                                                        Checked);
                                                }

                                            }
                                            break;
                                        }
                                    }
                            }


                            // Pipes. Only the sizes of the pipe segment whose name matches the
                            // pipe's own segment, compared without case, are listed. Pipes never
                            // get a width, so the diameter-only layout is used.
                            if (El is Autodesk.Revit.DB.Plumbing.Pipe)
                            {
                                Lbl_Valore_Mancante_1.Visible = false;
                                Info = Kernel_Lingua.cl.Str(2309);
                                Title = Kernel_Lingua.cl.Str(2310);
                                Autodesk.Revit.DB.Plumbing.Pipe Tubo = El as Autodesk.Revit.DB.Plumbing.Pipe;
                                Tipo = Tubo.PipeSegment.Name;
                                if (Tubo.Diameter > 0) // width, height, diameter sono Revit internal units
                                    Valore_Double_2 = FootToMmString(Tubo.Diameter).Trim();
                                Lbl_Misure.Text = Kernel_Lingua.cl.Str(2311) + Valore_Double_2.Trim() + " mm";
                                // Scans every Segment element in the active document.
                                foreach (Autodesk.Revit.DB.Segment Sgm in new Autodesk.Revit.DB.FilteredElementCollector(KernelDichiarazioni.RRD.IstanzaRevit.Application.ActiveUIDocument.Document).OfClass(typeof(Autodesk.Revit.DB.Segment)))
                                {
                                    if (Sgm.Name.ToUpper() == Tipo.ToUpper())
                                    {
                                        foreach (Autodesk.Revit.DB.MEPSize MS in Sgm.GetSizes())
                                        {
                                            Valore_Str = FootToMmString(MS.NominalDiameter);
                                            if (Valore_Str != "" && ListaValori.FindString(Valore_Str, 0) == -1)
                                            {
                                                ListaValori.Items.Add(Valore_Str + UnitaDiMisura, Checked);
                                            }
                                        }
                                    }
                                }
                            }

                            else
                            if (El is Autodesk.Revit.DB.Plumbing.FlexPipe)
                            {
                                Lbl_Valore_Mancante_1.Visible = false;
                                Info = Kernel_Lingua.cl.Str(2309);
                                Title = Kernel_Lingua.cl.Str(2310);
                                Autodesk.Revit.DB.Plumbing.FlexPipe Tubo = El as Autodesk.Revit.DB.Plumbing.FlexPipe;
                                if (Tubo.Diameter > 0) // width, height, diameter sono Revit internal units
                                    Valore_Double_2 = FootToMmString(Tubo.Diameter).Trim();
                                Lbl_Misure.Text = Kernel_Lingua.cl.Str(2311) + Valore_Double_2.Trim() + " mm";
                                foreach (Autodesk.Revit.DB.Segment Sgm in new Autodesk.Revit.DB.FilteredElementCollector(KernelDichiarazioni.RRD.IstanzaRevit.Application.ActiveUIDocument.Document).OfClass(typeof(Autodesk.Revit.DB.Segment)))
                                {

                                    foreach (Autodesk.Revit.DB.MEPSize MS in Sgm.GetSizes())
                                    {
                                        Valore_Str = FootToMmString(MS.NominalDiameter);
                                        if (Valore_Str != "" && ListaValori.FindString(Valore_Str, 0) == -1)
                                        {
                                            ListaValori.Items.Add(Valore_Str + UnitaDiMisura, Checked);
                                        }

                                    }
                                }
                            }
            
                            else
                            if (El is Autodesk.Revit.DB.Mechanical.Duct)
                            {
                                Lbl_Valore_Mancante_1.Visible = false;
                                Info = Kernel_Lingua.cl.Str(2307);
                                Title = Kernel_Lingua.cl.Str(2306);
                                Flag_Larghezza = true;
                                Autodesk.Revit.DB.Mechanical.Duct Condotto = El as Autodesk.Revit.DB.Mechanical.Duct;

                                Tipo = Condotto.DuctType.FamilyName.ToString();

                                if (Tipo.ToUpper() == "CONDOTTO RETTANGOLARE" ||
                                    Tipo.ToUpper() == "RECTANGULAR DUCT" ||
                                    Tipo.ToUpper() == "CONDUCTO RECTANGULAR" ||
                                    Tipo.ToUpper() == "GAINE RECTANGULAIRE" ||
                                    Tipo.ToUpper() == "RECHTECK")
                                {
                                    Forma = "RECTANGULAR";
                                    Forma2 = "RECTANGULAR";
                                    Forma3 = "RECHTECK";

                                    if (Condotto.Width > 0) // width, height, diameter sono Revit internal units
                                        Valore_Double_Larghezza = FootToMmString(Condotto.Width).Trim();
                                    if (Condotto.Height > 0) // width, height, diameter sono Revit internal units
                                        Valore_Double_1 = FootToMmString(Condotto.Height).Trim();

                                    Lbl_Misure.Text = Kernel_Lingua.cl.Str(2308) + Valore_Double_Larghezza.Trim() + "x" + Valore_Double_1.Trim() + " mm";
                                }
                                else if (Tipo.ToUpper() == "CONDOTTO OVALE" ||
                                         Tipo.ToUpper() == "OVAL DUCT" ||
                                         Tipo.ToUpper() == "CONDUCTO OVAL" ||
                                         Tipo.ToUpper() == "GAINE OBLOUNGE" ||
                                         Tipo.ToUpper() == "OVAL")
                                {
                                    Forma = "OVAL";
                                    Forma2 = "OVAL";
                                    Forma3 = "OVAL";
                                    if (Condotto.Width > 0) // width, height, diameter sono Revit internal units
                                        Valore_Double_Larghezza = FootToMmString(Condotto.Width).Trim();
                                    if (Condotto.Height > 0) // width, height, diameter sono Revit internal units
                                        Valore_Double_1 = FootToMmString(Condotto.Height).Trim();
                                    Lbl_Misure.Text = Kernel_Lingua.cl.Str(2308) + Valore_Double_Larghezza.Trim() + "x" + Valore_Double_1.Trim() + " mm";
                                }
                                else if (Tipo.ToUpper() == "CONDOTTO CIRCOLARE" ||
                                         Tipo.ToUpper() == "ROUND DUCT" ||
                                         Tipo.ToUpper() == "CONDUCTO REDONDO" ||
                                         Tipo.ToUpper() == "GAINE CIRCULAIRE" ||
                                         Tipo.ToUpper() == "RUND")

                                {
                                    Forma = "ROUND";
                                    Forma2 = "REDONDO";
                                    Forma3 = "RUND";

                                    if (Condotto.Diameter > 0) // width, height, diameter sono Revit internal units
                                        Valore_Double_2 = FootToMmString(Condotto.Diameter).Trim();
                                    Lbl_Misure.Text = Kernel_Lingua.cl.Str(2311) + Valore_Double_2.Trim() + " mm";
                                    Flag_Larghezza = false;
                                }

                                // A single pass that accepts a size table whose trimmed upper-case
                                // shape name equals any of the three shape strings, and then stops
                                // at the first such table.
                                if (Forma != "" ||
                                    Forma2 != "" ||
                                    Forma3 != "")
                                    foreach (KeyValuePair<Autodesk.Revit.DB.Mechanical.DuctShape, Autodesk.Revit.DB.Mechanical.DuctSizes> KP in Autodesk.Revit.DB.Mechanical.DuctSizeSettings.GetDuctSizeSettings(KernelDichiarazioni.RRD.IstanzaRevit.Application.ActiveUIDocument.Document))
                                    {
                                        Autodesk.Revit.DB.Mechanical.DuctShape DS = KP.Key;
                                        if (DS.ToString().ToUpper().Trim() == Forma ||
                                            DS.ToString().ToUpper().Trim() == Forma2  ||
                                            DS.ToString().ToUpper().Trim() == Forma3)
                                        {
                                            foreach (Autodesk.Revit.DB.MEPSize MS in KP.Value)
                                            {
                                                Valore_Str = FootToMmString(MS.NominalDiameter);
                                                if (Valore_Str != "" &&
                                                    ListaValori.FindString(Valore_Str, 0) == -1)
                                                {
                                                    CmbLarghezze.Items.Add((Valore_Str +
                                                                            UnitaDiMisura).Trim());
                                                    ListaValori.Items.Add(Valore_Str + UnitaDiMisura,
                                                        Checked);
                                                }

                                            }
                                            break;
                                        }
                                    }
                            }
                            else
                            if (El is Autodesk.Revit.DB.Electrical.CableTray)
                            {
                                Lbl_Valore_Mancante_1.Visible = false;
                                Info = Kernel_Lingua.cl.Str(2307);
                                Title = Kernel_Lingua.cl.Str(2306);
                                Flag_Larghezza = true;
                                Autodesk.Revit.DB.Electrical.CableTray Ct = El as Autodesk.Revit.DB.Electrical.CableTray;
                                Tipo = Ct.GetShapeType().ToString();
                                if (Tipo.ToUpper() == "LADDER") Tipo = "(Pioli)";
                                if (Tipo.ToUpper() == "CHANNEL") Tipo = "(Canale)";
                                if (Tipo.ToUpper() == "LADDER") Tipo = "(Pioli)";
                                if (Tipo.ToUpper() == "CHANNEL") Tipo = "(Canale)";

                                if (Ct.Width > 0) // width, height, diameter sono Revit internal units
                                    Valore_Double_Larghezza = FootToMmString(Ct.Width).Trim();
                                if (Ct.Height > 0) // width, height, diameter sono Revit internal units
                                    Valore_Double_1 = FootToMmString(Ct.Height).Trim();

                                Lbl_Misure.Text = Kernel_Lingua.cl.Str(2308) + Valore_Double_Larghezza.Trim() + "x" + Valore_Double_1.Trim() + " mm";
                                // The document's cable tray sizes are used both as heights in the
                                // list and as widths in the combo. Here Valore_Str is trimmed
                                // before the duplicate search, unlike in the other branches.
                                foreach (Autodesk.Revit.DB.MEPSize MS in Autodesk.Revit.DB.Electrical.CableTraySizes.GetCableTraySizes(KernelDichiarazioni.RRD.IstanzaRevit.Application.ActiveUIDocument.Document))
                                {
                                    Valore_Str = FootToMmString(MS.NominalDiameter).Trim();

                                    if (Valore_Str != "" &&
                                        ListaValori.FindString(Valore_Str, 0) == -1)
                                    {

                                        CmbLarghezze.Items.Add((Valore_Str + UnitaDiMisura));
                                        ListaValori.Items.Add(Valore_Str + UnitaDiMisura, Checked);
                                    }
                                }
                            }
                            else
                            if (El is Autodesk.Revit.DB.Electrical.Conduit)
                            {
                                Lbl_Valore_Mancante_1.Visible = false;
                                Info = Kernel_Lingua.cl.Str(2309);
                                Title = Kernel_Lingua.cl.Str(2310);
                                Autodesk.Revit.DB.Electrical.Conduit Cnd = El as Autodesk.Revit.DB.Electrical.Conduit;
                                if (Cnd.Diameter > 0) // width, height, diameter sono Revit internal units
                                    Valore_Double_2 = FootToMmString(Cnd.Diameter).Trim();
                                Lbl_Misure.Text = Kernel_Lingua.cl.Str(2311) + Valore_Double_2.Trim() + " mm";
                                Autodesk.Revit.DB.ParameterMap _ParametersMap = Cnd.ParametersMap;
                                Autodesk.Revit.DB.Parameter _iParameter = null;

                                // Each lookup that throws is ignored. When both names exist, the
                                // second one wins because it is read last.
                                try { _iParameter = _ParametersMap["Tipo di impianto"]; } catch { }
                                try { _iParameter = _ParametersMap["Service Type"]; } catch { }

                                string _Modello = "";
                                if (_iParameter != null)
                                    _Modello = _iParameter.AsString();
                                else
                                    _Modello = "";
                                // An empty or missing service type leaves Tipo unchanged.
                                if (_Modello != "")
                                    Tipo = Kernel_Lingua.cl.Str(2312) + _Modello + ")";
                                // Merges the nominal sizes of every conduit standard in the
                                // document into one list.
                                foreach (KeyValuePair<string, Autodesk.Revit.DB.Electrical.ConduitSizes> KP in Autodesk.Revit.DB.Electrical.ConduitSizeSettings.GetConduitSizeSettings(KernelDichiarazioni.RRD.IstanzaRevit.Application.ActiveUIDocument.Document))
                                {                               
                                    foreach (Autodesk.Revit.DB.Electrical.ConduitSize MS in KP.Value)
                                    {
                                        Valore_Str = FootToMmString(MS.NominalDiameter);
                                        if (Valore_Str != "" && ListaValori.FindString(Valore_Str, 0) == -1)
                                        {
                                            ListaValori.Items.Add(Valore_Str + UnitaDiMisura, Checked);
                                        }
                                    }
                                }
                            }

                            // Makes sure the element's own width is in the combo even when it is
                            // not a standard size, so it can be preselected further down.
                            if (Valore_Double_Larghezza != "" && CmbLarghezze.FindString(Valore_Double_Larghezza.Trim() + UnitaDiMisura, 0) == -1)
                                CmbLarghezze.Items.Add(Valore_Double_Larghezza.Trim() + UnitaDiMisura);
                            if (Valore_Double_1 != "")
                            {
                                Valore_Str = FormattaStringa(Convert.ToDouble(Valore_Double_1));
                                if (Valore_Str != "" && ListaValori.FindString(Valore_Str + UnitaDiMisura, 0) == -1)
                                    ListaValori.Items.Add(Valore_Str + UnitaDiMisura);
                            }
                            if (Valore_Double_2 != "")
                            {
                                Valore_Str = FormattaStringa(Convert.ToDouble(Valore_Double_2));
                                if (Valore_Str != "" && ListaValori.FindString(Valore_Str + UnitaDiMisura, 0) == -1)
                                    ListaValori.Items.Add(Valore_Str + UnitaDiMisura);
                            }


                        }
                        catch
                        {
                        }
                }
                // Once the list has items, this runs for the id that filled it and for every later
                // id in the selection. RRD.Istanza therefore ends up holding the last selected
                // element.
                if (ListaValori.Items.Count > 0)
                {
                    KernelDichiarazioni.RRD.Istanza = KernelDichiarazioni.RRD.Revit.UIDoc.Document.GetElement(Id);
                }
            }
            // The designer turns Sorted on, so entries were kept in string order while they were
            // added. Turning it off keeps that order and lets index-based access below stay
            // stable.
            if (ListaValori.Items.Count > 0) ListaValori.Sorted = false;

            Valore_Double_1 = "";
            Valore_Double_2 = "";
            // Default list top, changed again below by the width or diameter layout.
            ListaValori.Top = 40;
            if (KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate != "")
            {
                Valore_Double_2 = "";
                Valore_Double_1 = "";
                // With a stored selection present, only the element's width is kept, to preselect
                // the combo.
                Valore_Double_Larghezza = Valore_Double_Larghezza.Trim();
            }
            else
            {
                Valore_Double_2 = Valore_Double_2.Trim();
                Valore_Double_Larghezza = Valore_Double_Larghezza.Trim();
                Valore_Double_1 = Valore_Double_1.Trim();
            }
            if (ListaValori.Items.Count > 0)
            {
                Text = Title;
                // Width+height layout: the list starts 1.5 label heights below LblAltezze and
                // leaves 3.7 button heights free at the bottom. With the designer values (label
                // top 53, height 18, button height 30) that gives top 53 + 27 = 80, and with a
                // form height of 349 a list height of 349 − (80 + 111) = 158.
                if (Flag_Larghezza)
                {
                    ListaValori.Top = LblAltezze.Top + Convert.ToInt32(LblAltezze.Height * 1.5);
                    LblAltezze.Visible = true;
                    LblLarghezze.Visible = true;
                    LblAltezze.Text = Kernel_Lingua.cl.Str(2313);
                    CmbLarghezze.Visible = true;
                    // Preselects the combo with the element's own width, for example "200 mm",
                    // which Selezione later parses as the current width.
                    if (Valore_Double_Larghezza != "")
                        CmbLarghezze.Text = Valore_Double_Larghezza + UnitaDiMisura;
                    ListaValori.Height = Height - (LblAltezze.Top + Convert.ToInt32(LblAltezze.Height * 1.5) + Convert.ToInt32(BtnAnnulla.Height * (double)3.7));
                }
                else
                {
                    // Diameter-only layout: the height label moves up into the row the hidden
                    // width label would use, so the list gains that space.
                    LblAltezze.Top = LblLarghezze.Top;
                    ListaValori.Top = LblAltezze.Top + Convert.ToInt32(LblAltezze.Height * 1.5);
                    ListaValori.Height = Height - (LblAltezze.Top + Convert.ToInt32(LblAltezze.Height * 1.5) + Convert.ToInt32(BtnAnnulla.Height * (double)3.7));
                }
                // The family line shows the selected family followed by the type or shape label,
                // when one was found.
                if (Tipo != "") Lbl_FamigliaMEP.Text = KernelDichiarazioni.RRD.FamigliaSelezionata + " - " + Tipo;
                else Lbl_FamigliaMEP.Text = KernelDichiarazioni.RRD.FamigliaSelezionata;
                Lbl_Info_1.Text = Info;
                Lbl_Info_1.Visible = true;
                Lbl_Valore_Mancante_1.Visible = false;
                ListaValori.Visible = true;
                BtnOk.Visible = true;
                Seleziona.Visible = true;
                Deseleziona.Visible = true;

                Valore_Str = "";

                if (KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate == "")
                {
                    if (Flag_Larghezza)
                    {
                        if (Valore_Double_1 != "" && Valore_Double_Larghezza != "")
                            KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate = Sep + Valore_Double_Larghezza + "x" + Valore_Double_1 + Sep;
                    }
                    else
                        if (Valore_Double_2 != "")
                        KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate = Sep + Valore_Double_2 + Sep;
                }
                else
                {
                    // Removes the start and end markers that FormClosed adds, so the stored text
                    // can be searched as plain "|...|" entries.
                    KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate = KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate.Trim();
                    KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate = KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate.Replace("$$I_MEP$", "");
                    KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate = KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate.Replace("$$F_MEP$", "");
                    KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate = KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate.Trim();
                }

                // Ticks every list entry whose value appears in the stored selection. The value is
                // the trimmed text before the first space, so "   152.4 mm" gives "152.4". With a
                // combo text of "200 mm (2)" the width is "200", and the search looks for
                // "|200x152.4|". Without a width it looks for "|152.4|".
                if (KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate != "")
                {
                    Stringa_Valori = KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate.Trim();
                    if (ListaValori.Items.Count > 0)
                    {
                        for (int i = 0; i < ListaValori.Items.Count; i++)
                        {
                            Valore_Str = ListaValori.Items[i].ToString().Trim();
                            Valore_Str = Valore_Str.Substring(0, Valore_Str.IndexOf(" ")).Trim();
                            if (Flag_Larghezza)
                            {
                                string Valore_Str2 = CmbLarghezze.Text;
                                Valore_Str2 = Valore_Str2.Substring(0, Valore_Str2.IndexOf(" ")).Trim();
                                if (Stringa_Valori.IndexOf(Sep + Valore_Str2 + "x" + Valore_Str + Sep) > -1)
                                    ListaValori.SetItemChecked(i, true);
                            }
                            else
                              if (Stringa_Valori.IndexOf(Sep + Valore_Str + Sep) > -1)
                                 ListaValori.SetItemChecked(i, true);
                        }
                        // Rebuilds Stringa_Valori from the ticks just set. Entries for other
                        // widths that are already in the string are kept, because Selezione only
                        // touches pairs with the current width.
                        Selezione();
                    }
                }
                // Updates the per-width counters shown in the combo.
                if (Flag_Larghezza)
                    Aggiorna_Elenco_Larghezze();
            }
            else
            {
                Lbl_Valore_Mancante_1.Visible = true;
                LblAltezze.Visible = false;
                Lbl_Info_1.Visible = false;
                Lbl_Valore_Mancante_1.Visible = true;
                ListaValori.Visible = false;
                BtnOk.Visible = false;
                Seleziona.Visible = false;
                Deseleziona.Visible = false;
                BtnAzzeraTutto.Visible = false;
                Lbl_FamigliaMEP.Left = Seleziona.Left;
                Lbl_FamigliaMEP.Width = BtnOk.Left - Seleziona.Left;
                Lbl_FamigliaMEP.Text = Kernel_Lingua.cl.Str(2314) + KernelDichiarazioni.RRD.FamigliaSelezionata;
                Lbl_FamigliaMEP.Height = Lbl_FamigliaMEP.Height * 2;
                Lbl_Misure.Visible = false;
                Size aSize = new Size();
                aSize.Width = 600;
                aSize.Height = 140;
                aSize.Height = 150;
                MinimumSize = aSize;
                MaximumSize = aSize;

            }
            // The list background comes from a global setting and replaces the designer's
            // Lavender.
            ListaValori.BackColor = KernelDichiarazioni.Dichiarazioni_Globali.ColoreDiFondo;

            // The dialog closes straight away when the icon handler returns false.
            if (!KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true)) Close();
        }

        /// <summary>
        /// Ticks every entry and then calls Selezione, so each height is added to the string,
        /// paired with the current width when one is shown.
        /// </summary>
        private void Seleziona_Click(object sender, EventArgs e)
        {
            if (ListaValori.Items.Count > 0)
            {
                for (int i = 0; i < ListaValori.Items.Count; i++)
                    ListaValori.SetItemChecked(i, true);
                Selezione();
            }
        }

        /// <summary>
        /// Unticks every entry and then calls Selezione, which removes only the values or pairs for
        /// the current width. Pairs stored under other widths stay.
        /// </summary>
        private void Deseleziona_Click(object sender, EventArgs e)
        {
            if (ListaValori.Items.Count > 0)
            {
                for (int i = 0; i < ListaValori.Items.Count; i++)
                    ListaValori.SetItemChecked(i, false);
                Selezione();
            }
        }

        /// <summary>
        /// Keeps Stringa_Valori in step each time the selected list entry changes. With
        /// CheckOnClick set in the designer, a click both selects and toggles an entry.
        /// </summary>
        private void ListaValori_SelectedValueChanged(object sender, EventArgs e)
        {
            Selezione();
        }

        /// <summary>
        /// Brings Stringa_Valori in line with the current ticks. For each entry, a ticked value is
        /// appended when it is missing, and an unticked value has its "|value|" replaced with "|".
        /// Example with width 200: "|" → tick 100 → "|200x100|" → tick 150 → "|200x100|200x150|" →
        /// untick 100 → "|200x150|". Only values with the current width are added or removed, which
        /// is how selections for several widths build up as the user switches the combo.
        /// </summary>
        private void Selezione()
        {

            if (ListaValori.Items.Count > 0)
            {
                int i = 0;
                string Altezza = "";
                string Larghezza = "";

                // Makes sure the string starts with Sep, because every search and replace here
                // looks for Sep on both sides of an entry. An empty string becomes "|".
                if (Stringa_Valori.Length > 0)
                {
                    if (Stringa_Valori.Substring(0, 1) != Sep)
                        Stringa_Valori = Sep + Stringa_Valori;
                }
                else
                    Stringa_Valori = Sep;

                // The width is the combo text before its first space, so a count suffix such as
                // "200 mm (2)" still gives "200". The text must contain a space; every entry built
                // by this form does ("200 mm").
                if (CmbLarghezze.Visible)
                {
                    Larghezza = CmbLarghezze.Text.Trim();
                    Larghezza = Larghezza.Substring(0, Larghezza.IndexOf(" ")).Trim();
                }

                while (i < ListaValori.Items.Count)
                {
                    Altezza = ListaValori.Items[i].ToString().Trim();
                    Altezza = Altezza.Substring(0, Altezza.IndexOf(" ")).Trim();

                    if (ListaValori.GetItemChecked(i))
                    {
                        // A non-empty width means entries are stored as "WxH" pairs; otherwise, as
                        // for pipes and conduits, the bare value is stored.
                        if (Larghezza != "")
                        {
                            if (Stringa_Valori.IndexOf(Sep + Larghezza + "x" + Altezza + Sep) == -1)
                                Stringa_Valori = Stringa_Valori + Larghezza + "x" + Altezza + Sep;
                        }
                        else
                        {
                            if (Stringa_Valori.IndexOf(Sep + Altezza + Sep) == -1)
                                Stringa_Valori = Stringa_Valori + Altezza + Sep;
                        }
                    }
                    else
                    {
                        if (Larghezza != "")
                        {
                            if (Stringa_Valori.IndexOf(Sep + Larghezza + "x" + Altezza + Sep) > -1)
                                Stringa_Valori = Stringa_Valori.Replace(Sep + Larghezza + "x" + Altezza + Sep, Sep);
                        }
                        else
                        {
                            if (Stringa_Valori.IndexOf(Sep + Altezza + Sep) > -1)
                                Stringa_Valori = Stringa_Valori.Replace(Sep + Altezza + Sep, Sep);
                        }
                    }
                    i += 1;
                }
                // Called after every rebuild so the counters in the combo match the new string.
                Aggiorna_Elenco_Larghezze();
            }
        }

        /// <summary>
        /// When another width is chosen, the ticks are redrawn to show the pairs stored for that
        /// width. This method only reads Stringa_Valori; it does not change it. Example: with
        /// "|200x100|250x100|", choosing "250 mm" ticks 100 only because "|250x100|" is present.
        /// </summary>
        private void CmbLarghezze_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing before anything has been stored, so the ticks the user set are left as
            // they are.
            if (ListaValori.Items.Count > 0)
                if (Stringa_Valori != "")
                {
                    int i = 0;
                    string Altezza = "";
                    string Larghezza = "";

                    if (CmbLarghezze.Visible)
                    {
                        Larghezza = CmbLarghezze.Text.Trim();
                        Larghezza = Larghezza.Substring(0, Larghezza.IndexOf(" "));
                    }

                    if (Larghezza != "")
                    {
                        for (; i < ListaValori.Items.Count; i++)
                        {
                            Altezza = ListaValori.Items[i].ToString().Trim();
                            Altezza = Altezza.Substring(0, Altezza.IndexOf(" "));
                            if (Stringa_Valori.IndexOf(Sep + Larghezza + "x" + Altezza + Sep) > -1)
                                ListaValori.SetItemChecked(i, true);
                            else
                                ListaValori.SetItemChecked(i, false);
                        }
                    }
                }
        }

        /// <summary>
        /// After the user confirms (No is the default button), every entry is unticked and the
        /// string is cleared. Selezione then turns it into "|", and its counter refresh strips the
        /// combo counts. The string is emptied again afterwards so that nothing remains.
        /// </summary>
        private void BtnAzzeraTutto_Click(object sender, EventArgs e)
        {
            if (ListaValori.Items.Count > 0 && MessageBox.Show(this, Kernel_Lingua.cl.Str(2315), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                for (int i = 0; i < ListaValori.Items.Count; i++)
                    ListaValori.SetItemChecked(i, false);
                Stringa_Valori = "";
                Selezione();
                Stringa_Valori = "";
            }
        }

        /// <summary>
        /// Wraps a non-empty shared selection in the $$I_MEP$ … $$F_MEP$ markers, once, whichever
        /// way the dialog closed. Load strips them again on the next opening. An empty list,
        /// meaning no usable element, gets an information message.
        /// </summary>
        private void Form_Elenco_Dimensioni_MEP_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate != "" &&
                    KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate.IndexOf("$$I_MEP$") == -1)
                        KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate = "$$I_MEP$" + KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate + "$$F_MEP$";
            if (ListaValori.Items.Count == 0)
                MessageBox.Show(this, Kernel_Lingua.cl.Str(2316), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// For each combo width W, counts how many "|Wx" prefixes occur in Stringa_Valori and shows
        /// the count as a suffix. Example: "|200x100|200x150|" with the entry "200 mm" finds
        /// matches at positions 0 and 8, so the entry becomes "200 mm (2)". An earlier "(n)" is cut
        /// off first, and a width with no pairs goes back to its bare text.
        /// </summary>
        private void Aggiorna_Elenco_Larghezze()
        {
            if (CmbLarghezze.Visible)
            {
                int i = 0;
                int n = CmbLarghezze.Items.Count;
                int c = 0;
                string Valore_1;
                string Elemento_Cmb;
                int Cnt;

                while (i < n)
                {
                    Elemento_Cmb = CmbLarghezze.Items[i].ToString().Trim();
                    Valore_1 = Elemento_Cmb;
                    Valore_1 = Sep + Valore_1.Substring(0, Valore_1.IndexOf(" ")) + "x";
                    Cnt = 0;
                    c = 0;
                    // Sliding-window count that compares every substring of the prefix's length.
                    // Because pairs share their separator, each pair after the first is also
                    // found.
                    while (c < Stringa_Valori.Length - Valore_1.Length)
                    {
                        if (Stringa_Valori.Substring(c, Valore_1.Length) == Valore_1) Cnt += 1;
                        c += 1;
                    }
                    if (Elemento_Cmb.IndexOf("(") > -1) // eliminare contatori precedenti tra parentesi
                        Elemento_Cmb = Elemento_Cmb.Substring(0, Elemento_Cmb.IndexOf("(")).Trim();
                    if (Cnt > 0)
                        Elemento_Cmb = Elemento_Cmb.Trim() + " (" + Cnt.ToString() + ")";
                    // Writing the item back replaces its text in place. The count follows a space,
                    // so the parsers that read up to the first space still get the bare width.
                    CmbLarghezze.Items[i] = Elemento_Cmb.Trim();
                    i += 1;
                }
            }
        }

        /// <summary>
        /// The button's DialogResult is OK, so the dialog closes after this handler whatever
        /// happens here.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            bool Ok = true;

            // For products that need authorization, a failed license check, or a missing MEP
            // option flag, shows an error and clears the shared selection instead of saving it.
            if (BIM.IO_BIM.Prodotto_Da_Autorizzare)
            {
                if (!License_Manager.Form_Licenze.VerificaLicenza(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path))
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(2317), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Ok = false;
                }
                else
                if (!(KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_MEP))
                {
                    string Info = Kernel_Lingua.cl.Str(2318);
                    MessageBox.Show(this, Info, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Ok = false;
                }
            }
            if (Ok)
            {
                // Rebuilds the string one last time from the current ticks before saving it.
                Selezione();
                if (Stringa_Valori.Length > 0)
                {
                    // A string holding only the separator means nothing is ticked, so an empty
                    // value is stored instead of "|".
                    if (Stringa_Valori != Sep)
                        KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate = Stringa_Valori;
                    else
                        KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate = "";
                }
                else
                    KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate = "";
            } 
            else
                KernelMisurazioni.Form_Misurazioni_Dcl.Elenco_Misure_Mep_Selezionate = "";
        }


    }
}
