/*
 * Converts a Revit wall, face wall or opening into metric quantity fields of the partial form:
 * length, thickness, height, area, volume, and the gross area and volume of a wall. CarVarMuro
 * first reads the element's parameters by their display names. When both length and height stay
 * zero, it measures the element's bounding box in the first usable 3D view. When the active
 * formula row mentions a gross-quantity marker, CarVarMuro calls CarVarValoriNettiMuro, which
 * walks the wall's inserts and may ask the user about inserts on other levels. For each included
 * insert, CarVarValoriNettiMuro adds that insert's area through CarVarFinestra or CarVarAperture.
 * Results pass through shared fields (FoLung, FoSpes, FoAlte, FoArea, FoVolu, FoAreaLorda,
 * FoVoluLordo and others) and global id lists, and each method's bool says whether usable data was
 * found.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Linq;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.AutoCAD;


#endregion


namespace KernelElEntExp

{
    public partial class Form_ElEntExp : System.Windows.Forms.Form
    {

        // ***************************************************************************************
        // Funzione che riempie le variabili in uso in questo modulo quando devono essere computate
        // entità di RAC
        // ***************************************************************************************
        public bool CarVarMuro(Element Elem, string PuntoChiamante, long IdFrm)

        {

            // The method returns this flag. The Fo fields are written but never cleared here, so
            // every zero test below sees whatever a field already held on entry for any quantity
            // that no parameter supplied.
            bool FlagDatoPresente = false;



            // There are three entry paths: Wall, FaceWall, and any other element, which
            // LeggiParametriDaEntitaPersonalizzata handles. A FaceWall whose first pass finds
            // nothing gets a second, fuller pass after this if/else.
            if (Elem is Wall)

            {

                // Any exception in the Wall path jumps to the outer catch. That catch clears the
                // flag and retries the element as a FaceWall. Fo fields already written before the
                // throw keep their values.
                try

                {

                    Wall el_Wall = Elem as Wall;

                    if (el_Wall == null) return false;

                    // Thickness is read from the wall type's parameters, while length, area,
                    // height and volume are read from the instance in the next loop.
                    ParameterSet Parameters = el_Wall.WallType.Parameters;

                    if (!Parameters.IsEmpty)

                    {

                        // Every parameter is tested against the name list. If two parameters match
                        // the same list, the one visited last wins.
                        ParameterSetIterator PSetIter = Parameters.ForwardIterator();

                        while (PSetIter.MoveNext())

                        {

                            Parameter aP = (Parameter)PSetIter.Current;

                            // Definition.Name is the display name, which depends on the Revit UI
                            // language, so matching is done by name rather than by a built-in
                            // parameter id.
                            string Descr_Par = aP.Definition.Name;

                            // These are the same label in Italian, French, English, Spanish and
                            // German. A parameter with any other label is ignored, so a session in
                            // another language leaves FoSpes untouched.
                            if (Descr_Par == "Larghezza" || Descr_Par == "Largeur" || Descr_Par == "Width" ||
                                Descr_Par == "Anchura" || Descr_Par == "Breite")

                            {

                                // Revit stores lengths in feet, and 0.3048 converts them to
                                // metres: for example, 1 ft becomes 0.3048 m.
                                FoSpes = aP.AsDouble() * 0.3048;

                                FlagDatoPresente = true;

                            }

                        }

                    }



                    // 06.09.2011 - Modifica per base dati comune PreMe

                    Parameters = el_Wall.Parameters;

                    // The instance's own parameters supply the remaining quantities. Finding any
                    // one of them is enough to set the flag.
                    if (!Parameters.IsEmpty)

                    {

                        ParameterSetIterator PSetIter = Parameters.ForwardIterator();

                        while (PSetIter.MoveNext())

                        {

                            Parameter aP = (Parameter)PSetIter.Current;

                            string Descr_Par = aP.Definition.Name;

                            if (Descr_Par == "Lunghezza" || Descr_Par == "Longueur" || Descr_Par == "Length" ||
                                Descr_Par == "Longitud" || Descr_Par == "Länge")

                            {

                                FoLung = aP.AsDouble() * 0.3048;

                                FlagDatoPresente = true;

                            }

                            if (Descr_Par == "Area" || Descr_Par == "Surface" || Descr_Par == "Área" ||
                                Descr_Par == "Fläche")

                            {

                                // Area is in square feet, so the factor is applied twice: for
                                // example, 100 ft² becomes 9.290304 m².
                                FoArea = aP.AsDouble() * 0.3048 * 0.3048;

                                FlagDatoPresente = true;

                            }

                            // Height comes only from the parameter carrying the "unconnected
                            // height" label in one of the five languages.
                            if (Descr_Par == "Altezza non collegata" || Descr_Par == "Hauteur non contrainte" ||
                                Descr_Par == "Unconnected Height" || Descr_Par == "Altura desconectada" ||
                                Descr_Par == "Nicht verknüpfte Höhe")

                            {

                                FoAlte = aP.AsDouble() * 0.3048;

                                FlagDatoPresente = true;

                            }

                            if (Descr_Par == "Volume" || Descr_Par == "Volumen")

                            {

                                // Volume is in cubic feet, so the factor is applied three times:
                                // for example, 10 ft³ becomes 0.28316846592 m³.
                                FoVolu = aP.AsDouble() * 0.3048 * 0.3048 * 0.3048;

                                FlagDatoPresente = true;

                            }

                        }

                    }



                    // 12.04.2012

                    if (FoLung == 0 & FoAlte == 0)
                    {

                        // This step runs only when neither length nor height was found. The
                        // bounding-box fallback applies only when the global row type is "E". For
                        // any other row type, the flag is forced false here, discarding a
                        // width-only match, though the area/volume test below can set it again.
                        if (KernelDichiarazioni.Dichiarazioni_Globali.TipoRigoElaborato == "E")
                        {

                            // The four true arguments ask FindInserts for rectangular openings,
                            // shadows, embedded walls and shared embedded inserts. A wall with any
                            // insert is accepted as having data without measuring geometry, so the
                            // bounding box is measured only for walls with no inserts.
                            if (el_Wall.FindInserts(true, true, true, true).Count == 0)
                            {

                                // ElementId.ToString gives the integer id, and InvalidElementId
                                // reads as -1, so the test below needs both the created and the
                                // demolished phase set. An id beyond the Int32 range throws in
                                // Convert.ToInt32, which the outer catch handles.
                                int IDEntDemolita = Convert.ToInt32(Elem.DemolishedPhaseId.ToString());

                                int IDEntCreata = Convert.ToInt32(Elem.CreatedPhaseId.ToString());

                                if (IDEntDemolita > -1 && IDEntCreata > -1)
                                {

                                    // Il muro è demolito ed esistente

                                    // Si vogliono recuperare i suoi dati

                                    // Si prova la ricerca di una vista 3D nella quale è presente

                                    FilteredElementCollector Fec = new FilteredElementCollector(Elem.Document);

                                    // The collector holds every view in the document. The loop
                                    // takes the first 3D view, in collector order, whose bounding
                                    // box can be read, and stops there.
                                    Fec.OfClass(typeof(Autodesk.Revit.DB.View));

                                    foreach (Element Elm in Fec)

                                    {

                                        // get_BoundingBox can return null for a view. Reading Max
                                        // then throws, and the empty catch moves on to the next
                                        // view.
                                        try
                                        {

                                            Autodesk.Revit.DB.View Dex = (Autodesk.Revit.DB.View)Elm;

                                            if (Dex.ViewType == ViewType.ThreeD)

                                            {
                                                BoundingBoxXYZ BxzMuro = Elem.get_BoundingBox(Dex);

                                                Autodesk.Revit.DB.XYZ Xxyz = BxzMuro.Max - BxzMuro.Min;

                                                // The larger horizontal extent becomes length and
                                                // the smaller becomes thickness. For example,
                                                // extents X=10 ft, Y=1 ft, Z=10 ft give FoLung 3.048
                                                // m, FoSpes 0.3048 m and FoAlte 3.048 m. Scaling
                                                // both sides by 0.3048 does not change which side is
                                                // larger.
                                                if (Xxyz.X * 0.3048 > Xxyz.Y * 0.3048)

                                                {

                                                    FoLung = Xxyz.X * 0.3048;

                                                    FoSpes = Xxyz.Y * 0.3048;

                                                }

                                                else

                                                {

                                                    FoLung = Xxyz.Y * 0.3048;

                                                    FoSpes = Xxyz.X * 0.3048;

                                                }

                                                FoAlte = Xxyz.Z * 0.3048;

                                                // Only the first readable 3D view is used; later
                                                // views are not compared.
                                                break;

                                            }

                                        }

                                        catch { }

                                    }

                                    // The flag is set only when both measured height and length
                                    // are positive. Otherwise it keeps whatever the parameter
                                    // loops left.
                                    if (FoAlte > 0 & FoLung > 0)

                                    {

                                        FlagDatoPresente = true;

                                    }

                                }

                            }

                            else

                            {

                                // A wall with inserts counts as having data even though its length
                                // and height are still zero.
                                FlagDatoPresente = true;

                            }

                        }

                        else

                        {

                            // Rows other than "E" get no geometric fallback for walls. The next
                            // test may still turn the flag back on.
                            FlagDatoPresente = false;

                        }

                    }



                    // 13.04.2012

                    if (FoLung == 0 & FoAlte == 0)

                    {

                        // A non-zero area or volume alone is enough to count: for example, FoArea
                        // 9.29 with zero length and height returns true.
                        if (FoArea > 0 || FoVolu > 0)

                        {

                            FlagDatoPresente = true;

                        }

                    }



                }

                catch (Exception)

                {

                    // The fallback treats the element as a FaceWall. The direct cast throws
                    // InvalidCastException when Elem is not a FaceWall, and the inner catch then
                    // logs the element as not computed.
                    try

                    {

                        // Proviamo ad entrare nella versione Wall_Of_FaceWall

                        FlagDatoPresente = false;

                        FaceWall el_FaceWall = (FaceWall)Elem;

                        // Instance parameters are read first, then type parameters. Because the
                        // type loop runs second, its area, height or volume overwrites the
                        // instance value for the same quantity.
                        ParameterSet Parameters = el_FaceWall.Parameters;

                        if (!Parameters.IsEmpty)

                        {

                            ParameterSetIterator PSetIter = Parameters.ForwardIterator();

                            while (PSetIter.MoveNext())

                            {

                                Parameter aP = (Parameter)PSetIter.Current;

                                string Descr_Par = aP.Definition.Name;

                                if (Descr_Par == "Lunghezza" || Descr_Par == "Longueur" || Descr_Par == "Length" ||
                                Descr_Par == "Longitud" || Descr_Par == "Länge")

                                {

                                    FoLung = aP.AsDouble() * 0.3048;

                                    FlagDatoPresente = true;

                                }

                                if (Descr_Par == "Area" || Descr_Par == "Surface" || Descr_Par == "Área" ||
                                    Descr_Par == "Fläche")

                                {

                                    FoArea = aP.AsDouble() * 0.3048 * 0.3048;

                                    FlagDatoPresente = true;

                                }

                                if (Descr_Par == "Altezza non collegata" || Descr_Par == "Hauteur non contrainte" ||
                                    Descr_Par == "Unconnected Height" || Descr_Par == "Altura desconectada" ||
                                    Descr_Par == "Nicht verknüpfte Höhe")

                                {

                                    FoAlte = aP.AsDouble() * 0.3048;

                                    FlagDatoPresente = true;

                                }

                                if (Descr_Par == "Volume" || Descr_Par == "Volumen")

                                {

                                    FoVolu = aP.AsDouble() * 0.3048 * 0.3048 * 0.3048;

                                    FlagDatoPresente = true;

                                }

                            }

                        }



                        ElementId El_IDType = el_FaceWall.GetTypeId();

                        // GetElement returns the type element. If the "as" cast yields null,
                        // reading Parameters throws, and the inner catch records the element.
                        Element Elm = el_FaceWall.Document.GetElement(El_IDType) as ElementType;

                        Parameters = Elm.Parameters;

                        if (!Parameters.IsEmpty)

                        {

                            ParameterSetIterator PSetIter = Parameters.ForwardIterator();

                            while (PSetIter.MoveNext())

                            {

                                Parameter aP = (Parameter)PSetIter.Current;

                                string Descr_Par = aP.Definition.Name;

                                if (Descr_Par == "Larghezza" || Descr_Par == "Largeur" || Descr_Par == "Width" ||
                                    Descr_Par == "Anchura" || Descr_Par == "Breite")

                                {

                                    FoSpes = aP.AsDouble() * 0.3048;

                                    FlagDatoPresente = true;

                                }

                                if (Descr_Par == "Area" || Descr_Par == "Surface" || Descr_Par == "Área" ||
                                    Descr_Par == "Fläche")

                                {

                                    FoArea = aP.AsDouble() * 0.3048 * 0.3048;

                                    FlagDatoPresente = true;

                                }

                                if (Descr_Par == "Altezza non collegata" || Descr_Par == "Hauteur non contrainte" ||
                                    Descr_Par == "Unconnected Height" || Descr_Par == "Altura desconectada" ||
                                    Descr_Par == "Nicht verknüpfte Höhe")

                                {

                                    FoAlte = aP.AsDouble() * 0.3048;

                                    FlagDatoPresente = true;

                                }

                                if (Descr_Par == "Volume" || Descr_Par == "Volumen")

                                {

                                    FoVolu = aP.AsDouble() * 0.3048 * 0.3048 * 0.3048;

                                    FlagDatoPresente = true;

                                }



                            }

                        }



                        // Here the insert test comes before the row-type test. The else-if below
                        // belongs to the "E" test: outside "E", the flag is cleared only when area
                        // and volume are both zero.
                        if (FoLung == 0 & FoAlte == 0)

                        {

                            if (el_FaceWall.FindInserts(true, true, true, true).Count == 0)

                            {

                                if (KernelDichiarazioni.Dichiarazioni_Globali.TipoRigoElaborato == "E")

                                {

                                    int IDEntDemolita = Convert.ToInt32(Elem.DemolishedPhaseId.ToString());

                                    int IDEntCreata = Convert.ToInt32(Elem.CreatedPhaseId.ToString());

                                    // As in the Wall path, both phase ids must be set before the
                                    // bounding box is measured.
                                    if (IDEntDemolita > -1 && IDEntCreata > -1)

                                    {

                                        // Il muro è demolito ed esistente

                                        // Si vogliono recuperare i suoi dati

                                        // Si prova la ricerca di una vista 3D nella quale è presente

                                        FilteredElementCollector Fec = new FilteredElementCollector(Elem.Document);

                                        Fec.OfClass(typeof(Autodesk.Revit.DB.View));

                                        foreach (Element Elm_Viste in Fec)

                                        {

                                            try

                                            {

                                                Autodesk.Revit.DB.View Dex = (Autodesk.Revit.DB.View)Elm_Viste;

                                                if (Dex.ViewType == ViewType.ThreeD)

                                                {
                                                    BoundingBoxXYZ BxzMuro = Elem.get_BoundingBox(Dex);

                                                    Autodesk.Revit.DB.XYZ Xxyz = BxzMuro.Max - BxzMuro.Min;

                                                    // Unlike the Wall path, there is no X/Y comparison
                                                    // here. The X extent is always taken as length, and
                                                    // FoSpes is left as read from the type.
                                                    FoLung = Xxyz.X * 0.3048;

                                                    FoAlte = Xxyz.Z * 0.3048;

                                                    break;

                                                }

                                            }

                                            catch { }

                                        }

                                        if (FoAlte > 0 & FoLung > 0)

                                        {

                                            FlagDatoPresente = true;

                                        }

                                    }

                                }

                                else if (FoArea == 0 & FoVolu == 0)

                                {

                                    // Outside row type "E", an element with no length, height,
                                    // area or volume is reported as having no data.
                                    FlagDatoPresente = false;

                                }

                            }

                            else

                            {

                                // A face wall with inserts counts as having data regardless of its
                                // zero dimensions.
                                FlagDatoPresente = true;

                            }

                        }



                        // This second fallback runs only for row type "F", and only when the first
                        // left the flag false with zero length and height. Here either phase id
                        // being set is enough.
                        if (!FlagDatoPresente & FoLung == 0 & FoAlte == 0)

                        {

                            if (el_FaceWall.FindInserts(true, true, true, true).Count == 0)

                            {

                                if (KernelDichiarazioni.Dichiarazioni_Globali.TipoRigoElaborato == "F")

                                {

                                    int IDEntDemolita = Convert.ToInt32(Elem.DemolishedPhaseId.ToString());

                                    int IDEntCreata = Convert.ToInt32(Elem.CreatedPhaseId.ToString());

                                    if (IDEntDemolita > -1 || IDEntCreata > -1)

                                    {

                                        // Il muro è demolito ed esistente

                                        // Si vogliono recuperare i suoi dati

                                        // Si prova la ricerca di una vista 3D nella quale è presente

                                        FilteredElementCollector Fec = new FilteredElementCollector(Elem.Document);

                                        Fec.OfClass(typeof(Autodesk.Revit.DB.View));

                                        foreach (Element Elm_Viste in Fec)

                                        {

                                            try

                                            {

                                                Autodesk.Revit.DB.View Dex = (Autodesk.Revit.DB.View)Elm_Viste;

                                                if (Dex.ViewType == ViewType.ThreeD)

                                                {
                                                    BoundingBoxXYZ BxzMuro = Elem.get_BoundingBox(Dex);

                                                    Autodesk.Revit.DB.XYZ Xxyz = BxzMuro.Max - BxzMuro.Min;

                                                    FoLung = Xxyz.X * 0.3048;

                                                    FoAlte = Xxyz.Z * 0.3048;

                                                    break;

                                                }

                                            }

                                            catch { }

                                        }

                                        if (FoAlte > 0 & FoLung > 0)

                                        {

                                            // Both measured extents must be positive for the "F"
                                            // fallback to succeed.
                                            FlagDatoPresente = true;

                                        }

                                    }

                                }

                                else if (FoArea == 0 & FoVolu == 0)

                                {

                                    // Outside row type "F", a face wall with no usable quantities
                                    // stays without data.
                                    FlagDatoPresente = false;

                                }

                            }

                            else

                            {

                                FlagDatoPresente = true;

                            }

                        }

                    }

                    catch

                    {

                        // Failed element ids are prepended with a ';' separator, so failures on
                        // ids 5 then 9 give "9;5;" followed by the earlier list. ErrNuCarVar
                        // counts those failures.
                        ElencoEntitaNonComputate = Elem.Id.ToString() + ";" + ElencoEntitaNonComputate;

                        ErrNuCarVar = ErrNuCarVar + 1;

                    }

                }

            }

            else if (Elem is FaceWall)
            {

                // The FaceWall path does a single pass over instance parameters, including width.
                // Any exception is swallowed, and the fields keep what was read up to that point.
                FaceWall el_FaceWall = Elem as FaceWall;

                if (el_FaceWall == null) return false;

                ParameterSet Parameters = el_FaceWall.Parameters;

                try
                {

                    if (!Parameters.IsEmpty)
                    {

                        ParameterSetIterator PSetIter = Parameters.ForwardIterator();

                        while (PSetIter.MoveNext())
                        {

                            Parameter aP = (Parameter)PSetIter.Current;

                            string Descr_Par = aP.Definition.Name;

                            // In this pass width comes from the instance parameters, whereas the
                            // other FaceWall passes read it from the type.
                            if (Descr_Par == "Larghezza" || Descr_Par == "Largeur" || Descr_Par == "Width" ||
                                Descr_Par == "Anchura" || Descr_Par == "Breite")
                            {

                                FoSpes = aP.AsDouble() * 0.3048;

                                FlagDatoPresente = true;

                            }

                            if (Descr_Par == "Lunghezza" || Descr_Par == "Longueur" || Descr_Par == "Length" ||
                                Descr_Par == "Longitud" || Descr_Par == "Länge")
                            {

                                FoLung = aP.AsDouble() * 0.3048;

                                FlagDatoPresente = true;

                            }

                            if (Descr_Par == "Area" || Descr_Par == "Surface" || Descr_Par == "Área" ||
                                Descr_Par == "Fläche")
                            {

                                FoArea = aP.AsDouble() * 0.3048 * 0.3048;

                                FlagDatoPresente = true;

                            }

                            if (Descr_Par == "Altezza non collegata" || Descr_Par == "Hauteur non contrainte" ||
                                Descr_Par == "Unconnected Height" || Descr_Par == "Altura desconectada" ||
                                Descr_Par == "Nicht verknüpfte Höhe")
                            {

                                FoAlte = aP.AsDouble() * 0.3048;

                                FlagDatoPresente = true;

                            }

                            if (Descr_Par == "Volume" || Descr_Par == "Volumen")
                            {

                                FoVolu = aP.AsDouble() * 0.3048 * 0.3048 * 0.3048;

                                FlagDatoPresente = true;

                            }

                        }

                    }

                }

                catch
                {
                }

            }
            else
            {
                // Proviamo a vedere se l'elemento selezionato è banalmente una entità personalizzata ...
                FlagDatoPresente = LeggiParametriDaEntitaPersonalizzata(Elem);

            }



            //--------------------------------------------------------------------------
            if (FlagDatoPresente == false && Elem is FaceWall)

            {

                // This pass is reached only by a FaceWall whose first pass set no flag. It repeats
                // the instance-then-type reading and the "E"/"F" bounding-box fallbacks, and any
                // exception logs the element.
                try

                {

                    // Proviamo a vedere se l'elemento selezionato è un muro senza faccia impostata

                    FlagDatoPresente = false;

                    FaceWall el_FaceWall = (FaceWall)Elem;

                    ParameterSet Parameters = el_FaceWall.Parameters;

                    if (!Parameters.IsEmpty)

                    {

                        ParameterSetIterator PSetIter = Parameters.ForwardIterator();

                        while (PSetIter.MoveNext())

                        {

                            Parameter aP = (Parameter)PSetIter.Current;

                            string Descr_Par = aP.Definition.Name;

                            if (Descr_Par == "Lunghezza" || Descr_Par == "Longueur" || Descr_Par == "Length" ||
                                Descr_Par == "Longitud" || Descr_Par == "Länge")

                            {

                                FoLung = aP.AsDouble() * 0.3048;

                                FlagDatoPresente = true;

                            }

                            if (Descr_Par == "Area" || Descr_Par == "Surface" || Descr_Par == "Área" ||
                                Descr_Par == "Fläche")

                            {

                                FoArea = aP.AsDouble() * 0.3048 * 0.3048;

                                FlagDatoPresente = true;

                            }

                            if (Descr_Par == "Altezza non collegata" || Descr_Par == "Hauteur non contrainte" ||
                                Descr_Par == "Unconnected Height" || Descr_Par == "Altura desconectada" ||
                                Descr_Par == "Nicht verknüpfte Höhe")

                            {

                                FoAlte = aP.AsDouble() * 0.3048;

                                FlagDatoPresente = true;

                            }

                            if (Descr_Par == "Volume" || Descr_Par == "Volumen")

                            {

                                FoVolu = aP.AsDouble() * 0.3048 * 0.3048 * 0.3048;

                                FlagDatoPresente = true;

                            }

                        }

                    }



                    // As before, type values are read after instance values and overwrite any
                    // matching quantity.
                    ElementId El_IDType = el_FaceWall.GetTypeId();

                    Element Elm = el_FaceWall.Document.GetElement(El_IDType) as ElementType;

                    Parameters = Elm.Parameters;

                    if (!Parameters.IsEmpty)

                    {

                        ParameterSetIterator PSetIter = Parameters.ForwardIterator();

                        while (PSetIter.MoveNext())

                        {

                            Parameter aP = (Parameter)PSetIter.Current;

                            string Descr_Par = aP.Definition.Name;

                            if (Descr_Par == "Larghezza" || Descr_Par == "Largeur" || Descr_Par == "Width" ||
                                Descr_Par == "Anchura" || Descr_Par == "Breite")

                            {

                                FoSpes = aP.AsDouble() * 0.3048;

                                FlagDatoPresente = true;

                            }

                            if (Descr_Par == "Area" || Descr_Par == "Surface" || Descr_Par == "Área" ||
                                Descr_Par == "Fläche")

                            {

                                FoArea = aP.AsDouble() * 0.3048 * 0.3048;

                                FlagDatoPresente = true;

                            }

                            if (Descr_Par == "Altezza non collegata" || Descr_Par == "Hauteur non contrainte" ||
                                Descr_Par == "Unconnected Height" || Descr_Par == "Altura desconectada" ||
                                Descr_Par == "Nicht verknüpfte Höhe")

                            {

                                FoAlte = aP.AsDouble() * 0.3048;

                                FlagDatoPresente = true;

                            }

                            if (Descr_Par == "Volume" || Descr_Par == "Volumen")

                            {

                                FoVolu = aP.AsDouble() * 0.3048 * 0.3048 * 0.3048;

                                FlagDatoPresente = true;

                            }

                        }

                    }



                    // The insert test comes first. The else-if below pairs with the "E" test, so
                    // outside "E" the flag is cleared only when area and volume are both zero.
                    if (FoLung == 0 & FoAlte == 0)

                    {

                        if (el_FaceWall.FindInserts(true, true, true, true).Count == 0)

                        {

                            if (KernelDichiarazioni.Dichiarazioni_Globali.TipoRigoElaborato == "E")

                            {

                                int IDEntDemolita = Convert.ToInt32(Elem.DemolishedPhaseId.ToString());

                                int IDEntCreata = Convert.ToInt32(Elem.CreatedPhaseId.ToString());

                                // In this pass, row type "E" accepts either phase id being set,
                                // whereas the Wall path needs both.
                                if (IDEntDemolita > -1 || IDEntCreata > -1)

                                {

                                    // Il muro è demolito ed esistente

                                    // Si vogliono recuperare i suoi dati

                                    // Si prova la ricerca di una vista 3D nella quale è presente

                                    FilteredElementCollector Fec = new FilteredElementCollector(Elem.Document);

                                    Fec.OfClass(typeof(Autodesk.Revit.DB.View));

                                    foreach (Element Elm_Viste in Fec)

                                    {

                                        try

                                        {

                                            Autodesk.Revit.DB.View Dex = (Autodesk.Revit.DB.View)Elm_Viste;

                                            if (Dex.ViewType == ViewType.ThreeD)

                                            {
                                                BoundingBoxXYZ BxzMuro = Elem.get_BoundingBox(Dex);

                                                Autodesk.Revit.DB.XYZ Xxyz = BxzMuro.Max - BxzMuro.Min;

                                                // The X extent is taken as length without comparing
                                                // it to Y, and height is the Z extent.
                                                FoLung = Xxyz.X * 0.3048;

                                                FoAlte = Xxyz.Z * 0.3048;

                                                break;

                                            }

                                        }

                                        catch { }

                                    }

                                    if (FoAlte > 0 & FoLung > 0)

                                    {

                                        FlagDatoPresente = true;

                                    }

                                }

                            }

                            else if (FoArea == 0 & FoVolu == 0)

                            {

                                FlagDatoPresente = false;

                            }

                        }

                        else

                        {

                            FlagDatoPresente = true;

                        }

                    }



                    // The "F" fallback runs only if nothing has produced data yet and both length
                    // and height are still zero.
                    if (FlagDatoPresente == false && FoLung == 0 & FoAlte == 0)

                    {

                        if (el_FaceWall.FindInserts(true, true, true, true).Count == 0)

                        {

                            if (KernelDichiarazioni.Dichiarazioni_Globali.TipoRigoElaborato == "F")

                            {

                                int IDEntDemolita = Convert.ToInt32(Elem.DemolishedPhaseId.ToString());

                                int IDEntCreata = Convert.ToInt32(Elem.CreatedPhaseId.ToString());

                                if (IDEntDemolita > -1 || IDEntCreata > -1)

                                {

                                    // Il muro è demolito ed esistente

                                    // Si vogliono recuperare i suoi dati

                                    // Si prova la ricerca di una vista 3D nella quale è presente

                                    FilteredElementCollector Fec = new FilteredElementCollector(Elem.Document);

                                    Fec.OfClass(typeof(Autodesk.Revit.DB.View));

                                    foreach (Element Elm_Viste in Fec)

                                    {

                                        try

                                        {

                                            Autodesk.Revit.DB.View Dex = (Autodesk.Revit.DB.View)Elm_Viste;

                                            if (Dex.ViewType == ViewType.ThreeD)

                                            {
                                                BoundingBoxXYZ BxzMuro = Elem.get_BoundingBox(Dex);

                                                Autodesk.Revit.DB.XYZ Xxyz = BxzMuro.Max - BxzMuro.Min;

                                                FoLung = Xxyz.X * 0.3048;

                                                FoAlte = Xxyz.Z * 0.3048;

                                                break;

                                            }

                                        }

                                        catch { }

                                    }

                                    // The measured box counts only when both height and length are
                                    // positive.
                                    if (FoAlte > 0 & FoLung > 0)

                                    {

                                        FlagDatoPresente = true;

                                    }

                                }

                            }

                            else if (FoArea == 0 & FoVolu == 0)

                            {

                                FlagDatoPresente = false;

                            }

                        }

                        else

                        {

                            FlagDatoPresente = true;

                        }

                    }



                }

                catch

                {

                    // The element id is recorded as not computed and the failure counter is
                    // incremented, exactly as in the Wall path's inner catch.
                    ElencoEntitaNonComputate = Elem.Id.ToString() + ";" + ElencoEntitaNonComputate;

                    ErrNuCarVar = ErrNuCarVar + 1;

                }

            }



            // -------------30.03.2012--------------Integrazione ulteriore verifica per muri con valori singoli da verificare ------
            if (FlagDatoPresente)

            {

                // The gross-quantity calculation runs only when some formula text contains the
                // gross-volume or gross-area marker.
                bool VuoleEntitaNoComputate = false;

                // A non-negative IdFrm selects a row of TblFrm, and four of its fields are
                // searched. Otherwise the simulation field's content is searched instead.
                if (IdFrm > -1)

                {

                    // ToUpper makes the search case-insensitive: for example, "$arealorda$*2"
                    // matches.
                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFrm].PartiUguali.ToString().ToUpper().IndexOf("$VOLUMELORDO$") > -1) VuoleEntitaNoComputate = true;

                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFrm].PartiUguali.ToString().ToUpper().IndexOf("$AREALORDA$") > -1) VuoleEntitaNoComputate = true;

                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFrm].Lunghezza.ToString().ToUpper().IndexOf("$VOLUMELORDO$") > -1) VuoleEntitaNoComputate = true;

                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFrm].Lunghezza.ToString().ToUpper().IndexOf("$AREALORDA$") > -1) VuoleEntitaNoComputate = true;

                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFrm].Larghezza.ToString().ToUpper().IndexOf("$VOLUMELORDO$") > -1) VuoleEntitaNoComputate = true;

                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFrm].Larghezza.ToString().ToUpper().IndexOf("$AREALORDA$") > -1) VuoleEntitaNoComputate = true;

                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFrm].HPeso.ToString().ToUpper().IndexOf("$VOLUMELORDO$") > -1) VuoleEntitaNoComputate = true;

                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFrm].HPeso.ToString().ToUpper().IndexOf("$AREALORDA$") > -1) VuoleEntitaNoComputate = true;

                }

                else

                {

                    if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.ToString().ToUpper().IndexOf("$VOLUMELORDO$") > -1) VuoleEntitaNoComputate = true;

                    if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.ToString().ToUpper().IndexOf("$AREALORDA$") > -1) VuoleEntitaNoComputate = true;

                }

                if (VuoleEntitaNoComputate)

                {

                    // Both gross fields are reset before accumulating, so totals from the previous
                    // element are not carried over.
                    FoAreaLorda = 0;

                    FoVoluLordo = 0;

                    if (Elem is Wall)

                    {

                        try
                        {
                            Wall el_Wall = Elem as Wall;

                            if (el_Wall == null) return false;

                            // The four values are saved because computing the inserts rewrites the
                            // shared fields: CarVarAperture with TipoVar true sets FoArea, FoAlte,
                            // FoVolu, FoSpes and FoLarg, and the FamilyInstance path clears
                            // FoArea.
                            double FoAreaPrecedente = FoArea;

                            double FoVoluPrecedente = FoVolu;

                            double FoLungPrecedente = FoLung;

                            double FoAltePrecedente = FoAlte;

                            // This adds the inserts' contribution to FoAreaLorda and FoVoluLordo,
                            // and the net wall values are then added on top. For example, net area
                            // 10 m² plus one 2 m² window with FattoreVuoti 1 gives a gross area of
                            // 12 m².
                            CarVarValoriNettiMuro(el_Wall, FoSpes);

                            FoAreaLorda = FoAreaLorda + FoAreaPrecedente;

                            FoVoluLordo = FoVoluLordo + FoVoluPrecedente;

                            // Length, height, area and volume are restored to the wall's own
                            // values. FoSpes and FoLarg are not restored, so they hold whatever
                            // the last insert left in them.
                            FoLung = FoLungPrecedente;

                            FoAlte = FoAltePrecedente;

                            FoArea = FoAreaPrecedente;

                            FoVolu = FoVoluPrecedente;
                        }
                        catch { }
                    }
                }
            }
            // -------------30.03.2012--------------Integrazione ulteriore verifica per muri con valori singoli da verificare ------



            // Variabili comuni a tutti i tipi di entità di RAC
            if (FoPeri == 0 && FoLung > 0 && FoSpes > 0) FoPeri = FoLung + FoLung + FoSpes + FoSpes;

            // The line above sets perimeter as 2×length + 2×thickness, and this line sets
            // development area as perimeter × height. Both fill only fields that are still zero,
            // and both run whatever the flag. For example, L=5 and S=0.3 give 10.6, and with H=3
            // that gives 31.8.
            if (FoSvil == 0 && FoPeri > 0 && FoAlte > 0) FoSvil = FoPeri * FoAlte;

            return FlagDatoPresente;

        }



        // ***********************************************************************************
        // Funzione che determina i valori netti di un muro tramite la differenza dei valori
        // lordi dai netti di aperture confinanti
        // ***********************************************************************************
        public void CarVarValoriNettiMuro(Wall Muro, double Spessore)

        {

            // A value of -1 means the user has turned the level check off. In that case, gross
            // values get no insert contribution at all, neither for this wall nor for any later
            // wall.
            if (Verifica_Livelli_Muri_Aperture == -1) return;

            // The same four-flag insert search as above is used: openings, shadows, embedded walls
            // and shared inserts.
            IList<ElementId> Elenco_Entita_InseriteInMuro = Muro.FindInserts(true, true, true, true);

            string Livello_Muro = "";

            string LivelloEntita = "";

            // The level name is read through the global document. A missing level or a non-Level
            // element throws and yields "", so two elements without a level compare as being on
            // the same level.
            try { Livello_Muro = (KernelMain.Form_Main.Revit.Doc.GetElement(Muro.LevelId) as Level).Name; }

            catch { Livello_Muro = ""; }

            FilteredElementCollector Fec = new FilteredElementCollector(Muro.Document);

            Fec.OfClass(typeof(Autodesk.Revit.DB.View));

            int Contatore_Elm = 1;

            foreach (ElementId ElemID in Elenco_Entita_InseriteInMuro)

            {

                Element EEn = Revit.UIDoc.Document.GetElement(ElemID);


                // Every insert is included by default. Only an insert on a different level can be
                // excluded.
                bool InserisciEntita = true;


                // 21.10.2012 - Rivista la parte di codice che deho verificare la consistenza
                // della selezione della Entità in uso con gli elementi confinanti
                try { LivelloEntita = (KernelMain.Form_Main.Revit.Doc.GetElement(EEn.LevelId) as Level).Name; }

                catch { LivelloEntita = "";  }

                // Inserts on the wall's own level skip all prompts. Inserts on other levels are
                // checked against the remembered decisions first.
                if (LivelloEntita != Livello_Muro)

                {
                    // The excluded and included lists are global ';'-joined id strings tested with
                    // string Contains, so a user's answer persists across walls and calls.
                    if (!KernelDichiarazioni.Dichiarazioni_Globali.ElencoIdEntEscluse.Contains(EEn.Id.ToString()))

                    {

                        // Only ids with no recorded decision reach the dialogs.
                        if (!KernelDichiarazioni.Dichiarazioni_Globali.ElencoIdEntIncluse.Contains(EEn.Id.ToString()))
                        {

                            // Richiesta di includere o meno questa entità confinante agente nel calcolo del computo.
                            if (Verifica_Livelli_Muri_Aperture == 1)

                            if (System.Windows.Forms.MessageBox.Show("!!Attenzione!!\n\n" + "Sono state rilevate ulteriori Finestre, Porte o Aperture adiacenti, confinanti o soprastanti il muro " + "" + "in cui insistono ma su livelli diversi da quello del muro in computazione.\n\n" + "Si consiglia di proseguire in questo tipo di verifica rispondendo 'Si' diversamente, rispondendo 'NO' per questo computo non saranno più attivate " + "" + "ulteriori verifiche e segnalazioni di questo tipo.\n\n" + "Desiderate proseguire e mantenere attiva questo tipo di verifica? (Scelta consigliata SI)", Kernel_Lingua.cl.Str(101), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)

                            {

                                // Answering No to the general question sets -2. The +1 below turns
                                // that into -1, which ends this loop and disables the check for
                                // later walls.
                                Verifica_Livelli_Muri_Aperture = -2;

                                System.Windows.Forms.MessageBox.Show("!!Attenzione!!\n\nI valori lordi dei muri computati in questo computo potrebbero non essere corretti!", Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                            }

                            // This per-insert question defaults to No. No excludes the insert, and
                            // Yes records it as included.
                            if (Verifica_Livelli_Muri_Aperture != -2)

                            {

                                if (System.Windows.Forms.MessageBox.Show("!!Attenzione!!\n\n" + "Il muro con id:\n\n\t'" + Muro.Id.ToString() + "'\n\n" + "e con il vincolo di base (livello) denominato:\n\n\t‘" + Livello_Muro + "’\n\n" + "include una Finestra, Porta o Apertura con id:\n\n\t'" + EEn.Id.ToString() + "'\n\n" + "e su un livello diverso da quello del muro denominato:\n\n\t‘" + LivelloEntita + "’\n\n" + "E' probabile che essa sia adiacente, confinante o soprastante al muro in " + "" + "computazione e si consiglia di escluderla dal computo dei valori lordi del muro!" + "\n\n" + "Desiderate includere il calcolo di questa entità " + "nel computo dei valori lordi del muro? (Scelta consigliata NO)", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)

                                {

                                    InserisciEntita = false;

                                    // The id is prepended to the excluded list, so this insert is
                                    // skipped without asking on every later wall.
                                    KernelDichiarazioni.Dichiarazioni_Globali.ElencoIdEntEscluse = EEn.Id.ToString() + ";" + KernelDichiarazioni.Dichiarazioni_Globali.ElencoIdEntEscluse;

                                }

                                else

                                    KernelDichiarazioni.Dichiarazioni_Globali.ElencoIdEntIncluse = EEn.Id.ToString() + ";" + KernelDichiarazioni.Dichiarazioni_Globali.ElencoIdEntIncluse;

                            }

                            // This counter drives the general question. Starting at 0, the first
                            // prompt raises it to 1, so the general question appears before the
                            // next undecided insert. If the user keeps the check, the value
                            // becomes 2 and the general question does not return.
                            Verifica_Livelli_Muri_Aperture = Verifica_Livelli_Muri_Aperture + 1;

                        }

                    }

                    else InserisciEntita = false;
                }

                // Only FamilyInstance and Opening inserts add to the gross values. Other insert
                // types are ignored.
                if (InserisciEntita)
                {

                    if (EEn is Autodesk.Revit.DB.FamilyInstance)
                    {
                        // FoArea is cleared first, so the area used below comes only from
                        // CarVarFinestra or stays 0.
                        FoArea = 0;

                        // Devono essere verificati anche finestre, porte ed altri FamilyInstance confinanti con il muro
                        CarVarFinestra(EEn);

                        // The insert's area is scaled by FattoreVuoti and added. Multiplying again
                        // by the wall thickness gives the volume: for example, 2.52 m² × 1 × 0.3 m
                        // = 0.756 m³.
                        FoAreaLorda = FoAreaLorda + FoArea * KernelDichiarazioni.Dichiarazioni_Globali.FattoreVuoti; ;

                        FoVoluLordo = FoVoluLordo + FoArea * KernelDichiarazioni.Dichiarazioni_Globali.FattoreVuoti * Spessore;
                    }

                    else if (EEn is Autodesk.Revit.DB.Opening)

                    {
                        // Calcolare al volo il dato area e volume
                        // FoAreaLorda e FoVoluLordo
                        CarVarAperture(EEn, Spessore, true, "A");

                        // With TipoVar true, CarVarAperture always writes FoArea, setting 0 when
                        // the opening is not rectangular or has no 3D box, so each opening adds
                        // only its own area.
                        FoAreaLorda = FoAreaLorda + FoArea * KernelDichiarazioni.Dichiarazioni_Globali.FattoreVuoti; ;

                        FoVoluLordo = FoVoluLordo + FoArea * KernelDichiarazioni.Dichiarazioni_Globali.FattoreVuoti * Spessore;
                    }

                }



                // If the user has just declined the check, the remaining inserts are not
                // processed.
                if (Verifica_Livelli_Muri_Aperture == -1) return;

                Contatore_Elm++;
            }



            return;

        }



        // ***********************************************************************************
        // Funzione che riempie le variabili in uso in questo modulo quando devono essere computate
        // entità di RAC, utilizzata per 
        //  - Aperture direttamente selezionate con dimensioni rettangolari
        // ***********************************************************************************
        public bool CarVarAperture(Element Elem, double Spessore, bool TipoVar, string ModuloChiamante)

        {

            bool FlagDatoPresente = false;

            // Elem must be an Opening: el_Opening is dereferenced below without a null check.
            Autodesk.Revit.DB.Opening el_Opening = Elem as Autodesk.Revit.DB.Opening;

            double DatoTemporaneoL = 0;

            double DatoTemporaneoH = 0;

            double DatoTemporaneoA = 0;

            double DatoTemporaneoV = 0;



            // 06.12.2012 Integrata verifica per larghezza 0 (sucede con alcuni software di progettazione di scale quando produce dei dati sul muro e non sull'effettivo spessore della muratura)
            if (Spessore == 0 && el_Opening.Host != null && (el_Opening.Host).GetType().Name == "Wall")

            {

                // A zero thickness is replaced by the host's width, converted from feet to metres.
                // This happens only when the host's runtime type name is exactly "Wall".
                Spessore = Convert.ToDouble((el_Opening.Host as Autodesk.Revit.DB.Wall).Width * 0.3048);

            }



            // Il software di gestione di STR per i CME gestisce solo aperture con geometria rettangolare
            // ... in sene di gestione di architettura futura potrebbero essere mantenute situate in viste
            // diverse da quelle in cui bisogna computare le opere di muratura ...ma tant'è

            if (el_Opening.IsRectBoundary)

            {

                // applicazione di un filtraggio per avere solo viste di tipo viste 3D.
                FilteredElementCollector Fec = new FilteredElementCollector(Elem.Document);

                Fec.OfClass(typeof(Autodesk.Revit.DB.View));

                // This flag records whether any 3D view produced a box. If none did, the warning
                // below is shown.
                bool FlagDatoPresenteInq = false;

                // correzione per visualizzare dati dll'apertura interessata per visualizzare l'area lorda della opener del muro
                foreach (Autodesk.Revit.DB.View Dex in Fec)

                {

                    // Only 3D views are used. Plan and section views are skipped.
                    if (Dex.ViewType == ViewType.ThreeD)

                    {

                        // A null bounding box makes the Max access throw. The catch then lets the
                        // loop try the next 3D view.
                        try

                        {

                            BoundingBoxXYZ BxzWinPla = Elem.get_BoundingBox(Dex);

                            Autodesk.Revit.DB.XYZ Xxyz = BxzWinPla.Max - BxzWinPla.Min;

                            // The larger horizontal extent is the opening's width. For example,
                            // extents 4 ft by 0.5 ft by 7 ft give 1.2192 m × 2.1336 m = 2.60128
                            // m², and with a 0.3 m thickness that is 0.780384 m³.
                            if (Xxyz.X > Xxyz.Y)

                            {

                                DatoTemporaneoL = Xxyz.X * 0.3048;

                            }

                            else

                            {

                                DatoTemporaneoL = Xxyz.Y * 0.3048;

                            }

                            DatoTemporaneoH = Xxyz.Z * 0.3048;

                            DatoTemporaneoA = DatoTemporaneoL * DatoTemporaneoH;

                            DatoTemporaneoV = DatoTemporaneoA * Spessore;

                            // With TipoVar false, this method adds the gross values itself. With
                            // TipoVar true, the values go to the Fo fields below and the caller
                            // does the adding.
                            if (TipoVar == false)

                            {

                                FoAreaLorda = FoAreaLorda + DatoTemporaneoA;

                                FoVoluLordo = FoVoluLordo + DatoTemporaneoV;

                            }

                            FlagDatoPresenteInq = true;

                            FlagDatoPresente = true;

                            // The first 3D view with a readable box decides the result.
                            break;

                        }

                        catch { }
                    }

                }

                // When no 3D view gave a box, all four results are zero, a warning is shown, and
                // the method returns false.
                if (FlagDatoPresenteInq == false)

                {

                    DatoTemporaneoL = 0;

                    DatoTemporaneoH = 0;

                    DatoTemporaneoA = 0;

                    DatoTemporaneoV = 0;

                    System.Windows.Forms.MessageBox.Show(this, "E' stata selezionata una o più 'Apertura' con geometria rettangolare!\n\nLa computazione dell'area lorda e del volume lordo ed eventuali detrazioni per questo tipo di apertura è disponibile esclusivamente con computazioni avviate in viste 3D", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }

            }

            else
            {
                // Non-rectangular openings are never measured. They contribute zero and the user
                // is warned.
                DatoTemporaneoL = 0;

                DatoTemporaneoH = 0;

                DatoTemporaneoA = 0;

                DatoTemporaneoV = 0;

                System.Windows.Forms.MessageBox.Show(this, "E' stata selezionata una o più 'Apertura' con geometria NON rettangolare!\n\nLa computazione dell'area lorda e del volume lordo ed eventuali detrazioni non saranno gestite per questa apetura.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }

            // When TipoVar is true, all five fields are overwritten even when the results are
            // zero, so a failed opening clears FoArea, FoAlte and FoVolu.
            if (TipoVar == true)

            {

                FoLarg = DatoTemporaneoL;

                FoAlte = DatoTemporaneoH;

                FoSpes = Spessore;

                FoArea = DatoTemporaneoA;

                FoVolu = DatoTemporaneoV;

            }



            // The method returns true only when a 3D bounding box was actually measured.
            return FlagDatoPresente;

        }


    }

}
