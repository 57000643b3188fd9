/*
 * Declares the form's fields: the Aggiornamento flag and the controls, laid out as ten numbered
 * rows of checkbox, field combo and direction combo, plus two radios and three buttons.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Ordinamento
{
    public partial class Form_Ordinamento : Form
    {
        /// <summary>
        /// While false, Evento_Ceck and Evento_Combo return at once. It starts false and becomes
        /// true only when a radio handler finishes rewriting the rows.
        /// </summary>
        private bool Aggiornamento;
        private IContainer components;
        private TextBox Testo_Informativo;
        private Label Lbl_Leggere;
        /// <summary>
        /// Row N is Chk_N, Cmb_Ordinamento_N and Cmb_Lista_N, and the handlers address rows by that
        /// N.
        /// </summary>
        private CheckBox Chk_1;
        private RadioButton RbDefault;
        private RadioButton RbUser;
        private ComboBox Cmb_Ordinamento_1;
        private Button Cmd_Esci;
        private Button Cmd_OK;
        private ComboBox Cmb_Lista_1;
        private ComboBox Cmb_Lista_2;
        private ComboBox Cmb_Ordinamento_2;
        private CheckBox Chk_2;
        private ComboBox Cmb_Lista_3;
        private ComboBox Cmb_Ordinamento_3;
        private CheckBox Chk_3;
        private ComboBox Cmb_Lista_6;
        private ComboBox Cmb_Ordinamento_6;
        private CheckBox Chk_6;
        private ComboBox Cmb_Lista_5;
        private ComboBox Cmb_Ordinamento_5;
        private CheckBox Chk_5;
        private ComboBox Cmb_Lista_4;
        private ComboBox Cmb_Ordinamento_4;
        private CheckBox Chk_4;
        private ComboBox Cmb_Lista_10;
        private ComboBox Cmb_Ordinamento_10;
        private CheckBox Chk_10;
        private ComboBox Cmb_Lista_9;
        private ComboBox Cmb_Ordinamento_9;
        private CheckBox Chk_9;
        private ComboBox Cmb_Lista_8;
        private ComboBox Cmb_Ordinamento_8;
        private CheckBox Chk_8;
        private ComboBox Cmb_Lista_7;
        private ComboBox Cmb_Ordinamento_7;
        private CheckBox Chk_7;
        private Button Cmd_Stampa;
    }
}
