namespace GalbeNia
{
    partial class FormSaveUdalost
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.evneliaComboBoxTypUdalosti = new FenleVik.EvneliaComboBoxCis();
            this.label2 = new System.Windows.Forms.Label();
            this.evneliaDateTimePickerKdy = new FenleVik.EvneliaDateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.evneliaTextBoxNazev = new FenleVik.EvneliaTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.evneliaComboTextPopis = new GalbeNia.EvneliaComboText();
            this.evneliaTextBoxPopis = new FenleVik.EvneliaTextBox();
            this.panelUdaje.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelUdaje
            // 
            this.panelUdaje.Controls.Add(this.label1);
            this.panelUdaje.Controls.Add(this.evneliaComboBoxTypUdalosti);
            this.panelUdaje.Controls.Add(this.label2);
            this.panelUdaje.Controls.Add(this.evneliaDateTimePickerKdy);
            this.panelUdaje.Controls.Add(this.label3);
            this.panelUdaje.Controls.Add(this.evneliaTextBoxNazev);
            this.panelUdaje.Controls.Add(this.label4);
            this.panelUdaje.Controls.Add(this.evneliaComboTextPopis);
            this.panelUdaje.Controls.Add(this.evneliaTextBoxPopis);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Typ události";
            // 
            // evneliaComboBoxTypUdalosti
            // 
            this.evneliaComboBoxTypUdalosti.BackColor = System.Drawing.Color.Cyan;
            this.evneliaComboBoxTypUdalosti.ControlSource = "cis_udalosti.ccis_udalostitypID";
            this.evneliaComboBoxTypUdalosti.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.evneliaComboBoxTypUdalosti.Fields = null;
            this.evneliaComboBoxTypUdalosti.FormattingEnabled = true;
            this.evneliaComboBoxTypUdalosti.Location = new System.Drawing.Point(100, 8);
            this.evneliaComboBoxTypUdalosti.Name = "evneliaComboBoxTypUdalosti";
            this.evneliaComboBoxTypUdalosti.Size = new System.Drawing.Size(230, 24);
            this.evneliaComboBoxTypUdalosti.TabIndex = 1;
            this.evneliaComboBoxTypUdalosti.TableName = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(350, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Datum";
            // 
            // evneliaDateTimePickerKdy
            // 
            this.evneliaDateTimePickerKdy.ControlSource = "cis_udalosti.tkdy";
            this.evneliaDateTimePickerKdy.CustomFormat = "dd.MM.yyyy HH:mm";
            this.evneliaDateTimePickerKdy.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.evneliaDateTimePickerKdy.Location = new System.Drawing.Point(420, 8);
            this.evneliaDateTimePickerKdy.Name = "evneliaDateTimePickerKdy";
            this.evneliaDateTimePickerKdy.Size = new System.Drawing.Size(222, 22);
            this.evneliaDateTimePickerKdy.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Název";
            // 
            // evneliaTextBoxNazev
            // 
            this.evneliaTextBoxNazev.ControlSource = "cis_udalosti.cnazevudid";
            this.evneliaTextBoxNazev.Location = new System.Drawing.Point(100, 38);
            this.evneliaTextBoxNazev.MaxLength = 70;
            this.evneliaTextBoxNazev.Name = "evneliaTextBoxNazev";
            this.evneliaTextBoxNazev.Size = new System.Drawing.Size(542, 22);
            this.evneliaTextBoxNazev.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "Popis";
            // 
            // evneliaComboTextPopis
            // 
            this.evneliaComboTextPopis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.evneliaComboTextPopis.FormattingEnabled = true;
            this.evneliaComboTextPopis.Klic = "UDALOSTI";
            this.evneliaComboTextPopis.Location = new System.Drawing.Point(100, 68);
            this.evneliaComboTextPopis.Name = "evneliaComboTextPopis";
            this.evneliaComboTextPopis.Size = new System.Drawing.Size(180, 24);
            this.evneliaComboTextPopis.TabIndex = 7;
            this.evneliaComboTextPopis.SelectedIndexChanged += new System.EventHandler(this.evneliaComboTextPopis_SelectedIndexChanged);
            // 
            // evneliaTextBoxPopis
            // 
            this.evneliaTextBoxPopis.ControlSource = "cis_udalosti.mpopis";
            this.evneliaTextBoxPopis.Location = new System.Drawing.Point(286, 68);
            this.evneliaTextBoxPopis.Multiline = true;
            this.evneliaTextBoxPopis.Name = "evneliaTextBoxPopis";
            this.evneliaTextBoxPopis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.evneliaTextBoxPopis.Size = new System.Drawing.Size(356, 40);
            this.evneliaTextBoxPopis.TabIndex = 8;
            // 
            // FormSaveUdalost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 540);
            this.Name = "FormSaveUdalost";
            this.Text = "Uložit do Událostí";
            this.panelUdaje.ResumeLayout(false);
            this.panelUdaje.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private FenleVik.EvneliaComboBoxCis evneliaComboBoxTypUdalosti;
        private System.Windows.Forms.Label label2;
        private FenleVik.EvneliaDateTimePicker evneliaDateTimePickerKdy;
        private System.Windows.Forms.Label label3;
        private FenleVik.EvneliaTextBox evneliaTextBoxNazev;
        private System.Windows.Forms.Label label4;
        private EvneliaComboText evneliaComboTextPopis;
        private FenleVik.EvneliaTextBox evneliaTextBoxPopis;
    }
}
