/*
 * Partial members of the main form that link the Revit model to the estimating data: tag creation
 * on elements, import of shared parameters from another project file, a progress-bar step helper,
 * and the toolbar button handlers. State is shared through the static Dichiarazioni_Globali
 * fields, mainly Prg_Path, preferences, Selezione_IdEnt, TblCmpt and Loop_Misurazioni, and it is
 * refreshed by RRD.SetPrgPath followed by CaricaPreferenze before most forms open. The Revit
 * helpers act on Revit.Doc or Revit.UIDoc.Document, or on a document passed in, and they open no
 * transaction of their own except on the imported file. The association buttons run a selection
 * form and then the measurement form in a loop that repeats while Loop_Misurazioni is reset to
 * false during an iteration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.IO;
using KernelDichiarazioni;
using Kernel;
using Autodesk.Revit.UI.Events;
using Newtonsoft.Json;
using CydeDor;
using KernelPref;
using System.Diagnostics;

namespace KernelMain {
	public partial class Form_Main {
        //-----------------------------------------------------------------------------
        //Funzione CreaTag
        //-----------------------------------------------------------------------------
        public static bool CreaTag( Autodesk.Revit.DB.View view, Element el, TagMode tagMode, TagOrientation tagorn, XYZ PtIns, string IdEnt, string Categoria ) {
            // Curtain systems are rejected before any tag is created, and false is returned
            // without a dialog. This is the same value the stop choice in the dialogs below
            // produces.
            if( el.GetType().ToString() == "Autodesk.Revit.DB.CurtainSystem")
                return false;

            // Result of the method: it starts true and becomes false only when the user picks the
            // stop answer in one of the two dialogs.
            bool Flag_Continua = true;

            // The family name of the tag and its file path below are used only to build the dialog
            // texts. Nothing here loads the .Rfa file.
            string FamNameTag = "Computi in Cloud - Id Entità";
            string Estensione = "Rfa";
            // Path.Combine joins Prg_Path with "<name>.Rfa". For example, a Prg_Path of C:\P gives
            // C:\P\<name>.Rfa in the messages.
            string Directory_FamTag = System.IO.Path.Combine( Dichiarazioni_Globali.Prg_Path, FamNameTag + "." + Estensione );

            try {
                // A reference built from the element, so the tag attaches to the element as a
                // whole rather than to one of its faces or edges.
                Autodesk.Revit.DB.Reference Rf = new Autodesk.Revit.DB.Reference( el );
                // This modifies Revit.Doc, so the caller must already have an open transaction.
                // The fourth argument is the leader flag, taken from
                // Kernel.Command.Genera_Direttrice. Any exception raised here goes to the outer
                // catch.
                IndependentTag It_Id_Entita = IndependentTag.Create( Revit.Doc, view.Id, Rf, Kernel.Command.Genera_Direttrice, tagMode, tagorn, PtIns );

                if( It_Id_Entita != null ) {
                    try {
                        string FamName = "Computi in Cloud - Id Entità";

                        // The tag is retyped only when its current type name does not contain the
                        // expected family name. A tag that already uses that family is left as is.
                        if( !It_Id_Entita.Name.Contains( FamName ) ) {
                            bool CambiatoTipo = false;

                            // Families are searched by substring match on the name, so any family
                            // whose name contains the tag family name qualifies, and the first one
                            // found wins.
                            FilteredElementCollector Fec_Targets = new FilteredElementCollector( Revit.Doc );
                            Fec_Targets.OfClass( typeof( Family ) );

                            foreach( Family f in Fec_Targets ) {
                                if( f.Name.Contains( FamName ) ) {
                                    foreach( ElementId id in f.GetFamilySymbolIds() ) {
                                        FamilySymbol mySymbol = f.Document.GetElement( id ) as FamilySymbol;

                                        // The first symbol id of the matching family is applied,
                                        // then the inner loop breaks. The family's other types are
                                        // never tried.
                                        It_Id_Entita.ChangeTypeId( mySymbol.Id );
                                        CambiatoTipo = true;

                                        break;
                                    }
                                }

                                // Stops the scan over families once one retype has succeeded.
                                // Without this check a later family with a matching name could
                                // retype the tag again.
                                if( CambiatoTipo ) {
                                    break;
                                }
                            }
                        }
                    } catch {
                    }
                }

                // A null tag means Create returned nothing without throwing. The user is shown the
                // category, the family path and the element id.
                if( It_Id_Entita == null ) {
                    // Answering Yes here stops the caller. The default button is No (Button2), so
                    // pressing Enter lets the caller go on.
                    if( MessageBox.Show( Kernel_Lingua.cl.Str( 146 ) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str( 141 ) + Environment.NewLine + Environment.NewLine + Directory_FamTag + Environment.NewLine + Environment.NewLine

                                       + Kernel_Lingua.cl.Str( 142 ) + Categoria + Environment.NewLine +
                                         Kernel_Lingua.cl.Str( 143 ) + Directory_FamTag + Environment.NewLine +
                                         Kernel_Lingua.cl.Str( 144 ) + IdEnt + Environment.NewLine + Environment.NewLine

                                       + Kernel_Lingua.cl.Str( 145 ), Kernel_Lingua.cl.Str( 101 ),
                                         MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes ) {
                        Flag_Continua = false;
                    }
                } else {
                    // Releases the managed wrapper of the tag that was created. The tag element
                    // itself was made inside the caller's transaction.
                    It_Id_Entita.Dispose();
                }

                It_Id_Entita = null;
            } catch( Exception ex ) {
                // Exceptions for family instances, multistory stairs and stairs are swallowed
                // without a dialog, so the result stays true for those types.
                if( el.GetType().ToString() != "Autodesk.Revit.DB.FamilyInstance" &&
                    el.GetType().ToString() != "Autodesk.Revit.DB.Architecture.MultistoryStairs" &&
                    el.GetType().ToString() != "Autodesk.Revit.DB.Architecture.Stairs" ) {
                    // For any other element type, the exception text is shown. Here the stop
                    // answer is No, which is also the default button, so pressing Enter stops the
                    // caller. This is the reverse of the null-tag dialog.
                    if( MessageBox.Show( Kernel_Lingua.cl.Str( 147 ) + IdEnt + " (" + el.GetType().ToString() + ")" + Environment.NewLine + Environment.NewLine +
                                         Kernel_Lingua.cl.Str( 148 ) + Environment.NewLine + Environment.NewLine +
                                         FamNameTag + Environment.NewLine + Environment.NewLine +
                                         Kernel_Lingua.cl.Str( 149 ) + " '" + Directory_FamTag + "'" + Environment.NewLine + Environment.NewLine +
                                         Kernel_Lingua.cl.Str( 150 ) + Environment.NewLine + Environment.NewLine + ex.Message.ToString() + Environment.NewLine + Environment.NewLine +
                                         Kernel_Lingua.cl.Str( 151 ), Kernel_Lingua.cl.Str( 101 ),
                                         MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.No ) {
                        Flag_Continua = false;
                    }
                }
            }

            return Flag_Continua;
        }

        //-----------------------------------------------------------------------------
        //Funzione GetElementsOfType
        //-----------------------------------------------------------------------------
        private static FilteredElementCollector GetElementsOfType( Document doc, Type type, BuiltInCategory bic ) {
            // FilteredElementCollector narrows itself in place, so the category and class filters
            // add up. Only elements of category bic that are also of class type pass, for example
            // walls of class Wall.
            FilteredElementCollector collector = new FilteredElementCollector( doc );
            collector.OfCategory( bic );
            collector.OfClass( type );
            return collector;
        }

        //-----------------------------------------------------------------------------
        //Funzione LoadPrg
        //-----------------------------------------------------------------------------
        public static void LoadPrg( string path_eseguibile ) {
            // Sets the program path first, because CaricaPreferenze and the .cat lookup below rely
            // on the shared globals it sets.
            Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
            Dichiarazioni_Globali.CaricaPreferenze( true );
            string FileCat_Path = "";

            // Workset_LeggiValori("A") returns true when it finds the stored values, and in that
            // case Workset_NomeFileCat supplies the database path.
            if( Dichiarazioni_Globali.Workset_LeggiValori( "A" ) ) { //Se esiste il workset "A" si legge il path del database da tale ref
                FileCat_Path = Dichiarazioni_Globali.Workset_NomeFileCat;
            } else { //Altrimenti è quello di default
                // Plain string concatenation, so path_eseguibile must end with a directory
                // separator. For example, C:\App\ gives C:\App\<name>.cat, while C:\App would give
                // C:\App<name>.cat.
                FileCat_Path = path_eseguibile + "Computi in Cloud.cat";
            }

            //Riesegue la verifica dell'esistenza del database al ns computo e il caricamento
            RRD.VerificaPresenzaFileCat( FileCat_Path );

            // Errors while listing processes are ignored, so this check can never stop the load.
            try {
                // GetProcessesByName takes the name without the .exe extension. Message 158 is
                // shown once for each running process that has this name, so two instances give
                // two messages.
                foreach( Process p in Process.GetProcessesByName( "Computi in Cloud" ) ) {
                    MessageBox.Show( Kernel_Lingua.cl.Str( 158 ), Kernel_Lingua.cl.Str( 100 ), MessageBoxButtons.OK, MessageBoxIcon.Information );
                }
            } catch {
            }
        }

        //-----------------------------------------------------------------------------
        //Funzione Importa_Parametri
        //-----------------------------------------------------------------------------
        public static bool Importa_Parametri( Autodesk.Revit.UI.ExternalCommandData revit, string FileRvt, Document ToDoc, bool Flag_Rel_23 ) {
            // Stays false unless the template opens and the copy step runs without throwing.
            bool Flag_Procedura_Corretta = false;

            try {
                Document OpenDoc = null;

                try {
                    // Opens the source project as a separate document in the same Revit session.
                    // If it cannot open, message 4128 is shown and the method returns false at
                    // once, with nothing copied.
                    OpenDoc = revit.Application.Application.OpenDocumentFile( FileRvt );
                } catch {
                    MessageBox.Show( "Err. n° 4128" + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str( 171 ) + Environment.NewLine + Environment.NewLine + "File:" + Environment.NewLine + Environment.NewLine + FileRvt + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str( 160 ), Kernel_Lingua.cl.Str( 100 ), MessageBoxButtons.OK, MessageBoxIcon.Stop );
                    return Flag_Procedura_Corretta;
                }

                // The pruning step runs only when Flag_Rel_23 is set. Without it, every shared
                // parameter in the source is a candidate for the copy.
                if( Flag_Rel_23 ) {
                    // Lets the WinForms message loop handle pending messages before the long
                    // deletion transaction starts.
                    Application.DoEvents();

                    using( Transaction tran = new Transaction( OpenDoc, "remove sharedParameter" ) ) {
                        tran.Start();

                        // Each GUID is looked up and deleted on its own. A GUID that is absent or
                        // invalid is skipped silently, so the list can name parameters that the
                        // file does not contain.
                        RimuoviParametroDocInIngresso( "f23b9e04-2749-488f-81f7-4abc3c844811", OpenDoc );
                        RimuoviParametroDocInIngresso( "bbdede05-9555-4a29-be75-afe448269183", OpenDoc );
                        RimuoviParametroDocInIngresso( "c3e0750e-e942-4e52-b2fa-86677be0cc8d", OpenDoc );
                        RimuoviParametroDocInIngresso( "81f4e60f-a523-4458-bc19-20db91723e0e", OpenDoc );
                        RimuoviParametroDocInIngresso( "9a332411-33ca-4c1a-9fec-306790ff9c15", OpenDoc );

                        RimuoviParametroDocInIngresso( "dc9cc016-6ce8-4573-a8d2-b07e8e1baced", OpenDoc );
                        RimuoviParametroDocInIngresso( "c5c08d1a-475b-450d-ba34-1ef0fce5bd6b", OpenDoc );
                        RimuoviParametroDocInIngresso( "7fa6bb1d-f2a0-43c4-a092-d28016c6ef19", OpenDoc );
                        RimuoviParametroDocInIngresso( "3be5691e-f8cc-4918-b428-d8f23b28ed63", OpenDoc );
                        RimuoviParametroDocInIngresso( "14cd6d26-cc0d-4672-908f-63dbe2e7a6c3", OpenDoc );
                        RimuoviParametroDocInIngresso( "189d0d3d-ce11-43be-ad9b-831d9a757e4d", OpenDoc );
                        RimuoviParametroDocInIngresso( "f68bd454-351c-4aa1-a4a3-fb7039fd45bf", OpenDoc );
                        RimuoviParametroDocInIngresso( "b8f19256-236a-497b-bd2b-772bd0a5f2b1", OpenDoc );
                        RimuoviParametroDocInIngresso( "00caa359-aee4-4704-9aec-c474893b8123", OpenDoc );
                        RimuoviParametroDocInIngresso( "cffd6e5e-89de-47ed-8d0e-6b8da82768fc", OpenDoc );
                        RimuoviParametroDocInIngresso( "94f8155f-d39d-4398-84bb-e12f229353f6", OpenDoc );
                        RimuoviParametroDocInIngresso( "0c7fff62-051b-4ec1-a219-e6c3df15db84", OpenDoc );
                        RimuoviParametroDocInIngresso( "4bab0a63-5eec-4433-a614-5c5aa39704d8", OpenDoc );
                        RimuoviParametroDocInIngresso( "2371906b-52da-4e1a-bc7a-9871c0368934", OpenDoc );
                        RimuoviParametroDocInIngresso( "2d3f726f-acae-490e-88d3-28831e3e0ee0", OpenDoc );
                        RimuoviParametroDocInIngresso( "3dd9bc79-9b7d-41a5-b47b-3f685057cdea", OpenDoc );
                        RimuoviParametroDocInIngresso( "5a7ee98b-9e69-447f-8abb-f5e63347560e", OpenDoc );
                        RimuoviParametroDocInIngresso( "7cbd0f8d-b8a0-42d4-870f-cca4e7f8409b", OpenDoc );
                        RimuoviParametroDocInIngresso( "78046593-3310-4e27-9c47-e7539e2a587b", OpenDoc );
                        RimuoviParametroDocInIngresso( "02ffb79b-3fca-4351-b7eb-7aaa3c165b35", OpenDoc );
                        RimuoviParametroDocInIngresso( "19851ca2-8110-4d2a-bc67-13904eb65124", OpenDoc );
                        RimuoviParametroDocInIngresso( "e0d6cca4-a412-4966-a545-69b67c050178", OpenDoc );
                        RimuoviParametroDocInIngresso( "bd16c2a5-8e4f-4388-9691-a8c5fcef8167", OpenDoc );
                        RimuoviParametroDocInIngresso( "3ecaf8af-9da0-4e59-8d33-541a0371241f", OpenDoc );
                        RimuoviParametroDocInIngresso( "bfe0ded2-537e-4ad8-957b-4b9c87c2978e", OpenDoc );
                        RimuoviParametroDocInIngresso( "acd4ecd4-86f3-4583-b89c-5c6324e44e64", OpenDoc );
                        RimuoviParametroDocInIngresso( "5d7f5dd6-bd71-4012-aa60-335f389037c1", OpenDoc );
                        RimuoviParametroDocInIngresso( "f0e721df-0297-4835-bd97-42b230b786ea", OpenDoc );
                        RimuoviParametroDocInIngresso( "60be80e1-daa8-4509-bbb8-c8691b64714d", OpenDoc );
                        RimuoviParametroDocInIngresso( "d96f45e3-1c13-42f9-93b2-ff3a87b39444", OpenDoc );
                        RimuoviParametroDocInIngresso( "c0d31ee9-d5ee-47a6-8714-593c78010c32", OpenDoc );
                        RimuoviParametroDocInIngresso( "f7f781ef-2574-4e0f-a9f4-4690454b0fa6", OpenDoc );
                        RimuoviParametroDocInIngresso( "ecfc97f9-4dfa-4ed6-bcb6-38e3b423ee71", OpenDoc );
                        RimuoviParametroDocInIngresso( "c07ab7fa-54d7-4b49-9388-31f64a048e32", OpenDoc );
                        RimuoviParametroDocInIngresso( "facac2fa-11dc-499d-bef8-90e090c5d7df", OpenDoc );

                        // Commits the deletions in the open copy, so the collector below no longer
                        // sees those parameters.
                        tran.Commit();
                    }
                }

                CopyPasteOptions copyOptions = new CopyPasteOptions();
                copyOptions.SetDuplicateTypeNamesHandler( new CustomCopyHandler() );

                // The collector returns every SharedParameterElement in the source document after
                // any deletions above.
                FilteredElementCollector FilteredElement = new FilteredElementCollector( OpenDoc ).OfClass( typeof( SharedParameterElement ) );

                // ToElementIds gives a separate collection, so removing ids from it does not
                // affect the collector that is iterated next.
                ICollection<ElementId> SharedParameters_Ids = FilteredElement.OfClass( typeof( SharedParameterElement ) ).ToElementIds();

                foreach( Element Se in FilteredElement ) {
                    // The names are compared in upper case, so "w" and "W" are both excluded.
                    // Matching is exact after that, not by substring.
                    if( Se.Name.ToString().ToUpper() == "W" ||
                        Se.Name.ToString().ToUpper() == "A" ||
                        Se.Name.ToString().ToUpper() == "SR VIEW CALCULATION SETTINGS" ||
                        Se.Name.ToString().ToUpper() == "SR DOCUMENT GUID" ) {
                        SharedParameters_Ids.Remove( Se.Id ); //onda rimuovo dalla lista dei paramatri da trasferire
                    }
                }

                // The count check only warns: the copy still goes ahead. The message shows the
                // collector's full count, which includes the four excluded names, not the count of
                // ids left to copy.
                if( SharedParameters_Ids.Count() < 60 ) {
                    MessageBox.Show( "Err. n° 6129" + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str( 172 ) + " " + FilteredElement.Count().ToString() + ") " + Kernel_Lingua.cl.Str( 173 ) + Environment.NewLine + Environment.NewLine + "File:" + Environment.NewLine + Environment.NewLine + FileRvt + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str( 160 ), Kernel_Lingua.cl.Str( 100 ), MessageBoxButtons.OK, MessageBoxIcon.Stop );
                }

                // If the copy fails the template is still closed, and the method reports failure.
                bool Flag_Copia_Corretta = true;
                try {
                    ElementTransformUtils.CopyElements( OpenDoc, SharedParameters_Ids, ToDoc, Autodesk.Revit.DB.Transform.Identity, copyOptions );
                } catch {
                    Flag_Copia_Corretta = false;
                }

                ToDoc.Regenerate();

                // Closes without saving, so the source file on disk keeps the parameters that were
                // deleted in the transaction above.
                OpenDoc.Close( false );

                // Disposes and clears the reference so the closed document is not used again.
                OpenDoc.Dispose();
                OpenDoc = null;

                // The result reflects only the copy step. A count warning above does not turn it
                // into a failure.
                Flag_Procedura_Corretta = Flag_Copia_Corretta;
            } catch( Exception e ) {
                // Any other exception shows message 683 with the full exception text and returns
                // false.
                MessageBox.Show( "Err. n° 683" + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str( 175 ) + Environment.NewLine + e.ToString() + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str( 160 ), Kernel_Lingua.cl.Str( 100 ), MessageBoxButtons.OK, MessageBoxIcon.Stop );
                return Flag_Procedura_Corretta;
            }

            return Flag_Procedura_Corretta;
        }

        //-----------------------------------------------------------------------------
        //Funzione RimuoviParametroDocCorrente
        //-----------------------------------------------------------------------------
        public static void RimuoviParametroDocCorrente( string S_Guid ) {
            try {
                // Trim allows GUID strings with padding. A malformed string throws, and the empty
                // catch swallows the error, so nothing is deleted.
                Guid Guid = new Guid( S_Guid.Trim() );
                // Works on the active document, so the caller must hold a transaction on it.
                // Without one the Delete call fails and the failure is silently ignored.
                SharedParameterElement FoundParameterElement = SharedParameterElement.Lookup( Revit.UIDoc.Document, Guid );

                // Lookup returns null when the document has no parameter with this GUID, and that
                // case is a no-op.
                if( FoundParameterElement != null ) {
                    Revit.UIDoc.Document.Delete( FoundParameterElement.Id );
                }
            } catch {
            }
        }

        //-----------------------------------------------------------------------------
        //Funzione RimuoviParametroDocInIngresso
        //-----------------------------------------------------------------------------
        public static void RimuoviParametroDocInIngresso( string S_Guid, Document FromDoc ) {
            // Same steps as RimuoviParametroDocCorrente, but on the document passed in.
            // Importa_Parametri calls it inside its own transaction on the opened file.
            try {
                Guid Guid = new Guid( S_Guid.Trim() );
                SharedParameterElement FoundParameterElement = SharedParameterElement.Lookup( FromDoc, Guid );

                if( FoundParameterElement != null ) {
                    // Deleting the element removes the shared parameter from the document. Errors
                    // are swallowed, so one call that fails does not stop the next.
                    FromDoc.Delete( FoundParameterElement.Id );
                }
            } catch {
            }
        }

        //-----------------------------------------------------------------------------
        //Funzione Aggiorna_Progress_Bar
        //-----------------------------------------------------------------------------
        public static void Aggiorna_Progress_Bar( ProgressBar StBar, Form Frm_Status_Bar, string Modulo_Chiamante ) {
            // While TestMisurazione is set, the bar is not advanced at all and the form is left
            // untouched.
            if( Dichiarazioni_Globali.TestMisurazione ) { return; }

            // In debug mode the form caption shows the calling module and the current debug text.
            // For example, a caller "Mod1" with text "x" gives "Mod1 - x".
            if( Dichiarazioni_Globali.Debug_MCS ) {
                Frm_Status_Bar.Text = Modulo_Chiamante + " - " + Dichiarazioni_Globali.Testo_Debug_MCS;
            }

            // Sets the form on top at every step, which keeps it above other windows that may open
            // during a long loop.
            Frm_Status_Bar.TopMost = true;

            // Advances by the bar's Step value and stops at Maximum, so extra calls past the end
            // leave the bar full.
            StBar.PerformStep();
            // Repaints at once, because the caller's loop is usually blocking the message pump
            // that would otherwise redraw the bar.
            StBar.Refresh();
        }

        //-----------------------------------------------------------------------------
        //Funzione Chiudi_Progress_Bar
        //-----------------------------------------------------------------------------
        public static void Chiudi_Progress_Bar( Form Frm_Status_Bar  ) {
            // Close followed by Dispose, so the form cannot be shown again after this call.
            Frm_Status_Bar.Close();
            Frm_Status_Bar.Dispose();
        }

        //-----------------------------------------------------------------------------
        //Evento Btn_Associa_Famiglia_Click
        //-----------------------------------------------------------------------------
        private void Btn_Associa_Famiglia_Click( object sender, EventArgs e ) {
            // Set to true when a project is already configured, or when the emulation dialog is
            // confirmed.
            bool Flag_Avanti = false;

            // The emulation dialog opens only when both the estimate file (trimmed) and the
            // project file are empty.
            if( RRD.GetFileComputo().Trim() == "" && RRD.GetFileProgetto() == "" ) {
                Form_Emulazione Frm_Emulazione = new Form_Emulazione();
                Frm_Emulazione.TopMost = true;

                // If the dialog is cancelled, Flag_Avanti stays false and the handler ends without
                // opening any selection form.
                if( Frm_Emulazione.ShowDialog() == DialogResult.OK ) {
                    Flag_Avanti = true;

                    // The caption is rebuilt from the files after the dialog. If either file is
                    // still empty, a no-project notice is shown. Otherwise the estimate path is
                    // shown, and the tooltip is set as well.
                    if( RRD.GetFileComputo() == "" || RRD.GetFileProgetto() == "" ) {
                        this.Text = "Computi in Cloud rel.  " + BIM.IO_BIM.VerProdotto + " (Build 20250831) - NESSUN PROGETTO CORRENTE CONFIGURATO - (File con estensione .Rrf)";
                    } else {
                        this.Text = "Computi in Cloud rel.  " + BIM.IO_BIM.VerProdotto + " (Build 20250831) - Progetto corrente: " + Dichiarazioni_Globali.FileComputo.Trim();
                        toolTip1.SetToolTip( this, "Progetto corrente:\n\n" + Dichiarazioni_Globali.FileComputo.Trim() );
                    }
                }
            } else {
                Flag_Avanti = true;
            }

            if( Flag_Avanti ) {
                // Loop_Misurazioni is a shared global flag. It is set false to enter the loop, and
                // each pass sets it true, so the loop runs again only when code reached during the
                // pass resets it to false.
                Dichiarazioni_Globali.Loop_Misurazioni = false;

                while( !Dichiarazioni_Globali.Loop_Misurazioni ) {
                    Dichiarazioni_Globali.Loop_Misurazioni = true;

                    // The selection form sets Selezione_IdEnt, or the original family and type
                    // globals, which are read below.
                    Form_Selezione Frm_Selezione = new Form_Selezione( "Famiglie" );

                    if( Frm_Selezione.ShowDialog() == DialogResult.OK ) {
                        // Reloads the program path and preferences before the measurement form
                        // opens, so it sees the current settings.
                        Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
                        Dichiarazioni_Globali.CaricaPreferenze( true );

                        // A positive id selects an existing row of TblCmpt. The row's TipoEnt is
                        // turned into a type index for the form.
                        if( Dichiarazioni_Globali.Selezione_IdEnt > 0 ) {
                            long Num_Id = Dichiarazioni_Globali.Selezione_IdEnt;
                            string TipoEnt = Dichiarazioni_Globali.TblCmpt[Num_Id].TipoEnt;
                            string Id_Entita = Dichiarazioni_Globali.TblCmpt[Num_Id].IdEnt;
                            int Indice_Tipo = Dichiarazioni_Globali.CalcIdxTipo( TipoEnt );

                            //Avvia la maschera delle misurazioni semplificate per le famiglie
                            KernelMisurazioni.Form_Misurazioni_Dcl Frm_Misurazioni_Dcl = new KernelMisurazioni.Form_Misurazioni_Dcl( 'F', Indice_Tipo, Num_Id.ToString(), Id_Entita, true, TipoEnt );
                            // Opens in mode 'F' (families), with the row number as text and the
                            // entity id.
                            Frm_Misurazioni_Dcl.ShowDialog();
                        } else if( Dichiarazioni_Globali.Tipo_Entita_Originale != "" && Dichiarazioni_Globali.Famiglia_Originale != "" ) {
                            // Both returns below leave the whole handler, including the loop, when
                            // the civil database cannot be read or the .Rrf file is flagged as
                            // incompatible.
                            if( !RRD_Civil.LeggiDatabase_Civil() ) { return; }

                            if( Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile ) { return; }

                            string Nome_Famiglia = Dichiarazioni_Globali.Famiglia_Originale.Trim();
                            string TipoEnt = Dichiarazioni_Globali.Tipo_Entita_Originale;
                            int Indice_Tipo = Dichiarazioni_Globali.CalcIdxTipo( TipoEnt );

                            //Avvia la maschera delle misurazioni semplificate per le famiglie, anche se la Doc. Famiglia_Originale risulta non presente
                            KernelMisurazioni.Form_Misurazioni_Dcl Frm_Misurazioni_Dcl = new KernelMisurazioni.Form_Misurazioni_Dcl( 'F', Indice_Tipo, "0", Nome_Famiglia, false, TipoEnt );
                            // With no row selected, the form is opened with id "0", the family
                            // name in place of an entity id, and false as the fifth argument.
                            Frm_Misurazioni_Dcl.ShowDialog();
                        }
                    }
                }
            }
        }

        //-----------------------------------------------------------------------------
        //Evento Btn_Associa_Istanza_Click
        //-----------------------------------------------------------------------------
        private void Btn_Associa_Istanza_Click( object sender, EventArgs e ) {
            // Same project check as the family button, followed by an extra project setup step
            // before the loop.
            bool Flag_Avanti = false;

            if( RRD.GetFileComputo().Trim() == "" && RRD.GetFileProgetto() == "" ) {
                Form_Emulazione Frm_Emulazione = new Form_Emulazione();
                Frm_Emulazione.TopMost = true;

                if( Frm_Emulazione.ShowDialog() == DialogResult.OK ) {
                    Flag_Avanti = true;

                    if( RRD.GetFileComputo() == "" || RRD.GetFileProgetto() == "" ) {
                        this.Text = "Computi in Cloud rel.  " + BIM.IO_BIM.VerProdotto + " (Build 20250831) - NESSUN PROGETTO CORRENTE CONFIGURATO - (File con estensione .Rrf)";
                    } else {
                        this.Text = "Computi in Cloud rel.  " + BIM.IO_BIM.VerProdotto + " (Build 20250831) - Progetto corrente: " + Dichiarazioni_Globali.FileComputo.Trim();
                        toolTip1.SetToolTip( this, "Progetto corrente:\n\n" + Dichiarazioni_Globali.FileComputo.Trim() );
                    }
                }
            } else {
                Flag_Avanti = true;
            }

            if( Flag_Avanti ) {
                // Runs before every pass of the loop, even when the project was already
                // configured, and updates the form caption and tooltip.
                Form_CydeDor_Gestione_Progetti.Imposta_Progetto( this, toolTip1 );

                Dichiarazioni_Globali.Loop_Misurazioni = false;

                while( !Dichiarazioni_Globali.Loop_Misurazioni ) {
                    Dichiarazioni_Globali.Loop_Misurazioni = true;

                    Form_Selezione Frm_Selezione = new Form_Selezione( "Istanze" );

                    // Requires OK and a positive row id together. Cancelling, or confirming with
                    // no row, ends the pass, and the loop repeats only if the flag was reset.
                    if( Frm_Selezione.ShowDialog() == DialogResult.OK && Dichiarazioni_Globali.Selezione_IdEnt > 0 ) {
                        Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
                        Dichiarazioni_Globali.CaricaPreferenze( true );

                        // The selected row provides the entity type, its id and the type index
                        // that the measurement form needs.
                        long Num_Id = Dichiarazioni_Globali.Selezione_IdEnt;
                        string TipoEnt = Dichiarazioni_Globali.TblCmpt[Num_Id].TipoEnt;
                        string Id_Entita = Dichiarazioni_Globali.TblCmpt[Num_Id].IdEnt;
                        int Indice_Tipo = Dichiarazioni_Globali.CalcIdxTipo( TipoEnt );

                        //Avvia la maschera delle misurazioni semplificate per le istanze
                        KernelMisurazioni.Form_Misurazioni_Dcl Frm_Misurazioni_Dcl = new KernelMisurazioni.Form_Misurazioni_Dcl( 'E', Indice_Tipo, Id_Entita, TipoEnt, true, TipoEnt );
                        // Opens in mode 'E' (instances). TipoEnt is passed twice: as the fourth
                        // argument and as the last one.
                        Frm_Misurazioni_Dcl.ShowDialog();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------------
        //Evento Btn_Esporta_Computo_Click
        //-----------------------------------------------------------------------------
        private void Btn_Esporta_Computo_Click( object sender, EventArgs e ) {
            // Shows message 176 and does nothing else.
            MessageBox.Show( Kernel_Lingua.cl.Str( 176 ), Kernel_Lingua.cl.Str( 100 ), MessageBoxButtons.OK, MessageBoxIcon.Information );
        }

        //-----------------------------------------------------------------------------
        //Evento Btn_Visualizza_Nasconde_Click
        //-----------------------------------------------------------------------------
        private void Btn_Visualizza_Nasconde_Click( object sender, EventArgs e ) {
            // Shows the same message 176 as the export button.
            MessageBox.Show( Kernel_Lingua.cl.Str( 176 ), Kernel_Lingua.cl.Str( 100 ), MessageBoxButtons.OK, MessageBoxIcon.Information );
        }

        //-----------------------------------------------------------------------------
        //Evento Btn_Visualizza_Etichette_Click
        //-----------------------------------------------------------------------------
        private void Btn_Visualizza_Etichette_Click( object sender, EventArgs e ) {
            // Shows the same message 176 as the export button.
            MessageBox.Show( Kernel_Lingua.cl.Str( 176 ), Kernel_Lingua.cl.Str( 100 ), MessageBoxButtons.OK, MessageBoxIcon.Information );
        }

        //-----------------------------------------------------------------------------
        //Evento Btn_Dati_Di_Progetto_Click
        //-----------------------------------------------------------------------------
        private void Btn_Dati_Di_Progetto_Click( object sender, EventArgs e ) {
            // With no estimate file or project file, the emulation dialog must be confirmed before
            // the project data function runs.
            if( RRD.GetFileComputo().Trim() == "" && RRD.GetFileProgetto() == "" ) {
                Form_Emulazione Frm_Emulazione = new Form_Emulazione();
                Frm_Emulazione.TopMost = true;

                if( Frm_Emulazione.ShowDialog() == DialogResult.OK ) {
                    // Sets up the project before Func_Dati_Di_Progetto, so that function sees the
                    // project chosen in the dialog.
                    Form_CydeDor_Gestione_Progetti.Imposta_Progetto( this, toolTip1 );

                    // The caption is refreshed after this call returns, so it reflects any files
                    // that Func_Dati_Di_Progetto changed.
                    Func_Dati_Di_Progetto();

                    if( RRD.GetFileComputo() == "" || RRD.GetFileProgetto() == "" ) {
                        this.Text = "Computi in Cloud rel.  " + BIM.IO_BIM.VerProdotto + " (Build 20250831) - NESSUN PROGETTO CORRENTE CONFIGURATO - (File con estensione .Rrf)";
                    } else {
                        this.Text = "Computi in Cloud rel.  " + BIM.IO_BIM.VerProdotto + " (Build 20250831) - Progetto corrente: " + Dichiarazioni_Globali.FileComputo.Trim();
                        toolTip1.SetToolTip( this, "Progetto corrente:\n\n" + Dichiarazioni_Globali.FileComputo.Trim() );
                    }
                }
            } else {
                // With a project already configured, the function runs without refreshing the
                // caption.
                Func_Dati_Di_Progetto();
            }
        }

        //-----------------------------------------------------------------------------
        //Evento Btn_Licenza_Click
        //-----------------------------------------------------------------------------
        private void Btn_Licenza_Click( object sender, EventArgs e ) {
            // Leaves the handler when Verifica_Project_Editor returns false.
            if( !Verifica_Project_Editor() ) return;

            // Reached only after the check above passes.
            Ard.Info();
        }

        //-----------------------------------------------------------------------------
        //Evento Btn_Acquista_Click
        //-----------------------------------------------------------------------------
        private void Btn_Acquista_Click( object sender, EventArgs e ) {
            Func_Buy();
        }

        //-----------------------------------------------------------------------------
        //Evento Btn_Novità_Click
        //-----------------------------------------------------------------------------
        private void Btn_Novità_Click( object sender, EventArgs e ) {
            if( !Verifica_Project_Editor() ) return;

            // Loads the language tables when no language code is set yet, so the texts shown by
            // the next call can be resolved.
            if( Dichiarazioni_Globali.Codice_Lingua == "" ) {
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            }

            // Called only after the editor check and after the language tables have been loaded.
            Ard.AggiornaDaInternet();
        }

        //-----------------------------------------------------------------------------
        //Evento Btn_Supporto_Click
        //-----------------------------------------------------------------------------
        private void Btn_Supporto_Click( object sender, EventArgs e ) {
            // Location is the full path of the running assembly, file name included.
            string Percorso_Destinazione = Assembly.GetExecutingAssembly().Location;
            // Drops the last 21 characters of that path and passes the rest, together with the
            // executable name, to Func_Supporto. A path shorter than 21 characters would make
            // Substring throw.
            Func_Supporto( Percorso_Destinazione.Substring( 0, Percorso_Destinazione.Length - 21 ), "TeamViewer_STR.exe" );
        }

        //-----------------------------------------------------------------------------
        //Evento Btn_Aggiornamenti_Click
        //-----------------------------------------------------------------------------
        private void Btn_Aggiornamenti_Click( object sender, EventArgs e ) {
            // Same gate and same language setup as the news button, but this one calls
            // Func_Novita.
            if( !Verifica_Project_Editor() ) return;

            if( Dichiarazioni_Globali.Codice_Lingua == "" ) {
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            }

            Func_Novita();
        }

        //-----------------------------------------------------------------------------
        //Evento Btn_Video_Manuale_Click
        //-----------------------------------------------------------------------------
        private void Btn_Video_Manuale_Click( object sender, EventArgs e ) {
            string Percorso_Destinazione = Assembly.GetExecutingAssembly().Location;
            // Uses the same 21-character trim of the assembly path as the support button, here
            // with the guide PDF name.
            Func_Guida( Percorso_Destinazione.Substring( 0, Percorso_Destinazione.Length - 21 ), "Computi in Cloud - Guida.pdf" );
        }

        //-----------------------------------------------------------------------------
        //Evento Btn_Preferenze_Opzioni_Click
        //-----------------------------------------------------------------------------
        private void Btn_Preferenze_Opzioni_Click( object sender, EventArgs e ) {
            if( !Verifica_Project_Editor() ) return;

            // Reloads the program path and preferences so the preferences form opens with the
            // values currently stored.
            Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
            Dichiarazioni_Globali.CaricaPreferenze( true );

            //Apre il form per la configurazione delle impostazioni di progetto
            Form_Preferenze Frm_Preferenze = new Form_Preferenze();
            Frm_Preferenze.TopMost = true;
            // The dialog is modal, so the two steps below run only after it closes.
            Frm_Preferenze.ShowDialog();

            // Reloads the menu image and applies App_On_Top, so changes saved in the dialog take
            // effect at once.
            Carica_Immagine_Menu();
            this.TopMost = Dichiarazioni_Globali.App_On_Top;
        }

        //-----------------------------------------------------------------------------
        //Evento Btn_Avvia_PriMus_Click
        //-----------------------------------------------------------------------------
        private void Btn_Avvia_PriMus_Click( object sender, EventArgs e ) {
            // Passes -1 and a fixed program name to Func_Avvia_Chiudi_Output.
            Func_Avvia_Chiudi_Output( -1, "PriMus" );
        }
    }
}
