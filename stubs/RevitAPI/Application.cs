// Stand-in for the BIM host's application, add-in and selection API (Autodesk.Revit.ApplicationServices,
// .Attributes, .UI, .UI.Selection): the session a host program builds (Application, UIApplication,
// UIControlledApplication, ExternalCommandData), external events queued until the host runs them,
// and a selection whose picking is answered by the host's pick list.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    public enum LanguageType
    {
        Unknown = -1,
        English_USA = 0,
        German,
        Spanish,
        French,
        Italian,
        Dutch,
        Chinese_Simplified,
        Chinese_Traditional,
        Japanese,
        Korean,
        Russian,
        Czech,
        Polish,
        Hungarian,
        Brazilian_Portuguese,
        English_GB
    }

    // The session's events and settings as an add-in sees them at start.
    public class ControlledApplication
    {
        internal ControlledApplication()
        {
            Language = LanguageType.Italian;
        }

        // The host's user-interface language; the host program sets it from its command line.
        public LanguageType Language { get; set; }

        public event EventHandler<FailuresProcessingEventArgs> FailuresProcessing;

        internal static void SegnalaErrori(Document document, FailuresProcessingEventArgs args)
        {
            if (document.Application == null)
                return;
            EventHandler<FailuresProcessingEventArgs> gestori = document.Application.Controllata.FailuresProcessing;
            if (gestori != null)
                gestori(document.Application, args);
        }
    }

    public class Application
    {
        public Application()
        {
            Documents = new DocumentSet();
            Controllata = new ControlledApplication();
        }

        internal ControlledApplication Controllata { get; private set; }

        public string VersionNumber { get { return "2026"; } }

        public DocumentSet Documents { get; private set; }

        public Document OpenDocumentFile(string modelPathName)
        {
            Document doc = Document.Open(modelPathName);
            doc.Application = this;
            Documents.Insert(doc);
            return doc;
        }
    }
}

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Automatic,
        Manual,
        ReadOnly
    }

    public enum RegenerationOption
    {
        Automatic,
        Manual
    }

    public enum JournalingMode
    {
        UsingCommandData,
        NoCommandData
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption option)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class JournalingAttribute : Attribute
    {
        public JournalingAttribute(JournalingMode mode)
        {
        }
    }
}

namespace Autodesk.Revit.Exceptions
{
    // Thrown by picking when the user cancels it.
    public class OperationCanceledException : System.OperationCanceledException
    {
        public OperationCanceledException(string message) : base(message)
        {
        }
    }
}

namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Failed = -1,
        Succeeded = 0,
        Cancelled = 1
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);

        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);

        string GetName();
    }

    public enum ExternalEventRequest
    {
        Accepted,
        Pending,
        Denied,
        TimedOut
    }

    // An event an add-in raises from a modeless window; the host runs its handler when idle
    // (RunRaised).
    public class ExternalEvent
    {
        private static readonly List<ExternalEvent> inCoda = new List<ExternalEvent>();
        private readonly IExternalEventHandler gestore;

        private ExternalEvent(IExternalEventHandler handler)
        {
            gestore = handler;
        }

        public static ExternalEvent Create(IExternalEventHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler");
            return new ExternalEvent(handler);
        }

        public ExternalEventRequest Raise()
        {
            lock (inCoda)
            {
                if (inCoda.Contains(this))
                    return ExternalEventRequest.Pending;
                inCoda.Add(this);
                return ExternalEventRequest.Accepted;
            }
        }

        // Host side: runs the handlers of the events raised so far, in order; returns how many ran.
        public static int RunRaised(UIApplication application)
        {
            List<ExternalEvent> daEseguire;
            lock (inCoda)
            {
                daEseguire = inCoda.ToList();
                inCoda.Clear();
            }
            foreach (ExternalEvent e in daEseguire)
                e.gestore.Execute(application);
            return daEseguire.Count;
        }
    }

    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application)
        {
            Application = application;
        }

        public UIApplication Application { get; set; }
    }

    public class UIApplication
    {
        public UIApplication(ApplicationServices.Application application)
        {
            Application = application;
        }

        public ApplicationServices.Application Application { get; private set; }

        public UIDocument ActiveUIDocument { get; private set; }

        // Opens a model file and makes it the active document.
        public UIDocument OpenAndActivateDocument(string fileName)
        {
            ActiveUIDocument = new UIDocument(Application.OpenDocumentFile(fileName));
            return ActiveUIDocument;
        }

        public void CreateRibbonTab(string tabName)
        {
            Autodesk.Windows.RibbonControl ribbon = Autodesk.Windows.ComponentManager.Ribbon;
            if (ribbon.Tabs.Any(t => t.Id == tabName))
                throw new ArgumentException("A tab with this name already exists: " + tabName);
            // A new tab goes before the first contextual tab, at the end when there is none.
            int posizione = ribbon.Tabs.ToList().FindIndex(t => t.IsContextualTab);
            ribbon.Tabs.Insert(posizione < 0 ? ribbon.Tabs.Count : posizione, new Autodesk.Windows.RibbonTab { Id = tabName, Title = tabName });
        }

        public RibbonPanel CreateRibbonPanel(string panelName)
        {
            return RibbonPanel.Crea(Autodesk.Windows.RibbonControl.SchedaAggiunte, panelName);
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            return RibbonPanel.Crea(tabName, panelName);
        }
    }

    public class UIControlledApplication
    {
        private readonly UIApplication applicazione;

        public UIControlledApplication(UIApplication application)
        {
            applicazione = application;
        }

        public ApplicationServices.ControlledApplication ControlledApplication
        {
            get { return applicazione.Application.Controllata; }
        }

        public RibbonPanel CreateRibbonPanel(string panelName)
        {
            return applicazione.CreateRibbonPanel(panelName);
        }
    }

    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
            Selection = new Selection.Selection(document);
        }

        public Document Document { get; private set; }

        public Selection.Selection Selection { get; private set; }

        public View ActiveView
        {
            get { return Document.ActiveView; }
            set
            {
                if (value == null || value.Document != Document)
                    throw new ArgumentException("The view does not belong to this document.");
                Document.ActiveViewId = value.Id;
            }
        }

        // Raised when the add-in asks the host to redraw the active view.
        public event EventHandler ViewRefreshed;

        public void RefreshActiveView()
        {
            EventHandler e = ViewRefreshed;
            if (e != null)
                e(this, EventArgs.Empty);
        }

        // Asks the host to bring the elements into view: this host has no view to zoom.
        public void ShowElements(ICollection<ElementId> elementIds)
        {
        }
    }

    public enum ContextualHelpType
    {
        None,
        Url,
        ChmFile,
        ContextId,
        HelpTopicUrl
    }

    public class ContextualHelp
    {
        public ContextualHelp(ContextualHelpType helpType, string helpPath)
        {
        }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType
    {
        Nothing,
        Element,
        PointOnElement,
        Edge,
        Face,
        LinkedElement,
        Subelement
    }

    // The elements selected in the host. Picking asks the host's pick list (PickHandler):
    // it gets the prompt and whether several elements may be picked, and answers the picked
    // ids, or null when the user cancels.
    public class Selection
    {
        private readonly Document documento;
        private List<ElementId> selezionati = new List<ElementId>();

        internal Selection(Document document)
        {
            documento = document;
        }

        public Func<string, bool, IList<ElementId>> PickHandler { get; set; }

        // Raised when the add-in changes the selection, so the host can show it.
        public event EventHandler SelectionChanged;

        public ICollection<ElementId> GetElementIds()
        {
            selezionati.RemoveAll(id => documento.GetElement(id) == null);
            return selezionati.ToList();
        }

        public void SetElementIds(ICollection<ElementId> elementIds)
        {
            selezionati = elementIds.Where(id => documento.GetElement(id) != null).Distinct().ToList();
            EventHandler e = SelectionChanged;
            if (e != null)
                e(this, EventArgs.Empty);
        }

        public Reference PickObject(ObjectType objectType, string statusPrompt)
        {
            return new Reference(documento.GetElement(Scegli(statusPrompt, false)[0]));
        }

        public IList<Element> PickElementsByRectangle(string statusPrompt)
        {
            return Scegli(statusPrompt, true).Select(documento.GetElement).ToList();
        }

        private IList<ElementId> Scegli(string prompt, bool multipla)
        {
            IList<ElementId> scelti = PickHandler == null ? null : PickHandler(prompt, multipla);
            if (scelti == null || scelti.Count == 0 || scelti.Any(id => documento.GetElement(id) == null))
                throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user cancelled the pick.");
            return scelti;
        }
    }
}
