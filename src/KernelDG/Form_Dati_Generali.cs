/*
 * Edits the seven general fields Operatore, Comune, Provincia, Oggetto, Committente, ParteOpera
 * and Impresa, which are held as static strings on Dichiarazioni_Globali. On load the captions are
 * localized through Kernel_Lingua.cl.Str, the globals are copied into the text boxes, and sync
 * mode is switched on if the stored Operatore text carries the $s$ marker. Sync mode and the read
 * button both fill the boxes from the Project Information parameters of the document open in
 * Revit. They match each parameter name against the current-language string and the Italian,
 * English and Spanish tables at the same index. Nothing reaches the globals until Save copies the
 * boxes back; Exit only closes, and the designer maps Enter to Save and Escape to Exit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using KernelDichiarazioni;
using Kernel_Lingua;




namespace KernelDG
{
    public partial class Form_Dati_Generali : Form
    {
        /// <summary>
        /// A new instance is created with every form. The handlers below reach the Revit document
        /// through RRD.Revit.UIDoc rather than through this field.
        /// </summary>
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();
        public Form_Dati_Generali()
        {
            // Builds the controls and wires the Click, CheckedChanged and Load handlers, so it
            // must run before any control is read or written.
            InitializeComponent();
        }

        private void BtnChiudi_Click( object sender, EventArgs e )
        {
            // Closes without touching Dichiarazioni_Globali, so any typing or sync refill done in
            // the boxes is discarded.
            Close();
        }

        private void BtnSalva_Click( object sender, EventArgs e )
        {
            // The box texts are stored exactly as shown, so in sync mode the $s$ prefix is saved
            // as well. That saved prefix on Operatore is what RRDG_Load looks for to turn sync
            // mode back on the next time the form opens.
            Dichiarazioni_Globali.Operatore = txtOperatore.Text;
            Dichiarazioni_Globali.Comune = txtComune.Text;
            Dichiarazioni_Globali.Provincia = txtProvincia.Text;
            Dichiarazioni_Globali.Oggetto = txtOggetto.Text;
            Dichiarazioni_Globali.Committente = txtCommittente.Text;
            Dichiarazioni_Globali.ParteOpera = txtParteOpera.Text;
            Dichiarazioni_Globali.Impresa = txtImpresa.Text;
            Close();
        }

        private void ChkSincronizza_CheckedChanged( object sender, EventArgs e )
        {
            // APPLICAZIONE PARAMETRI INIZIALI

            if( ChkSincronizza.Checked == true )
            {
                // This branch runs whenever the box becomes checked, whether by a click or by
                // RRDG_Load setting Checked from code.
                ProjectInfo projInfo = RRD.Revit.UIDoc.Document.ProjectInformation;

                // The boxes are emptied as soon as the box is checked. A box whose parameter is
                // not found stays empty.
                txtCommittente.Text = "";
                txtOperatore.Text = "";
                txtParteOpera.Text = "";
                txtImpresa.Text = "";
                txtProvincia.Text = "";
                txtComune.Text = "";
                txtOggetto.Text = "";

                // Every parameter is tested against all seven fields in four name sources. The
                // parameter name is upper-cased but the table entries are not, so a match needs an
                // entry that is already upper case. The ifs are not exclusive, so when two
                // parameters match the same box, the one enumerated last wins.
                foreach( Parameter param in projInfo.Parameters )
                {
                    // If AsString() returns null, the ToString() call on it throws. The empty
                    // catch then skips the remaining checks for that parameter only, and the loop
                    // goes on with the next one, so the box keeps its earlier text.
                    try
                    {
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str( 460 ) )
                            txtParteOpera.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str( 461 ) )
                            txtOperatore.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str( 462 ) )
                            txtCommittente.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str( 463 ) )
                            txtImpresa.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str( 464 ) )
                            txtProvincia.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str( 465 ) )
                            txtComune.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str( 466 ) )
                            txtOggetto.Text = param.AsString().ToString().Trim();

                        // The same indices are also checked in the Italian table, so parameters
                        // named in Italian match whatever language Str currently returns.
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[ 460 ] )
                            txtParteOpera.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[ 461 ] )
                            txtOperatore.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[ 462 ] )
                            txtCommittente.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[ 463 ] )
                            txtImpresa.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[ 464 ] )
                            txtProvincia.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[ 465 ] )
                            txtComune.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[ 466 ] )
                            txtOggetto.Text = param.AsString().ToString().Trim();

                        // The English table is checked at the same indices, with the same field
                        // mapping as above.
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[ 460 ] )
                            txtParteOpera.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[ 461 ] )
                            txtOperatore.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[ 462 ] )
                            txtCommittente.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[ 463 ] )
                            txtImpresa.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[ 464 ] )
                            txtProvincia.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[ 465 ] )
                            txtComune.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[ 466 ] )
                            txtOggetto.Text = param.AsString().ToString().Trim();

                        // The Spanish table is checked last, so when two sources match different
                        // parameters for one field, the last parameter in enumeration order still
                        // decides the result.
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[ 460 ] )
                            txtParteOpera.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[ 461 ] )
                            txtOperatore.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[ 462 ] )
                            txtCommittente.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[ 463 ] )
                            txtImpresa.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[ 464 ] )
                            txtProvincia.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[ 465 ] )
                            txtComune.Text = param.AsString().ToString().Trim();
                        if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[ 466 ] )
                            txtOggetto.Text = param.AsString().ToString().Trim();
                    }
                    catch
                    {

                    }
                }


                // The marker is added after the loop to every box, including boxes that found no
                // parameter. For example, a value of " ABC " is trimmed to "ABC" and shown as
                // "$s$ABC", while a box with no match ends up as just "$s$".
                txtOperatore.Text = "$s$" + txtOperatore.Text;
                txtComune.Text = "$s$" + txtComune.Text;
                txtProvincia.Text = "$s$" + txtProvincia.Text;
                txtOggetto.Text = "$s$" + txtOggetto.Text;
                txtCommittente.Text = "$s$" + txtCommittente.Text;
                txtParteOpera.Text = "$s$" + txtParteOpera.Text;
                txtImpresa.Text = "$s$" + txtImpresa.Text;

                // The boxes are disabled while synced, so their text can change only through this
                // handler or BtnLeggi_Click.
                txtOperatore.Enabled = false;
                txtComune.Enabled = false;
                txtProvincia.Enabled = false;
                txtOggetto.Enabled = false;
                txtCommittente.Enabled = false;
                txtParteOpera.Enabled = false;
                txtImpresa.Enabled = false;
            }
            else
            {
                // Unchecking clears every box and re-enables it. This drops the synced values and
                // does not restore what the globals held before, though the globals themselves
                // stay unchanged until Save.
                txtOperatore.Text = "";
                txtComune.Text = "";
                txtProvincia.Text = "";
                txtOggetto.Text = "";
                txtCommittente.Text = "";
                txtParteOpera.Text = "";
                txtImpresa.Text = "";

                txtOperatore.Enabled = true;
                txtComune.Enabled = true;
                txtProvincia.Enabled = true;
                txtOggetto.Enabled = true;
                txtCommittente.Enabled = true;
                txtParteOpera.Enabled = true;
                txtImpresa.Enabled = true;
            }
        }

        private void BtnLeggi_Click( object sender, EventArgs e )
        {
            // Setting Checked to false raises CheckedChanged only if the box was checked; in that
            // case the else branch clears and re-enables the boxes. The clearing and enabling
            // below repeat that step, so the result is the same whether or not the event fired.
            ChkSincronizza.Checked = false;

            txtOperatore.Text = "";
            txtComune.Text = "";
            txtProvincia.Text = "";
            txtOggetto.Text = "";
            txtCommittente.Text = "";
            txtParteOpera.Text = "";
            txtImpresa.Text = "";

            // The matching here is the same as in the sync branch, but no $s$ prefix is added. A
            // later Save therefore stores plain values, and the next load will not turn sync mode
            // on.
            ProjectInfo projInfo = RRD.Revit.UIDoc.Document.ProjectInformation;
            foreach( Parameter param in projInfo.Parameters )
            {
                try
                {
                    // The current-language strings are checked first, then the Italian, English
                    // and Spanish tables. For each field, a match found later in this order
                    // overwrites one found earlier.
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str( 460 ) )
                        txtParteOpera.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str( 461 ) )
                        txtOperatore.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str( 462 ) )
                        txtCommittente.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str( 463 ) )
                        txtImpresa.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str( 464 ) )
                        txtProvincia.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str( 465 ) )
                        txtComune.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str( 466 ) )
                        txtOggetto.Text = param.AsString().ToString().Trim();

                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[ 460 ] )
                        txtParteOpera.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[ 461 ] )
                        txtOperatore.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[ 462 ] )
                        txtCommittente.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[ 463 ] )
                        txtImpresa.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[ 464 ] )
                        txtProvincia.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[ 465 ] )
                        txtComune.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[ 466 ] )
                        txtOggetto.Text = param.AsString().ToString().Trim();

                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[ 460 ] )
                        txtParteOpera.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[ 461 ] )
                        txtOperatore.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[ 462 ] )
                        txtCommittente.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[ 463 ] )
                        txtImpresa.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[ 464 ] )
                        txtProvincia.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[ 465 ] )
                        txtComune.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[ 466 ] )
                        txtOggetto.Text = param.AsString().ToString().Trim();

                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[ 460 ] )
                        txtParteOpera.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[ 461 ] )
                        txtOperatore.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[ 462 ] )
                        txtCommittente.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[ 463 ] )
                        txtImpresa.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[ 464 ] )
                        txtProvincia.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[ 465 ] )
                        txtComune.Text = param.AsString().ToString().Trim();
                    if( param.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[ 466 ] )
                        txtOggetto.Text = param.AsString().ToString().Trim();
                }
                catch
                {
                }
            }


            // The boxes are re-enabled explicitly because the CheckedChanged else branch does this
            // only when the box was previously checked.
            txtOperatore.Enabled = true;
            txtComune.Enabled = true;
            txtProvincia.Enabled = true;
            txtOggetto.Enabled = true;
            txtCommittente.Enabled = true;
            txtParteOpera.Enabled = true;
            txtImpresa.Enabled = true;
        }

        private void RRDG_Load( object sender, EventArgs e )
        {
            // When no language code is set yet, the language tables are filled first so the Str
            // lookups below have data to return.
            if( Dichiarazioni_Globali.Codice_Lingua == "" )
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();


            // These calls replace the fixed designer captions, including the title and the button
            // and check box texts, with strings looked up by index.
            Text = Kernel_Lingua.cl.Str( 1600 );
            lblOperatore.Text = Kernel_Lingua.cl.Str( 1601 );
            lblComune.Text = Kernel_Lingua.cl.Str( 1602 );
            lblProvincia.Text = Kernel_Lingua.cl.Str( 1603 );
            lblOggetto.Text = Kernel_Lingua.cl.Str( 1604 );
            lblCommittente.Text = Kernel_Lingua.cl.Str( 1605 );
            lblParteOpera.Text = Kernel_Lingua.cl.Str( 1606 );
            lblImpresa.Text = Kernel_Lingua.cl.Str( 1607 );
            BtnLeggi.Text = Kernel_Lingua.cl.Str( 1608 );
            ChkSincronizza.Text = Kernel_Lingua.cl.Str( 1609 );
            BtnChiudi.Text = Kernel_Lingua.cl.Str( 1610 );
            BtnSalva.Text = Kernel_Lingua.cl.Str( 1611 );

            // The boxes start from the stored globals. If the stored text carries the prefix, the
            // boxes show it at first, until the CheckedChanged refill below replaces it.
            txtOperatore.Text = Dichiarazioni_Globali.Operatore;
            txtComune.Text = Dichiarazioni_Globali.Comune;
            txtProvincia.Text = Dichiarazioni_Globali.Provincia;
            txtOggetto.Text = Dichiarazioni_Globali.Oggetto;
            txtCommittente.Text = Dichiarazioni_Globali.Committente;
            txtParteOpera.Text = Dichiarazioni_Globali.ParteOpera;
            txtImpresa.Text = Dichiarazioni_Globali.Impresa;
            // Only Operatore is tested for the sync marker, and anywhere in the text, not just at
            // the start. Setting Checked raises CheckedChanged, which empties, refills and locks
            // the boxes; the globals change only on save. Operatore must not be null here.
            if( Dichiarazioni_Globali.Operatore.IndexOf( "$s$" ) > -1 )
                ChkSincronizza.Checked = true;


            if( "Computi in Cloud".Contains( "Metrico" ) )
            {
                ShowIcon = true;
                ShowInTaskbar = true;
                MinimizeBox = true;
                TopMost = true;
            }


            // When GestisciIcona returns false, the form closes right after it finishes loading.
            if( !Dichiarazioni_Globali.GestisciIcona( this, true ) )
                Close();
        }

        private void Btn_Gestione_Progetti_Click( object sender, EventArgs e )
        {
            Dichiarazioni_Globali.Operatore = txtOperatore.Text;
            Dichiarazioni_Globali.Comune = txtComune.Text;
            Dichiarazioni_Globali.Provincia = txtProvincia.Text;
            Dichiarazioni_Globali.Oggetto = txtOggetto.Text;
            Dichiarazioni_Globali.Committente = txtCommittente.Text;
            Dichiarazioni_Globali.ParteOpera = txtParteOpera.Text;
            Dichiarazioni_Globali.Impresa = txtImpresa.Text;

            DialogResult = DialogResult.Retry;
            Close();
            Dispose();
        }
    }
}
