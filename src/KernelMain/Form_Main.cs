/*
 * Runs a family-based measurement command inside the Revit API and manages the thread culture that
 * command needs. New_Test_Conformità_Unita saves the current cultures into
 * Dichiarazioni_Globali.Current_ci and Current_ui_ci and, when needed, switches the thread to
 * it-IT so numbers use "." for thousands and "," for decimals. Ripristino_Unita restores the saved
 * cultures, so it must follow a call that left Current_ci set. BIM_Misurazione_Per_Famiglie checks
 * the user's selection, narrows it to one element, and inside a transaction opens the measurement
 * dialog between those two culture calls. Groups, openings, parts and face splitters are handed to
 * BIM_Misurazione_Per_Istanza instead.
 */
using Autodesk.Revit.UI;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace KernelMain
{
    public partial class Form_Main : Form
    {
        public int x;

        public int y;

        private IContainer components;

        /// <summary>
        /// Designer-held controls; none of them is read by the static methods in this file.
        /// </summary>
        private PictureBox Btn_Novità;

        private PictureBox Btn_Licenza;

        private PictureBox Btn_Aggiornamenti;

        private PictureBox Btn_Video_Manuale;

        private PictureBox Btn_Preferenze_Opzioni;

        private PictureBox Btn_Acquista;

        private PictureBox Btn_Visualizza_Etichette;

        private PictureBox Btn_Visualizza_Nasconde;

        private PictureBox Btn_Avvia_Chiudi_Output;

        private PictureBox Btn_Esporta_Computo;

        private PictureBox Btn_Associa_Istanza;

        private PictureBox Btn_Archivio_Misure;

        private PictureBox Btn_Dati_Di_Progetto;

        private PictureBox Btn_Associa_Famiglia;

        private PictureBox Btn_Supporto;

        private ToolTip toolTip1;

        public TextBox TxtLink;

        private PictureBox Btn_Quick_Computo;

        private PictureBox Btn_Chiudi;

        private PictureBox Btn_Avvia_Excel;

        private PictureBox Btn_Avvia_Word;

        private PictureBox Login_TS;

        private PictureBox Btn_Project_Editor;

        private PictureBox DEI_Dati_Di_Progetto;

        private PictureBox DEI_Archivio_Misure;

        private PictureBox DEI_Avvia_Chiudi_Output;

        private PictureBox DEI_Quick_Computo;

        private PictureBox DEI_Esporta_Computo;

        private PictureBox DEI_Associa_Famiglia;

        private PictureBox DEI_Aggiornamenti;

        private PictureBox DEI_Video_Manuale;

        private PictureBox DEI_Preferenze_Opzioni;

        private PictureBox DEI_Chiudi;

        private PictureBox DEI_Archivio_Progetti;

        private Label Lbl_Campione_Per_Print_Screen;

        private Timer Timer_Dei;

        private TextBox TxtRevitFind;

        /// <summary>
        /// Win32 declarations: hWndInsertAfter sets the z-order position and wFlags takes the SWP_*
        /// flag bits.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true)]
        public static extern int SetWindowPos(int hwnd, int hWndInsertAfter, int X, int Y, int Cx, int Cy, int wFlags);

        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        private static extern IntPtr SetFocus(IntPtr hWnd);

        [DllImport("user32.dll", ExactSpelling = true)]
        public static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);

        [DllImport("user32.dll", ExactSpelling = true)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", ExactSpelling = true)]
        public static extern bool EnableWindow(int hWnd, bool bEnable);

        public bool VisMainModale = true;

        /// <summary>
        /// UI culture saved by New_Test_Conformità_Unita and read back by Ripristino_Unita; being
        /// static, it is shared by all calls.
        /// </summary>
        private static System.Globalization.CultureInfo Current_ui_ci;

        public Form_Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Current_ci doubles as the "something to restore" marker: it is null when no switch is
        /// pending. It is cleared at the end, so a second call does nothing.
        /// </summary>
        public static void Ripristino_Unita()
        {
            if (KernelDichiarazioni.Dichiarazioni_Globali.Current_ci == null)
            {
                return;
            }
            try
            {
                // Falls back to the formatting culture when no UI culture was saved.
                System.Threading.Thread.CurrentThread.CurrentUICulture = Current_ui_ci ?? KernelDichiarazioni.Dichiarazioni_Globali.Current_ci;
                System.Threading.Thread.CurrentThread.CurrentCulture = KernelDichiarazioni.Dichiarazioni_Globali.Current_ci;
            }
            catch
            {
            }
            KernelDichiarazioni.Dichiarazioni_Globali.Current_ci = null;
        }

        /// <summary>
        /// Returns true only when the separators are still wrong after the switch and the user did
        /// not choose Yes to go on, so callers must abort on true. A successful switch returns
        /// false and leaves Current_ci set for Ripristino_Unita.
        /// </summary>
        public static bool New_Test_Conformità_Unita()
        {
            // Saves the current formatting and UI cultures so that Ripristino_Unita can put them back afterwards.
            // When no switch turns out to be needed, it is cleared again before returning.
            KernelDichiarazioni.Dichiarazioni_Globali.Current_ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            Current_ui_ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            // Trim lets a culture whose group separator is a space compare as an empty string,
            // which differs from "." and triggers the switch.
            KernelDichiarazioni.Dichiarazioni_Globali.SeparatoreMigliaia = System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.SeparatoreDecimali = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.Trim();
            bool flag = false;
            // Example: en-US gives group "," and decimal ".", so both tests set flag. it-IT gives
            // "." and ",", so neither does and the method returns false without switching.
            if (KernelDichiarazioni.Dichiarazioni_Globali.SeparatoreMigliaia != ".")
            {
                flag = true;
            }
            if (KernelDichiarazioni.Dichiarazioni_Globali.SeparatoreDecimali != ",")
            {
                flag = true;
            }
            if (!flag)
            {
                KernelDichiarazioni.Dichiarazioni_Globali.Current_ci = null;
                return false;
            }
            // The separators are forced below as well, so the result does not depend on it-IT's
            // own number settings.
            System.Globalization.CultureInfo currentCulture = new System.Globalization.CultureInfo("it-IT");
            System.Threading.Thread.CurrentThread.CurrentUICulture = currentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
            try
            {
                // These setters throw when the NumberFormatInfo is read-only; the error is
                // swallowed and the re-check below catches any separator that was not applied.
                currentCulture.NumberFormat.NumberGroupSeparator = ".";
                currentCulture.NumberFormat.NumberDecimalSeparator = ",";
            }
            catch
            {
            }
            try
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = currentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
            }
            catch
            {
            }
            // Re-reads through NumberFormatInfo.CurrentInfo, so this tests what the thread
            // actually uses now.
            string separatoreMigliaia = System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator.Trim();
            string separatoreDecimali = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.Trim();
            // From here on, flag means the switch did not take effect.
            flag = false;
            if (separatoreMigliaia != ".")
            {
                flag = true;
            }
            if (separatoreDecimali != ",")
            {
                flag = true;
            }
            if (flag)
            {
                // Button2 makes No the default, so continuing with the wrong separators needs an
                // explicit Yes. Yes clears flag and the caller then proceeds.
                if (MessageBox.Show(Kernel_Lingua.cl.Str(136) + separatoreDecimali + Kernel_Lingua.cl.Str(137) + separatoreMigliaia + "'" + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(138), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    flag = false;
                }
                // Asked whatever the first answer was; its default is Yes.
                if (MessageBox.Show(Kernel_Lingua.cl.Str(5076), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    string fileName = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Documentazione e informazioni generali in PDF\\Come risolvere il problema della configurazione del formato dei numeri internazionali in Windows.pdf";
                    try
                    {
                        // UseShellExecute lets the shell open the PDF with its associated viewer.
                        // The quotes keep a path containing spaces as one argument.
                        new System.Diagnostics.Process
                        {
                            StartInfo =
                            {
                                UseShellExecute = true,
                                WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal,
                                FileName = "\"" + fileName + "\""
                            }
                        }.Start();
                    }
                    catch
                    {
                        // Start failures, such as a missing file or no associated viewer, are
                        // reported with the file path instead of being thrown.
                        MessageBox.Show(Kernel_Lingua.cl.Str(159) + Environment.NewLine + Environment.NewLine + fileName, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            return flag;
        }

        public static void BIM_Dati_Generali()
        {
            // Loads the language tables on first use, when no language code is set yet, because
            // every message below is read through Kernel_Lingua.cl.Str.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "")
            {
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            }
            Func_Dati_Di_Progetto();
        }

        /// <summary>
        /// Returns false on any refusal or abort, and true when it finishes its loop or hands over
        /// to the per-instance command.
        /// </summary>
        public static bool BIM_Misurazione_Per_Famiglie(ExternalCommandData revit)
        {
            if (!Verifica_Project_Editor())
            {
                return false;
            }
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "")
            {
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            }
            // Path and preferences are reloaded on every call, before any check that reads them.
            KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
            KernelDichiarazioni.Dichiarazioni_Globali.CaricaPreferenze(true);
            string text = "";
            string text2 = "";
            string text3 = "";
            string text4 = "";
            KernelDichiarazioni.RRD.Revit = Revit;
            KernelDichiarazioni.RRD.IstanzaRevit = revit;
            rrd.SetPathFileName("A");
            if (KernelDichiarazioni.RRD.Revit.FileName == KernelDichiarazioni.Dichiarazioni_Globali.Progetto_Vuoto)
            {
                MessageBox.Show(Kernel_Lingua.cl.Str(1710) + Form_Main.AvvisoMdi, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // With nothing selected, the user is asked to pick one element. Cancelling throws and
            // is swallowed, and the empty-selection check inside the loop then reports it.
            if (Revit.UIDoc.Selection.GetElementIds().Count == 0)
            {
                try
                {
                    Autodesk.Revit.DB.Element element = Revit.Doc.GetElement(Revit.UIDoc.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.Element, "Selezionare l'elemento da configurare per 'Famiglia' in Computi in Cloud"));
                    if (element != null)
                    {
                        System.Collections.Generic.ICollection<Autodesk.Revit.DB.ElementId> selElements = new System.Collections.Generic.List<Autodesk.Revit.DB.ElementId>
                        {
                            element.Id
                        };
                        Revit.UIDoc.Selection.SetElementIds(selElements);
                    }
                }
                catch
                {
                }
            }
            // Loop_Misurazioni is set to true at the top, so the body runs once unless the dialog
            // shown below sets it back to false. If the flag is already true on entry, the body is
            // skipped and true is returned.
            while (!KernelDichiarazioni.Dichiarazioni_Globali.Loop_Misurazioni)
            {
                KernelDichiarazioni.Dichiarazioni_Globali.Loop_Misurazioni = true;
                if (Revit.UIDoc.Selection.GetElementIds().Count == 0)
                {
                    MessageBox.Show(Kernel_Lingua.cl.Str(1712) + Form_Main.AvvisoMdi, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // For a multiple selection with these IFC settings and the database not yet
                // loaded, the database is read before the selected elements are compared. A read
                // failure or an incompatibility warning ends the command.
                if (Revit.UIDoc.Selection.GetElementIds().Count > 1 && KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_IFC && KernelDichiarazioni.Dichiarazioni_Globali.Parametro_IFC_Utente == "" && !KernelDichiarazioni.Dichiarazioni_Globali.FCarDb)
                {
                    if (!KernelDichiarazioni.RRD_Revit.LeggiDatabase_Revit("A"))
                    {
                        return false;
                    }
                    if (KernelDichiarazioni.Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile)
                    {
                        return false;
                    }
                }
                // A multiple selection must be uniform: every element needs the first one's
                // runtime type, category and family, and Part elements are never allowed. Example:
                // two Wall elements of the same family pass, while a Wall together with a Floor
                // fails on the type check.
                if (Revit.UIDoc.Selection.GetElementIds().Count > 1)
                {
                    bool flag = false;
                    string text5 = "";
                    string text6 = "";
                    string text7 = "";
                    Autodesk.Revit.DB.Element element = null;
                    // Reads only the first element to set the reference values, then stops.
                    foreach (Autodesk.Revit.DB.ElementId elementId in Revit.UIDoc.Selection.GetElementIds())
                    {
                        element = Revit.UIDoc.Document.GetElement(elementId);
                        text7 = element.GetType().ToString();
                        text5 = KernelDichiarazioni.RRD_Revit.CalcCat(element);
                        text6 = KernelDichiarazioni.RRD_Revit.TrovaFamiglia(text5, element, "8");
                        break;
                    }
                    element = null;
                    // If the first element's family matches language string 546, the selection is
                    // refused at once without the per-element loop.
                    if (text6.Trim().ToLower() == Kernel_Lingua.cl.Str(546).Trim().ToLower())
                    {
                        flag = true;
                    }
                    else
                    {
                        foreach (Autodesk.Revit.DB.ElementId elementId2 in Revit.UIDoc.Selection.GetElementIds())
                        {
                            element = Revit.UIDoc.Document.GetElement(elementId2);
                            if (text7 != element.GetType().ToString())
                            {
                                flag = true;
                            }
                            if (text5 != KernelDichiarazioni.RRD_Revit.CalcCat(element))
                            {
                                flag = true;
                            }
                            if (text6 != KernelDichiarazioni.RRD_Revit.TrovaFamiglia(text5, element, "9"))
                            {
                                flag = true;
                            }
                            if (text7 == "Autodesk.Revit.DB.Part")
                            {
                                flag = true;
                            }
                            if (flag)
                            {
                                break;
                            }
                        }
                    }
                    if (flag)
                    {
                        MessageBox.Show(Kernel_Lingua.cl.Str(1711) + Form_Main.AvvisoMdi, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                Autodesk.Revit.DB.ElementId elementId3 = null;
                Autodesk.Revit.DB.Element element2 = null;
                // Keeps the last element in the selection as the one passed to the nested-family
                // helper.
                foreach (Autodesk.Revit.DB.ElementId elementId4 in Revit.UIDoc.Selection.GetElementIds())
                {
                    element2 = Revit.UIDoc.Document.GetElement(elementId4);
                }
                // The helper returns the element to measure, or null to abort. A different id
                // replaces the selection with just that id.
                elementId3 = Selezione_Famiglie_Nidificate(element2, "F");
                if (elementId3 == null)
                {
                    return false;
                }
                if (elementId3 != element2.Id)
                {
                    System.Collections.Generic.ICollection<Autodesk.Revit.DB.ElementId> selElements = new System.Collections.Generic.List<Autodesk.Revit.DB.ElementId>();
                    selElements.Add(elementId3);
                    Revit.UIDoc.Selection.SetElementIds(selElements);
                }
                elementId3 = null;
                Autodesk.Revit.DB.Element element3 = null;
                foreach (Autodesk.Revit.DB.ElementId elementId5 in Revit.UIDoc.Selection.GetElementIds())
                {
                    element3 = Revit.UIDoc.Document.GetElement(elementId5);
                }
                // Same narrowing as above, using the insulation and covering helper on the current
                // selection.
                elementId3 = Selezione_Isolamenti_E_Rivestimenti(element3, "F");
                if (elementId3 == null)
                {
                    return false;
                }
                if (elementId3 != element3.Id)
                {
                    System.Collections.Generic.ICollection<Autodesk.Revit.DB.ElementId> selElements = new System.Collections.Generic.List<Autodesk.Revit.DB.ElementId>();
                    selElements.Add(elementId3);
                    Revit.UIDoc.Selection.SetElementIds(selElements);
                }
                text = "";
                element3 = null;
                // After this loop, text holds the type name of the last selected element.
                // Exceptions, for example from an element without a category, are swallowed per
                // element.
                foreach (Autodesk.Revit.DB.ElementId elementId6 in Revit.UIDoc.Selection.GetElementIds())
                {
                    try
                    {
                        element3 = Revit.UIDoc.Document.GetElement(elementId6);
                        text = element3.GetType().ToString();
                        // The camera category is matched by its name in several languages, so a
                        // camera anywhere in the selection ends the command.
                        if (element3.Category.Name == "Kameras" || element3.Category.Name == "Caméras" || element3.Category.Name == "Cameras" || element3.Category.Name == "Cineprese" || element3.Category.Name == "Cámaras")
                        {
                            MessageBox.Show(Kernel_Lingua.cl.Str(4831), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                    catch
                    {
                    }
                }
                // Linked-model instances are refused with an explanatory message.
                if (text == "Autodesk.Revit.DB.RevitLinkInstance")
                {
                    MessageBox.Show("E' stato selezionato un collegamento (Link) a un file Revit Esterno (Revit o IFC)!\n\nPer poter gestire file collegati si consiglia di 'Associarli' al progetto corrente senza rimuoverne il collegamento.\n\nSarà creato un 'Gruppo' e le singole entità presenti in esso saranno selezionabili e configurabili in Computi in Cloud 'Ciclando' con il tasto 'Tab' (Tabulazione)\n\nOperando in questo modo sarà semplice riattivare il collegamento al file Revit originale.\n\nTutti gli elementi inclusi nel file Revit collegato saranno così riconosciuti e computati.\n\nPer maggiori informazioni sulla computazione dei file Revit collegati vogliate gentilmente contattare SolraDex\n\n" + BIM.IO_BIM.Rif_Tel + " " + BIM.IO_BIM.Indirizzo_E_Mail + "\n\n" + BIM.IO_BIM.SitoInternet, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // From here on, every exit path commits and disposes this transaction before
                // returning.
                Autodesk.Revit.DB.Transaction transaction = new Autodesk.Revit.DB.Transaction(revit.Application.ActiveUIDocument.Document);
                transaction.Start("BIM_Misurazione_Per_Famiglie");
                // The global parameter check is skipped for the listed annotation, line, opening,
                // link, group and similar types. For walls and wall sweeps it is handled
                // separately below.
                if (text != "Autodesk.Revit.DB.Steel.SteelProxyElement" && text != "Autodesk.Revit.DB.IndependentTag" && text != "Autodesk.Revit.DB.Element" && text != "Autodesk.Revit.DB.ModelLine" && text != "Autodesk.Revit.DB.ModelArc" && text != "Autodesk.Revit.DB.ModelEllipse" && text != "Autodesk.Revit.DB.ModelNurbSpline" && text != "Autodesk.Revit.DB.DetailLine" && text != "Autodesk.Revit.DB.DetailArc" && text != "Autodesk.Revit.DB.DetailEllipse" && text != "Autodesk.Revit.DB.DetailNurbSpline" && text != "Autodesk.Revit.DB.Opening" && text != "Autodesk.Revit.DB.RevitLinkInstance" && text != "Autodesk.Revit.DB.Electrical.ElectricalSystem" && text != "Autodesk.Revit.DB.Architecture.MultistoryStairs" && text != "Autodesk.Revit.DB.FaceSplitter" && text != "Autodesk.Revit.DB.Group")
                {
                    if (text != "Autodesk.Revit.DB.Wall")
                    {
                        // Wall sweeps skip the global parameter check. Those named "scanalature"
                        // or "profils en creux" end the command instead.
                        if (text != "Autodesk.Revit.DB.WallSweep")
                        {
                            if (!VerificaParametriGlobali(revit))
                            {
                                transaction.Commit();
                                transaction.Dispose();
                                return false;
                            }
                        }
                        else if (((Autodesk.Revit.DB.WallSweep)element3).Name.ToLower() == "scanalature" || ((Autodesk.Revit.DB.WallSweep)element3).Name.ToLower() == "profils en creux")
                        {
                            transaction.Commit();
                            transaction.Dispose();
                            return false;
                        }
                    }
                    else
                    {
                        // Walls whose WallType.Kind text is in the stacked list skip the check.
                        // Any other wall must pass VerificaParametriGlobali.
                        text4 = (element3 as Autodesk.Revit.DB.Wall).WallType.Kind.ToString();
                        if (text4 != "Stacked" && text4 != "Muri sovrapposti" && text4 != "Murs empilés" && text4 != "Geschichtete Wände" && text4 != "Muros apilados" && !VerificaParametriGlobali(revit))
                        {
                            transaction.Commit();
                            transaction.Dispose();
                            return false;
                        }
                    }
                }
                // Stores the final selection in RRD_Revit for later use.
                KernelDichiarazioni.RRD_Revit.SelezioneAttiva = Revit.UIDoc.Selection.GetElementIds();
                // The database is read only when FCarDb shows it is not loaded yet.
                if (!KernelDichiarazioni.Dichiarazioni_Globali.FCarDb)
                {
                    if (!KernelDichiarazioni.RRD_Revit.LeggiDatabase_Revit("A"))
                    {
                        transaction.Commit();
                        transaction.Dispose();
                        return false;
                    }
                    if (KernelDichiarazioni.Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile)
                    {
                        transaction.Commit();
                        transaction.Dispose();
                        return false;
                    }
                }
                text = "";
                element3 = null;
                // Only the first selected element is examined, because every branch below either
                // breaks or returns.
                foreach (Autodesk.Revit.DB.ElementId ElId2 in Revit.UIDoc.Selection.GetElementIds())
                {
                    element3 = Revit.UIDoc.Document.GetElement(ElId2);
                    text = element3.Id.ToString();
                    text2 = element3.GetType().ToString();
                    // Groups, openings, parts and face splitters cannot be measured per family.
                    // The transaction is committed, the loop flag is reset to its starting value,
                    // and the per-instance command takes over. The method returns true in each
                    // case.
                    if (text2 == "Autodesk.Revit.DB.Group")
                    {
                        MessageBox.Show(Kernel_Lingua.cl.Str(1713), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        transaction.Commit();
                        transaction.Dispose();
                        KernelDichiarazioni.Dichiarazioni_Globali.Loop_Misurazioni = false;
                        BIM_Misurazione_Per_Istanza(revit);
                        return true;
                    }
                    if (text2 == "Autodesk.Revit.DB.Opening")
                    {
                        MessageBox.Show("Sono state selezionate uno o più 'Aperture'" + Environment.NewLine + Environment.NewLine + "Per le aperture (univoche) le " + Kernel_Lingua.cl.Str(1001) + " sono disponibili esclusivamente 'Per istanza'" + Environment.NewLine + Environment.NewLine + "Sarà automaticamente attivata ed adottata la funzione 'Associa per istanza'", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        transaction.Commit();
                        transaction.Dispose();
                        KernelDichiarazioni.Dichiarazioni_Globali.Loop_Misurazioni = false;
                        BIM_Misurazione_Per_Istanza(revit);
                        return true;
                    }
                    if (text2 == "Autodesk.Revit.DB.Part")
                    {
                        MessageBox.Show(Kernel_Lingua.cl.Str(1714), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        transaction.Commit();
                        transaction.Dispose();
                        KernelDichiarazioni.Dichiarazioni_Globali.Loop_Misurazioni = false;
                        BIM_Misurazione_Per_Istanza(revit);
                        return true;
                    }
                    if (text2 == "Autodesk.Revit.DB.FaceSplitter")
                    {
                        MessageBox.Show(Kernel_Lingua.cl.Str(2061), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        transaction.Commit();
                        transaction.Dispose();
                        KernelDichiarazioni.Dichiarazioni_Globali.Loop_Misurazioni = false;
                        BIM_Misurazione_Per_Istanza(revit);
                        return true;
                    }
                    // For wall sweeps, an empty family falls back to the category name and an
                    // empty category falls back to the sweep's own name.
                    if (text2 == "Autodesk.Revit.DB.WallSweep")
                    {
                        try
                        {
                            text3 = KernelDichiarazioni.RRD_Revit.CalcCat(element3);
                        }
                        catch
                        {
                            text3 = "";
                        }
                        text4 = KernelDichiarazioni.RRD_Revit.TrovaFamiglia(text3, element3, "10");
                        if (text4 == "")
                        {
                            text4 = ((Autodesk.Revit.DB.WallSweep)element3).Category.Name.ToString();
                        }
                        if (text3 == "")
                        {
                            text3 = ((Autodesk.Revit.DB.WallSweep)element3).Name;
                        }
                        break;
                    }
                    // For any other element the category is computed, with "" if that throws, and
                    // the family is looked up from it.
                    try
                    {
                        text3 = KernelDichiarazioni.RRD_Revit.CalcCat(element3);
                    }
                    catch
                    {
                        text3 = "";
                    }
                    text4 = KernelDichiarazioni.RRD_Revit.TrovaFamiglia(text3, element3, "11");
                    break;
                }
                // A family equal to language string 546 followed by ":" is refused.
                if (text4.Trim().ToLower() == Kernel_Lingua.cl.Str(546).Trim().ToLower() + ":")
                {
                    MessageBox.Show(Kernel_Lingua.cl.Str(1715), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    transaction.Commit();
                    transaction.Dispose();
                    return false;
                }
                // The category chooses the dialog's tab index. The dialog gets mode 'F', the
                // element id text, the family and the category.
                int indexTitleTab = KernelDichiarazioni.Dichiarazioni_Globali.CalcIdxTipo(text3);
                Form form_Misurazioni_Dcl = new KernelMisurazioni.Form_Misurazioni_Dcl('F', indexTitleTab, text, text4, true, text3);
                // The culture is checked right before the modal dialog. If the user declines to
                // continue, the cultures are restored and the command ends.
                if (New_Test_Conformità_Unita())
                {
                    Ripristino_Unita();
                    transaction.Commit();
                    transaction.Dispose();
                    return false;
                }
                form_Misurazioni_Dcl.ShowDialog();
                // Restores the cultures after the dialog closes and before committing, whatever
                // the dialog did.
                Ripristino_Unita();
                transaction.Commit();
                transaction.Dispose();
                // When the dialog has reset the loop flag, the selection is replaced and the user
                // picks the next element. The loop then repeats with that element; cancelling the
                // pick is swallowed.
                if (!KernelDichiarazioni.Dichiarazioni_Globali.Loop_Misurazioni)
                {
                    Autodesk.Revit.DB.ElementId elementId7 = Autodesk.Revit.DB.ElementId.InvalidElementId;
                    System.Collections.Generic.List<Autodesk.Revit.DB.ElementId> selElements = new System.Collections.Generic.List<Autodesk.Revit.DB.ElementId>();
                    selElements.Add(elementId7);
                    Revit.UIDoc.Selection.SetElementIds(selElements);
                    try
                    {
                        Autodesk.Revit.DB.Element element4 = Revit.Doc.GetElement(Revit.UIDoc.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.Element, Kernel_Lingua.cl.Str(2091) + "Computi in Cloud"));
                        if (element4 != null)
                        {
                            System.Collections.Generic.ICollection<Autodesk.Revit.DB.ElementId> collection = new System.Collections.Generic.List<Autodesk.Revit.DB.ElementId>();
                            collection.Add(element4.Id);
                            Revit.UIDoc.Selection.SetElementIds(collection);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Reached once Loop_Misurazioni stays true after a pass.
            return true;
        }
    }
}
