// Stand-in for the BIM host's Document and Element (Autodesk.Revit.DB): the document keeps its
// elements in memory, in the order the model file lists them; every element class keeps the
// host's full name, as the add-in compares GetType().ToString() with literal names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("HostExample")]

namespace Autodesk.Revit.DB
{
    public class Document : IDisposable
    {
        private readonly List<Element> elementi = new List<Element>();
        private readonly Dictionary<int, Element> perId = new Dictionary<int, Element>();
        private int prossimoId = 1;

        internal Transaction TransazioneAperta;

        public Document()
        {
            FailureMessages = new List<FailureMessageAccessor>();
            Title = "";
            PathName = "";
        }

        // Reads a model file (format in ModelFile.cs). PathName keeps the host's backslash
        // separators, as the add-in splits it on them (files are then reached with MONO_IOMAP=all).
        public static Document Open(string path)
        {
            Document doc = new Document();
            doc.PathName = Path.GetFullPath(path).Replace('/', '\\');
            doc.Title = Path.GetFileNameWithoutExtension(path);
            ModelFile.Leggi(doc, File.ReadAllLines(path), null);
            return doc;
        }

        public ApplicationServices.Application Application { get; internal set; }

        public string PathName { get; internal set; }

        public string Title { get; internal set; }

        public bool IsModelInCloud { get { return false; } }

        // Failure messages the next committed transaction reports to FailuresProcessing (the
        // model file's "failure" lines go here; a test may add more).
        public IList<FailureMessageAccessor> FailureMessages { get; private set; }

        internal IEnumerable<Element> Elementi { get { return elementi; } }

        // The categories the model file declares, by id.
        internal readonly Dictionary<int, Category> Categorie = new Dictionary<int, Category>();

        // MEP sizes by kind ("round", "rectangular", "oval" ducts, "cabletray", "conduit").
        internal readonly List<KeyValuePair<string, MEPSize>> MisureMEP = new List<KeyValuePair<string, MEPSize>>();

        internal ElementId ActiveViewId;

        public View ActiveView
        {
            get
            {
                View v = ActiveViewId == null ? null : GetElement(ActiveViewId) as View;
                return v ?? elementi.OfType<View>().FirstOrDefault(x => !(x is ViewSchedule));
            }
        }

        public PhaseArray Phases { get { return new PhaseArray(elementi.OfType<Phase>()); } }

        public ProjectInfo ProjectInformation { get { return elementi.OfType<ProjectInfo>().FirstOrDefault(); } }

        public Element GetElement(ElementId id)
        {
            Element e;
            if (id == null || !perId.TryGetValue(id.IntegerValue, out e))
                return null;
            return e;
        }

        public Element GetElement(Reference reference)
        {
            return reference == null ? null : GetElement(reference.ElementId);
        }

        // Adds an element to the document, giving it a new id when it has none or its id is taken.
        internal Element Aggiungi(Element element)
        {
            element.Document = this;
            if (element.Id == null || element.Id.IntegerValue <= 0 || perId.ContainsKey(element.Id.IntegerValue))
                element.Id = new ElementId(prossimoId);
            prossimoId = Math.Max(prossimoId, element.Id.IntegerValue + 1);
            elementi.Add(element);
            perId[element.Id.IntegerValue] = element;
            return element;
        }

        // Deletes the element and what depends on it: its instances (for a type), the symbols of
        // a family, the inserts it hosts and the tags of it.
        public ICollection<ElementId> Delete(ElementId elementId)
        {
            return Delete(new List<ElementId> { elementId });
        }

        public ICollection<ElementId> Delete(ICollection<ElementId> elementIds)
        {
            List<ElementId> cancellati = new List<ElementId>();
            Queue<ElementId> daFare = new Queue<ElementId>(elementIds);
            while (daFare.Count > 0)
            {
                ElementId id = daFare.Dequeue();
                Element e = GetElement(id);
                if (e == null)
                    continue;
                elementi.Remove(e);
                perId.Remove(id.IntegerValue);
                cancellati.Add(id);
                foreach (Element d in elementi.Where(x => x.DipendeDa(id)).ToList())
                    daFare.Enqueue(d.Id);
            }
            if (cancellati.Count == 0)
                throw new ArgumentException("The element does not exist in the document.");
            return cancellati;
        }

        public void Regenerate()
        {
        }

        // Host side: a transaction an external command or event left open is rolled back when it
        // returns, as the host does.
        internal void AnnullaTransazioneAperta()
        {
            if (TransazioneAperta != null)
                TransazioneAperta.RollBack();
        }

        // Loads a family file (a model file holding one Family and its symbols). When a family
        // with the same name is already there, the options decide whether it is overwritten.
        public bool LoadFamily(string filename, IFamilyLoadOptions familyLoadOptions, out Family family)
        {
            family = null;
            if (!File.Exists(filename))
                return false;
            Document file = new Document();
            ModelFile.Leggi(file, File.ReadAllLines(filename), null);
            Family nuova = file.elementi.OfType<Family>().FirstOrDefault();
            if (nuova == null)
                return false;
            Family esistente = elementi.OfType<Family>().FirstOrDefault(f => f.Name == nuova.Name);
            if (esistente != null)
            {
                bool sovrascrivi;
                if (familyLoadOptions == null || !familyLoadOptions.OnFamilyFound(true, out sovrascrivi))
                {
                    family = esistente;
                    return false;
                }
                // Reloaded over itself: the family, its symbols and their instances stay.
                family = esistente;
                return true;
            }
            foreach (Category c in file.Categorie.Values)
                if (!Categorie.ContainsKey(c.Id.IntegerValue))
                    Categorie[c.Id.IntegerValue] = c;
            Dictionary<int, ElementId> nuoviId = new Dictionary<int, ElementId>();
            foreach (Element e in file.elementi.ToList())
            {
                int vecchio = e.Id.IntegerValue;
                e.Id = null;
                nuoviId[vecchio] = Aggiungi(e).Id;
            }
            foreach (Element e in file.elementi)
            {
                e.RinumeraRiferimenti(nuoviId);
                if (e.Categoria != null)
                    e.Categoria = Categorie[e.Categoria.Id.IntegerValue];
            }
            family = nuova;
            return true;
        }

        public bool Close(bool saveModified)
        {
            if (Application != null)
                Application.Documents.Erase(this);
            return true;
        }

        public void Dispose()
        {
        }
    }

    public class Element : IDisposable
    {
        internal string Nome;
        internal ElementId TipoId;
        internal ElementId HostId;
        internal ElementId VistaProprietaria;
        internal BoundingBoxXYZ Ingombro;
        internal List<Parameter> Parametri = new List<Parameter>();
        // Material id -> area (ft²) and volume (ft³); paint materials have only an area.
        internal Dictionary<ElementId, double[]> Materiali = new Dictionary<ElementId, double[]>();
        internal Dictionary<ElementId, double> Pitture = new Dictionary<ElementId, double>();

        internal Element()
        {
        }

        public Document Document { get; internal set; }

        public ElementId Id { get; internal set; }

        public virtual string Name
        {
            get
            {
                if (Nome != null)
                    return Nome;
                Element tipo = Document == null ? null : Document.GetElement(TipoId);
                return tipo == null ? "" : tipo.Name;
            }
            set { Nome = value; }
        }

        internal Category Categoria;

        // Without a category of its own an element has its type's (a symbol its family's).
        public Category Category
        {
            get { return CategoriaEffettiva(); }
            internal set { Categoria = value; }
        }

        internal virtual Category CategoriaEffettiva()
        {
            Element tipo = Categoria != null || Document == null ? null : Document.GetElement(TipoId);
            return Categoria ?? (tipo == null || tipo == this ? null : tipo.Category);
        }

        internal ElementId LivelloId, FaseCreazioneId, FaseDemolizioneId;

        public ElementId LevelId
        {
            get { return LivelloId ?? ElementId.InvalidElementId; }
            internal set { LivelloId = value; }
        }

        public ElementId CreatedPhaseId
        {
            get { return FaseCreazioneId ?? ElementId.InvalidElementId; }
            internal set { FaseCreazioneId = value; }
        }

        public ElementId DemolishedPhaseId
        {
            get { return FaseDemolizioneId ?? ElementId.InvalidElementId; }
            internal set { FaseDemolizioneId = value; }
        }

        public Location Location { get; internal set; }

        public ParameterSet Parameters { get { return new ParameterSet(Parametri); } }

        public ParameterMap ParametersMap { get { return new ParameterMap(Parametri); } }

        public Parameter LookupParameter(string name)
        {
            return Parametri.FirstOrDefault(p => p.Definition.Name == name);
        }

        public Parameter get_Parameter(BuiltInParameter parameterId)
        {
            return Parametri.FirstOrDefault(p => p.Builtin == parameterId);
        }

        public ElementId GetTypeId()
        {
            return TipoId ?? ElementId.InvalidElementId;
        }

        public void ChangeTypeId(ElementId typeId)
        {
            if (!(Document.GetElement(typeId) is ElementType))
                throw new ArgumentException("The id is not an element type of the document.");
            TipoId = typeId;
        }

        public ICollection<ElementId> GetMaterialIds(bool returnPaintMaterials)
        {
            return returnPaintMaterials ? Pitture.Keys.ToList() : Materiali.Keys.ToList();
        }

        public double GetMaterialArea(ElementId materialId, bool usePaintMaterial)
        {
            double area;
            double[] valori;
            if (usePaintMaterial)
                return Pitture.TryGetValue(materialId, out area) ? area : 0.0;
            return Materiali.TryGetValue(materialId, out valori) ? valori[0] : 0.0;
        }

        public double GetMaterialVolume(ElementId materialId)
        {
            double[] valori;
            return Materiali.TryGetValue(materialId, out valori) ? valori[1] : 0.0;
        }

        public BoundingBoxXYZ get_BoundingBox(View view)
        {
            return Ingombro;
        }

        public GeometryElement get_Geometry(Options options)
        {
            return Ingombro == null ? null : new GeometryElement(Ingombro);
        }

        public bool IsHidden(View view)
        {
            return view.Nascosti.Contains(Id);
        }

        public void Dispose()
        {
        }

        // Elements a view shows: model and annotation elements, not types or settings.
        internal virtual bool Grafico { get { return true; } }

        // True when deleting the element with this id deletes this one too.
        internal virtual bool DipendeDa(ElementId id)
        {
            return id == TipoId || id == HostId || id == VistaProprietaria;
        }

        internal virtual void RinumeraRiferimenti(Dictionary<int, ElementId> nuoviId)
        {
            TipoId = Rinumera(TipoId, nuoviId);
            HostId = Rinumera(HostId, nuoviId);
            LivelloId = Rinumera(LivelloId, nuoviId);
        }

        internal static ElementId Rinumera(ElementId id, Dictionary<int, ElementId> nuoviId)
        {
            ElementId nuovo;
            return id != null && nuoviId.TryGetValue(id.IntegerValue, out nuovo) ? nuovo : id;
        }

        // A copy for another document (ElementTransformUtils.CopyElements).
        internal Element Copia(Document destinazione)
        {
            Element copia = (Element)MemberwiseClone();
            copia.Id = null;
            copia.Document = destinazione;
            copia.Parametri = new List<Parameter>();
            copia.Materiali = new Dictionary<ElementId, double[]>(Materiali);
            copia.Pitture = new Dictionary<ElementId, double>(Pitture);
            foreach (Parameter p in Parametri)
                copia.Parametri.Add(new Parameter(copia, p.Definition.Name, p.StorageType, p.Valore, p.Unit, p.IsReadOnly) { Builtin = p.Builtin });
            return copia;
        }
    }
}
