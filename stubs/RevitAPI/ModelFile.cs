// Stand-in host: reader of the plain-text model file a Document is opened from (a family file,
// loaded by Document.LoadFamily, has the same format).
//
// Format. Blank lines and lines starting with '#' are ignored. A line that does not start with a
// space begins a record:
//   category <BuiltInCategory name or number> <name>   a category (its name as the host shows it)
//   <Class> <id> [<name>]    an element: Class is the host class under Autodesk.Revit.DB
//                            (Wall, FamilyInstance, Architecture.Room, Mechanical.Duct, ...) or a
//                            full name (Autodesk.Revit.Elements.FamilyInstance); id is a positive
//                            integer unique in the file; without a name an instance shows its type's
//   activeview <id>          the view the document opens in (otherwise the first plan view)
//   failure <text>           a failure message the next committed transaction reports
//   mepsize <kind> <nominal mm>   kind: round, rectangular, oval (ducts), cabletray, conduit
// Lines starting with a space belong to the element above them ("key = value"):
//   category = <BuiltInCategory name or number>
//   type = <id>              its type (GetTypeId; Symbol of a FamilyInstance, WallType of a Wall)
//   family = <id>            the Family of a FamilySymbol
//   familyname = <text>      the family name of a system type (ElementType.FamilyName)
//   level = <id>             phase = <created id> [<demolished id>]
//   host = <id>              the host of a door, window or opening (HostObject.FindInserts)
//   super = <id>             the super component of a nested family instance
//   view = <id>              the owner view of a view-specific element
//   material = <id> <area m²> <volume m³>   paint = <id> <area m²>
//   layer = <MaterialFunctionAssignment> <width m> <material id>   a compound-structure layer,
//                            outside to inside (wall, floor, roof and ceiling types)
//   kind = Basic|Curtain|Stacked (WallType)   class = <text> (Material.MaterialCategory)
//   viewtype = <ViewType> (View)   hidden = <id> <id> ... (View)
//   bbox = <x1 y1 z1 x2 y2 z2 m>   point = <x y z m>   curve = <x1 y1 z1 x2 y2 z2 m>
//   label = <parameter name> the parameter a tag family's tags show (Family)
//   members = <id> <id> ...  (Group, AssemblyInstance)   guid = <guid> (SharedParameterElement)
//   area = <m²>  volume = <m³> (Room, Space)   excluded = true (Part)   rect = false (Opening)
//   segment = <id> (Pipe)    shape = Round|Rectangular|Oval (CableTray)
//   size = <nominal mm>      a size of a pipe segment (Segment)
//   param <name> [@<BuiltInParameter>] [ro] = <storage> <value>
//                            storage: text, int, id, number, or length (m), area (m²),
//                            volume (m³), kept in the host's internal feet
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    internal static class ModelFile
    {
        private const double Piede = 0.3048;

        internal static void Leggi(Document doc, string[] righe, string origine)
        {
            Element corrente = null;
            for (int n = 0; n < righe.Length; n++)
            {
                string riga = righe[n].TrimEnd();
                if (riga.Trim() == "" || riga.TrimStart().StartsWith("#"))
                    continue;
                try
                {
                    if (char.IsWhiteSpace(riga[0]))
                    {
                        if (corrente == null)
                            throw new FormatException("a property line comes before any element");
                        Proprieta(doc, corrente, riga.Trim());
                        continue;
                    }
                    string[] parti = riga.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                    corrente = null;
                    switch (parti[0])
                    {
                        case "category":
                            ElementId idCat = IdCategoria(parti[1]);
                            doc.Categorie[idCat.IntegerValue] = new Category(idCat, parti[2]);
                            break;
                        case "activeview":
                            doc.ActiveViewId = new ElementId(Intero(parti[1]));
                            break;
                        case "failure":
                            doc.FailureMessages.Add(new FailureMessageAccessor(riga.Substring("failure".Length).Trim()));
                            break;
                        case "mepsize":
                            string[] m = riga.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            doc.MisureMEP.Add(new KeyValuePair<string, MEPSize>(m[1].ToLowerInvariant(), new MEPSize(Numero(m[2]) / 304.8)));
                            break;
                        default:
                            string nomeClasse = parti[0].StartsWith("Autodesk.") ? parti[0] : "Autodesk.Revit.DB." + parti[0];
                            Type classe = typeof(Element).Assembly.GetType(nomeClasse);
                            if (classe == null || !typeof(Element).IsAssignableFrom(classe) || classe.IsAbstract)
                                throw new FormatException("unknown element class " + parti[0]);
                            corrente = (Element)Activator.CreateInstance(classe, true);
                            corrente.Id = new ElementId(Intero(parti[1]));
                            if (parti.Length > 2)
                                corrente.Nome = parti[2];
                            if (doc.GetElement(corrente.Id) != null)
                                throw new FormatException("element id " + parti[1] + " is used twice");
                            doc.Aggiungi(corrente);
                            break;
                    }
                }
                catch (Exception e)
                {
                    throw new FormatException(string.Format("{0}({1}): {2}", origine ?? doc.PathName, n + 1, e.Message), e);
                }
            }
        }

        private static void Proprieta(Document doc, Element e, string riga)
        {
            int uguale = riga.IndexOf('=');
            if (uguale < 0)
                throw new FormatException("expected 'key = value'");
            string chiave = riga.Substring(0, uguale).Trim();
            string valore = riga.Substring(uguale + 1).Trim();
            string[] v = valore.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (chiave.StartsWith("param "))
            {
                Parametro(e, chiave.Substring(6).Trim(), valore);
                return;
            }
            switch (chiave)
            {
                case "category":
                    Category cat;
                    if (!doc.Categorie.TryGetValue(IdCategoria(valore).IntegerValue, out cat))
                        throw new FormatException("category " + valore + " is not declared");
                    e.Category = cat;
                    break;
                case "type": e.TipoId = Id(valore); break;
                case "level": e.LevelId = Id(valore); break;
                case "host": e.HostId = Id(valore); break;
                case "view": e.VistaProprietaria = Id(valore); break;
                case "phase":
                    e.CreatedPhaseId = Id(v[0]);
                    if (v.Length > 1)
                        e.DemolishedPhaseId = Id(v[1]);
                    break;
                case "family": Come<FamilySymbol>(e, chiave).FamigliaId = Id(valore); break;
                case "familyname": Come<ElementType>(e, chiave).NomeFamiglia = valore; break;
                case "super": Come<FamilyInstance>(e, chiave).SuperId = Id(valore); break;
                case "material":
                    e.Materiali[Id(v[0])] = new[] { Numero(v[1]) / (Piede * Piede), Numero(v[2]) / (Piede * Piede * Piede) };
                    break;
                case "paint":
                    e.Pitture[Id(v[0])] = Numero(v[1]) / (Piede * Piede);
                    break;
                case "layer":
                    Come<HostObjAttributes>(e, chiave).Strati.Add(new CompoundStructureLayer(Numero(v[1]) / Piede,
                        (MaterialFunctionAssignment)Enum.Parse(typeof(MaterialFunctionAssignment), v[0], true), Id(v[2])));
                    break;
                case "kind": Come<WallType>(e, chiave).Tipo = (WallKind)Enum.Parse(typeof(WallKind), valore, true); break;
                case "class": Come<Material>(e, chiave).Classe = valore; break;
                case "viewtype": Come<View>(e, chiave).Tipo = (ViewType)Enum.Parse(typeof(ViewType), valore, true); break;
                case "hidden":
                    foreach (string id in v)
                        Come<View>(e, chiave).Nascosti.Add(Id(id));
                    break;
                case "bbox":
                    e.Ingombro = new BoundingBoxXYZ { Min = Punto(v, 0), Max = Punto(v, 3) };
                    break;
                case "point": e.Location = new LocationPoint(Punto(v, 0)); break;
                case "curve": e.Location = new LocationCurve(Line.CreateBound(Punto(v, 0), Punto(v, 3))); break;
                case "label": Come<Family>(e, chiave).Etichetta = valore; break;
                case "members":
                    List<ElementId> membri = v.Select(Id).ToList();
                    if (e is Group)
                        ((Group)e).Membri = membri;
                    else
                        Come<AssemblyInstance>(e, chiave).Membri = membri;
                    break;
                case "guid": Come<SharedParameterElement>(e, chiave).Codice = new Guid(valore); break;
                case "area": Come<SpatialElement>(e, chiave).Superficie = Numero(valore) / (Piede * Piede); break;
                case "volume": Come<SpatialElement>(e, chiave).Volume_ = Numero(valore) / (Piede * Piede * Piede); break;
                case "excluded": Come<Part>(e, chiave).Escluso = bool.Parse(valore); break;
                case "rect": Come<Opening>(e, chiave).Rettangolare = bool.Parse(valore); break;
                case "size": Come<Segment>(e, chiave).Misure.Add(new MEPSize(Numero(v[0]) / 304.8)); break;
                case "segment": Come<Plumbing.Pipe>(e, chiave).SegmentoId = Id(valore); break;
                case "shape": Come<Electrical.CableTray>(e, chiave).Forma = (ConnectorProfileType)Enum.Parse(typeof(ConnectorProfileType), valore, true); break;
                default:
                    throw new FormatException("unknown key " + chiave);
            }
        }

        // "param <name> [@BUILTIN] [ro] = <storage> <value>"
        private static void Parametro(Element e, string testata, string valore)
        {
            bool solaLettura = false;
            BuiltInParameter builtin = BuiltInParameter.INVALID;
            List<string> nome = new List<string>();
            foreach (string parola in testata.Split(' '))
            {
                if (parola == "ro")
                    solaLettura = true;
                else if (parola.StartsWith("@"))
                    builtin = (BuiltInParameter)Enum.Parse(typeof(BuiltInParameter), parola.Substring(1));
                else if (parola != "")
                    nome.Add(parola);
            }
            int spazio = valore.IndexOf(' ');
            string memoria = spazio < 0 ? valore : valore.Substring(0, spazio);
            string testo = spazio < 0 ? "" : valore.Substring(spazio + 1).Trim();
            StorageType tipo;
            UnitKind unita = UnitKind.Number;
            object dato;
            switch (memoria)
            {
                case "text": tipo = StorageType.String; dato = testo; break;
                case "int": tipo = StorageType.Integer; dato = Intero(testo); break;
                case "id": tipo = StorageType.ElementId; dato = Id(testo); break;
                case "number": tipo = StorageType.Double; dato = Numero(testo); break;
                case "length": tipo = StorageType.Double; unita = UnitKind.Length; dato = Numero(testo) / Piede; break;
                case "area": tipo = StorageType.Double; unita = UnitKind.Area; dato = Numero(testo) / (Piede * Piede); break;
                case "volume": tipo = StorageType.Double; unita = UnitKind.Volume; dato = Numero(testo) / (Piede * Piede * Piede); break;
                default: throw new FormatException("unknown parameter storage " + memoria);
            }
            e.Parametri.Add(new Parameter(e, string.Join(" ", nome), tipo, dato, unita, solaLettura) { Builtin = builtin });
        }

        private static T Come<T>(Element e, string chiave) where T : Element
        {
            T t = e as T;
            if (t == null)
                throw new FormatException("'" + chiave + "' does not apply to " + e.GetType().Name);
            return t;
        }

        private static ElementId IdCategoria(string testo)
        {
            BuiltInCategory bic;
            if (Enum.TryParse(testo, out bic))
                return new ElementId(bic);
            return new ElementId(Intero(testo));
        }

        private static ElementId Id(string testo)
        {
            return new ElementId(Intero(testo));
        }

        private static int Intero(string testo)
        {
            return int.Parse(testo.Trim(), CultureInfo.InvariantCulture);
        }

        private static double Numero(string testo)
        {
            return double.Parse(testo.Trim(), CultureInfo.InvariantCulture);
        }

        private static XYZ Punto(string[] v, int da)
        {
            return new XYZ(Numero(v[da]) / Piede, Numero(v[da + 1]) / Piede, Numero(v[da + 2]) / Piede);
        }
    }
}
