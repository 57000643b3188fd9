// INIZIO BLOCCO NAMESPACE ("KernelElEntExp") //
// *************************************************************** //
// KERNEL "ELEMENT EXPORT" //
// GESTIONE ESPLORAZIONE ENTITÀ E CARICAMENTO VARIABILI //
// *************************************************************** //
#region "Importazione Librerie"

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Grid = Autodesk.Revit.DB.Grid;
using Image = System.Drawing.Image;
using Line = Autodesk.Revit.DB.Line;
using Level = Autodesk.Revit.DB.Level;
using View = Autodesk.Revit.DB.View;
using System.Drawing.Printing;
using System.Windows.Forms.VisualStyles;

#endregion "Importazione Librerie"

namespace KernelElEntExp
{
    // CLASSE PUBBLICA PER LA DICHIARAZIONE GLOBALE DELLE FINESTRE E DEI CONTROLLI NASCOSTI //
    public partial class Form_ElEntExp : Form
    {

        #region "Funzioni utility"

        /// <summary>
        /// Loads the shared Fo* measurement fields for one Revit element and returns whether it
        /// could be measured. It first clears every field, then fills the identity and formula
        /// name. It builds the level/phase label and loads that group through rrd.CaricaPiano. It
        /// reads the custom building and level parameters. Last, it dispatches on the localized
        /// category name to the matching CarVar* loader. Electrical systems, wires and DirectShape
        /// elements return before that dispatch, so for them only the identity, level and phase
        /// data are set.
        /// </summary>
        public bool CaricaVariabiliComputo(long IdEnt, string Famiglia, string Categoria, long IdFrm, Element Elem, string ModuloChiamante)
        {
            #region "Variabili e dichiarazioni"

            // Starts as true, and only a few branches overwrite it: the IFC case without the user
            // parameter, the default category case, and the Aperture, Vani, Locali and Muri
            // loaders. So every category whose case is empty, or whose loader's result is not
            // captured, reports success.
            bool Esito = true;
            // Holds the runtime type name of Elem, which selects the electrical, IFC and roof
            // branches. In the DirectShape branch it is overwritten with the value of the user IFC
            // parameter.
            string F;

            // Variabili Materiale
            ElementId FrmLettaId = null;
            // Only the DirectShape branch uses this, to read the user IFC parameter from the
            // element's type when the instance does not supply it.
            ElementType elementType = null;

            #endregion "Variabili e dichiarazioni"

            #region "Inizializzazione FQ"

            #region "Azzeramento variabili"
            // Every Fo* field is shared across calls and each CarVar* loader fills only the fields
            // it knows about. Resetting them all here stops values from the previously measured
            // element from leaking into this one.
            FoIdEn = "";
            FoNTip = "";
            FoNmMs = "";
            FoNtMs = "";
            FoLung = 0;
            FoLarg = 0;
            FoAlte = 0;
            FoSpes = 0;
            FoArea = 0;
            FoArFo = "";
            FoArEr = "";
            FoPeri = 0;
            FoPeFo = "";
            FoVolu = 0;
            FoSLuE = 0;
            FoSLaE = 0;
            FoSSpE = 0;
            FoSLuI = 0;
            FoSLaI = 0;
            FoSSpI = 0;
            FoIdMu = "";
            FoSpMu = 0;
            FoRagg = 0;
            FoDiam = 0;
            FoAlDa = 0;
            FoNoVa = "";
            FoNSMu = "";
            FoNoSt = "";
            // The error counter is cleared per element along with the measurement fields, so it
            // counts problems for this element only.
            ErrNuCarVar = 0;
            FoVoluLordo = 0;
            FoAreaLorda = 0;
            FoSvil = 0;
            #endregion "Azzeramento variabili"

            // Caricamento dati da Revit associabili a chiave delle formule con ricerca wildcard
            #region "Assegnazione variabili"
            FoIdEn = IdEnt.ToString();
            // The category becomes the type label and the family name goes into FoNoSt. FoNoSt is
            // the key used below for the fallback formula search by association.
            FoNTip = Categoria;
            FoNoSt = Famiglia;
            // FoMat is cleared here rather than in the reset block above, so it too starts empty
            // for every element.
            FoMat = "";
            // In measurement test mode both strings are set to empty rather than null. That means
            // the fallback search below, which only reacts to null, does not run in this mode.
            if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione) //caso di test su misurazione non assegnata
            {
                FoNmMs = "";
                FoNtMs = "";
            }
            else
            {
                // TblFrm is indexed directly by IdFrm. A null NomeFrm in that entry is what
                // triggers the alternative search by family association below.
                FoNmMs = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFrm].NomeFrm;
                FoNtMs = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFrm].Commento;
            }
            #endregion "Assegnazione variabili"

            #region "Correttivi variabili globali"
            // Only null triggers the search; an empty formula name is kept as it is and passes on
            // to the IFC suffix handling.
            if (FoNmMs == null)
            {
                // Ricerca alternativa di una formula appropriata collegata al nome della entità Revit
                bool Trovato = false;
                //Esegue una ricerca in tutto il database
                for (long i = 1; i <= KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm; i++)
                {
                    // Entries with a non-positive IdFrm are treated as empty slots and skipped.
                    if ((KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[i].IdFrm > 0))
                    {
                        // A result other than -1 from rrd.TrovaAssociazione counts as a match
                        // between the family name and this formula. The first matching formula in
                        // table order supplies both the name and the comment.
                        if (rrd.TrovaAssociazione(FoNoSt, KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[i].IdFrm) != -1)
                        { //ricerca in associazione
                            Trovato = true;
                            FoNmMs = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[i].NomeFrm;
                            FoNtMs = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[i].Commento;
                            // Pushing the counter past MaxFrm makes the loop condition fail after
                            // the increment, so this acts as a break once a match is found.
                            i = KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm + 1;
                        }
                    }
                }
                // With no association found, the user is warned and computation continues with an
                // empty formula name. The empty name also keeps the IndexOf calls below from
                // running on null.
                if (Trovato == false)
                {
                    // Emette un messaggio di errore se non si trova alcuna soluzione collegata al nome della famiglia (da tblfrms.xml)
                    MessageBox.Show("ATTENZIONE!!\n\nSi è verificata una anomalia nella lettura del file rrf!\n\n"
                                        + "L'elemento così configurato ...\n\n"
                                        + " • Categoria: " + Categoria + "\n"
                                        + " • Famiglia: " + Famiglia + "\n"
                                        + " • Id Entità Revit: " + FoIdEn + "\n\n"
                                        + "Fa riferimento a una formula di misurazione che non è stata trovata!\n\n"
                                        + " • Id Formula: " + IdFrm + "\n\n"
                                        + "La computazione proseguirà ma questa entità potrebbe contenere "
                                        + "valori non congrui, non affidabili o vuoti!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Empty rather than null, because the suffix checks that follow call IndexOf
                    // on this string.
                    FoNmMs = "";
                }
            }
            #endregion "Correttivi variabili globali"

            #region "Gestione file IFC"
            // The formula name may carry marker suffixes after its real name, and this cuts it at
            // the first marker. If "$$I_MEP$" is present, only that marker is handled. Otherwise
            // it cuts at "$$p$" and then at "$$t$". For example, "Muro$$t$A$$p$B" becomes
            // "Muro$$t$A" after the first cut and "Muro" after the second.
            if (FoNmMs.IndexOf("$$I_MEP$") > -1) // IFC_MEP //
            {
                FoNmMs = FoNmMs.Substring(0, FoNmMs.IndexOf("$$I_MEP$"));
            }
            else
            {
                if (FoNmMs.IndexOf("$$p$") > -1)
                {
                    FoNmMs = FoNmMs.Substring(0, FoNmMs.IndexOf("$$p$"));
                }
                if (FoNmMs.IndexOf("$$t$") > -1)
                {
                    FoNmMs = FoNmMs.Substring(0, FoNmMs.IndexOf("$$t$"));
                }
            }
            #endregion

            // Controllo sulla presenza corretta della stringa vuota
            if (FoNtMs == null)
            {
                // The fallback search can copy a null Commento, and test mode never sets one. This
                // keeps FoNtMs non-null for later string use.
                FoNtMs = "";
            }

            #endregion "Inizializzazione FQ"

            #region "Lettura piani ed entità (scan su piani abilitato)"

            // Livello intero dell'elemento cercando il livello di allocazione 
            // dato dal CategoryParameter o IndedependentTag
            NomePiano = Leggi_Livello("Livello: ", Elem, "A");

            #endregion "Lettura piani ed entità"

            #region "Trattamento delle fasi"

            #region "Lettura fasi"
            // Starting empty lets the check after the lookup tell whether any phase name was
            // actually found.
            NomeFase = "";
            try
            {
                string TipoFase = "";
                try
                {
                    // Only the first letter of the formula's Fase setting matters: "C" selects the
                    // element's created phase and "D" its demolished phase. A null or empty Fase
                    // makes Substring throw, which is caught and means no phase.
                    TipoFase = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFrm].Fase.Substring(0, 1).ToUpper();
                }
                catch
                {


                    TipoFase = "";
                    NomeFase = Kernel_Lingua.cl.STR_NO_FASE;
                }
                if (TipoFase == "C")
                {
                    // Scans every phase in the document and takes the name of the one whose Id
                    // equals the element's created phase. When PrefissoFasi is off, the name is
                    // wrapped in a descriptive prefix, for example "Fase: Costruito (Nuova
                    // costruzione)".
                    foreach (Phase Ph in KernelDichiarazioni.RRD.Revit.Doc.Phases)
                    {
                        // Each phase is tried on its own, so a phase that throws does not stop the
                        // scan of the rest.
                        try
                        {
                            if (Ph.Id == Elem.CreatedPhaseId)
                            {
                                if (!KernelDichiarazioni.Dichiarazioni_Globali.PrefissoFasi)
                                {
                                    NomeFase = "Fase: Costruito (" + Ph.Name.ToString() + ")";
                                }
                                else
                                {
                                    NomeFase = Ph.Name.ToString();
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else if (TipoFase == "D")
                {
                    // Same scan as the created-phase case, matched against DemolishedPhaseId. An
                    // element that is not demolished matches no phase, and the empty-name check
                    // below gives it the no-phase label.
                    foreach (Phase Ph in KernelDichiarazioni.RRD.Revit.Doc.Phases)
                    {
                        try
                        {
                            if (Ph.Id == Elem.DemolishedPhaseId)
                            {
                                if (!KernelDichiarazioni.Dichiarazioni_Globali.PrefissoFasi)
                                {
                                    NomeFase = "Fase: Demolito (" + Ph.Name.ToString() + ")";
                                }
                                else
                                {
                                    NomeFase = Ph.Name.ToString();
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    // Any other first letter, such as a Fase value meant to ignore phases, yields
                    // the no-phase label directly.
                    NomeFase = Kernel_Lingua.cl.STR_NO_FASE;
                }
            }
            catch
            {
                NomeFase = Kernel_Lingua.cl.STR_NO_FASE;
            }
            // Covers "C" or "D" formulas where no document phase matched, so NomeFase is never
            // left empty for the label below.
            if (NomeFase == "")
            {
                NomeFase = Kernel_Lingua.cl.STR_NO_FASE;
            }
            #endregion "Lettura fasi"

            #region "Correzioni variabili"
            // Default label, used when GetTipoEsp returns a code not listed in the switch.
            NomePianoCorrente = Kernel_Lingua.cl.STR_NO_PIANO + " - " + Kernel_Lingua.cl.STR_NO_FASE;

            // The export type code sets how level and phase form the group label. "A" gives level
            // then phase, "B" phase then level, "P" level only, "F" phase only, and "N" no label.
            // For example, with level "Piano 1" and phase "Nuovo", code "A" gives "Piano 1 -
            // Nuovo".
            switch (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp())
            {

                case "A":
                    {
                        NomePianoCorrente = NomePiano.Trim() + " - " + NomeFase.Trim();
                        break;
                    }

                case "B":
                    {
                        NomePianoCorrente = NomeFase.Trim() + " - " + NomePiano.Trim();
                        break;
                    }
                case "P":
                    {
                        NomePianoCorrente = NomePiano.Trim();
                        break;
                    }
                case "F":
                    {
                        NomePianoCorrente = NomeFase.Trim();
                        break;
                    }
                case "N":
                    {
                        NomePianoCorrente = "";
                        break;
                    }
            }
            #endregion "Correzioni variabili"
            #region "Caricamento piano di appartenenza"
            // Groups are loaded only for a non-empty label. Code "N" therefore adds no group at
            // this point.
            if ((NomePianoCorrente != ""))
            { // evita tutti stacchi a vuoto quando non si vuole esplorare la categoria
                rrd.CaricaPiano(NomePianoCorrente.Trim());
            }
            #endregion "Caricamento piano di appartenenza"
            #region "Caricamento variabili indipendenti"
            // Include un caricamento variabili basato sul parametro di progetto/edificio
            if (KernelDichiarazioni.Dichiarazioni_Globali.Categorie_Da_Parametro_Edificio || KernelDichiarazioni.Dichiarazioni_Globali.Sub_Categorie_Da_Parametro_Piano)
            {
                // In level sub-category mode the level name is loaded on its own, after the
                // combined label already loaded above. If the label was empty it is replaced by
                // the level name, so NomePianoCorrente is not left blank when a level exists.
                if (KernelDichiarazioni.Dichiarazioni_Globali.Sub_Categorie_Da_Parametro_Piano && NomePiano.Trim() != "")
                {
                    if (NomePianoCorrente.Trim() == "")
                    {
                        NomePianoCorrente = NomePiano.Trim();
                    }
                    rrd.CaricaPiano(NomePiano.Trim());
                }
            }
            else // comportamento precedente di caricamento dell'ASSEMBLED PART //
            {
                // Multilevel WBS adds the bare level group except when the export type is "N".
                // Code "N" still leaves NomePianoCorrente empty here.
                if (KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Wbs_Multilivello && KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() != "N" && NomePiano.Trim() != "")
                {
                    if (NomePianoCorrente.Trim() == "")
                    {
                        NomePianoCorrente = NomePiano.Trim();
                    }
                    rrd.CaricaPiano(NomePiano.Trim());
                }
            }
            #endregion "Caricamento variabili indipendenti"
            #endregion "Trattamento delle fasi"

            #region "Trattamento dei parametri personalizzati"

            #region "Caricamento parametri personalizzati Edificio/Piano"

            try
            {
                // These are static fields on the main form. They are cleared so an element without
                // the custom parameters does not inherit the previous element's values.
                KernelMain.Form_Main.Parametro_Edificio = "";
                KernelMain.Form_Main.Parametro_Piano = "";
                // The element's parameter set is exposed on RRD.parametri before the scan, so
                // other code reading RRD sees the parameters of the element currently being
                // measured.
                KernelDichiarazioni.RRD.parametri = Elem.Parameters; // Mantiene la lista parametri associata all'entità Revit
                if (!Elem.Parameters.IsEmpty)
                {
                    ParameterSetIterator itor;
                    Parameter parmtr;
                    string strParamName = "";
                    string ValParametro = "";
                    itor = Elem.Parameters.ForwardIterator();
                    // Walks every parameter with the forward iterator. Each one runs in its own
                    // try, so a parameter that throws is skipped and the scan goes on.
                    while (itor.MoveNext())
                    {
                        try
                        {
                            parmtr = (Parameter)itor.Current;
                            if ((parmtr.HasValue))
                            {
                                // Names are trimmed and lowercased so they compare without regard
                                // to case or padding against the localized Cat and SbCat names.
                                strParamName = parmtr.Definition.Name.Trim().ToLower();
                                try
                                {
                                    // The formatted value string is preferred. If it is empty or
                                    // throws, the raw string value is tried, which covers text
                                    // parameters without a formatted value.
                                    ValParametro = parmtr.AsValueString().Trim();
                                }
                                catch
                                {
                                    ValParametro = "";
                                }
                                if ((ValParametro == ""))
                                {
                                    try
                                    {
                                        ValParametro = parmtr.AsString().Trim();
                                    }
                                    catch
                                    {
                                        ValParametro = "";
                                    }
                                }
                                // The parameter whose name equals the localized Cat name sets the
                                // building value. An empty value is replaced by Str(1155) so the
                                // field still carries a label. If several parameters share the
                                // name, the last one iterated wins.
                                if ((KernelDichiarazioni.Dichiarazioni_Globali.Categorie_Da_Parametro_Edificio && strParamName == Kernel_Lingua.cl.Cat.ToLower()))
                                {
                                    if ((ValParametro != ""))
                                    {
                                        KernelMain.Form_Main.Parametro_Edificio = ValParametro;
                                    }
                                    else
                                    {
                                        KernelMain.Form_Main.Parametro_Edificio = Kernel_Lingua.cl.Str(1155);
                                    }
                                }
                                // Same rule for the level sub-category parameter, matched against
                                // the localized SbCat name, filling Parametro_Piano.
                                if ((KernelDichiarazioni.Dichiarazioni_Globali.Sub_Categorie_Da_Parametro_Piano && strParamName == Kernel_Lingua.cl.SbCat.ToLower()))
                                {
                                    if ((ValParametro != ""))
                                    {
                                        KernelMain.Form_Main.Parametro_Piano = ValParametro;
                                    }
                                    else
                                    {
                                        KernelMain.Form_Main.Parametro_Piano = Kernel_Lingua.cl.Str(1155);
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }

            #endregion "Caricamento parametri personalizzati Edificio/Piano"

            #region "Trattamento parametri personalizzati"

            F = "";
            try
            {
                // The full runtime type name, for example "Autodesk.Revit.DB.Floor". The checks
                // below compare it exactly, so a subclass of a listed type does not match.
                F = Elem.GetType().ToString();
            }
            catch
            {
            }

            #endregion "Trattamento parametri personalizzati"

            #region "Caso elettrico"
            // Electrical systems and wires count as success, but no dimension loader runs for
            // them. Their Fo* values stay at the reset values, apart from identity, level and
            // phase.
            if (F == "Autodesk.Revit.DB.Electrical.ElectricalSystem")
            {
                return true;
            }
            if (F == "Autodesk.Revit.DB.Electrical.Wire")
            {
                return true;
            }
            #endregion "Caso elettrico"

            #region "Caso IFC"
            // DirectShape elements, which the messages tie to imported IFC files, are never sent
            // to the category loaders. They always return from inside this branch.
            if (F == "Autodesk.Revit.DB.DirectShape")
            {
                // With the IFC module off, the element is still reported as success and carries no
                // measures. The notice appears each time this point is reached while
                // Messaggio_Modulo_IFC is false.
                if (!KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_IFC)
                {
                    if (!KernelDichiarazioni.Dichiarazioni_Globali.Messaggio_Modulo_IFC)
                    {
                        MessageBox.Show("Nel computo attuale sono state selezionate una o più entità provenienti da un file IFC importato in Revit\n\n"
                                + "Per poter gestire file IFC importati in Revit si rende necessaria l'attivazione del modulo 'IFC' ora disattivato.\n\n"
                                + "Qualora sia di vostro interesse disporre di tale funzionalità ed attivare il modulo 'IFC' "
                                + "vogliate gentilmente contattare SolraDex\n\n"
                                + BIM.IO_BIM.Rif_Tel + " " + BIM.IO_BIM.Indirizzo_E_Mail + "\n\n" + BIM.IO_BIM.SitoInternet, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    Categoria = "";
                    F = "";
                    return true;
                }

                // Takes the value of the user-configured IFC parameter, matched by name without
                // regard to case, from the instance first. The first match ends that scan.
                foreach (Parameter Prm in Elem.Parameters)
                {
                    if (Prm.Definition.Name.ToLower() == KernelDichiarazioni.Dichiarazioni_Globali.Parametro_IFC_Utente.ToLower())
                    {
                        F = Prm.AsValueString();
                        break;
                    }
                }
                FrmLettaId = null;
                // The element's type is checked next. If it also has the parameter, the type value
                // replaces the instance value.
                FrmLettaId = Elem.GetTypeId();
                if (FrmLettaId != null)
                {
                    elementType = null;
                    elementType = KernelDichiarazioni.RRD.Revit.Doc.GetElement(FrmLettaId) as ElementType;
                    if (elementType != null)
                    {
                        foreach (Parameter Prm in elementType.Parameters)
                        {
                            try
                            {
                                if (Prm != null)
                                {
                                    if (Prm.Definition.Name.ToLower() == KernelDichiarazioni.Dichiarazioni_Globali.Parametro_IFC_Utente.ToLower())
                                    {
                                        F = Prm.AsValueString();
                                        break;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                // F still holding the type name means neither the instance nor its type had the
                // parameter. The element is then reported and returns false, which excludes it
                // from the computation.
                if (F == "Autodesk.Revit.DB.DirectShape")
                {
                    MessageBox.Show("Nel computo attuale è stata selezionata una entità proveniente da un file IFC importato in Revit con Id univoco: " + Elem.Id.ToString() + "\n\n"
                           + "In essa non è stato possibile leggere il parametro:\n\n" + KernelDichiarazioni.Dichiarazioni_Globali.Parametro_IFC_Utente + "\n\n"
                           + "Il computo sarà completato ma tale entità non sarà inclusa in esso!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    Categoria = "";
                    F = "";
                    return false;
                }
                // Reached when the parameter was found. It returns success, but no dimension
                // loader runs in this method for DirectShape elements.
                return true; // Se dichiarazioni globali = falso adotta un comportamento precedente !ARCHVISION//
            }
            #endregion "Caso IFC"

            #region "Estrapolazione dati da revit"

            // Dispatch on the localized category name. Only the Aperture, Vani, Locali and Muri
            // loaders feed their result into Esito. Every other listed case leaves Esito at true.
            switch (Categoria)
            {
                case "Aperture":
                    {
                        Esito = CarVarAperture(Elem, 0, true, "B");
                        break;
                    }

                case "Tetti":
                    {
                        try
                        {
                            // Only an exact ExtrusionRoof type uses the extrusion loader, and
                            // every other roof type goes to CarVarTetto. If the extrusion loader
                            // throws, the catch retries the same element with CarVarTetto.
                            if (F == "Autodesk.Revit.DB.ExtrusionRoof")
                            { CarVarTettoEstruso(Elem); }
                            else
                            {
                                if (F == "Autodesk.Revit.DB.RoofBase")
                                { CarVarTetto(Elem); }
                                else
                                { CarVarTetto(Elem); }
                            }
                        }
                        catch
                        { CarVarTetto(Elem); }
                        break;
                    }

                case "Vani":
                    {
                        Esito = CarVarVani(Elem);
                        break;
                    }

                case "Locali":
                    {
                        Esito = CarVarLocali(Elem);
                        break;
                    }

                case "Materiali":
                    {
                        CarVarMateriali(Elem, IdFrm);
                        break;
                    }

                case "Muri":
                    {
                        // Plain walls pass mode "A". Stacked walls further down call the same
                        // loader with "B", and their result is not stored in Esito.
                        Esito = CarVarMuro(Elem, "A", IdFrm);
                        break;
                    }

                case "Porte":
                    {
                        CarVarPorta(Elem);
                        break;
                    }

                case "Finestre":
                    {
                        CarVarFinestra(Elem);
                        break;
                    }

                case "Solette":
                    {
                        // Only Floor instances go to the floor loader. Any other element in this
                        // category is read through LeggiParametriDaEntitaPersonalizzata.
                        if (Elem is Floor)
                        {
                            CarVarSoletta((Floor)Elem);
                        }
                        else
                        {
                            LeggiParametriDaEntitaPersonalizzata(Elem);
                        }
                        break;
                    }

                case "Pavimenti":
                    {
                        if (Elem is Floor)
                        {
                            CarVarSoletta((Floor)Elem);
                        }
                        else
                        {
                            LeggiParametriDaEntitaPersonalizzata(Elem);
                        }
                        break;
                    }

                case "Scale":
                    {
                        CarVarScala(Elem);
                        break;
                    }

                case "Ringhiere":
                    {
                        CarVarRinghiera(Elem);
                        break;
                    }

                case "Rampe inclinate":
                    {
                        CarVarRampaInclinata(Elem);
                        break;
                    }

                case "Pilastri":
                    {
                        CarVarPilastro(Elem);
                        break;
                    }

                case "Arredi":
                    {
                        CarVarArredo(Elem);
                        break;
                    }
                case "Verde":
                    {
                        CarVarVerde(Elem);
                        break;
                    }

                case "Pilastri strutturali":
                    {
                        CarVarPilastroStrutturale(Elem);
                        break;
                    }

                case "Collegamenti strutturali":
                    {
                        CarVarCollegamentoStrutturale(Elem);
                        break;
                    }

                case "Bordi solaio":
                    {
                        CarVarBordoSoletta(Elem);
                        break;
                    }
                case "Fondazioni strutturali":
                    {
                        // WallFoundation and Floor instances use their typed loaders, and anything
                        // else uses the general Element overload of CarVarFondazioni.
                        if ((Elem is WallFoundation))
                        {
                            CarVarFondazioni((WallFoundation)Elem);
                        }
                        else
                            if (((Elem is Floor)))
                        {
                            CarVarSoletta((Floor)Elem);
                        }
                        else
                        { // se non è stata riconosciuta, il elemento corrente come fondazione viene esplosa nei suoi sotto elementi gestiti 
                            CarVarFondazioni(Elem);
                        }
                        // If the typed loader left either volume or area at zero, the generic
                        // parameter reader runs as well. For example, a foundation with area 12
                        // and volume 0 is read again from its parameters.
                        if (FoVolu == 0 || FoArea == 0)
                        {
                            LeggiParametriDaEntitaPersonalizzata(Elem);
                        }
                        break;
                    }

                case "Telaio strutturale":
                    {
                        CarVarTelaio(Elem);
                        break;
                    }

                case "Sistemi di travi strutturali":
                    {
                        CarVarSisTravi(Elem);
                        break;
                    }

                case "Controsoffitti":
                    {
                        CarVarControsoffitti(Elem);
                        break;
                    }

                case "Passerelle":
                    {
                        CarVarPasserelle(Elem);
                        break;
                    }

                case "Condotto":
                    {
                        // Condotto, Condotto flessibile and Tubazioni flessibili all use
                        // CarVarCondotto. Both Tubazione and Tubazioni use CarVarTubazione.
                        CarVarCondotto(Elem);
                        break;
                    }

                case "Tubazione":
                    {
                        CarVarTubazione(Elem);
                        break;
                    }
                case "Tubazioni":
                    {
                        CarVarTubazione(Elem);
                        break;
                    }

                case "Tubi protettivi":
                    {
                        // This loader name differs from CarVarTubiProtettivi, which the conduit
                        // fittings case calls further down.
                        CarVarTubi_Protettivi(Elem);
                        break;
                    }

                case "Pannelli di facciata continua":
                    {
                        CarVarPannelli(Elem);
                        break;
                    }

                case "Montanti della facciata continua":
                    {
                        CarVarMontanti(Elem);
                        break;
                    }

                case "Fasce":
                    {
                        CarVarFascia(Elem);
                        break;
                    }

                case "Grondaie":
                    {
                        CarVarGrondaia(Elem);
                        break;
                    }

                case "Intradossi tetto":
                    {
                        // Roof soffits are measured as ceilings only when the element really is a
                        // Ceiling. Otherwise the generic parameter reader is used.
                        if ((Elem is Ceiling))
                        {
                            CarVarIntradosso((Ceiling)Elem);
                        }
                        else
                        {
                            LeggiParametriDaEntitaPersonalizzata(Elem);
                        }
                        break;
                    }

                case "Condotto flessibile":
                    {
                        CarVarCondotto(Elem);
                        break;
                    }
                case "Tubazioni flessibili":
                    {
                        CarVarCondotto(Elem);
                        break;
                    }
                case "Linee":
                    {
                        CarVarLinee(Elem);
                        break;
                    }

                case "Dividi superficie":
                    {
                        CarVarSuperfici(Elem);
                        break;
                    }

                case "Estrusioni muro":
                    {
                        CarVarEstrusioniMuro(Elem);
                        break;
                    }

                case "Scanalature":
                    {
                        // Reveals share the wall sweep loader with Estrusioni muro.
                        CarVarEstrusioniMuro(Elem);
                        break;
                    }

                case "Raccordi tubo protettivo":
                    {
                        CarVarTubiProtettivi(Elem);
                        break;
                    }

                case "Stratigrafia":
                    {
                        CarVarStratigrafia(Elem);
                        break;
                    }

                case "Piattaforme":
                    {
                        CarVarPiattaforme(Elem);
                        break;
                    }

                case "Aree":
                    {
                        CarVarAree(Elem);
                        break;
                    }
                case "Piastre":
                    {
                        CarVarPiastre(Elem);
                        break;
                    }
                case "Muri sovrapposti":
                    {
                        CarVarMuro(Elem, "B", IdFrm);
                        break;
                    }

                case "Isolamenti condotti":
                    {
                        // Duct insulation, duct lining and pipe insulation all share
                        // CarVarIsolamenti.
                        CarVarIsolamenti(Elem);
                        break;
                    }
                case "Rivestimenti condotti":
                    {
                        CarVarIsolamenti(Elem);
                        break;
                    }
                case "Isolamenti tubazioni":
                    {
                        CarVarIsolamenti(Elem);
                        break;
                    }

                case "Solido topografico":
                    {
                        CarVarSolidiTopografici(Elem);
                        break;
                    }

                case "Massa":
                    {
                        // From here through Irrigidimenti strutturali the categories are known but
                        // have no loader. They return true with only the identity, level and phase
                        // data set, plus the custom parameters.
                        break;
                    }

                case "Estintori":
                    {
                        break;
                    }

                case "Ancoraggi":
                    {
                        break;
                    }

                case "Assiemi":
                    {
                        break;
                    }

                case "Armatura strutturale":
                    {
                        break;
                    }

                case "Apparecchi idraulici":
                    {
                        break;
                    }

                case "Apparecchi elettrici":
                    {
                        break;
                    }

                case "Attezzatura speciale":
                    {
                        break;
                    }

                case "Dispositivi di sicurezza":
                    {
                        break;
                    }

                case "Arredi fissi":
                    {
                        break;
                    }

                case "Circolazione verticale":
                    {
                        break;
                    }

                case "Attrezzatura meccanica":
                    {
                        break;
                    }

                case "Attrezzatura elettrica":
                    {
                        break;
                    }

                case "Dispositivi telefonici":
                    {
                        break;
                    }

                case "Accessori per condotti":
                    {
                        break;
                    }

                case "Protezione antincendio":
                    {
                        break;
                    }

                case "Raccordi tubazione":
                    {
                        break;
                    }

                case "Armatura su area strutturale":
                    {
                        break;
                    }

                case "Sistemi di facciata continua":
                    {
                        break;
                    }

                case "Dispositivi di comunicazione":
                    {
                        break;
                    }

                case "Apparecchi per illuminazione":
                    {
                        break;
                    }

                case "Dispositivi di illuminazione":
                    {
                        break;
                    }

                case "Dispositivi allarme incendio":
                    {
                        break;
                    }

                case "Topografia":
                    {
                        break;
                    }

                case "Posti auto":
                    {
                        break;
                    }

                case "Modelli generici":
                    {
                        break;
                    }

                case "Dispositivi dati":
                    {
                        break;
                    }

                case "Scala multipiano":
                    {
                        break;
                    }

                case "Raccordi passerella":
                    {
                        break;
                    }

                case "Raccordi condotto":
                    {
                        break;
                    }

                case "Sistemi di arredo":
                    {
                        break;
                    }

                case "Gruppi di modello":
                    {
                        break;
                    }

                case "Bocchettoni":
                    {
                        break;
                    }

                case "Planimetria":
                    {
                        break;
                    }

                case "Segnaletica":
                    {
                        break;
                    }

                case "Attrezzature speciali":
                    {
                        break;
                    }

                case "Zone riscaldamento, ventilazione e aria condizionata":
                    {
                        break;
                    }

                case "Accessori per tubazioni":
                    {
                        break;
                    }

                case "Connessioni strutturali":
                    {
                        break;
                    }

                case "Dispositivi chiamata infermiera":
                    {
                        break;
                    }

                case "Irrigidimenti strutturali":
                    {
                        break;
                    }

                default:
                    {
                        // An unknown category is reported as a failure even when no message is
                        // shown.
                        Esito = false;
                        // Sketch placeholders in several languages and "divisioni" fail silently.
                        // Other unknown categories are warned about once: each is recorded as
                        // "|Name|" in ElencoCategorieIncompatibili, which the Contains test then
                        // finds on later calls. For example, "Foo" is appended as "|Foo|".
                        if (Categoria.ToLower() != "<disegno>"
                            && Categoria.ToLower() != "<sketch>"
                            && Categoria.ToLower() != "<boceto>"
                            && Categoria.ToLower() != "<esquisse>"
                            && Categoria.ToLower() != "<skizze>"
                            && Categoria.ToLower() != "divisioni"
                            && !ElencoCategorieIncompatibili.Contains("|" + Categoria + "|"))
                        {
                            MessageBox.Show(this, Kernel_Lingua.cl.Str(5002) + "\n\n" + Categoria, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ElencoCategorieIncompatibili = ElencoCategorieIncompatibili + "|" + Categoria + "|";
                        }
                        break;
                    }
            }
            #endregion "Estrapolazione dati da revit"

            #endregion "Trattamento dei parametri personalizzati"

            // Reached by every category case; the IFC and electrical branches return earlier.
            return Esito;
        }
        #endregion "Funzioni utility"

        #region "Funzioni su materiali"
        /// <summary>
        /// Sums the volume or area of every non-excluded Part made of the material whose id is
        /// encoded in the formula name, converted from feet to metres. It returns the total as
        /// text. Variabile "Volume" sums volume, "Surface" or "Area" sums area, and any other
        /// value, or a formula name without the key prefix, returns "0".
        /// </summary>
        public string RilevaMateriale(long IdFrm, string Variabile)
        {
            double Quantita = 0;
            // The collectors run over Revit.Doc and are disposed before returning.
            FilteredElementCollector pCol = new FilteredElementCollector(Revit.Doc);
            pCol.OfClass(typeof(Part));
            FilteredElementCollector mCol = new FilteredElementCollector(Revit.Doc);
            mCol.OfClass(typeof(Material));

            Part pPart = null;
            // The formula name must be longer than Confronto_Ep_Strati and start with it, compared
            // without regard to case. Only then is it treated as a per-layer material key.
            string Stringa = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFrm].NomeFrm.Trim();
            // se lo strato è valorizzato alla lunghezza dell'area di confronto e il NomeFrm contiene la lunghezza e la chiave di valore
            if ((Stringa != "")
                && (Stringa.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length)
                && (Stringa.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper()))
            { //test presenza stringa di chiave
                // The remainder after the prefix comes from the untrimmed NomeFrm.
                Stringa = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFrm].NomeFrm.Substring(Kernel_Lingua.cl.Confronto_Ep_Strati.Length);
                // The last two characters are dropped, leaving the text to compare with a material
                // id. For example, "12345$*" becomes "12345".
                Stringa = Stringa.Substring(0, (Stringa.Length) - 2); // da togliere il "$*"  se il numero di strato non ha decine o centinaia
                for (int i = 0; i < pCol.Count(); i++)
                {
                    pPart = (Part)pCol.ElementAt(i);
                    if (pPart.Excluded == false)
                    {
                        foreach (ElementId item in pPart.GetMaterialIds(false))
                        {
                            // Materials are matched by comparing the string form of each ElementId
                            // with that text, so the formula name must hold the material's id
                            // exactly.
                            if (item.ToString() == Stringa)
                            {
                                // Every parameter named "volume" or "area", compared without
                                // regard to case, is added, with one running total across all
                                // matching Parts.
                                foreach (Parameter p in pPart.Parameters)
                                {
                                    try
                                    {
                                        string TroveD = p.Definition.Name.ToLower();
                                        if (TroveD == "volume" && Variabile == "Volume")
                                        {
                                            // Revit stores volume in cubic feet, and the factor
                                            // 0.3048³ converts it. For example, 10 ft³ adds about
                                            // 0.2832 m³.
                                            Quantita = Quantita + (p.AsDouble() * 0.3048 * 0.3048 * 0.3048);
                                        }
                                        if ((TroveD == "area" && (Variabile == "Surface" || Variabile == "Area")))
                                        {
                                            // Area in square feet times 0.3048² gives square
                                            // metres. For example, 10 ft² adds about 0.929 m².
                                            Quantita = Quantita + (p.AsDouble() * 0.3048 * 0.3048);
                                        }
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                    // Each Part fetched from the collector is disposed after it is examined,
                    // whether or not it matched.
                    pPart.Dispose();
                }
            }
            pCol.Dispose();
            mCol.Dispose();
            // double.ToString uses the current culture, so the decimal separator in the returned
            // text follows the user's locale settings.
            return Quantita.ToString();
        }
        #endregion "Funzioni su materiali"
    }
}
// FINE BLOCCO NAMESPACE ("KernelElEntExp") //
// *************************************************************** //
// <EOF> //
