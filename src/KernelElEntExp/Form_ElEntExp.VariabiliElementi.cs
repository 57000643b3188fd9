/*
 * Fills the form's measurement fields (lengths, widths, heights, thickness, perimeters, areas,
 * volumes, diameters, all in metres) for one Revit element at a time, with one public entry point
 * per element kind. Most entry points first run CarVarParametriComuni, which matches parameter
 * names against the multilingual name lists. They then add parameters or formulas for their kind
 * and finish with CarVarValoriDerivati, which fills gaps from values already known. A field is
 * filled only while it is still zero, so the order of these calls decides which source wins. An
 * exception records the element id in ElencoEntitaNonComputate and increments ErrNuCarVar instead
 * of propagating.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace KernelElEntExp
{
    public partial class Form_ElEntExp : System.Windows.Forms.Form
    {
        // Nomi dei parametri in italiano, francese, inglese, spagnolo e tedesco, come negli altri CarVar
        private static readonly string[] NomiLunghezza = { "Lunghezza", "Longueur", "Length", "Longitud", "Länge" };
        private static readonly string[] NomiLarghezza = { "Larghezza", "Largeur", "Width", "Anchura", "Breite" };
        /// <summary>
        /// Besides the translations, this list also matches the unconnected height and plan height
        /// variants, so elements without a plain height parameter can still fill FoAlte.
        /// </summary>
        private static readonly string[] NomiAltezza = { "Altezza", "Hauteur", "Height", "Altura", "Höhe", "Altezza non collegata", "Unconnected Height", "Altezza della pianta" };
        private static readonly string[] NomiSpessore = { "Spessore", "Epaisseur", "Thickness", "Grosor", "Dicke", "Spessore predefinito", "Default Thickness" };
        private static readonly string[] NomiPerimetro = { "Perimetro", "Périmètre", "Perímetro", "Perimeter", "Umfang" };
        private static readonly string[] NomiArea = { "Area", "Surface", "Área", "Fläche" };
        private static readonly string[] NomiVolume = { "Volume", "Volumen" };
        private static readonly string[] NomiSoglia = { "Altezza soglia", "Hauteur d'allège", "Sill Height", "Altura de alféizar", "Brüstungshöhe" };
        private static readonly string[] NomiDiametro = { "Diametro", "Diamètre", "Diameter", "Diámetro", "Durchmesser" };

        /// <summary>
        /// Legge in metri i parametri comuni dell'elemento e, per quelli che mancano, del suo tipo. Un valore già letto
        /// non è sovrascritto, così l'istanza prevale sul tipo.
        /// </summary>
        private void CarVarParametriComuni(Element Elem)
        {
            // The instance is visited before its type, and a field the instance filled is no
            // longer zero, so the type supplies only what the instance lacks. An element without a
            // type gives null here and is skipped at the next line.
            foreach (Element E in new[] { Elem, Elem.Document.GetElement(Elem.GetTypeId()) })
            {
                if (E == null) { continue; }
                foreach (Parameter ParAct in E.Parameters)
                {
                    string Nombra = ParAct.Definition.Name;
                    // AsDouble returns Revit internal units, so this factor turns feet into
                    // metres. Area and volume apply it again below to reach square and cubic
                    // metres, e.g. 10 sq ft → 3.048 → 0.929 m².
                    double Valore = ParAct.AsDouble() * 0.3048;
                    // A zero value matches nothing, so a zero instance parameter does not block a
                    // nonzero parameter of the same name on the type.
                    if (Valore == 0) { continue; }
                    // The first matching parameter with a nonzero value wins, and later parameters
                    // with names from the same list are ignored.
                    if (FoLung == 0 && NomiLunghezza.Contains(Nombra)) { FoLung = Valore; }
                    if (FoLarg == 0 && NomiLarghezza.Contains(Nombra)) { FoLarg = Valore; }
                    if (FoAlte == 0 && NomiAltezza.Contains(Nombra)) { FoAlte = Valore; }
                    if (FoSpes == 0 && NomiSpessore.Contains(Nombra)) { FoSpes = Valore; }
                    if (FoPeri == 0 && NomiPerimetro.Contains(Nombra)) { FoPeri = Valore; }
                    if (FoArea == 0 && NomiArea.Contains(Nombra)) { FoArea = Valore * 0.3048; }
                    if (FoVolu == 0 && NomiVolume.Contains(Nombra)) { FoVolu = Valore * 0.3048 * 0.3048; }
                    if (FoAlDa == 0 && NomiSoglia.Contains(Nombra)) { FoAlDa = Valore; }
                    if (FoDiam == 0 && NomiDiametro.Contains(Nombra)) { FoDiam = Valore; }
                }
            }
        }

        // Valori derivati comuni: spessore da volume/area, area e volume lordi come i netti, sviluppo = perimetro × altezza
        private void CarVarValoriDerivati()
        {
            // Thickness is derived as volume over area, e.g. 3 m³ / 12 m² = 0.25 m. The next line
            // does the reverse, and each runs only when its target is zero, so neither value is
            // derived from itself.
            if (FoSpes == 0 && FoVolu > 0 && FoArea > 0) { FoSpes = FoVolu / FoArea; }
            if (FoVolu == 0 && FoArea > 0 && FoSpes > 0) { FoVolu = FoArea * FoSpes; }
            // Gross area and volume copy the net ones only when nothing has set them, so a gross
            // value computed earlier is kept.
            if (FoAreaLorda == 0) { FoAreaLorda = FoArea; }
            if (FoVoluLordo == 0) { FoVoluLordo = FoVolu; }
            // Development is perimeter × height, e.g. a 20 m perimeter and a 3 m height give 60
            // m².
            if (FoSvil == 0 && FoPeri > 0 && FoAlte > 0) { FoSvil = FoPeri * FoAlte; }
        }

        //Carica Variabili - Tetti
        public void CarVarTetto(Element Elem)
        {
            try
            {
                CarVarParametriComuni(Elem);
                foreach (Parameter ParAct in Elem.Parameters)
                {
                    string Nombra = ParAct.Definition.Name;
                    // Unlike the common names, this assignment ignores what FoAlte already holds,
                    // so the ridge height replaces any height read before. It runs before
                    // CarVarValoriDerivati, so the development uses it.
                    if (Nombra == "Altezza massima del colmo" || Nombra == "Maximum Ridge Height" || Nombra == "Altura de cumbrera máxima" || Nombra == "Firsthöhe") { FoAlte = ParAct.AsDouble() * 0.3048; }
                }
                CarVarValoriDerivati();
            }
            catch
            {
                // The id is prepended, so the most recent failure comes first: a list "12;"
                // becomes "34;12;" after element 34 fails.
                ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar++;
            }
        }

        //Carica Variabili - Tetti per estrusione: la lunghezza è la distanza tra inizio e fine estrusione
        public void CarVarTettoEstruso(Element Elem)
        {
            // The full roof reading runs first, and this method then overrides only the length.
            CarVarTetto(Elem);
            double Inizio = 0;
            double Fine = 0;
            foreach (Parameter ParAct in Elem.Parameters)
            {
                string Nombra = ParAct.Definition.Name;
                // Start and end stay in feet here, and the conversion is applied once to their
                // difference.
                if (Nombra == "Inizio estrusione" || Nombra == "Extrusion Start" || Nombra == "Inicio de extrusión" || Nombra == "Extrusionsbeginn") { Inizio = ParAct.AsDouble(); }
                if (Nombra == "Fine estrusione" || Nombra == "Extrusion End" || Nombra == "Final de extrusión" || Nombra == "Extrusionsende") { Fine = ParAct.AsDouble(); }
            }
            // Equal values, including both still zero, leave the length from the roof reading.
            // Otherwise, e.g. a start of 0 and an end of 10 ft give 3.048 m, whichever of the two
            // is larger.
            if (Fine != Inizio) { FoLung = Math.Abs(Fine - Inizio) * 0.3048; }
        }

        //Carica Variabili - Locali (come i vani; il nome del locale se manca il numero)
        public bool CarVarLocali(Element Elem)
        {
            bool Esito = CarVarVani(Elem);
            // When FoNoVa is still empty after CarVarVani, the element's name fills it.
            if (string.IsNullOrEmpty(FoNoVa)) { FoNoVa = Elem.Name; }
            // The development formula is repeated so rooms get perimeter × height even when
            // CarVarVani left it at zero.
            if (FoSvil == 0 && FoPeri > 0 && FoAlte > 0) { FoSvil = FoPeri * FoAlte; }
            return Esito;
        }

        //Carica Variabili - Porte: larghezza in FoLung, altezza in FoAlte, spessore del muro che le ospita
        public void CarVarPorta(Element Elem)
        {
            CarVarFinestra(Elem);
        }

        //Carica Variabili - Finestre (anche porte e aperture ospitate, dal calcolo dei valori lordi del muro, che
        //conserva e ripristina FoLung, FoAlte, FoArea e FoVolu)
        public void CarVarFinestra(Element Elem)
        {
            try
            {
                // These four fields are cleared so the opening's own values are read even if they
                // still hold the host wall's. Other fields, such as FoSpes, keep what they had.
                FoLung = 0;
                FoAlte = 0;
                FoArea = 0;
                FoVolu = 0;
                // FoLarg is saved and zeroed so the opening's width can be read into it. The width
                // is then moved into FoLung and the saved value put back, so the opening's width
                // becomes its length and FoLarg ends unchanged.
                double Larghezza = FoLarg;
                FoLarg = 0;
                CarVarParametriComuni(Elem);
                FoLung = FoLarg;
                FoLarg = Larghezza;
                // Area falls back to width × height, e.g. 0.9 m × 2.1 m gives 1.89 m².
                if (FoArea == 0) { FoArea = FoLung * FoAlte; }
                FamilyInstance Istanza = Elem as FamilyInstance;
                // Only a wall host replaces the thickness with the wall's width. Other hosts keep
                // whatever FoSpes already holds, and that value then drives the volume.
                if (Istanza != null && Istanza.Host is Wall)
                {
                    FoSpes = (Istanza.Host as Wall).Width * 0.3048;
                }
                // Volume is area × thickness, e.g. 1.89 m² × 0.3 m gives 0.567 m³. This overwrites
                // any volume read from parameters.
                FoVolu = FoArea * FoSpes;
            }
            catch
            {
                ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar++;
            }
        }

        //Carica Variabili - Solette e pavimenti
        public void CarVarSoletta(Floor Elem)
        {
            try
            {
                CarVarParametriComuni(Elem);
                // Without a thickness parameter, the floor type's layer widths are summed, e.g.
                // 0.5 ft + 0.25 ft = 0.2286 m. A null structure stops the loop before it starts.
                if (FoSpes == 0)
                {
                    CompoundStructure Struttura = Elem.FloorType.GetCompoundStructure();
                    for (int Strato = 0; Struttura != null && Strato < Struttura.LayerCount; Strato++)
                    {
                        FoSpes = FoSpes + Struttura.GetLayerWidth(Strato) * 0.3048;
                    }
                }
                // Values are derived after the layer sum, so a volume can come from area × that
                // thickness.
                CarVarValoriDerivati();
            }
            catch
            {
                ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar++;
            }
        }

        //Carica Variabili - Scale: alzata in FoSSpE, pedata in FoSLuE, numero di alzate in FoAlDa
        public void CarVarScala(Element Elem)
        {
            try
            {
                // The riser count read below overwrites FoAlDa, so for stairs that field holds a
                // count rather than a sill height. The run width likewise replaces FoLarg when the
                // parameter is present.
                CarVarParametriComuni(Elem);
                foreach (Parameter ParAct in Elem.Parameters)
                {
                    string Nombra = ParAct.Definition.Name;
                    if (Nombra == "Altezza effettiva alzata" || Nombra == "Actual Riser Height" || Nombra == "Altura de contrahuella real" || Nombra == "Tatsächliche Stufenhöhe") { FoSSpE = ParAct.AsDouble() * 0.3048; }
                    if (Nombra == "Profondità effettiva pedata" || Nombra == "Actual Tread Depth" || Nombra == "Profundidad de huella real" || Nombra == "Tatsächliche Auftrittsbreite") { FoSLuE = ParAct.AsDouble() * 0.3048; }
                    if (Nombra == "Numero di alzate effettivamente presenti" || Nombra == "Actual Number of Risers" || Nombra == "Número de contrahuellas real" || Nombra == "Tatsächliche Anzahl an Steigungen") { FoAlDa = ParAct.AsInteger(); }
                    if (Nombra == "Larghezza effettiva rampa" || Nombra == "Actual Run Width" || Nombra == "Anchura de tramo real") { FoLarg = ParAct.AsDouble() * 0.3048; }
                }
                // Length is tread depth × number of risers, e.g. 0.28 m × 18 = 5.04 m. The next
                // line multiplies it by the run width to get the area.
                if (FoLung == 0) { FoLung = FoSLuE * FoAlDa; }
                if (FoArea == 0) { FoArea = FoLung * FoLarg; }
                CarVarValoriDerivati();
            }
            catch
            {
                ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar++;
            }
        }

        //Carica Variabili - Ringhiere: lunghezza e altezza, area = lunghezza × altezza
        public void CarVarRinghiera(Element Elem)
        {
            CarVarElemento(Elem);
            // Area falls back to length × height, e.g. 10 m × 1.1 m = 11 m². The next line then
            // forces the gross area to equal it, overwriting any gross value already set.
            if (FoArea == 0) { FoArea = FoLung * FoAlte; }
            FoAreaLorda = FoArea;
        }

        //Carica Variabili - Rampe inclinate
        public void CarVarRampaInclinata(Element Elem)
        {
            CarVarElemento(Elem);
            // Same pattern as railings, with width in place of height.
            if (FoArea == 0) { FoArea = FoLung * FoLarg; }
            FoAreaLorda = FoArea;
        }

        //Carica Variabili - Pilastri: sezione larghezza × lunghezza (o cerchio), volume = sezione × altezza
        public void CarVarPilastro(Element Elem)
        {
            // CarVarElemento has already run the derived step while the section area may still
            // have been zero, so the formulas below fill what that step could not.
            CarVarElemento(Elem);
            // A rectangular section is tried first, e.g. 0.3 × 0.5 = 0.15 m². A circular one is
            // used only when that gave nothing, e.g. a 0.4 m diameter gives about 0.126 m².
            if (FoArea == 0 && FoLung > 0 && FoLarg > 0) { FoArea = FoLung * FoLarg; }
            if (FoArea == 0 && FoDiam > 0) { FoArea = Math.PI * FoDiam * FoDiam / 4; }
            // Perimeter is 2 × (0.3 + 0.5) = 1.6 m in the same example. Circular columns get no
            // perimeter here, so their development stays zero unless a parameter supplied it.
            if (FoPeri == 0 && FoLung > 0 && FoLarg > 0) { FoPeri = 2 * (FoLung + FoLarg); }
            // Volume is section × height, e.g. 0.15 m² × 3 m = 0.45 m³.
            if (FoVolu == 0) { FoVolu = FoArea * FoAlte; }
            if (FoSvil == 0) { FoSvil = FoPeri * FoAlte; }
            FoVoluLordo = FoVolu;
        }

        //Carica Variabili - Pilastri strutturali
        public void CarVarPilastroStrutturale(Element Elem)
        {
            CarVarPilastro(Elem);
        }

        //Carica Variabili - Arredi
        public void CarVarArredo(Element Elem)
        {
            CarVarElemento(Elem);
        }

        //Carica Variabili - Verde (piante)
        public void CarVarVerde(Element Elem)
        {
            CarVarElemento(Elem);
        }

        //Carica Variabili - Collegamenti strutturali
        public void CarVarCollegamentoStrutturale(Element Elem)
        {
            CarVarElemento(Elem);
        }

        //Carica Variabili - Bordi solaio
        public void CarVarBordoSoletta(Element Elem)
        {
            CarVarElemento(Elem);
        }

        // Elementi letti dai soli parametri comuni e dai valori derivati
        private void CarVarElemento(Element Elem)
        {
            // Serves the kinds without parameters of their own: the common reading, then the
            // derived values, with the same failure recording as the other entry points.
            try
            {
                CarVarParametriComuni(Elem);
                CarVarValoriDerivati();
            }
            catch
            {
                ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar++;
            }
        }
    }
}
