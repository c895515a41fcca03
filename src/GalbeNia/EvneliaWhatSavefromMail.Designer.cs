namespace GalbeNia
{
    partial class EvneliaWhatSavefromMail
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewAttachments = new System.Windows.Forms.DataGridView();
            this.ColumnIsSave = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnNameAttachment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxBody = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxTypMailu = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonIgnoreSmallAttachments = new System.Windows.Forms.Button();
            this.textBoxDatum = new global::FenleVik.EvneliaTextBox();
            this.textBoxSender = new global::FenleVik.EvneliaTextBox();
            this.textBoxReceiver = new global::FenleVik.EvneliaTextBox();
            this.textBoxSubject = new global::FenleVik.EvneliaTextBox();
            this.buttonBezPriloh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAttachments)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Předmět";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Uložit přílohy";
            // 
            // dataGridViewAttachments
            // 
            this.dataGridViewAttachments.AllowUserToAddRows = false;
            this.dataGridViewAttachments.AllowUserToDeleteRows = false;
            this.dataGridViewAttachments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAttachments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnIsSave,
            this.ColumnNameAttachment,
            this.ColumnFileSize,
            this.ColumnIndex});
            this.dataGridViewAttachments.Location = new System.Drawing.Point(15, 73);
            this.dataGridViewAttachments.Name = "dataGridViewAttachments";
            this.dataGridViewAttachments.RowHeadersVisible = false;
            this.dataGridViewAttachments.RowTemplate.Height = 24;
            this.dataGridViewAttachments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewAttachments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAttachments.Size = new System.Drawing.Size(602, 131);
            this.dataGridViewAttachments.TabIndex = 6;
            // 
            // ColumnIsSave
            // 
            this.ColumnIsSave.HeaderText = "Uložit";
            this.ColumnIsSave.Name = "ColumnIsSave";
            this.ColumnIsSave.Width = 50;
            // 
            // ColumnNameAttachment
            // 
            this.ColumnNameAttachment.HeaderText = "Název přílohy";
            this.ColumnNameAttachment.Name = "ColumnNameAttachment";
            this.ColumnNameAttachment.ReadOnly = true;
            this.ColumnNameAttachment.Width = 350;
            // 
            // ColumnFileSize
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ColumnFileSize.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColumnFileSize.HeaderText = "Velikost (B)";
            this.ColumnFileSize.Name = "ColumnFileSize";
            this.ColumnFileSize.ReadOnly = true;
            this.ColumnFileSize.Width = 110;
            // 
            // ColumnIndex
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ColumnIndex.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnIndex.HeaderText = "Index";
            this.ColumnIndex.Name = "ColumnIndex";
            this.ColumnIndex.Width = 50;
            // 
            // checkBoxBody
            // 
            this.checkBoxBody.AutoSize = true;
            this.checkBoxBody.Checked = true;
            this.checkBoxBody.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBody.Location = new System.Drawing.Point(190, 46);
            this.checkBoxBody.Name = "checkBoxBody";
            this.checkBoxBody.Size = new System.Drawing.Size(142, 21);
            this.checkBoxBody.TabIndex = 3;
            this.checkBoxBody.Text = "Uložit tělo e-mailu";
            this.checkBoxBody.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 240);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 17);
            this.label3.TabIndex = 9;
            this.label3.Text = "Příjemci e-mailu";
            // 
            // comboBoxTypMailu
            // 
            this.comboBoxTypMailu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTypMailu.FormattingEnabled = true;
            this.comboBoxTypMailu.Location = new System.Drawing.Point(137, 313);
            this.comboBoxTypMailu.Name = "comboBoxTypMailu";
            this.comboBoxTypMailu.Size = new System.Drawing.Size(148, 24);
            this.comboBoxTypMailu.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 316);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 17);
            this.label4.TabIndex = 11;
            this.label4.Text = "E-mail uložit jako";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 211);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 17);
            this.label5.TabIndex = 7;
            this.label5.Text = "Odesílatel";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(423, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 17);
            this.label6.TabIndex = 4;
            this.label6.Text = "Ze dne";
            // 
            // buttonIgnoreSmallAttachments
            // 
            this.buttonIgnoreSmallAttachments.Location = new System.Drawing.Point(447, 309);
            this.buttonIgnoreSmallAttachments.Name = "buttonIgnoreSmallAttachments";
            this.buttonIgnoreSmallAttachments.Size = new System.Drawing.Size(170, 31);
            this.buttonIgnoreSmallAttachments.TabIndex = 14;
            this.buttonIgnoreSmallAttachments.Text = "Ignorovat malé přílohy";
            this.buttonIgnoreSmallAttachments.UseVisualStyleBackColor = true;
            this.buttonIgnoreSmallAttachments.Click += new System.EventHandler(this.buttonIgnoreSmallAttachments_Click);
            // 
            // textBoxDatum
            // 
            this.textBoxDatum.ControlSource = "";
            this.textBoxDatum.Location = new System.Drawing.Point(482, 44);
            this.textBoxDatum.Name = "textBoxDatum";
            this.textBoxDatum.ReadOnly = true;
            this.textBoxDatum.Size = new System.Drawing.Size(135, 22);
            this.textBoxDatum.TabIndex = 5;
            // 
            // textBoxSender
            // 
            this.textBoxSender.ControlSource = "";
            this.textBoxSender.Location = new System.Drawing.Point(137, 210);
            this.textBoxSender.Name = "textBoxSender";
            this.textBoxSender.ReadOnly = true;
            this.textBoxSender.Size = new System.Drawing.Size(480, 22);
            this.textBoxSender.TabIndex = 8;
            // 
            // textBoxReceiver
            // 
            this.textBoxReceiver.ControlSource = "";
            this.textBoxReceiver.Location = new System.Drawing.Point(137, 240);
            this.textBoxReceiver.Multiline = true;
            this.textBoxReceiver.Name = "textBoxReceiver";
            this.textBoxReceiver.ReadOnly = true;
            this.textBoxReceiver.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.textBoxReceiver.Size = new System.Drawing.Size(480, 58);
            this.textBoxReceiver.TabIndex = 10;
            // 
            // textBoxSubject
            // 
            this.textBoxSubject.ControlSource = "";
            this.textBoxSubject.Location = new System.Drawing.Point(79, 16);
            this.textBoxSubject.Name = "textBoxSubject";
            this.textBoxSubject.ReadOnly = true;
            this.textBoxSubject.Size = new System.Drawing.Size(538, 22);
            this.textBoxSubject.TabIndex = 1;
            // 
            // buttonBezPriloh
            // 
            this.buttonBezPriloh.Location = new System.Drawing.Point(291, 309);
            this.buttonBezPriloh.Name = "buttonBezPriloh";
            this.buttonBezPriloh.Size = new System.Drawing.Size(150, 31);
            this.buttonBezPriloh.TabIndex = 13;
            this.buttonBezPriloh.Text = "Neukládat přílohy";
            this.buttonBezPriloh.UseVisualStyleBackColor = true;
            this.buttonBezPriloh.Click += new System.EventHandler(this.buttonBezPriloh_Click);
            // 
            // EvneliaWhatSavefromMail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonBezPriloh);
            this.Controls.Add(this.buttonIgnoreSmallAttachments);
            this.Controls.Add(this.textBoxDatum);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxSender);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxTypMailu);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxReceiver);
            this.Controls.Add(this.checkBoxBody);
            this.Controls.Add(this.dataGridViewAttachments);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxSubject);
            this.Controls.Add(this.label1);
            this.Name = "EvneliaWhatSavefromMail";
            this.Size = new System.Drawing.Size(635, 352);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAttachments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private FenleVik.EvneliaTextBox textBoxSubject;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dataGridViewAttachments;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnIsSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNameAttachment;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnIndex;
        private System.Windows.Forms.CheckBox checkBoxBody;
        private FenleVik.EvneliaTextBox textBoxReceiver;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxTypMailu;
        private System.Windows.Forms.Label label4;
        private FenleVik.EvneliaTextBox textBoxSender;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private FenleVik.EvneliaTextBox textBoxDatum;
        private System.Windows.Forms.Button buttonIgnoreSmallAttachments;
        private System.Windows.Forms.Button buttonBezPriloh;
    }
}
