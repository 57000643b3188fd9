// Stand-in for the host's ribbon: the ribbon library (Autodesk.Windows) and the add-in ribbon API
// (Autodesk.Revit.UI). There is one ribbon, ComponentManager.Ribbon, with the host's built-in tabs;
// panels an add-in creates through UIControlledApplication or UIApplication sit in it, and their
// buttons are listed in the panel's Source.Items for the host to show.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;

namespace Autodesk.Windows
{
    public static class ComponentManager
    {
        private static RibbonControl ribbon;

        public static RibbonControl Ribbon
        {
            get { return ribbon ?? (ribbon = new RibbonControl()); }
            set { ribbon = value; }
        }
    }

    public class RibbonControl
    {
        internal const string SchedaAggiunte = "Add-Ins";

        // A new ribbon holds the host's built-in tabs, the add-ins tab among them.
        public RibbonControl()
        {
            Tabs = new ObservableCollection<RibbonTab>();
            foreach (string nome in new[] { "Architecture", "Structure", "Steel", "Precast", "Systems", "Insert", "Annotate", "Analyze", "Massing & Site", "Collaborate", "View", "Manage", SchedaAggiunte, "Modify" })
                Tabs.Add(new RibbonTab { Id = nome, Title = nome });
            Tabs[0].Attiva = true;
        }

        public ObservableCollection<RibbonTab> Tabs { get; private set; }

        public RibbonTab ActiveTab { get { return Tabs.FirstOrDefault(t => t.IsActive); } }

        public RibbonTab FindTab(string id)
        {
            return Tabs.FirstOrDefault(t => t.Id == id);
        }
    }

    public class RibbonTab
    {
        internal bool Attiva;

        public RibbonTab()
        {
            Panels = new ObservableCollection<RibbonPanel>();
        }

        public string Id { get; set; }

        public string Title { get; set; }

        public bool IsContextualTab { get; set; }

        // Only one tab is active: activating one deactivates the others.
        public bool IsActive
        {
            get { return Attiva; }
            set
            {
                if (value)
                    foreach (RibbonTab t in ComponentManager.Ribbon.Tabs)
                        t.Attiva = false;
                Attiva = value;
            }
        }

        public ObservableCollection<RibbonPanel> Panels { get; private set; }
    }

    public class RibbonPanel
    {
        public RibbonPanel()
        {
            Source = new RibbonPanelSource();
        }

        public RibbonPanelSource Source { get; set; }
    }

    public class RibbonPanelSource
    {
        public RibbonPanelSource()
        {
            Items = new ObservableCollection<object>();
        }

        public string Id { get; set; }

        public string Name { get; set; }

        public string Title { get; set; }

        // The panel's items in order: Autodesk.Revit.UI.RibbonItem objects and RibbonSeparator.
        public ObservableCollection<object> Items { get; private set; }
    }

    public class RibbonSeparator
    {
    }
}

namespace Autodesk.Revit.UI
{
    public class RibbonItemData
    {
        internal RibbonItemData(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public string ToolTip { get; set; }

        /// <summary>
        /// The body is empty in this stub, so the help is dropped; in the Revit API this sets the
        /// contextual help shown for the item when F1 is pressed.
        /// </summary>
        public void SetContextualHelp(ContextualHelp contextualHelp)
        {
        }
    }

    public class ButtonData : RibbonItemData
    {
        internal ButtonData(string name, string text) : base(name)
        {
            Text = text;
        }

        public string Text { get; set; }

        public ImageSource Image { get; set; }

        public ImageSource LargeImage { get; set; }
    }

    public class PushButtonData : ButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text)
        {
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string AssemblyName { get; set; }

        public string ClassName { get; set; }
    }

    public class RibbonItem
    {
        internal RibbonItem(RibbonItemData data)
        {
            Name = data.Name;
            ToolTip = data.ToolTip;
        }

        public string Name { get; private set; }

        public string ItemText { get; set; }

        public string ToolTip { get; set; }

        /// <summary>
        /// The body is empty in this stub, so the help is ignored; in the Revit API this attaches
        /// the contextual help that F1 opens for the item.
        /// </summary>
        public void SetContextualHelp(ContextualHelp contextualHelp)
        {
        }
    }

    public class RibbonButton : RibbonItem
    {
        internal RibbonButton(ButtonData data) : base(data)
        {
            ItemText = data.Text;
            Image = data.Image;
            LargeImage = data.LargeImage;
        }

        public ImageSource Image { get; set; }

        public ImageSource LargeImage { get; set; }
    }

    public class PushButton : RibbonButton
    {
        internal PushButton(PushButtonData data) : base(data)
        {
            AssemblyName = data.AssemblyName;
            ClassName = data.ClassName;
        }

        public string AssemblyName { get; set; }

        public string ClassName { get; set; }
    }

    // An add-in's panel; its items go to the matching panel of the host ribbon.
    public class RibbonPanel
    {
        private readonly Autodesk.Windows.RibbonPanel pannello;

        private RibbonPanel(Autodesk.Windows.RibbonPanel panel)
        {
            pannello = panel;
        }

        internal static RibbonPanel Crea(string tabName, string panelName)
        {
            Autodesk.Windows.RibbonTab scheda = Autodesk.Windows.ComponentManager.Ribbon.FindTab(tabName);
            if (scheda == null)
                throw new ArgumentException("There is no tab named " + tabName);
            string id = "CustomCtrl_%" + tabName + "%" + panelName;
            if (scheda.Panels.Any(p => p.Source.Id == id))
                throw new ArgumentException("A panel with this name already exists: " + panelName);
            Autodesk.Windows.RibbonPanel p2 = new Autodesk.Windows.RibbonPanel();
            p2.Source.Id = id;
            p2.Source.Name = panelName;
            p2.Source.Title = panelName;
            scheda.Panels.Add(p2);
            return new RibbonPanel(p2);
        }

        public string Title
        {
            get { return pannello.Source.Title; }
            set { pannello.Source.Title = value; }
        }

        public RibbonItem AddItem(RibbonItemData itemData)
        {
            RibbonItem item = Nuovo(itemData);
            pannello.Source.Items.Add(item);
            return item;
        }

        public void AddSeparator()
        {
            pannello.Source.Items.Add(new Autodesk.Windows.RibbonSeparator());
        }

        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2, RibbonItemData item3)
        {
            // In this stub the three items are added to the panel one after another as ordinary
            // separate items. The Revit API instead stacks them in one column.
            return new List<RibbonItem> { AddItem(item1), AddItem(item2), AddItem(item3) };
        }

        private static RibbonItem Nuovo(RibbonItemData data)
        {
            if (data is PushButtonData)
                return new PushButton((PushButtonData)data);
            if (data is ButtonData)
                return new RibbonButton((ButtonData)data);
            return new RibbonItem(data);
        }
    }
}
