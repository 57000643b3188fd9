/*
 * Revit application entry point. At startup it creates three external events with their handlers
 * and stores them in static fields, so later code can raise them. It also builds a ribbon panel
 * whose single button launches the MainMenu command, sets one of five static language flags from
 * Revit's UI language, and subscribes to failure processing. That failure hook looks for
 * shared-parameter name-conflict warnings in Italian, English or Spanish and shows a one-time
 * localized dialog. At shutdown it runs a closing step guarded by the RibbonBar flag, sends "end"
 * through Ard and calls an update routine.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using KernelDichiarazioni;
using KernelFiles;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Media.Imaging;

namespace Kernel
{
    public class Command : IExternalApplication
    {
        /// <summary>
        /// Each of the three event/handler pairs is created once in OnStartup. Raising an event
        /// later makes Revit run its handler in a valid API context, which code outside a command
        /// cannot do directly.
        /// </summary>
        public static ExternalEvent PE_Mis_Fam_Event;

        public static PE_Mis_Fam_ExternalCommandHandler PE_Mis_Fam_Handler;

        public static ExternalEvent PE_Mis_Ista_Event;

        public static PE_Mis_Ista_ExternalCommandHandler PE_Mis_Ista_Handler;

        public static ExternalEvent PE_Mis_Mat_Event;

        public static PE_Mis_Mat_ExternalCommandHandler PE_Mis_Mat_Handler;

        public Rvt Revit = new Rvt();

        public RRD rrd = new RRD();

        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public static string Scelta_ID = "";

        public static bool Genera_Direttrice = false;

        /// <summary>
        /// Win32 lookup of a top-level window by class name and/or title; it returns 0 when no
        /// window matches.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindowA")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Runs for every transaction's failure pass. It lowercases each failure description and
        /// tests it against phrase pairs that mark a shared-parameter name conflict. The first
        /// match shows a dialog, and on a match it lets the commit proceed. All exceptions are
        /// caught, so a problem here reaches the user as a message and does not break Revit's
        /// failure handling.
        /// </summary>
        private void ControlledApplication_FailuresProcessing(object sender, FailuresProcessingEventArgs e)
        {
            try
            {
                // Loads the language tables so that the Str lookups used in the message return
                // text.
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
                IList<FailureMessageAccessor> failureMessages = e.GetFailuresAccessor().GetFailureMessages();
                string str = "";
                bool flag = false;
                foreach (FailureMessageAccessor failureMessage in failureMessages)
                {
                    // Lowercased so that the all-lowercase phrases below match whatever the casing
                    // of Revit's text.
                    str = failureMessage.GetDescriptionText().ToLower();
                    flag = false;
                    if (str != "")
                    {
                        // Both fragments of a pair must appear. The three pairs cover the Italian,
                        // English and Spanish wording of the same warning.
                        if (str.IndexOf("il parametro condiviso") > -1 & str.IndexOf("perché risulterebbero in conflitto con il nome") > -1)
                        {
                            flag = true;
                        }
                        if (str.IndexOf("the shared parameter") > -1 & str.IndexOf("because it conflicts with the existing name") > -1)
                        {
                            flag = true;
                        }
                        if (str.IndexOf("el parámetro compartido") > -1 & str.IndexOf("porque entra en conflicto con el nombre") > -1)
                        {
                            flag = true;
                        }
                        // MessaggioParametriCondivisi acts as a latch: after the first dialog it
                        // is true, and later matches and exceptions show nothing more while it
                        // stays set.
                        if (flag && !Dichiarazioni_Globali.MessaggioParametriCondivisi)
                        {
                            // The failure text is put on the clipboard so the user can paste it
                            // elsewhere.
                            Clipboard.Clear();
                            Clipboard.SetText(str.ToString());
                            MessageBox.Show(string.Concat(new string[]
                            {
                                Kernel_Lingua.cl.Str(4876),
                                Kernel_Lingua.cl.Str(4877),
                                str,
                                Kernel_Lingua.cl.Str(4878),
                                Dichiarazioni_Globali.Prg_Path,
                                "Documentazione e informazioni generali in PDF\\Come risolvere il problema di errato aggiornamento dei parametri condivisi.pdf",
                                Kernel_Lingua.cl.Str(4979)
                            }), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            Dichiarazioni_Globali.MessaggioParametriCondivisi = true;
                        }
                    }
                }
                // ProceedWithCommit tells Revit to go ahead with the commit despite these
                // failures. When no result is set, Revit applies its default handling.
                if (flag)
                {
                    FailureProcessingResult processingResult = FailureProcessingResult.Continue;
                    processingResult = FailureProcessingResult.ProceedWithCommit;
                    e.SetProcessingResult(processingResult);
                }
            }
            catch (Exception exception)
            {
                // The exception path uses the same latch and message layout, with the exception
                // text put in place of the failure description.
                if (!Dichiarazioni_Globali.MessaggioParametriCondivisi)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(exception.ToString());
                    string[] strArrays = new string[] { Kernel_Lingua.cl.Str(4876), Kernel_Lingua.cl.Str(4877), null, null, null, null, null };
                    strArrays[2] = (exception == null ? null : exception.ToString());
                    strArrays[3] = Kernel_Lingua.cl.Str(4878);
                    strArrays[4] = Dichiarazioni_Globali.Prg_Path;
                    strArrays[5] = "Documentazione e informazioni generali in PDF\\Come risolvere il problema di errato aggiornamento dei parametri condivisi.pdf";
                    strArrays[6] = Kernel_Lingua.cl.Str(4979);
                    MessageBox.Show(string.Concat(strArrays), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Dichiarazioni_Globali.MessaggioParametriCondivisi = true;
                }
            }
        }

        /// <summary>
        /// Event creation is done here because ExternalEvent.Create must run in a valid API
        /// context. Creating the ribbon and subscribing to FailuresProcessing happen once per Revit
        /// session.
        /// </summary>
        public Result OnStartup(UIControlledApplication application)
        {
            Command.PE_Mis_Fam_Handler = new PE_Mis_Fam_ExternalCommandHandler();
            Command.PE_Mis_Fam_Event = ExternalEvent.Create(Command.PE_Mis_Fam_Handler);
            Command.PE_Mis_Ista_Handler = new PE_Mis_Ista_ExternalCommandHandler();
            Command.PE_Mis_Ista_Event = ExternalEvent.Create(Command.PE_Mis_Ista_Handler);
            Command.PE_Mis_Mat_Handler = new PE_Mis_Mat_ExternalCommandHandler();
            Command.PE_Mis_Mat_Event = ExternalEvent.Create(Command.PE_Mis_Mat_Handler);
            Command.CaricaIconaPrincipale(application);
            application.ControlledApplication.FailuresProcessing += new EventHandler<FailuresProcessingEventArgs>(this.ControlledApplication_FailuresProcessing);
            return Result.Succeeded;
        }

        /// <summary>
        /// Public and static, so the ribbon setup can be called without an instance. Calling it
        /// twice in the same session fails, because Revit's CreateRibbonPanel throws when a panel
        /// with the same name already exists.
        /// </summary>
        public static void CaricaIconaPrincipale(UIControlledApplication application)
        {
            if (Dichiarazioni_Globali.Codice_Lingua == "")
            {
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            }
            RibbonPanel ribbonPanel = application.CreateRibbonPanel("SolraDex");
            string location = Assembly.GetExecutingAssembly().Location;
            // Removes the last 21 characters of the assembly path and appends "Png\\". The button
            // image is then loaded from that folder as BtnTS.Png.
            string str = string.Concat(location.Substring(0, location.Length - 21), "Png\\");
            string str1 = ".Png";
            RRD.Url_Help_On_Line = new ContextualHelp(ContextualHelpType.Url, "https://www.cloudestimates.example/");
            // The button is bound to the class name "Kernel.MainMenu" in this assembly, so a click
            // runs MainMenu.Execute; that string must match the class's full name.
            PushButton pushButton = ribbonPanel.AddItem(new PushButtonData("cmdZalviRa", "SolraDex\nPlugin", location, "Kernel.MainMenu")) as PushButton;
            pushButton.SetContextualHelp(RRD.Url_Help_On_Line);
            pushButton.ToolTip = Kernel_Lingua.cl.Str(134);
            BitmapImage bitmapImage = new BitmapImage(new Uri(string.Concat(str, "BtnTS", str1)));
            pushButton.LargeImage = bitmapImage;
            // The LanguageType enum name is used. For example, Italian becomes "ITALIAN" after
            // ToUpper and sets only Revit_In_Italiano.
            string upper = application.ControlledApplication.Language.ToString();
            bool flag = false;
            // All five flags are reset first, so at most one of them is true afterwards.
            Dichiarazioni_Globali.Revit_In_Italiano = false;
            Dichiarazioni_Globali.Revit_In_Inglese = false;
            Dichiarazioni_Globali.Revit_In_Spagnolo = false;
            Dichiarazioni_Globali.Revit_In_Tedesco = false;
            Dichiarazioni_Globali.Revit_In_Francese = false;
            if (upper.ToUpper() == "ITALIAN")
            {
                Dichiarazioni_Globali.Revit_In_Italiano = true;
                flag = true;
                Dichiarazioni_Globali.Progetto_Vuoto = "SenzaNome";
            }
            else if (upper.ToUpper() == "ENGLISH_USA")
            {
                Dichiarazioni_Globali.Revit_In_Inglese = true;
                flag = true;
                Dichiarazioni_Globali.Progetto_Vuoto = "SenzaNome";
            }
            else if (upper.ToUpper() == "ENGLISH_GB")
            {
                Dichiarazioni_Globali.Revit_In_Inglese = true;
                flag = true;
                Dichiarazioni_Globali.Progetto_Vuoto = "SenzaNome";
            }
            else if (upper.ToUpper() == "USA")
            {
                Dichiarazioni_Globali.Revit_In_Inglese = true;
                flag = true;
                Dichiarazioni_Globali.Progetto_Vuoto = "SenzaNome";
            }
            else if (upper.ToUpper() == "SPANISH")
            {
                Dichiarazioni_Globali.Revit_In_Spagnolo = true;
                flag = true;
                Dichiarazioni_Globali.Progetto_Vuoto = "SenzaNome";
            }
            else if (upper.ToUpper() == "GERMAN")
            {
                Dichiarazioni_Globali.Revit_In_Tedesco = true;
                flag = true;
                Dichiarazioni_Globali.Progetto_Vuoto = "SenzaNome";
            }
            else if (upper.ToUpper() == "FRENCH")
            {
                Dichiarazioni_Globali.Revit_In_Francese = true;
                flag = true;
                Dichiarazioni_Globali.Progetto_Vuoto = "SenzaNome";
            }
            // For an unrecognized language, every flag stays false and the user is told the
            // language name. Startup still returns Succeeded.
            if (!flag)
            {
                MessageBox.Show(string.Concat(Kernel_Lingua.cl.Str(132), " ", upper, Environment.NewLine, Environment.NewLine, Kernel_Lingua.cl.Str(133)), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The closing step runs only when the RibbonBar flag is set. An exception from it or from
        /// the final update propagates, while a failure to send "end" is swallowed.
        /// </summary>
        public Result OnShutdown(UIControlledApplication application)
        {
            if (Dichiarazioni_Globali.RibbonBar)
            {
                License_Manager.Form_Licenze.ftp.Evento_Chiusura();
            }
            try
            {
                Ard.InviaMessaggio("end");
            }
            catch
            {
            }
            ArchVISION_Update.Update();
            return Result.Succeeded;
        }
    }
}
