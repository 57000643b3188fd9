// Host example: the host program's part and no more. Host opens a model file, loads the add-ins
// an .addin manifest names (Type="Application": the assembly and FullClassName), calls their
// OnStartup, runs a ribbon button's IExternalCommand by its class name with ExternalCommandData for
// the open document, runs the external events raised so far and calls OnShutdown. HostForm is the
// window around it; tests may use Host directly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace HostExample
{
    public class Host
    {
        private readonly List<IExternalApplication> applicazioni = new List<IExternalApplication>();
        private readonly List<string> cartelle = new List<string>();

        public Host(LanguageType language)
        {
            Autodesk.Windows.ComponentManager.Ribbon = new Autodesk.Windows.RibbonControl();
            Application = new Autodesk.Revit.ApplicationServices.Application();
            UIApplication = new UIApplication(Application);
            UIControlledApplication = new UIControlledApplication(UIApplication);
            UIControlledApplication.ControlledApplication.Language = language;
            AppDomain.CurrentDomain.AssemblyResolve += CercaAssembly;
        }

        public Autodesk.Revit.ApplicationServices.Application Application { get; private set; }

        public UIApplication UIApplication { get; private set; }

        public UIControlledApplication UIControlledApplication { get; private set; }

        public UIDocument ActiveUIDocument { get { return UIApplication.ActiveUIDocument; } }

        public UIDocument Open(string modelPath)
        {
            return UIApplication.OpenAndActivateDocument(modelPath);
        }

        // Loads every Type="Application" add-in of the manifest and calls its OnStartup.
        public IList<Result> Load(string manifestPath)
        {
            List<Result> esiti = new List<Result>();
            string cartella = Path.GetDirectoryName(Path.GetFullPath(manifestPath));
            foreach (XElement addIn in XDocument.Load(manifestPath).Root.Elements("AddIn"))
            {
                if ((string)addIn.Attribute("Type") != "Application")
                    continue;
                string percorso = Path.Combine(cartella, ((string)addIn.Element("Assembly")).Trim());
                cartelle.Add(Path.GetDirectoryName(percorso));
                Assembly assembly = Assembly.LoadFrom(percorso);
                string classe = ((string)addIn.Element("FullClassName")).Trim();
                Type tipo = assembly.GetType(classe, true);
                IExternalApplication app = (IExternalApplication)Activator.CreateInstance(tipo);
                applicazioni.Add(app);
                esiti.Add(app.OnStartup(UIControlledApplication));
            }
            return esiti;
        }

        // The push buttons on the ribbon, tab by tab.
        public IList<PushButton> Buttons
        {
            get
            {
                return Autodesk.Windows.ComponentManager.Ribbon.Tabs.SelectMany(t => t.Panels)
                    .SelectMany(p => p.Source.Items).OfType<PushButton>().ToList();
            }
        }

        public Result Press(PushButton button, out string message)
        {
            return RunCommand(button.AssemblyName, button.ClassName, out message);
        }

        // Runs the IExternalCommand class of the button with this class name.
        public Result RunCommand(string className, out string message)
        {
            PushButton button = Buttons.FirstOrDefault(b => b.ClassName == className);
            if (button == null)
                throw new ArgumentException("No ribbon button runs " + className);
            return Press(button, out message);
        }

        public Result RunCommand(string assemblyPath, string className, out string message)
        {
            Type tipo = Assembly.LoadFrom(assemblyPath).GetType(className, true);
            IExternalCommand comando = (IExternalCommand)Activator.CreateInstance(tipo);
            message = "";
            try
            {
                return comando.Execute(new ExternalCommandData(UIApplication), ref message, new ElementSet());
            }
            finally
            {
                AnnullaTransazioni();
            }
        }

        // Runs the handlers of the external events raised so far (the host does it when idle).
        public int RunRaisedEvents()
        {
            try
            {
                return ExternalEvent.RunRaised(UIApplication);
            }
            finally
            {
                AnnullaTransazioni();
            }
        }

        private void AnnullaTransazioni()
        {
            foreach (Document doc in Application.Documents)
                doc.AnnullaTransazioneAperta();
        }

        public void Shutdown()
        {
            foreach (IExternalApplication app in applicazioni)
                app.OnShutdown(UIControlledApplication);
            applicazioni.Clear();
        }

        // Dependencies of an add-in are looked for beside it.
        private Assembly CercaAssembly(object sender, ResolveEventArgs args)
        {
            string nome = new AssemblyName(args.Name).Name + ".dll";
            foreach (string c in cartelle)
            {
                string percorso = Path.Combine(c, nome);
                if (File.Exists(percorso))
                    return Assembly.LoadFrom(percorso);
            }
            return null;
        }
    }
}
