/*
 * Defines Revit ribbon commands that each hand one action to static routines, mostly on Form_Main,
 * plus a command that closes the plug-in session. Every Execute opens a manually managed
 * transaction on the active document, runs its call, then commits, disposes it and returns
 * Succeeded, so each click runs inside one named transaction whether or not the model changes. The
 * label and preferences commands first call AggiornaContesto on their own RRD instance and skip
 * the form when it returns false. The close command asks for confirmation, removes one ribbon tab
 * by id and adds a new panel holding a single button bound to Kernel.MainMenu in this assembly.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using System.Windows;
using System.IO;
using System.Net.Sockets;
using System.Net.Mail;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Windows;
using KernelDichiarazioni;
using Microsoft.Win32;
using System.Management;
using System.Reflection;
using Autodesk.Revit.DB.Electrical;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using License_Manager;

using KernelMain;
using System.Windows.Forms;

using Autodesk.Revit.DB.Visual;
using System.Security.AccessControl;

using System.Web;
using Newtonsoft.Json;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Contexts;
using System.Net.Http;
using Autodesk.Revit.DB.Analysis;
using System.Windows.Media.Imaging;

using Autodesk.Revit.DB.Structure;
using System.Reflection.Emit;


using Autodesk.Revit.DB.Plumbing;
using System.Security.Cryptography;
using Microsoft.VisualBasic.ApplicationServices;


namespace Kernel
{
    //*************************************************************************************************************
    #region Archviaion Etichette

    [Transaction(TransactionMode.Manual)]
    public class BIM_Etichette : IExternalCommand
    {
        /// <summary>
        /// Each command object creates its own RRD and Form_Main, and the same Form_Main instance
        /// goes to both AggiornaContesto and BIM_Etichette below, so both calls work on one object.
        /// </summary>
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();
        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // The transaction is built on ActiveUIDocument, so the command needs an open project;
            // with no active document that property is null and the line throws before Start.
            Transaction t = new Transaction(revit.Application.ActiveUIDocument.Document);
            t.Start("BIM_Etichette");

            // When AggiornaContesto returns false the form is skipped, yet the transaction is
            // still committed and Succeeded returned, so Revit reports no failure.
            if (rrd.AggiornaContesto(revit, FMain,true))
            {
                KernelMain.Form_Main.BIM_Etichette(revit, FMain);   // Archviaion Etichette
            }

            // Commit and Dispose run on both branches of the check above.
            t.Commit();
            t.Dispose();
            return Result.Succeeded;
        }
    }
    #endregion

    //*************************************************************************************************************
    #region Archviaion Preferenze

    // Pannello delle preferenze
    [Transaction(TransactionMode.Manual)]
    public class BIM_Preferenze : IExternalCommand
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();
        public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            Transaction t = new Transaction(revit.Application.ActiveUIDocument.Document);
            t.Start("BIM_Preferenze");

            if (rrd.AggiornaContesto(revit, FMain,true))
            {
                // Unlike the label command, the preferences routine receives null instead of
                // FMain, so the Form_Main field here only serves AggiornaContesto.
                KernelMain.Form_Main.BIM_Preferenze(revit,null);
            }

            t.Commit();
            t.Dispose();
            return Result.Succeeded;
        }
    }
    #endregion

    //*************************************************************************************************************
    #region Archviaion Guida PDF
    [Transaction(TransactionMode.Manual)]
    public class BIM_Guida : IExternalCommand
    {
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            Transaction t = new Transaction(revit.Application.ActiveUIDocument.Document);
            t.Start("BIM_Guida");
            // Location is the full path of this assembly file, including its name.
            String StrPath = (System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Substring keeps everything except the last 21 characters and throws
            // ArgumentOutOfRangeException if the path is shorter than that.
            string Prg_Path = StrPath.Substring(0, StrPath.Length - 21);     // Toglie il nome della dll
            KernelMain.Form_Main.Func_Guida(Prg_Path, "Computi in Cloud - Guida.pdf");
            t.Commit();
            t.Dispose();
            return Result.Succeeded;
        }
    }
    #endregion

    //*************************************************************************************************************
    #region Archviaion Controlla Online aggironamenti
    [Transaction(TransactionMode.Manual)]
    public class BIM_Upg_Internet : IExternalCommand
    {
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            Transaction t = new Transaction(revit.Application.ActiveUIDocument.Document);
            t.Start("BIM_Upg_Internet");
            // Only the transaction uses the command data here; the update check itself takes no
            // arguments.
            KernelMain.Form_Main.BIM_Upg_Internet();
            t.Commit();
            t.Dispose();
            return Result.Succeeded;
        }
    }
    #endregion

    //*************************************************************************************************************
    #region Archviaion Supporto On-Line
    [Transaction(TransactionMode.Manual)]
    public class BIM_Supporto : IExternalCommand
    {
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // When Codice_Lingua is still empty, Assegnazione_Matrici_Lingue runs before anything
            // else; the other commands in this file make no such check.
            if (Dichiarazioni_Globali.Codice_Lingua == "") Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            Transaction t = new Transaction(revit.Application.ActiveUIDocument.Document);
            t.Start("BIM_Supporto");
            // Unlike the guide command, the folder comes from Dichiarazioni_Globali.Prg_Path, not
            // from this assembly's location.
            KernelMain.Form_Main.Func_Supporto(Dichiarazioni_Globali.Prg_Path, "TeamViewer_STR.exe");
            t.Commit();
            t.Dispose();
            return Result.Succeeded;
        }
    }
    #endregion

    //*************************************************************************************************************
    #region Novità in abboanmento alla pagina di training
    [Transaction(TransactionMode.Manual)]
    public class BIM_Novita : IExternalCommand
    {
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            Transaction t = new Transaction(revit.Application.ActiveUIDocument.Document);
            t.Start("BIM_Novita");
            Form_Main.Func_Novita();
            t.Commit();
            t.Dispose();
            return Result.Succeeded;
        }
    }
    #endregion

    //*************************************************************************************************************
    #region Acquista un modulo aggiuntivo
    [Transaction(TransactionMode.Manual)]
    public class BIM_Buy : IExternalCommand
    {
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            Transaction t = new Transaction(revit.Application.ActiveUIDocument.Document);
            t.Start("BIM_Buy");
            KernelMain.Form_Main.Func_Buy();
            t.Commit();
            t.Dispose();
            return Result.Succeeded;
        }
    }
    #endregion

    //*************************************************************************************************************
    #region Informazioni
    [Transaction(TransactionMode.Manual)]
    public class BIM_Informazioni : IExternalCommand
    {
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // When Verifica_Project_Editor returns false the command returns Succeeded at once,
            // without opening a transaction.
            if (!KernelMain.Form_Main.Verifica_Project_Editor()) return Result.Succeeded;
            Transaction t = new Transaction(revit.Application.ActiveUIDocument.Document);
            t.Start("BIM_Informazioni");
            Ard.Info();
            t.Commit();
            t.Dispose();
            return Result.Succeeded;
        }
    }
    #endregion

    //*************************************************************************************************************
    #region Chiudi sessione
    [Transaction(TransactionMode.Manual)]
    public class BIM_Chiudi_Plug_In : IExternalCommand
    {
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // Same early exit as the info command: a false result ends the command before any
            // dialog or ribbon change.
            if (!KernelMain.Form_Main.Verifica_Project_Editor()) return Result.Succeeded;
            // AnnullaNascondi stays true only when ErroreCon and Stato_Validità_Licenza are empty,
            // LicenzaOffLine is false, the licence file exists under Prg_Path and CodiceProdotto
            // is not 15 characters long; any one failing condition clears it.
            Boolean AnnullaNascondi = true;
            if (Dichiarazioni_Globali.ErroreCon != "") AnnullaNascondi = false;
            if (Dichiarazioni_Globali.LicenzaOffLine == true) AnnullaNascondi = false;
            if (Dichiarazioni_Globali.Stato_Validità_Licenza != "") AnnullaNascondi = false;
            if (Dichiarazioni_Globali.ErroreCon != "") AnnullaNascondi = false;
            if (System.IO.File.Exists(Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic) == false) AnnullaNascondi = false;
            if (Dichiarazioni_Globali.CodiceProdotto.Length == 15) AnnullaNascondi = false;
            // A true flag adds the extra string Str(4872) to the question; otherwise only the
            // first two strings are shown.
            if (AnnullaNascondi)
            {
                // Button2 is the default, so pressing Enter answers No and the command returns
                // before touching the ribbon.
                if (System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(4870) + " Computi in Cloud?\n\n" +
                                    Kernel_Lingua.cl.Str(4871) + "Computi in Cloud'\n\n" +
                                     Kernel_Lingua.cl.Str(4872), Kernel_Lingua.cl.Str(101), System.Windows.Forms.MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return Result.Succeeded;
            }
            else
            {
                if (System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(4870) + " Computi in Cloud?\n\n" +
                                        Kernel_Lingua.cl.Str(4871) + "Computi in Cloud'", Kernel_Lingua.cl.Str(101), System.Windows.Forms.MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return Result.Succeeded;
            }
            // Tab ids are compared case-insensitively through ToLower; if no tab matches, nothing
            // is removed and the steps below still run.
            foreach (RibbonTab options in ComponentManager.Ribbon.Tabs)
            {
                if (options.Id.ToLower() == "Computi In Cloud 26.1".ToLower())
                {
                    ComponentManager.Ribbon.Tabs.Remove(options);
                    // Breaking right after Remove is needed because continuing to enumerate a
                    // collection that has just changed would throw.
                    break;
                }
            }

            // The counter goes into the panel name and is then incremented, so with it at 1 this
            // panel's title ends in (1) and the next close in the same session asks for (2); Revit
            // rejects a panel name that already exists.
            Autodesk.Revit.UI.RibbonPanel ribbonPanel = revit.Application.CreateRibbonPanel("SolraDex (" + Dichiarazioni_Globali.ProgressiovoCaricamenti.ToString() + ")");
            Dichiarazioni_Globali.ProgressiovoCaricamenti = Dichiarazioni_Globali.ProgressiovoCaricamenti + 1;
            String StrPath = (System.Reflection.Assembly.GetExecutingAssembly().Location);
            string Prg_Path = StrPath.Substring(0, StrPath.Length - 21);     // Toglie il nome della dll

            string IconsFolderPath = Prg_Path + "Png\\";
            string suffix = ".Png";
            // The button runs Kernel.MainMenu from the assembly at StrPath, the full file path,
            // while its icon is taken from the Png folder under the trimmed Prg_Path.
            PushButtonData b11 = new PushButtonData("cmdArchVISION", "SolraDex" +
                                                   "\nPlugin", StrPath, "Kernel.MainMenu");

            PushButton button11 = ribbonPanel.AddItem(b11) as PushButton;
            button11.SetContextualHelp(RRD.Url_Help_On_Line);
            button11.ToolTip = Kernel_Lingua.cl.Str(134);
            Uri uriImage = null;
            // The large icon is the file BtnTS.Png inside that Png folder.
            uriImage = new Uri(IconsFolderPath + "BtnTS" + suffix);
            BitmapImage largeImage = new BitmapImage(uriImage);
            button11.LargeImage = largeImage;

            // Chiude in modo controllato il socket FTP
            Form_Licenze.ftp.Evento_Chiusura();
            // RibbonBar is reset only after the ribbon has been rebuilt.
            Dichiarazioni_Globali.RibbonBar = false;
            // The empty catch means a failure sending end cannot stop the command from reaching
            // its Succeeded return.
            try { Ard.InviaMessaggio("end"); } catch { };

            ArchVISION_Update.Update();

            return Result.Succeeded;
        }
    }
    public class ArchVISION_Update
    {
        public static void Update()
        {
        }
    }
    #endregion

    //*************************************************************************************************************
}
