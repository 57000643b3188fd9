using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ordinamento
{
    public partial class Form_Ordinamento : Form
    {

        /// <summary>
        /// Handlers are attached after initial Checked values, so designer defaults fire no
        /// CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.Testo_Informativo = new TextBox();
            this.Lbl_Leggere = new Label();
            this.Chk_1 = new CheckBox();
            this.RbDefault = new RadioButton();
            this.RbUser = new RadioButton();
            this.Cmb_Ordinamento_1 = new ComboBox();
            this.Cmd_Esci = new Button();
            this.Cmd_OK = new Button();
            this.Cmb_Lista_1 = new ComboBox();
            this.Cmb_Lista_2 = new ComboBox();
            this.Cmb_Ordinamento_2 = new ComboBox();
            this.Chk_2 = new CheckBox();
            this.Cmb_Lista_3 = new ComboBox();
            this.Cmb_Ordinamento_3 = new ComboBox();
            this.Chk_3 = new CheckBox();
            this.Cmb_Lista_6 = new ComboBox();
            this.Cmb_Ordinamento_6 = new ComboBox();
            this.Chk_6 = new CheckBox();
            this.Cmb_Lista_5 = new ComboBox();
            this.Cmb_Ordinamento_5 = new ComboBox();
            this.Chk_5 = new CheckBox();
            this.Cmb_Lista_4 = new ComboBox();
            this.Cmb_Ordinamento_4 = new ComboBox();
            this.Chk_4 = new CheckBox();
            this.Cmb_Lista_10 = new ComboBox();
            this.Cmb_Ordinamento_10 = new ComboBox();
            this.Chk_10 = new CheckBox();
            this.Cmb_Lista_9 = new ComboBox();
            this.Cmb_Ordinamento_9 = new ComboBox();
            this.Chk_9 = new CheckBox();
            this.Cmb_Lista_8 = new ComboBox();
            this.Cmb_Ordinamento_8 = new ComboBox();
            this.Chk_8 = new CheckBox();
            this.Cmb_Lista_7 = new ComboBox();
            this.Cmb_Ordinamento_7 = new ComboBox();
            this.Chk_7 = new CheckBox();
            this.Cmd_Stampa = new Button();
            this.SuspendLayout();
            // 
            // Testo_Informativo
            // 
            this.Testo_Informativo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Testo_Informativo.Location = new Point(17, 35);
            this.Testo_Informativo.Multiline = true;
            this.Testo_Informativo.Name = "Testo_Informativo";
            this.Testo_Informativo.ReadOnly = true;
            this.Testo_Informativo.ScrollBars = ScrollBars.Vertical;
            this.Testo_Informativo.Size = new Size(512, 198);
            this.Testo_Informativo.TabIndex = 1;
            this.Testo_Informativo.TabStop = false;
            // 
            // Lbl_Leggere
            // 
            this.Lbl_Leggere.AutoSize = true;
            this.Lbl_Leggere.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Leggere.Location = new Point(13, 12);
            this.Lbl_Leggere.Name = "Lbl_Leggere";
            this.Lbl_Leggere.Size = new Size(131, 13);
            this.Lbl_Leggere.TabIndex = 1;
            this.Lbl_Leggere.Text = "Leggere attentamente";
            // 
            // Chk_1
            // 
            this.Chk_1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Chk_1.AutoSize = true;
            this.Chk_1.Checked = true;
            this.Chk_1.CheckState = CheckState.Checked;
            this.Chk_1.Enabled = false;
            this.Chk_1.Location = new Point(17, 306);
            this.Chk_1.Name = "Chk_1";
            this.Chk_1.Size = new Size(97, 17);
            this.Chk_1.TabIndex = 4;
            this.Chk_1.Text = "1° ordinamento";
            this.Chk_1.UseVisualStyleBackColor = true;
            this.Chk_1.CheckedChanged += new EventHandler(this.Chk_1_CheckedChanged);
            // 
            // RbDefault
            // 
            this.RbDefault.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.RbDefault.AutoSize = true;
            this.RbDefault.Checked = true;
            this.RbDefault.Location = new Point(17, 247);
            this.RbDefault.Name = "RbDefault";
            this.RbDefault.Size = new Size(329, 17);
            this.RbDefault.TabIndex = 2;
            this.RbDefault.TabStop = true;
            this.RbDefault.Text = "Configura i criteri di ordinamento proposti di default dal produttore";
            this.RbDefault.UseVisualStyleBackColor = true;
            this.RbDefault.CheckedChanged += new EventHandler(this.RbDefault_CheckedChanged);
            // 
            // RbUser
            // 
            this.RbUser.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.RbUser.AutoSize = true;
            this.RbUser.Location = new Point(17, 275);
            this.RbUser.Name = "RbUser";
            this.RbUser.Size = new Size(335, 17);
            this.RbUser.TabIndex = 3;
            this.RbUser.Text = "Utilizza la configurazione e l'ordinamento personalizzato seguente:";
            this.RbUser.UseVisualStyleBackColor = true;
            this.RbUser.CheckedChanged += new EventHandler(this.RbUser_CheckedChanged);
            this.RbUser.Click += new EventHandler(this.RbUser_Click);
            // 
            // Cmb_Ordinamento_1
            // 
            this.Cmb_Ordinamento_1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Cmb_Ordinamento_1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Ordinamento_1.FormattingEnabled = true;
            this.Cmb_Ordinamento_1.ItemHeight = 13;
            this.Cmb_Ordinamento_1.Location = new Point(151, 304);
            this.Cmb_Ordinamento_1.Name = "Cmb_Ordinamento_1";
            this.Cmb_Ordinamento_1.Size = new Size(152, 21);
            this.Cmb_Ordinamento_1.Sorted = true;
            this.Cmb_Ordinamento_1.TabIndex = 5;
            // 
            // Cmd_Esci
            // 
            this.Cmd_Esci.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Cmd_Esci.DialogResult = DialogResult.Cancel;
            this.Cmd_Esci.Location = new Point(17, 577);
            this.Cmd_Esci.Name = "Cmd_Esci";
            this.Cmd_Esci.Size = new Size(127, 25);
            this.Cmd_Esci.TabIndex = 34;
            this.Cmd_Esci.Text = "Esci";
            this.Cmd_Esci.UseVisualStyleBackColor = true;
            this.Cmd_Esci.Click += new EventHandler(this.Cmd_Esci_Click);
            // 
            // Cmd_OK
            // 
            this.Cmd_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Cmd_OK.Location = new Point(318, 577);
            this.Cmd_OK.Name = "Cmd_OK";
            this.Cmd_OK.Size = new Size(210, 25);
            this.Cmd_OK.TabIndex = 0;
            this.Cmd_OK.Text = "Salva ed esce";
            this.Cmd_OK.UseVisualStyleBackColor = true;
            this.Cmd_OK.Click += new EventHandler(this.Cmd_OK_Click);
            // 
            // Cmb_Lista_1
            // 
            this.Cmb_Lista_1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Cmb_Lista_1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Lista_1.FormattingEnabled = true;
            this.Cmb_Lista_1.ItemHeight = 13;
            this.Cmb_Lista_1.Location = new Point(318, 304);
            this.Cmb_Lista_1.Name = "Cmb_Lista_1";
            this.Cmb_Lista_1.Size = new Size(206, 21);
            this.Cmb_Lista_1.Sorted = true;
            this.Cmb_Lista_1.TabIndex = 6;
            this.Cmb_Lista_1.SelectedIndexChanged += new EventHandler(this.Cmb_Lista_1_SelectedIndexChanged);
            // 
            // Cmb_Lista_2
            // 
            this.Cmb_Lista_2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Cmb_Lista_2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Lista_2.Enabled = false;
            this.Cmb_Lista_2.FormattingEnabled = true;
            this.Cmb_Lista_2.Location = new Point(318, 331);
            this.Cmb_Lista_2.Name = "Cmb_Lista_2";
            this.Cmb_Lista_2.Size = new Size(206, 21);
            this.Cmb_Lista_2.Sorted = true;
            this.Cmb_Lista_2.TabIndex = 9;
            this.Cmb_Lista_2.SelectedIndexChanged += new EventHandler(this.Cmb_Lista_2_SelectedIndexChanged);
            // 
            // Cmb_Ordinamento_2
            // 
            this.Cmb_Ordinamento_2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Cmb_Ordinamento_2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Ordinamento_2.Enabled = false;
            this.Cmb_Ordinamento_2.FormattingEnabled = true;
            this.Cmb_Ordinamento_2.Location = new Point(151, 331);
            this.Cmb_Ordinamento_2.Name = "Cmb_Ordinamento_2";
            this.Cmb_Ordinamento_2.Size = new Size(152, 21);
            this.Cmb_Ordinamento_2.Sorted = true;
            this.Cmb_Ordinamento_2.TabIndex = 8;
            // 
            // Chk_2
            // 
            this.Chk_2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Chk_2.AutoSize = true;
            this.Chk_2.Enabled = false;
            this.Chk_2.Location = new Point(17, 333);
            this.Chk_2.Name = "Chk_2";
            this.Chk_2.Size = new Size(97, 17);
            this.Chk_2.TabIndex = 7;
            this.Chk_2.Text = "2° ordinamento";
            this.Chk_2.UseVisualStyleBackColor = true;
            this.Chk_2.CheckedChanged += new EventHandler(this.Chk_2_CheckedChanged);
            // 
            // Cmb_Lista_3
            // 
            this.Cmb_Lista_3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Cmb_Lista_3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Lista_3.Enabled = false;
            this.Cmb_Lista_3.FormattingEnabled = true;
            this.Cmb_Lista_3.Location = new Point(318, 358);
            this.Cmb_Lista_3.Name = "Cmb_Lista_3";
            this.Cmb_Lista_3.Size = new Size(206, 21);
            this.Cmb_Lista_3.Sorted = true;
            this.Cmb_Lista_3.TabIndex = 12;
            this.Cmb_Lista_3.SelectedIndexChanged += new EventHandler(this.Cmb_Lista_3_SelectedIndexChanged);
            // 
            // Cmb_Ordinamento_3
            // 
            this.Cmb_Ordinamento_3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Cmb_Ordinamento_3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Ordinamento_3.Enabled = false;
            this.Cmb_Ordinamento_3.FormattingEnabled = true;
            this.Cmb_Ordinamento_3.Location = new Point(151, 358);
            this.Cmb_Ordinamento_3.Name = "Cmb_Ordinamento_3";
            this.Cmb_Ordinamento_3.Size = new Size(152, 21);
            this.Cmb_Ordinamento_3.Sorted = true;
            this.Cmb_Ordinamento_3.TabIndex = 11;
            // 
            // Chk_3
            // 
            this.Chk_3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Chk_3.AutoSize = true;
            this.Chk_3.Enabled = false;
            this.Chk_3.Location = new Point(17, 360);
            this.Chk_3.Name = "Chk_3";
            this.Chk_3.Size = new Size(97, 17);
            this.Chk_3.TabIndex = 10;
            this.Chk_3.Text = "3° ordinamento";
            this.Chk_3.UseVisualStyleBackColor = true;
            this.Chk_3.CheckedChanged += new EventHandler(this.Chk_3_CheckedChanged);
            // 
            // Cmb_Lista_6
            // 
            this.Cmb_Lista_6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Cmb_Lista_6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Lista_6.Enabled = false;
            this.Cmb_Lista_6.FormattingEnabled = true;
            this.Cmb_Lista_6.Location = new Point(318, 439);
            this.Cmb_Lista_6.Name = "Cmb_Lista_6";
            this.Cmb_Lista_6.Size = new Size(206, 21);
            this.Cmb_Lista_6.Sorted = true;
            this.Cmb_Lista_6.TabIndex = 21;
            this.Cmb_Lista_6.SelectedIndexChanged += new EventHandler(this.Cmb_Lista_6_SelectedIndexChanged);
            // 
            // Cmb_Ordinamento_6
            // 
            this.Cmb_Ordinamento_6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Cmb_Ordinamento_6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Ordinamento_6.Enabled = false;
            this.Cmb_Ordinamento_6.FormattingEnabled = true;
            this.Cmb_Ordinamento_6.Location = new Point(151, 439);
            this.Cmb_Ordinamento_6.Name = "Cmb_Ordinamento_6";
            this.Cmb_Ordinamento_6.Size = new Size(152, 21);
            this.Cmb_Ordinamento_6.Sorted = true;
            this.Cmb_Ordinamento_6.TabIndex = 20;
            // 
            // Chk_6
            // 
            this.Chk_6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Chk_6.AutoSize = true;
            this.Chk_6.Enabled = false;
            this.Chk_6.Location = new Point(17, 441);
            this.Chk_6.Name = "Chk_6";
            this.Chk_6.Size = new Size(97, 17);
            this.Chk_6.TabIndex = 19;
            this.Chk_6.Text = "6° ordinamento";
            this.Chk_6.UseVisualStyleBackColor = true;
            this.Chk_6.CheckedChanged += new EventHandler(this.Chk_6_CheckedChanged);
            // 
            // Cmb_Lista_5
            // 
            this.Cmb_Lista_5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Cmb_Lista_5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Lista_5.Enabled = false;
            this.Cmb_Lista_5.FormattingEnabled = true;
            this.Cmb_Lista_5.Location = new Point(318, 412);
            this.Cmb_Lista_5.Name = "Cmb_Lista_5";
            this.Cmb_Lista_5.Size = new Size(206, 21);
            this.Cmb_Lista_5.Sorted = true;
            this.Cmb_Lista_5.TabIndex = 18;
            this.Cmb_Lista_5.SelectedIndexChanged += new EventHandler(this.Cmb_Lista_5_SelectedIndexChanged);
            // 
            // Cmb_Ordinamento_5
            // 
            this.Cmb_Ordinamento_5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Cmb_Ordinamento_5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Ordinamento_5.Enabled = false;
            this.Cmb_Ordinamento_5.FormattingEnabled = true;
            this.Cmb_Ordinamento_5.Location = new Point(151, 412);
            this.Cmb_Ordinamento_5.Name = "Cmb_Ordinamento_5";
            this.Cmb_Ordinamento_5.Size = new Size(152, 21);
            this.Cmb_Ordinamento_5.Sorted = true;
            this.Cmb_Ordinamento_5.TabIndex = 17;
            // 
            // Chk_5
            // 
            this.Chk_5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Chk_5.AutoSize = true;
            this.Chk_5.Enabled = false;
            this.Chk_5.Location = new Point(17, 414);
            this.Chk_5.Name = "Chk_5";
            this.Chk_5.Size = new Size(97, 17);
            this.Chk_5.TabIndex = 16;
            this.Chk_5.Text = "5° ordinamento";
            this.Chk_5.UseVisualStyleBackColor = true;
            this.Chk_5.CheckedChanged += new EventHandler(this.Chk_5_CheckedChanged);
            // 
            // Cmb_Lista_4
            // 
            this.Cmb_Lista_4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Cmb_Lista_4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Lista_4.Enabled = false;
            this.Cmb_Lista_4.FormattingEnabled = true;
            this.Cmb_Lista_4.Location = new Point(318, 385);
            this.Cmb_Lista_4.Name = "Cmb_Lista_4";
            this.Cmb_Lista_4.Size = new Size(206, 21);
            this.Cmb_Lista_4.Sorted = true;
            this.Cmb_Lista_4.TabIndex = 15;
            this.Cmb_Lista_4.SelectedIndexChanged += new EventHandler(this.Cmb_Lista_4_SelectedIndexChanged);
            // 
            // Cmb_Ordinamento_4
            // 
            this.Cmb_Ordinamento_4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Cmb_Ordinamento_4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Ordinamento_4.Enabled = false;
            this.Cmb_Ordinamento_4.FormattingEnabled = true;
            this.Cmb_Ordinamento_4.Location = new Point(151, 385);
            this.Cmb_Ordinamento_4.Name = "Cmb_Ordinamento_4";
            this.Cmb_Ordinamento_4.Size = new Size(152, 21);
            this.Cmb_Ordinamento_4.Sorted = true;
            this.Cmb_Ordinamento_4.TabIndex = 14;
            // 
            // Chk_4
            // 
            this.Chk_4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Chk_4.AutoSize = true;
            this.Chk_4.Enabled = false;
            this.Chk_4.Location = new Point(17, 387);
            this.Chk_4.Name = "Chk_4";
            this.Chk_4.Size = new Size(97, 17);
            this.Chk_4.TabIndex = 13;
            this.Chk_4.Text = "4° ordinamento";
            this.Chk_4.UseVisualStyleBackColor = true;
            this.Chk_4.CheckedChanged += new EventHandler(this.Chk_4_CheckedChanged);
            // 
            // Cmb_Lista_10
            // 
            this.Cmb_Lista_10.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Cmb_Lista_10.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Lista_10.Enabled = false;
            this.Cmb_Lista_10.FormattingEnabled = true;
            this.Cmb_Lista_10.Location = new Point(318, 546);
            this.Cmb_Lista_10.Name = "Cmb_Lista_10";
            this.Cmb_Lista_10.Size = new Size(206, 21);
            this.Cmb_Lista_10.Sorted = true;
            this.Cmb_Lista_10.TabIndex = 33;
            this.Cmb_Lista_10.SelectedIndexChanged += new EventHandler(this.Cmb_Lista_10_SelectedIndexChanged);
            // 
            // Cmb_Ordinamento_10
            // 
            this.Cmb_Ordinamento_10.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Cmb_Ordinamento_10.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Ordinamento_10.Enabled = false;
            this.Cmb_Ordinamento_10.FormattingEnabled = true;
            this.Cmb_Ordinamento_10.Location = new Point(151, 546);
            this.Cmb_Ordinamento_10.Name = "Cmb_Ordinamento_10";
            this.Cmb_Ordinamento_10.Size = new Size(152, 21);
            this.Cmb_Ordinamento_10.Sorted = true;
            this.Cmb_Ordinamento_10.TabIndex = 32;
            // 
            // Chk_10
            // 
            this.Chk_10.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Chk_10.AutoSize = true;
            this.Chk_10.Enabled = false;
            this.Chk_10.Location = new Point(17, 548);
            this.Chk_10.Name = "Chk_10";
            this.Chk_10.Size = new Size(103, 17);
            this.Chk_10.TabIndex = 31;
            this.Chk_10.Text = "10° ordinamento";
            this.Chk_10.UseVisualStyleBackColor = true;
            this.Chk_10.CheckedChanged += new EventHandler(this.Chk_10_CheckedChanged);
            // 
            // Cmb_Lista_9
            // 
            this.Cmb_Lista_9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Cmb_Lista_9.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Lista_9.Enabled = false;
            this.Cmb_Lista_9.FormattingEnabled = true;
            this.Cmb_Lista_9.Location = new Point(318, 519);
            this.Cmb_Lista_9.Name = "Cmb_Lista_9";
            this.Cmb_Lista_9.Size = new Size(206, 21);
            this.Cmb_Lista_9.Sorted = true;
            this.Cmb_Lista_9.TabIndex = 30;
            this.Cmb_Lista_9.SelectedIndexChanged += new EventHandler(this.Cmb_Lista_9_SelectedIndexChanged);
            // 
            // Cmb_Ordinamento_9
            // 
            this.Cmb_Ordinamento_9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Cmb_Ordinamento_9.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Ordinamento_9.Enabled = false;
            this.Cmb_Ordinamento_9.FormattingEnabled = true;
            this.Cmb_Ordinamento_9.Location = new Point(151, 519);
            this.Cmb_Ordinamento_9.Name = "Cmb_Ordinamento_9";
            this.Cmb_Ordinamento_9.Size = new Size(152, 21);
            this.Cmb_Ordinamento_9.Sorted = true;
            this.Cmb_Ordinamento_9.TabIndex = 29;
            // 
            // Chk_9
            // 
            this.Chk_9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Chk_9.AutoSize = true;
            this.Chk_9.Enabled = false;
            this.Chk_9.Location = new Point(17, 521);
            this.Chk_9.Name = "Chk_9";
            this.Chk_9.Size = new Size(97, 17);
            this.Chk_9.TabIndex = 28;
            this.Chk_9.Text = "9° ordinamento";
            this.Chk_9.UseVisualStyleBackColor = true;
            this.Chk_9.CheckedChanged += new EventHandler(this.Chk_9_CheckedChanged);
            // 
            // Cmb_Lista_8
            // 
            this.Cmb_Lista_8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Cmb_Lista_8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Lista_8.Enabled = false;
            this.Cmb_Lista_8.FormattingEnabled = true;
            this.Cmb_Lista_8.Location = new Point(318, 492);
            this.Cmb_Lista_8.Name = "Cmb_Lista_8";
            this.Cmb_Lista_8.Size = new Size(206, 21);
            this.Cmb_Lista_8.Sorted = true;
            this.Cmb_Lista_8.TabIndex = 27;
            this.Cmb_Lista_8.SelectedIndexChanged += new EventHandler(this.Cmb_Lista_8_SelectedIndexChanged);
            // 
            // Cmb_Ordinamento_8
            // 
            this.Cmb_Ordinamento_8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Cmb_Ordinamento_8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Ordinamento_8.Enabled = false;
            this.Cmb_Ordinamento_8.FormattingEnabled = true;
            this.Cmb_Ordinamento_8.Location = new Point(151, 492);
            this.Cmb_Ordinamento_8.Name = "Cmb_Ordinamento_8";
            this.Cmb_Ordinamento_8.Size = new Size(152, 21);
            this.Cmb_Ordinamento_8.Sorted = true;
            this.Cmb_Ordinamento_8.TabIndex = 26;
            // 
            // Chk_8
            // 
            this.Chk_8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Chk_8.AutoSize = true;
            this.Chk_8.Enabled = false;
            this.Chk_8.Location = new Point(17, 494);
            this.Chk_8.Name = "Chk_8";
            this.Chk_8.Size = new Size(97, 17);
            this.Chk_8.TabIndex = 25;
            this.Chk_8.Text = "8° ordinamento";
            this.Chk_8.UseVisualStyleBackColor = true;
            this.Chk_8.CheckedChanged += new EventHandler(this.Chk_8_CheckedChanged);
            // 
            // Cmb_Lista_7
            // 
            this.Cmb_Lista_7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Cmb_Lista_7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Lista_7.Enabled = false;
            this.Cmb_Lista_7.FormattingEnabled = true;
            this.Cmb_Lista_7.Location = new Point(318, 465);
            this.Cmb_Lista_7.Name = "Cmb_Lista_7";
            this.Cmb_Lista_7.Size = new Size(206, 21);
            this.Cmb_Lista_7.Sorted = true;
            this.Cmb_Lista_7.TabIndex = 24;
            this.Cmb_Lista_7.SelectedIndexChanged += new EventHandler(this.Cmb_Lista_7_SelectedIndexChanged);
            // 
            // Cmb_Ordinamento_7
            // 
            this.Cmb_Ordinamento_7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Cmb_Ordinamento_7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Ordinamento_7.Enabled = false;
            this.Cmb_Ordinamento_7.FormattingEnabled = true;
            this.Cmb_Ordinamento_7.Location = new Point(151, 465);
            this.Cmb_Ordinamento_7.Name = "Cmb_Ordinamento_7";
            this.Cmb_Ordinamento_7.Size = new Size(152, 21);
            this.Cmb_Ordinamento_7.Sorted = true;
            this.Cmb_Ordinamento_7.TabIndex = 23;
            // 
            // Chk_7
            // 
            this.Chk_7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Chk_7.AutoSize = true;
            this.Chk_7.Enabled = false;
            this.Chk_7.Location = new Point(17, 467);
            this.Chk_7.Name = "Chk_7";
            this.Chk_7.Size = new Size(97, 17);
            this.Chk_7.TabIndex = 22;
            this.Chk_7.Text = "7° ordinamento";
            this.Chk_7.UseVisualStyleBackColor = true;
            this.Chk_7.CheckedChanged += new EventHandler(this.Chk_7_CheckedChanged);
            // 
            // Cmd_Stampa
            // 
            this.Cmd_Stampa.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Cmd_Stampa.DialogResult = DialogResult.None;
            this.Cmd_Stampa.Location = new Point(150, 577);
            this.Cmd_Stampa.Name = "Cmd_Stampa";
            this.Cmd_Stampa.Size = new Size(153, 25);
            this.Cmd_Stampa.TabIndex = 35;
            this.Cmd_Stampa.Text = "Stampa scheda";
            this.Cmd_Stampa.UseVisualStyleBackColor = true;
            this.Cmd_Stampa.Click += new EventHandler(this.Cmd_Stampa_Click);
            // 
            // Form_Ordinamento
            // 
            this.AcceptButton = this.Cmd_OK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cmd_Esci;
            this.ClientSize = new Size(542, 611);
            this.Controls.Add(this.Cmd_Stampa);
            this.Controls.Add(this.Cmb_Lista_10);
            this.Controls.Add(this.Cmb_Ordinamento_10);
            this.Controls.Add(this.Chk_10);
            this.Controls.Add(this.Cmb_Lista_9);
            this.Controls.Add(this.Cmb_Ordinamento_9);
            this.Controls.Add(this.Chk_9);
            this.Controls.Add(this.Cmb_Lista_8);
            this.Controls.Add(this.Cmb_Ordinamento_8);
            this.Controls.Add(this.Chk_8);
            this.Controls.Add(this.Cmb_Lista_7);
            this.Controls.Add(this.Cmb_Ordinamento_7);
            this.Controls.Add(this.Chk_7);
            this.Controls.Add(this.Cmb_Lista_6);
            this.Controls.Add(this.Cmb_Ordinamento_6);
            this.Controls.Add(this.Chk_6);
            this.Controls.Add(this.Cmb_Lista_5);
            this.Controls.Add(this.Cmb_Ordinamento_5);
            this.Controls.Add(this.Chk_5);
            this.Controls.Add(this.Cmb_Lista_4);
            this.Controls.Add(this.Cmb_Ordinamento_4);
            this.Controls.Add(this.Chk_4);
            this.Controls.Add(this.Cmb_Lista_3);
            this.Controls.Add(this.Cmb_Ordinamento_3);
            this.Controls.Add(this.Chk_3);
            this.Controls.Add(this.Cmb_Lista_2);
            this.Controls.Add(this.Cmb_Ordinamento_2);
            this.Controls.Add(this.Chk_2);
            this.Controls.Add(this.Cmb_Lista_1);
            this.Controls.Add(this.Cmd_OK);
            this.Controls.Add(this.Cmd_Esci);
            this.Controls.Add(this.Cmb_Ordinamento_1);
            this.Controls.Add(this.RbUser);
            this.Controls.Add(this.RbDefault);
            this.Controls.Add(this.Chk_1);
            this.Controls.Add(this.Lbl_Leggere);
            this.Controls.Add(this.Testo_Informativo);
            this.MinimumSize = new Size(558, 650);
            this.Name = "Form_Ordinamento";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Criteri di ordinamento del computo generato";
            this.TopMost = true;
            this.Load += new EventHandler(this.Form_Ordinamento_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
