/*
 * Fills a context menu strip with the material layers of the first selected Revit element of a
 * wall, floor, foundation, ceiling or roof category, then hands that element to
 * LeggiVerinceSuIstanza for further entries. The selection is read in two passes: the first lists
 * each layer with thickness, area and volume in metric units between opening and closing labels,
 * and the second lists the same layers with only their material Id. Cond and Cond2 record whether
 * either stage found anything, and decide whether the listing is kept, cut back to the header or
 * replaced by one fallback entry.
 */
using System;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;

using System.Drawing.Drawing2D;


namespace KernelMisurazioni
{
    /// <summary>
    /// PopUp Menu per Muri, Pavimenti, Tetti, Solette, Controsoffitti e Fondazioni strutturali.
    /// </summary>
    public partial class Form_Misurazioni_Dcl : System.Windows.Forms.Form
    {
        /// <summary>
        /// TipoEnt picks the branch by category name, Tipo picks the quoted suffix appended to
        /// labels, and TipoSel switches between detailed entries (false) and bare material names
        /// (true). With TipoSel true no header and no first-pass labels are added, yet the
        /// second-pass opening and closing labels still are. The strip received is cleared, filled
        /// and returned as the same instance.
        /// </summary>
        private ContextMenuStrip Frm_Mis_MenuVarStrip_Popup(ContextMenuStrip MenuVarStrip, string TipoMenu, char Tipo, string Intestazione_Menu, string Tipo_Variabile, string TipoEnt, bool TipoSel)
        {
            // CONTROLLI

            MenuVarStrip.Items.Clear();   // clear any items if it already been added

            // Only 'F', 'E' and 'M' produce a suffix here; any other Tipo leaves it empty until
            // the second pass forces the 'M' text.
            string SuffissoMen = "";
            if (Tipo == 'F') SuffissoMen = " '" + Kernel_Lingua.cl.Str(5018) + "'";
            else if (Tipo == 'E') SuffissoMen = " '" + Kernel_Lingua.cl.Str(5019) + "'";
            else if (Tipo == 'M') SuffissoMen = " '" + Kernel_Lingua.cl.Str(5020) + "'";

            // Cond becomes true once a material entry with area or volume is found; at the end it
            // decides whether the listing survives or is reduced to the header.
            bool Cond = false;                          // Condizione (se Esterno/Finito incongruenti passa a true)
            // Material Ids already listed, kept as a space-separated string such as " 123 456"; it
            // is emptied per element and again before the second pass, and its final value is
            // passed to LeggiVerinceSuIstanza.
            string MatIdUsati = "";

            string LayerName = "";                      // Nome Layer
            int LayerCount = 0;
            // k is the layer index, shown one-based in entries; the face-wall loops reset it to 0
            // and never advance it.
            int k = 0;
            string strMatId = "";
            // Appended to the opening and closing labels of the first pass: the quoted suffix
            // followed by the text of Str(5021).
            string Sel_Title = SuffissoMen + Kernel_Lingua.cl.Str(5021);
            string LayoutFunction = "";


            // Both keep their values after the first loop; Elemento in particular is read again by
            // the second-stage loop, which does not refetch from its own eltId.
            Autodesk.Revit.DB.CompoundStructure compoundStructure = null;
            Element Elemento = null;

            // The header entry is added only in detailed mode; it is also the entry restored when
            // nothing is found.
            if (TipoSel == false)
            {
                // Intestazione per Menu Rotazione
                if (Tipo_Variabile != "")
                    MenuVarStrip.Items.Add(Intestazione_Menu + " - (" + Tipo_Variabile + ")");
                else MenuVarStrip.Items.Add(Intestazione_Menu);

                // Each category is recognised by its name in any of several languages, and the
                // same name lists are repeated in every branch chain below, so a new name has to
                // be added to all of them to behave consistently.
                if (TipoEnt == "Muri" || TipoEnt == "Walls" || TipoEnt == "Muros" || TipoEnt == "Wände" || TipoEnt == "Murs")
                {
                    // On a ContextMenuStrip, adding the text "-" produces a separator rather than
                    // a clickable item.
                    MenuVarStrip.Items.Add("-");
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2043) + Sel_Title);
                }
                else if (TipoEnt == "Pavimenti" || TipoEnt == "Solette" || TipoEnt == "Floors" || TipoEnt == "Suelos" || TipoEnt == "Geschossdecken" || TipoEnt == "Sols")
                {
                    MenuVarStrip.Items.Add("-");
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2045) + Sel_Title);
                }
                else if (TipoEnt == "Fondazioni strutturali" || TipoEnt == "Fondations" || TipoEnt == "Fundamente" || TipoEnt == "Structural Foundations" || TipoEnt == "Cimentación estructural")
                {
                    MenuVarStrip.Items.Add("-");
                    // Foundations get the same opening label as floors, matching the shared Floor
                    // handling below.
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2045) + Sel_Title);
                }
                else if (TipoEnt == "Controsoffitti" || TipoEnt == "Ceilings" || TipoEnt == "Techos" || TipoEnt == "Decken" || TipoEnt == "Plafonds")
                {
                    MenuVarStrip.Items.Add("-");
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2047) + Sel_Title);
                }
                else if (TipoEnt == "Tetti" || TipoEnt == "Roofs" || TipoEnt == "Cubiertas" || TipoEnt == "Dächer" || TipoEnt == "Toit")
                {
                    MenuVarStrip.Items.Add("-");
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2049) + Sel_Title);
                }
            }

            // Only the first selected element is processed: the unconditional break at the end of
            // the body leaves the loop after one pass. An empty selection skips it entirely and
            // leaves Cond false.
            foreach (ElementId eltId in KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds())
            {
                Elemento = KernelDichiarazioni.RRD.Revit.UIDoc.Document.GetElement(eltId);
                // Ricerca compoundStructure

                compoundStructure = null;

                MatIdUsati = "";

                // Only the variable matching the element's type gets set; the area and volume code
                // below chooses which one to call by testing Elemento again.
                RoofBase roofType_Piano = null;
                CeilingType pCeilingType = null;
                Floor floorType_Piano = null;
                Wall wallType_Piano = null;
                FaceWall facewallType_Piano = null;

                // Walls of a layered type yield a compound structure; a FaceWall has none and is
                // listed directly from its material Ids instead.
                if (TipoEnt == "Muri" || TipoEnt == "Walls" || TipoEnt == "Muros" || TipoEnt == "Wände" || TipoEnt == "Murs")
                {
                    if (Elemento is Wall)
                    {
                        wallType_Piano = Elemento as Wall;
                        // A null structure simply skips the layer listing at the compoundStructure
                        // check below.
                        compoundStructure = wallType_Piano.WallType.GetCompoundStructure();
                    }
                    else if (Elemento is FaceWall)
                    {
                        facewallType_Piano = Elemento as FaceWall;

                        // All Material elements of the document are gathered so the face wall's
                        // material names can be matched against them.
                        FilteredElementCollector collector = new FilteredElementCollector(KernelDichiarazioni.RRD.Revit.Doc);
                        collector.OfClass(typeof(Material));

                        LayerName = Kernel_Lingua.cl.Str(244);
                        LayoutFunction = "";
                        double DoubVal_a = 0, DoubVal_v = 0;
                        k = 0;
                        // GetMaterialIds(false) returns the non-paint materials; each Id is turned
                        // into a name, and that name is then searched among all materials, so the
                        // Id shown belongs to a material bearing the same name.
                        foreach (ElementId eltId_M in facewallType_Piano.GetMaterialIds(false))
                        {
                            LayerName = KernelDichiarazioni.RRD.Revit.Doc.GetElement(eltId_M).Name;
                            foreach (Element Mat in collector)
                            {
                                // Matching is by name, not by Id; when several materials share a
                                // name, each is tried in collector order.
                                if (Mat.Name == LayerName)
                                {
                                    strMatId = Mat.Id.ToString();

                                    // Area comes back in square feet and is scaled by 0.3048
                                    // squared (0.09290304) into square metres, so 10 sq ft gives
                                    // about 0.929 m². The call with true is tried first, the one
                                    // with false only when that gives exactly zero.
                                    DoubVal_a = facewallType_Piano.GetMaterialArea(Mat.Id, true);
                                    DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    if (DoubVal_a == 0)
                                    {
                                        DoubVal_a = facewallType_Piano.GetMaterialArea(Mat.Id, false);
                                        DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    }
                                    // Volume is scaled by 0.3048 cubed (about 0.0283168), so 10
                                    // cubic feet become about 0.283 m³.
                                    DoubVal_v = facewallType_Piano.GetMaterialVolume(Mat.Id);
                                    DoubVal_v = DoubVal_v * 0.3048 * 0.3048 * 0.3048;

                                    if (TipoSel == false)
                                    {
                                        // A material with neither area nor volume is not listed,
                                        // but it still sets Cond and lets the scan move on to the
                                        // next same-named material.
                                        if ((DoubVal_a <= 0) && (DoubVal_v <= 0))
                                        {
                                            Cond = true;
                                            continue;
                                        }
                                        // For face walls the thickness Sp is derived as volume
                                        // over area, e.g. 0.6 m³ over 3 m² gives 0.2 m;
                                        // LayoutFunction is empty and k stays 0, so every
                                        // face-wall entry is numbered 1.
                                        MenuVarStrip.Items.Add((k + 1).ToString() + " - " + LayerName.Trim() + " - " + LayoutFunction.Trim() + SuffissoMen + " - (Id: " + strMatId.ToString() + " - Sp: " + KernelDichiarazioni.Dichiarazioni_Globali.Tronca((DoubVal_v / DoubVal_a), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString() + " - Area: " + KernelDichiarazioni.Dichiarazioni_Globali.Tronca(DoubVal_a, KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString() + " - Vol: " + KernelDichiarazioni.Dichiarazioni_Globali.Tronca(DoubVal_v, KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString() + ")");
                                        Cond = true;

                                        // Stops the name scan after the first listed match and
                                        // moves on to the next material Id.
                                        break;
                                    }
                                    else
                                    {
                                        // In name mode every material bearing that name is added,
                                        // so one Id can produce several entries.
                                        MenuVarStrip.Items.Add(LayerName);
                                        Cond = true;
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (TipoEnt == "Pavimenti" || TipoEnt == "Solette" || TipoEnt == "Floors" || TipoEnt == "Suelos" || TipoEnt == "Geschossdecken" || TipoEnt == "Sols")
                {
                    if (Elemento is Floor)
                    {
                        floorType_Piano = Elemento as Floor;
                        compoundStructure = floorType_Piano.FloorType.GetCompoundStructure();
                    }
                }
                else if (TipoEnt == "Fondazioni strutturali" || TipoEnt == "Fondations" || TipoEnt == "Fundamente" || TipoEnt == "Structural Foundations" || TipoEnt == "Cimentación estructural")
                {
                    // Foundations take the same Floor path, so only elements that are Floor
                    // instances yield layers here.
                    if (Elemento is Floor)
                    {
                        floorType_Piano = Elemento as Floor;      // Stesso comando di solette 
                        compoundStructure = floorType_Piano.FloorType.GetCompoundStructure();    // Stesso comando di solette                  
                    }
                }
                else if (TipoEnt == "Controsoffitti" || TipoEnt == "Ceilings" || TipoEnt == "Techos" || TipoEnt == "Decken" || TipoEnt == "Plafonds")
                {
                    if (Elemento is Ceiling)
                    {
                        ElementId CeilingTypeId = (Elemento as Ceiling).GetTypeId();                            
                        // The type is fetched by Id and cast to CeilingType; its layers drive the
                        // pass below, while the area fallback further down asks the instance
                        // itself.
                        pCeilingType = KernelDichiarazioni.RRD.Revit.UIDoc.Document.GetElement(CeilingTypeId) as CeilingType;
                        compoundStructure = pCeilingType.GetCompoundStructure();
                    }
                }
                else if (TipoEnt == "Tetti" || TipoEnt == "Roofs" || TipoEnt == "Cubiertas" || TipoEnt == "Dächer" || TipoEnt == "Toit")
                {
                    if (Elemento is RoofBase)
                    {
                        roofType_Piano = Elemento as RoofBase;
                        compoundStructure = roofType_Piano.RoofType.GetCompoundStructure();

                    }
                }

                // First layer pass: for each layer the matching material is looked up among all
                // Material elements, and its name, function, Id, area and volume are listed.
                if (compoundStructure != null)
                {
                    // Conta pareti strutturali
                    LayerCount = compoundStructure.LayerCount;

                    FilteredElementCollector collector = new FilteredElementCollector(KernelDichiarazioni.RRD.Revit.Doc);
                    collector.OfClass(typeof(Material));

                    // Each iteration starts from the default name and function texts; they stay
                    // when no material in the collector has the layer's material Id, and such a
                    // layer is still added to the menu.
                    for (k = 0; k < LayerCount; k++)
                    {
                        // Foreach
                        LayerName = Kernel_Lingua.cl.Str(244);
                        LayoutFunction = Kernel_Lingua.cl.Str(245);
                        double DoubVal_a = 0, DoubVal_v = 0;

                        foreach (Element Mat in collector)
                        {
                            if (Mat.Id == compoundStructure.GetMaterialId(k))     // ID Materiale
                            {
                                LayerName = Mat.Name;       // Nome Materiale
                                LayoutFunction = compoundStructure.GetLayerFunction(k).ToString();  // Funzione Strutturale
                                strMatId = Mat.Id.ToString();
                                // Duplicates are found by searching the space-padded list for the
                                // space-padded Id: with " 123 456", Id 456 finds " 456 " inside "
                                // 123 456 " and the layer is hidden through an empty name, while
                                // Id 45 finds nothing. The Id is appended either way.
                                if (MatIdUsati.Length > 0)
                                {
                                    if ((MatIdUsati + " ").IndexOf(" " + strMatId.ToString() + " ") > -1) LayerName = "";
                                }
                                MatIdUsati = MatIdUsati + " " + strMatId.ToString();

                                // Area and volume are asked of the whole element for this
                                // material, not of the single layer, so two layers sharing a
                                // material would report the same totals; the duplicate check lists
                                // only the first.
                                if (Elemento is Wall)
                                {
                                    DoubVal_a = wallType_Piano.GetMaterialArea(Mat.Id, true);
                                    DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    if (DoubVal_a == 0)
                                    {
                                        DoubVal_a = wallType_Piano.GetMaterialArea(Mat.Id, false);
                                        DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    }
                                    DoubVal_v = wallType_Piano.GetMaterialVolume(Mat.Id);
                                    DoubVal_v = DoubVal_v * 0.3048 * 0.3048 * 0.3048;
                                }
                                else if (Elemento is RoofBase)
                                {
                                    DoubVal_a = roofType_Piano.GetMaterialArea(Mat.Id, true);
                                    DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    if (DoubVal_a == 0)
                                    {
                                        DoubVal_a = roofType_Piano.GetMaterialArea(Mat.Id, false);
                                        DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    }
                                    DoubVal_v = roofType_Piano.GetMaterialVolume(Mat.Id);
                                    DoubVal_v = DoubVal_v * 0.3048 * 0.3048 * 0.3048;
                                }
                                else if (Elemento is Floor)
                                {
                                    // Floors and foundations use the same square-foot and
                                    // cubic-foot conversion as walls and roofs.
                                    DoubVal_a = floorType_Piano.GetMaterialArea(Mat.Id, true);
                                    DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    if (DoubVal_a == 0)
                                    {
                                        DoubVal_a = floorType_Piano.GetMaterialArea(Mat.Id, false);
                                        DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    }
                                    DoubVal_v = floorType_Piano.GetMaterialVolume(Mat.Id);
                                    DoubVal_v = DoubVal_v * 0.3048 * 0.3048 * 0.3048;
                                }
                                else if (Elemento is Ceiling)
                                {
                                    // For ceilings the type is asked first, and the instance only
                                    // when the type gives zero area.
                                    DoubVal_a = pCeilingType.GetMaterialArea(Mat.Id, true);
                                    DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    if (DoubVal_a == 0)
                                    {
                                        DoubVal_a = pCeilingType.GetMaterialArea(Mat.Id, false);
                                        DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    }
                                    DoubVal_v = pCeilingType.GetMaterialVolume(Mat.Id);
                                    DoubVal_v = DoubVal_v * 0.3048 * 0.3048 * 0.3048;

                                    if (DoubVal_a == 0) // 22-01-2020 nel caso in cui non sia un controsoffitto ma sia un soffitto
                                    {
                                        // In this fallback the instance volume also replaces the
                                        // volume read from the type.
                                        Ceiling Cltemp = Elemento as Ceiling;
                                        DoubVal_a = Cltemp.GetMaterialArea(Mat.Id, true);
                                        DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                        if (DoubVal_a == 0)
                                        {
                                            DoubVal_a = Cltemp.GetMaterialArea(Mat.Id, false);
                                            DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                        }
                                        DoubVal_v = Cltemp.GetMaterialVolume(Mat.Id);
                                        DoubVal_v = DoubVal_v * 0.3048 * 0.3048 * 0.3048;
                                    }
                                }

                                // A material with neither area nor volume leaves Cond untouched,
                                // but its layer is still added below as long as it has a name.
                                if ((DoubVal_a <= 0) && (DoubVal_v <= 0)) break;

                                Cond = true;
                                break;
                            }
                        }
                        if (LayerName != "")
                        {
                            // Thickness Sp is the layer width in feet times 0.3048, e.g. 0.5 ft
                            // gives 0.1524 m, unlike the face-wall case where it is derived from
                            // volume over area.
                            if (TipoSel == false) MenuVarStrip.Items.Add((k + 1).ToString() + " - " + LayerName.Trim() + " - " + LayoutFunction.Trim() + SuffissoMen + " - (Id: " + strMatId.ToString() + " - Sp: " + KernelDichiarazioni.Dichiarazioni_Globali.Tronca(compoundStructure.GetLayerWidth(k) * 0.3048, KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString() + " - Area: " + KernelDichiarazioni.Dichiarazioni_Globali.Tronca(DoubVal_a, KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString() + " - Vol: " + KernelDichiarazioni.Dichiarazioni_Globali.Tronca(DoubVal_v, KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString() + ")");
                            else MenuVarStrip.Items.Add(LayerName);
                        }
                    }   // Chiude struttura muraria
                }   // Chiude CompoundStructure

                // The closing label for the category and a separator end the first pass in
                // detailed mode.
                if (TipoSel == false)
                {
                    if (TipoEnt == "Muri" || TipoEnt == "Walls" || TipoEnt == "Muros" || TipoEnt == "Wände" || TipoEnt == "Murs")
                    {
                        MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2044) + Sel_Title);
                        MenuVarStrip.Items.Add("-");
                    }
                    else if (TipoEnt == "Pavimenti" || TipoEnt == "Solette" || TipoEnt == "Floors" || TipoEnt == "Suelos" || TipoEnt == "Geschossdecken" || TipoEnt == "Sols")
                    {
                        MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2046) + Sel_Title);
                        MenuVarStrip.Items.Add("-");
                    }
                    else if (TipoEnt == "Fondazioni strutturali" || TipoEnt == "Fondations" || TipoEnt == "Fundamente" || TipoEnt == "Structural Foundations" || TipoEnt == "Cimentación estructural")
                    {
                        MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2046) + Sel_Title);
                        MenuVarStrip.Items.Add("-");
                    }
                    else if (TipoEnt == "Controsoffitti" || TipoEnt == "Ceilings" || TipoEnt == "Techos" || TipoEnt == "Decken" || TipoEnt == "Plafonds")
                    {
                        MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2048) + Sel_Title);
                        MenuVarStrip.Items.Add("-");
                    }
                    else if (TipoEnt == "Tetti" || TipoEnt == "Roofs" || TipoEnt == "Cubiertas" || TipoEnt == "Dächer" || TipoEnt == "Toit")
                    {
                        MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2050) + Sel_Title);
                        MenuVarStrip.Items.Add("-");
                    }
                }

                // Second pass: duplicate tracking restarts, and the suffix is forced to the
                // Str(5020) text whatever Tipo was, with Sel_Title ending in " (Id)".
                MatIdUsati = "";
                SuffissoMen = " '" + Kernel_Lingua.cl.Str(5020) + "'";
                Sel_Title = SuffissoMen + " (Id)";
                // These labels are added whether or not TipoSel is set, unlike those of the first
                // pass.
                if (TipoEnt == "Muri" || TipoEnt == "Walls" || TipoEnt == "Muros" || TipoEnt == "Wände" || TipoEnt == "Murs")
                {
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2043) + Sel_Title);

                    // The face-wall block repeats the first pass step for step, including area,
                    // volume and derived thickness, now under the forced suffix.
                    if (Elemento is FaceWall)
                    {
                        facewallType_Piano = Elemento as FaceWall;

                        FilteredElementCollector collector = new FilteredElementCollector(KernelDichiarazioni.RRD.Revit.Doc);
                        collector.OfClass(typeof(Material));

                        LayerName = Kernel_Lingua.cl.Str(244);
                        LayoutFunction = "";
                        double DoubVal_a = 0, DoubVal_v = 0;
                        k = 0;
                        foreach (ElementId eltId_M in facewallType_Piano.GetMaterialIds(false))
                        {
                            LayerName = KernelDichiarazioni.RRD.Revit.Doc.GetElement(eltId_M).Name;
                            foreach (Element Mat in collector)
                            {
                                if (Mat.Name == LayerName)
                                {
                                    strMatId = Mat.Id.ToString();

                                    DoubVal_a = facewallType_Piano.GetMaterialArea(Mat.Id, true);
                                    DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    if (DoubVal_a == 0)
                                    {
                                        DoubVal_a = facewallType_Piano.GetMaterialArea(Mat.Id, false);
                                        DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    }
                                    DoubVal_v = facewallType_Piano.GetMaterialVolume(Mat.Id);
                                    DoubVal_v = DoubVal_v * 0.3048 * 0.3048 * 0.3048;

                                    if (TipoSel == false)
                                    {
                                        if ((DoubVal_a <= 0) && (DoubVal_v <= 0))
                                        {
                                            Cond = true;
                                            continue;
                                        }
                                        MenuVarStrip.Items.Add((k + 1).ToString() + " - " + LayerName.Trim() + " - " + LayoutFunction.Trim() + SuffissoMen + " - (Id: " + strMatId.ToString() + " - Sp: " + KernelDichiarazioni.Dichiarazioni_Globali.Tronca((DoubVal_v / DoubVal_a), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString() + " - Area: " + KernelDichiarazioni.Dichiarazioni_Globali.Tronca(DoubVal_a, KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString() + " - Vol: " + KernelDichiarazioni.Dichiarazioni_Globali.Tronca(DoubVal_v, KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString() + ")");
                                        Cond = true;

                                        break;
                                    }
                                    else
                                    {
                                        MenuVarStrip.Items.Add(LayerName);
                                        Cond = true;
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (TipoEnt == "Pavimenti" || TipoEnt == "Solette" || TipoEnt == "Floors" || TipoEnt == "Suelos" || TipoEnt == "Geschossdecken" || TipoEnt == "Sols")
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2045) + Sel_Title);
                else if (TipoEnt == "Fondazioni strutturali" || TipoEnt == "Fondations" || TipoEnt == "Fundamente" || TipoEnt == "Structural Foundations" || TipoEnt == "Cimentación estructural")
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2045) + Sel_Title);
                else if (TipoEnt == "Controsoffitti" || TipoEnt == "Ceilings" || TipoEnt == "Techos" || TipoEnt == "Decken" || TipoEnt == "Plafonds")
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2047) + Sel_Title);
                else if ( TipoEnt == "Tetti" || TipoEnt == "Roofs" || TipoEnt == "Cubiertas" || TipoEnt == "Dächer" || TipoEnt == "Toit")
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2049) + Sel_Title);

                // Second layer pass: same lookup and duplicate rule, but entries carry only
                // number, name, function, suffix and Id, so the area and volume computed here do
                // not reach the menu text.
                if (compoundStructure != null)
                {
                    // Conta pareti strutturali
                    LayerCount = compoundStructure.LayerCount;

                    FilteredElementCollector collector = new FilteredElementCollector(KernelDichiarazioni.RRD.Revit.Doc);
                    collector.OfClass(typeof(Material));

                    for (k = 0; k < LayerCount; k++)
                    {
                        // Foreach
                        LayerName = Kernel_Lingua.cl.Str(244);
                        LayoutFunction = Kernel_Lingua.cl.Str(245);
                        double DoubVal_a = 0, DoubVal_v = 0;

                        foreach (Element Mat in collector)
                        {
                            if (Mat.Id == compoundStructure.GetMaterialId(k))     // ID Materiale
                            {
                                LayerName = Mat.Name;       // Nome Materiale
                                LayoutFunction = compoundStructure.GetLayerFunction(k).ToString();  // Funzione Strutturale
                                strMatId = Mat.Id.ToString();
                                if (MatIdUsati.Length > 0)
                                {
                                    // Same padded-Id check as in the first pass, over the list
                                    // rebuilt since the reset.
                                    if ((MatIdUsati + " ").IndexOf(" " + strMatId.ToString() + " ") > -1) LayerName = "";
                                }
                                MatIdUsati = MatIdUsati + " " + strMatId.ToString();

                                if (Elemento is Wall)
                                {
                                    DoubVal_a = wallType_Piano.GetMaterialArea(Mat.Id, true);
                                    DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    if (DoubVal_a == 0)
                                    {
                                        DoubVal_a = wallType_Piano.GetMaterialArea(Mat.Id, false);
                                        DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    }
                                    DoubVal_v = wallType_Piano.GetMaterialVolume(Mat.Id);
                                }
                                else if (Elemento is RoofBase)
                                {
                                    DoubVal_a = roofType_Piano.GetMaterialArea(Mat.Id, true);
                                    DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    if (DoubVal_a == 0)
                                    {
                                        DoubVal_a = roofType_Piano.GetMaterialArea(Mat.Id, false);
                                        DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    }
                                    DoubVal_v = roofType_Piano.GetMaterialVolume(Mat.Id);
                                }
                                else if (Elemento is Floor)
                                {
                                    DoubVal_a = floorType_Piano.GetMaterialArea(Mat.Id, true);
                                    DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    if (DoubVal_a == 0)
                                    {
                                        DoubVal_a = floorType_Piano.GetMaterialArea(Mat.Id, false);
                                        DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    }
                                    DoubVal_v = floorType_Piano.GetMaterialVolume(Mat.Id);
                                }
                                else if (Elemento is Ceiling)
                                {
                                    DoubVal_a = pCeilingType.GetMaterialArea(Mat.Id, true);
                                    DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    if (DoubVal_a == 0)
                                    {
                                        DoubVal_a = pCeilingType.GetMaterialArea(Mat.Id, false);
                                        DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                    }
                                    DoubVal_v = pCeilingType.GetMaterialVolume(Mat.Id);

                                    if (DoubVal_a == 0) // 22-01-2020 nel caso in cui non sia un controsoffitto ma sia un soffitto
                                    {
                                        Ceiling Cltemp = Elemento as Ceiling;
                                        DoubVal_a = Cltemp.GetMaterialArea(Mat.Id, true);
                                        DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                        if (DoubVal_a == 0)
                                        {
                                            DoubVal_a = Cltemp.GetMaterialArea(Mat.Id, false);
                                            DoubVal_a = DoubVal_a * 0.3048 * 0.3048;
                                        }
                                        DoubVal_v = Cltemp.GetMaterialVolume(Mat.Id);
                                    }
                                }
                               
                                // Unlike the first pass, Cond is not set here, so the second pass
                                // on its own cannot keep the listing.
                                break;
                            }
                        }
                        if (LayerName != "")
                        {
                            if (TipoSel == false) MenuVarStrip.Items.Add((k + 1).ToString() + " - " + LayerName.Trim() + " - " + LayoutFunction.Trim() + SuffissoMen + " - (Id: " + strMatId.ToString() + ")");
                            else MenuVarStrip.Items.Add(LayerName);
                        }
                    }   // Chiude struttura muraria
                }   // Chiude CompoundStructure

                // The closing label, with no separator, ends the second pass.
                if (TipoEnt == "Muri" || TipoEnt == "Walls" || TipoEnt == "Muros" || TipoEnt == "Wände" || TipoEnt == "Murs")
                {
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2044) + Sel_Title);
                }
                else if (TipoEnt == "Pavimenti" || TipoEnt == "Solette" || TipoEnt == "Floors" || TipoEnt == "Suelos" || TipoEnt == "Geschossdecken" || TipoEnt == "Sols")
                {
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2046) + Sel_Title);
                }
                else if (TipoEnt == "Fondazioni strutturali" || TipoEnt == "Fondations" || TipoEnt == "Fundamente" || TipoEnt == "Structural Foundations" || TipoEnt == "Cimentación estructural")
                {
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2046) + Sel_Title);
                }
                else if (TipoEnt == "Controsoffitti" || TipoEnt == "Ceilings" || TipoEnt == "Techos" || TipoEnt == "Decken" || TipoEnt == "Plafonds")
                {
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2048) + Sel_Title);
                }
                else if (TipoEnt == "Tetti" || TipoEnt == "Roofs" || TipoEnt == "Cubiertas" || TipoEnt == "Dächer" || TipoEnt == "Toit")
                {
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2050) + Sel_Title);
                }
                // Leaves after the first selected element; the next stage reads Elemento as left
                // by this pass.
                break;
            }

            // Aggiunta spazio quando incompleta
            if (Cond == false)
            {
                // When no material set Cond, everything added so far, labels included, is dropped;
                // the header is put back only in detailed mode, so in name mode the strip is empty
                // at this point.
                MenuVarStrip.Items.Clear();   // clear any items if it already been added
                if (TipoSel == false)
                {
                    if (Tipo_Variabile != "")   // Gestione Intestazione Tipo Variabile (angolo, ecc...)
                        MenuVarStrip.Items.Add(Intestazione_Menu + " - (" + Tipo_Variabile + ")");
                    else MenuVarStrip.Items.Add(Intestazione_Menu);
                }
            }





            // Restores the Tipo-based suffix for the next stage. For 'M' and any other Tipo the
            // value forced in the second pass stays, or the initial one when the selection was
            // empty: Tipo 'M' gets the Str(5020) text either way, while an unknown Tipo gets it
            // only if an element was read.
            if (Tipo == 'F') SuffissoMen = " '" + Kernel_Lingua.cl.Str(5018) + "'";    //5018   Finiti
            if (Tipo == 'E') SuffissoMen = " '" + Kernel_Lingua.cl.Str(5019) + "'";    //5019   Esterni


            // Gestione Verini
            bool Cond2 = false;
            // Every branch ends in a break, so this loop runs at most once, and its tests use
            // Elemento from the first loop rather than eltId; with an empty selection it does not
            // run and Cond2 stays false.
            foreach (ElementId eltId in KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds())
            {
                // Family instances are handed on whatever TipoEnt says, before any category test.
                if (Elemento is FamilyInstance) 
                {
                    // MatIdUsati here holds the Ids gathered by the second layer pass, or is empty
                    // if no layers were read; being a string passed by value, the callee cannot
                    // change the caller's variable.
                    Cond2 = LeggiVerinceSuIstanza(Elemento, MatIdUsati, MenuVarStrip, SuffissoMen, TipoEnt, TipoSel);        // Leggi id verini
                    break;
                }

                // For the layered categories the element is passed on only when its type matches
                // the category; otherwise the loop ends with Cond2 still false.
                if (TipoEnt == "Muri" || TipoEnt == "Walls" || TipoEnt == "Muros" || TipoEnt == "Wände" || TipoEnt == "Murs")
                {
                    if (Elemento is Wall)
                    {
                        Cond2 = LeggiVerinceSuIstanza(Elemento, MatIdUsati, MenuVarStrip, SuffissoMen, TipoEnt, TipoSel);        // Leggi id verini
                        break;
                    }
                    else break;
                }
                else if (TipoEnt == "Pavimenti" || TipoEnt == "Solette" || TipoEnt == "Floors" || TipoEnt == "Suelos" || TipoEnt == "Geschossdecken" || TipoEnt == "Sols")
                {
                    if (Elemento is Floor)
                    {
                        Cond2 = LeggiVerinceSuIstanza(Elemento, MatIdUsati, MenuVarStrip, SuffissoMen, TipoEnt, TipoSel);        // Leggi id verini
                        break;
                    }
                    else break;
                }
                else if (TipoEnt == "Fondazioni strutturali" || TipoEnt == "Fondations" || TipoEnt == "Fundamente" || TipoEnt == "Structural Foundations" || TipoEnt == "Cimentación estructural")
                {
                    if (Elemento is Floor)
                    {
                        Cond2 = LeggiVerinceSuIstanza(Elemento, MatIdUsati, MenuVarStrip, SuffissoMen, TipoEnt, TipoSel);        // Leggi id verini
                        break;
                    }
                    else break;
                }
                else if (TipoEnt == "Controsoffitti" || TipoEnt == "Ceilings" || TipoEnt == "Techos" || TipoEnt == "Decken" || TipoEnt == "Plafonds")
                {
                    if (Elemento is Ceiling)
                    {
                        Cond2 = LeggiVerinceSuIstanza(Elemento, MatIdUsati, MenuVarStrip, SuffissoMen, TipoEnt, TipoSel);        // Leggi id verini
                        break;
                    }
                    else break;
                }
                else if (TipoEnt == "Tetti" || TipoEnt == "Roofs" || TipoEnt == "Cubiertas" || TipoEnt == "Dächer" || TipoEnt == "Toit")
                {
                    if (Elemento is RoofBase)
                    {
                        Cond2 = LeggiVerinceSuIstanza(Elemento, MatIdUsati, MenuVarStrip, SuffissoMen, TipoEnt, TipoSel);        // Leggi id verini
                        break;
                    }
                    else break;
                }
                else if (TipoEnt == "Dividi superficie" || TipoEnt == "Dividir cara" || TipoEnt == "Split Face" || TipoEnt == "Face splitter" || TipoEnt == "Fläche trennen" || TipoEnt == "Scinder la face")
                {
                    if (Elemento is FaceSplitter)
                    {
                        Cond2 = LeggiVerinceSuIstanza(Elemento, MatIdUsati, MenuVarStrip, SuffissoMen, TipoEnt, TipoSel);        // Leggi id verini
                        break;
                    }
                    else break;
                }
                else if (TipoEnt == "Scale" || TipoEnt == "Stair" || TipoEnt == "Escaleras" || TipoEnt == "Treppen" || TipoEnt == "Escalier")
                {
                    if (Elemento is Stairs)
                    {
                        // A stair is split into its runs, landings and supports, each passed on
                        // separately with a fixed label in place of TipoEnt; Cond2 keeps only the
                        // result of the last call made, so an earlier true can be replaced by
                        // false.
                        Stairs SR = Elemento as Stairs;

                        foreach (ElementId eltIdStairs in SR.GetStairsRuns())
                        {
                            StairsRun SR2 = SR.Document.GetElement(eltIdStairs) as StairsRun;
                            // Ids that do not resolve to a run are skipped, since the as-cast
                            // yields null.
                            if (SR2 != null)
                            {
                                Cond2 = LeggiVerinceSuIstanza(SR2, MatIdUsati, MenuVarStrip, SuffissoMen, "Rampa", TipoSel);        // Leggi id verini
                            }
                        }
                        foreach (ElementId eltIdStairs in SR.GetStairsLandings())
                        {
                            StairsLanding SR2 = SR.Document.GetElement(eltIdStairs) as StairsLanding;
                            if (SR2 != null)
                            {
                                Cond2 = LeggiVerinceSuIstanza(SR2, MatIdUsati, MenuVarStrip, SuffissoMen, "Pianerottolo", TipoSel);        // Leggi id verini
                            }
                        }
                        foreach (ElementId eltIdStairs in SR.GetStairsSupports())
                        {
                            Element SR2 = SR.Document.GetElement(eltIdStairs);
                            if (SR2 != null)
                            {
                                Cond2 = LeggiVerinceSuIstanza(SR2, MatIdUsati, MenuVarStrip, SuffissoMen, "Supporto", TipoSel);        // Leggi id verini
                            }
                        }


                        break;
                    }
                    else break;
                }
                else break;
            }


            // Only in detailed mode, and only when neither the layer passes nor
            // LeggiVerinceSuIstanza reported anything, is the whole menu replaced by the single
            // Str(251) entry; in name mode the strip is left as it stands.
            if ((TipoSel == false) && (Cond == false) && (Cond2 == false))
            {
                MenuVarStrip.Items.Clear();   // clear any items if it already been added
                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(251));
            }


            // The returned strip is the instance received, so its items are already in place for
            // any other reference to it.
            return MenuVarStrip;
        }     // Chiude Frm_Mis_MenuVarStrip_Popup
    }             // Chiude partial class
}
