// Host example window: the ribbon tabs, panels and buttons the add-ins created (clicking a button
// runs its command), the open document's elements (the selected rows are the Selection; picking
// shows a pick list), the raised external events run when idle, OnShutdown on exit. Its title
// names the host, as the add-in looks for it in the foreground window's title.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace HostExample
{
    public class HostForm : Form
    {
        private readonly Host host;
        private readonly TabControl ribbon = new TabControl();
        private readonly ListView elenco = new ListView();
        private readonly Label stato = new Label();
        private readonly ToolTip suggerimenti = new ToolTip();
        private bool aggiornando;
        private bool inEsecuzione;
        private string schedaAttiva;

        public HostForm(Host host)
        {
            this.host = host;
            Document doc = host.ActiveUIDocument == null ? null : host.ActiveUIDocument.Document;
            Text = "Revit " + host.Application.VersionNumber + " - host example" + (doc == null ? "" : " - [" + doc.Title + "]");
            Size = new Size(1260, 760);

            ribbon.Dock = DockStyle.Top;
            ribbon.Height = 180;
            elenco.Dock = DockStyle.Fill;
            elenco.View = System.Windows.Forms.View.Details;
            elenco.FullRowSelect = true;
            elenco.HideSelection = false;
            foreach (string colonna in new[] { "Id", "Class", "Category", "Name", "Level" })
                elenco.Columns.Add(colonna, colonna == "Name" ? 260 : colonna == "Class" ? 260 : 140);
            elenco.SelectedIndexChanged += ElencoSelezione;
            stato.Dock = DockStyle.Bottom;
            stato.Height = 22;
            Controls.Add(elenco);
            Controls.Add(ribbon);
            Controls.Add(stato);

            if (host.ActiveUIDocument != null)
            {
                host.ActiveUIDocument.Selection.PickHandler = Scegli;
                host.ActiveUIDocument.Selection.SelectionChanged += (s, e) => MostraSelezione();
                host.ActiveUIDocument.ViewRefreshed += (s, e) => Aggiorna();
            }
            System.Windows.Forms.Application.Idle += Inattivo;
            FormClosed += Chiusa;
            Aggiorna();
        }

        // Rebuilds the ribbon and the element list from the host's current state.
        public void Aggiorna()
        {
            CostruisciRibbon();
            CaricaElementi();
        }

        // The tab shown stays the user's choice until the add-in activates another one.
        private void CostruisciRibbon()
        {
            Autodesk.Windows.RibbonTab attiva = Autodesk.Windows.ComponentManager.Ribbon.ActiveTab;
            string mostrata = ribbon.SelectedTab == null ? null : ribbon.SelectedTab.Name;
            if (attiva != null && attiva.Id != schedaAttiva)
                mostrata = attiva.Id;
            schedaAttiva = attiva == null ? null : attiva.Id;
            ribbon.TabPages.Clear();
            foreach (Autodesk.Windows.RibbonTab tab in Autodesk.Windows.ComponentManager.Ribbon.Tabs)
            {
                if (tab.IsContextualTab && tab != attiva)
                    continue;
                TabPage pagina = new TabPage((tab.Title ?? tab.Id).Replace("&", "&&")) { Name = tab.Id };
                FlowLayoutPanel riga = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
                foreach (Autodesk.Windows.RibbonPanel panel in tab.Panels)
                    riga.Controls.Add(Pannello(panel));
                pagina.Controls.Add(riga);
                ribbon.TabPages.Add(pagina);
                if (tab.Id == mostrata)
                    ribbon.SelectedTab = pagina;
            }
        }

        private Control Pannello(Autodesk.Windows.RibbonPanel panel)
        {
            GroupBox gruppo = new GroupBox { Text = panel.Source.Title, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            FlowLayoutPanel pulsanti = new FlowLayoutPanel { Location = new Point(4, 16), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
            foreach (object item in panel.Source.Items)
            {
                PushButton pb = item as PushButton;
                if (item is Autodesk.Windows.RibbonSeparator)
                    pulsanti.Controls.Add(new Label { Width = 2, Height = 80, BorderStyle = BorderStyle.Fixed3D });
                if (pb == null)
                    continue;
                Button b = new Button
                {
                    Text = pb.ItemText,
                    Width = 78,
                    Height = 100,
                    TextImageRelation = TextImageRelation.ImageAboveText,
                    Image = Immagine(pb.LargeImage ?? pb.Image),
                    Tag = pb
                };
                suggerimenti.SetToolTip(b, pb.ToolTip ?? "");
                b.Click += Premuto;
                pulsanti.Controls.Add(b);
            }
            gruppo.Controls.Add(pulsanti);
            return gruppo;
        }

        // The icon file the add-in named (a missing or unreadable file shows no icon).
        private static Image Immagine(System.Windows.Media.ImageSource sorgente)
        {
            // Revit draws any WPF ImageSource an add-in sets on a button; this window shows only a
            // BitmapImage whose UriSource names a readable file, so an icon built from a stream, a
            // resource or another kind of ImageSource appears here with no image.
            BitmapImage bitmap = sorgente as BitmapImage;
            if (bitmap == null || bitmap.UriSource == null)
                return null;
            string percorso = (bitmap.UriSource.IsAbsoluteUri ? bitmap.UriSource.LocalPath : bitmap.UriSource.OriginalString).Replace('\\', '/');
            try
            {
                using (Image originale = Image.FromFile(percorso))
                    return new Bitmap(originale, new Size(32, 32));
            }
            catch
            {
                return null;
            }
        }

        private void Premuto(object sender, EventArgs e)
        {
            PushButton pb = (PushButton)((Button)sender).Tag;
            // Idle also comes inside the command's own dialogs: no raised event runs meanwhile.
            inEsecuzione = true;
            try
            {
                string messaggio;
                if (host.Press(pb, out messaggio) == Result.Failed)
                    MessageBox.Show(this, messaggio, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "The external command " + pb.ClassName + " failed:\n\n" + ex, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                inEsecuzione = false;
                // Mono leaves the owner disabled when a modal dialog hides itself and opens another
                // one from the same click: a finished command never leaves the host disabled.
                Enabled = true;
            }
            Aggiorna();
        }

        private void CaricaElementi()
        {
            if (host.ActiveUIDocument == null)
                return;
            Document doc = host.ActiveUIDocument.Document;
            Autodesk.Revit.DB.View vista = doc.ActiveView;
            aggiornando = true;
            elenco.BeginUpdate();
            elenco.Items.Clear();
            foreach (Element e in new FilteredElementCollector(doc).WhereElementIsNotElementType())
            {
                Element livello = doc.GetElement(e.LevelId);
                ListViewItem riga = new ListViewItem(new[] { e.Id.ToString(), e.GetType().FullName, e.Category == null ? "" : e.Category.Name, e.Name, livello == null ? "" : livello.Name });
                riga.Tag = e.Id;
                // Elements the active view hides are greyed.
                if (vista != null && (e.IsHidden(vista) || !vista.IsElementVisibleInTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate, e.Id)))
                    riga.ForeColor = Color.Gray;
                elenco.Items.Add(riga);
            }
            elenco.EndUpdate();
            aggiornando = false;
            MostraSelezione();
            stato.Text = doc.PathName + "   active view: " + (vista == null ? "-" : vista.Name);
        }

        private void MostraSelezione()
        {
            if (host.ActiveUIDocument == null)
                return;
            HashSet<ElementId> scelti = new HashSet<ElementId>(host.ActiveUIDocument.Selection.GetElementIds());
            aggiornando = true;
            foreach (ListViewItem riga in elenco.Items)
                riga.Selected = scelti.Contains((ElementId)riga.Tag);
            aggiornando = false;
        }

        private void ElencoSelezione(object sender, EventArgs e)
        {
            if (aggiornando || host.ActiveUIDocument == null)
                return;
            aggiornando = true;
            host.ActiveUIDocument.Selection.SetElementIds(elenco.SelectedItems.Cast<ListViewItem>().Select(r => (ElementId)r.Tag).ToList());
            aggiornando = false;
        }

        // The pick list: the document's elements; the user picks one (or several) or cancels.
        private IList<ElementId> Scegli(string prompt, bool multipla)
        {
            Document doc = host.ActiveUIDocument.Document;
            using (Form dialogo = new Form { Text = "Revit - pick", Size = new Size(520, 480), StartPosition = FormStartPosition.CenterParent })
            {
                ListBox lista = new ListBox { Dock = DockStyle.Fill, SelectionMode = multipla ? SelectionMode.MultiExtended : SelectionMode.One };
                foreach (Element e in new FilteredElementCollector(doc, doc.ActiveView.Id))
                    lista.Items.Add(new Voce(e));
                Label testo = new Label { Dock = DockStyle.Top, Height = 36, Text = prompt };
                FlowLayoutPanel comandi = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                Button annulla = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                comandi.Controls.Add(annulla);
                comandi.Controls.Add(ok);
                dialogo.Controls.Add(lista);
                dialogo.Controls.Add(testo);
                dialogo.Controls.Add(comandi);
                dialogo.AcceptButton = ok;
                dialogo.CancelButton = annulla;
                if (dialogo.ShowDialog(this) != DialogResult.OK)
                    return null;
                return lista.SelectedItems.Cast<Voce>().Select(v => v.Elemento.Id).ToList();
            }
        }

        private class Voce
        {
            public Voce(Element e)
            {
                Elemento = e;
            }

            public Element Elemento { get; private set; }

            public override string ToString()
            {
                return Elemento.Id + "  " + (Elemento.Category == null ? "" : Elemento.Category.Name + "  ") + Elemento.Name;
            }
        }

        private void Inattivo(object sender, EventArgs e)
        {
            if (inEsecuzione)
                return;
            inEsecuzione = true;
            try
            {
                if (host.RunRaisedEvents() > 0)
                    Aggiorna();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "An external event failed:\n\n" + ex, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                inEsecuzione = false;
            }
        }

        private void Chiusa(object sender, FormClosedEventArgs e)
        {
            System.Windows.Forms.Application.Idle -= Inattivo;
            host.Shutdown();
        }
    }
}
