// Stand-in for the BIM host's element classes (Autodesk.Revit.DB and its Architecture, Mechanical,
// Plumbing, Electrical and Steel namespaces), each under the host's full name and base class.
// Only the members the add-in calls carry data; the values come from the model file.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    // ------------------------------------------------------------ types

    public class ElementType : Element
    {
        internal string NomeFamiglia;

        public virtual string FamilyName { get { return NomeFamiglia ?? ""; } }

        internal override bool Grafico { get { return false; } }
    }

    public class HostObjAttributes : ElementType
    {
        internal List<CompoundStructureLayer> Strati = new List<CompoundStructureLayer>();

        public CompoundStructure GetCompoundStructure()
        {
            return Strati.Count == 0 ? null : new CompoundStructure(Strati);
        }

        internal override void RinumeraRiferimenti(Dictionary<int, ElementId> nuoviId)
        {
            base.RinumeraRiferimenti(nuoviId);
            foreach (CompoundStructureLayer s in Strati)
                s.MaterialId = Rinumera(s.MaterialId, nuoviId);
        }
    }

    public class WallType : HostObjAttributes
    {
        internal WallKind Tipo = WallKind.Basic;

        public WallKind Kind { get { return Tipo; } }

        public double Width { get { return Strati.Sum(s => s.Width); } }
    }

    public class FloorType : HostObjAttributes
    {
    }

    public class RoofType : HostObjAttributes
    {
    }

    public class CeilingType : HostObjAttributes
    {
    }

    public class WallFoundationType : HostObjAttributes
    {
    }

    public class FamilySymbol : ElementType
    {
        internal ElementId FamigliaId;

        public Family Family { get { return Document.GetElement(FamigliaId) as Family; } }

        public override string FamilyName { get { return Family == null ? base.FamilyName : Family.Name; } }

        internal override Category CategoriaEffettiva()
        {
            return Categoria ?? (Family == null ? null : Family.FamilyCategory);
        }

        internal override bool DipendeDa(ElementId id)
        {
            return base.DipendeDa(id) || id == FamigliaId;
        }

        internal override void RinumeraRiferimenti(Dictionary<int, ElementId> nuoviId)
        {
            base.RinumeraRiferimenti(nuoviId);
            FamigliaId = Rinumera(FamigliaId, nuoviId);
        }
    }

    public class MEPCurveType : ElementType
    {
    }

    public class Segment : ElementType
    {
        internal List<MEPSize> Misure = new List<MEPSize>();

        public ICollection<MEPSize> GetSizes()
        {
            return Misure.ToList();
        }
    }

    public class MEPSize
    {
        internal MEPSize(double nominalDiameter)
        {
            NominalDiameter = nominalDiameter;
        }

        public double NominalDiameter { get; private set; }
    }

    // ------------------------------------------------------------ non-graphic elements

    public class Family : Element
    {
        // The parameter of the tagged element a tag of this family shows (tag families only).
        internal string Etichetta;

        // A family has no category of its own: the model file's one is its FamilyCategory.
        public Category FamilyCategory { get { return Categoria; } }

        internal override Category CategoriaEffettiva()
        {
            return null;
        }

        public ISet<ElementId> GetFamilySymbolIds()
        {
            return new HashSet<ElementId>(Document.Elementi.OfType<FamilySymbol>().Where(s => s.FamigliaId == Id).Select(s => s.Id));
        }

        internal override bool Grafico { get { return false; } }
    }

    public class Material : Element
    {
        internal string Classe;

        public string MaterialCategory { get { return Classe ?? ""; } }

        internal override bool Grafico { get { return false; } }
    }

    public class Level : Element
    {
        internal override bool Grafico { get { return false; } }
    }

    public class Phase : Element
    {
        internal override bool Grafico { get { return false; } }
    }

    public class ProjectInfo : Element
    {
        internal override bool Grafico { get { return false; } }
    }

    public class ParameterElement : Element
    {
        internal override bool Grafico { get { return false; } }
    }

    public class SharedParameterElement : ParameterElement
    {
        internal Guid Codice;

        public static SharedParameterElement Lookup(Document document, Guid guid)
        {
            return document.Elementi.OfType<SharedParameterElement>().FirstOrDefault(p => p.Codice == guid);
        }
    }

    public class FilterElement : Element
    {
        public static bool IsNameUnique(Document aDocument, string name)
        {
            return !aDocument.Elementi.OfType<FilterElement>().Any(f => f.Name == name);
        }

        internal override bool Grafico { get { return false; } }
    }

    public class SelectionFilterElement : FilterElement
    {
        internal List<ElementId> Membri = new List<ElementId>();

        /// <summary>
        /// Unlike Revit, which needs an open transaction to create an element and otherwise throws,
        /// this stub adds the filter whether or not a transaction is open. It keeps Revit's
        /// ArgumentException for a name already in use.
        /// </summary>
        public static SelectionFilterElement Create(Document document, string name)
        {
            if (!IsNameUnique(document, name))
                throw new ArgumentException("The name is already used by another filter.");
            SelectionFilterElement f = new SelectionFilterElement();
            f.Nome = name;
            return (SelectionFilterElement)document.Aggiungi(f);
        }

        public ICollection<ElementId> GetElementIds()
        {
            return Membri.ToList();
        }

        public void SetElementIds(ICollection<ElementId> elementIds)
        {
            Membri = elementIds.ToList();
        }
    }

    public class View : Element
    {
        internal ViewType Tipo = ViewType.FloorPlan;
        internal HashSet<ElementId> Nascosti = new HashSet<ElementId>();
        internal HashSet<ElementId> NascostiTemporanei = new HashSet<ElementId>();

        public ViewType ViewType { get { return Tipo; } }

        /// <summary>
        /// Unlike Revit, this stub adds every id without a check. Revit needs an open transaction
        /// and throws when an element cannot be hidden.
        /// </summary>
        public void HideElements(ICollection<ElementId> elementIds)
        {
            foreach (ElementId id in elementIds)
                Nascosti.Add(id);
        }

        public void UnhideElements(ICollection<ElementId> elementIds)
        {
            foreach (ElementId id in elementIds)
                Nascosti.Remove(id);
        }

        public void HideElementTemporary(ElementId elementId)
        {
            NascostiTemporanei.Add(elementId);
        }

        /// <summary>
        /// The mode argument is ignored here, so an id counts as visible unless
        /// HideElementTemporary added it. Revit answers for the temporary view mode it is given.
        /// </summary>
        public bool IsElementVisibleInTemporaryViewMode(TemporaryViewMode mode, ElementId id)
        {
            return !NascostiTemporanei.Contains(id);
        }

        internal override bool Grafico { get { return false; } }

        // What a collector on this view returns: its graphic elements that are not hidden, and
        // the view-specific elements (tags) of this view only.
        internal bool Mostra(Element e)
        {
            if (!e.Grafico || e is ElementType || Nascosti.Contains(e.Id) || NascostiTemporanei.Contains(e.Id))
                return false;
            return e.VistaProprietaria == null || e.VistaProprietaria == Id;
        }
    }

    public enum TemporaryViewMode
    {
        TemporaryHideIsolate,
        RevealHiddenElements,
        WorksharingDisplay
    }

    public class ViewPlan : View
    {
    }

    public class View3D : View
    {
    }

    public class TableView : View
    {
    }

    public class ViewSchedule : TableView
    {
    }

    // ------------------------------------------------------------ instances and hosts

    public class Instance : Element
    {
    }

    public class FamilyInstance : Instance
    {
        internal ElementId SuperId;

        public FamilySymbol Symbol { get { return Document.GetElement(TipoId) as FamilySymbol; } }

        public Element Host { get { return Document.GetElement(HostId); } }

        public Element SuperComponent { get { return Document.GetElement(SuperId); } }

        public ICollection<ElementId> GetSubComponentIds()
        {
            return Document.Elementi.OfType<FamilyInstance>().Where(f => f.SuperId == Id).Select(f => f.Id).ToList();
        }

        internal override bool DipendeDa(ElementId id)
        {
            return base.DipendeDa(id) || id == SuperId;
        }

        internal override void RinumeraRiferimenti(Dictionary<int, ElementId> nuoviId)
        {
            base.RinumeraRiferimenti(nuoviId);
            SuperId = Rinumera(SuperId, nuoviId);
        }
    }

    public class Mullion : FamilyInstance
    {
    }

    public class RevitLinkInstance : Instance
    {
    }

    public class HostObject : Element
    {
        // The ids of the elements this one hosts: family instances, and also rectangular
        // openings and embedded walls when asked.
        public IList<ElementId> FindInserts(bool addRectOpenings, bool includeShadows, bool includeEmbeddedWalls, bool includeSharedEmbeddedInserts)
        {
            return Document.Elementi.Where(e => e.HostId == Id
                && (e is FamilyInstance || (addRectOpenings && e is Opening) || (includeEmbeddedWalls && e is Wall)))
                .Select(e => e.Id).ToList();
        }
    }

    public class Wall : HostObject
    {
        public WallType WallType { get { return Document.GetElement(TipoId) as WallType; } }

        public double Width { get { return WallType == null ? 0.0 : WallType.Width; } }
    }

    public class CeilingAndFloor : HostObject
    {
    }

    public class Floor : CeilingAndFloor
    {
        public FloorType FloorType { get { return Document.GetElement(TipoId) as FloorType; } }
    }

    public class Ceiling : CeilingAndFloor
    {
    }

    public class RoofBase : HostObject
    {
        public RoofType RoofType { get { return Document.GetElement(TipoId) as RoofType; } }
    }

    public class FootPrintRoof : RoofBase
    {
    }

    public class ExtrusionRoof : RoofBase
    {
    }

    public class HostedSweep : HostObject
    {
    }

    public class FaceWall : HostObject
    {
    }

    public class CurtainSystem : HostObject
    {
    }

    public class Toposolid : HostObject
    {
    }

    public class WallFoundation : HostObject
    {
    }

    public class WallSweep : Element
    {
    }

    public class Opening : Element
    {
        internal bool Rettangolare = true;

        public Element Host { get { return Document.GetElement(HostId); } }

        public bool IsRectBoundary { get { return Rettangolare; } }
    }

    public class Group : Element
    {
        internal List<ElementId> Membri = new List<ElementId>();

        public IList<ElementId> GetMemberIds()
        {
            return Membri.ToList();
        }
    }

    public class AssemblyInstance : Element
    {
        internal List<ElementId> Membri = new List<ElementId>();

        public ICollection<ElementId> GetMemberIds()
        {
            return Membri.ToList();
        }
    }

    public class Part : Element
    {
        internal bool Escluso;

        public bool Excluded { get { return Escluso; } }
    }

    public class SpatialElement : Element
    {
        internal double Superficie, Volume_;

        public double Area { get { return Superficie; } }
    }

    public class Grid : Element
    {
    }

    public class FaceSplitter : Element
    {
    }

    public class DirectShape : Element
    {
    }

    public class Sketch : Element
    {
    }

    public class SketchPlane : Element
    {
    }

    public class BeamSystem : Element
    {
        public FamilySymbol BeamType { get { return Document.GetElement(TipoId) as FamilySymbol; } }
    }

    public class CurveElement : Element
    {
    }

    public class ModelCurve : CurveElement
    {
    }

    public class DetailCurve : CurveElement
    {
    }

    public class ModelLine : ModelCurve
    {
    }

    public class ModelArc : ModelCurve
    {
    }

    public class ModelEllipse : ModelCurve
    {
    }

    public class ModelNurbSpline : ModelCurve
    {
    }

    public class DetailLine : DetailCurve
    {
    }

    public class DetailArc : DetailCurve
    {
    }

    public class DetailEllipse : DetailCurve
    {
    }

    public class DetailNurbSpline : DetailCurve
    {
    }

    // ------------------------------------------------------------ tags

    public class IndependentTag : Element
    {
        internal ElementId TaggatoId;

        // The text the tag shows: the value of the tagged element's parameter that the tag
        // family labels.
        public string TagText
        {
            get
            {
                FamilySymbol tipo = Document.GetElement(TipoId) as FamilySymbol;
                Element taggato = Document.GetElement(TaggatoId);
                if (tipo == null || tipo.Family == null || tipo.Family.Etichetta == null || taggato == null)
                    return "";
                Parameter p = taggato.LookupParameter(tipo.Family.Etichetta);
                if (p == null)
                    return "";
                return p.AsString() ?? p.AsValueString() ?? "";
            }
        }

        // Tags the referenced element in the view with the first loaded multi-category tag type.
        public static IndependentTag Create(Document document, ElementId ownerDBViewId, Reference referenceToTag, bool addLeader, TagMode tagMode, TagOrientation tagOrientation, XYZ pnt)
        {
            Element taggato = document.GetElement(referenceToTag);
            if (taggato == null || !(document.GetElement(ownerDBViewId) is View))
                throw new ArgumentException("The reference or the view is not valid in this document.");
            FamilySymbol tipo = document.Elementi.OfType<FamilySymbol>()
                .FirstOrDefault(s => s.Category != null && s.Category.Id.IntegerValue == (int)BuiltInCategory.OST_MultiCategoryTags);
            if (tipo == null)
                throw new InvalidOperationException("No multi-category tag type is loaded in the document.");
            IndependentTag tag = new IndependentTag();
            tag.TipoId = tipo.Id;
            tag.TaggatoId = taggato.Id;
            tag.VistaProprietaria = ownerDBViewId;
            tag.Category = tipo.Category;
            tag.Location = new LocationPoint(pnt);
            return (IndependentTag)document.Aggiungi(tag);
        }

        internal override bool DipendeDa(ElementId id)
        {
            return base.DipendeDa(id) || id == TaggatoId;
        }
    }

    // ------------------------------------------------------------ MEP

    public class MEPCurve : HostObject
    {
        public double Diameter { get { return Valore("Diametro", "Diameter"); } }

        public double Height { get { return Valore("Altezza", "Height"); } }

        public double Width { get { return Valore("Larghezza", "Width"); } }

        public Level ReferenceLevel { get { return Document.GetElement(LevelId) as Level; } }

        internal double Valore(string nome, string nomeInglese)
        {
            Parameter p = LookupParameter(nome) ?? LookupParameter(nomeInglese);
            return p == null ? 0.0 : p.AsDouble();
        }
    }

    public class InsulationLiningBase : Element
    {
        public static ICollection<ElementId> GetInsulationIds(Document document, ElementId hostElementId)
        {
            return document.Elementi.Where(e => e.HostId == hostElementId && (e is Plumbing.PipeInsulation || e is Mechanical.DuctInsulation)).Select(e => e.Id).ToList();
        }

        public static ICollection<ElementId> GetLiningIds(Document document, ElementId hostElementId)
        {
            return document.Elementi.Where(e => e.HostId == hostElementId && e is Mechanical.DuctLining).Select(e => e.Id).ToList();
        }
    }
}

namespace Autodesk.Revit.DB.Architecture
{
    public class Room : SpatialElement
    {
    }

    public class Railing : Element
    {
    }

    public class Stairs : Element
    {
        public ICollection<ElementId> GetStairsLandings()
        {
            return Document.Elementi.OfType<StairsLanding>().Where(e => e.HostId == Id).Select(e => e.Id).ToList();
        }

        public ICollection<ElementId> GetStairsRuns()
        {
            return Document.Elementi.OfType<StairsRun>().Where(e => e.HostId == Id).Select(e => e.Id).ToList();
        }

        public ICollection<ElementId> GetStairsSupports()
        {
            return Document.Elementi.Where(e => e.HostId == Id && e is Railing).Select(e => e.Id).ToList();
        }
    }

    public class StairsLanding : Element
    {
    }

    public class StairsRun : Element
    {
    }

    public class MultistoryStairs : Element
    {
        public ISet<ElementId> GetAllStairsIds()
        {
            return new HashSet<ElementId>(Document.Elementi.OfType<Stairs>().Where(e => e.HostId == Id).Select(e => e.Id));
        }
    }

    public class TopographySurface : Element
    {
    }

    public class BuildingPad : CeilingAndFloor
    {
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public enum DuctShape
    {
        Round,
        Rectangular,
        Oval
    }

    public class DuctType : MEPCurveType
    {
    }

    public class FlexDuctType : MEPCurveType
    {
    }

    public class Duct : MEPCurve
    {
        public DuctType DuctType { get { return Document.GetElement(TipoId) as DuctType; } }
    }

    public class FlexDuct : MEPCurve
    {
        public FlexDuctType FlexDuctType { get { return Document.GetElement(TipoId) as FlexDuctType; } }
    }

    public class DuctInsulation : InsulationLiningBase
    {
    }

    public class DuctLining : InsulationLiningBase
    {
    }

    public class Space : SpatialElement
    {
        public double Volume { get { return Volume_; } }
    }

    public class DuctSizes : List<MEPSize>
    {
    }

    // The duct sizes of the document, by shape (the model file's "mepsize" lines).
    public class DuctSizeSettings : Dictionary<DuctShape, DuctSizes>
    {
        public static DuctSizeSettings GetDuctSizeSettings(Document document)
        {
            DuctSizeSettings s = new DuctSizeSettings();
            foreach (DuctShape forma in Enum.GetValues(typeof(DuctShape)))
                s[forma] = new DuctSizes();
            foreach (KeyValuePair<string, MEPSize> m in document.MisureMEP)
            {
                DuctShape forma;
                if (Enum.TryParse(m.Key, true, out forma))
                    s[forma].Add(m.Value);
            }
            return s;
        }
    }
}

namespace Autodesk.Revit.DB.Plumbing
{
    public class PipeSegment : Segment
    {
    }

    public class Pipe : MEPCurve
    {
        internal ElementId SegmentoId;

        public PipeSegment PipeSegment { get { return Document.GetElement(SegmentoId) as PipeSegment; } }
    }

    public class FlexPipe : MEPCurve
    {
    }

    public class PipeInsulation : InsulationLiningBase
    {
    }
}

namespace Autodesk.Revit.DB.Electrical
{
    public class CableTrayConduitBase : MEPCurve
    {
    }

    public class CableTray : CableTrayConduitBase
    {
        internal ConnectorProfileType Forma = ConnectorProfileType.Rectangular;

        public ConnectorProfileType GetShapeType()
        {
            return Forma;
        }
    }

    public class Conduit : CableTrayConduitBase
    {
    }

    public class Wire : MEPCurve
    {
    }

    public class ElectricalSystem : Element
    {
    }

    public class CableTraySizes : List<MEPSize>
    {
        public static CableTraySizes GetCableTraySizes(Document document)
        {
            CableTraySizes s = new CableTraySizes();
            s.AddRange(document.MisureMEP.Where(m => m.Key == "cabletray").Select(m => m.Value));
            return s;
        }
    }

    public class ConduitSize
    {
        internal ConduitSize(double nominalDiameter)
        {
            NominalDiameter = nominalDiameter;
        }

        public double NominalDiameter { get; private set; }
    }

    public class ConduitSizes : List<ConduitSize>
    {
    }

    // The conduit sizes of the document under one standard (the model file's "mepsize conduit" lines).
    public class ConduitSizeSettings : Dictionary<string, ConduitSizes>
    {
        /// <summary>
        /// The only key is the fixed name "Standard", and it holds every conduit size of the
        /// document. In Revit the keys are the conduit standards the document defines.
        /// </summary>
        public static ConduitSizeSettings GetConduitSizeSettings(Document document)
        {
            ConduitSizeSettings s = new ConduitSizeSettings();
            ConduitSizes standard = new ConduitSizes();
            standard.AddRange(document.MisureMEP.Where(m => m.Key == "conduit").Select(m => new ConduitSize(m.Value.NominalDiameter)));
            s["Standard"] = standard;
            return s;
        }
    }
}

namespace Autodesk.Revit.DB.Steel
{
    public class SteelProxyElement : Element
    {
    }
}

namespace Autodesk.Revit.Elements
{
    // An element class name of an older host release that the add-in still compares with.
    public class FamilyInstance : Autodesk.Revit.DB.Element
    {
    }
}
