/*
 * Connects the Revit model to a measurement database kept in an .rrf text file, either beside the
 * project file or named by the workset settings, and stores tariff data in numbered shared
 * parameters. Materials, types and families carry up to 20 groups, each named by a two-digit
 * prefix plus one of the four suffixes Par_Tipo_A to Par_Tipo_D from Kernel_Lingua.cl; the archive
 * and remove methods keep one tariff per group. LeggiDatabase_Revit reads the file into the shared
 * tables of Dichiarazioni_Globali, upgrades old entries, has ScriviDatabase write the file back,
 * then tidies old material schedules and loads tag families. Traduci and CalcCat reduce category
 * names from several UI languages to one set of Italian labels, and return an empty string for
 * categories that are never measured. The methods that set parameters open no transaction of their
 * own, so their callers must already hold one.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.IO;

namespace KernelDichiarazioni
{
    public class RRD_Revit
    {
        /// <summary>
        /// Answers Revit's callbacks when LoadFamily meets a family that is already in the project.
        /// Both methods return true, so loading goes ahead and the family is replaced, and
        /// overwriteParameterValues false keeps the parameter values already set in the project.
        /// For a shared nested family, FamilySource.Family takes the version held inside the family
        /// file being loaded. LeggiDatabase_Revit passes a new instance of this class to each of
        /// its LoadFamily calls for the tag families.
        /// </summary>
        public class CustomFamilyLoadOption : Autodesk.Revit.DB.IFamilyLoadOptions
        {
            public bool OnFamilyFound(
              bool familyInUse,
              out bool overwriteParameterValues)
            {
                overwriteParameterValues = false;
                return true;
            }

            public bool OnSharedFamilyFound(
              Family sharedFamily,
              bool familyInUse,
              out FamilySource source,
              out bool overwriteParameterValues)
            {
                source = FamilySource.Family;
                overwriteParameterValues = false;
                return true;
            }
        }

        public static Element ElementoTrovato;
        public static ICollection<ElementId> SelezioneAttiva;

        /// <summary>
        /// Stores the tariff, short description, price and unit from the four form controls into
        /// the material whose element id, as text, equals Verifica. The material must carry the
        /// numbered shared parameters. A material with none of them, or with all 20 groups holding
        /// other tariffs, gets no write and no message. Parameter.Set changes the model, so the
        /// call must run inside an open Revit transaction. A Set that throws ends the write pass
        /// and shows Str(246) with the exception text, and some of the four values may already have
        /// been written by then.
        /// </summary>
        public static void Archivia_Parametri(string Verifica, System.Windows.Forms.TextBox TxTariffa, System.Windows.Forms.TextBox TxDescSintetica,
                                              System.Windows.Forms.TextBox TxPrezzo, System.Windows.Forms.ComboBox TxUnMis)
        {
            #pragma warning disable CS0436

            //# INI
            //# Stiamo verificando gli elementi contenuti in un progetto, utilizzando la classe FilteredElementCollector
            Autodesk.Revit.DB.FilteredElementCollector FEC
                = new Autodesk.Revit.DB.FilteredElementCollector(RRD.Revit.Doc);

            //# FEC.OfClass - Estrae solo elementi del tipo passato come parametro
            FEC.OfClass(typeof(Autodesk.Revit.DB.Material));

            // The collector already holds only materials, so the type test always passes. The
            // material is chosen by comparing Verifica with Id.ToString(), so callers must pass
            // the id as text and not the material name.
            foreach (Element Elemento in FEC)
            {
                //# Entriamo nel ciclo for each per ogni elemento del tipo richiamato 
                //# Il tipo è definito dal FilteredElementCollector.OfClass

                if (Elemento is Autodesk.Revit.DB.Material)
                {
                    Autodesk.Revit.DB.Material Istanza = Elemento as Autodesk.Revit.DB.Material;
                    //#Nel caso in cui i nomi dell'elemento sia uguale a quello selezionato in precedenza 
                    // (eseguo questo controllo perchè può capitare che ci siano due o più elementi con lo stesso nome)
                    if (Verifica == Istanza.Id.ToString())
                    {
                        // Pos_Vuoto holds the 1-based group to write. If it is still 0 after the
                        // scan, no group qualified and the material is left untouched.
                        string ProgRigo = "";
                        string Par_NomeParametroBis = "";
                        int Pos_Vuoto = 0;
                        int cont = 1;
                        string Par_Contenuto = "";
                        // Scans groups 1 to 20 in order and stops at the first whose A parameter
                        // is unset, empty after LeggiParametro, or already holds the same tariff
                        // (trimmed, case-insensitive). A repeated save therefore overwrites its
                        // own group instead of taking a new one. Setting cont to 21 ends the for
                        // loop once the inner foreach finishes. Only one parameter can carry the
                        // exact name being tested. A group whose A parameter does not exist on the
                        // material is passed over.
                        for (; cont < 21; cont++)
                        {
                            // Pads the number to two digits by prefixing a zero and keeping the
                            // last two characters. For example, 7 gives "07" and 12 gives "012",
                            // which becomes "12". Parameter names are this prefix plus the
                            // localized suffix, compared in lower case.
                            ProgRigo = "0" + cont.ToString();
                            ProgRigo = ProgRigo.Substring(ProgRigo.Length - 2, 2);
                            foreach (Parameter Par in Istanza.Parameters)
                            {
                                Par_NomeParametroBis = Par.Definition.Name.ToLower();
                                // Only the A (tariff) parameter of each group decides whether the
                                // group is free. The B, C and D parameters are not looked at
                                // during this scan.
                                if (Par_NomeParametroBis.ToLower().Contains(Kernel_Lingua.cl.Par_Tipo_A.ToLower())== true
                                   && (Par_NomeParametroBis.ToLower() == ProgRigo + Kernel_Lingua.cl.Par_Tipo_A.ToLower()))                                                                 
                                {
                                 
                                    // An unset parameter counts as free, and LeggiParametro is not
                                    // called on it.
                                    if (Par.HasValue == false)
                                    {
                                        Pos_Vuoto = cont;
                                        cont = 21;
                                    }
                                    else
                                    {
                                        Par_Contenuto = LeggiParametro(Par);
                                        
                                        if (Par_Contenuto == "")
                                        {
                                            Pos_Vuoto = cont;
                                            cont = 21;
                                        }
                                        else if (Par_Contenuto.Trim().ToLower() == TxTariffa.Text.Trim().ToLower())
                                        {
                                            // The same tariff is already stored in this group, so
                                            // the group is reused. Its description, price and unit
                                            // are refreshed, and no second group with the same
                                            // tariff appears.
                                            Pos_Vuoto = cont;
                                            cont = 21;
                                        }
                                    }
                                }
                            }
                        }

                        // The write pass visits every parameter of the material once and sets each
                        // of the four that belong to the chosen group. The texts are trimmed
                        // first. The unit comes from the ComboBox's Text, which is whatever the
                        // control currently shows.
                        if (Pos_Vuoto > 0)
                        {
                            try
                            {
                                // Example: with Pos_Vuoto 4 the prefix is "04". The parameters
                                // written are those named "04" plus each of the four suffixes,
                                // compared in lower case.
                                ProgRigo = "0" + Pos_Vuoto.ToString();
                                ProgRigo = ProgRigo.Substring(ProgRigo.Length - 2, 2);

                                foreach (Parameter Par in Istanza.Parameters)
                                {                                    
                                    Par_NomeParametroBis = Par.Definition.Name.ToLower();
                                    if (Par_NomeParametroBis.ToLower() == ProgRigo + Kernel_Lingua.cl.Par_Tipo_A.ToLower())
                                    {
                                        Par.Set(TxTariffa.Text.Trim());
                                    }
                                    if (Par_NomeParametroBis.ToLower() == ProgRigo + Kernel_Lingua.cl.Par_Tipo_B.ToLower())
                                    {
                                        Par.Set(TxDescSintetica.Text.Trim());
                                    }
                                    if (Par_NomeParametroBis.ToLower() == ProgRigo + Kernel_Lingua.cl.Par_Tipo_C.ToLower())
                                    {
                                        Par.Set(TxPrezzo.Text.Trim());
                                    }
                                    if (Par_NomeParametroBis.ToLower() == ProgRigo + Kernel_Lingua.cl.Par_Tipo_D.ToLower())
                                    {
                                        Par.Set(TxUnMis.Text.Trim());
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception from any Set is shown with Str(246) and ends this
                                // write pass. The outer loop then goes on through the remaining
                                // materials, which do not match Verifica.
                                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(246) + Environment.NewLine + Environment.NewLine + ex.Message,
                                                Kernel_Lingua.cl.Str(100),
                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                System.Windows.Forms.MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }

            FEC.Dispose();
            FEC = null;
#pragma warning restore CS0436
        }
        /// <summary>
        /// Points RRD.Istanza at a selected element and opens Form_Elenco_Dimensioni_MEP modally.
        /// With several elements selected, the loop keeps overwriting RRD.Istanza, so the form gets
        /// the last id returned by GetElementIds. The return value only says whether the form was
        /// opened. It is true whatever the user did in the form, and false on an empty selection,
        /// in which case RRD.Istanza stays null.
        /// </summary>
        public static bool Seleziona_Parametri_MEP()
        {
            bool flag_MEP = false;
            // RRD.Istanza is cleared first so that an empty selection leaves null here rather than
            // the element from an earlier call.
            RRD.Istanza = null;
            //#Viene a questo punto sfruttata la selezione preventiva, con quella dell'istanza
            foreach (ElementId Id in RRD.Revit.UIDoc.Selection.GetElementIds())
            {
                RRD.Istanza = RRD.Revit.UIDoc.Document.GetElement(Id);
            }
            if (RRD.Istanza != null)
            {
                Kernel.Form_Elenco_Dimensioni_MEP FormElementoMEP = new Kernel.Form_Elenco_Dimensioni_MEP();
                // ShowDialog blocks until the form closes. Its DialogResult is ignored.
                FormElementoMEP.ShowDialog();
                flag_MEP = true;
            }


            return flag_MEP;
        }

        /// <summary>
        /// These fields hold the results of the last successful Verifica_Struttura_Strati call, for
        /// code that reads them after it returns. A call that finds no match leaves the previous
        /// values in place. Thicknesses are in metres, converted from Revit's internal feet by
        /// multiplying by 0.3048.
        /// </summary>
        public static double Mat_Spessore_Strato = 0;
        public static double Mat_Spessore_Muro = 0;
        public static int Mat_Qta_Strati = 0;
        /// <summary>
        /// Zero-based index of the matched layer, which is one less than the Id_Strato passed in.
        /// Mat_Qta_Strati is the number of layers in the compound structure.
        /// </summary>
        public static int Mat_Prog_Strato = 0;
        public static int Mat_Id_Materiale = 0;
        public static string Mat_Nome_Materiale;
        public static string Mat_Funzione_Strato;

        /// <summary>
        /// For each selected wall, floor, foundation, ceiling or roof, looks up layer Id_Strato
        /// (1-based) of its compound structure. When that layer's material exists in the document,
        /// the layer data is copied into the Mat_ fields. TipoEnt must be a category name in
        /// Italian, English, Spanish, German or French, compared exactly; any other value leaves
        /// the structure null and gives zero layers. Returns Id_Strato on success. Returns -3 after
        /// showing Str(243) as soon as one selected element fails the check. With an empty
        /// selection it returns Id_Strato and sets nothing.
        /// </summary>
        public static int Verifica_Struttura_Strati(int Id_Strato, string TipoEnt, string ElencoMaterialiAssociati, string aStr)
        {
            int structLayers = 0;
            int cont = 0;
            int Id_Materiale = 0;
            double Spessore_Muro = 0;
            string Mat_Name = "";
            string Mat_Function = "";

            CompoundStructure ovrlayer = null;

            //# Prendiamo in esame la selezione corrente e verifichiamo quanti strati ci siano nella struttura media

            foreach (ElementId Id in RRD.Revit.UIDoc.Selection.GetElementIds())
            {
                //#INIZIO PRELIEVO DATI MURO

                if (TipoEnt == "Muri"
                    || TipoEnt == "Walls"
                    || TipoEnt == "Muros"
                    || TipoEnt == "Wände"
                    || TipoEnt == "Murs")
                {
                    // Wall.Width is in feet, the Revit internal unit, and multiplying by 0.3048
                    // gives metres: a 1-foot wall is stored as 0.3048. For walls the width comes
                    // from the instance. The other branches take the total width of the type's
                    // compound structure.
                    Wall Muro = RRD.Revit.UIDoc.Document.GetElement(Id) as Wall;
                    Spessore_Muro = Muro.Width * 0.3048;
                    ovrlayer = Muro.WallType.GetCompoundStructure();
                }
                else if (TipoEnt == "Pavimenti"
                        || TipoEnt == "Solette"
                        || TipoEnt == "Floors"
                        || TipoEnt == "Suelos"
                        || TipoEnt == "Geschossdecken"
                        || TipoEnt == "Sols")
                {
                    // Floors and structural foundations share the same Floor-based reading. Both
                    // take their total thickness from the type's compound structure.
                    Floor Pavim = RRD.Revit.UIDoc.Document.GetElement(Id) as Floor;
                    ovrlayer = Pavim.FloorType.GetCompoundStructure();
                    Spessore_Muro = ovrlayer.GetWidth() * 0.3048;
                }
                else if (TipoEnt == "Fondazioni strutturali"
                        || TipoEnt == "Fondations"
                        || TipoEnt == "Fundamente"
                        || TipoEnt == "Structural Foundations"
                        || TipoEnt == "Cimentación estructural")
                {
                    Floor Pavim = RRD.Revit.UIDoc.Document.GetElement(Id) as Floor;
                    ovrlayer = Pavim.FloorType.GetCompoundStructure();
                    Spessore_Muro = ovrlayer.GetWidth() * 0.3048;
                }
                else if (TipoEnt == "Controsoffitti"
                        || TipoEnt == "Ceilings"
                        || TipoEnt == "Techos"
                        || TipoEnt == "Decken"
                        || TipoEnt == "Plafonds")
                {
                    // The ceiling type is reached through GetTypeId and a document lookup, then
                    // cast to CeilingType so its compound structure can be read.
                    Ceiling Soffitto = RRD.Revit.UIDoc.Document.GetElement(Id) as Ceiling;
                    ElementId TypID = Soffitto.GetTypeId();
                    CeilingType SoffittoT = RRD.Revit.UIDoc.Document.GetElement(TypID) as CeilingType;
                    ovrlayer = SoffittoT.GetCompoundStructure();
                    Spessore_Muro = ovrlayer.GetWidth() * 0.3048;
                }
                else if (TipoEnt == "Tetti"
                        || TipoEnt == "Roofs"
                        || TipoEnt == "Cubiertas"
                        || TipoEnt == "Dächer"
                        || TipoEnt == "Toit")
                {
                    // RoofType gives the roof's type, whose compound structure lists the layers.
                    // The thickness is converted to metres as in the other branches.
                    RoofBase Tetto = RRD.Revit.UIDoc.Document.GetElement(Id) as RoofBase;
                    ovrlayer = Tetto.RoofType.GetCompoundStructure();
                    Spessore_Muro = ovrlayer.GetWidth() * 0.3048;
                }
                //#FINE PRELIEVO DATI MURO

                // Senza struttura composta (facciata continua o tipo non gestito) non ci sono strati:
                // il controllo seguente segnala il materiale non trovato.
                structLayers = ovrlayer == null ? 0 : ovrlayer.LayerCount;
                // cont is reset for each selected element because the for loop below has no
                // initializer.
                cont = 0;

                // A fresh material collector is created for each selected element and enumerated
                // again for every layer. The cost therefore grows with the number of layers times
                // the number of materials.
                FilteredElementCollector FEC = new FilteredElementCollector(RRD.Revit.Doc);
                FEC.OfClass(typeof(Autodesk.Revit.DB.Material));
                // Only the layer at index Id_Strato - 1 can match; earlier layers just reset
                // Mat_Name and Mat_Function to the not-found texts. Example: Id_Strato 2 on a
                // three-layer wall. At cont 0 nothing matches. At cont 1 the layer matches if its
                // material id is in the collector; the data is recorded and cont is set to 3, so
                // the loop ends. Id_Strato 0, or a value above the layer count, never matches.
                for (; cont < structLayers; cont++)
                {
                    //#Valori iniziali: se non vengono sostituiti il controllo successivo segnalerà che il materiale non è stato trovato
                    Mat_Name = Kernel_Lingua.cl.Str(244);
                    Mat_Function = Kernel_Lingua.cl.Str(245);
                    foreach (Element ElemMat in FEC) // verifico la presenza del parametro
                    {
                        // A layer without a material reports an invalid material id, which no
                        // material element carries, so that layer stays not found.
                        if (ElemMat.Id == ovrlayer.GetMaterialId(cont)
                            && cont == Id_Strato - 1)
                        {
                            Mat_Name = ElemMat.Name;
                            Mat_Function = ovrlayer.GetLayerFunction(cont).ToString();
                            Id_Materiale = ElemMat.Id.IntegerValue;

                            int Prog = cont;
                            // Layer width in metres: a layer of 0.5 ft is stored as 0.1524.
                            double Spessore_Strato = ovrlayer.GetLayerWidth(cont) * 0.3048;
                                
                            // Setting cont to structLayers and breaking ends both loops after the
                            // assignments below. The for loop's increment then takes cont past the
                            // limit.
                            cont = structLayers;

                            Mat_Spessore_Strato = Spessore_Strato;
                            Mat_Spessore_Muro = Spessore_Muro;
                            Mat_Qta_Strati = structLayers;
                            Mat_Prog_Strato = Prog;
                            Mat_Id_Materiale = Id_Materiale;
                            Mat_Nome_Materiale = Mat_Name;
                            Mat_Funzione_Strato = Mat_Function;
                            break;
                        }
                    }
                }

                FEC.Dispose();
                FEC = null;

                // Three independent tests lead to the -3 return: no material id recorded, or
                // either text still holding its not-found placeholder. Id_Materiale is not reset
                // between selected elements, so it may still hold an earlier element's value. When
                // the current element has layers, the placeholder tests cover that case.
                bool FlagControllo = true;
                if (Id_Materiale == 0)
                {
                    FlagControllo = false;
                }
                if (Mat_Name == Kernel_Lingua.cl.Str(244))
                {
                    FlagControllo = false;
                }
                if (Mat_Function == Kernel_Lingua.cl.Str(245))
                {
                    FlagControllo = false;
                }
                if (FlagControllo == false)
                {
                    System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(243),
                                         Kernel_Lingua.cl.Str(100),
                                         System.Windows.Forms.MessageBoxButtons.OK,
                                         System.Windows.Forms.MessageBoxIcon.Information);
                    // -3 is returned while this element is being processed, so later selected
                    // elements are not checked. The caller can tell this result from a valid layer
                    // number because it is negative.
                    return -3;
                }
            }

            //#Ritorno alla form che mi ha chiamato
            return Id_Strato;    
        }
        /// <summary>
        /// Removes one tariff from the numbered groups of the material whose id text equals
        /// Verifica, then moves the following groups down one place to close the gap. The stored
        /// value is trimmed and compared case-insensitively, but TxTariffa itself is not trimmed,
        /// so spaces around the argument prevent a match. Like Archivia_Parametri, it writes
        /// through Parameter.Set and needs an open transaction. An exception during the rewrite
        /// shows Str(246) and stops the rewrite at that point.
        /// </summary>
        public static void Rimuovi_Parametri(string Verifica, string TxTariffa, string TxDescBreve, string TxUnMis, string TxPrezzo)
        {
            #pragma warning disable CS0436

            //# INI
            //# Stiamo verificando gli elementi contenuti in un progetto, utilizzando la classe FilteredElementCollector
            Autodesk.Revit.DB.FilteredElementCollector FEC
            = new Autodesk.Revit.DB.FilteredElementCollector(RRD.Revit.Doc);

            //# FEC.OfClass - Estrae solo elementi del tipo passato come parametro
            FEC.OfClass(typeof(Autodesk.Revit.DB.Material));

            foreach (Element Elemento in FEC)
            {
                //# Entriamo nel ciclo for each per ogni elemento del tipo richiamato 
                //# Il tipo è definito dal FilteredElementCollector.OfClass

                if (Elemento is Autodesk.Revit.DB.Material)
                {
                    Autodesk.Revit.DB.Material Istanza = Elemento as Autodesk.Revit.DB.Material;
                    //Nel caso in cui i nomi dell'elemento sia uguale a quello selezionato in precedenza 
                    //(eseguo questo controllo perchè può capitare che ci siano due o più elementi con lo stesso nome)
                    if (Verifica == Istanza.Id.ToString())
                    {
                        //#Creo qui le stringhe che mi serviranno per i test successivi                                             
                        string ProgRigo = "";
                        string Par_NomeParametroBis = "";
                        int Pos_Vuoto = 0;
                        int cont = 1;
                        string Par_Contenuto = "";
                        // Per-group buffers for the copy pass. They are reset before each group,
                        // so a missing or unset source parameter writes an empty string into the
                        // target.
                        string Par_NomeParametroVerificato = "";
                        string Par_DescrizioneParametroVerificato = "";
                        string Par_ContenutoParametroVerificato = "";
                        string Par_PrezzoParametroVerificato = "";
                        string Par_UnMisParametroVerificato = "";
                        // The scan below finds the first group from 1 to 20 whose A parameter has
                        // a value equal to the tariff, and setting cont to 21 stops it.
                        // PosizioneTrovata stays 0 when no group matches, and then nothing is
                        // changed.
                        int PosizioneTrovata = 0;

                        //# riporto il contenuto dei parametri in una stringa
                        for (; cont < 21; cont++)
                        {                           
                            ProgRigo = "0" + cont.ToString();
                            ProgRigo = ProgRigo.Substring(ProgRigo.Length - 2, 2);

                            foreach (Parameter Par in Istanza.Parameters)
                            { 
                                Par_NomeParametroBis = Par.Definition.Name.ToLower();
                                if (Par_NomeParametroBis.ToLower().Contains(Kernel_Lingua.cl.Par_Tipo_A.ToLower()) == true
                                                    && Par_NomeParametroBis.ToLower() == ProgRigo +
                                                                                         Kernel_Lingua.cl.Par_Tipo_A.ToLower()
                                                    && Par.HasValue == true)
                                {
                                    Par_Contenuto = LeggiParametro(Par);
                                    if (Par_Contenuto != "")
                                    {
                                        // Example: a stored " A.01 " is trimmed and lower-cased to
                                        // "a.01". The argument "A.01" matches it, but "A.01 " with
                                        // a trailing space does not.
                                        if (Par_Contenuto.Trim().ToLower() == TxTariffa.ToLower())
                                        {
                                            PosizioneTrovata = cont;
                                            cont = 21;
                                        }
                                    }
                                }
                            }
                        }
                        Pos_Vuoto = PosizioneTrovata;

                        // Two steps follow inside one try: the found group is blanked, then the
                        // groups after it are copied down.
                        if (Pos_Vuoto > 0)
                        {
                            //# Trasferisco il contenuto all'indietro di una posizione
                            try
                            {
                                ProgRigo = "0" + Pos_Vuoto.ToString();
                                ProgRigo = ProgRigo.Substring(ProgRigo.Length - 2, 2);
                                foreach (Parameter Par in Istanza.Parameters)
                                {
                                    Par_NomeParametroBis = Par.Definition.Name.ToLower();
                                    if (Par_NomeParametroBis.ToLower() == ProgRigo + Kernel_Lingua.cl.Par_Tipo_A.ToLower())
                                    {
                                        // All four values of the found group are set to empty
                                        // strings. The copy loop below then writes the next
                                        // group's values over them.
                                        Par.Set("");
                                    }
                                    if (Par_NomeParametroBis.ToLower() == ProgRigo + Kernel_Lingua.cl.Par_Tipo_B.ToLower())
                                    {
                                        Par.Set("");
                                    }
                                    if (Par_NomeParametroBis.ToLower() == ProgRigo + Kernel_Lingua.cl.Par_Tipo_C.ToLower())
                                    {
                                        Par.Set("");
                                    }
                                    if (Par_NomeParametroBis.ToLower() == ProgRigo + Kernel_Lingua.cl.Par_Tipo_D.ToLower())
                                    {
                                        Par.Set("");
                                    }
                                }

                                // Copies group cont into group cont-1 for cont from Pos_Vuoto+1 up
                                // to 19. The copy runs in ascending order, so each source is read
                                // before it is overwritten. Example: removing group 3 blanks 03,
                                // then copies 04 into 03, 05 into 04 and so on up to 19 into 18;
                                // group 20 is not read by this loop.
                                for (cont = Pos_Vuoto + 1; cont < 20; cont++)
                                {
                                    ProgRigo = "0" + cont.ToString();
                                    ProgRigo = ProgRigo.Substring(ProgRigo.Length - 2, 2);
                                    Par_NomeParametroVerificato = "";
                                    Par_DescrizioneParametroVerificato = "";
                                    Par_ContenutoParametroVerificato = "";
                                    Par_UnMisParametroVerificato = "";
                                    Par_PrezzoParametroVerificato = "";
                                    foreach (Parameter Par in Istanza.Parameters)
                                    {
                                        // Only parameters that have a value are read. For an unset
                                        // parameter the buffer keeps its empty reset value, which
                                        // is then written to the target.
                                        if (Par.HasValue == true)// righe con parametri vuoti
                                        {
                                            Par_NomeParametroBis = Par.Definition.Name.ToLower();
                                            if (Par_NomeParametroBis == ProgRigo + Kernel_Lingua.cl.Par_Tipo_A.ToLower())
                                            {
                                                Par_Contenuto = LeggiParametro(Par);
                                                if (Par_Contenuto != "")
                                                {
                                                    Par_NomeParametroVerificato = Par_Contenuto.Trim();
                                                }
                                            }
                                            else if (Par_NomeParametroBis == ProgRigo + Kernel_Lingua.cl.Par_Tipo_B.ToLower())
                                            {
                                                Par_Contenuto = LeggiParametro(Par);
                                                if (Par_Contenuto != "")
                                                {
                                                    Par_DescrizioneParametroVerificato = Par_Contenuto.Trim();
                                                }
                                            }
                                            else if (Par_NomeParametroBis == ProgRigo + Kernel_Lingua.cl.Par_Tipo_C.ToLower())
                                            {
                                                Par_Contenuto = LeggiParametro(Par);
                                                if (Par_Contenuto != "")
                                                {
                                                    Par_PrezzoParametroVerificato = Par_Contenuto.Trim();
                                                }
                                            }
                                            else if (Par_NomeParametroBis == ProgRigo + Kernel_Lingua.cl.Par_Tipo_D.ToLower())
                                            {
                                                Par_Contenuto = LeggiParametro(Par);
                                                if (Par_Contenuto != "")
                                                {
                                                    // The unit is copied without Trim, unlike the other
                                                    // three values.
                                                    Par_UnMisParametroVerificato = Par_Contenuto;
                                                }
                                            }
                                        }
                                    }

                                    // The target is the previous group number, padded the same
                                    // way: cont 10 gives "09".
                                    ProgRigo = "0" + (cont - 1).ToString();
                                    ProgRigo = ProgRigo.Substring(ProgRigo.Length - 2, 2);
                                    foreach (Parameter Par in Istanza.Parameters)
                                    {
                                        Par_NomeParametroBis = Par.Definition.Name.ToLower();
                                        if (Par_NomeParametroBis.ToLower() == ProgRigo + Kernel_Lingua.cl.Par_Tipo_A.ToLower())
                                        {
                                            Par.Set(Par_NomeParametroVerificato);
                                        }
                                        if (Par_NomeParametroBis.ToLower() == ProgRigo + Kernel_Lingua.cl.Par_Tipo_B.ToLower())
                                        {
                                            Par.Set(Par_DescrizioneParametroVerificato);
                                        }
                                        if (Par_NomeParametroBis.ToLower() == ProgRigo + Kernel_Lingua.cl.Par_Tipo_C.ToLower())
                                        {
                                            Par.Set(Par_PrezzoParametroVerificato);
                                        }
                                        if (Par_NomeParametroBis.ToLower() == ProgRigo + Kernel_Lingua.cl.Par_Tipo_D.ToLower())
                                        {
                                            Par.Set(Par_UnMisParametroVerificato);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(246) + Environment.NewLine + Environment.NewLine + ex.Message,
                                                Kernel_Lingua.cl.Str(100),
                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                System.Windows.Forms.MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
            FEC.Dispose();
            FEC = null;
#pragma warning restore CS0436
        }
        /// <summary>
        /// Opens Form_Parametri so the user can pick a parameter of a selected element. Returns the
        /// choice the form leaves in Dichiarazioni_Globali.ParametroSelezionato, or an empty string
        /// when no form is opened or none is confirmed with OK. With MaterialeGlobale set, Verifica
        /// must start with Confronto_Ep_Strati (any case), be longer than it and contain
        /// "(Global)"; otherwise the method returns empty at once. RRD.Istanza, RRD.parametri and
        /// RRD.Istanza_Mat are set as shared state before each ShowDialog.
        /// </summary>
        public static string LeggiParametri(bool Tariffa, string Range_Valori_Selezionati, bool IFC, bool MagiCAD, bool Istanza, bool Tipo, bool Locali, bool Vani, bool MaterialeGlobale, string Verifica)
        {
            string RipCategoria = "";

            // Both globals are cleared and then, for a tariff call with a non-empty range, seeded
            // with that range. They keep these values if no form is confirmed, even though the
            // return value is then empty.
            Dichiarazioni_Globali.ParametroSelezionato = "";
            Dichiarazioni_Globali.ValoreParametroSelezionato = "";
            if (Tariffa == true
                && Range_Valori_Selezionati != "")
            {
                Dichiarazioni_Globali.ParametroSelezionato = Range_Valori_Selezionati;
                Dichiarazioni_Globali.ValoreParametroSelezionato = Range_Valori_Selezionati;
            }
            // Shared state is cleared first, so stale element or material data from an earlier
            // call is not left behind when the selection is empty or no material matches.
            RRD.parametri = null;
            Element esaminato = null;
            RRD.Istanza_Mat = null;

            if (MaterialeGlobale == true)
            {
                if (Verifica != ""
                    && Verifica.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length
                    && Verifica.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper()
                    && Verifica.Contains("(Global)"))
                {
                    // Pulisci_Formula reduces Verifica to the text that is compared below with
                    // each material's Id.ToString(). The method only proceeds if that text equals
                    // a material id.
                    Verifica = Dichiarazioni_Globali.Pulisci_Formula(Verifica);
                    //#Instanzio un oggetto filteredelementcollector di revit, e lo setto all'interno del documento attivo (revit.doc)

                    //#Questo codice ci permette di prelevare i parametri dai materiali.
                    Autodesk.Revit.DB.FilteredElementCollector FEC
                    = new Autodesk.Revit.DB.FilteredElementCollector(RRD.Revit.Doc);

                    //#FEC.OfClass - Estrae solo elementi del tipo passato come parametro
                    FEC.OfClass(typeof(Autodesk.Revit.DB.Material));

                    foreach (Element elemento in FEC)
                    {
                        //#Entriamo nel ciclo for each per ogni elemento del tipo richiamato
                        //#Il tipo è definito dal FilteredElementCollector.OfClass

                        if (elemento is Autodesk.Revit.DB.Material)
                        {
                            Autodesk.Revit.DB.Material IstanzaMateriale = elemento as Autodesk.Revit.DB.Material;
                            //#Nel caso in cui i nomi dell'elemento sia uguale a quello selezionato in precedenza 
                            // (eseguo questo controllo perchè può capitare che ci siano due o più elementi con lo stesso nome)
                            if (Verifica == IstanzaMateriale.Id.ToString())
                            {
                                RRD.parametri = IstanzaMateriale.Parameters;
                                //#Se il parametro NON è vuoto
                                if (RRD.parametri.IsEmpty != true)
                                {
                                    // A material whose parameter set is empty is passed over and
                                    // the search goes on. The first matching material that has
                                    // parameters ends the material loop through the break below.
                                    RRD.Istanza_Mat = IstanzaMateriale;

                                    // Unlike the non-material branch, here the form opens once for
                                    // every selected element that has parameters. The value
                                    // returned is the one from the last form confirmed with OK; a
                                    // cancelled form does not clear an earlier choice.
                                    foreach (ElementId Id in RRD.Revit.UIDoc.Selection.GetElementIds())
                                    {
                                        esaminato = RRD.Revit.UIDoc.Document.GetElement(Id);
                                        RRD.parametri = esaminato.Parameters;



                                        if (RRD.parametri.IsEmpty != true)
                                        {
                                            //#Se i parametri non sono vuoti, apriamo la form di scelta dei parametri
                                            Kernel.Form_Parametri ElParam_Mat = new Kernel.Form_Parametri(Tariffa,
                                                IFC, MagiCAD, Istanza, Tipo, Locali, Vani, true);

                                            RRD.Istanza = esaminato;
                                            ElParam_Mat.Text = "Elenco parametri da associare alla misurazione";
                                            if (ElParam_Mat.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                            {
                                                //#Ritorno alla form la stringa del parametro selezionato
                                                RipCategoria = Dichiarazioni_Globali.ParametroSelezionato;
                                            }
                                        }
                                    }
                                    // Stops after the first matching material, even if no selected
                                    // element led to a form.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Only the first selected element with a non-empty parameter set gets the form.
                // Elements without parameters are skipped.
                foreach (ElementId Id in RRD.Revit.UIDoc.Selection.GetElementIds())
                {
                    esaminato = RRD.Revit.UIDoc.Document.GetElement(Id);
                    RRD.parametri = esaminato.Parameters;
                    //#Se il parametro NON è vuoto
                    if (RRD.parametri.IsEmpty != true)
                    {
                        //#Se i parametri non sono vuoti, apriamo la form di scelta dei parametri
                        Kernel.Form_Parametri ElParam = new Kernel.Form_Parametri(Tariffa,
                                                                                    IFC, MagiCAD, Istanza, Tipo, Locali, Vani, false);
                        RRD.Istanza = esaminato;
                        // Str(2428) is the title used for tariff calls; other calls keep the
                        // form's own title.
                        if (Tariffa == true)
                        {
                            ElParam.Text = Kernel_Lingua.cl.Str(2428);
                        }
                        if (ElParam.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            //#Ritorno alla form la stringa del parametro selezionato
                            RipCategoria = Dichiarazioni_Globali.ParametroSelezionato;
                        }
                        //#Ho aperto la Form, quindi non serve continuare con il prossimo elemento della selezione preventiva, terminata la chiamata mi fermo
                        break;
                    }
                }
            }


            return RipCategoria;
        }
        /// <summary>
        /// Writes Valore, trimmed, into every string-typed parameter of Elemento whose trimmed
        /// lower-case name equals ProgRigo + Descrizione, also lower-cased. Returns true if at
        /// least one such parameter was written, or, for the SbCat description, already held a
        /// value. A null element, an element without parameters, or no matching name gives false
        /// with no message. A Set that returns false shows Str(257), the name, Str(258), the value
        /// and Str(259). An exception shows Err. 531 unless the element's runtime class is Wall or
        /// Element.
        /// </summary>
        public static bool ScriviParametro(Element Elemento, string ProgRigo, string Descrizione, string Valore)
        {
            bool RipVerifica = false;
            string blank = "";
            string pd = "";
            // Example: ProgRigo "03" and Descrizione "Abc " give "03abc". Trim applies to the
            // joined string, so spaces between the two parts would remain.
            pd = (ProgRigo + Descrizione).Trim().ToLower(); // parametro da verificare
            if ((Elemento != null) && Elemento.Parameters.IsEmpty == false) // se il param è pieno
            {
                //#Leggiamo i parametri e comparo la loro stringa con quella che è la mia
                foreach (Parameter parm in Elemento.Parameters)
                { // scorre sui parametri
                    blank = parm.Definition.Name.Trim().ToLower();
                    try
                    {
                        // Parameters with a matching name but a non-string storage type are
                        // ignored, so a numeric parameter is never given text.
                        if (blank == pd && parm.StorageType == StorageType.String) // sono uguali quindi modifica il valore del parametro
                        {
                            // Descrizione is compared with SbCat case-sensitively, unlike the name
                            // test above. For SbCat an existing value is kept, and only an empty
                            // parameter is filled.
                            if (Descrizione != Kernel_Lingua.cl.SbCat)
                            {
                                if (!parm.Set(Valore.Trim()))
                                {
                                    System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(257) + pd + Kernel_Lingua.cl.Str(258) + Valore + "'." + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(259), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }
                                else
                                {
                                    RipVerifica = true;
                                }
                            }
                            else
                            {
                                if (LeggiParametro(parm) == "")
                                {
                                    if (!parm.Set(Valore.Trim()))
                                    {
                                        System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(257) + pd + Kernel_Lingua.cl.Str(258) + Valore + "'." + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(259), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        RipVerifica = true;
                                    }
                                }
                                else
                                {
                                    // A filled SbCat parameter is left unchanged but still
                                    // reported as a success.
                                    RipVerifica = true;
                                }
                            }

                        }
                    }
                    catch
                    {
                        // Exceptions from Set or LeggiParametro are swallowed silently for
                        // elements whose runtime class is Wall or the base Element. For any other
                        // class, the error code, category, id and class name are shown. Either way
                        // the loop goes on with the next parameter.
                        if (Elemento.GetType().Name.ToLower() != "wall"
                            && Elemento.GetType().Name.ToLower() != "element")
                        {
                            System.Windows.Forms.MessageBox.Show("Err. 531" + "\n\n" + "Category: " + Elemento.Category.Name + "\nID: " + Elemento.Id.ToString() + "\nType: " + Elemento.ToString() + "\nName: " 
                                                                  + Elemento.GetType().Name + "\n\n" + Kernel_Lingua.cl.Str(260), 
                                                                 Kernel_Lingua.cl.Str(100), 
                                                                 System.Windows.Forms.MessageBoxButtons.OK, 
                                                                 System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }
                }
            }
            return RipVerifica;
        }
        /// <summary>
        /// Returns the parameter's value as display text. It tries AsValueString first, which
        /// formats numeric values with the document's units, and falls back to AsString when that
        /// gives nothing. A parameter without a value, or one where both calls throw or give empty
        /// text, yields "". Callers treat "" as a free slot, so a value made only of spaces also
        /// counts as empty after Trim.
        /// </summary>
        public static string LeggiParametro(Parameter Parametro)
        {
            string RipVerifica = "";
            if (Parametro.HasValue)
            {
                try
                {
                    // Any exception here is absorbed and treated as empty, which sends the code on
                    // to the AsString attempt.
                    RipVerifica = Parametro.AsValueString().Trim();
                }
                catch
                {
                    RipVerifica = "";
                }
                // This fallback is also reached when AsValueString returned text that trims to
                // nothing.
                if (RipVerifica == "")
                {
                    try
                    {
                        RipVerifica = Parametro.AsString().Trim();
                    }
                    catch
                    {
                        RipVerifica = "";
                    }
                }
            }
            return RipVerifica;
        }
        /// <summary>
        /// Turns a category name into the Italian label used by the measurement tables, or returns
        /// "" for categories that are never measured. The Italian exclusions and file-extension
        /// checks always run. Each foreign block runs when Dichiarazioni_Globali.Codice_Lingua
        /// matches its code, or for every block when FlagLingua is false. In that case English,
        /// Spanish, French and German are tried in that order, and the first hit wins. A name found
        /// nowhere is returned trimmed and unchanged, so Italian names pass through. Matching is
        /// exact and case-sensitive: "walls" is not "Walls".
        /// </summary>
        public static string Traduci(string Categ, bool FlagLingua)
        {
            Categ = Categ.Trim();

            // With Debug_MCS on, the last non-empty name seen is kept in Testo_Debug_MCS. Each
            // call overwrites it.
            if (Categ.Trim() != "" && Dichiarazioni_Globali.Debug_MCS == true)
            {
                Dichiarazioni_Globali.Testo_Debug_MCS = Categ.Trim();
            }

            // Italian names of categories that are never measured, such as phases, levels, views,
            // dimensions, grids and sheets, map to "" so callers drop them. These tests come
            // before any language gate, so they apply in every mode and for every language code.
            if (Categ == "Fasi") { return ""; }
            if (Categ == "Revisione") { return ""; }
            if (Categ == "Schema di riempimento colore") { return ""; }
            if (Categ == "Informazioni sul progetto") { return ""; }
            if (Categ == "Planimetria condivisa") { return ""; }
            if (Categ == "Origine interna") { return ""; }
            if (Categ == "Livelli") { return ""; }
            if (Categ == "Viste") { return ""; }
            if (Categ == "Condizioni di carico strutturali") { return ""; }
            if (Categ == "Schemi dell'area") { return ""; }
            if (Categ == "Impostazioni tipo di edificio") { return ""; }
            if (Categ == "Impostazioni tipo di vano") { return ""; }
            if (Categ == "Punto rilevamento") { return ""; }
            if (Categ == "Punto base progetto") { return ""; }
            if (Categ == "Definizioni fattore di richiesta elettrico") { return ""; }
            if (Categ == "Classificazioni carichi elettrici") { return ""; }
            if (Categ == "Modelli di abachi quadri elettrici - Quadro derivato") { return ""; }
            if (Categ == "Modelli di abachi quadri elettrici - Pannello dati") { return ""; }
            if (Categ == "Modelli di abachi quadri elettrici - Quadro elettrico generale") { return ""; }
            if (Categ == "Percorso del sole") { return ""; }
            if (Categ == "Elemento parametro classificazione del carico elettrico") { return ""; }
            if (Categ == "Segmenti di tubazione") { return ""; }
            if (Categ == "Gruppi proprietà") { return ""; }
            if (Categ == "Sequenze numerazione revisioni") { return ""; }
            if (Categ == "Nubi di revisione") { return ""; }
            if (Categ == "Vincoli") { return ""; }
            if (Categ == "Abachi") { return ""; }
            if (Categ == "Collegamenti RVT") { return ""; }
            if (Categ == "Quotatura del disegno automatica") { return ""; }
            if (Categ == "Quote") { return ""; }
            if (Categ == "Pannelli analitici") { return ""; }
            if (Categ == "Elementi analitici") { return ""; }
            if (Categ == "Aperture analitiche") { return ""; }
            if (Categ == "Nodi analitici") { return ""; }
            if (Categ == "Note di testo") { return ""; }
            if (Categ == "Griglie") { return ""; }
            if (Categ == "Piani di riferimento") { return ""; }
            if (Categ == "Tavole") { return ""; }
            // "Rampe" is dropped here, whereas English "Ramps", Spanish "Rampas" and French
            // "Rampes d'accès" map to the separate label "Rampe inclinate".
            if (Categ == "Rampe") { return ""; }
            if (Categ == "Pianerottoli") { return ""; }
            if (Categ == "Correnti superiori") { return ""; }

            // Any name containing one of these extensions, anywhere and in any case, returns "".
            // This catches categories named after imported or linked files. Example: "Plan.DWG" is
            // lower-cased to "plan.dwg" and dropped. ".tif" already covers ".tiff", and ".ifc"
            // covers ".ifcxml" and ".ifczip".
            if (Categ.ToLower().Contains(".dwg")) { return ""; }
            if (Categ.ToLower().Contains(".dxf")) { return ""; }
            if (Categ.ToLower().Contains(".dgn")) { return ""; }
            if (Categ.ToLower().Contains(".jpg")) { return ""; }
            if (Categ.ToLower().Contains(".jpeg")) { return ""; }
            if (Categ.ToLower().Contains(".tif")) { return ""; }
            if (Categ.ToLower().Contains(".tiff")) { return ""; }
            if (Categ.ToLower().Contains(".png")) { return ""; }
            if (Categ.ToLower().Contains(".bmp")) { return ""; }
            if (Categ.ToLower().Contains(".rvt")) { return ""; }
            if (Categ.ToLower().Contains(".ifc")) { return ""; }
            if (Categ.ToLower().Contains(".ifcxml")) { return ""; }
            if (Categ.ToLower().Contains(".ifczip")) { return ""; }
            if (Categ.ToLower().Contains(".dwf")) { return ""; }
            if (Categ.ToLower().Contains(".rcs")) { return ""; }
            if (Categ.ToLower().Contains(".rcp")) { return ""; }
            if (Categ.ToLower().Contains(".pdf")) { return ""; }

            // English block, which runs for en-GB or when FlagLingua is false. Its first part
            // drops English names of categories that are never measured, and the rest maps model
            // categories to Italian. Because this block comes first, a name shared with a later
            // block, such as "Electrical Circuits" or "Wires", resolves here. Example: CalcCat
            // calls with FlagLingua false, so "Walls" becomes "Muri" whatever the UI language.
            // With FlagLingua true and code de-DE, "Walls" would come back unchanged.
            if (Dichiarazioni_Globali.Codice_Lingua == "en-GB" || FlagLingua == false)
            {                
                if (Categ == "Runs") { return ""; }
                if (Categ == "Landings") { return ""; }
                if (Categ == "Phases") { return ""; }
                if (Categ == "Revision") { return ""; }
                if (Categ == "Color Fill Schema") { return ""; }
                if (Categ == "Project Information") { return ""; }
                if (Categ == "Shared Site") { return ""; }
                if (Categ == "Internal Origin") { return ""; }
                if (Categ == "Levels") { return ""; }
                if (Categ == "Views") { return ""; }
                if (Categ == "Structural Load Cases") { return ""; }
                if (Categ == "Area Schemes") { return ""; }
                if (Categ == "Building Type Settings") { return ""; }
                if (Categ == "Space Type Settings") { return ""; }
                if (Categ == "Survey Point") { return ""; }
                if (Categ == "Project Base Point") { return ""; }
                if (Categ == "Electrical Demand Factor Definitions") { return ""; }
                if (Categ == "Electrical Load Classifications") { return ""; }
                if (Categ == "Panel Schedule Templates - Branch Panel") { return ""; }
                if (Categ == "Panel Schedule Templates - Data Panel") { return ""; }
                if (Categ == "Panel Schedule Templates - Switchboard") { return ""; }
                if (Categ == "Sun Path") { return ""; }
                if (Categ == "Electrical Load Classification Parameter Element") { return ""; }
                if (Categ == "Pipe Segments") { return ""; }
                if (Categ == "Material Assets") { return ""; }
                if (Categ == "Revision Numbering Sequences") { return ""; }
                if (Categ == "Revision Clouds") { return ""; }
                if (Categ == "Constraints") { return ""; }
                if (Categ == "Schedules") { return ""; }
                if (Categ == "RVT Links") { return ""; }
                if (Categ == "Automatic Sketch Dimensions") { return ""; }
                if (Categ == "Dimensions") { return ""; }
                if (Categ == "Analytical Panels") { return ""; }
                if (Categ == "Analytical Members") { return ""; }
                if (Categ == "Analytical Openings") { return ""; }
                if (Categ == "Analytical Nodes") { return ""; }
                if (Categ == "Text Notes") { return ""; }
                if (Categ == "Grids") { return ""; }
                if (Categ == "Reference Planes") { return ""; }
                if (Categ == "Sheets") { return ""; }
                if (Categ == "Viewports") { return ""; }
                if (Categ == "Top Rails") { return ""; }

                // Several source names can map to one label. For example, "Split Face" and "Face
                // splitter" both give "Dividi superficie", and "Conduits" and "Electrical Conduit"
                // both give "Tubi protettivi". These Italian labels are the names
                // Verifica_Struttura_Strati and the formula table compare against, such as "Muri",
                // "Solette", "Tetti" and "Controsoffitti".
                if (Categ == "Walls") { return "Muri"; }
                if (Categ == "Doors") { return "Porte"; }
                if (Categ == "Windows") { return "Finestre"; }
                if (Categ == "Floors") { return "Solette"; }
                if (Categ == "Roofs") { return "Tetti"; }
                if (Categ == "Stairs") { return "Scale"; }
                if (Categ == "Multistory Stairs") { return "Scala multipiano"; }
                if (Categ == "Railings") { return "Ringhiere"; }
                if (Categ == "Ramps") { return "Rampe inclinate"; }
                if (Categ == "Columns") { return "Pilastri"; }
                if (Categ == "Furniture") { return "Arredi"; }
                if (Categ == "Planting") { return "Verde"; }
                if (Categ == "Structural Columns") { return "Pilastri strutturali"; }
                // The Italian key "Collegamenti Strutturali", with a capital S, is matched here
                // and in every other block. It gives the lower-case Italian label.
                if (Categ == "Collegamenti Strutturali") { return "Collegamenti strutturali"; }
                if (Categ == "Structural Connections") { return "Collegamenti strutturali"; }
                if (Categ == "Slab Edges") { return "Bordi solaio"; }
                if (Categ == "Rooms") { return "Locali"; }
                if (Categ == "Structural Foundations") { return "Fondazioni strutturali"; }
                if (Categ == "Structural Framing") { return "Telaio strutturale"; }
                if (Categ == "Structural Beam Systems") { return "Sistemi di travi strutturali"; }
                if (Categ == "Curtain Systems") { return "Sistemi di facciata continua"; }
                if (Categ == "Plates") { return "Piastre"; }
                if (Categ == "Anchors") { return "Ancoraggi"; }
                if (Categ == "Duct Insulations") { return "Isolamenti condotti"; }
                if (Categ == "Duct Linings") { return "Rivestimenti condotti"; }
                if (Categ == "Pipe Insulations") { return "Isolamenti tubazioni"; }
                if (Categ == "Stacked Walls") { return "Muri sovrapposti"; }
                if (Categ == "Telephone Devices") { return "Dispositivi telefonici"; }
                if (Categ == "Lighting Devices") { return "Dispositivi di illuminazione"; }
                if (Categ == "Lines") { return "Linee"; }
                if (Categ == "Split Face") { return "Dividi superficie"; }
                if (Categ == "Face splitter") { return "Dividi superficie"; }
                if (Categ == "Wall foundation") { return "Fondazioni muro"; }
                if (Categ == "Ceilings") { return "Controsoffitti"; }
                if (Categ == "Cable Trays") { return "Passerelle"; }
                if (Categ == "Ducts") { return "Condotto"; }
                if (Categ == "Pipes") { return "Tubazione"; }
                if (Categ == "Conduits") { return "Tubi protettivi"; }
                if (Categ == "Cable Tray Fittings") { return "Raccordi passerella"; }
                if (Categ == "Pipe Fittings") { return "Raccordi tubazione"; }
                if (Categ == "Plumbing Fixtures") { return "Apparecchi idraulici"; }
                if (Categ == "Duct Fittings") { return "Raccordi condotto"; }
                if (Categ == "Air Terminals") { return "Bocchettoni"; }
                if (Categ == "Mechanical Equipment") { return "Attrezzatura meccanica"; }
                if (Categ == "Conduit Fittings") { return "Raccordi tubo protettivo"; }
                if (Categ == "Generic Models") { return "Modelli generici"; }
                if (Categ == "Furniture Systems") { return "Sistemi di arredo"; }

                if (Categ == "Reveals") { return "Scanalature"; }


                if (Categ == "Curtain Panels") { return "Pannelli di facciata continua"; }
                if (Categ == "Curtain Wall Mullions") { return "Montanti della facciata continua"; }
                if (Categ == "Fascias") { return "Fasce"; }
                if (Categ == "Gutters") { return "Grondaie"; }
                if (Categ == "Roof Soffits") { return "Intradossi tetto"; }
                if (Categ == "Materials") { return "Materiali"; }
                if (Categ == "Electrical Fixtures") { return "Apparecchi elettrici"; }
                if (Categ == "Data Devices") { return "Dispositivi dati"; }
                if (Categ == "Nurse Call Devices") { return "Dispositivi chiamata infermiera"; }
                if (Categ == "Communication Devices") { return "Dispositivi di comunicazione"; }
                if (Categ == "Security Devices") { return "Dispositivi di sicurezza"; }
                if (Categ == "Fire Alarm Devices") { return "Dispositivi allarme incendio"; }
                if (Categ == "Electrical Equipment") { return "Attrezzatura elettrica"; }
                if (Categ == "Lighting Fixtures") { return "Apparecchi per illuminazione"; }
                if (Categ == "Pipe Accessories") { return "Accessori per tubazioni"; }
                if (Categ == "Flex Ducts") { return "Condotto flessibile"; }
                if (Categ == "Specialty Equipment") { return "Attrezzature speciali"; }
                if (Categ == "Casework") { return "Arredi fissi"; }
                if (Categ == "Structural Rebar") { return "Armatura strutturale"; }
                if (Categ == "Parts") { return "Stratigrafia"; }
                if (Categ == "Wall Sweeps") { return "Estrusioni muro"; }
                if (Categ == "Mass") { return "Massa"; }
                if (Categ == "Pads") { return "Piattaforme"; }
                if (Categ == "Topography") { return "Topografia"; }
                if (Categ == "Spaces") { return "Vani"; }
                if (Categ == "Structural Area Reinforcement") { return "Armatura su area strutturale"; }
                if (Categ == "Areas") { return "Aree"; }
                if (Categ == "HVAC Zones") { return "Zone riscaldamento, ventilazione e aria condizionata"; }
                if (Categ == "Flex Pipes") { return "Tubazioni flessibili"; }
                if (Categ == "Sprinklers") { return "Estintori"; }
                if (Categ == "Duct Accessories") { return "Accessori per condotti"; }

                if (Categ == "Electrical Conduit") { return "Tubi protettivi"; }

                if (Categ == "Topography surface") { return "Topografia"; }
                if (Categ == "Parking") { return "Posti auto"; }
                if (Categ == "Site") { return "Planimetria"; }
                if (Categ == "Model Groups") { return "Gruppi di modello"; }
                if (Categ == "Toposolid") { return "Solido topografico"; }

                if (Categ == "Electrical Circuits") { return "Circuiti elettrici"; }
                if (Categ == "Wires") { return "Cavi"; }

                if (Categ == "Assemblies") { return "Assiemi"; }

            }

            // Spanish block, which runs for es-ES or when FlagLingua is false. "Techos" maps to
            // "Controsoffitti", the same name the ceiling branch of Verifica_Struttura_Strati
            // accepts. The English keys "Electrical Circuits" and "Wires" are repeated here for
            // Spanish sessions, where the English block does not run.
            if (Dichiarazioni_Globali.Codice_Lingua == "es-ES" || FlagLingua == false)
            {
                if (Categ == "Muros") { return "Muri"; }
                if (Categ == "Puertas") { return "Porte"; }
                if (Categ == "Ventanas") { return "Finestre"; }
                if (Categ == "Suelos") { return "Solette"; }
                if (Categ == "Cubiertas") { return "Tetti"; }
                if (Categ == "Escaleras") { return "Scale"; }
                if (Categ == "Escaleras multiplanta") { return "Scala multipiano"; }
                if (Categ == "Barandillas") { return "Ringhiere"; }
                if (Categ == "Rampas") { return "Rampe inclinate"; }
                if (Categ == "Pilares") { return "Pilastri"; }
                if (Categ == "Mobiliario") { return "Arredi"; }
                if (Categ == "Vegetación") { return "Verde"; }
                if (Categ == "Pilares estructurales") { return "Pilastri strutturali"; }
                if (Categ == "Collegamenti Strutturali") { return "Collegamenti strutturali"; }
                if (Categ == "Conexiones estructurales") { return "Collegamenti strutturali"; }
                if (Categ == "Bordes de losa") { return "Bordi solaio"; }
                if (Categ == "Habitaciones") { return "Locali"; }
                if (Categ == "Cimentación estructural") { return "Fondazioni strutturali"; }
                if (Categ == "Armazón estructural") { return "Telaio strutturale"; }
                if (Categ == "Sistemas de vigas estructurales") { return "Sistemi di travi strutturali"; }
                if (Categ == "Sistemas de muro cortina") { return "Sistemi di facciata continua"; }
                if (Categ == "Placas") { return "Piastre"; }
                if (Categ == "Anclajes") { return "Ancoraggi"; }
                if (Categ == "Aislamientos de conducto") { return "Isolamenti condotti"; }
                if (Categ == "Aislamientos interiores de conducto") { return "Rivestimenti condotti"; }
                if (Categ == "Aislamientos de tubería") { return "Isolamenti tubazioni"; }
                if (Categ == "Muros apilados") { return "Muri sovrapposti"; }
                if (Categ == "Dispositivos telefónicos") { return "Dispositivi telefonici"; }
                if (Categ == "Dispositivos de iluminación") { return "Dispositivi di illuminazione"; }
                if (Categ == "Líneas") { return "Linee"; }
                if (Categ == "Dividir cara") { return "Dividi superficie"; }
                // "Fondazione muro" (singular) returns itself, whereas the English, French and
                // German blocks map "Wall foundation" to the plural "Fondazioni muro".
                if (Categ == "Fondazione muro") { return "Fondazione muro"; }
                if (Categ == "Techos") { return "Controsoffitti"; }
                if (Categ == "Bandejas de cables") { return "Passerelle"; }
                if (Categ == "Conductos") { return "Condotto"; }
                if (Categ == "Tuberías") { return "Tubazione"; }
                if (Categ == "Tubos") { return "Tubi protettivi"; }
                if (Categ == "Uniones de bandeja de cables") { return "Raccordi passerella"; }
                if (Categ == "Uniones de tubería") { return "Raccordi tubazione"; }
                if (Categ == "Aparatos sanitarios") { return "Apparecchi idraulici"; }
                if (Categ == "Uniones de conducto") { return "Raccordi condotto"; }
                if (Categ == "Terminales de aire") { return "Bocchettoni"; }
                if (Categ == "Equipos mecánicos") { return "Attrezzatura meccanica"; }
                if (Categ == "Uniones de tubo") { return "Raccordi tubo protettivo"; }
                if (Categ == "Modelos genéricos") { return "Modelli generici"; }
                if (Categ == "Sistemas de mobiliario") { return "Sistemi di arredo"; }

                if (Categ == "Paneles de muro cortina") { return "Pannelli di facciata continua"; }
                if (Categ == "Montantes de muro cortina") { return "Montanti della facciata continua"; }
                if (Categ == "Impostas") { return "Fasce"; }
                if (Categ == "Canalones") { return "Grondaie"; }
                if (Categ == "Cielos rasos de cubierta") { return "Intradossi tetto"; }
                if (Categ == "Materiales") { return "Materiali"; }
                if (Categ == "Aparatos eléctricos") { return "Apparecchi elettrici"; }
                if (Categ == "Dispositivos de datos") { return "Dispositivi dati"; }
                if (Categ == "Timbres de enfermería") { return "Dispositivi chiamata infermiera"; }
                if (Categ == "Dispositivos de comunicación") { return "Dispositivi di comunicazione"; }
                if (Categ == "Dispositivos de seguridad") { return "Dispositivi di sicurezza"; }
                if (Categ == "Dispositivos de alarma de incendios") { return "Dispositivi allarme incendio"; }
                if (Categ == "Equipos eléctricos") { return "Attrezzatura elettrica"; }
                if (Categ == "Luminarias") { return "Apparecchi per illuminazione"; }
                if (Categ == "Accesorios de tuberías") { return "Accessori per tubazioni"; }
                if (Categ == "Conductos flexibles") { return "Condotto flessibile"; }
                if (Categ == "Equipos especializados") { return "Attrezzature speciali"; }
                if (Categ == "Muebles de obra") { return "Arredi fissi"; }
                if (Categ == "Armadura estructural") { return "Armatura strutturale"; }
                if (Categ == "Piezas") { return "Stratigrafia"; }
                if (Categ == "Barridos de muro") { return "Estrusioni muro"; }
                if (Categ == "Masa") { return "Massa"; }
                if (Categ == "Telares") { return "Scanalature"; }
                if (Categ == "Plataformas") { return "Piattaforme"; }

                if (Categ == "Topografía") { return "Topografia"; }
                if (Categ == "Espacios") { return "Vani"; }
                if (Categ == "Áreas") { return "Aree"; }
                if (Categ == "Zonas de climatización") { return "Zone riscaldamento, ventilazione e aria condizionata"; }
                if (Categ == "Refuerzo de área estructural") { return "Armatura su area strutturale"; }
                if (Categ == "Tuberías flexibles") { return "Tubazioni flessibili"; }
                if (Categ == "Rociadores") { return "Estintori"; }
                if (Categ == "Accesorios de conductos") { return "Accessori per condotti"; }
                if (Categ == "Aparcamiento") { return "Posti auto"; }
                if (Categ == "Emplazamiento") { return "Planimetria"; }
                if (Categ == "Grupos de modelo") { return "Gruppi di modello"; }
                if (Categ == "Sólido Topográfico") { return "Solido topografico"; }

                if (Categ == "Electrical Circuits") { return "Circuiti elettrici"; }
                if (Categ == "Wires") { return "Cavi"; }
                            
            }

            // French block, which runs for fr-FR or when FlagLingua is false. It repeats English
            // keys such as "Electrical Conduit", "Site" and "Parking". Those repeats only decide
            // the result with FlagLingua true and code fr-FR, because otherwise the English block
            // has already answered.
            if (Dichiarazioni_Globali.Codice_Lingua == "fr-FR" || FlagLingua == false)
            {
                if (Categ == "Murs") { return "Muri"; }
                if (Categ == "Portes") { return "Porte"; }
                if (Categ == "Fenêtres") { return "Finestre"; }
                if (Categ == "Sols") { return "Solette"; }
                if (Categ == "Toit") { return "Tetti"; }
                if (Categ == "Escalier") { return "Scale"; }
                if (Categ == "Escalier multiétage") { return "Scala multipiano"; }
                if (Categ == "Garde-corps") { return "Ringhiere"; }
                if (Categ == "Rampes d'accès") { return "Rampe inclinate"; }
                if (Categ == "Poteau") { return "Pilastri"; }
                if (Categ == "Mobilier") { return "Arredi"; }
                if (Categ == "Plantes") { return "Verde"; }
                if (Categ == "Poteaux porteurs") { return "Pilastri strutturali"; }
                if (Categ == "Collegamenti Strutturali") { return "Collegamenti strutturali"; }
                if (Categ == "Assemblages structurels") { return "Collegamenti strutturali"; }
                if (Categ == "Bords de dalles") { return "Bordi solaio"; }
                if (Categ == "Pièces") { return "Locali"; }
                if (Categ == "Fondations") { return "Fondazioni strutturali"; }
                if (Categ == "Ossature") { return "Telaio strutturale"; }
                if (Categ == "Rèseaux de poutres") { return "Sistemi di travi strutturali"; }
                if (Categ == "Systèmes de murs-rideaux") { return "Sistemi di facciata continua"; }
                if (Categ == "Platines") { return "Piastre"; }
                if (Categ == "Ancrages") { return "Ancoraggi"; }
                if (Categ == "Isolations des gaines") { return "Isolamenti condotti"; }
                if (Categ == "Revêtements des gaines") { return "Rivestimenti condotti"; }
                if (Categ == "Isolations des canalistations") { return "Isolamenti tubazioni"; }
                if (Categ == "Murs empilés") { return "Muri sovrapposti"; }
                if (Categ == "Appareils téléphoniques") { return "Dispositivi telefonici"; }
                if (Categ == "Dispositifs d'éclairage") { return "Dispositivi di illuminazione"; }
                if (Categ == "Lignes") { return "Linee"; }
                if (Categ == "Scinder la face") { return "Dividi superficie"; }
                if (Categ == "Wall foundation") { return "Fondazioni muro"; }
                if (Categ == "Plafonds") { return "Controsoffitti"; }
                if (Categ == "Chemins de câbles") { return "Passerelle"; }
                if (Categ == "Gaine") { return "Condotto"; }
                if (Categ == "Canalisation") { return "Tubazione"; }
                if (Categ == "Conduits") { return "Tubi protettivi"; }
                if (Categ == "Raccords de chemins de câbles") { return "Raccordi passerella"; }
                if (Categ == "Raccords de canalisation") { return "Raccordi tubazione"; }
                if (Categ == "Appareils sanitaires") { return "Apparecchi idraulici"; }
                if (Categ == "Raccords de gaine") { return "Raccordi condotto"; }
                if (Categ == "Bouche d'aération") { return "Bocchettoni"; }
                if (Categ == "Equipement de génie climatique") { return "Attrezzatura meccanica"; }
                if (Categ == "Raccords de conduits") { return "Raccordi tubo protettivo"; }
                if (Categ == "Modèles génériques") { return "Modelli generici"; }
                if (Categ == "Systèmes de mobilier") { return "Sistemi di arredo"; }

                if (Categ == "Profils en creux") { return "Scanalature"; }
                if (Categ == "Panneaux de murs-rideaux") { return "Pannelli di facciata continua"; }
                if (Categ == "Meneaux de murs-rideaux") { return "Montanti della facciata continua"; }
                if (Categ == "Bords de toitures") { return "Fasce"; }
                if (Categ == "Gouttières") { return "Grondaie"; }
                if (Categ == "Sous-faces de toits") { return "Intradossi tetto"; }
                if (Categ == "Matèriaux") { return "Materiali"; }
                if (Categ == "Installations électriques") { return "Apparecchi elettrici"; }
                if (Categ == "Dispositifs de données") { return "Dispositivi dati"; }
                if (Categ == "Appareil d'appel malade") { return "Dispositivi chiamata infermiera"; }
                if (Categ == "Appareils de communication") { return "Dispositivi di comunicazione"; }
                if (Categ == "Dispositifs de sécurité") { return "Dispositivi di sicurezza"; }
                if (Categ == "Dispositifs d'alarme incendie") { return "Dispositivi allarme incendio"; }
                if (Categ == "Tableaux/Baies") { return "Attrezzatura elettrica"; }
                if (Categ == "Luminaires") { return "Apparecchi per illuminazione"; }
                if (Categ == "Accessoire de canalisation") { return "Accessori per tubazioni"; }
                if (Categ == "Gaine flexible") { return "Condotto flessibile"; }
                if (Categ == "Equipement spécialisé") { return "Attrezzature speciali"; }
                if (Categ == "Meubles de rangement") { return "Arredi fissi"; }
                if (Categ == "Armature à béton") { return "Armatura strutturale"; }
                if (Categ == "Eléments") { return "Stratigrafia"; }
                if (Categ == "Profils en relief") { return "Estrusioni muro"; }
                if (Categ == "Volume") { return "Massa"; }
                if (Categ == "Terre-plein") { return "Piattaforme"; }
                if (Categ == "Topographie") { return "Topografia"; }
                if (Categ == "Espaces") { return "Vani"; }
                if (Categ == "Surfaces") { return "Aree"; }
                if (Categ == "Zones CVC") { return "Zone riscaldamento, ventilazione e aria condizionata"; }
                if (Categ == "Armature surfacique") { return "Armatura su area strutturale"; }
                if (Categ == "Canalisation souple") { return "Tubazioni flessibili"; }
                if (Categ == "Accessoire de gaine") { return "Accessori per condotti"; }

                if (Categ == "Electrical Conduit") { return "Tubi protettivi"; }

                if (Categ == "Topography surface") { return "Topografia"; }
                if (Categ == "Parking") { return "Posti auto"; }
                if (Categ == "Site") { return "Planimetria"; }
                if (Categ == "Groupes de modèles") { return "Gruppi di modello"; }
                if (Categ == "Solide Topographique") { return "Solido topografico"; }

                if (Categ == "Electrical Circuits") { return "Circuiti elettrici"; }
                if (Categ == "Wires") { return "Cavi"; }

            }

            // German block, which runs for de-DE or when FlagLingua is false.
            // "Geländevolumenkörper" and "Geländemodell" both give "Solido topografico". The
            // English keys "Anchors", "Areas", "Electrical Circuits" and "Wires" are repeated for
            // German sessions.
            if (Dichiarazioni_Globali.Codice_Lingua == "de-DE" || FlagLingua == false)
            {
                if (Categ == "Wände") { return "Muri"; }
                if (Categ == "Türen") { return "Porte"; }
                if (Categ == "Fenster") { return "Finestre"; }
                if (Categ == "Geschossdecken") { return "Solette"; }
                if (Categ == "Dächer") { return "Tetti"; }
                if (Categ == "Treppen") { return "Scale"; }
                if (Categ == "Mehrgeschossige Treppe") { return "Scala multipiano"; }
                if (Categ == "Geländer") { return "Ringhiere"; }
                if (Categ == "Rampen") { return "Rampe inclinate"; }
                if (Categ == "Stützen") { return "Pilastri"; }
                if (Categ == "Möbel") { return "Arredi"; }
                if (Categ == "Bepflanzung") { return "Verde"; }
                if (Categ == "Tragwerksstützen") { return "Pilastri strutturali"; }
                if (Categ == "Collegamenti Strutturali") { return "Collegamenti strutturali"; }
                if (Categ == "Tragwerksverbindungen") { return "Collegamenti strutturali"; }
                if (Categ == "Deckenkanten") { return "Bordi solaio"; }
                if (Categ == "Räume") { return "Locali"; }
                if (Categ == "Fundamente") { return "Fondazioni strutturali"; }
                if (Categ == "Skelettbau") { return "Telaio strutturale"; }
                if (Categ == "Trägersysteme") { return "Sistemi di travi strutturali"; }
                if (Categ == "Fassadensysteme") { return "Sistemi di facciata continua"; }
                if (Categ == "Platten") { return "Piastre"; }
                if (Categ == "Anchors") { return "Ancoraggi"; }
                if (Categ == "Luftkanaldämmung außen") { return "Isolamenti condotti"; }
                if (Categ == "Luftkanaldämmung innen") { return "Rivestimenti condotti"; }
                if (Categ == "Rohrdämmung") { return "Isolamenti tubazioni"; }
                if (Categ == "Geschichtete Wände") { return "Muri sovrapposti"; }
                if (Categ == "Telefongeräte") { return "Dispositivi telefonici"; }
                if (Categ == "Lichtschalter") { return "Dispositivi di illuminazione"; }
                if (Categ == "Linien") { return "Linee"; }
                if (Categ == "Fläche trennen") { return "Dividi superficie"; }
                if (Categ == "Wall foundation") { return "Fondazioni muro"; }
                if (Categ == "Decken") { return "Controsoffitti"; }
                if (Categ == "Kabeltrassen") { return "Passerelle"; }
                if (Categ == "Luftkanäle") { return "Condotto"; }
                if (Categ == "Rohre") { return "Tubazione"; }
                if (Categ == "Leerrohr") { return "Tubi protettivi"; }
                if (Categ == "Kabeltrassenformteile") { return "Raccordi passerella"; }
                if (Categ == "Rohrformteile") { return "Raccordi tubazione"; }
                if (Categ == "Sanitärinstallationen") { return "Apparecchi idraulici"; }
                if (Categ == "Luftkanalformteile") { return "Raccordi condotto"; }
                if (Categ == "Luftdurchlässe") { return "Bocchettoni"; }
                if (Categ == "HLS-Bauteile") { return "Attrezzatura meccanica"; }
                if (Categ == "Leerrohrformteile") { return "Raccordi tubo protettivo"; }
                if (Categ == "Allgemeines Modell") { return "Modelli generici"; }
                if (Categ == "Möbelsysteme") { return "Sistemi di arredo"; }

                if (Categ == "Fassadenelemente") { return "Pannelli di facciata continua"; }
                if (Categ == "Fassadenpfosten") { return "Montanti della facciata continua"; }
                if (Categ == "Traufen") { return "Fasce"; }
                if (Categ == "Rinnen") { return "Grondaie"; }
                if (Categ == "Dachuntersichten") { return "Intradossi tetto"; }
                if (Categ == "Materialien") { return "Materiali"; }
                if (Categ == "Elektroinstallationen") { return "Apparecchi elettrici"; }
                if (Categ == "Datengeräte") { return "Dispositivi dati"; }
                if (Categ == "Notrufgeräte") { return "Dispositivi chiamata infermiera"; }
                if (Categ == "Kommunikationsgeräte") { return "Dispositivi di comunicazione"; }
                if (Categ == "Sicherheitsgeräte") { return "Dispositivi di sicurezza"; }
                if (Categ == "Brandmelder") { return "Dispositivi allarme incendio"; }
                if (Categ == "Elektrische Ausstattung") { return "Attrezzatura elettrica"; }
                if (Categ == "Leuchten") { return "Apparecchi per illuminazione"; }
                if (Categ == "Rohrzubehör") { return "Accessori per tubazioni"; }
                if (Categ == "Flexkanäle") { return "Condotto flessibile"; }
                if (Categ == "Sonderausstattung") { return "Attrezzature speciali"; }
                if (Categ == "Schreinerarbeiten") { return "Arredi fissi"; }
                if (Categ == "Bewehrung - Stabstahl") { return "Armatura strutturale"; }
                if (Categ == "Teile") { return "Stratigrafia"; }
                if (Categ == "Profilierte Wände") { return "Estrusioni muro"; }
                if (Categ == "Körper") { return "Massa"; }
                if (Categ == "Fugen") { return "Scanalature"; }
                if (Categ == "Sohlen") { return "Piattaforme"; }
                if (Categ == "Topografie") { return "Topografia"; }
                if (Categ == "MEP-Räume") { return "Vani"; }
                if (Categ == "Areas") { return "Aree"; }
                if (Categ == "Zonen") { return "Zone riscaldamento, ventilazione e aria condizionata"; }
                if (Categ == "Bewehrung - Verlegebereich Fläche") { return "Armatura su area strutturale"; }
                if (Categ == "Flexible Rohre") { return "Tubazioni flessibili"; }
                if (Categ == "Sprinkler") { return "Estintori"; }
                if (Categ == "Luftkanalzubehör") { return "Accessori per condotti"; }
                if (Categ == "Parkplatz") { return "Posti auto"; }
                if (Categ == "Grundstück") { return "Planimetria"; }
                if (Categ == "Modellgruppen") { return "Gruppi di modello"; }
                if (Categ == "Electrical Circuits") { return "Circuiti elettrici"; }
                if (Categ == "Wires") { return "Cavi"; }
                if (Categ == "Geländevolumenkörper") { return "Solido topografico"; }
                if (Categ == "Geländemodell") { return "Solido topografico"; }

            }

            // No match: the trimmed input is returned. An unlisted foreign name therefore reaches
            // callers untranslated, and an empty input stays "".
            return Categ;
        }
        /// <summary>
        /// Gives the Italian category label of an element. It picks a raw name from the element's
        /// runtime class, then calls Traduci with FlagLingua false so that every language table is
        /// tried. Openings are labelled "Aperture" directly, and sketch planes and sketches give
        /// "". A wall whose category is named "Pannelli di facciata continua" is counted as "Muri".
        /// Every other element uses its category name.
        /// </summary>
        public static string CalcCat(Element Elem)
        {
            string RipCategoria = "";
            string Tipo = "";

            // GetType().ToString() gives the full .NET class name, such as
            // "Autodesk.Revit.DB.Wall", and the comparisons below expect that exact text.
            Tipo = Elem.GetType().ToString();
            if (Tipo == "Autodesk.Revit.Elements.FamilyInstance")
            {
                RipCategoria = ((FamilyInstance)Elem).Category.Name.ToString();
            }

            if (Tipo == "Autodesk.Revit.DB.Opening")
            {
                RipCategoria = "Aperture";
            }
            else if (Tipo == "Autodesk.Revit.DB.SketchPlane")
            {
                RipCategoria = "";
            }
            else if (Tipo == "Autodesk.Revit.DB.Sketch")
            {
                RipCategoria = "";
            }
            else if (Tipo == "Autodesk.Revit.DB.Wall")
            {
                // Only the Italian name is checked here. A curtain panel category in another
                // language takes the else path, and Traduci then maps it to "Pannelli di facciata
                // continua" rather than "Muri".
                if (Elem.Category.Name == "Pannelli di facciata continua")
                {
                    RipCategoria = "Muri";
                }
                else
                {
                    RipCategoria = Elem.Category.Name.ToString();
                }
            }
            else
            {
                RipCategoria = Elem.Category.Name.ToString();
            }

            // Example: a floor in an English model has category "Floors", which Traduci turns into
            // "Solette". A sketch returns "" because Traduci passes an empty string through
            // unchanged.
            return Traduci(RipCategoria, false);
        }



        /// <summary>
        /// Loads the project's .rrf file into Dichiarazioni_Globali in three read passes: two short
        /// ones for the release and build stamp, and a full one for the header, TblEP, TblFrm and
        /// TblCmpt. It then upgrades old data, calls ScriviDatabase, offers to delete or rename old
        /// material schedules, and loads tag families whose shared parameters exist.
        /// ModuloChiamante "L" adds a lock probe before reading. Returns false for no file name, no
        /// .rrf file, a newer build or an invalid tariff. Otherwise it returns true, including when
        /// the first pass throws.
        /// </summary>
        public static bool LeggiDatabase_Revit(string ModuloChiamante)
        {
            bool Esito = false;

            bool FlagVer = true;
            bool FlagCategorieTitoli = true;
            bool FlagEsitoParziale = false;
            bool FlagAggiornamente = false;
            bool FlagPulisciFile = false;
            bool FlagForceBuildSbagliato = false;
            string RipRelease = "";

            Dichiarazioni_Globali.Flag_Associazione_A_Materiale_Esistente = false;

            // The price-list slots and all sync flags are cleared here because the
            // <Sincronizzazioni> block below only ever turns flags on. A file without that block
            // leaves them all off.
            Dichiarazioni_Globali.FileRec[1] = "";
            Dichiarazioni_Globali.FileRec[2] = "";
            Dichiarazioni_Globali.FileRec[3] = "";
            Dichiarazioni_Globali.FileRec[4] = "";
            Dichiarazioni_Globali.FileRec[5] = "";
            Dichiarazioni_Globali.Sincronizza_SuperCapitoli = false;
            Dichiarazioni_Globali.Sincronizza_Capitoli = false;
            Dichiarazioni_Globali.Sincronizza_SubCapitoli = false;
            Dichiarazioni_Globali.Sincronizza_IMDO = false;
            Dichiarazioni_Globali.Sincronizza_ISIC = false;
            Dichiarazioni_Globali.Sincronizza_IMAT = false;
            Dichiarazioni_Globali.Sincronizza_IATT = false;
            Dichiarazioni_Globali.Sincronizza_Analisi = false;

            Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi_Eseguiti = 0;

            #pragma warning disable CS0219 // La variabile viene assegnata ma il relativo valore non viene mai usato
            string Riga;
            #pragma warning restore CS0219 // La variabile viene assegnata ma il relativo valore non viene mai usato

            // This instance is used for its IsNumeric helper when material formula names are
            // resolved.
            RRD RRN = new RRD();
            long Importo;
            long Id;
            StreamReader Dati = null;
            Dichiarazioni_Globali.AvvisoUnitaMancanti = true;
            string Verifica = "";
            ICollection<ElementId> RipCollIdElementi = SelezioneAttiva;
            string conf = "";
          

            // Default municipality and province texts from the language table. The <Comune> and
            // <Provincia> lines overwrite them when present.
            Dichiarazioni_Globali.Comune = Kernel_Lingua.cl.Str(1602);
            Dichiarazioni_Globali.Provincia = Kernel_Lingua.cl.Str(1603);

            // An unsaved project has no file name, so no .rrf can sit beside it. The tables are
            // reset and false is returned.
            if (RRD.Revit.FileName.Length < 1)
            {
                RRD.AzzeraDbComputo();
                return Esito;
            }

            // The file name is normally the project path plus the project name plus ".rrf"; for
            // example, "dir\" and "Casa" give "dir\Casa.rrf". FilePath must already end with a
            // separator, because the parts are joined by plain concatenation. When
            // Workset_LeggiValori("P") returns true, the name stored in Workset_NomeFileRrf is
            // used instead.
            string FileNameRrf = RRD.Revit.FilePath + RRD.Revit.FileName + ".rrf";
            if (Dichiarazioni_Globali.Workset_LeggiValori("P"))
            {
                FileNameRrf = Dichiarazioni_Globali.Workset_NomeFileRrf;
            }
            else
            {
                FileNameRrf = RRD.Revit.FilePath + RRD.Revit.FileName + ".rrf";
            }

            if (System.IO.File.Exists(FileNameRrf) == false)
            {
                RRD.AzzeraDbComputo();
                return Esito;
            }

            bool FlagCopiaBackup = false;
            int RipBuild = 0;

   

            // Lock probe for the "L" caller: opening and closing the file checks that it can be
            // read. On failure the code waits with RRD.Pausa(2), calls ScriviDatabase("Riprova")
            // and tries again. The counter allows six silent retries, for values 0 to 5, before
            // the Retry/Cancel prompts appear. Cancelling both prompts ends the loop, and reading
            // then goes ahead; a file that is still locked makes the first pass fail.
            if (ModuloChiamante == "L")
            {
                if (System.IO.File.Exists(FileNameRrf))
                {
                    int MaxTentativiLettura = 0;
                    bool RiprovaLettura = true;
                    while (RiprovaLettura)
                    {
                        RiprovaLettura = false;
                        try
                        {
                            StreamReader TestDati = System.IO.File.OpenText(FileNameRrf);
                            TestDati.Close();
                            TestDati.Dispose();
                        }
                        catch (Exception TestEr)
                        {
                            // DoEvents lets the interface repaint and handle messages between
                            // attempts, because this loop and its message boxes run on the UI
                            // thread.
                            System.Windows.Forms.Application.DoEvents();

                            if (MaxTentativiLettura <= 5)
                            {
                                RRD.Pausa(2);
                                MaxTentativiLettura++;
                                
                                Dichiarazioni_Globali.ScriviDatabase("Riprova");
                                System.Windows.Forms.Application.DoEvents();

                                RiprovaLettura = true;
                            }
                            else if (System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(233) + " (Read) " + Environment.NewLine + Environment.NewLine + TestEr.Message.ToString() + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(234) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(235),
                                                Kernel_Lingua.cl.Str(101),
                                                System.Windows.Forms.MessageBoxButtons.RetryCancel,
                                                System.Windows.Forms.MessageBoxIcon.Question,
                                                System.Windows.Forms.MessageBoxDefaultButton.Button1) == DialogResult.Retry)
                            {
                                Dichiarazioni_Globali.ScriviDatabase("Riprova");
                                System.Windows.Forms.Application.DoEvents();
                                RiprovaLettura = true;
                            }
                            else
                            {
                                if (System.Windows.Forms.MessageBox.Show("!! Attenzione !!" + "\n\n" + "Si è scelto di non riprovare nella scrittura del file:" + "\n\n" + TestEr.Message.ToString() +
                                                                        "\n\nSi consiglia di voler riprovare perché diversamente i dati presenti nel file potrebbero andare DEFINITIVAMENTE PERSI.",
                                                Kernel_Lingua.cl.Str(101),
                                                System.Windows.Forms.MessageBoxButtons.RetryCancel,
                                                System.Windows.Forms.MessageBoxIcon.Question,
                                                System.Windows.Forms.MessageBoxDefaultButton.Button1) == DialogResult.Retry)
                                {
                                    Dichiarazioni_Globali.ScriviDatabase("Riprova");
                                    System.Windows.Forms.Application.DoEvents();
                                    RiprovaLettura = true;
                                }
                            }
                        }
                    }
                }
            }

#pragma warning disable CS0168 // La variabile 'ex' viene dichiarata ma non viene mai usata
            // The formula and measurement tables are allocated fresh with 10000 and 100000 slots.
            // Each entry is stored at the slot given by its <i> value, so an index at or above the
            // size throws. MaxEP, MaxFrm and MaxCmpt track the highest index read and bound the
            // later scans. TblEP is not allocated in this method.
            Dichiarazioni_Globali.TblFrm = new RecFormula[10000];
            Dichiarazioni_Globali.TblCmpt = new RecCmpt[100000];
            Dichiarazioni_Globali.MaxEP = 0;
            Dichiarazioni_Globali.MaxFrm = 0;
            Dichiarazioni_Globali.MaxCmpt = 0;
            RRD.AzzeraDbComputo();

            // First pass: picks up <Release> and the <Build> stamp, stopping at the build line.
            // Any exception returns FlagVer, which is still true at this point, after the tables
            // have already been reset.
            try
            {
                if (System.IO.File.Exists(FileNameRrf))
                {
                    Dati = System.IO.File.OpenText(FileNameRrf);

                    while ((Riga = Dati.ReadLine()) != null)
                    {
                        if (Riga != null)
                        {
                            // The release is only seen if its line comes before the build line,
                            // since this pass stops there.
                            if (Riga.Contains("<Release>"))
                            {
                                RipRelease = Dichiarazioni_Globali.TrovaInXml("Release", Riga);

                            }
                            if (Riga.Contains("<Build>"))
                            {
                                // Substring(7, 8) expects the line to start with "<Build>" (7
                                // characters) followed by eight digits. For example,
                                // "<Build>12345678</Build>" gives 12345678. Any other layout
                                // shifts the slice, and a conversion error returns through the
                                // catch.
                                RipBuild = Convert.ToInt32(Riga.Substring(7, 8));
                                // A build below this threshold marks the file for a one-time
                                // backup copy before it is written again.
                                if (RipBuild < Convert.ToInt32("20230124"))
                                {
                                    //preparo il backup prima dei salvataggi successivi
                                    FlagForceBuildSbagliato = true;                                    
                                }
                                break;
                            }
                        }

                    }
                    //#Chiudo il file dati                           
                    Dati.Close();
                    Dati.Dispose();
                    Dati = null;
                }
            }
            catch
            {
                return FlagVer;
            }

            // Second pass over the same build line, without a try. It is only reached after the
            // first pass has parsed that line successfully. A build below the second threshold
            // sets FlagAggiornamente, which triggers the upgrade steps and the "Q" write further
            // down.
            RipBuild = 0;
            if (System.IO.File.Exists(FileNameRrf))
            {
                Dati = System.IO.File.OpenText(FileNameRrf);

                while ((Riga = Dati.ReadLine()) != null)
                {
                    if (Riga != null)
                    {
                        if (Riga.Contains("<Build>"))
                        {
                            RipBuild = Convert.ToInt32(Riga.Substring(7, 8));

                            if (RipBuild > Convert.ToInt32("20220610"))
                            {
                                FlagPulisciFile = false;
                            }
                            if (RipBuild < Convert.ToInt32("20230111"))
                            {
                                FlagAggiornamente = true;
                            }
                            
                            break;
                        }
                    }
                }
                //#Chiudo il file dati                           

                Dati.Close();
                Dati.Dispose();
                Dati = null;
            }


            // A build above the one this code supports means a newer file format. The user is
            // told, Application.Exit is requested, and false is returned without reading the data.
            if (RipBuild > Convert.ToInt32("20250831"))
            {
                System.Windows.Forms.MessageBox.Show("Attenzione!!" + "\n\nAttualmente si sta utilizzando Computi in Cloud rel. " + BIM.IO_BIM.VerProdotto + "(Build: " + "20250831" + ")" +
                                                     "\n\nLa struttura e la formattazione del file del database di questo progetto:" + 
                                                     "\n\n" + FileNameRrf + "\n\nè stata generata e salvata da una versione dell'applicazione più recente (Build : " + RipBuild + ") e non è utilizzabile con questa versione più datata di Computi in Cloud." +
                                                     "\n\nVogliate gentilmente aggiornare ed allineare anche questa versione a quella utilizzata per gestire questo progetto in questa postazione." +
                                                     "\n\nNon è possibile proseguire nella gestione di questo progetto aperto in questo istante." +
                                                     "\n\nPer ulteriori informazioni ed assistenza potrete contattare SolraDex " + BIM.IO_BIM.Rif_Tel + " oppure scrivere a " + BIM.IO_BIM.Indirizzo_E_Mail,
                                                     Kernel_Lingua.cl.Str(100),
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Error);

                Application.Exit();
                return false;
                
            }


            // Makes a backup copy named "<rrf path> - Backup - <build>", only once. An existing
            // backup with that name is not replaced, and a copy failure is ignored. Example: build
            // 12345678 of "dir\Casa.rrf" gives "dir\Casa.rrf - Backup - 12345678".
            if (FlagForceBuildSbagliato)
            {                 
                string BackupFileName = FileNameRrf + " - Backup - " + RipBuild;
                if (!System.IO.File.Exists(BackupFileName))
                {
                    try
                    {
                        System.IO.File.Copy(FileNameRrf, BackupFileName, true);
                        FlagCopiaBackup = true;
                    }
                    catch
                    {
                    }
                }
            }

            string conttesto = "";
            string conttextine = "";
            string conttesti = "";
            string conttesti2 = "";
            string contbons = "";

            // The cloud codes are cleared so that a file without a <Cloud> block does not keep the
            // codes of the previously loaded project.
            BIM.IO_BIM.Codice_Progetto = "";
            BIM.IO_BIM.Codice_Preventivo = "";

            // Main pass. Each outer line is prefixed with two spaces, so a tag at column 0 is
            // found at index 2 and the "> 0" tests work; without the prefix IndexOf would return 0
            // and the test would fail. Lines read inside the section loops are not prefixed, so
            // their closing-tag checks use "< 0" or "!= 0" instead.
            Dati = System.IO.File.OpenText(FileNameRrf);
            while ((Riga = Dati.ReadLine()) != null)
            {
                Riga = "  " + Riga;

                // Each header tag is looked for on every outer line, so the order of the header
                // lines in the file does not matter. A tag that appears twice keeps its last
                // value.
                if (Riga.IndexOf("<NomeComputo>", 0) > 0)
                {
                    Dichiarazioni_Globali.NomeComputo = Dichiarazioni_Globali.TrovaInXml("NomeComputo", Riga);
                }

                if (Riga.IndexOf("<Operatore>", 0) > 0)
                {
                    Dichiarazioni_Globali.Operatore = Dichiarazioni_Globali.TrovaInXml("Operatore", Riga);
                }

                if (Riga.IndexOf("<Comune>", 0) > 0)
                {
                    Dichiarazioni_Globali.Comune = Dichiarazioni_Globali.TrovaInXml("Comune", Riga);
                }

                if (Riga.IndexOf("<Provincia>", 0) > 0)
                {
                    Dichiarazioni_Globali.Provincia = Dichiarazioni_Globali.TrovaInXml("Provincia", Riga);
                }

                if (Riga.IndexOf("<Oggetto>", 0) > 0)
                {
                    Dichiarazioni_Globali.Oggetto = Dichiarazioni_Globali.TrovaInXml("Oggetto", Riga);
                }
                if (Riga.IndexOf("<Committente>", 0) > 0)
                {
                    Dichiarazioni_Globali.Committente = Dichiarazioni_Globali.TrovaInXml("Committente", Riga);
                }
                if (Riga.IndexOf("<ParteOpera>", 0) > 0)
                {
                    Dichiarazioni_Globali.ParteOpera = Dichiarazioni_Globali.TrovaInXml("ParteOpera", Riga);
                }
                if (Riga.IndexOf("<Impresa>", 0) > 0)
                {
                    Dichiarazioni_Globali.Impresa = Dichiarazioni_Globali.TrovaInXml("Impresa", Riga);
                }

                // Every line inside <Cloud> reassigns both codes and the three grouping defaults,
                // so the values kept are those from the last line before </Cloud>. The grouping
                // defaults are read only from a line that contains "Raggruppatore 1", and they are
                // blanked on any other line.
                if (Riga.IndexOf("<Cloud>", 0) > 0)
                {
                    while ((Riga = Dati.ReadLine()) != null && Riga.IndexOf("</Cloud>", 0) < 0)
                    {
                        BIM.IO_BIM.Codice_Progetto = Dichiarazioni_Globali.TrovaInXml("Codice Progetto", Riga);
                        BIM.IO_BIM.Codice_Preventivo = Dichiarazioni_Globali.TrovaInXml("Codice Preventivo", Riga);

                        BIM.IO_BIM.Default_Raggruppatore_1 = "";
                        BIM.IO_BIM.Default_Raggruppatore_2 = "";
                        BIM.IO_BIM.Default_Raggruppatore_3 = "";
                        if (Riga.IndexOf("Raggruppatore 1") > -1)
                        {
                            BIM.IO_BIM.Default_Raggruppatore_1 = Dichiarazioni_Globali.TrovaInXml("Raggruppatore 1", Riga);
                            BIM.IO_BIM.Default_Raggruppatore_2 = Dichiarazioni_Globali.TrovaInXml("Raggruppatore 2", Riga);
                            BIM.IO_BIM.Default_Raggruppatore_3 = Dichiarazioni_Globali.TrovaInXml("Raggruppatore 3", Riga);
                        }
                    }
                    // Reaching the end of file inside a block ends the main loop, because the next
                    // IndexOf would otherwise be called on null.
                    if (Riga == null) { break; }
                }

                // Price-list slots 1 to 5 are reassigned on every line of the block. Each sync
                // flag is only ever turned on, by a line where its value is "1", and never turned
                // back off.
                if (Riga.IndexOf("<Sincronizzazioni>", 0) > 0)
                {
                    while ((Riga = Dati.ReadLine()) != null && Riga.IndexOf("</Sincronizzazioni>", 0) < 0)
                    {                        
                        Dichiarazioni_Globali.FileRec[1] = Dichiarazioni_Globali.TrovaInXml("Listino_1", Riga);
                        Dichiarazioni_Globali.FileRec[2] = Dichiarazioni_Globali.TrovaInXml("Listino_2", Riga);
                        Dichiarazioni_Globali.FileRec[3] = Dichiarazioni_Globali.TrovaInXml("Listino_3", Riga);
                        Dichiarazioni_Globali.FileRec[4] = Dichiarazioni_Globali.TrovaInXml("Listino_4", Riga);
                        Dichiarazioni_Globali.FileRec[5] = Dichiarazioni_Globali.TrovaInXml("Listino_5", Riga);
                        if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_SuperCapitoli", Riga) == "1")
                        {
                            Dichiarazioni_Globali.Sincronizza_SuperCapitoli = true;
                        }
                        if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_Capitoli", Riga) == "1")
                        {
                            Dichiarazioni_Globali.Sincronizza_Capitoli = true;
                        }
                        if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_SubCapitoli", Riga) == "1")
                        {
                            Dichiarazioni_Globali.Sincronizza_SubCapitoli = true;
                        }
                        if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_IMDO", Riga) == "1")
                        {
                            Dichiarazioni_Globali.Sincronizza_IMDO = true;
                        }
                        if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_ISIC", Riga) == "1")
                        {
                            Dichiarazioni_Globali.Sincronizza_ISIC = true;
                        }
                        if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_IMAT", Riga) == "1")
                        {
                            Dichiarazioni_Globali.Sincronizza_IMAT = true;
                        }
                        if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_IATT", Riga) == "1")
                        {
                            Dichiarazioni_Globali.Sincronizza_IATT = true;
                        }
                        if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_Analisi", Riga) == "1")
                        {
                            Dichiarazioni_Globali.Sincronizza_Analisi = true;
                        }
                    }
                    if (Riga == null) { break; }
                }

                if (Riga.IndexOf("<Backup>", 0) > 0)
                {
                    while ((Riga = Dati.ReadLine()) != null && Riga.IndexOf("</Backup>", 0) < 0)
                    {
                        // The save counter is converted on every line of the block, so the last
                        // line before </Backup> decides it. A value that is not an integer throws
                        // out of the method.
                        Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi_Eseguiti = Convert.ToInt32 ( Dichiarazioni_Globali.TrovaInXml("ProgressivoSalvataggiEseguiti", Riga));
                    }
                    if (Riga == null) { break; }
                }


                // User-chosen parameter names for IFC, rooms and spaces. As in the other blocks,
                // the last line before the closing tag sets the value.
                if (Riga.IndexOf("<IFC>", 0) > 0)
                {
                    while ((Riga = Dati.ReadLine()) != null && Riga.IndexOf("</IFC>", 0) < 0)
                    {
                        Dichiarazioni_Globali.Parametro_IFC_Utente = Dichiarazioni_Globali.TrovaInXml("PsetUtente", Riga);
                    }
                    if (Riga == null) { break; }
                }

                if (Riga.IndexOf("<Locali>", 0) > 0)
                {
                    while ((Riga = Dati.ReadLine()) != null && Riga.IndexOf("</Locali>", 0) < 0)
                    {
                        Dichiarazioni_Globali.Parametro_Locale_Utente = Dichiarazioni_Globali.TrovaInXml("ParametroLocaleUtente", Riga);
                    }
                    if (Riga == null) { break; }
                }

                // This check runs on every outer line, not only after <Locali>. A blank room
                // parameter name takes the default at once, and a <Locali> block read later
                // replaces it.
                if (Dichiarazioni_Globali.Parametro_Locale_Utente.Trim() == "")
                {
                    Dichiarazioni_Globali.Parametro_Locale_Utente = Dichiarazioni_Globali.Parametro_Locale_Default;
                }

                if (Riga.IndexOf("<Vani>", 0) > 0)
                {
                    while ((Riga = Dati.ReadLine()) != null && Riga.IndexOf("</Vani>", 0) < 0)
                    {
                        Dichiarazioni_Globali.Parametro_Vano_Utente = Dichiarazioni_Globali.TrovaInXml("ParametroVanoUtente", Riga);
                    }
                    if (Riga == null) { break; }
                }

                // Same rule for spaces: a blank name takes Parametro_Vano_Default until a <Vani>
                // block sets one.
                if (Dichiarazioni_Globali.Parametro_Vano_Utente.Trim() == "")
                {
                    Dichiarazioni_Globali.Parametro_Vano_Utente = Dichiarazioni_Globali.Parametro_Vano_Default;
                }

                // Price-list entries. An entry can span several lines, so lines are joined with
                // CarattereACapo until one contains </FileNameDocumento> or the file ends, and the
                // joined text is parsed as one entry. Line breaks inside descriptions are kept as
                // CarattereACapo and turned back into Environment.NewLine below.
                if (Riga.IndexOf("<TblEP>", 0) > 0)
                {
                    while ((Riga = Dati.ReadLine()) != null && Riga.IndexOf("</TblEP>", 0) < 0)
                    {
                        while (Riga.IndexOf("</FileNameDocumento>", 0) == -1 && !Dati.EndOfStream)
                        {
                            Riga = Riga + Dichiarazioni_Globali.CarattereACapo + Dati.ReadLine();
                        }
                        // A complete entry contains both <i> and </FileNameDocumento>. <i> is its
                        // slot in TblEP, and MaxEP keeps the highest slot seen.
                        if (Riga.IndexOf("<i>", 0) > -1 && Riga.IndexOf("</FileNameDocumento>", 0) > -1)
                        {
                            Importo = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("i", Riga));
                            if (Dichiarazioni_Globali.MaxEP < Importo)
                            {
                                Dichiarazioni_Globali.MaxEP = Importo;
                            }
                            Dichiarazioni_Globali.TblEP[Importo].IdEP = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdEP", Riga));
                            Dichiarazioni_Globali.TblEP[Importo].Tariffa = Dichiarazioni_Globali.TrovaInXml("Tariffa", Riga);                                                    
                            // The flag is reset for every entry, so after the loop it reflects
                            // only the last entry checked.
                            Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile = false;
                            // A tariff is accepted if it contains " | " or passes
                            // VerificaDetrazione. The first failure shows the invalid-file
                            // message, and later ones only keep FlagVer false, which makes the
                            // method return false.
                            if (Dichiarazioni_Globali.TblEP[Importo].Tariffa.IndexOf(" | ") == -1 && Dichiarazioni_Globali.VerificaDetrazione(Dichiarazioni_Globali.TblEP[Importo].Tariffa) == false)
                            {
                                if (FlagVer == true)
                                {
                                    System.Windows.Forms.MessageBox.Show("Attenzione!" + "\n\nIl file contenente le misurazioni (rrf):" + "\n\n" + FileNameRrf + "\n\nnon è valido è corrotto oppure è stato gestito da applicazioni di terze parti non compatibili con Computi in Cloud!" + "\n\nNON E' POSSIBILE PROSEGUIRE IN QUESTO ISTANTE!",
                                        Kernel_Lingua.cl.Str(100),
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Error);
                                }
                                FlagVer = false;
                                Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile = true;
                            }
                            conttesto = Dichiarazioni_Globali.TrovaInXml("DesRidotta", Riga).Trim();
                            conttesto = conttesto.Replace(Dichiarazioni_Globali.CarattereACapo, Environment.NewLine);
                            Dichiarazioni_Globali.TblEP[Importo].DesSintetica = conttesto;

                            conttextine = Dichiarazioni_Globali.TrovaInXml("DesBreve", Riga).Trim();
                            conttextine = conttextine.Replace(Dichiarazioni_Globali.CarattereACapo, Environment.NewLine);
                            Dichiarazioni_Globali.TblEP[Importo].DesBreve = conttextine;

                            conttesti = Dichiarazioni_Globali.TrovaInXml("DesEstesa", Riga).Trim();
                            conttesti = conttesti.Replace(Dichiarazioni_Globali.CarattereACapo, Environment.NewLine);
                            Dichiarazioni_Globali.TblEP[Importo].DesEstesa = conttesti;
                            try
                            {
                                // When the short description is present, a long or brief
                                // description that is empty or the literal "0" takes the short
                                // description's text. Example: DesSintetica "Tramezzo" with
                                // DesBreve "0" gives DesBreve "Tramezzo".
                                if (Dichiarazioni_Globali.TblEP[Importo].DesSintetica != "")
                                {
                                    if (Dichiarazioni_Globali.TblEP[Importo].DesEstesa == "0")
                                    {
                                        Dichiarazioni_Globali.TblEP[Importo].DesEstesa = Dichiarazioni_Globali.TblEP[Importo].DesSintetica;
                                    }
                                    if (Dichiarazioni_Globali.TblEP[Importo].DesBreve == "0")
                                    {
                                        Dichiarazioni_Globali.TblEP[Importo].DesBreve = Dichiarazioni_Globali.TblEP[Importo].DesSintetica;
                                    }
                                    if (Dichiarazioni_Globali.TblEP[Importo].DesEstesa == "")
                                    {
                                        Dichiarazioni_Globali.TblEP[Importo].DesEstesa = Dichiarazioni_Globali.TblEP[Importo].DesSintetica;

                                    }
                                    if (Dichiarazioni_Globali.TblEP[Importo].DesBreve == "")
                                    {
                                        Dichiarazioni_Globali.TblEP[Importo].DesBreve = Dichiarazioni_Globali.TblEP[Importo].DesSintetica;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            Dichiarazioni_Globali.TblEP[Importo].UnMisura = Dichiarazioni_Globali.TrovaInXml("UnMisura", Riga);
                            Dichiarazioni_Globali.TblEP[Importo].Prezzo1 = Dichiarazioni_Globali.TrovaInXml("Prezzo1", Riga);                           
                            Dichiarazioni_Globali.TblEP[Importo].TipoFormato = Dichiarazioni_Globali.TrovaInXml("TipoFormato", Riga);
                            Dichiarazioni_Globali.TblEP[Importo].Versione = Dichiarazioni_Globali.TrovaInXml("Versione", Riga);
                            Dichiarazioni_Globali.TblEP[Importo].FileNameDocumento = Dichiarazioni_Globali.TrovaInXml("FileNameDocumento", Riga);
                        }
                        else
                        {
                            // Incomplete entry: if both i and IdEP are positive, it is still
                            // stored and the user is shown its fields with Str(400). Otherwise
                            // only a warning naming the file is shown.
                            Importo = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("i", Riga));
                            Id = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdEP", Riga));
                            if (Importo > 0 && Id > 0)
                            {
                                if (Dichiarazioni_Globali.MaxEP < Importo)
                                {
                                    Dichiarazioni_Globali.MaxEP = Importo;
                                }

                                Dichiarazioni_Globali.TblEP[Importo].IdEP = Id;
                                Dichiarazioni_Globali.TblEP[Importo].Tariffa = Dichiarazioni_Globali.TrovaInXml("Tariffa", Riga);
                                Dichiarazioni_Globali.TblEP[Importo].DesSintetica = Dichiarazioni_Globali.TrovaInXml("DesRidotta", Riga);
                                Dichiarazioni_Globali.TblEP[Importo].DesBreve = Dichiarazioni_Globali.TrovaInXml("DesBreve", Riga);
                                Dichiarazioni_Globali.TblEP[Importo].DesEstesa = Dichiarazioni_Globali.TrovaInXml("DesEstesa", Riga);
                                Dichiarazioni_Globali.TblEP[Importo].UnMisura = Dichiarazioni_Globali.TrovaInXml("UnMisura", Riga);
                                Dichiarazioni_Globali.TblEP[Importo].Prezzo1 = Dichiarazioni_Globali.TrovaInXml("Prezzo1", Riga);
                                Dichiarazioni_Globali.TblEP[Importo].TipoFormato = Dichiarazioni_Globali.TrovaInXml("TipoFormato", Riga);
                                Dichiarazioni_Globali.TblEP[Importo].Versione = Dichiarazioni_Globali.TrovaInXml("Versione", Riga);
                                Dichiarazioni_Globali.TblEP[Importo].FileNameDocumento = Dichiarazioni_Globali.TrovaInXml("FileNameDocumento", Riga);
                                Verifica = Kernel_Lingua.cl.Str(424) + Environment.NewLine;
                                Verifica = Verifica + FileNameRrf;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(394) + Environment.NewLine;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(395) + Id.ToString();
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(396) + Dichiarazioni_Globali.TblEP[Importo].Tariffa;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(397) + Dichiarazioni_Globali.TblEP[Importo].DesSintetica;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(398) + Dichiarazioni_Globali.TblEP[Importo].UnMisura;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(399) + Dichiarazioni_Globali.TblEP[Importo].Prezzo1;
                                Verifica = Verifica + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(400);
                                System.Windows.Forms.MessageBox.Show(Verifica,
                                                                Kernel_Lingua.cl.Str(100),
                                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                                System.Windows.Forms.MessageBoxIcon.Information);
                            }
                            else
                            {
                                Verifica = Kernel_Lingua.cl.Str(425) + Environment.NewLine;
                                Verifica = Verifica + FileNameRrf;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(417) + Environment.NewLine;
                                Verifica = Verifica + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(400);
                                System.Windows.Forms.MessageBox.Show(Verifica,
                                                                Kernel_Lingua.cl.Str(100),
                                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                                System.Windows.Forms.MessageBoxIcon.Information);
                            }
                        }
                    }
                    // After the block, Str(281) is shown when the file ended inside it, or when
                    // the closing tag is not at column 0. Indentation before </TblEP> therefore
                    // triggers the message too.
                    if (Riga == null || Riga.IndexOf("</TblEP>", 0) != 0)
                    {
                        System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(281),
                                                        Kernel_Lingua.cl.Str(100),
                                                        System.Windows.Forms.MessageBoxButtons.OK,
                                                        System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    if (Riga == null) { break; }
                }

                // Importo is reset before the formula block. It then holds the slot of the entry
                // being parsed, which the checks after each entry use.
                Importo = 0;
                // Formula entries are single lines that hold both <i> and </TipoEntita>. <i> is
                // the slot in TblFrm, and MaxFrm tracks the largest slot.
                if (Riga.IndexOf("<TblFrm>", 0) > 0)
                {
                    while ((Riga = Dati.ReadLine()) != null && Riga.IndexOf("</TblFrm>", 0) < 0)
                    {
                        if (Riga.IndexOf("<i>", 0) > -1 && Riga.IndexOf("</TipoEntita>", 0) > -1)
                        {
                            Importo = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("i", Riga));
                            if (Dichiarazioni_Globali.MaxFrm < Importo)
                            {
                                Dichiarazioni_Globali.MaxFrm = Importo;
                            }
                            Dichiarazioni_Globali.TblFrm[Importo].IdFrm = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdFrm", Riga));
                            Dichiarazioni_Globali.TblFrm[Importo].IdEP = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdEP", Riga));
                            Dichiarazioni_Globali.TblFrm[Importo].NomeFrm = Dichiarazioni_Globali.TrovaInXml("NomeFrm", Riga);
                            Dichiarazioni_Globali.TblFrm[Importo].Commento = Dichiarazioni_Globali.TrovaInXml("Commento", Riga);
                            conttesti2 = Dichiarazioni_Globali.TrovaInXml("Descrizione", Riga).Trim();
                            conttesti2 = conttesti2.Replace(Dichiarazioni_Globali.CarattereACapo, Environment.NewLine);
                            Dichiarazioni_Globali.TblFrm[Importo].Descrizione = conttesti2;

                            contbons = Dichiarazioni_Globali.TrovaInXml("Intestazione", Riga).Trim();
                            contbons = contbons.Replace(Dichiarazioni_Globali.CarattereACapo, Environment.NewLine);
                            Dichiarazioni_Globali.TblFrm[Importo].Intestazione = contbons;

                            Dichiarazioni_Globali.TblFrm[Importo].TipoLavoro = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("TipoLavoro", Riga));
                            Dichiarazioni_Globali.TblFrm[Importo].PartiUguali = Dichiarazioni_Globali.TrovaInXml("PartiUguali", Riga);
                            Dichiarazioni_Globali.TblFrm[Importo].Lunghezza = Dichiarazioni_Globali.TrovaInXml("Lunghezza", Riga);
                            Dichiarazioni_Globali.TblFrm[Importo].Condizioni = "";
                            Dichiarazioni_Globali.TblFrm[Importo].Condizioni = Dichiarazioni_Globali.TrovaInXml("Condizioni", Riga);

                            Dichiarazioni_Globali.TblFrm[Importo].Larghezza = Dichiarazioni_Globali.TrovaInXml("Larghezza", Riga);
                            Dichiarazioni_Globali.TblFrm[Importo].HPeso = Dichiarazioni_Globali.TrovaInXml("HPeso", Riga);
                            // Booleans that cannot be parsed default to false for FlagNeg and
                            // Multiriga, but to true for Detrazione_Strato.
                            try
                            {
                                Dichiarazioni_Globali.TblFrm[Importo].FlagNeg = Convert.ToBoolean(Dichiarazioni_Globali.TrovaInXml("FlagNeg", Riga));
                            }
                            catch
                            {
                                Dichiarazioni_Globali.TblFrm[Importo].FlagNeg = false;
                            }
                            try
                            {
                                Dichiarazioni_Globali.TblFrm[Importo].Multiriga = Convert.ToBoolean(Dichiarazioni_Globali.TrovaInXml("Multiriga", Riga));
                            }
                            catch
                            {
                                Dichiarazioni_Globali.TblFrm[Importo].Multiriga = false;
                            }
                            Dichiarazioni_Globali.TblFrm[Importo].TipoEntita = Dichiarazioni_Globali.TrovaInXml("TipoEntita", Riga);
                            if (Dichiarazioni_Globali.TblFrm[Importo].TipoEntita.Trim().ToLower() == "tutti")
                            {
                                FlagCategorieTitoli = true;
                            }
                            Dichiarazioni_Globali.TblFrm[Importo].Fase = Dichiarazioni_Globali.TrovaInXml("Fase", Riga);
                            // A phase of "0" is stored as "C".
                            if (Dichiarazioni_Globali.TblFrm[Importo].Fase == "0")
                            {
                                Dichiarazioni_Globali.TblFrm[Importo].Fase = "C";
                            }

                            try
                            {
                                Dichiarazioni_Globali.TblFrm[Importo].Detrazione_Strato = Convert.ToBoolean(Dichiarazioni_Globali.TrovaInXml("Detrazione_Strato", Riga));
                            }
                            catch
                            {
                                Dichiarazioni_Globali.TblFrm[Importo].Detrazione_Strato = true;
                            }
                            // Layer deduction stays on only for formulas of type "MURI" in any
                            // case, unless the material-prefix check below turns it back on.
                            if(Dichiarazioni_Globali.TblFrm[Importo].TipoEntita.ToUpper() != "MURI")
                            {
                                Dichiarazioni_Globali.TblFrm[Importo].Detrazione_Strato = false;
                            }

                            // Names that start with Confronto_Ep_Strati (exact case) and are
                            // longer than it belong to materials: the type becomes "Materiali",
                            // layer deduction is on, and the global association flag is raised.
                            // For files below the upgrade threshold, " (Global)" is appended when
                            // missing and a "Vernice" comment is cleared. FlagEsitoParziale then
                            // requests the extra write and notice at the end. Example: prefix +
                            // "Intonaco" becomes prefix + "Intonaco (Global)".
                            Verifica = Dichiarazioni_Globali.TblFrm[Importo].NomeFrm.Trim();
                            if (Verifica != ""
                                 && Verifica.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length)
                            {
                                Verifica = Verifica.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length);
                                if (Verifica == Kernel_Lingua.cl.Confronto_Ep_Strati)
                                {
                                    Dichiarazioni_Globali.TblFrm[Importo].TipoEntita = "Materiali";
                                    Dichiarazioni_Globali.Flag_Associazione_A_Materiale_Esistente = true;
                                    Dichiarazioni_Globali.TblFrm[Importo].Detrazione_Strato = true;
                                    if (FlagAggiornamente == true)
                                    {
                                        if (Dichiarazioni_Globali.TblFrm[Importo].Commento.Trim() != "Vernice")
                                        {
                                            if (Dichiarazioni_Globali.TblFrm[Importo].NomeFrm.Contains("(Global)") == false)
                                            {
                                                Dichiarazioni_Globali.TblFrm[Importo].NomeFrm = Dichiarazioni_Globali.TblFrm[Importo].NomeFrm.Trim() + " " + "(Global)";
                                            }
                                        }
                                        else
                                        {
                                            Dichiarazioni_Globali.TblFrm[Importo].Commento = "";
                                            if (Dichiarazioni_Globali.TblFrm[Importo].NomeFrm.Contains("(Global)") == false)
                                            {
                                                Dichiarazioni_Globali.TblFrm[Importo].NomeFrm = Dichiarazioni_Globali.TblFrm[Importo].NomeFrm.Trim() + " " + "(Global)";
                                            }
                                        }
                                        FlagEsitoParziale = true;
                                    }
                                }
                            }

                            try
                            {
                                // Converts conditions written inline in the formula name into the
                                // Condizioni XML, and only while FlagPulisciFile is true. "$$p$"
                                // opens a numeric test (parameter, Min=, Max=), and "$$t$" opens a
                                // text test (parameter, then == or != and a value). A name with
                                // "$$p$" that also contains "t$" is treated as "Mista".
                                if (FlagPulisciFile == true)
                                {
                                    Verifica = Dichiarazioni_Globali.TblFrm[Importo].NomeFrm.Trim();
                                    if (Verifica.Contains("$$p$") == true || Verifica.Contains("$$t$") == true)
                                    {
                                        string Tipo = "";
                                        string Rip_Np = "";
                                        string Rip_Vp = "";
                                        string Rip_Nt = "";
                                        string Rip_Vt = "";
                                        string Rip_VpMax = "";
                                        string Rip_VpMin = "";
                                        int Np = Verifica.IndexOf("$$p$");
                                        int Nt = Verifica.IndexOf("$$t$");
                                        bool FlagOpAcq = false;
                                        if (Verifica.IndexOf("$$t$") > -1)
                                        {
                                            Tipo = "AlfaNumerica";
                                        }
                                        if (Verifica.IndexOf("$$p$") > -1)
                                        {
                                            Tipo = "Numerica";
                                            if (Verifica.IndexOf("t$") > -1)
                                            {
                                                Tipo = "Mista";
                                            }
                                        }

                                        if (Tipo == "Mista")
                                        {
                                            // The parameter name is the text after "$$p$" up to
                                            // "t$". VpMin is the text after "Min=" up to one
                                            // character before the next "-". VpMax is the text
                                            // after "Max=" up to the next "$", with any == or !=
                                            // tail removed. A missing marker makes Substring
                                            // throw, which lands in the catch below.
                                            Rip_Np = Verifica.Substring(Verifica.IndexOf("$$p$") + 4);
                                            Rip_Np = Rip_Np.Substring(0, Rip_Np.IndexOf("t$")).Trim();

                                            Rip_VpMin = Verifica.Substring(Verifica.IndexOf("Min=") + 4).Trim();
                                            Rip_VpMin = Rip_VpMin.Substring(0, Rip_VpMin.IndexOf("-") - 1).Trim();

                                            Rip_VpMax = Verifica.Substring(Verifica.IndexOf("Max=") + 4).Trim();
                                            Rip_VpMax = Rip_VpMax.Substring(0, Rip_VpMax.IndexOf("$")).Trim();
                                            if (Rip_VpMax.IndexOf("==") > -1)
                                            {
                                                Rip_VpMax = Rip_VpMax.Substring(0, Rip_VpMax.IndexOf("==")).Trim();
                                            }
                                            if (Rip_VpMax.IndexOf("!=") > -1)
                                            {
                                                Rip_VpMax = Rip_VpMax.Substring(0, Rip_VpMax.IndexOf("!=")).Trim();
                                            }

                                            Rip_Nt = Verifica.Substring(Verifica.IndexOf("t$") + 2);
                                            Rip_Nt = Rip_Nt.Substring(0, Rip_Nt.IndexOf("$")).Trim();

                                            // When both == and != occur, != is tested last and
                                            // wins. conf records which operator supplied Vt.
                                            if (Verifica.IndexOf("==") > -1)
                                            {
                                                Rip_Vt = Verifica.Substring(Verifica.IndexOf("==") + 2).Trim();
                                                conf = "==";
                                            }
                                            if (Verifica.IndexOf("!=") > -1)
                                            {
                                                Rip_Vt = Verifica.Substring(Verifica.IndexOf("!=") + 2).Trim();
                                                conf = "!=";
                                            }
                                            Rip_Vt = Rip_Vt.Substring(0, Rip_Vt.IndexOf("$")).Trim();
                                            FlagOpAcq = true;
                                        }
                                        else if (Tipo == "Numerica")
                                        {
                                            // Example: "X$$p$H$Min=1 - Max=5$" gives Np "H". For
                                            // VpMin, the text after "Min=" is "1 - Max=5$", whose
                                            // "-" is at index 2, so it is cut to one character,
                                            // "1". VpMax is "5".
                                            Rip_Np = Verifica.Substring(Verifica.IndexOf("$$p$") + 4);
                                            Rip_Np = Rip_Np.Substring(0, Rip_Np.IndexOf("$")).Trim();

                                            Rip_VpMin = Verifica.Substring(Verifica.IndexOf("Min=") + 4).Trim();
                                            Rip_VpMin = Rip_VpMin.Substring(0, Rip_VpMin.IndexOf("-") - 1).Trim();

                                            Rip_VpMax = Verifica.Substring(Verifica.IndexOf("Max=") + 4).Trim();
                                            Rip_VpMax = Rip_VpMax.Substring(0, Rip_VpMax.IndexOf("$")).Trim();
                                            FlagOpAcq = true;
                                        }
                                        else if (Tipo == "AlfaNumerica")
                                        {
                                            Rip_Nt = Verifica.Substring(Verifica.IndexOf("$$t$") + 4);
                                            Rip_Nt = Rip_Nt.Substring(0, Rip_Nt.IndexOf("$")).Trim();
                                            if (Verifica.IndexOf("==") > -1)
                                            {
                                                Rip_Vt = Verifica.Substring(Verifica.IndexOf("==") + 2).Trim();
                                                conf = "==";
                                            }
                                            if (Verifica.IndexOf("!=") > -1)
                                            {
                                                Rip_Vt = Verifica.Substring(Verifica.IndexOf("!=") + 2).Trim();
                                                conf = "!=";
                                            }
                                            Rip_Vt = Rip_Vt.Substring(0, Rip_Vt.IndexOf("$")).Trim();
                                            FlagOpAcq = true;
                                        }

                                        // The name is cut at the later of the two marker
                                        // positions. When only one marker exists the other index
                                        // is -1, so the cut falls on the marker found. Example: Np
                                        // 1 and Nt -1 cut "X$$p$..." to "X".
                                        if (Nt > Np)
                                        {
                                            Verifica = Verifica.Substring(0, Nt);
                                        }
                                        else
                                        {
                                            Verifica = Verifica.Substring(0, Np);
                                        }
                                        if (FlagOpAcq == true)
                                        {
                                            Dichiarazioni_Globali.TblFrm[Importo].NomeFrm = Verifica;
                                            // The XML has five groups, G1 to G5, each with six
                                            // conditions C1 to C6. G1 carries the converted
                                            // numeric test in C1 and the text test in C2, with
                                            // Uguale and Diverso set from conf. Every other
                                            // condition is written as False with empty fields.
                                            Dichiarazioni_Globali.XmlIC = "<G1>";
                                            if (Tipo == "Numerica")
                                            {
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C1>True</C1>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np>" + Rip_Np + "</Np>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<VpMin>" + Rip_VpMin + "</VpMin>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<VpMax>" + Rip_VpMax + "</VpMax>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C2>False</C2>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np></Np>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Vp></Vp>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Uguale>True</Uguale>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Diverso>False</Diverso>";
                                            }
                                            else if (Tipo == "AlfaNumerica")
                                            {
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C1>False</C1>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np></Np>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<VpMin></VpMin>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<VpMax></VpMax>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C2>True</C2>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np>" + Rip_Nt + "</Np>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Vp>" + Rip_Vt + "</Vp>";
                                                if (conf == "==")
                                                {
                                                    Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Uguale>True</Uguale>";
                                                    Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Diverso>False</Diverso>";
                                                }
                                                else
                                                {
                                                    Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Uguale>False</Uguale>";
                                                    Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Diverso>True</Diverso>";
                                                }
                                            }
                                            else if (Tipo == "Mista")
                                            {
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C1>True</C1>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np>" + Rip_Np + "</Np>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<VpMin>" + Rip_VpMin + "</VpMin>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<VpMax>" + Rip_VpMax + "</VpMax>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C2>True</C2>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np>" + Rip_Nt + "</Np>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Vp>" + Rip_Vt + "</Vp>";
                                                if (conf == "==")
                                                {
                                                    Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Uguale>True</Uguale>";
                                                    Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Diverso>False</Diverso>";
                                                }
                                                else
                                                {
                                                    Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Uguale>False</Uguale>";
                                                    Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Diverso>True</Diverso>";
                                                }
                                            }
                                            Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C3>False</C3>";
                                            Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np></Np>";
                                            Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Vp></Vp>";
                                            Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C4>False</C4>";
                                            Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np></Np>";
                                            Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Vp></Vp>";
                                            Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C5>False</C5>";
                                            Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np></Np>";
                                            Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Vp></Vp>";
                                            Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C6>False</C6>";
                                            Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np></Np>";
                                            Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Vp></Vp>";

                                            Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "</G1>";
                                            // Groups 2 to 5 hold only defaults: C1 to C6 False,
                                            // empty names and values, and Uguale True.
                                            for (int CC = 2; CC < 6; CC++)
                                            {
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<G" + CC.ToString() + ">";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C1>False</C1>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np></Np>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<VpMin></VpMin>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<VpMax></VpMax>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C2>False</C2>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np></Np>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Vp></Vp>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Uguale>True</Uguale>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Diverso>False</Diverso>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C3>False</C3>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np></Np>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Vp></Vp>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C4>False</C4>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np></Np>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Vp></Vp>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C5>False</C5>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np></Np>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Vp></Vp>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<C6>False</C6>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Np></Np>";
                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "<Vp></Vp>";

                                                Dichiarazioni_Globali.XmlIC = Dichiarazioni_Globali.XmlIC + "</G" + CC.ToString() + ">";
                                            }
                                            Dichiarazioni_Globali.TblFrm[Importo].Condizioni = Dichiarazioni_Globali.XmlIC;
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // Any parse error keeps the formula usable by cutting its name
                                // before the first "$$" (when that is not at position 0). The
                                // remainder is shown as the condition to fix by hand. Example:
                                // "Muro$$t$Tipo==A$" keeps "Muro" and reports "$$t$Tipo==A$".
                                string Rip_NomeF = "";
                                string Rip_NomeFZ = Dichiarazioni_Globali.TblFrm[Importo].NomeFrm;
                                string Rip_NomeF2 = Dichiarazioni_Globali.TblFrm[Importo].NomeFrm;
                                if (Dichiarazioni_Globali.TblFrm[Importo].NomeFrm.IndexOf("$$") > 0)
                                {
                                    Rip_NomeF2 = Dichiarazioni_Globali.TblFrm[Importo].NomeFrm.Substring(0, Dichiarazioni_Globali.TblFrm[Importo].NomeFrm.IndexOf("$$"));
                                    Dichiarazioni_Globali.TblFrm[Importo].NomeFrm = Rip_NomeF2;
                                }

                                if (Rip_NomeFZ.Length > Rip_NomeF2.Length)
                                {
                                    Rip_NomeFZ = Rip_NomeFZ.Substring(Rip_NomeF2.Length).Trim();
                                }

                                if (Dichiarazioni_Globali.TblFrm[Importo].NomeFrm != "")
                                {
                                    Rip_NomeF = Rip_NomeF + "Nome formla: " + Rip_NomeF2 + "\n";
                                }
                                if (Dichiarazioni_Globali.TblFrm[Importo].Commento != "")
                                {
                                    Rip_NomeF = Rip_NomeF + "Commento/Articolo: " + Dichiarazioni_Globali.TblFrm[Importo].Commento + "\n";
                                }
                                if (Dichiarazioni_Globali.TblFrm[Importo].Descrizione != "")
                                {
                                    Rip_NomeF = Rip_NomeF + "Descrizione: " + Dichiarazioni_Globali.TblFrm[Importo].Descrizione + "\n";
                                }
                                if (Dichiarazioni_Globali.TblFrm[Importo].Intestazione != "")
                                {
                                    Rip_NomeF = Rip_NomeF + "Primo rigo condiviso " + Dichiarazioni_Globali.TblFrm[Importo].Intestazione + "\n";
                                }
                                if (Dichiarazioni_Globali.TblFrm[Importo].PartiUguali != "")
                                {
                                    Rip_NomeF = Rip_NomeF + "Parti Uguali: " + Dichiarazioni_Globali.TblFrm[Importo].PartiUguali + "\n";
                                }
                                if (Dichiarazioni_Globali.TblFrm[Importo].Lunghezza != "")
                                {
                                    Rip_NomeF = Rip_NomeF + "Lunghezza: " + Dichiarazioni_Globali.TblFrm[Importo].Lunghezza + "\n";
                                }
                                if (Dichiarazioni_Globali.TblFrm[Importo].Larghezza != "")
                                {
                                    Rip_NomeF = Rip_NomeF + "Larghezza: " + Dichiarazioni_Globali.TblFrm[Importo].Larghezza + "\n";
                                }
                                if (Dichiarazioni_Globali.TblFrm[Importo].HPeso != "")
                                {
                                    Rip_NomeF = Rip_NomeF + "Altezza: " + Dichiarazioni_Globali.TblFrm[Importo].HPeso + "\n";
                                }


                                System.Windows.Forms.MessageBox.Show("Attenzione!!" + "\n\nAttualmente si sta utilizzando Computi in Cloud rel. " + BIM.IO_BIM.VerProdotto + "(Build: " + "20250831" + ")" +
                                                                     "\n\nLa struttura e la formattazione del file del database di questo progetto:" +
                                                                     "\n\n" + FileNameRrf + "\n\ninclude una o più istruzioni condizionali che devono essere necessariamente convertite e adeguate alla nuova struttura (5 gruppi di configurazioni aventi ciascuno 6 condizioni possibili)" + 
                                                                     "\n\nLa seguente misurazione non è stata convertita e le istruzioni condizionali presenti in essa andranno riconfigurate a cura dell'operatore.:" +
                                                                     "\n\n" + Rip_NomeF +
                                                                     "\nCondizione CRITICA da verificare ed aggiornare manualmente:\n\n" + Rip_NomeFZ +
                                                                     "\n\nPer evitare l'ulteriore visualizzazione di questo messaggio vogliate aggironare la misurazioene e salvarla." +
                                                                     "\n\nSarà possibile proseguire nella gestione di questo progetto aperto in questo istante e scusandoci per il disguido vi chiediamo la gentilezza di voler inviare a " + BIM.IO_BIM.Indirizzo_E_Mail + " il file:" + 
                                                                     "\n\n" + FileNameRrf + "\n\nSegnalando questa anomalia all'assistenza SolraDex " + BIM.IO_BIM.Rif_Tel,
                                                                     Kernel_Lingua.cl.Str(100),
                                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                                     System.Windows.Forms.MessageBoxIcon.Warning);
                            }
                            
                        }
                        else
                        {
                            // Incomplete formula line: if both i and IdFrm are positive, its
                            // fields are still stored and a detail text is built in Verifica.
                            // Otherwise a warning naming the file is shown.
                            Importo = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("i", Riga));
                            Id = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdFrm", Riga));
                            if (Importo > 0 && Id > 0)
                            {
                                if (Dichiarazioni_Globali.MaxFrm < Importo)
                                {
                                    Dichiarazioni_Globali.MaxFrm = Importo;
                                }
                                Dichiarazioni_Globali.TblFrm[Importo].IdFrm = Id;
                                Dichiarazioni_Globali.TblFrm[Importo].IdEP = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdEP", Riga));
                                Dichiarazioni_Globali.TblFrm[Importo].NomeFrm = Dichiarazioni_Globali.TrovaInXml("NomeFrm", Riga);
                                Dichiarazioni_Globali.TblFrm[Importo].Commento = Dichiarazioni_Globali.TrovaInXml("Commento", Riga);
                                Dichiarazioni_Globali.TblFrm[Importo].Descrizione = Dichiarazioni_Globali.TrovaInXml("Descrizione", Riga);
                                Dichiarazioni_Globali.TblFrm[Importo].Intestazione = Dichiarazioni_Globali.TrovaInXml("Intestazione", Riga);
                                Dichiarazioni_Globali.TblFrm[Importo].TipoLavoro = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("TipoLavoro", Riga));
                                Dichiarazioni_Globali.TblFrm[Importo].PartiUguali = Dichiarazioni_Globali.TrovaInXml("PartiUguali", Riga);
                                Dichiarazioni_Globali.TblFrm[Importo].Lunghezza = Dichiarazioni_Globali.TrovaInXml("Lunghezza", Riga);
                                Dichiarazioni_Globali.TblFrm[Importo].Condizioni = "";
                                Dichiarazioni_Globali.TblFrm[Importo].Condizioni = Dichiarazioni_Globali.TrovaInXml("Condizioni", Riga);
                                Dichiarazioni_Globali.TblFrm[Importo].Larghezza = Dichiarazioni_Globali.TrovaInXml("Larghezza", Riga);
                                Dichiarazioni_Globali.TblFrm[Importo].HPeso = Dichiarazioni_Globali.TrovaInXml("HPeso", Riga);
                                try
                                {
                                    Dichiarazioni_Globali.TblFrm[Importo].FlagNeg = Convert.ToBoolean(Dichiarazioni_Globali.TrovaInXml("FlagNeg", Riga));
                                }
                                catch
                                {
                                    Dichiarazioni_Globali.TblFrm[Importo].FlagNeg = false;
                                }
                                try
                                {
                                    Dichiarazioni_Globali.TblFrm[Importo].Multiriga = Convert.ToBoolean(Dichiarazioni_Globali.TrovaInXml("Multiriga", Riga));
                                }
                                catch
                                {
                                    Dichiarazioni_Globali.TblFrm[Importo].Multiriga = false;
                                }
                                Dichiarazioni_Globali.TblFrm[Importo].TipoEntita = Dichiarazioni_Globali.TrovaInXml("TipoEntita", Riga);
                                Dichiarazioni_Globali.TblFrm[Importo].Fase = Dichiarazioni_Globali.TrovaInXml("Fase", Riga);
                                Verifica = Kernel_Lingua.cl.Str(426) + Environment.NewLine;
                                Verifica = Verifica + FileNameRrf;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(403) + Environment.NewLine;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(404) + Id.ToString();
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(405) + Dichiarazioni_Globali.TblFrm[Importo].IdEP.ToString();
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(406) + Dichiarazioni_Globali.TblFrm[Importo].NomeFrm;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(407) + Dichiarazioni_Globali.TblFrm[Importo].Commento;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(408) + Dichiarazioni_Globali.TblFrm[Importo].Descrizione;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(409) + Dichiarazioni_Globali.TblFrm[Importo].PartiUguali;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(409) + Dichiarazioni_Globali.TblFrm[Importo].Intestazione;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(409) + Dichiarazioni_Globali.TblFrm[Importo].TipoLavoro.ToString();
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(410) + Dichiarazioni_Globali.TblFrm[Importo].Lunghezza;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(411) + Dichiarazioni_Globali.TblFrm[Importo].Larghezza;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(412) + Dichiarazioni_Globali.TblFrm[Importo].HPeso;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(413) + Dichiarazioni_Globali.TblFrm[Importo].FlagNeg.ToString();
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(414) + Dichiarazioni_Globali.TblFrm[Importo].Multiriga.ToString();
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(415) + Dichiarazioni_Globali.TblFrm[Importo].TipoEntita;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(416) + Dichiarazioni_Globali.TblFrm[Importo].Fase;
                                Verifica = Verifica + Environment.NewLine + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(400);

                            }
                            else
                            {
                                Verifica = Kernel_Lingua.cl.Str(427) + Environment.NewLine;
                                Verifica = Verifica + FileNameRrf;
                                Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(419) + Environment.NewLine;
                                Verifica = Verifica + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(400);
                                System.Windows.Forms.MessageBox.Show(Verifica,
                                                                Kernel_Lingua.cl.Str(100),
                                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                                System.Windows.Forms.MessageBoxIcon.Information);
                            }
                        }
                        // For material formulas, a name that Pulisci_Formula reduces to
                        // non-numeric text is treated as a material name. That text is replaced in
                        // NomeFrm by the material's id, so later comparisons with Id.ToString()
                        // can match. Example: if the reduced text is "Intonaco" and the material
                        // of that name has id 4711, the name gets "4711" instead. Names that are
                        // already numeric, or that match no material, stay as they are.
                        if (Dichiarazioni_Globali.TblFrm[Importo].NomeFrm.Trim() != "")
                        {
                            Verifica = Dichiarazioni_Globali.TblFrm[Importo].NomeFrm.Trim();
                            bool OK = false;
                            if(Dichiarazioni_Globali.TblFrm[Importo].TipoEntita == "Materiali")
                            {
                                string Rep = Dichiarazioni_Globali.Pulisci_Formula(Verifica);
                                if (Rep != "" && RRN.IsNumeric(Rep) == false)
                                {
                                    string vvIstanzaMateriale = GetMaterial(RRD.Revit.Doc, Rep);
                                    if (vvIstanzaMateriale != "")
                                    {
                                        Dichiarazioni_Globali.TblFrm[Importo].NomeFrm = Dichiarazioni_Globali.TblFrm[Importo].NomeFrm.Trim().Replace(Rep, vvIstanzaMateriale);
                                        OK = true;
                                    }
                                }
                            }


                        }
                    }
                    if (Riga == null || Riga.IndexOf("</TblFrm>", 0) != 0)
                    {
                        System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(239),
                                                        Kernel_Lingua.cl.Str(100),
                                                        System.Windows.Forms.MessageBoxButtons.OK,
                                                        System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    if (Riga == null) { break; }
                }

                // IdCondIniziale is the first measurement slot seen. The duplicate check scans
                // from there up to the current slot.
                long IdCondIniziale = -1;
                long IdCondComposta = -1;
                int IdFomulaCondizione = -1;
                string IdEntitaCondizione = "";
                string TipoEntityCondizione = "";
                int ProgMisCondizione = -1;
                bool flag;

                // Measurement entries, one per line, each with <i> and </TipoEnt>. The loop ends
                // only at a line that is exactly "</TblCmpt>" or at the end of the file.
                if (Riga.IndexOf("<TblCmpt>", 0) > 0)
                {
                    while ((Riga = Dati.ReadLine()) != null && Riga != "</TblCmpt>")
                    {
                        if (Riga.IndexOf("<i>", 0) > -1 && Riga.IndexOf("</TipoEnt>", 0) > -1)
                        {
                            Importo = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("i", Riga));

                            if (IdCondIniziale == -1)
                            {
                                IdCondIniziale = Importo;
                            }

                            if (Dichiarazioni_Globali.MaxCmpt < Importo)
                            {
                                Dichiarazioni_Globali.MaxCmpt = Importo;
                            }

                            IdFomulaCondizione = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdFrm", Riga));
                            IdEntitaCondizione = Dichiarazioni_Globali.TrovaInXml("IdEnt", Riga);
                            TipoEntityCondizione = Dichiarazioni_Globali.TrovaInXml("TipoEnt", Riga);
                            ProgMisCondizione = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("NumProgMis", Riga));

                            IdCondComposta = IdCondIniziale;
                            flag = false;
                            // An entry with the same formula, element id, entity type and
                            // progressive number as an earlier slot is a duplicate. It is not
                            // stored, so its slot stays empty, although MaxCmpt has already been
                            // raised for it. The scan is linear for each entry, so load time grows
                            // with the square of the number of entries.
                            for (; IdCondComposta < Importo; IdCondComposta++)
                            {
                                if (Dichiarazioni_Globali.TblCmpt[IdCondComposta].IdFrm == IdFomulaCondizione
                                    && Dichiarazioni_Globali.TblCmpt[IdCondComposta].IdEnt == IdEntitaCondizione
                                    && Dichiarazioni_Globali.TblCmpt[IdCondComposta].TipoEnt == TipoEntityCondizione
                                    && Dichiarazioni_Globali.TblCmpt[IdCondComposta].NumProgMis == ProgMisCondizione
                                    )
                                {
                                    flag = true;
                                }
                            }

                            string RipTipoEntita = "";
                            int RipIdFrm;
                            if (flag == false)
                            {
                                RipIdFrm = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdFrm", Riga));
                                Dichiarazioni_Globali.TblCmpt[Importo].IdFrm = RipIdFrm;
                                Dichiarazioni_Globali.TblCmpt[Importo].IdEnt = Dichiarazioni_Globali.TrovaInXml("IdEnt", Riga);
                                RipTipoEntita = Dichiarazioni_Globali.TrovaInXml("TipoEnt", Riga);
                                Dichiarazioni_Globali.TblCmpt[Importo].TipoEnt = RipTipoEntita;
                                Dichiarazioni_Globali.TblCmpt[Importo].NumProgMis = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("NumProgMis", Riga));
                                // The formula's entity type is changed to the measurement's when
                                // they differ, unless the formula has no name or its lower-cased
                                // name contains Prefisso_Ep_Strati. TblFrm is indexed here by
                                // IdFrm, so this relies on each formula's IdFrm equalling its slot
                                // i.
                                if (Dichiarazioni_Globali.TblFrm[RipIdFrm].TipoEntita != RipTipoEntita)
                                {
                                    if (Dichiarazioni_Globali.TblFrm[RipIdFrm].NomeFrm != null
                                        && Dichiarazioni_Globali.TblFrm[RipIdFrm].NomeFrm != ""
                                        && Dichiarazioni_Globali.TblFrm[RipIdFrm].NomeFrm.ToLower().Contains(Kernel_Lingua.cl.Prefisso_Ep_Strati) == false)
                                    {
                                        Dichiarazioni_Globali.TblFrm[RipIdFrm].TipoEntita = RipTipoEntita;
                                    }
                                }
                            }
                        }
                        else
                        {
                            Importo = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("i", Riga));
                            Id = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdFrm", Riga));

                            Verifica = Kernel_Lingua.cl.Str(428) + Environment.NewLine;
                            Verifica = Verifica + FileNameRrf;
                            Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(404) + Id.ToString();
                            Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(422) + Dichiarazioni_Globali.TrovaInXml("IdEnt", Riga);
                            Verifica = Verifica + Environment.NewLine + Kernel_Lingua.cl.Str(423) + Dichiarazioni_Globali.TrovaInXml("TipoEnt", Riga);
                            Verifica = Verifica + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(400);
                            System.Windows.Forms.MessageBox.Show(Verifica,
                                                            Kernel_Lingua.cl.Str(100),
                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                            System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }
#pragma warning restore CS0168 // La variabile 'ex' viene dichiarata ma non viene mai usata
                    try
                    {
                        // Str(240) reports that the block did not end with its closing tag. The
                        // exception guard covers only showing that message.
                        if (Riga != null && Riga.IndexOf("</TblCmpt>", 0) != 0)
                        {
                            System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(240),
                                                            Kernel_Lingua.cl.Str(100),
                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                            System.Windows.Forms.MessageBoxIcon.Information);
                        }
                        else if (Riga == null)
                        {
                            System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(240),
                                                            Kernel_Lingua.cl.Str(100),
                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                            System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }
                    #pragma warning disable CS0168 // La variabile 'ezw' viene dichiarata ma non viene mai usata
                    catch (Exception ezw)
                    {
                        System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(240),
                                                      Kernel_Lingua.cl.Str(100),
                                                      System.Windows.Forms.MessageBoxButtons.OK,
                                                      System.Windows.Forms.MessageBoxIcon.Information);

                    }
                    #pragma warning restore CS0168 // La variabile 'ezw' viene dichiarata ma non viene mai usata
                }
            }
            // The file is closed before the model changes that follow.
            Dati.Close();
            Dati.Dispose();

            // Formulas typed "tutti" take the entity type of the first measurement whose IdFrm
            // equals their slot, found by scanning slots 0 to MaxCmpt. A hit also sets
            // FlagAggiornamente, so the file is written again. Example: slot 7 typed "Tutti", with
            // a first measurement of IdFrm 7 and type "Muri", makes the formula "Muri".
            if (FlagCategorieTitoli == true)
            {
                try
                {                    
                    Importo = 0;
                    Id = Dichiarazioni_Globali.MaxFrm;
                    long ImportoCmpt = Dichiarazioni_Globali.MaxCmpt;
                    for (; Importo <= Id; Importo++)
                    {
                        if (Dichiarazioni_Globali.TblFrm[Importo].TipoEntita != null)
                        {
                            if (Dichiarazioni_Globali.TblFrm[Importo].TipoEntita.ToLower().Trim() == "tutti")
                            {
                                for (long v = 0; v <= ImportoCmpt; v++)
                                {
                                    if (Dichiarazioni_Globali.TblCmpt[v].TipoEnt != null
                                        && Dichiarazioni_Globali.TblCmpt[v].IdFrm == Importo)
                                    {
                                        Dichiarazioni_Globali.TblFrm[Importo].TipoEntita = Dichiarazioni_Globali.TblCmpt[v].TipoEnt;
                                        // Setting v past ImportoCmpt stops the scan at the first
                                        // match.
                                        v = ImportoCmpt + 1;
                                        FlagAggiornamente = true;

                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Esito = false;
                    System.Windows.Forms.MessageBox.Show("Err. 173" + "\n\n" + "Errore nell'aggiornamento del file rrf (porting dalla rel 23.0)" + "\n\n" + "Dettaglio dell'errore:" + "\n\n" + e.Message.ToString() +
                                                        "\n\nGentilmente vogliate contattare la SolraDex grazie.",
                                                         Kernel_Lingua.cl.Str(100),
                                                         System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            // An upgrade writes the file with mode "Q" and tells the user which release it came
            // from. RipRelease is empty when the file had no <Release> line before its build line.
            if (FlagAggiornamente == true)
            {
                Application.DoEvents();
                Dichiarazioni_Globali.ScriviDatabase("Q");

                if (RipRelease == "")
                {
                    RipRelease = "da una release precedente";
                }
                else
                {
                    RipRelease = "dalla release " + RipRelease;
                }
                    System.Windows.Forms.MessageBox.Show("Il database e il file rrf di questo progetto è stato regolarmente aggiornato " +
                                                        RipRelease + " alla release " + BIM.IO_BIM.VerProdotto + "!" +
                                                        "\n\nE' stata eseguita una copia di backup del file rrf precedente.",
                                                        Kernel_Lingua.cl.Str(100),
                                                        System.Windows.Forms.MessageBoxButtons.OK,
                                                        System.Windows.Forms.MessageBoxIcon.Information);
            }

            // FlagEsitoParziale is only set together with FlagAggiornamente, so this branch
            // follows the "Q" write with an "R" write and shows Str(905) and Str(906). It also
            // needs FlagVer. Without an upgrade, the else branch writes "R" silently. An upgraded
            // file with an invalid tariff gets only the "Q" write.
            if (FlagVer == true && FlagEsitoParziale != false)
            {
                Application.DoEvents();
                Dichiarazioni_Globali.ScriviDatabase("R");
                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(905) + "\n\n" +
                                                     FileNameRrf + "\n\n" + Kernel_Lingua.cl.Str(906) + "SolraDex",

                                                     Kernel_Lingua.cl.Str(100),
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Information);
            }
            else if (FlagAggiornamente != true)
            {
                Application.DoEvents();
                Dichiarazioni_Globali.ScriviDatabase("R");
                Application.DoEvents();
            }

            // Looks for up to four material schedules named Prefisso_Abachi_Materiali plus a fixed
            // suffix for walls, floors, ceilings and roofs. Names are compared trimmed and
            // case-insensitively, and each one found is added to the list shown in the prompt.
            FilteredElementCollector collector = new FilteredElementCollector(RRD.Revit.Doc).OfClass(typeof(ViewSchedule));
            ViewSchedule ListaCoordMur = null;
            ViewSchedule ListaCoordPav = null;
            ViewSchedule ListaCoordCon = null;
            ViewSchedule ListaCoordTet = null;
            bool FlagTrovato = false;
            string ElencoAbachi = "\n\n";            

            foreach (ViewSchedule Esamina in collector)
            {
                if (Esamina.Name.Trim().ToLower() == (BIM.IO_BIM.Prefisso_Abachi_Materiali + " - Abaco dei Materiali - Muri").ToLower())
                {
                    ListaCoordMur = Esamina;
                    FlagTrovato = true;
                    ElencoAbachi = ElencoAbachi + "  • " + ListaCoordMur.Name + "\n";
                }
                if (Esamina.Name.Trim().ToLower() == (BIM.IO_BIM.Prefisso_Abachi_Materiali + " - Abaco dei Materiali - Pavimenti").ToLower())
                {
                    ListaCoordPav = Esamina;
                    FlagTrovato = true;
                    ElencoAbachi = ElencoAbachi + "  • " + ListaCoordPav.Name + "\n";
                }
                if (Esamina.Name.Trim().ToLower() == (BIM.IO_BIM.Prefisso_Abachi_Materiali + " - Abaco dei Materiali - Controsoffitti").ToLower())
                {
                    ListaCoordCon = Esamina;
                    FlagTrovato = true;
                    ElencoAbachi = ElencoAbachi + "  • " + ListaCoordCon.Name + "\n";
                }
                if (Esamina.Name.Trim().ToLower() == (BIM.IO_BIM.Prefisso_Abachi_Materiali + " - Abaco dei Materiali - Tetti").ToLower())
                {
                    ListaCoordTet = Esamina;
                    FlagTrovato = true;
                    ElencoAbachi = ElencoAbachi + "  • " + ListaCoordTet.Name + "\n";
                }
            }

            if (FlagTrovato == true)
            {                               
                // Yes deletes the schedules, and No renames each one with an "Old_" prefix. Each
                // action is first tried directly, which succeeds when the caller already has a
                // transaction open. If it throws, the catch repeats the action inside a
                // transaction of its own and commits it.
                if (System.Windows.Forms.MessageBox.Show( Kernel_Lingua.cl.Str(907) + " Computi in Cloud " + Kernel_Lingua.cl.Str(908) +
                                                         ElencoAbachi + Kernel_Lingua.cl.Str(909) + " Computi in Cloud ?",
                                                         Kernel_Lingua.cl.Str(101),
                                                         System.Windows.Forms.MessageBoxButtons.YesNo,
                                                         System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //#Eseguo la rimozione

                    try
                    {
                        if (ListaCoordMur != null)
                        {
                            RRD.Revit.Doc.Delete(ListaCoordMur.Id);
                        }
                        if (ListaCoordPav != null)
                        {
                            RRD.Revit.Doc.Delete(ListaCoordPav.Id);
                        }
                        if (ListaCoordCon != null)
                        {
                            RRD.Revit.Doc.Delete(ListaCoordCon.Id);
                        }
                        if (ListaCoordTet != null)
                        {
                            RRD.Revit.Doc.Delete(ListaCoordTet.Id);
                        }
                        System.Windows.Forms.MessageBox.Show( Kernel_Lingua.cl.Str(910) + " Computi in Cloud " + Kernel_Lingua.cl.Str(911)  ,
                                                               Kernel_Lingua.cl.Str(100),
                                                               System.Windows.Forms.MessageBoxButtons.OK,
                                                               System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    catch (Exception ess)
                    {
                        try
                        {
                            // Any error during this retry is reported with Str(5051), and the
                            // transaction is then not committed.
                            Transaction trans = new Transaction(RRD.Revit.Doc);
                            trans.Start("Rimozione Abcachi");

                            if (ListaCoordMur != null)
                            {
                                RRD.Revit.Doc.Delete(ListaCoordMur.Id);
                            }
                            if (ListaCoordPav != null)
                            {
                                RRD.Revit.Doc.Delete(ListaCoordPav.Id);
                            }
                            if (ListaCoordCon != null)
                            {
                                RRD.Revit.Doc.Delete(ListaCoordCon.Id);
                            }
                            if (ListaCoordTet != null)
                            {
                                RRD.Revit.Doc.Delete(ListaCoordTet.Id);
                            }

                            trans.Commit();
                            trans.Dispose();

                            System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(910) + " Computi in Cloud " + Kernel_Lingua.cl.Str(911),
                                                                   Kernel_Lingua.cl.Str(100),
                                                                   System.Windows.Forms.MessageBoxButtons.OK,
                                                                   System.Windows.Forms.MessageBoxIcon.Information);


                        }
                        catch (Exception exc)
                        {
                            System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(5051) + "\n\n" + exc.Message.ToString(),
                                                                   Kernel_Lingua.cl.Str(100),
                                                                   System.Windows.Forms.MessageBoxButtons.OK,
                                                                   System.Windows.Forms.MessageBoxIcon.Error);
                        }

                    }
                }
                else
                {
                    // ridenominazione

                    try
                    {
                        if (ListaCoordMur != null)
                        {
                            // The "Old_" prefix keeps the schedule in the model under a name that
                            // no longer matches, so the next load does not offer it again.
                            ListaCoordMur.Name = "Old_" + ListaCoordMur.Name;
                        }
                        if (ListaCoordPav != null)
                        {
                            ListaCoordPav.Name = "Old_" + ListaCoordPav.Name;
                        }
                        if (ListaCoordCon != null)
                        {
                            ListaCoordCon.Name = "Old_" + ListaCoordCon.Name;
                        }
                        if (ListaCoordTet != null)
                        {
                            ListaCoordTet.Name = "Old_" + ListaCoordTet.Name;
                        }
                        System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(910)  + " Computi in Cloud " + Kernel_Lingua.cl.Str(912) ,
                                                               Kernel_Lingua.cl.Str(100),
                                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                                System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    catch (Exception ess)
                    {
                        try
                        {
                            Transaction trans = new Transaction(RRD.Revit.Doc);
                            trans.Start("Rinominazione Abcachi");

                            if (ListaCoordMur != null)
                            {
                                ListaCoordMur.Name = "Old_" + ListaCoordMur.Name;
                            }
                            if (ListaCoordPav != null)
                            {
                                ListaCoordPav.Name = "Old_" + ListaCoordPav.Name;
                            }
                            if (ListaCoordCon != null)
                            {
                                ListaCoordCon.Name = "Old_" + ListaCoordCon.Name;
                            }
                            if (ListaCoordTet != null)
                            {
                                ListaCoordTet.Name = "Old_" + ListaCoordTet.Name;
                            }

                            trans.Commit();
                            trans.Dispose();

                            System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(910) + " Computi in Cloud " + Kernel_Lingua.cl.Str(912) ,
                                                                   Kernel_Lingua.cl.Str(100),
                                                                   System.Windows.Forms.MessageBoxButtons.OK,
                                                                   System.Windows.Forms.MessageBoxIcon.Information);


                        }
                        catch (Exception exc)
                        {
                            System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(5052) + "\n\n" + exc.Message.ToString(),
                                                                   Kernel_Lingua.cl.Str(100),
                                                                   System.Windows.Forms.MessageBoxButtons.OK,
                                                                   System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }
                }
            }


                // Tag families are loaded only once: they are skipped for the empty-project file
                // name and whenever Flag_CaricaEtichette is already set. This block sets that flag
                // at its end.
                if (RRD.Revit.FileName != Dichiarazioni_Globali.Progetto_Vuoto)
                {
                    if (Dichiarazioni_Globali.Flag_CaricaEtichette == false)
                    {
                        string FamilyName = "";
                        string PrefisFam = "";
                        PrefisFam = "CIC - ";

                        //#Verifico l'esistenza del NomeFamiglia
                        FilteredElementCollector familyCollector55 = new FilteredElementCollector(RRD.Revit.Doc).OfClass(typeof(Autodesk.Revit.DB.Family));

                        if(Dichiarazioni_Globali.CaricaEtichetteMateriali == true)
                        {
                            System.Guid Par_MoG = new System.Guid("a79c9201-7774-413c-bca7-71c2776ac67b");                        
                            Par_MoG = new System.Guid("dcd64f9f-4a79-477a-b8f6-b136b91d209f");

                            // A tag family is loaded only when the shared parameter it relies on
                            // exists in the document, looked up by GUID, and when no family with
                            // exactly that name is loaded yet.
                            SharedParameterElement spe = SharedParameterElement.Lookup(RRD.Revit.UIDoc.Document, Par_MoG);
                            if (null != spe)
                            {
                                FamilyName = PrefisFam + "Etichette misurazioni materiali";
                                if (familyCollector55.Cast<Element>().Where(d => d.Name.Equals(FamilyName)).Count() == 0)
                                {
                                    //#Verifico l'esistenza del file rfa se non esiste visualizza avviso
                                    string fileName33 = System.IO.Path.Combine(Dichiarazioni_Globali.Prg_Path + "Etichette misurazioni" + "\\" +
                                                                                "Ver " + RRD.Revit.VerRevit + "\\", FamilyName + ".rfa");
                                    // The .rfa path is Prg_Path + "Etichette misurazioni\Ver
                                    // <VerRevit>\" + name + ".rfa", so there is one folder per
                                    // Revit version. A missing file is reported, but LoadFamily is
                                    // still attempted and any exception from it is discarded.
                                    if (System.IO.File.Exists(fileName33) == false)
                                    {
                                        System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(141) + "\n\n" + FamilyName + Kernel_Lingua.cl.Str(913) +
                                                                            fileName33 + "\n\n" + Kernel_Lingua.cl.Str(140),
                                                                            Kernel_Lingua.cl.Str(100),
                                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                                            System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                    //#Apro la famiglia
                                    try
                                    {
                                        Autodesk.Revit.DB.Family fam55 = null;
                                        // CustomFamilyLoadOption keeps project parameter values if
                                        // Revit reports the family as already present.
                                        RRD.Revit.UIDoc.Document.LoadFamily(fileName33, new CustomFamilyLoadOption(), out fam55);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }


                        // Type tags depend on a second shared parameter and involve three
                        // families, named for sections without a type mark, for sections with a
                        // type mark, and for plans. Each family is checked and loaded on its own.
                        if (Dichiarazioni_Globali.CaricaEtichetteTipi == true)
                        {
                            System.Guid Par_PrezzoA = new System.Guid("0d56e4c7-78c5-459d-af6e-cb73ce6ea83f");
                            Par_PrezzoA = new System.Guid("025328f2-48f8-4774-9e52-1a9f3a2ba607");
                            SharedParameterElement spe = SharedParameterElement.Lookup(RRD.Revit.UIDoc.Document, Par_PrezzoA);
                            if (null != spe)
                            {
                                FamilyName = PrefisFam + "Etichette misurazioni senza contrassegno tipo - Per sezioni";
                                if (familyCollector55.Cast<Element>().Where(d => d.Name.Equals(FamilyName)).Count() == 0)
                                {
                                    //#Verifico l'esistenza del file rfa se non esiste visualizza avviso
                                    string fileName33 = System.IO.Path.Combine(Dichiarazioni_Globali.Prg_Path + "Etichette misurazioni" + "\\" +
                                                                                "Ver " + RRD.Revit.VerRevit + "\\", FamilyName + ".rfa");
                                    if (System.IO.File.Exists(fileName33) == false)
                                    {
                                        System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(141) + "\n\n" + FamilyName + Kernel_Lingua.cl.Str(913) +
                                                                            fileName33 + "\n\n" + Kernel_Lingua.cl.Str(140),
                                                                            Kernel_Lingua.cl.Str(100),
                                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                                            System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                    //#Apro la famiglia
                                    try
                                    {
                                        Autodesk.Revit.DB.Family fam55 = null;
                                        RRD.Revit.UIDoc.Document.LoadFamily(fileName33, new CustomFamilyLoadOption(), out fam55);
                                    }
                                    catch
                                    {
                                    }
                                }



                                FamilyName = PrefisFam + "Etichette misurazioni con contrassegno tipo - Per sezioni";
                                if (familyCollector55.Cast<Element>().Where(d => d.Name.Equals(FamilyName)).Count() == 0)
                                {
                                    //#Verifico l'esistenza del file rfa se non esiste visualizza avviso
                                    string fileName33 = System.IO.Path.Combine(Dichiarazioni_Globali.Prg_Path + "Etichette misurazioni" + "\\" +
                                                                                "Ver " + RRD.Revit.VerRevit + "\\", FamilyName + ".rfa");
                                    if (System.IO.File.Exists(fileName33) == false)
                                    {
                                        System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(141) + "\n\n" + FamilyName + Kernel_Lingua.cl.Str(913) +
                                                                            fileName33 + "\n\n" + Kernel_Lingua.cl.Str(140),
                                                                            Kernel_Lingua.cl.Str(100),
                                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                                            System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                    //#Apro la famiglia
                                    try
                                    {
                                        Autodesk.Revit.DB.Family fam55 = null;
                                        RRD.Revit.UIDoc.Document.LoadFamily(fileName33, new CustomFamilyLoadOption(), out fam55);
                                    }
                                    catch
                                    {
                                    }
                                }


                                FamilyName = PrefisFam + "Etichette contrassegno tipo - Per planimetrie";
                                if (familyCollector55.Cast<Element>().Where(d => d.Name.Equals(FamilyName)).Count() == 0)
                                {
                                    //#Verifico l'esistenza del file rfa se non esiste visualizza avviso
                                    string fileName33 = System.IO.Path.Combine(Dichiarazioni_Globali.Prg_Path + "Etichette misurazioni" + "\\" +
                                                                                "Ver " + RRD.Revit.VerRevit + "\\", FamilyName + ".rfa");
                                    if (System.IO.File.Exists(fileName33) == false)
                                    {
                                        System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(141) + "\n\n" + FamilyName + Kernel_Lingua.cl.Str(913) +
                                                                            fileName33 + "\n\n" + Kernel_Lingua.cl.Str(140),
                                                                            Kernel_Lingua.cl.Str(100),
                                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                                            System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                    //#Apro la famiglia
                                    try
                                    {
                                        Autodesk.Revit.DB.Family fam55 = null;
                                        RRD.Revit.UIDoc.Document.LoadFamily(fileName33, new CustomFamilyLoadOption(), out fam55);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                    // The flag is set even when nothing was loaded, so later calls skip the tag
                    // check until something clears it.
                    Dichiarazioni_Globali.Flag_CaricaEtichette = true;
                }          
            // FCarDb is lowered, and a blank IFC parameter name takes the default only when the
            // data was valid.
            Dichiarazioni_Globali.FCarDb = false;
            if (FlagVer == true && Dichiarazioni_Globali.Parametro_IFC_Utente.Trim() == "")
            {
                Dichiarazioni_Globali.Parametro_IFC_Utente = Dichiarazioni_Globali.Parametro_IFC_Default;
            }
            // True also for a file that loaded with warnings. At this point, false means an
            // invalid tariff was found; the earlier returns handle the other false cases.
            return FlagVer;
        }





        /// <summary>
        /// Returns the id, as text, of the first material whose name equals matName exactly
        /// (case-sensitive), or "" if there is none. The query is deferred, so Count and First each
        /// run the collector. With duplicate names, the first material in collector order wins.
        /// </summary>
        public static string GetMaterial(Document doc, string matName)
        {
            IEnumerable<Material> Mat = from m in new FilteredElementCollector(doc).OfClass(typeof(Material)).Cast<Material>()
                             where m.Name == matName
                             select m;

            if (Mat.Count() > 0)
            {
                return Mat.First().Id.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Famiglia e tipo dell'elemento ("famiglia: tipo"), con cui le misurazioni per famiglia sono collegate
        /// in TblCmpt; Str(546) quando l'elemento non ha un tipo.
        /// </summary>
        public static string TrovaFamiglia(string Categoria, Element Elemento, string ModuloChiamante)
        {
            // The type is found through GetTypeId. An element without a type yields null here and
            // gets Str(546).
            ElementType Tipo = Elemento.Document.GetElement(Elemento.GetTypeId()) as ElementType;
            if (Tipo == null) { return Kernel_Lingua.cl.Str(546); }
            // Example: family "Porta" and type "80x210" give "Porta: 80x210". A type with an empty
            // FamilyName gives Str(546) followed by ": 80x210".
            return (Tipo.FamilyName == "" ? Kernel_Lingua.cl.Str(546) : Tipo.FamilyName) + ": " + Tipo.Name;
        }

        /// <summary>
        /// Alla chiusura delle misurazioni archivia tariffa, descrizione, prezzo e unità di misura correnti nei
        /// parametri condivisi "NN" + Par_Tipo_A..D: del materiale ('M', come Archivia_Parametri) o del tipo
        /// dell'istanza ('E') o della famiglia ('F'), nel primo gruppo libero o con la stessa tariffa.
        /// </summary>
        public static void Archivia_Valori_Form_Misurazioni(char Tipo, string IdEnt, DataGridView Griglia, TextBox TxTariffa, TextBox TxDescSintetica, TextBox TxPrezzo, ComboBox TxUnMis, ComboBox CmbSuperCategorie)
        {
            // An empty tariff writes nothing, whatever the value of Tipo.
            if (TxTariffa.Text.Trim() == "") { return; }
            if (Tipo == 'M')
            {
                // Materials reuse Archivia_Parametri, with IdEnt as the material id text.
                Archivia_Parametri(IdEnt, TxTariffa, TxDescSintetica, TxPrezzo, TxUnMis);
                return;
            }
            Element Entita = null;
            // Linear scan over all non-type elements. 'E', and any letter other than 'M' and 'F',
            // matches by id text. 'F' also matches by the "family: type" key from TrovaFamiglia,
            // so the first element of that family and type is taken. In the 'F' case TrovaFamiglia
            // runs on each element until there is a hit.
            foreach (Element Elemento in new FilteredElementCollector(RRD.Revit.Doc).WhereElementIsNotElementType())
            {
                if (Elemento.Id.ToString() == IdEnt || (Tipo == 'F' && TrovaFamiglia("", Elemento, "Archivia") == IdEnt)) { Entita = Elemento; break; }
            }
            // The values go to the element's type, so every instance of that type shows them. If
            // no element is found, or the element has no type, the method ends silently.
            ElementType TipoEntita = Entita == null ? null : RRD.Revit.Doc.GetElement(Entita.GetTypeId()) as ElementType;
            if (TipoEntita == null) { return; }
            // Groups 1 to 20. ToString("00") pads the number the same way as the "0"+n technique
            // used elsewhere: 7 gives "07".
            for (int Gruppo = 1; Gruppo < 21; Gruppo++)
            {
                string ProgRigo = Gruppo.ToString("00");
                Parameter ParA = null;
                foreach (Parameter Par in TipoEntita.Parameters)
                {
                    if (Par.Definition.Name.ToLower() == ProgRigo + Kernel_Lingua.cl.Par_Tipo_A.ToLower()) { ParA = Par; }
                }
                // A group whose A parameter is missing from the type is skipped.
                if (ParA == null) { continue; }
                // An unset A parameter counts as free. Otherwise the trimmed, lower-cased value
                // must be empty or equal the tariff, or the group is skipped.
                string Contenuto = ParA.HasValue ? LeggiParametro(ParA).Trim().ToLower() : "";
                if (Contenuto != "" && Contenuto != TxTariffa.Text.Trim().ToLower()) { continue; }
                // Suffixes and values are paired by position, A to D: tariff, description, price,
                // unit.
                string[] Suffissi = { Kernel_Lingua.cl.Par_Tipo_A, Kernel_Lingua.cl.Par_Tipo_B, Kernel_Lingua.cl.Par_Tipo_C, Kernel_Lingua.cl.Par_Tipo_D };
                string[] Valori = { TxTariffa.Text.Trim(), TxDescSintetica.Text.Trim(), TxPrezzo.Text.Trim(), TxUnMis.Text.Trim() };
                foreach (Parameter Par in TipoEntita.Parameters)
                {
                    for (int v = 0; v < Suffissi.Length; v++)
                    {
                        if (Par.Definition.Name.ToLower() == ProgRigo + Suffissi[v].ToLower()) { Par.Set(Valori[v]); }
                    }
                }
                // Only the first suitable group is written. If all 20 groups hold other tariffs,
                // nothing is stored and no message is shown.
                return;
            }
        }

    }
}   
