/*
 * Computes the material quantities of a Revit element for one formula, and builds, loads and
 * finishes the form's measurement grids. CarVarMateriali takes a formula name, and only when it
 * begins with the layer prefix does it search the document's materials for one that matches a
 * layer of the element's type. It writes that material's name, thickness, area and volume, in
 * metric units, into the shared fields FoMat, FoSpes, FoArea and FoVolu. CaricaForm runs the
 * loading sequence: InitGridForm lays out the columns, the grid is filled from Revit or CAD,
 * unused orphan elements are reported, and then rows are sorted and formulas computed. The global
 * TestMisurazione flag changes both where CarVarMateriali reads its name and how far CaricaForm
 * goes.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.Architecture;
using System.Windows.Forms;
using System.Linq;

namespace KernelElEntExp
{
    public partial class Form_ElEntExp : Form
    {
        /// <summary>
        /// Returns nothing and reports only through FoMat, FoSpes, FoArea and FoVolu. IdFrm picks
        /// the formula row in TblFrm. In test measurement mode, -1 picks the simulated formula name
        /// instead. The outputs stay zero or empty whenever the name lacks the prefix, the category
        /// is unrecognised or no layer matches.
        /// </summary>
        public void CarVarMateriali(Autodesk.Revit.DB.Element Elem, Int64 IdFrm)
        {
            // All four outputs are cleared first, so a call that matches nothing can't leave the
            // previous element's values behind.
            this.FoVolu = 0.0;
            this.FoArea = 0.0;
            FoSpes = 0.0;
            this.FoMat = "";


            // Collects every area assigned while matching and replaces FoArea at the end. FoArea
            // therefore ends as this sum, not as the last single value.
            var TotArea = 0.0;

            // This category text is compared below against category names in Italian, English,
            // Spanish, German and French. Text that matches none of them leaves every output at
            // its reset value.
            var Cat_Desc = KernelDichiarazioni.RRD_Revit.CalcCat(Elem);

            int NumStrati;
            int IndStrati;

            // The formula name. After cleaning it must equal a material's id text for the layered
            // branches to match.
            var Descr = "";

            bool Trova_Materiale;
            Trova_Materiale = false;

            // Every Material element in the document is a candidate. They are tested one at a
            // time, and the search stops at the first that produces a result.
            var Collettore = new Autodesk.Revit.DB.FilteredElementCollector(KernelDichiarazioni.RRD.Revit.Doc);
            Collettore.OfClass(typeof(Autodesk.Revit.DB.Material));

            Autodesk.Revit.DB.CompoundStructure CmStrutt = null;


            // Only test measurement mode with IdFrm -1 and a non-empty simulated name takes the
            // name from the simulation. Every other case falls through to the table lookup below.
            if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione == true)
            {
                if (IdFrm == -1)
                {
                    if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Nome_Formula != "")
                    {
                        Descr = KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Nome_Formula;
                    }
                }
            }

            // Used when the simulated name was not taken or was empty. The table entry is trimmed
            // before the prefix test.
            if (Descr == "")
                Descr = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFrm].NomeFrm.Trim();

            if (Descr != "")
            {
                // The name must be strictly longer than the prefix. A name equal to the prefix
                // alone, for example 5 characters against a 5-character prefix, skips the whole
                // computation.
                if (Descr.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length)
                {
                    // Both sides are uppercased, so the prefix test ignores case.
                    if (Descr.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())
                    {
                        // After cleaning, the text is cut at "$$p$" and then at "$$t$". For
                        // example, "123$$p$x" becomes "123", and that remaining text is what the
                        // layer branches compare against material ids.
                        Descr = KernelDichiarazioni.Dichiarazioni_Globali.Pulisci_Formula(Descr);

                        if (Descr.Contains("$$p$")) Descr = Descr.Substring(0, Descr.IndexOf("$$p$"));
                        if (Descr.Contains("$$t$")) Descr = Descr.Substring(0, Descr.IndexOf("$$t$"));

                        // Test Elementi
                        foreach (Autodesk.Revit.DB.Element OneElem in Collettore)
                        {

                            // The category test sits inside the material loop, so it is evaluated
                            // again for each material. An element of any other category walks
                            // every material without effect.
                            if (Cat_Desc == "Muri" | Cat_Desc == "Walls" | Cat_Desc == "Muros" | Cat_Desc == "Wände" | Cat_Desc == "Murs") // mur, walls, muros, wande, mura
                            {
                                // A FaceWall is handled without a compound structure. Its
                                // non-paint material ids (GetMaterialIds(false)) are matched to
                                // the candidate by name, and the cleaned formula name plays no
                                // part here.
                                if (Elem is Autodesk.Revit.DB.FaceWall)
                                {
                                    var WallFC = Elem as Autodesk.Revit.DB.FaceWall;
                                    // Only a starting value; it is overwritten on every pass of
                                    // the loop below.
                                    var NomeMAt = Kernel_Lingua.cl.Str(244);
                                    this.FoMat = "";
                                    this.FoArea = 0.0d;
                                    this.FoVolu = 0.0d;
                                    FoSpes = 0.0d;

                                    ICollection<Autodesk.Revit.DB.ElementId> IdsMat = WallFC.GetMaterialIds(false);
                                    foreach (Autodesk.Revit.DB.ElementId OneMat in IdsMat)
                                    {
                                        NomeMAt = KernelDichiarazioni.RRD.Revit.Doc.GetElement(OneMat).Name;
                                        if (OneElem.Name == NomeMAt)
                                        {
                                            this.FoMat = OneElem.Name;
                                            // Revit gives areas in square feet, and 0.3048 squared
                                            // converts them to square metres, so 100 ft² becomes
                                            // 9.290304 m². The flag is usePaintMaterial: the
                                            // painted area is tried first, and the non-painted
                                            // area is used when that returns 0.
                                            this.FoArea = WallFC.GetMaterialArea(OneElem.Id, true) * 0.3048 * 0.3048;
                                            if (this.FoArea == 0)
                                                this.FoArea = WallFC.GetMaterialArea(OneElem.Id, false) * 0.3048 * 0.3048;
                                            TotArea = TotArea + this.FoArea;
                                            // Cubic feet become cubic metres through 0.3048 cubed,
                                            // so 10 ft³ becomes 0.28316846592 m³. Volume adds up
                                            // over every matching id, while FoArea is replaced
                                            // each time.
                                            this.FoVolu = this.FoVolu + WallFC.GetMaterialVolume(OneElem.Id) * 0.3048 * 0.3048 * 0.3048;
                                            // Here thickness is derived rather than read from a
                                            // layer. For example, 0.5 m³ of volume over 2.5 m² of
                                            // area gives 0.2 m.
                                            FoSpes = this.FoVolu / this.FoArea;
                                            Trova_Materiale = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // Any wall-category element that is not a FaceWall is treated
                                    // as a Wall. Its layers come from the wall type's compound
                                    // structure.
                                    var oWall = Elem as Autodesk.Revit.DB.Wall;
                                    CmStrutt = oWall.WallType.GetCompoundStructure();
                                    // A type with no compound structure has no layers to match, so
                                    // this material contributes nothing.
                                    if (CmStrutt != null)
                                    {
                                        NumStrati = CmStrutt.LayerCount;
                                        if (NumStrati > 0)
                                        {
                                            IndStrati = 0;
                                            for (IndStrati = 0; IndStrati < NumStrati; IndStrati++)
                                            {
                                                // The layer must use this candidate material, and
                                                // the material's id text must equal the cleaned
                                                // formula name. With & both sides are always
                                                // evaluated, and only the material whose id equals
                                                // the name can ever match.
                                                if (OneElem.Id == CmStrutt.GetMaterialId(IndStrati) & OneElem.Id.ToString() == Descr.Trim())
                                                {
                                                    this.FoMat = OneElem.Name;
                                                    // Layer width is in feet and becomes metres, so 0.5
                                                    // ft gives 0.1524 m. For layered elements this
                                                    // width, not volume over area, is the thickness.
                                                    FoSpes = CmStrutt.GetLayerWidth(IndStrati) * 0.3048;
                                                    // Area and volume come from the placed wall, not its
                                                    // type, and use the same paint-first fallback and
                                                    // unit conversion as above.
                                                    this.FoArea = oWall.GetMaterialArea(OneElem.Id, true) * 0.3048 * 0.3048;
                                                    if (this.FoArea == 0)
                                                        this.FoArea = oWall.GetMaterialArea(OneElem.Id, false) * 0.3048 * 0.3048;
                                                    TotArea = TotArea + this.FoArea;
                                                    this.FoVolu = this.FoVolu + oWall.GetMaterialVolume(OneElem.Id) * 0.3048 * 0.3048 * 0.3048;
                                                    Trova_Materiale = true;
                                                    // Pushing the index past the count ends the for loop
                                                    // after the first matching layer. A later layer with
                                                    // the same material is not added again.
                                                    IndStrati = NumStrati + 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (Cat_Desc == "Pavimenti" | Cat_Desc == "Solette" | Cat_Desc == "Floors" | Cat_Desc == "Suelos" | Cat_Desc == "Geschossdecken" | Cat_Desc == "Sols")  // Sol, Floors, Suelos, Geschossdecken, Sols 
                            {
                                // Floors follow the same layer matching as walls, with layers read
                                // from FloorType.
                                var Floor1 = Elem as Autodesk.Revit.DB.Floor;
                                CmStrutt = Floor1.FloorType.GetCompoundStructure();
                                if (CmStrutt != null)
                                {
                                    NumStrati = CmStrutt.LayerCount;
                                    if (NumStrati > 0)
                                    {
                                        IndStrati = 0;
                                        for (IndStrati = 0; IndStrati < NumStrati; IndStrati++)
                                        {
                                            if (OneElem.Id == CmStrutt.GetMaterialId(IndStrati) & OneElem.Id.ToString() == Descr.Trim())
                                            {
                                                this.FoMat = OneElem.Name;
                                                FoSpes = CmStrutt.GetLayerWidth(IndStrati) * 0.3048;
                                                this.FoArea = Floor1.GetMaterialArea(OneElem.Id, true) * 0.3048 * 0.3048;
                                                if (this.FoArea == 0)
                                                    this.FoArea = Floor1.GetMaterialArea(OneElem.Id, false) * 0.3048 * 0.3048;
                                                TotArea = TotArea + this.FoArea;
                                                this.FoVolu = this.FoVolu + Floor1.GetMaterialVolume(OneElem.Id) * 0.3048 * 0.3048 * 0.3048;
                                                Trova_Materiale = true;
                                                IndStrati = NumStrati + 1;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (Cat_Desc == "Fondazioni strutturali" | Cat_Desc == "Fondations" | Cat_Desc == "Fundamente" | Cat_Desc == "Structural Foundations" | Cat_Desc == "Cimentación estructural") // Fondations struturales, fondations, fundamente, Structural Foundations, cimentación estructural
                            {
                                // The element is cast to WallFoundation, and its type is looked up
                                // separately through the type id.
                                var WallF = Elem as Autodesk.Revit.DB.WallFoundation;
                                Autodesk.Revit.DB.ElementId WallTy = Elem.GetTypeId();

                                // The layers for foundations are read from the foundation type
                                // found through the element's type id, and area and volume from
                                // the placed instance.
                                Autodesk.Revit.DB.WallFoundationType TypeWall = KernelDichiarazioni.RRD.Revit.UIDoc.Document.GetElement(WallTy) as Autodesk.Revit.DB.WallFoundationType;
                                // If either the cast or the type lookup yields null, CmStrutt is
                                // null and this material is skipped instead of failing.
                                CmStrutt = WallF != null && TypeWall != null ? TypeWall.GetCompoundStructure() : null;
                                if (CmStrutt != null)
                                {
                                    NumStrati = CmStrutt.LayerCount;
                                    if (NumStrati > 0)
                                    {
                                        IndStrati = 0;
                                        for (IndStrati = 0; IndStrati < NumStrati; IndStrati++)
                                        {
                                            if (OneElem.Id == CmStrutt.GetMaterialId(IndStrati) & OneElem.Id.ToString() == Descr.Trim())
                                            {
                                                this.FoMat = OneElem.Name;
                                                FoSpes = CmStrutt.GetLayerWidth(IndStrati) * 0.3048;
                                                this.FoArea = WallF.GetMaterialArea(OneElem.Id, true) * 0.3048 * 0.3048;
                                                if (this.FoArea == 0)
                                                    this.FoArea = WallF.GetMaterialArea(OneElem.Id, false) * 0.3048 * 0.3048;
                                                TotArea = TotArea + this.FoArea;
                                                this.FoVolu = this.FoVolu + WallF.GetMaterialVolume(OneElem.Id) * 0.3048 * 0.3048 * 0.3048;
                                                Trova_Materiale = true;
                                                IndStrati = NumStrati + 1;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (Cat_Desc == "Controsoffitti" | Cat_Desc == "Plafonds" | Cat_Desc == "Ceilings" | Cat_Desc == "Techos" | Cat_Desc == "Decken")// Controsoffitti, plafonds, ceilings, Techos, Decken
                            {
                                // For ceilings, area and volume are asked of the ceiling type
                                // first and of the placed ceiling only when the type reports zero
                                // area.
                                var CellF = Elem as Autodesk.Revit.DB.Ceiling;

                                var TypeIdCell = CellF.GetTypeId();
                                var CellType = KernelDichiarazioni.RRD.Revit.UIDoc.Document.GetElement(TypeIdCell) as Autodesk.Revit.DB.CeilingType;
                                CmStrutt = CellType.GetCompoundStructure();
                                if (CmStrutt != null)
                                {
                                    NumStrati = CmStrutt.LayerCount;
                                    if (NumStrati > 0)
                                    {
                                        IndStrati = 0;
                                        for (IndStrati = 0; IndStrati < NumStrati; IndStrati++)
                                        {
                                            if (OneElem.Id == CmStrutt.GetMaterialId(IndStrati) & OneElem.Id.ToString() == Descr.Trim())
                                            {
                                                this.FoMat = OneElem.Name;
                                                FoSpes = CmStrutt.GetLayerWidth(IndStrati) * 0.3048;
                                                // The same paint-first fallback as elsewhere, but
                                                // called on the type element.
                                                this.FoArea = CellType.GetMaterialArea(OneElem.Id, true) * 0.3048 * 0.3048;
                                                if (this.FoArea == 0)
                                                    this.FoArea = CellType.GetMaterialArea(OneElem.Id, false) * 0.3048 * 0.3048;
                                                TotArea = TotArea + this.FoArea;
                                                this.FoVolu = this.FoVolu + CellType.GetMaterialVolume(OneElem.Id) * 0.3048 * 0.3048 * 0.3048;

                                                // Falls back to the placed ceiling. When the type
                                                // gave 0, TotArea received 0 from it, so the sum
                                                // equals the instance area alone.
                                                if (this.FoArea == 0)
                                                {

                                                    this.FoArea = CellF.GetMaterialArea(OneElem.Id, true) * 0.3048 * 0.3048;
                                                    if (this.FoArea == 0)
                                                        this.FoArea = CellF.GetMaterialArea(OneElem.Id, false) * 0.3048 * 0.3048;
                                                    TotArea = TotArea + this.FoArea;
                                                    this.FoVolu = this.FoVolu + CellF.GetMaterialVolume(OneElem.Id) * 0.3048 * 0.3048 * 0.3048;
                                                }
                                                // Only a positive area counts as found. A zero-area
                                                // match leaves the search running over the remaining
                                                // layers and materials, and FoMat and FoSpes keep
                                                // this layer's values until another match overwrites
                                                // them.
                                                if (this.FoArea > 0)
                                                {
                                                    Trova_Materiale = true;
                                                    IndStrati = NumStrati + 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (Cat_Desc == "Tetti" | Cat_Desc == "Roofs" | Cat_Desc == "Cubiertas" | Cat_Desc == "Dächer" | Cat_Desc == "Toit")// Coperture, Roofs, tetti, Dächer, toit
                            {
                                // Roofs are read through RoofBase, with layers from RoofType and
                                // area and volume from the placed roof.
                                Autodesk.Revit.DB.RoofBase OneRoof = Elem as Autodesk.Revit.DB.RoofBase;
                                CmStrutt = OneRoof.RoofType.GetCompoundStructure();
                                if (CmStrutt != null)
                                {
                                    NumStrati = CmStrutt.LayerCount;
                                    if (NumStrati > 0)
                                    {
                                        IndStrati = 0;
                                        for (IndStrati = 0; IndStrati < NumStrati; IndStrati++)
                                        {
                                            if (OneElem.Id == CmStrutt.GetMaterialId(IndStrati) & OneElem.Id.ToString() == Descr.Trim())
                                            {
                                                this.FoMat = OneElem.Name;
                                                FoSpes = CmStrutt.GetLayerWidth(IndStrati) * 0.3048;
                                                this.FoArea = OneRoof.GetMaterialArea(OneElem.Id, true) * 0.3048 * 0.3048;
                                                if (this.FoArea == 0)
                                                    this.FoArea = OneRoof.GetMaterialArea(OneElem.Id, false) * 0.3048 * 0.3048;
                                                TotArea = TotArea + this.FoArea;
                                                this.FoVolu = this.FoVolu + OneRoof.GetMaterialVolume(OneElem.Id) * 0.3048 * 0.3048 * 0.3048;
                                                Trova_Materiale = true;
                                                IndStrati = NumStrati + 1;
                                            }
                                        }
                                    }
                                }
                            }

                            // Stops scanning materials as soon as any branch has marked a match,
                            // so later materials are never examined.
                            if (Trova_Materiale)
                                break;
                        }
                    }
                }
            }

            // When nothing matched, TotArea is still 0 and so is FoArea.
            this.FoArea = TotArea;

        }

        /// <summary>
        /// Returns false when test measurement mode ends the Revit load early, or when the user
        /// cancels the orphan report. Otherwise it returns true. The status form and progress bar
        /// are only passed on to the loading and progress helpers.
        /// </summary>
        public bool CaricaForm(String Ambiente_BIM, Form Frm_Status_Bar, ProgressBar StBar)
        {

            Boolean Return_TRUE = true;

            // In test measurement mode the grids are not rebuilt, and the columns already present
            // are reused.
            if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione == false)
            {

                // Inizializzo Liste
                InitGridForm();
            }

            // Elabora Elementi BIM
            if (Ambiente_BIM == "Revit")
            {
                // In test measurement mode, loading from Revit returns false right away. The
                // progress update, orphan report, sorting and formula computation are all skipped.
                CaricaGridElenco(Frm_Status_Bar, StBar, false, this);
                if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione == true)
                    return false;
            }
            else
            {
                // The CAD path has no early return, so test mode still continues into the steps
                // below.
                CaricaGridElencoCAD(Frm_Status_Bar);
            }

            if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione == false)
                KernelMain.Form_Main.Aggiorna_Progress_Bar(StBar, Frm_Status_Bar, "A");

            // Se ci sono elementi orfani su REVIT
            if (Indice_Elenco_Orfani > 0)
            {

                // The report is built only when orphans exist. It is shown only if at least one of
                // them survives the filter below.
                Kernel.Form_Report Form_Report1 = new Kernel.Form_Report();

                int Id2;
                Id2 = 0;

                Form_Report1.Lista_Elementi.Rows.Clear();

                for (Id2 = 0; Id2 < Indice_Elenco_Orfani; Id2++)
                {
                    // The progress bar advances once per orphan, whether or not that orphan is
                    // added to the report.
                    KernelMain.Form_Main.Aggiorna_Progress_Bar(StBar, Frm_Status_Bar, "B");
                    //Se non è già stato utilizzato
                    if (Elenco_Elementi_Convalidati.Contains(Elenco_Orfani_ID[Id2]) == false)
                    {
                        // Values go in as event, element type, family, category and id. This order
                        // must match the column order of the report grid.
                        Form_Report1.Lista_Elementi.Rows.Add(Elenco_Orfani_Ev[Id2], Elenco_Orfani_Tipo_Elemento[Id2], Elenco_Orfani_Famiglia[Id2], Elenco_Orfani_Categoria[Id2], Elenco_Orfani_ID[Id2]);
                    }
                }

                //Se almeno un elemento non è stato ancora utilizzato allora mostro la finestra
                if (Form_Report1.Lista_Elementi.Rows.Count > 0)
                {
                    // The progress window is closed before the modal dialog so it does not stay
                    // over the report.
                    KernelMain.Form_Main.Chiudi_Progress_Bar(Frm_Status_Bar);
                    // Cancel only sets the return flag. Sorting and formula computation still run
                    // before false is returned.
                    if (Form_Report1.ShowDialog() == DialogResult.Cancel)
                        Return_TRUE = false;
                }
            }

            // Ordino elenco 
            OrdinaGridElenco_IdOrd("A", "A");

            // se ho trovato delle linee allora computo formule
            if (GridElenco.Rows.Count > 0)
            {
                // Formulas are computed only when the load produced at least one row.
                ComputaFormule(Frm_Status_Bar, StBar);
            }
            // This final progress update runs on every path that gets this far, including test
            // mode on the CAD path.
            KernelMain.Form_Main.Aggiorna_Progress_Bar(StBar, Frm_Status_Bar, "C");

            return Return_TRUE;
        }

        /// <summary>
        /// Rebuilds both grids from scratch. Columns are addressed by these name strings
        /// throughout, so each name used in Add must match every indexer that reads it. An unknown
        /// name finds no column, and setting a property on it then fails.
        /// </summary>
        public void InitGridForm()
        {
            // Elenco EP
            GridElenco.Rows.Clear();
            // Rows and columns are cleared first, so a repeat call starts empty instead of adding
            // a second set of columns.
            GridElenco.Columns.Clear();

            // A hidden column stays in the grid for sorting and lookups while showing nothing.
            GridElenco.Columns.Add("COL_IdOrdina", "Id Ordinamento");
            GridElenco.Columns["COL_IdOrdina"].Visible = false;
            GridElenco.Columns["COL_IdOrdina"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The name contains "&", and any lookup must repeat it exactly.
            GridElenco.Columns.Add("COL_IdCad&IdFrm", "IdCad & IdFrm");
            GridElenco.Columns["COL_IdCad&IdFrm"].Visible = false;
            GridElenco.Columns["COL_IdCad&IdFrm"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridElenco.Columns.Add("COL_IdCAD", "IdCad");
            // This width of 53 is copied into the title grid's first column below, which keeps the
            // two grids aligned.
            GridElenco.Columns["COL_IdCAD"].Width = 53;
            GridElenco.Columns["COL_IdCAD"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Headers come from Kernel_Lingua.cl.Str, so their text depends on the active
            // language, while the column names stay fixed.
            GridElenco.Columns.Add("COL_Tariffa", Kernel_Lingua.cl.Str(3710));
            GridElenco.Columns["COL_Tariffa"].Width = LAR_COL_TARIFFA;
            GridElenco.Columns["COL_Tariffa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridElenco.Columns.Add("COL_Descrizione", Kernel_Lingua.cl.Str(3711));
            GridElenco.Columns["COL_Descrizione"].Width = LAR_COL_DESC;
            GridElenco.Columns["COL_Descrizione"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridElenco.Columns.Add("COL_UnMis", Kernel_Lingua.cl.Str(3712));
            GridElenco.Columns["COL_UnMis"].Width = LAR_COL_UNMIS_PREZZO;
            GridElenco.Columns["COL_UnMis"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridElenco.Columns.Add("COL_Prezzo", Kernel_Lingua.cl.Str(3713));
            GridElenco.Columns["COL_Prezzo"].Width = LAR_COL_UNMIS_PREZZO;
            GridElenco.Columns["COL_Prezzo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The variable and value columns come in pairs. Each pair is listed with the variable
            // first and the value second, for the description, unit price, length, width and
            // height.
            GridElenco.Columns.Add("COL_ESP_DESCVAR", Kernel_Lingua.cl.Str(3727)); // Var descrizione
            GridElenco.Columns["COL_ESP_DESCVAR"].Width = LAR_COL_ESP_DESCVAR;
            GridElenco.Columns["COL_ESP_DESCVAR"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The value headers all reuse Str(3715) with a short prefix ("Des ", "PU ", "Lun ",
            // "Lar ", "Alt ") to tell them apart.
            GridElenco.Columns.Add("COL_ESP_DESCVAL", "Des " + Kernel_Lingua.cl.Str(3715)); // Val descrizione
            GridElenco.Columns["COL_ESP_DESCVAL"].Width = LAR_COL_ESP_DESCVAL;
            GridElenco.Columns["COL_ESP_DESCVAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridElenco.Columns.Add("COL_ESP_PUVAR", Kernel_Lingua.cl.Str(3728));
            // Each unit price, length, width and height column is 53 wide, so a variable and value
            // pair spans 106.
            GridElenco.Columns["COL_ESP_PUVAR"].Width = 53;
            GridElenco.Columns["COL_ESP_PUVAR"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridElenco.Columns.Add("COL_ESP_PUVAL", "PU " + Kernel_Lingua.cl.Str(3715));
            GridElenco.Columns["COL_ESP_PUVAL"].Width = 53;
            GridElenco.Columns["COL_ESP_PUVAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridElenco.Columns.Add("COL_ESP_LUNVAR", Kernel_Lingua.cl.Str(3729));
            GridElenco.Columns["COL_ESP_LUNVAR"].Width = 53;
            GridElenco.Columns["COL_ESP_LUNVAR"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridElenco.Columns.Add("COL_ESP_LUNVAL", "Lun " + Kernel_Lingua.cl.Str(3715));
            GridElenco.Columns["COL_ESP_LUNVAL"].Width = 53;
            GridElenco.Columns["COL_ESP_LUNVAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridElenco.Columns.Add("COL_ESP_LARVAR", Kernel_Lingua.cl.Str(3730));
            GridElenco.Columns["COL_ESP_LARVAR"].Width = 53;
            GridElenco.Columns["COL_ESP_LARVAR"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridElenco.Columns.Add("COL_ESP_LARVAL", "Lar " + Kernel_Lingua.cl.Str(3715));
            GridElenco.Columns["COL_ESP_LARVAL"].Width = 53;
            GridElenco.Columns["COL_ESP_LARVAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridElenco.Columns.Add("COL_ESP_ALTVAR", Kernel_Lingua.cl.Str(3731));
            GridElenco.Columns["COL_ESP_ALTVAR"].Width = 53;
            GridElenco.Columns["COL_ESP_ALTVAR"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridElenco.Columns.Add("COL_ESP_ALTVAL", "Alt " + Kernel_Lingua.cl.Str(3715));
            GridElenco.Columns["COL_ESP_ALTVAL"].Width = 53;
            GridElenco.Columns["COL_ESP_ALTVAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridElenco.Columns.Add("COL_ESP_MULTIR", Kernel_Lingua.cl.Str(3716));
            // These hidden columns carry row data that the grid keeps but does not show.
            GridElenco.Columns["COL_ESP_MULTIR"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_NEG", Kernel_Lingua.cl.Str(3717));
            GridElenco.Columns["COL_ESP_NEG"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_PROGMIS", Kernel_Lingua.cl.Str(3718));
            GridElenco.Columns["COL_ESP_PROGMIS"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_PIANO", Kernel_Lingua.cl.Str(3719));
            GridElenco.Columns["COL_ESP_PIANO"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_WBS_SUPER_CAT", Kernel_Lingua.cl.Str(3720));
            GridElenco.Columns["COL_ESP_WBS_SUPER_CAT"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_WBS_CAT", Kernel_Lingua.cl.Str(3721));
            GridElenco.Columns["COL_ESP_WBS_CAT"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_WBS_SUB_CAT", Kernel_Lingua.cl.Str(3722));
            GridElenco.Columns["COL_ESP_WBS_SUB_CAT"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_ORDINAMENTO", Kernel_Lingua.cl.Str(3723));
            GridElenco.Columns["COL_ESP_ORDINAMENTO"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_CODICE_WBS", Kernel_Lingua.cl.Str(3724));
            GridElenco.Columns["COL_ESP_CODICE_WBS"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_PUVAL_ORD", Kernel_Lingua.cl.Str(3715) + " Pu");
            // Type.GetType("System.Double") is the double type, so these columns hold numbers
            // rather than text and compare in numeric order, where text would put 10 before 9.
            GridElenco.Columns["COL_ESP_PUVAL_ORD"].ValueType = Type.GetType("System.Double");
            GridElenco.Columns["COL_ESP_PUVAL_ORD"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_LUNVAL_ORD", Kernel_Lingua.cl.Str(3715) + " Lung");
            GridElenco.Columns["COL_ESP_LUNVAL_ORD"].ValueType = Type.GetType("System.Double");
            GridElenco.Columns["COL_ESP_LUNVAL_ORD"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_LARVAL_ORD", Kernel_Lingua.cl.Str(3715) + " Larg");
            GridElenco.Columns["COL_ESP_LARVAL_ORD"].ValueType = Type.GetType("System.Double");
            GridElenco.Columns["COL_ESP_LARVAL_ORD"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_ALTVAL_ORD", Kernel_Lingua.cl.Str(3715) + " Alt");
            GridElenco.Columns["COL_ESP_ALTVAL_ORD"].ValueType = Type.GetType("System.Double");
            GridElenco.Columns["COL_ESP_ALTVAL_ORD"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_TARVAL_ORD", Kernel_Lingua.cl.Str(3715) + " Tar");
            GridElenco.Columns["COL_ESP_TARVAL_ORD"].ValueType = Type.GetType("System.Double");
            GridElenco.Columns["COL_ESP_TARVAL_ORD"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_ARTVAL_ORD", Kernel_Lingua.cl.Str(3715) + " Art");
            GridElenco.Columns["COL_ESP_ARTVAL_ORD"].ValueType = Type.GetType("System.Double");
            GridElenco.Columns["COL_ESP_ARTVAL_ORD"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_RIGOVAL_ORD", Kernel_Lingua.cl.Str(3715) + " Rigo");
            // Unlike its neighbours, this column is given no ValueType.
            GridElenco.Columns["COL_ESP_RIGOVAL_ORD"].Visible = false;

            GridElenco.Columns.Add("COL_ESP_PROGVAL_ORD", Kernel_Lingua.cl.Str(3715) + " Prog");
            GridElenco.Columns["COL_ESP_PROGVAL_ORD"].ValueType = Type.GetType("System.Double");
            GridElenco.Columns["COL_ESP_PROGVAL_ORD"].Visible = false;


            // Elenco Titoli
            GridTitolo.Rows.Clear();
            // The title grid is cleared the same way, so repeated calls do not stack header
            // columns.
            GridTitolo.Columns.Clear();

            GridTitolo.Columns.Add("COL_TIT_IDENT", Kernel_Lingua.cl.Str(3725));
            // Copies the IdCAD column's width (53) so that this column sits above it.
            GridTitolo.Columns["COL_TIT_IDENT"].Width = Convert.ToInt32(GridElenco.Columns["COL_IdCAD"].Width);
            GridTitolo.Columns["COL_TIT_IDENT"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridTitolo.Columns.Add("COL_TIT_EP", Kernel_Lingua.cl.Str(3726));
            // A fixed width of 251, set directly rather than from a shared constant.
            GridTitolo.Columns["COL_TIT_EP"].Width = 251;
            GridTitolo.Columns["COL_TIT_EP"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridTitolo.Columns.Add("COL_TIT_DMIS", Kernel_Lingua.cl.Str(3727));
            // Takes its header from the same Str(3727) string as COL_ESP_DESCVAR, but its width
            // from LAR_COL_DESC.
            GridTitolo.Columns["COL_TIT_DMIS"].Width = LAR_COL_DESC;
            GridTitolo.Columns["COL_TIT_DMIS"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridTitolo.Columns.Add("COL_TIT_PU", Kernel_Lingua.cl.Str(3728));
            // 53 + 53 covers both the variable and value columns of the matching pair in
            // GridElenco. The same holds for length, width and height below.
            GridTitolo.Columns["COL_TIT_PU"].Width = 53 + 53;
            GridTitolo.Columns["COL_TIT_PU"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridTitolo.Columns.Add("COL_TIT_LUN", Kernel_Lingua.cl.Str(3729));
            GridTitolo.Columns["COL_TIT_LUN"].Width = 53 + 53;
            GridTitolo.Columns["COL_TIT_LUN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridTitolo.Columns.Add("COL_TIT_LAR", Kernel_Lingua.cl.Str(3730));
            GridTitolo.Columns["COL_TIT_LAR"].Width = 53 + 53;
            GridTitolo.Columns["COL_TIT_LAR"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GridTitolo.Columns.Add("COL_TIT_ALT", Kernel_Lingua.cl.Str(3731));
            GridTitolo.Columns["COL_TIT_ALT"].Width = 53 + 53;
            GridTitolo.Columns["COL_TIT_ALT"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Runs only after both grids have all their columns, since it works on the finished
            // layout.
            ResizeGridEsp();

        }
    }
}
