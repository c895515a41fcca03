namespace GalbeNia
{
    public partial class EvneliaRibbonOutlookMailRead2010 : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup groupReadMail;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonSavetoSpravaDokumentu;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonSaveToEvidencepošty;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonSavetoUdalost;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup groupSet;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonAgenda;
        internal Microsoft.Office.Tools.Ribbon.RibbonDropDown dropDownAgenda;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel labelAgenda;

        private void EvneliaRibbonOutlookMailRead_Load(object sender, Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs e)
        {
            string username = Globals.ThisAddIn.TaskUserName();
            labelAgenda.Label = (Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\Rennedor Software\\KELSQL\\EvneliaOutlookAddIn\\" + username, "Agenda", "") ?? "").ToString();
        }

        private void buttonSavetoSpravaDokumentu_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Outlook.Inspector inspector = Globals.ThisAddIn.Application.ActiveInspector();
            Microsoft.Office.Interop.Outlook.MailItem mailitem = inspector.CurrentItem as Microsoft.Office.Interop.Outlook.MailItem;
            if (mailitem != null)
            {
                FormSaveMailSpravaDokumentu formmail = new FormSaveMailSpravaDokumentu(mailitem);
                
             
                if (!formmail.IsDisposed)
                {
                    formmail.ShowDialog();
                    formmail.Dispose();
               
                }
            }
        }

        private void buttonSaveToEvidencepošty_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Outlook.Inspector inspector = Globals.ThisAddIn.Application.ActiveInspector();
            Microsoft.Office.Interop.Outlook.MailItem mailitem = inspector.CurrentItem as Microsoft.Office.Interop.Outlook.MailItem;
            if (mailitem != null)
            {
             
             
                   FormSaveMailPosta formmail = new FormSaveMailPosta(mailitem);
                    
                if (!formmail.IsDisposed)
                {
                    formmail.ShowDialog();
                    formmail.Dispose();
               
                }
            }
        }

        private void buttonSavetoUdalost_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Outlook.Inspector inspector = Globals.ThisAddIn.Application.ActiveInspector();
            Microsoft.Office.Interop.Outlook.MailItem mailitem = inspector.CurrentItem as Microsoft.Office.Interop.Outlook.MailItem;
            if (mailitem != null)
            {
                FormSaveUdalost formmail = new FormSaveUdalost(mailitem);
                if (!formmail.IsDisposed)
                {
                    formmail.ShowDialog();
                    formmail.Dispose();
               
                }
            }
        }

        private void buttonAgenda_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {

            Globals.ThisAddIn.InitConnector();
            FenleVik.PVStatic.SqlConnector = Globals.ThisAddIn.Sqlconnector;
            if (!FenleVik.PVStatic.SqlConnector.IsConnect)
            {
                System.Windows.Forms.MessageBox.Show("Nepodařilo se připojit do programu EvneliaSQL!", Globals.ThisAddIn.Kelconnector.NazevAplikace, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            System.Data.DataTable dt = FenleVik.PVStatic.SqlConnector.GetTablebySQLCommand("firmy", "select cnazev,cdatabase from " + Globals.ThisAddIn.Kelconnector.SqldatabaseKelsys + "..firmy where lsystem=0 and laktivni=1 order by cnazev");
            if (dt == null || dt.Rows.Count == 0)
                return;
            dropDownAgenda.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item = this.Factory.CreateRibbonDropDownItem();
                item.Label = dt.Rows[i]["cnazev"].ToString().Trim();
                item.Tag = dt.Rows[i]["cdatabase"].ToString().Trim();
                this.dropDownAgenda.Items.Add(item);
                if (Globals.ThisAddIn.Kelconnector.Sqldatabase.Trim().ToLower() == item.Tag.ToString().ToLower())
                    dropDownAgenda.SelectedItem = item;


            }

            dropDownAgenda.Visible = true;
            labelAgenda.Visible = false;

        }

        private void dropDownAgenda_SelectionChanged(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {

            Globals.ThisAddIn.InitConnector();
            FenleVik.PVStatic.SqlConnector = Globals.ThisAddIn.Sqlconnector;
            if (!FenleVik.PVStatic.SqlConnector.IsConnect)
            {
                System.Windows.Forms.MessageBox.Show("Nepodařilo se připojit do programu EvneliaSQL!", Globals.ThisAddIn.Kelconnector.NazevAplikace, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item = dropDownAgenda.SelectedItem;
            if (item == null) return;
            FenleVik.PVStatic.SqlConnector.Database = item.Tag.ToString();
            Globals.ThisAddIn.Kelconnector.Sqldatabase = FenleVik.PVStatic.SqlConnector.Database;
            Globals.ThisAddIn.Kelconnector.SqlAgenda = item.Label;
            string username = Globals.ThisAddIn.TaskUserName();
            Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Rennedor Software\\KELSQL\\EvneliaOutlookAddIn\\" + username, "Database", Globals.ThisAddIn.Kelconnector.Sqldatabase);
            Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Rennedor Software\\KELSQL\\EvneliaOutlookAddIn\\" + username, "Agenda", Globals.ThisAddIn.Kelconnector.SqlAgenda);




        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tab1 = this.Factory.CreateRibbonTab();
            this.groupReadMail = this.Factory.CreateRibbonGroup();
            this.buttonSavetoSpravaDokumentu = this.Factory.CreateRibbonButton();
            this.buttonSaveToEvidencepošty = this.Factory.CreateRibbonButton();
            this.buttonSavetoUdalost = this.Factory.CreateRibbonButton();
            this.groupSet = this.Factory.CreateRibbonGroup();
            this.labelAgenda = this.Factory.CreateRibbonLabel();
            this.buttonAgenda = this.Factory.CreateRibbonButton();
            this.dropDownAgenda = this.Factory.CreateRibbonDropDown();
            this.tab1.SuspendLayout();
            this.groupReadMail.SuspendLayout();
            this.groupSet.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tab1.Groups.Add(this.groupReadMail);
            this.tab1.Groups.Add(this.groupSet);
            this.tab1.Label = "TabAddIns";
            this.tab1.Name = "tab1";
            // 
            // groupReadMail
            // 
            this.groupReadMail.Items.Add(this.buttonSavetoSpravaDokumentu);
           
            this.groupReadMail.Items.Add(this.buttonSaveToEvidencepošty);
           this.groupReadMail.Items.Add(this.buttonSavetoUdalost);
            
            this.groupReadMail.Label = "EvneliaSQL konektor";
            this.groupReadMail.Name = "groupReadMail";
            // 
            // buttonSavetoSpravaDokumentu
            // 
            this.buttonSavetoSpravaDokumentu.Label = "Uložit do Správy dokumentů";
            this.buttonSavetoSpravaDokumentu.Name = "buttonSavetoSpravaDokumentu";
            this.buttonSavetoSpravaDokumentu.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonSavetoSpravaDokumentu_Click);
            // 
            // buttonSaveToEvidencepošty
            // 
            this.buttonSaveToEvidencepošty.Label = "Uložit do Evidence pošty";
            this.buttonSaveToEvidencepošty.Name = "buttonSaveToEvidencepošty";
            this.buttonSaveToEvidencepošty.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonSaveToEvidencepošty_Click);
        
            // 
            // buttonSavetoUdalost
            // 
            this.buttonSavetoUdalost.Label = "Uložit do Událostí";
            this.buttonSavetoUdalost.Name = "buttonSavetoUdalost";
            this.buttonSavetoUdalost.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonSavetoUdalost_Click);
           
            // 
            // groupSet
            // 

            this.groupSet.Items.Add(this.labelAgenda);
            this.groupSet.Items.Add(this.buttonAgenda);
            this.groupSet.Items.Add(this.dropDownAgenda);
            this.groupSet.Label = "EvneliaSQL agenda";
            this.groupSet.Name = "groupSet";

            this.labelAgenda.Label = " ";
            this.labelAgenda.Name = "labelAgenda";

            this.buttonAgenda.Label = "Změna agendy";
            this.buttonAgenda.Name = "buttonAgenda";
            this.buttonAgenda.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonAgenda_Click);

            // 
            // dropDownAgenda
            // 
            this.dropDownAgenda.Label = "Agenda";
            this.dropDownAgenda.Name = "dropDownAgenda";
            this.dropDownAgenda.Visible = false;
            this.dropDownAgenda.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDownAgenda_SelectionChanged);
            // 
            // EvneliaRibbonOutlookMailRead2010
            // 
            this.Name = "EvneliaRibbonOutlookMailRead2010";
            this.RibbonType = "Microsoft.Outlook.Mail.Read";
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.EvneliaRibbonOutlookMailRead_Load);
            this.Tabs.Add(this.tab1);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.groupReadMail.ResumeLayout(false);
            this.groupReadMail.PerformLayout();
            this.groupSet.ResumeLayout(false);
            this.groupSet.PerformLayout();

        }

        #endregion
    }
}
