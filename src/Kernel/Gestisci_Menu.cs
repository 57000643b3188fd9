/*
 * Builds this add-in's ribbon tab in Revit from one static method, Carica_Menu. It first searches
 * the low-level ribbon's Add-Ins tab for a panel whose source id carries the owner string. If it
 * finds one, it refreshes context, removes that panel and reloads from the program path, or
 * returns early. It then marks a host tab as contextual by index, chosen from the version string,
 * and creates the tab. It adds five panels of push buttons whose icons come from a Png folder near
 * the assembly. Finally it re-shows and activates tabs by version and sets a global flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Media;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Windows.Media.Imaging;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI.Events;
using Autodesk.Windows;

namespace Kernel
{
    /// <summary>
    /// Has no fields, so all state it reads or writes lives in the static members of
    /// KernelDichiarazioni and KernelMain.
    /// </summary>
    public class Gestisci_Menu
    {
        /// <summary>
        /// Returns Cancelled only when GestioneFileLic returns false. Every other exit returns
        /// Succeeded, including the error message path and the early exit when AggiornaContesto
        /// returns false, so the result does not tell a caller whether the tab was built.
        /// </summary>
        public static Autodesk.Revit.UI.Result Carica_Menu(Autodesk.Revit.UI.ExternalCommandData revit, KernelDichiarazioni.RRD rrd, KernelMain.Form_Main FMain)
        {
            // One ContextualHelp object is stored statically and attached to every button below,
            // so F1 on any of them opens the same online page.
            KernelDichiarazioni.RRD.Url_Help_On_Line = new Autodesk.Revit.UI.ContextualHelp(ContextualHelpType.Url, "https://www.product-help.example/");

            // "Computi in Cloud" never contains "ZalviRa", so this license check never runs as
            // written.
            if ("Computi in Cloud".Contains("ZalviRa") == true)
            {
                if (KernelMain.Form_Main.GestioneFileLic(revit, FMain) == false)
                {
                    return Autodesk.Revit.UI.Result.Cancelled;
                }
            }

            // Tab ids are lower-cased before comparing, so "Add-Ins" and "add-ins" both match this
            // value.
            String AddIns = "add-ins";
            String Owner = "Computi in Cloud";
            // The first value is overwritten at once, so panel matching below uses "SolraDex".
            Owner = "SolraDex";

            // The AdWindows ribbon exposes tabs and panels as live objects, so a found panel can
            // later be taken out of its tab's Panels collection.
            RibbonControl ribbon = ComponentManager.Ribbon;
            RibbonTab currentTab = null;
            Autodesk.Windows.RibbonPanel currentPanel = null;
            foreach (RibbonTab tab in ribbon.Tabs)
            {
                if (tab.Id.ToLower() == AddIns.ToLower())
                {
                    currentTab = tab;
                    foreach (Autodesk.Windows.RibbonPanel ribbonPanel in tab.Panels)
                    {
                        string str = ribbonPanel.Source.Id.ToLower();
                        // A panel counts as ours when its source id contains
                        // "customctrl_%add-ins%solradex" anywhere, not only when it is equal to
                        // it.
                        if (str.IndexOf(("CustomCtrl_%" + AddIns + "%" + Owner).ToLower()) > -1)
                        {
                            currentPanel = ribbonPanel;
                            break;
                        }
                    }
                    // Stops scanning tabs once a matching panel is found. A tab with the right id
                    // but no matching panel leaves currentTab set, and the loop goes on.
                    if (currentPanel != null)
                    {
                        break;
                    }
                }
            }
            // The rebuild path runs only when both the tab and the panel were found. Otherwise the
            // code goes straight to building the tab.
            if (currentTab != null && currentPanel != null)
            {
                System.Windows.Forms.Application.DoEvents();
                // Here AggiornaContesto gets false, where the command handlers pass true. A true
                // result removes the panel and reloads from Prg_Path, then falls through to
                // rebuild the tab. A false result ends the method without building anything.
                if (rrd.AggiornaContesto(revit, FMain, false) == true)
                {
                    try
                    {
                        currentTab.Panels.Remove(currentPanel);
                        // Lets the WinForms message loop process pending messages after the panel
                        // removal and before LoadPrg runs.
                        System.Windows.Forms.Application.DoEvents();
                        KernelMain.Form_Main.LoadPrg(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(Kernel_Lingua.Kernel_Lingua.Str(131) + "\n\nError detail:\n\n" + e.Message.ToString(), Kernel_Lingua.Kernel_Lingua.Str(100), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // A failure in removal or LoadPrg shows a localized message with the
                        // exception text appended. The method then stops without building the tab.
                        return Autodesk.Revit.UI.Result.Succeeded;
                    }
                }
                else
                {
                    return Autodesk.Revit.UI.Result.Succeeded;
                }
            }

            // Location is the full path of the running assembly file. It is both the assembly
            // every PushButtonData below points at and the base of the image folder.
            String ExecDir = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Cuts a fixed 21 characters off the end of the assembly path and appends Png\, so
            // each icon is read as that folder plus a name plus ".Png". Substring throws if the
            // path is shorter than 21 characters.
            String AppPath = ExecDir.Substring(0, ExecDir.Length - 21) + @"Png\";
            String Extension = ".Png";

                // Marks one host tab as contextual, with the index taken from the exact version
                // string. 2021 to 2026 use Tabs[5], 2019 and 2020 use Tabs[4], and any other
                // value, such as "2018", uses Tabs[3]. For example, "2020" passes the outer test,
                // fails the inner one and marks Tabs[4].
                if (KernelDichiarazioni.RRD.Revit.VerRevit == "2019" || KernelDichiarazioni.RRD.Revit.VerRevit == "2020" || KernelDichiarazioni.RRD.Revit.VerRevit == "2021" || KernelDichiarazioni.RRD.Revit.VerRevit == "2022" || KernelDichiarazioni.RRD.Revit.VerRevit == "2023" || KernelDichiarazioni.RRD.Revit.VerRevit == "2024" || KernelDichiarazioni.RRD.Revit.VerRevit == "2025" || KernelDichiarazioni.RRD.Revit.VerRevit == "2026")
                {
                    if (KernelDichiarazioni.RRD.Revit.VerRevit == "2021" || KernelDichiarazioni.RRD.Revit.VerRevit == "2022" || KernelDichiarazioni.RRD.Revit.VerRevit == "2023" || KernelDichiarazioni.RRD.Revit.VerRevit == "2024" || KernelDichiarazioni.RRD.Revit.VerRevit == "2025" || KernelDichiarazioni.RRD.Revit.VerRevit == "2026")
                    {
                        ribbon.Tabs[5].IsContextualTab = true;
                    }
                    else
                    {
                        ribbon.Tabs[4].IsContextualTab = true;
                    }
                }
                else
                {
                    ribbon.Tabs[3].IsContextualTab = true;
                }

                String TabName = "Computi In Cloud 26.1";
                try
                {
                    // Revit throws when a tab with this name already exists. The empty catch lets
                    // the panels below go onto the existing tab instead of aborting.
                    revit.Application.CreateRibbonTab(TabName);
                }
                catch
                {
                }                

                // Each panel gets a fresh GUID as its internal name, so the name cannot clash with
                // a panel already on the tab. The visible label comes from Title.
                Autodesk.Revit.UI.RibbonPanel panel = revit.Application.CreateRibbonPanel(TabName, Guid.NewGuid().ToString());               
                // Panel titles and most button labels and tooltips are localized strings looked up
                // by number in Kernel_Lingua.
                panel.Title = Kernel_Lingua.Kernel_Lingua.Str(1000);

                PushButtonData buttonData = null;
                Autodesk.Revit.UI.RibbonItem button = null;
                
                // PushButtonData binds the button to a class name inside the assembly at ExecDir.
                // Clicking the button makes Revit run that class as an external command.
                buttonData = new PushButtonData("cmdLogin", "Login\nSolraDex", ExecDir, "Kernel.BIM_Login");
                button = panel.AddItem(buttonData) as PushButton;
                button.ToolTip = "Login";
                button.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                Uri uriImage = new Uri(AppPath + "BtnAccedi" + Extension);
                // The same BitmapImage is used for both the small and the large icon. A missing
                // file under AppPath surfaces when the image is loaded and stops the whole build.
                BitmapImage largeImage = new BitmapImage(uriImage);
                (button as Autodesk.Revit.UI.RibbonButton).Image = largeImage;
                (button as Autodesk.Revit.UI.RibbonButton).LargeImage = largeImage;

                buttonData = new PushButtonData("cmdAvviaChiudiPriMus", Kernel_Lingua.Kernel_Lingua.Str(1060), ExecDir, "Kernel.BIM_Avvia_Chiudi_Output");
                button = panel.AddItem(buttonData) as PushButton;
                button.ToolTip = Kernel_Lingua.Kernel_Lingua.Str(1061);
                button.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnAP" + Extension);
                largeImage = new BitmapImage(uriImage);
                (button as Autodesk.Revit.UI.RibbonButton).Image = largeImage;
                (button as Autodesk.Revit.UI.RibbonButton).LargeImage = largeImage;


                // The second panel holds the three measurement commands (family, instance,
                // material), then a separator, then the archive and project editor buttons.
                panel = revit.Application.CreateRibbonPanel(TabName, Guid.NewGuid().ToString());
                panel.Title = Kernel_Lingua.Kernel_Lingua.Str(1001);


                buttonData = new PushButtonData("cmdAssociaMisurazioniperFamiglia", Kernel_Lingua.Kernel_Lingua.Str(1020), ExecDir, "Kernel.BIM_Misurazione_Per_Famiglie");
                button = panel.AddItem(buttonData) as PushButton;
                button.ToolTip = Kernel_Lingua.Kernel_Lingua.Str(1021);
                button.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnGf" + Extension);
                largeImage = new BitmapImage(uriImage);
                (button as Autodesk.Revit.UI.RibbonButton).Image = largeImage;
                (button as Autodesk.Revit.UI.RibbonButton).LargeImage = largeImage;


                buttonData = new PushButtonData("cmdAssociaMisurazioniperEntita", Kernel_Lingua.Kernel_Lingua.Str(1040), ExecDir, "Kernel.BIM_Misurazione_Per_Istanza");
                button = panel.AddItem(buttonData) as PushButton;
                button.ToolTip = Kernel_Lingua.Kernel_Lingua.Str(1041);
                button.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnME" + Extension);
                largeImage = new BitmapImage(uriImage);
                (button as Autodesk.Revit.UI.RibbonButton).Image = largeImage;
                (button as Autodesk.Revit.UI.RibbonButton).LargeImage = largeImage;


                buttonData = new PushButtonData("cmdAssociaMisurazioniperMateriale", Kernel_Lingua.Kernel_Lingua.Str(1025), ExecDir, "Kernel.BIM_Misurazione_Per_Materiali");
                button = panel.AddItem(buttonData) as PushButton;
                button.ToolTip = Kernel_Lingua.Kernel_Lingua.Str(1026);
                button.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnMT" + Extension);
                largeImage = new BitmapImage(uriImage);
                (button as Autodesk.Revit.UI.RibbonButton).Image = largeImage;
                (button as Autodesk.Revit.UI.RibbonButton).LargeImage = largeImage;


                // Visually splits the three measurement buttons from the archive and editor
                // buttons that follow.
                panel.AddSeparator();


                buttonData = new PushButtonData("cmdArchivioMisurazioni", Kernel_Lingua.Kernel_Lingua.Str(1030), ExecDir, "Kernel.BIM_Archivio_Misure");
                button = panel.AddItem(buttonData) as PushButton;
                button.ToolTip = Kernel_Lingua.Kernel_Lingua.Str(1031);
                button.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnAM" + Extension);
                largeImage = new BitmapImage(uriImage);
                (button as Autodesk.Revit.UI.RibbonButton).Image = largeImage;
                (button as Autodesk.Revit.UI.RibbonButton).LargeImage = largeImage;


                buttonData = new PushButtonData("cmdProJectEditor", "Project\nEditor", ExecDir, "Kernel.BIM_Project_Editor");
                button = panel.AddItem(buttonData) as PushButton;
                button.ToolTip = "Consente la gestione visuale ottimizzata\ndell'intero contenuto del file rrf corrente.";
                button.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnPE" + Extension);
                largeImage = new BitmapImage(uriImage);
                (button as Autodesk.Revit.UI.RibbonButton).Image = largeImage;
                (button as Autodesk.Revit.UI.RibbonButton).LargeImage = largeImage;
                


                // The third panel holds the two export commands, normal and quick.
                panel = revit.Application.CreateRibbonPanel(TabName, Guid.NewGuid().ToString());
                panel.Title = Kernel_Lingua.Kernel_Lingua.Str(1004);


                buttonData = new PushButtonData("cmdEsportaMisurazioni", Kernel_Lingua.Kernel_Lingua.Str(1050), ExecDir, "Kernel.BIM_Esporta_Misurazioni");
                button = panel.AddItem(buttonData) as PushButton;
                button.ToolTip = Kernel_Lingua.Kernel_Lingua.Str(1051);
                button.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnSC" + Extension);
                largeImage = new BitmapImage(uriImage);
                (button as Autodesk.Revit.UI.RibbonButton).Image = largeImage;
                (button as Autodesk.Revit.UI.RibbonButton).LargeImage = largeImage;


                buttonData = new PushButtonData("cmdEsportaMisurazioni_Quick", Kernel_Lingua.Kernel_Lingua.Str(1052), ExecDir, "Kernel.BIM_Esporta_Misurazioni_Quick");
                button = panel.AddItem(buttonData) as PushButton;
                button.ToolTip = Kernel_Lingua.Kernel_Lingua.Str(1053);
                button.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnQc" + Extension);
                largeImage = new BitmapImage(uriImage);
                (button as Autodesk.Revit.UI.RibbonButton).Image = largeImage;
                (button as Autodesk.Revit.UI.RibbonButton).LargeImage = largeImage;


                // The fourth panel holds the show-elements and labels commands.
                panel = revit.Application.CreateRibbonPanel(TabName, Guid.NewGuid().ToString());
                panel.Title = Kernel_Lingua.Kernel_Lingua.Str(1005);


                buttonData = new PushButtonData("cmdShow", Kernel_Lingua.Kernel_Lingua.Str(1070), ExecDir, "Kernel.BIM_Show_Elementi");
                button = panel.AddItem(buttonData) as PushButton;
                button.ToolTip = Kernel_Lingua.Kernel_Lingua.Str(1071);
                button.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnView" + Extension);
                largeImage = new BitmapImage(uriImage);
                (button as Autodesk.Revit.UI.RibbonButton).Image = largeImage;
                (button as Autodesk.Revit.UI.RibbonButton).LargeImage = largeImage;


                buttonData = new PushButtonData("cmdId", Kernel_Lingua.Kernel_Lingua.Str(1080), ExecDir, "Kernel.BIM_Etichette");
                button = panel.AddItem(buttonData) as PushButton;
                button.ToolTip = Kernel_Lingua.Kernel_Lingua.Str(1081);
                button.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnId" + Extension);
                largeImage = new BitmapImage(uriImage);
                (button as Autodesk.Revit.UI.RibbonButton).Image = largeImage;
                (button as Autodesk.Revit.UI.RibbonButton).LargeImage = largeImage;


                // The fifth panel holds no single buttons. It holds two vertical stacks of three,
                // divided by a separator.
                panel = revit.Application.CreateRibbonPanel(TabName, Guid.NewGuid().ToString());
                panel.Title = Kernel_Lingua.Kernel_Lingua.Str(1006);



                // Stacked buttons are set up on their PushButtonData before adding.
                // AddStackedItems creates all the ribbon items of a stack from the data objects in
                // one call.
                PushButtonData Btn1 = new PushButtonData("cmdPref", Kernel_Lingua.Kernel_Lingua.Str(1090), ExecDir, "Kernel.BIM_Preferenze");
                Btn1.ToolTip = Kernel_Lingua.Kernel_Lingua.Str(1091);
                Btn1.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnPR" + Extension);
                largeImage = new BitmapImage(uriImage);
                Btn1.Image = largeImage;
                Btn1.LargeImage = largeImage;

                
                PushButtonData Btn2 = new PushButtonData("cmdGuida", Kernel_Lingua.Kernel_Lingua.Str(1100), ExecDir, "Kernel.BIM_Guida");
                Btn2.ToolTip = Kernel_Lingua.Kernel_Lingua.Str(1101);
                Btn2.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnMA" + Extension);
                largeImage = new BitmapImage(uriImage);
                Btn2.Image = largeImage;
                Btn2.LargeImage = largeImage;
                

                PushButtonData Btn3 = new PushButtonData("cmdUpg", Kernel_Lingua.Kernel_Lingua.Str(1110), ExecDir, "Kernel.BIM_Upg_Internet");
                Btn3.ToolTip = Kernel_Lingua.Kernel_Lingua.Str(1111);
                Btn3.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnUpg" + Extension);
                largeImage = new BitmapImage(uriImage);
                Btn3.Image = largeImage;
                Btn3.LargeImage = largeImage;


                // Adds Btn1 to Btn3 as one column of three small items.
                panel.AddStackedItems(Btn1, Btn2, Btn3);


                panel.AddSeparator();

                
                PushButtonData Btn4 = new PushButtonData("cmdInformazioni", Kernel_Lingua.Kernel_Lingua.Str(1120), ExecDir, "Kernel.BIM_Informazioni");
                Btn4.ToolTip = Kernel_Lingua.Kernel_Lingua.Str(1121);
                Btn4.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnInfo" + Extension);
                largeImage = new BitmapImage(uriImage);
                Btn4.Image = largeImage;
                Btn4.LargeImage = largeImage;


                PushButtonData Btn5 = new PushButtonData("cmdSupporto", Kernel_Lingua.Kernel_Lingua.Str(1130), ExecDir, "Kernel.BIM_Supporto");
                Btn5.ToolTip = Kernel_Lingua.Kernel_Lingua.Str(1131);
                Btn5.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnSupport" + Extension);
                largeImage = new BitmapImage(uriImage);
                Btn5.Image = largeImage;
                Btn5.LargeImage = largeImage;


                PushButtonData Btn6 = new PushButtonData("cmdNovita", Kernel_Lingua.Kernel_Lingua.Str(1140), ExecDir, "Kernel.BIM_Novita");
                Btn6.ToolTip = Kernel_Lingua.Kernel_Lingua.Str(1141);
                Btn6.SetContextualHelp(KernelDichiarazioni.RRD.Url_Help_On_Line);
                uriImage = new Uri(AppPath + "BtnNovita" + Extension);
                largeImage = new BitmapImage(uriImage);
                Btn6.Image = largeImage;
                Btn6.LargeImage = largeImage;


                panel.AddStackedItems(Btn4, Btn5, Btn6);

                // Undoes the earlier marking by version. "2018" un-marks Tabs[4] and activates
                // Tabs[3]. 2021 to 2026 un-mark Tabs[6] and activate Tabs[5], and every other
                // value un-marks Tabs[5] and activates Tabs[4]. For "2020", Tabs[4] is activated,
                // the same index that was marked contextual above.
                if (KernelDichiarazioni.RRD.Revit.VerRevit == "2018")
                {
                    ribbon.Tabs[4].IsContextualTab = false;
                    ribbon.Tabs[3].IsActive = true;
                }
                else
                {
                    if (KernelDichiarazioni.RRD.Revit.VerRevit == "2021" || KernelDichiarazioni.RRD.Revit.VerRevit == "2022" || KernelDichiarazioni.RRD.Revit.VerRevit == "2023" || KernelDichiarazioni.RRD.Revit.VerRevit == "2024" || KernelDichiarazioni.RRD.Revit.VerRevit == "2025" || KernelDichiarazioni.RRD.Revit.VerRevit == "2026")
                    {
                        ribbon.Tabs[6].IsContextualTab = false;
                        ribbon.Tabs[5].IsActive = true;
                    }
                    else
                    {
                        ribbon.Tabs[5].IsContextualTab = false;
                        ribbon.Tabs[4].IsActive = true;
                    }
                }

                // Set only on this full build path. The early returns above leave it unchanged.
                KernelDichiarazioni.Dichiarazioni_Globali.RibbonBar = true;
            

            return Autodesk.Revit.UI.Result.Succeeded;
        }
    }
}
