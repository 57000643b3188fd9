using System.Windows.Forms;

namespace Kernel
{
    public partial class Form_Parametri : Form
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.Button BtnEsci;
        internal System.Windows.Forms.Button BtnOk;
        internal System.Windows.Forms.Button BtnTest;

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label LblTrovati;
        private System.Windows.Forms.CheckBox ChkParametriVuoti;
        private System.Windows.Forms.TabControl Tabulazioni;
        private System.Windows.Forms.TabPage TabIstanza;
        private System.Windows.Forms.DataGridView ListaParametri_Istanza;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.TabPage TabTipo;
        private System.Windows.Forms.DataGridView ListaParametri_Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Parametro;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valore;
        private System.Windows.Forms.Label Lbl_Info_Unita_01;
        private System.Windows.Forms.Label Lbl_Info_Unita_02;
        private System.Windows.Forms.Label Lbl_Info_Unita_03;
        private System.Windows.Forms.TabControl Tab_Gruppi_Criteri;
        private System.Windows.Forms.TabPage Gruppo1;
        private System.Windows.Forms.TabControl Tab_1;
        private System.Windows.Forms.TabPage Scheda_Criterio_Numerico;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Numerico_Min_1;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Numerico_Max_1;
        private System.Windows.Forms.Label Lbl_Range_Min_1;
        private System.Windows.Forms.Label Lbl_Range_Max_1;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Numerico_1;
        private System.Windows.Forms.Label Lbl_Range_1;
        private System.Windows.Forms.CheckBox ChkCriterioMinMax_1;
        private System.Windows.Forms.TabPage Scheda_Criterio_Alfanumerico;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Alfanumerico_1;
        private System.Windows.Forms.RadioButton Rb_Nome_Parametro_Alfanumerico_Diverso_1;
        private System.Windows.Forms.RadioButton Rb_Nome_Parametro_Alfanumerico_Uguale_1;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Alfanumerico_1;
        private System.Windows.Forms.Label Lbl_Parametro_Alfanumerico_1;
        private System.Windows.Forms.CheckBox ChkCriterioAlfaNumerico_1;
        private System.Windows.Forms.TabPage Scheda_Criterio_Minore;
        private System.Windows.Forms.TabPage Scheda_Criterio_Maggiore;
        private System.Windows.Forms.TabPage Scheda_Criterio_Se_Contiene;
        private System.Windows.Forms.TabPage Scheda_Criterio_Se_Non_Contiene;
        private System.Windows.Forms.TabPage Gruppo2;
        private System.Windows.Forms.TabPage Gruppo3;
        private System.Windows.Forms.TabPage Gruppo4;
        private System.Windows.Forms.TabPage Gruppo5;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Minore_1;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Minimo_1;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Minore_1;
        private System.Windows.Forms.Label Lbl_Parametro_Minore_1;
        private System.Windows.Forms.CheckBox ChkCriterioMinore_1;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Maggiore_1;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Maggiore_1;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Maggiore_1;
        private System.Windows.Forms.Label Lbl_Parametro_Maggiore_1;
        private System.Windows.Forms.CheckBox ChkCriterioMaggiore_1;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Contiene_1;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Contiene_1;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Contiene_1;
        private System.Windows.Forms.Label Lbl_Parametro_Contiene_1;
        private System.Windows.Forms.CheckBox ChkCriterioContiene_1;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Non_Contiene_1;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Non_Contiene_1;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Non_Contiene_1;
        private System.Windows.Forms.Label Lbl_Parametro_Non_Contiene_1;
        private System.Windows.Forms.CheckBox ChkCriterioNon_Contiene_1;
        private System.Windows.Forms.TabControl Tab_2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Numerico_Min_2;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Numerico_Max_2;
        private System.Windows.Forms.Label Lbl_Range_Min_2;
        private System.Windows.Forms.Label Lbl_Range_Max_2;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Numerico_2;
        private System.Windows.Forms.Label Lbl_Range_2;
        private System.Windows.Forms.CheckBox ChkCriterioMinMax_2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Alfanumerico_2;
        private System.Windows.Forms.RadioButton Rb_Nome_Parametro_Alfanumerico_Diverso_2;
        private System.Windows.Forms.RadioButton Rb_Nome_Parametro_Alfanumerico_Uguale_2;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Alfanumerico_2;
        private System.Windows.Forms.Label Lbl_Parametro_Alfanumerico_2;
        private System.Windows.Forms.CheckBox ChkCriterioAlfaNumerico_2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Minore_2;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Minimo_2;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Minore_2;
        private System.Windows.Forms.Label Lbl_Parametro_Minore_2;
        private System.Windows.Forms.CheckBox ChkCriterioMinore_2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Maggiore_2;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Maggiore_2;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Maggiore_2;
        private System.Windows.Forms.Label Lbl_Parametro_Maggiore_2;
        private System.Windows.Forms.CheckBox ChkCriterioMaggiore_2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Contiene_2;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Contiene_2;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Contiene_2;
        private System.Windows.Forms.Label Lbl_Parametro_Contiene_2;
        private System.Windows.Forms.CheckBox ChkCriterioContiene_2;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Non_Contiene_2;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Non_Contiene_2;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Non_Contiene_2;
        private System.Windows.Forms.Label Lbl_Parametro_Non_Contiene_2;
        private System.Windows.Forms.CheckBox ChkCriterioNon_Contiene_2;
        private System.Windows.Forms.TabControl Tab_3;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Numerico_Min_3;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Numerico_Max_3;
        private System.Windows.Forms.Label Lbl_Range_Min_3;
        private System.Windows.Forms.Label Lbl_Range_Max_3;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Numerico_3;
        private System.Windows.Forms.Label Lbl_Range_3;
        private System.Windows.Forms.CheckBox ChkCriterioMinMax_3;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Alfanumerico_3;
        private System.Windows.Forms.RadioButton Rb_Nome_Parametro_Alfanumerico_Diverso_3;
        private System.Windows.Forms.RadioButton Rb_Nome_Parametro_Alfanumerico_Uguale_3;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Alfanumerico_3;
        private System.Windows.Forms.Label Lbl_Parametro_Alfanumerico_3;
        private System.Windows.Forms.CheckBox ChkCriterioAlfaNumerico_3;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Minore_3;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Minimo_3;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Minore_3;
        private System.Windows.Forms.Label Lbl_Parametro_Minore_3;
        private System.Windows.Forms.CheckBox ChkCriterioMinore_3;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Maggiore_3;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Maggiore_3;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Maggiore_3;
        private System.Windows.Forms.Label Lbl_Parametro_Maggiore_3;
        private System.Windows.Forms.CheckBox ChkCriterioMaggiore_3;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Contiene_3;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Contiene_3;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Contiene_3;
        private System.Windows.Forms.Label Lbl_Parametro_Contiene_3;
        private System.Windows.Forms.CheckBox ChkCriterioContiene_3;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Non_Contiene_3;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Non_Contiene_3;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Non_Contiene_3;
        private System.Windows.Forms.Label Lbl_Parametro_Non_Contiene_3;
        private System.Windows.Forms.CheckBox ChkCriterioNon_Contiene_3;
        private System.Windows.Forms.TabControl Tab_4;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Numerico_Min_4;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Numerico_Max_4;
        private System.Windows.Forms.Label Lbl_Range_Min_4;
        private System.Windows.Forms.Label Lbl_Range_Max_4;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Numerico_4;
        private System.Windows.Forms.Label Lbl_Range_4;
        private System.Windows.Forms.CheckBox ChkCriterioMinMax_4;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Alfanumerico_4;
        private System.Windows.Forms.RadioButton Rb_Nome_Parametro_Alfanumerico_Diverso_4;
        private System.Windows.Forms.RadioButton Rb_Nome_Parametro_Alfanumerico_Uguale_4;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Alfanumerico_4;
        private System.Windows.Forms.Label Lbl_Parametro_Alfanumerico_4;
        private System.Windows.Forms.CheckBox ChkCriterioAlfaNumerico_4;
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Minore_4;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Minimo_4;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Minore_4;
        private System.Windows.Forms.Label Lbl_Parametro_Minore_4;
        private System.Windows.Forms.CheckBox ChkCriterioMinore_4;
        private System.Windows.Forms.TabPage tabPage16;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Maggiore_4;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Maggiore_4;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Maggiore_4;
        private System.Windows.Forms.Label Lbl_Parametro_Maggiore_4;
        private System.Windows.Forms.CheckBox ChkCriterioMaggiore_4;
        private System.Windows.Forms.TabPage tabPage17;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Contiene_4;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Contiene_4;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Contiene_4;
        private System.Windows.Forms.Label Lbl_Parametro_Contiene_4;
        private System.Windows.Forms.CheckBox ChkCriterioContiene_4;
        private System.Windows.Forms.TabPage tabPage18;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Non_Contiene_4;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Non_Contiene_4;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Non_Contiene_4;
        private System.Windows.Forms.Label Lbl_Parametro_Non_Contiene_4;
        private System.Windows.Forms.CheckBox ChkCriterioNon_Contiene_4;
        private System.Windows.Forms.TabControl Tab_5;
        private System.Windows.Forms.TabPage tabPage19;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Numerico_Min_5;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Numerico_Max_5;
        private System.Windows.Forms.Label Lbl_Range_Min_5;
        private System.Windows.Forms.Label Lbl_Range_Max_5;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Numerico_5;
        private System.Windows.Forms.Label Lbl_Range_5;
        private System.Windows.Forms.CheckBox ChkCriterioMinMax_5;
        private System.Windows.Forms.TabPage tabPage20;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Alfanumerico_5;
        private System.Windows.Forms.RadioButton Rb_Nome_Parametro_Alfanumerico_Diverso_5;
        private System.Windows.Forms.RadioButton Rb_Nome_Parametro_Alfanumerico_Uguale_5;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Alfanumerico_5;
        private System.Windows.Forms.Label Lbl_Parametro_Alfanumerico_5;
        private System.Windows.Forms.CheckBox ChkCriterioAlfaNumerico_5;
        private System.Windows.Forms.TabPage tabPage21;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Minore_5;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Minimo_5;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Minore_5;
        private System.Windows.Forms.Label Lbl_Parametro_Minore_5;
        private System.Windows.Forms.CheckBox ChkCriterioMinore_5;
        private System.Windows.Forms.TabPage tabPage22;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Maggiore_5;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Maggiore_5;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Maggiore_5;
        private System.Windows.Forms.Label Lbl_Parametro_Maggiore_5;
        private System.Windows.Forms.CheckBox ChkCriterioMaggiore_5;
        private System.Windows.Forms.TabPage tabPage23;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Contiene_5;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Contiene_5;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Contiene_5;
        private System.Windows.Forms.Label Lbl_Parametro_Contiene_5;
        private System.Windows.Forms.CheckBox ChkCriterioContiene_5;
        private System.Windows.Forms.TabPage tabPage24;
        private System.Windows.Forms.TextBox Txt_Nome_Parametro_Non_Contiene_5;
        private System.Windows.Forms.Label Lbl_Applica_Valore_Non_Contiene_5;
        private System.Windows.Forms.Label Lbl_Nome_Parametro_Non_Contiene_5;
        private System.Windows.Forms.Label Lbl_Parametro_Non_Contiene_5;
        private System.Windows.Forms.CheckBox ChkCriterioNon_Contiene_5;
        private System.Windows.Forms.Label Lbl_Info_Criteri;
        private System.Windows.Forms.TabPage TabMat;
        private System.Windows.Forms.TextBox Txt_Info_Mat;
        private System.Windows.Forms.DataGridView ListaParametri_Mat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

        /// <summary>
        /// Crea e dispone i controlli: in alto le tre righe di aiuto, poi le schede dei parametri
        /// (istanza, tipo, materiale), sotto i cinque gruppi di criteri (visibili solo per la
        /// tariffa, quando il costruttore alza il dialogo del 30%) e in fondo la casella dei
        /// parametri vuoti, il conteggio e i pulsanti.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTip1 = new ToolTip(components);
            Lbl_Info_Unita_01 = new Label();
            Lbl_Info_Unita_02 = new Label();
            Lbl_Info_Unita_03 = new Label();
            Tabulazioni = new TabControl();
            TabIstanza = new TabPage();
            ListaParametri_Istanza = new DataGridView();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            TabTipo = new TabPage();
            ListaParametri_Tipo = new DataGridView();
            Parametro = new DataGridViewTextBoxColumn();
            Valore = new DataGridViewTextBoxColumn();
            TabMat = new TabPage();
            Txt_Info_Mat = new TextBox();
            ListaParametri_Mat = new DataGridView();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            Lbl_Info_Criteri = new Label();
            Tab_Gruppi_Criteri = new TabControl();
            ChkParametriVuoti = new CheckBox();
            LblTrovati = new Label();
            BtnTest = new Button();
            BtnOk = new Button();
            BtnEsci = new Button();
            SuspendLayout();

            Lbl_Info_Unita_01.AutoSize = true;
            Lbl_Info_Unita_01.Location = new System.Drawing.Point(12, 8);
            Lbl_Info_Unita_02.AutoSize = true;
            Lbl_Info_Unita_02.Location = new System.Drawing.Point(12, 26);
            Lbl_Info_Unita_03.AutoSize = true;
            Lbl_Info_Unita_03.Location = new System.Drawing.Point(12, 44);

            Tabulazioni.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Tabulazioni.Location = new System.Drawing.Point(12, 66);
            Tabulazioni.Size = new System.Drawing.Size(676, 250);
            Griglia(TabIstanza, ListaParametri_Istanza, dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2);
            Griglia(TabTipo, ListaParametri_Tipo, Parametro, Valore);
            Griglia(TabMat, ListaParametri_Mat, dataGridViewTextBoxColumn3, dataGridViewTextBoxColumn4);
            TabMat.Text = "Parametri del materiale";
            Txt_Info_Mat.Dock = DockStyle.Top;
            Txt_Info_Mat.ReadOnly = true;
            TabMat.Controls.Add(Txt_Info_Mat);
            Tabulazioni.TabPages.AddRange(new TabPage[] { TabIstanza, TabTipo, TabMat });

            Lbl_Info_Criteri.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Lbl_Info_Criteri.Location = new System.Drawing.Point(12, 322);
            Lbl_Info_Criteri.Size = new System.Drawing.Size(676, 16);
            Lbl_Info_Criteri.Text = "Attivare il criterio nella scheda del gruppo e fare clic sul parametro dell'elenco da assegnargli";
            Lbl_Info_Criteri.Visible = false;
            Tab_Gruppi_Criteri.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Tab_Gruppi_Criteri.Location = new System.Drawing.Point(12, 340);
            Tab_Gruppi_Criteri.Size = new System.Drawing.Size(676, 200);
            Tab_Gruppi_Criteri.Visible = false;
            Gruppo1 = new TabPage();
            Tab_1 = new TabControl();
            Gruppo_Criteri(Gruppo1, Tab_1);
            Criterio(Tab_1, Scheda_Criterio_Numerico = new TabPage(), ChkCriterioMinMax_1 = new CheckBox(), ChkCriterioMinMax_1_CheckedChanged, Lbl_Range_1 = new Label(), Lbl_Nome_Parametro_Numerico_1 = new Label(),
                Lbl_Range_Min_1 = new Label(), Txt_Nome_Parametro_Numerico_Min_1 = new TextBox(), Lbl_Range_Max_1 = new Label(), Txt_Nome_Parametro_Numerico_Max_1 = new TextBox());
            Criterio(Tab_1, Scheda_Criterio_Alfanumerico = new TabPage(), ChkCriterioAlfaNumerico_1 = new CheckBox(), ChkCriterioAlfaNumerico_1_CheckedChanged, Lbl_Parametro_Alfanumerico_1 = new Label(), Lbl_Nome_Parametro_Alfanumerico_1 = new Label(),
                Rb_Nome_Parametro_Alfanumerico_Uguale_1 = new RadioButton(), Rb_Nome_Parametro_Alfanumerico_Diverso_1 = new RadioButton(), Txt_Nome_Parametro_Alfanumerico_1 = new TextBox());
            Criterio(Tab_1, Scheda_Criterio_Minore = new TabPage(), ChkCriterioMinore_1 = new CheckBox(), ChkCriterioMinore_1_CheckedChanged, Lbl_Parametro_Minore_1 = new Label(), Lbl_Nome_Parametro_Minore_1 = new Label(),
                Lbl_Applica_Valore_Minimo_1 = new Label(), Txt_Nome_Parametro_Minore_1 = new TextBox());
            Criterio(Tab_1, Scheda_Criterio_Maggiore = new TabPage(), ChkCriterioMaggiore_1 = new CheckBox(), ChkCriterioMaggiore_1_CheckedChanged, Lbl_Parametro_Maggiore_1 = new Label(), Lbl_Nome_Parametro_Maggiore_1 = new Label(),
                Lbl_Applica_Valore_Maggiore_1 = new Label(), Txt_Nome_Parametro_Maggiore_1 = new TextBox());
            Criterio(Tab_1, Scheda_Criterio_Se_Contiene = new TabPage(), ChkCriterioContiene_1 = new CheckBox(), ChkCriterioContiene_1_CheckedChanged, Lbl_Parametro_Contiene_1 = new Label(), Lbl_Nome_Parametro_Contiene_1 = new Label(),
                Lbl_Applica_Valore_Contiene_1 = new Label(), Txt_Nome_Parametro_Contiene_1 = new TextBox());
            Criterio(Tab_1, Scheda_Criterio_Se_Non_Contiene = new TabPage(), ChkCriterioNon_Contiene_1 = new CheckBox(), ChkCriterioNon_Contiene_1_CheckedChanged, Lbl_Parametro_Non_Contiene_1 = new Label(), Lbl_Nome_Parametro_Non_Contiene_1 = new Label(),
                Lbl_Applica_Valore_Non_Contiene_1 = new Label(), Txt_Nome_Parametro_Non_Contiene_1 = new TextBox());
            Gruppo2 = new TabPage();
            Tab_2 = new TabControl();
            Gruppo_Criteri(Gruppo2, Tab_2);
            Criterio(Tab_2, tabPage1 = new TabPage(), ChkCriterioMinMax_2 = new CheckBox(), ChkCriterioMinMax_2_CheckedChanged, Lbl_Range_2 = new Label(), Lbl_Nome_Parametro_Numerico_2 = new Label(),
                Lbl_Range_Min_2 = new Label(), Txt_Nome_Parametro_Numerico_Min_2 = new TextBox(), Lbl_Range_Max_2 = new Label(), Txt_Nome_Parametro_Numerico_Max_2 = new TextBox());
            Criterio(Tab_2, tabPage2 = new TabPage(), ChkCriterioAlfaNumerico_2 = new CheckBox(), ChkCriterioAlfaNumerico_2_CheckedChanged, Lbl_Parametro_Alfanumerico_2 = new Label(), Lbl_Nome_Parametro_Alfanumerico_2 = new Label(),
                Rb_Nome_Parametro_Alfanumerico_Uguale_2 = new RadioButton(), Rb_Nome_Parametro_Alfanumerico_Diverso_2 = new RadioButton(), Txt_Nome_Parametro_Alfanumerico_2 = new TextBox());
            Criterio(Tab_2, tabPage3 = new TabPage(), ChkCriterioMinore_2 = new CheckBox(), ChkCriterioMinore_2_CheckedChanged, Lbl_Parametro_Minore_2 = new Label(), Lbl_Nome_Parametro_Minore_2 = new Label(),
                Lbl_Applica_Valore_Minimo_2 = new Label(), Txt_Nome_Parametro_Minore_2 = new TextBox());
            Criterio(Tab_2, tabPage4 = new TabPage(), ChkCriterioMaggiore_2 = new CheckBox(), ChkCriterioMaggiore_2_CheckedChanged, Lbl_Parametro_Maggiore_2 = new Label(), Lbl_Nome_Parametro_Maggiore_2 = new Label(),
                Lbl_Applica_Valore_Maggiore_2 = new Label(), Txt_Nome_Parametro_Maggiore_2 = new TextBox());
            Criterio(Tab_2, tabPage5 = new TabPage(), ChkCriterioContiene_2 = new CheckBox(), ChkCriterioContiene_2_CheckedChanged, Lbl_Parametro_Contiene_2 = new Label(), Lbl_Nome_Parametro_Contiene_2 = new Label(),
                Lbl_Applica_Valore_Contiene_2 = new Label(), Txt_Nome_Parametro_Contiene_2 = new TextBox());
            Criterio(Tab_2, tabPage6 = new TabPage(), ChkCriterioNon_Contiene_2 = new CheckBox(), ChkCriterioNon_Contiene_2_CheckedChanged, Lbl_Parametro_Non_Contiene_2 = new Label(), Lbl_Nome_Parametro_Non_Contiene_2 = new Label(),
                Lbl_Applica_Valore_Non_Contiene_2 = new Label(), Txt_Nome_Parametro_Non_Contiene_2 = new TextBox());
            Gruppo3 = new TabPage();
            Tab_3 = new TabControl();
            Gruppo_Criteri(Gruppo3, Tab_3);
            Criterio(Tab_3, tabPage7 = new TabPage(), ChkCriterioMinMax_3 = new CheckBox(), ChkCriterioMinMax_3_CheckedChanged, Lbl_Range_3 = new Label(), Lbl_Nome_Parametro_Numerico_3 = new Label(),
                Lbl_Range_Min_3 = new Label(), Txt_Nome_Parametro_Numerico_Min_3 = new TextBox(), Lbl_Range_Max_3 = new Label(), Txt_Nome_Parametro_Numerico_Max_3 = new TextBox());
            Criterio(Tab_3, tabPage8 = new TabPage(), ChkCriterioAlfaNumerico_3 = new CheckBox(), ChkCriterioAlfaNumerico_3_CheckedChanged, Lbl_Parametro_Alfanumerico_3 = new Label(), Lbl_Nome_Parametro_Alfanumerico_3 = new Label(),
                Rb_Nome_Parametro_Alfanumerico_Uguale_3 = new RadioButton(), Rb_Nome_Parametro_Alfanumerico_Diverso_3 = new RadioButton(), Txt_Nome_Parametro_Alfanumerico_3 = new TextBox());
            Criterio(Tab_3, tabPage9 = new TabPage(), ChkCriterioMinore_3 = new CheckBox(), ChkCriterioMinore_3_CheckedChanged, Lbl_Parametro_Minore_3 = new Label(), Lbl_Nome_Parametro_Minore_3 = new Label(),
                Lbl_Applica_Valore_Minimo_3 = new Label(), Txt_Nome_Parametro_Minore_3 = new TextBox());
            Criterio(Tab_3, tabPage10 = new TabPage(), ChkCriterioMaggiore_3 = new CheckBox(), ChkCriterioMaggiore_3_CheckedChanged, Lbl_Parametro_Maggiore_3 = new Label(), Lbl_Nome_Parametro_Maggiore_3 = new Label(),
                Lbl_Applica_Valore_Maggiore_3 = new Label(), Txt_Nome_Parametro_Maggiore_3 = new TextBox());
            Criterio(Tab_3, tabPage11 = new TabPage(), ChkCriterioContiene_3 = new CheckBox(), ChkCriterioContiene_3_CheckedChanged, Lbl_Parametro_Contiene_3 = new Label(), Lbl_Nome_Parametro_Contiene_3 = new Label(),
                Lbl_Applica_Valore_Contiene_3 = new Label(), Txt_Nome_Parametro_Contiene_3 = new TextBox());
            Criterio(Tab_3, tabPage12 = new TabPage(), ChkCriterioNon_Contiene_3 = new CheckBox(), ChkCriterioNon_Contiene_3_CheckedChanged, Lbl_Parametro_Non_Contiene_3 = new Label(), Lbl_Nome_Parametro_Non_Contiene_3 = new Label(),
                Lbl_Applica_Valore_Non_Contiene_3 = new Label(), Txt_Nome_Parametro_Non_Contiene_3 = new TextBox());
            Gruppo4 = new TabPage();
            Tab_4 = new TabControl();
            Gruppo_Criteri(Gruppo4, Tab_4);
            Criterio(Tab_4, tabPage13 = new TabPage(), ChkCriterioMinMax_4 = new CheckBox(), ChkCriterioMinMax_4_CheckedChanged, Lbl_Range_4 = new Label(), Lbl_Nome_Parametro_Numerico_4 = new Label(),
                Lbl_Range_Min_4 = new Label(), Txt_Nome_Parametro_Numerico_Min_4 = new TextBox(), Lbl_Range_Max_4 = new Label(), Txt_Nome_Parametro_Numerico_Max_4 = new TextBox());
            Criterio(Tab_4, tabPage14 = new TabPage(), ChkCriterioAlfaNumerico_4 = new CheckBox(), ChkCriterioAlfaNumerico_4_CheckedChanged, Lbl_Parametro_Alfanumerico_4 = new Label(), Lbl_Nome_Parametro_Alfanumerico_4 = new Label(),
                Rb_Nome_Parametro_Alfanumerico_Uguale_4 = new RadioButton(), Rb_Nome_Parametro_Alfanumerico_Diverso_4 = new RadioButton(), Txt_Nome_Parametro_Alfanumerico_4 = new TextBox());
            Criterio(Tab_4, tabPage15 = new TabPage(), ChkCriterioMinore_4 = new CheckBox(), ChkCriterioMinore_4_CheckedChanged, Lbl_Parametro_Minore_4 = new Label(), Lbl_Nome_Parametro_Minore_4 = new Label(),
                Lbl_Applica_Valore_Minimo_4 = new Label(), Txt_Nome_Parametro_Minore_4 = new TextBox());
            Criterio(Tab_4, tabPage16 = new TabPage(), ChkCriterioMaggiore_4 = new CheckBox(), ChkCriterioMaggiore_4_CheckedChanged, Lbl_Parametro_Maggiore_4 = new Label(), Lbl_Nome_Parametro_Maggiore_4 = new Label(),
                Lbl_Applica_Valore_Maggiore_4 = new Label(), Txt_Nome_Parametro_Maggiore_4 = new TextBox());
            Criterio(Tab_4, tabPage17 = new TabPage(), ChkCriterioContiene_4 = new CheckBox(), ChkCriterioContiene_4_CheckedChanged, Lbl_Parametro_Contiene_4 = new Label(), Lbl_Nome_Parametro_Contiene_4 = new Label(),
                Lbl_Applica_Valore_Contiene_4 = new Label(), Txt_Nome_Parametro_Contiene_4 = new TextBox());
            Criterio(Tab_4, tabPage18 = new TabPage(), ChkCriterioNon_Contiene_4 = new CheckBox(), ChkCriterioNon_Contiene_4_CheckedChanged, Lbl_Parametro_Non_Contiene_4 = new Label(), Lbl_Nome_Parametro_Non_Contiene_4 = new Label(),
                Lbl_Applica_Valore_Non_Contiene_4 = new Label(), Txt_Nome_Parametro_Non_Contiene_4 = new TextBox());
            Gruppo5 = new TabPage();
            Tab_5 = new TabControl();
            Gruppo_Criteri(Gruppo5, Tab_5);
            Criterio(Tab_5, tabPage19 = new TabPage(), ChkCriterioMinMax_5 = new CheckBox(), ChkCriterioMinMax_5_CheckedChanged, Lbl_Range_5 = new Label(), Lbl_Nome_Parametro_Numerico_5 = new Label(),
                Lbl_Range_Min_5 = new Label(), Txt_Nome_Parametro_Numerico_Min_5 = new TextBox(), Lbl_Range_Max_5 = new Label(), Txt_Nome_Parametro_Numerico_Max_5 = new TextBox());
            Criterio(Tab_5, tabPage20 = new TabPage(), ChkCriterioAlfaNumerico_5 = new CheckBox(), ChkCriterioAlfaNumerico_5_CheckedChanged, Lbl_Parametro_Alfanumerico_5 = new Label(), Lbl_Nome_Parametro_Alfanumerico_5 = new Label(),
                Rb_Nome_Parametro_Alfanumerico_Uguale_5 = new RadioButton(), Rb_Nome_Parametro_Alfanumerico_Diverso_5 = new RadioButton(), Txt_Nome_Parametro_Alfanumerico_5 = new TextBox());
            Criterio(Tab_5, tabPage21 = new TabPage(), ChkCriterioMinore_5 = new CheckBox(), ChkCriterioMinore_5_CheckedChanged, Lbl_Parametro_Minore_5 = new Label(), Lbl_Nome_Parametro_Minore_5 = new Label(),
                Lbl_Applica_Valore_Minimo_5 = new Label(), Txt_Nome_Parametro_Minore_5 = new TextBox());
            Criterio(Tab_5, tabPage22 = new TabPage(), ChkCriterioMaggiore_5 = new CheckBox(), ChkCriterioMaggiore_5_CheckedChanged, Lbl_Parametro_Maggiore_5 = new Label(), Lbl_Nome_Parametro_Maggiore_5 = new Label(),
                Lbl_Applica_Valore_Maggiore_5 = new Label(), Txt_Nome_Parametro_Maggiore_5 = new TextBox());
            Criterio(Tab_5, tabPage23 = new TabPage(), ChkCriterioContiene_5 = new CheckBox(), ChkCriterioContiene_5_CheckedChanged, Lbl_Parametro_Contiene_5 = new Label(), Lbl_Nome_Parametro_Contiene_5 = new Label(),
                Lbl_Applica_Valore_Contiene_5 = new Label(), Txt_Nome_Parametro_Contiene_5 = new TextBox());
            Criterio(Tab_5, tabPage24 = new TabPage(), ChkCriterioNon_Contiene_5 = new CheckBox(), ChkCriterioNon_Contiene_5_CheckedChanged, Lbl_Parametro_Non_Contiene_5 = new Label(), Lbl_Nome_Parametro_Non_Contiene_5 = new Label(),
                Lbl_Applica_Valore_Non_Contiene_5 = new Label(), Txt_Nome_Parametro_Non_Contiene_5 = new TextBox());

            ChkParametriVuoti.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ChkParametriVuoti.AutoSize = true;
            ChkParametriVuoti.Location = new System.Drawing.Point(12, 568);
            LblTrovati.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            LblTrovati.AutoSize = true;
            LblTrovati.Location = new System.Drawing.Point(260, 570);
            Pulsante(BtnTest, "Verifica", 440);
            BtnTest.Visible = false;
            Pulsante(BtnOk, "OK", 526);
            BtnOk.Enabled = false;
            Pulsante(BtnEsci, "Esci", 612);
            BtnEsci.DialogResult = DialogResult.Cancel;

            AcceptButton = BtnOk;
            CancelButton = BtnEsci;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(700, 600);
            Controls.AddRange(new Control[] { Lbl_Info_Unita_01, Lbl_Info_Unita_02, Lbl_Info_Unita_03, Tabulazioni, Lbl_Info_Criteri, Tab_Gruppi_Criteri,
                ChkParametriVuoti, LblTrovati, BtnTest, BtnOk, BtnEsci });
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;

            Load += RRParametri_Load;
            FormClosing += RRParametri_FormClosing;
            Resize += RRParametri_Resize;
            BtnOk.Click += BtnOk_Click;
            BtnTest.Click += BtnTest_Click;
            ChkParametriVuoti.CheckedChanged += ChkParametriVuoti_CheckedChanged;
            ListaParametri_Istanza.Click += ListaParametri_Istanza_Click;
            ListaParametri_Istanza.DoubleClick += ListaParametri_Istanza_DoubleClick;
            ListaParametri_Tipo.Click += ListaParametri_Tipo_Click;
            ListaParametri_Tipo.DoubleClick += ListaParametri_Tipo_DoubleClick;
            ListaParametri_Mat.Click += ListaParametri_Istanza_Click;
            ListaParametri_Mat.DoubleClick += ListaParametri_Istanza_DoubleClick;
            Tabulazioni.SelectedIndexChanged += Tabulazioni_SelectedIndexChanged;
            Tab_Gruppi_Criteri.SelectedIndexChanged += Tab_Gruppi_Criteri_SelectedIndexChanged;
            Tab_1.SelectedIndexChanged += Tab_1_SelectedIndexChanged;
            Tab_2.SelectedIndexChanged += Tab_2_SelectedIndexChanged;
            Tab_3.SelectedIndexChanged += Tab_3_SelectedIndexChanged;
            Tab_4.SelectedIndexChanged += Tab_4_SelectedIndexChanged;
            Tab_5.SelectedIndexChanged += Tab_5_SelectedIndexChanged;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Scheda con la griglia a due colonne (parametro, valore), in sola lettura, a riga intera.
        /// </summary>
        private static void Griglia(TabPage Pagina, DataGridView Lista, DataGridViewTextBoxColumn Nome, DataGridViewTextBoxColumn Val)
        {
            Pagina.UseVisualStyleBackColor = true;
            Lista.Dock = DockStyle.Fill;
            Lista.AllowUserToAddRows = false;
            Lista.AllowUserToDeleteRows = false;
            Lista.ReadOnly = true;
            Lista.MultiSelect = false;
            Lista.RowHeadersVisible = false;
            Lista.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Lista.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Lista.Columns.AddRange(new DataGridViewColumn[] { Nome, Val });
            Pagina.Controls.Add(Lista);
        }

        /// <summary>
        /// Pagina di un gruppo di criteri: contiene le sei schede dei criteri del gruppo.
        /// </summary>
        private void Gruppo_Criteri(TabPage Gruppo, TabControl Schede)
        {
            Gruppo.UseVisualStyleBackColor = true;
            Schede.Dock = DockStyle.Fill;
            Gruppo.Controls.Add(Schede);
            Tab_Gruppi_Criteri.TabPages.Add(Gruppo);
        }

        /// <summary>
        /// Scheda di un criterio: la casella che lo attiva, il titolo con il nome del parametro
        /// scelto e, a coppie per riga, le etichette e i valori. Tutto tranne la casella resta
        /// disattivato finché il criterio non è attivo.
        /// </summary>
        private static void Criterio(TabControl Schede, TabPage Pagina, CheckBox Chk, System.EventHandler Evento, Label Lbl_Titolo, Label Lbl_Parametro, params Control[] Valori)
        {
            Pagina.UseVisualStyleBackColor = true;
            Chk.AutoSize = true;
            Chk.Location = new System.Drawing.Point(8, 8);
            Chk.CheckedChanged += Evento;
            Lbl_Titolo.AutoSize = true;
            Lbl_Titolo.Location = new System.Drawing.Point(8, 39);
            Lbl_Parametro.BackColor = System.Drawing.SystemColors.Window;
            Lbl_Parametro.BorderStyle = BorderStyle.Fixed3D;
            Lbl_Parametro.Location = new System.Drawing.Point(230, 36);
            Lbl_Parametro.Size = new System.Drawing.Size(400, 20);
            Pagina.Controls.AddRange(new Control[] { Chk, Lbl_Titolo, Lbl_Parametro });
            for (int i = 0; i < Valori.Length; i++)
            {
                Valori[i].Location = new System.Drawing.Point(i % 2 == 0 ? 8 : 230, 66 + (i / 2) * 28 + (Valori[i] is TextBox ? 0 : 3));
                Valori[i].Width = Valori[i] is TextBox ? 200 : 215;
                Valori[i].Enabled = false;
                Pagina.Controls.Add(Valori[i]);
            }
            Lbl_Titolo.Enabled = false;
            Lbl_Parametro.Enabled = false;
            Schede.TabPages.Add(Pagina);
        }

        private static void Pulsante(Button Btn, string Testo, int X)
        {
            Btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn.Location = new System.Drawing.Point(X, 564);
            Btn.Size = new System.Drawing.Size(80, 26);
            Btn.Text = Testo;
            Btn.UseVisualStyleBackColor = true;
        }
    }
}
