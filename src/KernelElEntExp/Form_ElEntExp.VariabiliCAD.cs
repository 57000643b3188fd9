/*
 * Fills per-entity fields from AutoCAD entities and expands formula text by replacing $-delimited
 * tokens with those values. Each CarVarCAD_ loader first calls CarVarCAD_Parametri_Comuni, which
 * writes the static Acad_ display strings and Form_ElEntExp.FoSpes. The loader then casts the
 * entity to one geometry type and writes a few of the Fo fields. Scomponi_FormulaCAD reads those
 * fields, the Acad_ strings and the BIM.AutoCAD values, so a loader must run for an entity before
 * its formula is expanded. Loaders write only the fields their type has, so the other fields keep
 * earlier values, and an entity whose cast or property read fails is counted in ErrNuCarVar and
 * listed in ElencoEntitaNonComputate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Architecture;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using Autodesk.AutoCAD.DatabaseServices.Filters;
using Autodesk.AutoCAD.Colors;

using Newtonsoft.Json;

using KernelDichiarazioni;

namespace KernelElEntExp
{
    public partial class Form_ElEntExp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Walks the formula from left to right, copying plain characters and replacing each token
        /// with a value; nome shrinks from the front on every pass until it is empty, and Risultato
        /// holds the text built so far. Short tokens look like "$Lung$". Long ones look like
        /// "$$p$Lunghezza 3D$$", with one character between the second and third $. A token that
        /// matches no case adds nothing, and most numeric values go through ArrotondaSTR with
        /// NDecExp.
        /// </summary>
        public string Scomponi_FormulaCAD(string nome, Autodesk.AutoCAD.DatabaseServices.Entity Elem, bool Sopprimi_Spazi, bool Punteggiatura)
        {
            // Input that holds only spaces returns an empty string rather than the spaces.
            if (nome.Trim() == "")
            {
                return "";
            }
            string str; //token
            int i; //index
            string SS;
            int k;
            string Risultato;
            Risultato = "";
            // Each pass consumes either one plain character or a whole token including both of its
            // $ delimiters.
            while (nome.Length > 0)
            {
                k = 0;
                // Positions passed to VbMid and VbInStr count from 1, as these calls show: (nome,
                // 1, 1) is the first character and (nome, 2, -1) is the tail after it.
                if (Dichiarazioni_Globali.VbMid(nome, 1, 1) != "$")
                {
                    // Plain characters, including spaces and operators, pass through unchanged.
                    Risultato = Risultato + Dichiarazioni_Globali.VbMid(nome, 1, 1); //aggiunge un carattere al risultato
                    nome = Dichiarazioni_Globali.VbMid(nome, 2, -1);
                }
                else //trovato simbolo $: trovo la fine dell'espressione poi sostituisco
                {
                    // Drops the opening $. i is then the position of the closing $, so str is the
                    // whole token. Example: "$Lung$+1" becomes "Lung$+1", i is 5 and str is
                    // "$Lung$"; after the switch, VbMid(nome, 6, -1) leaves "+1".
                    nome = Dichiarazioni_Globali.VbMid(nome, 2, -1);
                    i = Dichiarazioni_Globali.VbInStr(1, nome, "$");
                    str = "$" + Dichiarazioni_Globali.VbMid(nome, 1, i); //sarebbe un token

                    // A second "$" right after the first marks the long form "$$p$name$$", whose
                    // names may contain spaces and brackets. All other tokens go to the switch
                    // below.
                    if (str.StartsWith("$$"))
                    {
                        string stringa0;
                        // In nome, index 0 is the second $ and index 1 is the single character
                        // before the third $, so the name starts at index 3 and runs to the first
                        // "$$". Example: "$p$Lunghezza$$*2" gives IndexOf 12 and stringa0
                        // "Lunghezza"; Trim removes spaces around the name.
                        stringa0 = nome.Substring(3, nome.IndexOf("$$") - 3).Trim();
                        // SS is reset so that a name matching no branch adds nothing.
                        SS = "";
                        if (stringa0 == "Lunghezza 3D")
                        {
                            // A zero value counts as missing and appends nothing, so the token
                            // disappears from the text instead of showing 0. The same rule holds
                            // for every numeric name below.
                            if (BIM.AutoCAD.FoLung3D != 0)
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.FoLung3D.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Lunghezza 2D")
                        {
                            if (BIM.AutoCAD.FoLung2D != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.FoLung2D.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Lunghezza")
                        {
                            // Plain "Lunghezza" is an alias of "Lunghezza 3D" and reads the same
                            // FoLung3D.
                            if (BIM.AutoCAD.FoLung3D != 0)
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.FoLung3D.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Nome stile")
                        {
                            // Text values are appended only when they are not blank. NomeStile
                            // must not be null, because Trim is called on it; the same holds for
                            // the other text names below.
                            SS = BIM.AutoCAD.NomeStile;
                            if (SS.Trim() != "")
                            {
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Descrizione")
                        {
                            SS = BIM.AutoCAD.Descrizione;
                            if (SS.Trim() != "")
                            {
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Nome")
                        {
                            SS = BIM.AutoCAD.Nome;
                            if (SS.Trim() != "")
                            {
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Nome Rete")
                        {
                            SS = BIM.AutoCAD.NomeRete;
                            if (SS.Trim() != "")
                            {
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Dimensione")
                        {
                            if (BIM.AutoCAD.Dimensione != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Dimensione.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Diametro Esterno")
                        {
                            if (BIM.AutoCAD.DiaEst != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.DiaEst.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Diametro Interno")
                        {
                            if (BIM.AutoCAD.DiaInt != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.DiaInt.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Ricoprimento iniziale") 
                        {
                            if (BIM.AutoCAD.Ricoprimento_Iniziale != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Ricoprimento_Iniziale.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Ricoprimento finale") 
                        {
                            if (BIM.AutoCAD.Ricoprimento_Finale != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Ricoprimento_Finale.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Larghezza condotta interna o Diametro") 
                        {
                            if (BIM.AutoCAD.Diametro_condotta_interna_o_Larghezza != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Diametro_condotta_interna_o_Larghezza.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Altezza da bordo a fondo") 
                        {
                            if (BIM.AutoCAD.Altezza_da_bordo_a_fondo != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Altezza_da_bordo_a_fondo.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Vertici") 
                        {
                            // Counts such as Vertici and Triangoli also go through ArrotondaSTR,
                            // like the measurements.
                            if (BIM.AutoCAD.Vertici != 0)
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Vertici.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Triangoli") 
                        {
                            if (BIM.AutoCAD.Triangoli != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Triangoli.ToString() , Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Area superficie 2D") 
                        {
                            if (BIM.AutoCAD.Area_Superficie_2D != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Area_Superficie_2D.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Area")
                        {
                            // "Area" is an alias of "Area superficie 2D" and reads
                            // Area_Superficie_2D.
                            if (BIM.AutoCAD.Area_Superficie_2D != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Area_Superficie_2D.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Area superficie 3D") 
                        {
                            if (BIM.AutoCAD.Area_Superficie_3D != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR((BIM.AutoCAD.Area_Superficie_3D.ToString()), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Fattore di riporto")
                        {
                            if (BIM.AutoCAD.Fattore_Di_Riporto != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Fattore_Di_Riporto.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Fattore di sterro")
                        {
                            if (BIM.AutoCAD.Fattore_Di_Sterro != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Fattore_Di_Sterro.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Volume di riempimento (non regolata)")
                        {
                            if (BIM.AutoCAD.Volume_Di_Riempimento_Non_Regolata != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Volume_Di_Riempimento_Non_Regolata.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Volume di riempimento (regolata)")
                        {
                            if (BIM.AutoCAD.Volume_Di_Riempimento_Regolata != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Volume_Di_Riempimento_Regolata.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Volume di sterro (non regolata)") 
                        {
                            if (BIM.AutoCAD.Volume_Di_Sterro_Non_Regolata != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Volume_Di_Sterro_Non_Regolata.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Volume di sterro (regolata)") 
                        {
                            if (BIM.AutoCAD.Volume_Di_Sterro_Regolata != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Volume_Di_Sterro_Regolata.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Volume netto (non regolata) <Riporto>") 
                        {
                            // Names are compared exactly, so brackets, angle brackets and letter
                            // case must match the formula text.
                            if (BIM.AutoCAD.Volume_Netto_Non_Regolata != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Volume_Netto_Non_Regolata.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        else if (stringa0 == "Volume netto (regolata) <Riporto>") 
                        {
                            if (BIM.AutoCAD.Volume_Netto_Regolata != 0) 
                            {
                                SS = Dichiarazioni_Globali.ArrotondaSTR(BIM.AutoCAD.Volume_Netto_Regolata.ToString(), Dichiarazioni_Globali.NDecExp);
                                Risultato = Risultato + SS;
                                k++;
                            }
                        }
                        // Cuts nome one character after the first "$$", keeping the second $ of
                        // the closing pair. The shared VbMid(nome, i + 1, -1) below then drops
                        // that $, because i is 1 on this path. Continuing the example,
                        // "$p$Lunghezza$$*2" becomes "$*2" and then "*2".
                        nome = nome.Substring(nome.IndexOf("$$") + 1);
                    }
                    else
                    {
                        // Matching is exact and case-sensitive; a token with no case, such as
                        // "$lung$", is dropped without any error.
                        switch (str)
                        {
                            //parametri Autocad
                            case "$Colore$": Risultato = Risultato + Acad_Colore; break;
                            // These Acad_ strings come from CarVarCAD_Parametri_Comuni and may
                            // hold DaLayer, DaBlocco or Default instead of a value.
                            case "$Layer$": Risultato = Risultato + Acad_Layer; break;
                            case "$TipoDiLinea$": Risultato = Risultato + Acad_Tipo_Linea; break;
                            case "$ScalaTipoDiLinea$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(Acad_Scala_Tipo_Linea.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$SpessoreDiLinea$": Risultato = Risultato + Acad_Larghezza_Linea; break;
                            case "$Trasparenza$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(Acad_Trasparenza.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$Collegamento$": Risultato = Risultato + Acad_Collegamento; break;

                            // $Circonferenza$ and $Prm$ both read FoPeri, which the circle, region
                            // and ellipse loaders set.
                            case "$Circonferenza$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(FoPeri.ToString(), Dichiarazioni_Globali.NDecExp); break;

                            //parametri Blocco Inserimento
                            case "$NomeBlocco$": Risultato = Risultato + this.FoNTip; break; //per compatibilità con codici precedenti
                            case "$IdEn$": Risultato = Risultato + this.FoIdEn; break;
                            // $NTip$ and $NomeBlocco$ both read FoNTip, which CarVarCAD_INSERT
                            // sets to the block name.
                            case "$NTip$": Risultato = Risultato + this.FoNTip; break;
                            case "$NmMs$": Risultato = Risultato + this.FoNmMs; break;
                            case "$NtMs$": Risultato = Risultato + this.FoNtMs; break;
                            case "$Lung$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoLung.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$Larg$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoLarg.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$H$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoAlte.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            // FoSpes is read through the class because the static
                            // CarVarCAD_Parametri_Comuni stores the thickness there.
                            case "$Sp$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(Form_ElEntExp.FoSpes.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$Area$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoArea.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            // $Vol$ and $Volume$ give the same value; among these loaders only
                            // CarVarCAD_3DSOLID writes FoVolu.
                            case "$Vol$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoVolu.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$Volume$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoVolu.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            // $AreaFor$, $PrmFor$ and $AreaErone$ append their field as text,
                            // without ArrotondaSTR.
                            case "$AreaFor$": Risultato = Risultato + this.FoArFo; break;
                            case "$Prm$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoPeri.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$PrmFor$": Risultato = Risultato + this.FoPeFo; break;
                            // The field is appended after the fixed text "Stile Muro ".
                            case "$IdStileMuro$": Risultato = Risultato + "Stile Muro " + this.FoIdMu; break;
                            case "$SpesMuroIn$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoSpMu.ToString(), Dichiarazioni_Globali.NDecExp); break;

                            case "$Rg$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoRagg.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$Dm$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoDiam.ToString(), Dichiarazioni_Globali.NDecExp); break;

                            // The Sog tokens without a suffix are aliases of the E variants.
                            case "$SogLung$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoSLuE.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$SogLarg$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoSLaE.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$SogSpes$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoSSpE.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$SogLungE$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoSLuE.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$SogLargE$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoSLaE.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$SogSpesE$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoSSpE.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$SogLungI$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoSLuI.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$SogLargI$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoSLaI.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$SogSpesI$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoSSpI.ToString(), Dichiarazioni_Globali.NDecExp); break;

                            case "$HDav$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoAlDa.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            // $HDav$ and $NAlz$ both read FoAlDa.
                            case "$NAlz$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoAlDa.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$AreaErone$": Risultato = Risultato + this.FoArEr; break;
                            // $NomeVano$, $NomeBlk$ and $NProg$ all read FoNoVa.
                            case "$NomeVano$": Risultato = Risultato + this.FoNoVa; break;
                            case "$NomeBlk$": Risultato = Risultato + this.FoNoVa; break;
                            case "$NomeFam$": Risultato = Risultato + this.FoNoSt; break;
                            case "$NMat$": Risultato = Risultato + this.FoMat; break;
                            case "$NomeFamMuro$": Risultato = Risultato + this.FoNSMu; break;
                            case "$NProg$": Risultato = Risultato + this.FoNoVa; break;
                            // $SpFi$, $SpMa$ and $SpSg$ reuse FoSLuE, FoSLaE and FoSSpE.
                            case "$SpFi$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoSLuE.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$SpMa$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoSLaE.ToString(), Dichiarazioni_Globali.NDecExp); break;
                            case "$SpSg$": Risultato = Risultato + Dichiarazioni_Globali.ArrotondaSTR(this.FoSSpE.ToString(), Dichiarazioni_Globali.NDecExp); break;

                        }
                    }
                    // Runs for both token forms and removes the rest of the token, up to and
                    // including the $ found at position i.
                    nome = Dichiarazioni_Globali.VbMid(nome, i + 1, -1);
                }
            }
            return Risultato;
        }

        /// <summary>
        /// Writes the display strings that all entity types share into static fields, so each call
        /// overwrites the values of the previous entity. The AutoCAD settings ByLayer and ByBlock
        /// become DaLayer and DaBlocco. Returns true only when every step in the try completes. On
        /// failure it shows an error box, and the calling loader returns false without counting the
        /// entity in ErrNuCarVar.
        /// </summary>
        public static bool CarVarCAD_Parametri_Comuni(Autodesk.AutoCAD.DatabaseServices.Entity Elem)
        {
            bool Punto = false;
            string Proprietà = "";
            try
            {
                //Proprietà di base
                Acad_Colore = Elem.Color.ColorIndex.ToString();
                Acad_Layer = Elem.Layer;
                
                Acad_Tipo_Linea = Elem.Linetype;

                // LinetypeScale is a number, stored as text in the current culture's format.
                Acad_Scala_Tipo_Linea = Elem.LinetypeScale.ToString();
                // These are defaults for values the checks below may leave alone. Collegamento
                // stays empty when there is no hyperlink, and Trasparenza stays DaLayer when the
                // transparency is set neither by alpha nor by block.
                Acad_Larghezza_Linea = "DaLayer";
                Acad_Collegamento = "";
                Acad_Trasparenza = "DaLayer";

                // ColorIndex 256 means ByLayer and 0 means ByBlock; any other index stays as its
                // number, so 1 stays "1".
                if (Acad_Colore == "256")
                {
                    Acad_Colore = "DaLayer";
                } ;
                if (Acad_Colore == "0")
                {
                    Acad_Colore = "DaBlocco";
                } ;
                if (Acad_Scala_Tipo_Linea == "ByLayer")
                {
                    Acad_Scala_Tipo_Linea = "DaLayer";
                }
                ;
                if (Acad_Scala_Tipo_Linea == "ByBlock")
                {
                    Acad_Scala_Tipo_Linea = "DaBlocco";
                }
                ;
                // The linetype names ByLayer and ByBlock are shown in their Italian form; any
                // other name, such as Continuous, is kept as it is.
                if (Acad_Tipo_Linea == "ByLayer")
                {
                    Acad_Tipo_Linea = "DaLayer";
                }
                ;
                if (Acad_Tipo_Linea == "ByBlock")
                {
                    Acad_Tipo_Linea = "DaBlocco";
                }
                ;
                // LineWeight values are hundredths of a millimetre, so LineWeight025 (25) becomes
                // 0.25, written with the current culture's decimal separator.
                Acad_Larghezza_Linea = ((int)Elem.LineWeight / 100.0).ToString();
                // The special values -3, -2 and -1 (default, by block, by layer) give -0.03, -0.02
                // and -0.01 and are replaced by words.
                if ((int)Elem.LineWeight / 100.0 == -0.03)
                {
                    Acad_Larghezza_Linea = "Default";
                }
                ;
                if ((int)Elem.LineWeight / 100.0 == -0.02)
                {
                    Acad_Larghezza_Linea = "DaBlocco";
                }
                ;
                if ((int)Elem.LineWeight / 100.0 == -0.01)
                {
                    Acad_Larghezza_Linea = "DaLayer";
                }
                ;
                // The same replacements are matched on the text, as written by cultures that use a
                // comma as decimal separator.
                if (Acad_Larghezza_Linea == "-0,03")
                {
                    Acad_Larghezza_Linea = "Default";
                }
                ;
                if (Acad_Larghezza_Linea == "-0,02")
                {
                    Acad_Larghezza_Linea = "DaBlocco";
                }
                ;
                if (Acad_Larghezza_Linea == "-0,01")
                {
                    Acad_Larghezza_Linea = "DaLayer";
                }
                ;
                // Only the description of the first hyperlink is kept.
                if (Elem.Hyperlinks.Count > 0)
                {
                    Acad_Collegamento = Elem.Hyperlinks[0].Description.Trim();
                }


                var trasparenza = Elem.Transparency;
                if (trasparenza.IsByAlpha)
                {
                    var alpha = trasparenza.Alpha; // 0–255, dove 0 = completamente trasparente, 255 = opaco
                    // Integer arithmetic turns alpha into a 0 to 100 percentage that rises as
                    // alpha falls: alpha 255 gives 0, 127 gives 12800 / 255 = 50, and 0 gives 100.
                    int valore = (100 * (255 - (int) alpha)) / 255;
                    Acad_Trasparenza = valore.ToString();
                }
                // The ByLayer and ByBlock checks come after the alpha case, so they take
                // precedence if more than one flag is set.
                if (trasparenza.IsByLayer)
                {
                    Acad_Trasparenza = "DaLayer";
                }
                if (trasparenza.IsByBlock)
                {
                    Acad_Trasparenza = "DaBlocco";
                }

                //cerco spessore entità
                foreach (PropertyInfo Prop in Elem.GetType().GetProperties())
                {
                    // Property names are compared in lower case, so Thickness matches in any
                    // capitalization.
                    Proprietà = Prop.Name.ToLower();
                    // A getter or conversion that throws is ignored, and the scan moves on to the
                    // next property.
                    try
                    {
                        if (Proprietà == "thickness")
                        {
                            // The first match ends the scan. If the type has no such property,
                            // FoSpes keeps the value from an earlier entity.
                            Form_ElEntExp.FoSpes = Convert.ToDouble(Prop.GetValue(Elem, null)); 
                            break;
                        }
                    }
                    catch
                    {
                    }
                }
                Punto = true;
            }
            catch (System.Exception ex)
            {
                // Any failure before Punto is set leaves it false. The error box waits for the
                // user once for each failing entity.
                MessageBox.Show(Kernel_Lingua.cl.Str(135) + Environment.NewLine + Environment.NewLine + ex.Message, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return Punto;
        }

        /// <summary>
        /// Carica le variabili con le proprietà dell'entità CAD
        /// </summary>
        public bool CarVarCAD_LINE(Autodesk.AutoCAD.DatabaseServices.Entity Elem)
        {
            // Common properties are loaded first. If that fails, the method returns false, and the
            // entity is neither measured nor listed in ElencoEntitaNonComputate.
            if (!CarVarCAD_Parametri_Comuni(Elem)){ return false; }
            bool Punto = false;
            try
            {
                Autodesk.AutoCAD.DatabaseServices.Line Lin;
                // The cast throws for any entity that is not a Line, which sends it to the catch.
                Lin = (Autodesk.AutoCAD.DatabaseServices.Line)Elem;
                FoLung = Lin.Length;
                Punto = true;
            }
            catch
            {
                // The id goes in front of the list, so the newest failure comes first: ids A then
                // B give "B;A;" when the list starts empty.
                ElencoEntitaNonComputate = Elem.Id.ToString() + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar = ErrNuCarVar + 1;
            }
            return Punto;
        }

        /// <summary>
        /// Carica le variabili con le proprietà dell'entità CAD
        /// </summary>
        public bool CarVarCAD_LWPOLYLINE(Autodesk.AutoCAD.DatabaseServices.Entity Elem)
        {
            if (!CarVarCAD_Parametri_Comuni(Elem)) { return false; }
            bool Punto = false;
            try
            {
                Autodesk.AutoCAD.DatabaseServices.Polyline Pol;
                Pol = (Autodesk.AutoCAD.DatabaseServices.Polyline)Elem;
                // FoArea is what $Area$ reads, and FoLung is what $Lung$ reads.
                FoArea = Pol.Area;
                FoLung = Pol.Length;
                Punto = true;
            }
            catch
            {
                ElencoEntitaNonComputate = Elem.Id.ToString() + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar = ErrNuCarVar + 1;
            }
            return Punto;
        }

        /// <summary>
        /// Carica le variabili con le proprietà dell'entità CAD
        /// </summary>
        public bool CarVarCAD_POLYLINE(Autodesk.AutoCAD.DatabaseServices.Entity Elem)
        {
            if (!CarVarCAD_Parametri_Comuni(Elem)) { return false; }
            bool Punto = false;
            try
            {
                Autodesk.AutoCAD.DatabaseServices.Polyline3d Pol;
                // This cast fails for a lightweight Polyline, which CarVarCAD_LWPOLYLINE handles
                // instead.
                Pol = (Autodesk.AutoCAD.DatabaseServices.Polyline3d)Elem;
                FoLung = Pol.Length;
                FoArea = Pol.Area;
                Punto = true;
            }
            catch
            {
                ElencoEntitaNonComputate = Elem.Id.ToString() + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar = ErrNuCarVar + 1;
            }
            return Punto;
        }

        /// <summary>
        /// Carica le variabili con le proprietà dell'entità CAD
        /// </summary>
        public bool CarVarCAD_SPLINE(Autodesk.AutoCAD.DatabaseServices.Entity Elem)
        {
            if (!CarVarCAD_Parametri_Comuni(Elem)) { return false; }
            bool Punto = false;
            try
            {
                Autodesk.AutoCAD.DatabaseServices.Spline Spl;
                Spl = (Autodesk.AutoCAD.DatabaseServices.Spline)Elem;
                // Length is measured along the curve between StartParam and EndParam.
                FoLung = Spl.GetDistanceAtParameter(Spl.EndParam) - Spl.GetDistanceAtParameter(Spl.StartParam) ;
                Punto = true;
            }
            catch
            {
                ElencoEntitaNonComputate = Elem.Id.ToString() + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar = ErrNuCarVar + 1;
            }
            return Punto;
        }

        /// <summary>
        /// Carica le variabili con le proprietà dell'entità CAD
        /// </summary>
        public bool CarVarCAD_CIRCLE(Autodesk.AutoCAD.DatabaseServices.Entity Elem)
        {
            if (!CarVarCAD_Parametri_Comuni(Elem)) { return false; }
            bool Punto = false;
            try
            {
                Autodesk.AutoCAD.DatabaseServices.Circle CircCad;
                CircCad = (Autodesk.AutoCAD.DatabaseServices.Circle)Elem;
                // A circle fills diameter, radius, area and circumference. FoLung is not written,
                // so $Lung$ keeps an earlier value.
                FoDiam = CircCad.Diameter;
                FoRagg = CircCad.Radius;
                FoArea = CircCad.Area;
                FoPeri = CircCad.Circumference;
                Punto = true;
            }
            catch
            {
                ElencoEntitaNonComputate = Elem.Id.ToString() + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar = ErrNuCarVar + 1;
            }
            return Punto;
        }

        /// <summary>
        /// Carica le variabili con le proprietà dell'entità CAD
        /// </summary>
        public bool CarVarCAD_ARC(Autodesk.AutoCAD.DatabaseServices.Entity Elem)
        {
            if (!CarVarCAD_Parametri_Comuni(Elem)) { return false; }
            bool Punto = false;
            try
            {
                Autodesk.AutoCAD.DatabaseServices.Arc ArcCad;
                ArcCad = (Autodesk.AutoCAD.DatabaseServices.Arc)Elem;
                FoLung = ArcCad.Length;
                // The diameter is derived from the radius, so radius 2.5 gives 5. The arc length
                // goes to FoLung, and FoPeri is not written for arcs.
                FoDiam = ArcCad.Radius * 2;
                FoRagg = ArcCad.Radius;
                FoArea = ArcCad.Area;
                Punto = true;
            }
            catch
            {
                ElencoEntitaNonComputate = Elem.Id.ToString() + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar = ErrNuCarVar + 1;
            }
            return Punto;
        }

        /// <summary>
        /// Carica le variabili con le proprietà dell'entità CAD
        /// </summary>
        public bool CarVarCAD_REGION(Autodesk.AutoCAD.DatabaseServices.Entity Elem)
        {
            if (!CarVarCAD_Parametri_Comuni(Elem)) { return false; }
            bool Punto = false;
            try
            {
                Autodesk.AutoCAD.DatabaseServices.Region RegCad;
                RegCad = (Autodesk.AutoCAD.DatabaseServices.Region)Elem;
                FoArea = RegCad.Area;
                // The region's perimeter goes to FoPeri, which both $Prm$ and $Circonferenza$
                // read.
                FoPeri = RegCad.Perimeter;
                Punto = true;
            }
            catch
            {
                ElencoEntitaNonComputate = Elem.Id.ToString() + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar = ErrNuCarVar + 1;
            }
            return Punto;
        }

        /// <summary>
        /// Carica le variabili con le proprietà dell'entità CAD
        /// </summary>
        public bool CarVarCAD_INSERT(Autodesk.AutoCAD.DatabaseServices.Entity Elem)
        {
            if (!CarVarCAD_Parametri_Comuni(Elem)) { return false; }
            bool Punto = false;
            try
            {
                Autodesk.AutoCAD.DatabaseServices.BlockReference BlkRefCad;
                BlkRefCad = (Autodesk.AutoCAD.DatabaseServices.BlockReference)Elem;
                // Only the block name is taken; no geometry is measured for a block reference.
                FoNTip = BlkRefCad.Name;
                Punto = true;
            }
            catch
            {
                ElencoEntitaNonComputate = Elem.Id.ToString() + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar = ErrNuCarVar + 1;
            }
            return Punto;
        }

        /// <summary>
        /// Carica le variabili con le proprietà dell'entità CAD
        /// </summary>
        public bool CarVarCAD_3DSOLID(Autodesk.AutoCAD.DatabaseServices.Entity Elem)
        {
            if (!CarVarCAD_Parametri_Comuni(Elem)) { return false; }
            bool Punto = false;
            try
            {
                Autodesk.AutoCAD.DatabaseServices.Solid3d Sol;
                Sol = (Autodesk.AutoCAD.DatabaseServices.Solid3d)Elem;
                FoArea = Sol.Area;
                // Volume comes from MassProperties. If that throws after Area was read, FoArea
                // already holds this solid's area while the entity is still counted as failed.
                FoVolu = Sol.MassProperties.Volume;
                Punto = true;
            }
            catch
            {
                ElencoEntitaNonComputate = Elem.Id.ToString() + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar = ErrNuCarVar + 1;
            }
            return Punto;
        }

        /// <summary>
        /// Carica le variabili con le proprietà dell'entità CAD
        /// </summary>
        public bool CarVarCAD_ELLIPSE(Autodesk.AutoCAD.DatabaseServices.Entity Elem)
        {
            if (!CarVarCAD_Parametri_Comuni(Elem)) { return false; }
            bool Punto = false;
            try
            {
                Autodesk.AutoCAD.DatabaseServices.Ellipse EllCad;
                EllCad = (Autodesk.AutoCAD.DatabaseServices.Ellipse)Elem;
                // FoRagg is the mean of the two radii, so radii 4 and 2 give 3 and a FoDiam of 6.
                FoRagg = (EllCad.MajorRadius + EllCad.MinorRadius) / 2;
                FoDiam = FoRagg * 2;
                FoArea = EllCad.Area;
                // The perimeter is the curve distance between the two parameters; Math.Abs keeps
                // it non-negative.
                FoPeri = Math.Abs(EllCad.GetDistanceAtParameter(EllCad.EndParam) - EllCad.GetDistanceAtParameter(EllCad.StartParam));
                Punto = true;
            }
            catch
            {
                ElencoEntitaNonComputate = Elem.Id.ToString() + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar = ErrNuCarVar + 1;
            }
            return Punto;
        }
    }
}
