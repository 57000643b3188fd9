/*
 * Implements the measurement dialog's behaviour: it loads the list of measurements (misurazioni)
 * into GridFormule, optionally filters it to those linked to the current entity, and reacts to
 * menu, button and label clicks. The constructor stores its arguments in the form's fields, fills
 * the combos and loads the grid before any event handler runs. RVar.FlCarGriglia is raised while
 * the grid is rebuilt, so that CellEnter, RowValidated and GestisciTesto ignore the events this
 * causes. Deleting or unlinking a measurement edits the global tables TblFrm and TblCmpt in place
 * and then calls ScriviDatabase. The formula helpers (FineVariabile, Rimuovi_Spazi, Test_Formula)
 * share one rule: a variable enclosed in '$' is a single token.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using KernelDichiarazioni;

namespace KernelMisurazioni
{
    public partial class Form_Misurazioni_Dcl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds per-form state that the grid event handlers check.
        /// </summary>
        public class Variabili_Form
        {
            /// <summary>
            /// True while the grid is being rebuilt or filtered; CellEnter, RowValidated and
            /// GestisciTesto then return without acting.
            /// </summary>
            public bool FlCarGriglia = false;
        }

        /// <summary>
        /// Instance used by mnElimina to map a measurement id to its TblFrm index through
        /// TrovaITblFrm.
        /// </summary>
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();
        public Variabili_Form RVar = new Variabili_Form();
        /// <summary>
        /// Index of the last row validated outside a grid load; -1 until the first validation.
        /// </summary>
        private int GridFormule_Riga_Ultima_Selezione = -1;

        /// <summary>
        /// Tipo: 'F' famiglia, 'E' istanza, 'M' materiale, 'A' archivio. Gli argomenti vanno nei campi statici
        /// letti dal resto della maschera, poi la griglia viene caricata (Load la trova già piena).
        /// </summary>
        public Form_Misurazioni_Dcl(char Tipo_Misurazione, int Idx_Tipo_Entita, string Id_Entita, string Nome_Famiglia, bool Uso_Esclusivo, string Tipo_Entita)
        {
            Tipo = Tipo_Misurazione;
            IDX_TipoEnt = Idx_Tipo_Entita;
            IdEnt = Id_Entita;
            NomeFam = Nome_Famiglia;
            TipoEnt = Tipo_Entita;
            UsoEsclusivo = Uso_Esclusivo;

            // The controls exist only after InitializeComponent, so every combo and label access
            // below must come after this call.
            InitializeComponent();

            Text = "Computi in Cloud - " + Kernel_Lingua.cl.Str(1001);
            CmbMultirigo.Items.AddRange(new object[] { Kernel_Lingua.cl.Str(1761), Kernel_Lingua.cl.Str(1762) });
            CmbSegno.Items.AddRange(new object[] { Kernel_Lingua.cl.Str(1759), Kernel_Lingua.cl.Str(1760) });
            // The two-item combos are filled just above, so index 1 is the second label for
            // CmbMultirigo and index 0 is the first for CmbSegno.
            CmbMultirigo.SelectedIndex = 1;
            CmbSegno.SelectedIndex = 0;

            // In archive mode the first entry is Str(1779), which CmbTipoEntita_TextChanged turns
            // into an empty TipoEnt; the real entity types follow it.
            if (Tipo == 'A')
            {
                CmbTipoEntita.Items.Add(Kernel_Lingua.cl.Str(1779));
                Dichiarazioni_Globali.PopolaComboConElencoTipi(CmbTipoEntita, null);
            }
            else if (Tipo == 'M')
            {
                CmbTipoEntita.Items.Add("Materiale");
            }
            else
            {
                CmbTipoEntita.Items.Add(TipoEnt);
            }
            // Index 0 is always the entry added first: Str(1779) in archive mode, "Materiale" for
            // 'M', TipoEnt otherwise.
            CmbTipoEntita.SelectedIndex = 0;
            // Only archive mode lets the user switch entity type; the other modes are tied to one
            // entity.
            CmbTipoEntita.Enabled = (Tipo == 'A');

            lblSpecificaEntita.Text = NomeFam;
            lblSpecificaEntita.Visible = (Tipo != 'A');
            // The hidden label holds the key that mnAssegnaRimuoveMisurazione uses for 'F' when
            // unlinking: the family name for families, empty for an instance with several
            // instances listed, and " ID: " plus the id otherwise.
            if (Tipo == 'F')
            {
                lblSpecificaEntita_Nascosta.Text = NomeFam;
            }
            else if (Tipo == 'E' && Dichiarazioni_Globali.Elenco_Id_Istanze_Multiple.Length > 0)
            {
                lblSpecificaEntita_Nascosta.Text = "";
            }
            else
            {
                lblSpecificaEntita_Nascosta.Text = " ID: " + IdEnt;
            }
            // The MEP label appears only for families and instances, and only when the first
            // selected Revit element is a pipe, duct, cable tray or conduit.
            Lbl_MEP.Visible = (Tipo == 'F' || Tipo == 'E') && Verifica_Test_Mep();

            // A Tag of -1 means no price-list entry or measurement is bound yet; TxTariffa_Leave
            // later stores the matching IdEP in TxTariffa.Tag.
            TxNomeFrm.Tag = -1;
            TxTariffa.Tag = -1;
            // The grid is loaded before EnableEdit(false) so the form opens in browse mode with
            // the list already filled.
            CaricaGrigliaFormule();
            EnableEdit(false, Tipo);
        }

        /// <summary>Nome interno (italiano) del tipo di entità mostrato nel combo, come in TblFrm e TblCmpt.</summary>
        private string ComboTipoEntita_Tradotta()
        {
            // The second argument of Traduci is passed as true; the trimmed combo text is
            // translated so that it can be compared with the stored type names.
            return RRD_Revit.Traduci(CmbTipoEntita.Text.Trim(), true);
        }

        /// <summary>Crea le colonne di GridFormule negli indici IDX_COL_* usati da CaricaGrigliaFormule.</summary>
        private void InitGridFormule()
        {
            // The flag keeps CellEnter and GestisciTesto inactive while rows and columns are
            // cleared and rebuilt.
            RVar.FlCarGriglia = true;
            GridFormule.Rows.Clear();
            GridFormule.Columns.Clear();
            // These indices must match the order of the Columns.Add calls below, because
            // CaricaGrigliaFormule and the handlers address cells by index.
            IDX_COL_N = 0;
            IDX_COL_TARIFFA = 1;
            IDX_COL_DESC = 2;
            IDX_COL_NOME = 3;
            IDX_COL_MUL = 4;
            IDX_COL_STI = 5;
            IDX_COL_IDEP = 6;
            IDX_COL_IDFRM = 7;

            GridFormule.Columns.Add("COL_N", "n°");
            GridFormule.Columns.Add("COL_TARIFFA", Kernel_Lingua.cl.Str(3710));
            GridFormule.Columns.Add("COL_DESC", Kernel_Lingua.cl.Str(3711));
            GridFormule.Columns.Add("COL_NOME", Kernel_Lingua.cl.Str(1002));
            GridFormule.Columns.Add("COL_MUL", "");
            GridFormule.Columns.Add("COL_STI", "");
            GridFormule.Columns.Add("COL_IDEP", "IdEP");
            GridFormule.Columns.Add("COL_IDFRM", "IdFrm");

            GridFormule.Columns["COL_N"].FillWeight = LAR_COL_N;
            // A stored width of zero or less means none was saved, so each column falls back to
            // its own default weight.
            GridFormule.Columns["COL_TARIFFA"].FillWeight = Dichiarazioni_Globali.LAR_COL_TARIFFA > 0 ? Dichiarazioni_Globali.LAR_COL_TARIFFA : 100;
            GridFormule.Columns["COL_DESC"].FillWeight = Dichiarazioni_Globali.LAR_COL_DESC > 0 ? Dichiarazioni_Globali.LAR_COL_DESC : LAR_COL_DESC_BAR;
            GridFormule.Columns["COL_NOME"].FillWeight = Dichiarazioni_Globali.LAR_COL_NOME > 0 ? Dichiarazioni_Globali.LAR_COL_NOME : 150;
            GridFormule.Columns["COL_MUL"].FillWeight = LAR_COL_MUL;
            GridFormule.Columns["COL_STI"].FillWeight = LAR_COL_STI;
            // IdEP and IdFrm are hidden key columns; IDX_COL_IDFRM is read by every action that
            // needs the selected measurement's id.
            GridFormule.Columns["COL_IDEP"].Visible = false;
            GridFormule.Columns["COL_IDFRM"].Visible = false;

            // Solo il numero progressivo si scrive in griglia (GridFormule_CellValidated).
            foreach (DataGridViewColumn Colonna in GridFormule.Columns)
            {
                // Only the progressive number column stays editable; all other cells are
                // read-only.
                Colonna.ReadOnly = Colonna.Index != IDX_COL_N;
                Colonna.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            RVar.FlCarGriglia = false;
        }

        /// <summary>
        /// Con il filtro attivo (F, E, M) restano visibili solo le misurazioni associate all'entità, cioè le righe
        /// colorate da CaricaGrigliaFormule; senza filtro tutte. Le righe sono caricate con altezza nulla.
        /// </summary>
        private void FiltraGriglia()
        {
            // The filter recognises linked rows only by the background colour of their tariff
            // cell, so these must be the same colours CaricaGrigliaFormule applies.
            System.Drawing.Color Col_Misurazioni = Dichiarazioni_Globali.AssegnaColore(null, "Misurazioni");
            System.Drawing.Color Col_Strati = Dichiarazioni_Globali.AssegnaColore(null, "Stratificazioni");
            RVar.FlCarGriglia = true;
            // Clearing the current cell first means no hidden row keeps the current cell, and with
            // the flag raised CellEnter does not reselect a row.
            GridFormule.CurrentCell = null;
            for (int i = 0; i < GridFormule.Rows.Count; i++)
            {
                bool Visibile = true;
                // Archive mode never filters, even with the toggle on; every row stays visible.
                if (TgBtnFiltro.Checked && Tipo != 'A')
                {
                    System.Drawing.Color Sfondo = GridFormule[IDX_COL_TARIFFA, i].Style.BackColor;
                    Visibile = Sfondo == Col_Misurazioni || Sfondo == Col_Strati;
                }
                // Every row gets its real height here, whether it ends up visible or hidden.
                GridFormule.Rows[i].Height = ALT_RIGA + 7;
                GridFormule.Rows[i].Visible = Visibile;
            }
            RVar.FlCarGriglia = false;
            // Called after the flag is lowered, because GestisciTesto does nothing while
            // FlCarGriglia is true.
            GestisciTesto();
        }

        /// <summary>Il messaggio sopra la griglia resta visibile solo finché non c'è alcuna riga mostrata.</summary>
        private void GestisciTesto()
        {
            if (RVar.FlCarGriglia) return;
            // Counts only visible rows, so a filter that hides everything also shows the message.
            LblInfoGriglia.Visible = GridFormule.Rows.GetRowCount(DataGridViewElementStates.Visible) == 0;
        }

        /// <summary>True se il materiale indicato nel nome di una misurazione per strati è tra quelli dell'elemento selezionato.</summary>
        private bool LeggiMaterialeIsolato(string NomeFormula)
        {
            // Pulisci_Formula extracts the material id text from the measurement name; an empty
            // result means there is nothing to match.
            string IdMateriale = Dichiarazioni_Globali.Pulisci_Formula(NomeFormula);
            if (IdMateriale == "") return false;
            try
            {
                // Each selected element's plain materials (false) and then its painted materials
                // (true) are compared, as strings, with the extracted id; the first match returns
                // true.
                foreach (ElementId IdElemento in RRD.Revit.UIDoc.Selection.GetElementIds())
                {
                    Element Elemento = RRD.Revit.UIDoc.Document.GetElement(IdElemento);
                    if (Elemento == null) continue;
                    foreach (ElementId IdMat in Elemento.GetMaterialIds(false))
                    {
                        if (IdMat.ToString() == IdMateriale) return true;
                    }
                    foreach (ElementId IdMat in Elemento.GetMaterialIds(true))
                    {
                        if (IdMat.ToString() == IdMateriale) return true;
                    }
                }
            }
            catch
            {
            }
            // Reached when nothing matches, when the selection is empty, or when a Revit call
            // throws, since the catch above swallows the error.
            return false;
        }

        /// <summary>
        /// Aggiunge al menu i materiali dipinti sull'elemento (e, per le famiglie caricabili, i loro materiali)
        /// con lo stesso formato delle righe degli strati. True se ne ha aggiunto almeno uno.
        /// </summary>
        private bool LeggiVerinceSuIstanza(Element Elemento, string MatIdUsati, ContextMenuStrip Menu, string SuffissoMen, string TipoEnt, bool TipoSel)
        {
            // k numbers only the detailed menu entries, so a material that is skipped does not use
            // up a number.
            bool Trovato = false;
            int k = 0;
            try
            {
                // Painted materials come first; Vernici records how many there are, so any index
                // below it denotes paint.
                System.Collections.Generic.List<ElementId> Elenco = new System.Collections.Generic.List<ElementId>(Elemento.GetMaterialIds(true));
                int Vernici = Elenco.Count;
                // Only family instances also list their non-painted materials, appended after the
                // paint.
                if (Elemento is FamilyInstance) Elenco.AddRange(Elemento.GetMaterialIds(false));
                for (int i = 0; i < Elenco.Count; i++)
                {
                    string strMatId = Elenco[i].ToString();
                    // MatIdUsati is a space-separated list of ids; padding both sides with spaces
                    // matches whole ids only, e.g. " 12 345 " does not contain " 34 ".
                    if ((MatIdUsati + " ").IndexOf(" " + strMatId + " ") > -1) continue;
                    // The parameter is a local string, so ids added here prevent duplicates within
                    // this call only and never reach the caller.
                    MatIdUsati = MatIdUsati + " " + strMatId;
                    Element Mat = Elemento.Document.GetElement(Elenco[i]);
                    if (Mat == null) continue;
                    bool Vernice = i < Vernici;
                    // Revit returns square and cubic feet; multiplying by 0.3048 two or three
                    // times converts to square and cubic metres.
                    double Area = Elemento.GetMaterialArea(Elenco[i], Vernice) * 0.3048 * 0.3048;
                    // Paint has no volume, so its volume and its thickness below stay 0.
                    double Volume = Vernice ? 0 : Elemento.GetMaterialVolume(Elenco[i]) * 0.3048 * 0.3048 * 0.3048;
                    if (TipoSel)
                    {
                        Menu.Items.Add(Mat.Name);
                    }
                    else
                    {
                        k++;
                        // Thickness is volume divided by area, e.g. 0.2 m³ over 10 m² gives 0.02;
                        // a zero area gives 0 instead of dividing by zero.
                        double Spessore = (Area > 0) ? Volume / Area : 0;
                        Menu.Items.Add(k.ToString() + " - " + Mat.Name.Trim() + " - " + (Vernice ? "Vernice" : TipoEnt) + SuffissoMen + " - (Id: " + strMatId + " - Sp: " + Dichiarazioni_Globali.Tronca(Spessore, Dichiarazioni_Globali.NDecExp).ToString() + " - Area: " + Dichiarazioni_Globali.Tronca(Area, Dichiarazioni_Globali.NDecExp).ToString() + " - Vol: " + Dichiarazioni_Globali.Tronca(Volume, Dichiarazioni_Globali.NDecExp).ToString() + ")");
                    }
                    Trovato = true;
                }
            }
            catch
            {
            }
            // If a Revit call throws partway, the entries already added stay in the menu and
            // Trovato reflects them.
            return Trovato;
        }

        /// <summary>Toglie gli spazi dalla formula, tranne quelli nei nomi dei parametri ($...$ e $$p$...$$).</summary>
        private string Rimuovi_Spazi(string Formula)
        {
            string Risultato = "";
            int i = 0;
            while (i < Formula.Length)
            {
                // A variable is copied whole, spaces included, e.g. "$Lung a$ * 2" becomes "$Lung
                // a$*2".
                int Fine = FineVariabile(Formula, i);
                if (Fine > i)
                {
                    Risultato = Risultato + Formula.Substring(i, Fine - i);
                    i = Fine;
                }
                else
                {
                    if (Formula[i] != ' ') Risultato = Risultato + Formula[i];
                    i++;
                }
            }
            return Risultato;
        }

        /// <summary>Se in Posizione inizia una variabile ($Lung$, $$p$Nome$$) restituisce la posizione dopo la sua chiusura, altrimenti Posizione.</summary>
        private static int FineVariabile(string Formula, int Posizione)
        {
            // Precondition: Posizione must be inside the string.
            if (Formula[Posizione] != '$') return Posizione;
            int Fine;
            // Double-dollar form, e.g. "$$p$Nome$$+1": the inner '$' is found at 3, then "$$" at
            // 8, so the result is 10, just after the closing pair.
            if (Formula.Length > Posizione + 1 && Formula[Posizione + 1] == '$')
            {
                Fine = Formula.IndexOf('$', Posizione + 2);
                Fine = (Fine < 0) ? -1 : Formula.IndexOf("$$", Fine + 1);
                // An unclosed variable runs to the end of the string.
                return Fine < 0 ? Formula.Length : Fine + 2;
            }
            Fine = Formula.IndexOf('$', Posizione + 1);
            // Single form, e.g. "$Lung$" from 0: the next '$' is at 5, so the result is 6.
            return Fine < 0 ? Formula.Length : Fine + 1;
        }

        /// <summary>
        /// Verifica la sintassi di un campo della misurazione: 0 se corretto (o vuoto), altrimenti la posizione
        /// (almeno 1) del carattere errato. Ammessi numeri, variabili, funzioni @Nome, + - * / ^ e le parentesi ( ) [ ].
        /// </summary>
        private int Test_Formula(string Formula)
        {
            // A blank field counts as correct.
            if (Formula.Trim() == "") return 0;
            string Aperte = "";
            bool Operando = false;      // true dopo un numero, una variabile o una parentesi chiusa
            bool Trovato_Valore = false;
            int i = 0;
            while (i < Formula.Length)
            {
                char c = Formula[i];
                int Fine = FineVariabile(Formula, i);
                // A variable or number is an operand; two operands in a row, such as "2$L$", fail
                // at the second one.
                if (Fine > i || char.IsDigit(c) || c == ',' || c == '.')
                {
                    // Math.Max keeps an error at position 0 from being reported as 0, which would
                    // mean "correct"; every error is reported as at least 1.
                    if (Operando) return Math.Max(i, 1);
                    if (Fine > i)
                    {
                        i = Fine;
                    }
                    else
                    {
                        while (i < Formula.Length && (char.IsDigit(Formula[i]) || Formula[i] == ',' || Formula[i] == '.')) i++;
                    }
                    Operando = true;
                    Trovato_Valore = true;
                    continue;
                }
                if (c == '@')
                {
                    if (Operando) return Math.Max(i, 1);
                    int j = i + 1;
                    while (j < Formula.Length && char.IsLetter(Formula[j])) j++;
                    // '@' must be followed by at least one letter.
                    if (j == i + 1) return Math.Max(i, 1);
                    Trovato_Valore = true;
                    i = j;
                    // A function name directly followed by '(' expects its argument, so the
                    // operand flag stays false and the '(' is accepted; without '(' the name
                    // counts as a value.
                    Operando = !(i < Formula.Length && Formula[i] == '(');
                    continue;
                }
                if (c == '(' || c == '[')
                {
                    if (Operando) return Math.Max(i, 1);
                    // Aperte works as a stack of open brackets; a closing bracket must match its
                    // last character, so "(2]" fails at the ']'.
                    Aperte = Aperte + c;
                }
                else if (c == ')' || c == ']')
                {
                    char Attesa = (c == ')') ? '(' : '[';
                    if (!Operando || Aperte.Length == 0 || Aperte[Aperte.Length - 1] != Attesa) return Math.Max(i, 1);
                    Aperte = Aperte.Substring(0, Aperte.Length - 1);
                    Operando = true;
                }
                else if (c == '+' || c == '-')
                {
                    // A sign is accepted as unary only at the start or right after '(' or '[';
                    // "2*-3" therefore fails at the '-'.
                    if (!Operando && i > 0 && Formula[i - 1] != '(' && Formula[i - 1] != '[') return Math.Max(i, 1);
                    Operando = false;
                }
                else if (c == '*' || c == '/' || c == '^')
                {
                    // Binary operators need an operand on their left.
                    if (!Operando) return Math.Max(i, 1);
                    Operando = false;
                }
                else
                {
                    // Any other character fails, spaces included: "2 3" returns 1.
                    return Math.Max(i, 1);
                }
                i++;
            }
            // A formula ending in an operator fails at its last position, e.g. "2*(3+" returns 4.
            if (!Operando) return Math.Max(Formula.Length - 1, 1);
            // Brackets left open at the end fail at the last position as well.
            if (Aperte.Length > 0) return Math.Max(Formula.Length - 1, 1);
            if (!Trovato_Valore) return 1;
            return 0;
        }

        /// <summary>Casella di testo della misurazione che ha il fuoco (null se nessuna).</summary>
        private TextBox Campo_Attivo()
        {
            // Returns the first of these boxes that has the focus, or null when the focus is
            // elsewhere; only one can have it at a time.
            if (TxDescrizione.Focused) return TxDescrizione;
            if (TxParUg.Focused) return TxParUg;
            if (TxLunghezza.Focused) return TxLunghezza;
            if (TxLarghezza.Focused) return TxLarghezza;
            if (TxHPeso.Focused) return TxHPeso;
            if (TxIntestazione.Focused) return TxIntestazione;
            if (TxNoteFrm.Focused) return TxNoteFrm;
            return null;
        }

        /// <summary>Inserisce il testo al cursore della casella attiva; Ritorno sposta indietro il cursore (es. dentro le parentesi).</summary>
        private void Inserisci_Nel_Campo(string Testo, int Ritorno)
        {
            TextBox Campo = Campo_Attivo();
            // A disabled box is not written to, which keeps browse mode read-only.
            if (Campo == null || !Campo.Enabled) return;
            int Posizione = Campo.SelectionStart;
            // Assigning SelectedText replaces the current selection, or inserts at the caret when
            // nothing is selected.
            Campo.SelectedText = Testo;
            // E.g. "()" with Ritorno 1 at position 5 puts the caret at 6, between the brackets.
            Campo.SelectionStart = Posizione + Testo.Length - Ritorno;
            Campo.SelectionLength = 0;
            Campo.Focus();
        }

        /// <summary>Voce scelta nel menu delle variabili: la variabile ($...$ o @...) va nella casella attiva.</summary>
        private void SetEditRigoText(string Voce)
        {
            string Variabile = Voce.Trim();
            // Blank entries and "-" separators insert nothing.
            if (Variabile == "" || Variabile == "-") return;
            // A '$' variable takes priority over an '@' function; any label text before it is
            // dropped, e.g. "Lunghezza $Lung$" inserts "$Lung$".
            int Inizio = Variabile.IndexOf('$');
            if (Inizio < 0) Inizio = Variabile.IndexOf('@');
            if (Inizio > 0) Variabile = Variabile.Substring(Inizio).Trim();
            // A function ending in "()" leaves the caret between the brackets.
            Inserisci_Nel_Campo(Variabile, Variabile.EndsWith("()") ? 1 : 0);
        }

        /// <summary>
        /// Each description box gets its full trimmed text as a tooltip, so long text stays
        /// readable.
        /// </summary>
        private void EventoCambioDescrizione()
        {
            toolTip1.SetToolTip(TxDescSintetica, TxDescSintetica.Text.Trim());
            toolTip1.SetToolTip(TxDescBreve, TxDescBreve.Text.Trim());
            toolTip1.SetToolTip(TxDescEstesa, TxDescEstesa.Text.Trim());
        }

        /// <summary>True se il primo elemento selezionato è un elemento MEP di cui si elencano le dimensioni (Form_Elenco_Dimensioni_MEP).</summary>
        private bool Verifica_Test_Mep()
        {
            try
            {
                // Only the first selected element decides the result, because the loop returns on
                // its first pass; an empty selection or an error gives false.
                foreach (ElementId Id in RRD.Revit.UIDoc.Selection.GetElementIds())
                {
                    Element El = RRD.Revit.UIDoc.Document.GetElement(Id);
                    return El is Autodesk.Revit.DB.Plumbing.Pipe || El is Autodesk.Revit.DB.Plumbing.FlexPipe || El is Autodesk.Revit.DB.Mechanical.Duct || El is Autodesk.Revit.DB.Mechanical.FlexDuct || El is Autodesk.Revit.DB.Electrical.CableTray || El is Autodesk.Revit.DB.Electrical.Conduit;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>Come la voce Str(1154) del menu variabili: il parametro scelto nel dialogo dei parametri va in coda alla casella.</summary>
        private void Seleziona_Parametro(TextBox Campo)
        {
            bool iNuovaFormula = false;
            string NomeFormula = TxNomeFrm.Text.Trim();
            // The name must be longer than the Confronto_Ep_Strati prefix, start with it
            // (case-insensitive) and contain "(Global)"; only then is the dialog opened with
            // iNuovaFormula set.
            if (NomeFormula.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && NomeFormula.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper() && NomeFormula.Contains("(Global)"))
            {
                iNuovaFormula = true;
            }
            string Parametro = RRD_Revit.LeggiParametri(false, Range_Valori_Selezionati, false, false, false, false, false, false, iNuovaFormula, NomeFormula);
            if (Parametro.Trim() != "")
            {
                // The parameter is appended at the end of the box, not at the caret, and the caret
                // is moved to the end; an empty choice leaves the box unchanged.
                Campo.Text = Campo.Text + "$$" + Parametro + "$$";
                Campo.SelectionStart = Campo.Text.Length;
            }
        }

        /// <summary>Categoria ricavata da un parametro dell'elemento (CaratteriParametriCat + nome, letto in computazione).</summary>
        private void Seleziona_Parametro_Categoria(ComboBox Combo)
        {
            string Parametro = RRD_Revit.LeggiParametri(false, Range_Valori_Selezionati, false, false, false, false, false, false, false, TxNomeFrm.Text.Trim());
            if (Parametro.Trim() == "") return;
            // Only the text after the first '$' is kept; with no '$', IndexOf returns -1 and the
            // whole string is kept.
            string Voce = Dichiarazioni_Globali.CaratteriParametriCat + Parametro.Substring(Parametro.IndexOf('$') + 1);
            // The item is added to the list once, and the combo then shows it.
            if (!Combo.Items.Contains(Voce)) Combo.Items.Add(Voce);
            Combo.Text = Voce;
        }

        /// <summary>Riga della griglia selezionata e visibile, -1 se nessuna.</summary>
        private int Riga_Selezionata()
        {
            // Filtered-out rows are never returned, even when they are current or selected.
            if (GridFormule.CurrentRow != null && GridFormule.CurrentRow.Visible) return GridFormule.CurrentRow.Index;
            foreach (DataGridViewRow Riga in GridFormule.SelectedRows)
            {
                if (Riga.Visible) return Riga.Index;
            }
            return -1;
        }

        private void ModificaMisurazione()
        {
            int Riga = Riga_Selezionata();
            // An empty or non-positive IdFrm means the row is not a saved measurement;
            // Convert.ToInt64 turns a null cell into 0.
            if (Riga < 0 || Convert.ToInt64(GridFormule[IDX_COL_IDFRM, Riga].Value) <= 0)
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1782), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The sort criterion is saved before the row is selected and edit mode is entered.
            Archivio_Criterio_Ordinamento();
            SelezRiga(Riga);
            FlModifica = true;
            FEdit = true;
            EnableEdit(FEdit, Tipo);
            // In archive mode the entity type is locked while editing, because changing it would
            // trigger a reset through CmbTipoEntita_SelectedIndexChanged.
            if (Tipo == 'A') CmbTipoEntita.Enabled = false;
        }

        /// <summary>
        /// Cancella dall'archivio la misurazione selezionata (dopo conferma): la formula viene svuotata sul posto
        /// e i suoi collegamenti alle entità tolti da TblCmpt, come fa Form_Editor.
        /// </summary>
        private void mnElimina()
        {
            int Riga = Riga_Selezionata();
            long IdFrm = (Riga < 0) ? 0 : Convert.ToInt64(GridFormule[IDX_COL_IDFRM, Riga].Value);
            // An index of zero or less is treated as not found, the same as a missing id.
            long i = (IdFrm > 0) ? rrd.TrovaITblFrm(IdFrm) : 0;
            if (i <= 0)
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1782), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show(this, Kernel_Lingua.cl.Str(1817) + ":\n\n" + GridFormule[IDX_COL_TARIFFA, Riga].Value + " - " + GridFormule[IDX_COL_NOME, Riga].Value + "\n\n" + Kernel_Lingua.cl.Str(101) + "?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            // The links are removed before the record is cleared, while IdFrm still identifies
            // them in TblCmpt.
            Rimuovi_Collegamenti(IdFrm, null);
            // The slot is overwritten with an empty record rather than compacted, so the indices
            // of the other measurements do not change.
            Dichiarazioni_Globali.TblFrm[i] = new RecFormula();
            Dichiarazioni_Globali.TblFrm[i].NomeFrm = "";
            Dichiarazioni_Globali.TblFrm[i].TipoEntita = "";
            Dichiarazioni_Globali.TblFrm[i].Condizioni = "";
            Dichiarazioni_Globali.TblFrm[i].Fase = "C$Nessuna$Nessuna$Nessuna";
            // MaxFrm shrinks only when the cleared slot was the last one in use.
            if (i == Dichiarazioni_Globali.MaxFrm) Dichiarazioni_Globali.MaxFrm--;
            Dichiarazioni_Globali.ScriviDatabase("N");
            // Runs the cancel handler with null arguments after the database is written.
            BtnAnnulla_Click(null, null);
        }

        /// <summary>Toglie da TblCmpt i collegamenti della misurazione IdFrm: tutti se Entita è null, altrimenti solo quelli dell'entità.</summary>
        private static void Rimuovi_Collegamenti(long IdFrm, string Entita)
        {
            long c = 0;
            // Scans indices 0 to MaxCmpt inclusive; when MaxCmpt is below 0 nothing is scanned.
            while (c <= Dichiarazioni_Globali.MaxCmpt)
            {
                if (Dichiarazioni_Globali.TblCmpt[c].IdFrm == IdFrm && (Entita == null || Dichiarazioni_Globali.TblCmpt[c].IdEnt == Entita))
                {
                    // Each later record moves down one place; c is not advanced, so the record
                    // that moves into c is checked too. E.g. with MaxCmpt 3 and a match at 1,
                    // records 2 and 3 move to 1 and 2, slot 3 is cleared and MaxCmpt becomes 2.
                    for (long c0 = c; c0 < Dichiarazioni_Globali.MaxCmpt; c0++)
                    {
                        Dichiarazioni_Globali.TblCmpt[c0] = Dichiarazioni_Globali.TblCmpt[c0 + 1];
                    }
                    Dichiarazioni_Globali.TblCmpt[Dichiarazioni_Globali.MaxCmpt] = new RecCmpt();
                    Dichiarazioni_Globali.MaxCmpt--;
                }
                else
                {
                    c++;
                }
            }
        }

        private void mnAvviaChiudeOutput(int Hwnd_BIM)
        {
            // Forwards the handle to the main form, which starts or closes the output.
            KernelMain.Form_Main.BIM_Avvia_Chiudi_Output(Hwnd_BIM);
        }

        /// <summary>
        /// "R": toglie il collegamento tra l'entità corrente e la misurazione selezionata; "C": la condivide o
        /// assegna con il dialogo Form_Condividi_Misurazioni. Conferma chiede conferma prima di togliere.
        /// </summary>
        private void mnAssegnaRimuoveMisurazione(bool Conferma, string Azione)
        {
            int Riga = Riga_Selezionata();
            long IdFrm = (Riga < 0) ? 0 : Convert.ToInt64(GridFormule[IDX_COL_IDFRM, Riga].Value);
            if (IdFrm <= 0)
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1782), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The sort criterion is saved here and restored by Leggi_Criterio_Ordinamento after
            // the grid is reloaded, because reloading rebuilds the rows.
            Archivio_Criterio_Ordinamento();
            if (Azione == "C")
            {
                Gestione_Condivisioni_e_Duplicazioni_Misurazioni(Tipo, IdFrm, "Condividi", TxTariffa.Text.Trim(), IdFrm.ToString());
            }
            else
            {
                // For families the link key is the hidden label's text (the family name), for the
                // other types the entity id.
                string Entita = (Tipo == 'F') ? lblSpecificaEntita_Nascosta.Text.Trim() : IdEnt;
                // With Conferma false the link is removed without asking.
                if (Conferma && MessageBox.Show(this, Kernel_Lingua.cl.Str(1820) + ":\n\n" + GridFormule[IDX_COL_TARIFFA, Riga].Value + " - " + GridFormule[IDX_COL_NOME, Riga].Value + "\n\n" + lblSpecificaEntita.Text, Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                Rimuovi_Collegamenti(IdFrm, Entita);
                Dichiarazioni_Globali.ScriviDatabase("O");
            }
            CaricaGrigliaFormule();
            Leggi_Criterio_Ordinamento();
        }

        private void mmAvvia_Excel()
        {
            KernelMain.Form_Main.BIM_Avvia_Excel(0);
        }

        private void mmAvvia_Word()
        {
            KernelMain.Form_Main.BIM_Avvia_Word(0);
        }

        /// <summary>Menu della griglia, con in testa la voce Str(1814) per una nuova misurazione.</summary>
        private void Mostra_Menu_Griglia(Control Controllo, System.Drawing.Point Punto)
        {
            // The popup handler runs first; the new-measurement entry is inserted afterwards, so
            // it sits at the top of whatever items that handler leaves.
            MenuGridStrip_Popup(Controllo, EventArgs.Empty);
            MenuGridStrip.Items.Insert(0, new ToolStripMenuItem(Kernel_Lingua.cl.Str(1814)));
            MenuGridStrip.Show(Controllo, Punto);
        }

        #region Eventi dei controlli

        private void BtnComputiInCloud_Click(object sender, EventArgs e)
        {
            mnAvviaChiudeOutput(0);
        }

        /// <summary>Porte, finestre e aperture: la misurazione in editazione diventa (o smette di essere) una detrazione.</summary>
        private void BtnDetrazione_Click(object sender, EventArgs e)
        {
            // When not yet editing, a new measurement is started first; if edit mode still did not
            // begin, nothing changes.
            if (!FEdit) mnAggiungi();
            if (!FEdit) return;
            // Toggles the state: a tariff already recognised as a deduction is cleared and the
            // sign reset to Str(1759), otherwise the Str(1778) text and the Str(1760) sign are
            // set.
            if (Dichiarazioni_Globali.VerificaDetrazione(TxTariffa.Text))
            {
                TxTariffa.Text = "";
                TxDescSintetica.Text = "";
                CmbSegno.Text = Kernel_Lingua.cl.Str(1759);
            }
            else
            {
                TxTariffa.Text = Kernel_Lingua.cl.Str(1778);
                TxDescSintetica.Text = Kernel_Lingua.cl.Str(1778);
                CmbSegno.Text = Kernel_Lingua.cl.Str(1760);
            }
            BtnDetrazione.Visible = true;
            BtnDetrazione.Enabled = true;
            // Called directly so the button caption follows the new tariff.
            TxTariffa_TextChanged(sender, e);
        }

        private void BtnGestioneWBS_Click(object sender, EventArgs e)
        {
            Form_Elenco_Wbs Frm_Elenco = new Form_Elenco_Wbs("");
            Frm_Elenco.ShowDialog();
            // The three category texts are saved before PopolaCombo refills the combos and are
            // then set back.
            string Super = CmbSuperCategorie.Text, Cat = CmbCategorie.Text, Sub = CmbSubCategorie.Text;
            PopolaCombo();
            CmbSuperCategorie.Text = Super;
            CmbCategorie.Text = Cat;
            CmbSubCategorie.Text = Sub;
        }

        private void btnWBS_Click(object sender, EventArgs e)
        {
            // Wbs_Selezionata is a global used in both directions: it passes the current value to
            // the dialog and receives the choice, which is applied only on OK with a non-empty
            // result.
            Dichiarazioni_Globali.Wbs_Selezionata = txWBS.Text.Trim();
            Form_Elenco_Wbs Frm_Elenco = new Form_Elenco_Wbs("WBS");
            if (Frm_Elenco.ShowDialog() == DialogResult.OK && Dichiarazioni_Globali.Wbs_Selezionata != "")
            {
                txWBS.Text = Dichiarazioni_Globali.Wbs_Selezionata;
            }
        }

        /// <summary>Ingrandisce la descrizione del rigo sullo spazio dei quattro campi sottostanti (e la riporta indietro).</summary>
        private void BtnIngrandisci_Click(object sender, EventArgs e)
        {
            // The button's own text holds the state: "I" means normal size, "R" means enlarged.
            bool Ingrandisci = BtnIngrandisci.Text == "I";
            BtnIngrandisci.Text = Ingrandisci ? "R" : "I";
            BtnIngrandisciIntestazione.Visible = !Ingrandisci;
            TxParUg.Visible = !Ingrandisci; lblParUg.Visible = !Ingrandisci; Lbl_Param_TxParUg.Visible = !Ingrandisci;
            TxLunghezza.Visible = !Ingrandisci; lblLunghezza.Visible = !Ingrandisci; Lbl_Param_TxLunghezza.Visible = !Ingrandisci;
            TxLarghezza.Visible = !Ingrandisci; lblLarghezza.Visible = !Ingrandisci; Lbl_Param_TxLarghezza.Visible = !Ingrandisci;
            TxHPeso.Visible = !Ingrandisci; lblHPeso.Visible = !Ingrandisci; Lbl_Param_TxHPeso.Visible = !Ingrandisci;
            // When enlarged the box reaches down to the bottom of TxHPeso; otherwise it takes the
            // same height as TxParUg.
            TxDescrizione.Height = Ingrandisci ? TxHPeso.Bottom - TxDescrizione.Top : TxParUg.Height;
        }

        /// <summary>Ingrandisce le descrizioni della voce di elenco prezzi (e le riporta all'altezza iniziale).</summary>
        private void BtnRidimensiona_Click(object sender, EventArgs e)
        {
            // The starting height is recorded on the first click and used for every later toggle.
            if (AltezzaControllo <= 0) AltezzaControllo = TabDescrizioni.Height;
            if (TabDescrizioni.Height == AltezzaControllo)
            {
                // Four times the starting height; BringToFront lets the enlarged tab cover the
                // controls beside it.
                TabDescrizioni.Height = AltezzaControllo * 4;
                TabDescrizioni.BringToFront();
            }
            else
            {
                TabDescrizioni.Height = AltezzaControllo;
            }
        }

        private void TgBtnGriglia_Click(object sender, EventArgs e)
        {
            Mostra_Menu_Griglia(TgBtnGriglia, new System.Drawing.Point(6, 6));
        }

        private void TgBtnFiltro_CheckedChanged(object sender, EventArgs e)
        {
            FiltraGriglia();
        }

        private void CmbTipoEntita_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacts only in archive mode, only once the form exists (so not to the SelectedIndex
            // set in the constructor) and never during editing.
            if (Tipo != 'A' || !Created || FEdit) return;
            BtnAnnulla_Click(sender, e);
        }

        /// <summary>In archivio il tipo scelto è quello delle misurazioni che si salvano (Str(1779) = tutti).</summary>
        private void CmbTipoEntita_TextChanged(object sender, EventArgs e)
        {
            if (Tipo == 'A')
            {
                // The "all" entry, Str(1779), gives an empty TipoEnt; any other entry gives its
                // translated internal name.
                TipoEnt = (CmbTipoEntita.Text.Trim() == Kernel_Lingua.cl.Str(1779)) ? "" : ComboTipoEntita_Tradotta();
            }
            toolTip1.SetToolTip(CmbTipoEntita, CmbTipoEntita.Text);
        }

        private void TxDescrizione_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking toggles the enlargement only when the button itself is enabled.
            if (BtnIngrandisci.Enabled) BtnIngrandisci_Click(sender, e);
        }

        /// <summary>Il prezzo si scrive con la virgola decimale, come nell'archivio.</summary>
        private void TxPrezzo_Leave(object sender, EventArgs e)
        {
            // E.g. "12.5" becomes "12,5"; an empty box becomes "0,00".
            TxPrezzo.Text = TxPrezzo.Text.Trim().Replace(".", ",");
            if (TxPrezzo.Text == "") TxPrezzo.Text = "0,00";
        }

        /// <summary>Una tariffa digitata già presente in elenco prezzi riempie descrizioni, unità e prezzo.</summary>
        private void TxTariffa_Leave(object sender, EventArgs e)
        {
            if (!FEdit || TxTariffa.Text.Trim() == "") return;
            // A negative index means the tariff is not in the price list; the fields are then left
            // alone.
            long i = Dichiarazioni_Globali.TrovaEPTariffa(TxTariffa.Text.Trim());
            if (i < 0) return;
            // The IdEP is bound even when the descriptions are kept, so the measurement still
            // refers to the price-list entry.
            TxTariffa.Tag = Dichiarazioni_Globali.TblEP[i].IdEP;
            // Descriptions, unit and price are copied only when the short description is empty, so
            // text the user has already typed is not overwritten.
            if (TxDescSintetica.Text.Trim() != "") return;
            TxDescSintetica.Text = Dichiarazioni_Globali.TblEP[i].DesSintetica;
            TxDescBreve.Text = Dichiarazioni_Globali.TblEP[i].DesBreve;
            TxDescEstesa.Text = Dichiarazioni_Globali.TblEP[i].DesEstesa;
            TxUnMis.Text = Dichiarazioni_Globali.TblEP[i].UnMisura;
            TxPrezzo.Text = Dichiarazioni_Globali.TblEP[i].Prezzo1;
            EventoCambioDescrizione();
        }

        private void TxTariffa_TextChanged(object sender, EventArgs e)
        {
            // The caption shows Str(1824) when the tariff is a deduction, otherwise Str(1825).
            BtnDetrazione.Text = Dichiarazioni_Globali.VerificaDetrazione(TxTariffa.Text) ? Kernel_Lingua.cl.Str(1824) : Kernel_Lingua.cl.Str(1825);
        }

        private void txWBS_TextChanged(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(txWBS, txWBS.Text);
        }

        private void lblSpecificaEntita_TextChanged(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(lblSpecificaEntita, lblSpecificaEntita.Text);
        }

        private void GridFormule_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Ignored during a load, and during editing so the fields being edited are not
            // replaced by another row.
            if (RVar.FlCarGriglia || FEdit) return;
            SelezRiga(e.RowIndex);
        }

        private void GridFormule_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on a column header saves the current sort criterion.
            Archivio_Criterio_Ordinamento();
        }

        private void GridFormule_DoubleClick(object sender, EventArgs e)
        {
            ModificaMisurazione();
        }

        private void GridFormule_DragEnter(object sender, DragEventArgs e)
        {
            // Only text dragged onto an enabled grid is accepted, and only as a copy.
            e.Effect = (GridFormule.Enabled && e.Data.GetDataPresent(DataFormats.Text)) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void GridFormule_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting Handled keeps the grid from also processing Delete and Insert itself.
            if (e.KeyCode == Keys.Delete) { mnElimina(); e.Handled = true; }
            else if (e.KeyCode == Keys.Insert) { mnAggiungi(); e.Handled = true; }
        }

        private void GridFormule_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            DataGridView.HitTestInfo Punto = GridFormule.HitTest(e.X, e.Y);
            // A right click on a visible row makes it current first, so the menu acts on that row;
            // outside edit mode this also runs CellEnter and SelezRiga.
            if (Punto.RowIndex >= 0 && GridFormule.Rows[Punto.RowIndex].Visible)
            {
                GridFormule.CurrentCell = GridFormule[IDX_COL_TARIFFA, Punto.RowIndex];
            }
            Mostra_Menu_Griglia(GridFormule, e.Location);
        }

        private void GridFormule_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Validations caused by loading are not recorded.
            if (!RVar.FlCarGriglia) GridFormule_Riga_Ultima_Selezione = e.RowIndex;
        }

        private void GridFormule_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            GestisciTesto();
        }

        private void GridFormule_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            GestisciTesto();
        }

        private void GridFormule_SizeChanged(object sender, EventArgs e)
        {
            // The message is centred only while the grid is its parent; e.g. a grid 400 wide with
            // a label 100 wide gives Left 150.
            if (LblInfoGriglia.Parent != GridFormule) return;
            LblInfoGriglia.Left = Math.Max(0, (GridFormule.Width - LblInfoGriglia.Width) / 2);
            LblInfoGriglia.Top = Math.Max(0, (GridFormule.Height - LblInfoGriglia.Height) / 2);
        }

        private void Lbl_Param_TxDescrizione_Click(object sender, EventArgs e) { Seleziona_Parametro(TxDescrizione); }
        private void Lbl_Param_TxHPeso_Click(object sender, EventArgs e) { Seleziona_Parametro(TxHPeso); }
        private void Lbl_Param_TxLarghezza_Click(object sender, EventArgs e) { Seleziona_Parametro(TxLarghezza); }
        private void Lbl_Param_TxLunghezza_Click(object sender, EventArgs e) { Seleziona_Parametro(TxLunghezza); }
        private void Lbl_Param_TxNote_Click(object sender, EventArgs e) { Seleziona_Parametro(TxNoteFrm); }
        private void Lbl_Param_TxParUg_Click(object sender, EventArgs e) { Seleziona_Parametro(TxParUg); }

        private void Lbl_Param_WBS_Click(object sender, EventArgs e)
        {
            // The placeholder Str(1156) is cleared so the parameter is not appended after it, and
            // it is put back when the field ends up empty.
            if (txWBS.Text.Trim() == Kernel_Lingua.cl.Str(1156)) txWBS.Text = "";
            Seleziona_Parametro(txWBS);
            if (txWBS.Text.Trim() == "") txWBS.Text = Kernel_Lingua.cl.Str(1156);
        }

        /// <summary>"C": criteri di applicazione della misurazione (dialogo dei parametri in modalità criteri), salvati in TxCondizioni.</summary>
        private void Lbl_Param_TxTariffa_Click(object sender, EventArgs e)
        {
            // XmlIC carries the criteria both ways: it is set from TxCondizioni before the dialog
            // and read back into TxCondizioni after it.
            Dichiarazioni_Globali.XmlIC = TxCondizioni.Text.Trim();
            RRD_Revit.LeggiParametri(true, Range_Valori_Selezionati, false, false, false, false, false, false, false, TxNomeFrm.Text.Trim());
            TxCondizioni.Text = Dichiarazioni_Globali.XmlIC;
            Aggiorna_Tool_Tip();
        }

        private void Lbl_SuperCategorie_Click(object sender, EventArgs e) { Seleziona_Parametro_Categoria(CmbSuperCategorie); }
        private void Lbl_Categorie_Click(object sender, EventArgs e) { Seleziona_Parametro_Categoria(CmbCategorie); }
        private void Lbl_SubCategorie_Click(object sender, EventArgs e) { Seleziona_Parametro_Categoria(CmbSubCategorie); }

        /// <summary>Dimensioni MEP a cui limitare la misurazione (Form_Elenco_Dimensioni_MEP).</summary>
        private void Lbl_MEP_Click(object sender, EventArgs e)
        {
            // The tooltip is refreshed only when the MEP selection reports a change.
            if (RRD_Revit.Seleziona_Parametri_MEP()) Aggiorna_Tool_Tip();
        }

        /// <summary>Stampa della scheda: come Form_Ordinamento, l'immagine della finestra va al dialogo di stampa.</summary>
        private void LblStampa_Click(object sender, EventArgs e)
        {
            Graphics newgraphics = CreateGraphics();
            Size screenSize = Size;
            // The bitmap takes the form's size, and CopyFromScreen copies from the form's screen
            // position; the image is kept in the global memoryimage for the print dialog.
            Dichiarazioni_Globali.memoryimage = new Bitmap(screenSize.Width, screenSize.Height, newgraphics);
            Graphics memoryGraphics = Graphics.FromImage(Dichiarazioni_Globali.memoryimage);
            memoryGraphics.CopyFromScreen(Location.X, Location.Y, 0, 0, screenSize);
            Kernel.Form_Gestione_Stampa Fgs = new Kernel.Form_Gestione_Stampa();
            Fgs.ShowDialog();
        }

        /// <summary>
        /// Bracket pairs are inserted with the caret between them; single operators leave the caret
        /// after the symbol.
        /// </summary>
        private void lblParQuarde_Click(object sender, EventArgs e) { Inserisci_Nel_Campo("[]", 1); }
        private void lblParTonde_Click(object sender, EventArgs e) { Inserisci_Nel_Campo("()", 1); }
        private void lblPotenza_Click(object sender, EventArgs e) { Inserisci_Nel_Campo("^", 0); }
        private void lblDiviso_Click(object sender, EventArgs e) { Inserisci_Nel_Campo("/", 0); }
        private void lblPer_Click(object sender, EventArgs e) { Inserisci_Nel_Campo("*", 0); }
        private void lblMeno_Click(object sender, EventArgs e) { Inserisci_Nel_Campo("-", 0); }
        private void lblPiu_Click(object sender, EventArgs e) { Inserisci_Nel_Campo("+", 0); }

        #endregion
    }
}
