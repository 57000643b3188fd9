using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using KernelMisurazioni;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;

using KernelDichiarazioni;
using KernelMateriali;

namespace Kernel
    {
        partial class Form_Condividi_Misurazioni
        {
            /// <summary>
            /// Variabile di progettazione necessaria.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// Pulire le risorse in uso.
            /// </summary>
            /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Codice generato da Progettazione Windows Form

            /// <summary>
            /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
            /// il contenuto del metodo con l'editor di codice.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Condividi_Misurazioni));
                this.Txt_Info = new System.Windows.Forms.TextBox();
                this.LblInfo01 = new System.Windows.Forms.Label();
                this.Btn_Salva = new System.Windows.Forms.Button();
                this.Btn_Esci = new System.Windows.Forms.Button();
                this.Rb_Singola = new System.Windows.Forms.RadioButton();
                this.Rb_Seleziona_Categoria = new System.Windows.Forms.RadioButton();
                this.Btn_Sel_Tutto = new System.Windows.Forms.Button();
                this.Rb_Tutte_Le_Categorie = new System.Windows.Forms.RadioButton();
                this.SplitListe = new System.Windows.Forms.SplitContainer();
                this.ListaEntitaSelezionabili = new System.Windows.Forms.ListBox();
                this.ListaMisurazioniCondivisibili = new System.Windows.Forms.CheckedListBox();
                this.SplitLegende = new System.Windows.Forms.SplitContainer();
                this.LblListaFamiglieSelezionabili = new System.Windows.Forms.Label();
                this.LblElementiCondivisibili = new System.Windows.Forms.Label();
                this.TxtMisurazioneCercata = new System.Windows.Forms.TextBox();
                this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
                this.Chk_Materiali = new System.Windows.Forms.CheckBox();
                ((System.ComponentModel.ISupportInitialize)(this.SplitListe)).BeginInit();
                this.SplitListe.Panel1.SuspendLayout();
                this.SplitListe.Panel2.SuspendLayout();
                this.SplitListe.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.SplitLegende)).BeginInit();
                this.SplitLegende.Panel1.SuspendLayout();
                this.SplitLegende.Panel2.SuspendLayout();
                this.SplitLegende.SuspendLayout();
                this.SuspendLayout();
                // 
                // Txt_Info
                // 
                this.Txt_Info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
                this.Txt_Info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.Txt_Info.HideSelection = false;
                this.Txt_Info.Location = new System.Drawing.Point(14, 12);
                this.Txt_Info.Multiline = true;
                this.Txt_Info.Name = "Txt_Info";
                this.Txt_Info.ReadOnly = true;
                this.Txt_Info.Size = new System.Drawing.Size(539, 97);
                this.Txt_Info.TabIndex = 1;
                this.Txt_Info.TabStop = false;
                this.Txt_Info.Text = resources.GetString("Txt_Info.Text");
                this.Txt_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                // 
                // LblInfo01
                // 
                this.LblInfo01.AutoSize = true;
                this.LblInfo01.Location = new System.Drawing.Point(13, 185);
                this.LblInfo01.Name = "LblInfo01";
                this.LblInfo01.Size = new System.Drawing.Size(158, 13);
                this.LblInfo01.TabIndex = 5;
                this.LblInfo01.Text = "Filtro nome misurazione cercata:";
                this.toolTip1.SetToolTip(this.LblInfo01, "Digitare parte del nome della misurazione da cercare oppure cancellare tutto ");
                // 
                // Btn_Salva
                // 
                this.Btn_Salva.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.Btn_Salva.BackColor = System.Drawing.Color.Transparent;
                this.Btn_Salva.BackgroundImage = global::Kernel.Properties.Resources.ArIeTe_x_BIM___Ok;
                this.Btn_Salva.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.Btn_Salva.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Btn_Salva.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                this.Btn_Salva.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Btn_Salva.Location = new System.Drawing.Point(525, 355);
                this.Btn_Salva.Margin = new System.Windows.Forms.Padding(2);
                this.Btn_Salva.Name = "Btn_Salva";
                this.Btn_Salva.Size = new System.Drawing.Size(27, 29);
                this.Btn_Salva.TabIndex = 0;
                this.Btn_Salva.UseVisualStyleBackColor = false;
                this.Btn_Salva.Click += new System.EventHandler(this.Btn_Salva_Click);
                // 
                // Btn_Esci
                // 
                this.Btn_Esci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.Btn_Esci.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Btn_Esci.Location = new System.Drawing.Point(451, 355);
                this.Btn_Esci.Margin = new System.Windows.Forms.Padding(2);
                this.Btn_Esci.Name = "Btn_Esci";
                this.Btn_Esci.Size = new System.Drawing.Size(67, 29);
                this.Btn_Esci.TabIndex = 12;
                this.Btn_Esci.Text = "Esci";
                this.Btn_Esci.Click += new System.EventHandler(this.Btn_Esci_Click);
                // 
                // Rb_Singola
                // 
                this.Rb_Singola.AutoSize = true;
                this.Rb_Singola.Checked = true;
                this.Rb_Singola.Location = new System.Drawing.Point(14, 117);
                this.Rb_Singola.Name = "Rb_Singola";
                this.Rb_Singola.Size = new System.Drawing.Size(215, 17);
                this.Rb_Singola.TabIndex = 2;
                this.Rb_Singola.TabStop = true;
                this.Rb_Singola.Text = "Condividi la sola misurazione selezionata";
                this.Rb_Singola.UseVisualStyleBackColor = true;
                this.Rb_Singola.CheckedChanged += new System.EventHandler(this.Rb_Singola_CheckedChanged);
                // 
                // Rb_Seleziona_Categoria
                // 
                this.Rb_Seleziona_Categoria.AutoSize = true;
                this.Rb_Seleziona_Categoria.Location = new System.Drawing.Point(14, 139);
                this.Rb_Seleziona_Categoria.Name = "Rb_Seleziona_Categoria";
                this.Rb_Seleziona_Categoria.Size = new System.Drawing.Size(327, 17);
                this.Rb_Seleziona_Categoria.TabIndex = 3;
                this.Rb_Seleziona_Categoria.TabStop = true;
                this.Rb_Seleziona_Categoria.Text = "Seleziona e condividi le misurazioni presenti nella sola categoria ";
                this.Rb_Seleziona_Categoria.UseVisualStyleBackColor = true;
                this.Rb_Seleziona_Categoria.CheckedChanged += new System.EventHandler(this.Rb_Seleziona_Categoria_CheckedChanged);
                // 
                // Btn_Sel_Tutto
                // 
                this.Btn_Sel_Tutto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.Btn_Sel_Tutto.Enabled = false;
                this.Btn_Sel_Tutto.Location = new System.Drawing.Point(354, 355);
                this.Btn_Sel_Tutto.Margin = new System.Windows.Forms.Padding(2);
                this.Btn_Sel_Tutto.Name = "Btn_Sel_Tutto";
                this.Btn_Sel_Tutto.Size = new System.Drawing.Size(93, 29);
                this.Btn_Sel_Tutto.TabIndex = 11;
                this.Btn_Sel_Tutto.Text = "Seleziona tutto";
                this.Btn_Sel_Tutto.Click += new System.EventHandler(this.Btn_Sel_Tutto_Click);
                // 
                // Rb_Tutte_Le_Categorie
                // 
                this.Rb_Tutte_Le_Categorie.AutoSize = true;
                this.Rb_Tutte_Le_Categorie.Location = new System.Drawing.Point(14, 161);
                this.Rb_Tutte_Le_Categorie.Name = "Rb_Tutte_Le_Categorie";
                this.Rb_Tutte_Le_Categorie.Size = new System.Drawing.Size(443, 17);
                this.Rb_Tutte_Le_Categorie.TabIndex = 4;
                this.Rb_Tutte_Le_Categorie.TabStop = true;
                this.Rb_Tutte_Le_Categorie.Text = "Seleziona e condividi le misurazioni presenti in tutte le categorie (intero archiv" +
            "io del file rrf)";
                this.Rb_Tutte_Le_Categorie.UseVisualStyleBackColor = true;
                this.Rb_Tutte_Le_Categorie.CheckedChanged += new System.EventHandler(this.Rb_Tutte_Le_Categorie_CheckedChanged);
                // 
                // SplitListe
                // 
                this.SplitListe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.SplitListe.Location = new System.Drawing.Point(14, 231);
                this.SplitListe.Name = "SplitListe";
                // 
                // SplitListe.Panel1
                // 
                this.SplitListe.Panel1.Controls.Add(this.ListaEntitaSelezionabili);
                // 
                // SplitListe.Panel2
                // 
                this.SplitListe.Panel2.Controls.Add(this.ListaMisurazioniCondivisibili);
                this.SplitListe.Size = new System.Drawing.Size(539, 116);
                this.SplitListe.SplitterDistance = 264;
                this.SplitListe.SplitterWidth = 6;
                this.SplitListe.TabIndex = 35;
                this.SplitListe.TabStop = false;
                // 
                // ListaEntitaSelezionabili
                // 
                this.ListaEntitaSelezionabili.Dock = System.Windows.Forms.DockStyle.Fill;
                this.ListaEntitaSelezionabili.Enabled = false;
                this.ListaEntitaSelezionabili.FormattingEnabled = true;
                this.ListaEntitaSelezionabili.HorizontalScrollbar = true;
                this.ListaEntitaSelezionabili.Location = new System.Drawing.Point(0, 0);
                this.ListaEntitaSelezionabili.Name = "ListaEntitaSelezionabili";
                this.ListaEntitaSelezionabili.Size = new System.Drawing.Size(264, 116);
                this.ListaEntitaSelezionabili.Sorted = true;
                this.ListaEntitaSelezionabili.TabIndex = 9;
                this.ListaEntitaSelezionabili.SelectedIndexChanged += new System.EventHandler(this.ListaEntitaSelezionabili_SelectedIndexChanged);
                // 
                // ListaMisurazioniCondivisibili
                // 
                this.ListaMisurazioniCondivisibili.Dock = System.Windows.Forms.DockStyle.Fill;
                this.ListaMisurazioniCondivisibili.FormattingEnabled = true;
                this.ListaMisurazioniCondivisibili.HorizontalScrollbar = true;
                this.ListaMisurazioniCondivisibili.Location = new System.Drawing.Point(0, 0);
                this.ListaMisurazioniCondivisibili.Name = "ListaMisurazioniCondivisibili";
                this.ListaMisurazioniCondivisibili.Size = new System.Drawing.Size(269, 116);
                this.ListaMisurazioniCondivisibili.Sorted = true;
                this.ListaMisurazioniCondivisibili.TabIndex = 10;
                this.ListaMisurazioniCondivisibili.Click += new System.EventHandler(this.ListaMisurazioniCondivisibili_Click);
                this.ListaMisurazioniCondivisibili.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListaMisurazioniCondivisibili_MouseClick);
                this.ListaMisurazioniCondivisibili.SelectedIndexChanged += new System.EventHandler(this.ListaMisurazioniCondivisibili_SelectedIndexChanged);
                this.ListaMisurazioniCondivisibili.SelectedValueChanged += new System.EventHandler(this.ListaMisurazioniCondivisibili_SelectedValueChanged);
                this.ListaMisurazioniCondivisibili.CausesValidationChanged += new System.EventHandler(this.ListaMisurazioniCondivisibili_CausesValidationChanged);
                this.ListaMisurazioniCondivisibili.MouseCaptureChanged += new System.EventHandler(this.ListaMisurazioniCondivisibili_MouseCaptureChanged);
                this.ListaMisurazioniCondivisibili.Validating += new System.ComponentModel.CancelEventHandler(this.ListaMisurazioniCondivisibili_Validating);
                this.ListaMisurazioniCondivisibili.Validated += new System.EventHandler(this.ListaMisurazioniCondivisibili_Validated);
                // 
                // SplitLegende
                // 
                this.SplitLegende.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.SplitLegende.Location = new System.Drawing.Point(14, 207);
                this.SplitLegende.Name = "SplitLegende";
                // 
                // SplitLegende.Panel1
                // 
                this.SplitLegende.Panel1.Controls.Add(this.LblListaFamiglieSelezionabili);
                // 
                // SplitLegende.Panel2
                // 
                this.SplitLegende.Panel2.Controls.Add(this.LblElementiCondivisibili);
                this.SplitLegende.Size = new System.Drawing.Size(539, 22);
                this.SplitLegende.SplitterDistance = 264;
                this.SplitLegende.SplitterWidth = 6;
                this.SplitLegende.TabIndex = 36;
                this.SplitLegende.TabStop = false;
                // 
                // LblListaFamiglieSelezionabili
                // 
                this.LblListaFamiglieSelezionabili.Anchor = System.Windows.Forms.AnchorStyles.Top;
                this.LblListaFamiglieSelezionabili.AutoSize = true;
                this.LblListaFamiglieSelezionabili.Location = new System.Drawing.Point(17, 5);
                this.LblListaFamiglieSelezionabili.Name = "LblListaFamiglieSelezionabili";
                this.LblListaFamiglieSelezionabili.Size = new System.Drawing.Size(172, 13);
                this.LblListaFamiglieSelezionabili.TabIndex = 7;
                this.LblListaFamiglieSelezionabili.Text = "Lista \'Istanze\' o \'Famiglie\' disponibili";
                // 
                // LblElementiCondivisibili
                // 
                this.LblElementiCondivisibili.Anchor = System.Windows.Forms.AnchorStyles.Top;
                this.LblElementiCondivisibili.AutoSize = true;
                this.LblElementiCondivisibili.Location = new System.Drawing.Point(13, 5);
                this.LblElementiCondivisibili.Name = "LblElementiCondivisibili";
                this.LblElementiCondivisibili.Size = new System.Drawing.Size(169, 13);
                this.LblElementiCondivisibili.TabIndex = 8;
                this.LblElementiCondivisibili.Text = "Lista delle \'Misurazioni\' condivisibili";
                // 
                // TxtMisurazioneCercata
                // 
                this.TxtMisurazioneCercata.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
                this.TxtMisurazioneCercata.Location = new System.Drawing.Point(214, 181);
                this.TxtMisurazioneCercata.Name = "TxtMisurazioneCercata";
                this.TxtMisurazioneCercata.Size = new System.Drawing.Size(339, 20);
                this.TxtMisurazioneCercata.TabIndex = 6;
                this.toolTip1.SetToolTip(this.TxtMisurazioneCercata, "Digitare parte del nome della misurazione da cercare oppure cancellare tutto \r\nper" +
                        " eseguire una ricerca completa e complessiva di tutte le formule in archivio ");
                this.TxtMisurazioneCercata.TextChanged += new System.EventHandler(this.TxtMisurazioneCercata_TextChanged);
                // 
                // Chk_Materiali
                // 
                this.Chk_Materiali.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                this.Chk_Materiali.AutoSize = true;
                this.Chk_Materiali.Location = new System.Drawing.Point(17, 362);
                this.Chk_Materiali.Name = "Chk_Materiali";
                this.Chk_Materiali.Size = new System.Drawing.Size(302, 17);
                this.Chk_Materiali.TabIndex = 11;
                this.Chk_Materiali.Text = "Elenca le misurazioni assegnate ai materiali (anche Globali)";
                this.Chk_Materiali.UseVisualStyleBackColor = true;
                this.Chk_Materiali.Visible = false;
                this.Chk_Materiali.CheckedChanged += new System.EventHandler(this.Chk_Materiali_CheckedChanged);
                // 
                // Form_Condividi_Misurazioni
                // 
                this.AcceptButton = this.Btn_Salva;
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.CancelButton = this.Btn_Esci;
                this.ClientSize = new System.Drawing.Size(564, 391);
                this.Controls.Add(this.Chk_Materiali);
                this.Controls.Add(this.TxtMisurazioneCercata);
                this.Controls.Add(this.SplitLegende);
                this.Controls.Add(this.SplitListe);
                this.Controls.Add(this.Rb_Tutte_Le_Categorie);
                this.Controls.Add(this.Btn_Sel_Tutto);
                this.Controls.Add(this.Rb_Seleziona_Categoria);
                this.Controls.Add(this.Rb_Singola);
                this.Controls.Add(this.LblInfo01);
                this.Controls.Add(this.Btn_Salva);
                this.Controls.Add(this.Btn_Esci);
                this.Controls.Add(this.Txt_Info);
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.MinimumSize = new System.Drawing.Size(580, 430);
                this.Name = "Form_Condividi_Misurazioni";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "Selezionare il metodo di ricerca e selezionare quali misurazioni condividere";
                this.TopMost = true;
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Condividi_Misurazioni_FormClosing);
                this.Load += new System.EventHandler(this.Form_Condividi_Misurazioni_Load);
                this.SplitListe.Panel1.ResumeLayout(false);
                this.SplitListe.Panel2.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.SplitListe)).EndInit();
                this.SplitListe.ResumeLayout(false);
                this.SplitLegende.Panel1.ResumeLayout(false);
                this.SplitLegende.Panel1.PerformLayout();
                this.SplitLegende.Panel2.ResumeLayout(false);
                this.SplitLegende.Panel2.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.SplitLegende)).EndInit();
                this.SplitLegende.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();

            }

            #endregion

            private System.Windows.Forms.TextBox Txt_Info;
            private System.Windows.Forms.Label LblInfo01;
            private System.Windows.Forms.Button Btn_Salva;
            private System.Windows.Forms.Button Btn_Esci;
            private System.Windows.Forms.RadioButton Rb_Singola;
            private System.Windows.Forms.RadioButton Rb_Seleziona_Categoria;
            private System.Windows.Forms.Button Btn_Sel_Tutto;
            private System.Windows.Forms.RadioButton Rb_Tutte_Le_Categorie;
            private System.Windows.Forms.SplitContainer SplitListe;
            private System.Windows.Forms.ListBox ListaEntitaSelezionabili;
            private System.Windows.Forms.SplitContainer SplitLegende;
            private System.Windows.Forms.Label LblListaFamiglieSelezionabili;
            private System.Windows.Forms.Label LblElementiCondivisibili;
            private System.Windows.Forms.CheckedListBox ListaMisurazioniCondivisibili;
            private System.Windows.Forms.TextBox TxtMisurazioneCercata;
            private System.Windows.Forms.ToolTip toolTip1;
            private System.Windows.Forms.CheckBox Chk_Materiali;
        }
    }
