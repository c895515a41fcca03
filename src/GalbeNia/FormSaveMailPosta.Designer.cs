namespace GalbeNia
{
    partial class FormSaveMailPosta
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.evneliaDateTimePickerDatum = new FenleVik.EvneliaDateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.evneliaTextBoxNazev = new FenleVik.EvneliaTextBox();
            this.panelUdaje.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelUdaje
            // 
            this.panelUdaje.Controls.Add(this.label1);
            this.panelUdaje.Controls.Add(this.evneliaDateTimePickerDatum);
            this.panelUdaje.Controls.Add(this.label2);
            this.panelUdaje.Controls.Add(this.evneliaTextBoxNazev);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Datum";
            // 
            // evneliaDateTimePickerDatum
            // 
            this.evneliaDateTimePickerDatum.ControlSource = "posta.tdatum";
            this.evneliaDateTimePickerDatum.CustomFormat = "dd.MM.yyyy HH:mm";
            this.evneliaDateTimePickerDatum.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.evneliaDateTimePickerDatum.Location = new System.Drawing.Point(100, 8);
            this.evneliaDateTimePickerDatum.Name = "evneliaDateTimePickerDatum";
            this.evneliaDateTimePickerDatum.Size = new System.Drawing.Size(222, 22);
            this.evneliaDateTimePickerDatum.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Název";
            // 
            // evneliaTextBoxNazev
            // 
            this.evneliaTextBoxNazev.ControlSource = "posta.cnazev";
            this.evneliaTextBoxNazev.Location = new System.Drawing.Point(100, 38);
            this.evneliaTextBoxNazev.MaxLength = 70;
            this.evneliaTextBoxNazev.Name = "evneliaTextBoxNazev";
            this.evneliaTextBoxNazev.Size = new System.Drawing.Size(542, 22);
            this.evneliaTextBoxNazev.TabIndex = 3;
            // 
            // FormSaveMailPosta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 540);
            this.Name = "FormSaveMailPosta";
            this.Text = "Uložit do Evidence pošty";
            this.panelUdaje.ResumeLayout(false);
            this.panelUdaje.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private FenleVik.EvneliaDateTimePicker evneliaDateTimePickerDatum;
        private System.Windows.Forms.Label label2;
        private FenleVik.EvneliaTextBox evneliaTextBoxNazev;
    }
}
