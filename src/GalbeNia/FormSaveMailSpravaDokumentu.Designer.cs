namespace GalbeNia
{
    partial class FormSaveMailSpravaDokumentu
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.panelUdaje.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelUdaje
            // 
            this.panelUdaje.Controls.Add(this.label1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(430, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Vybrané části e-mailu se uloží jako dokumenty vybrané firmy.";
            // 
            // FormSaveMailSpravaDokumentu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 540);
            this.Name = "FormSaveMailSpravaDokumentu";
            this.Text = "Uložit do Správy dokumentů";
            this.panelUdaje.ResumeLayout(false);
            this.panelUdaje.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
    }
}
