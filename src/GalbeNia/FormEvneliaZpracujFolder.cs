/*
 * Turns the received messages of one Outlook mail folder into event rows in the database, stores
 * the chosen parts of each message as attachments of that event, and moves each saved message into
 * a target folder. The constructor checks the database connection and attachment storage, takes
 * the working folder from the first Outlook explorer window, and fills the folder tree, where a
 * double-click chooses the target folder. The process button runs its checks and then
 * ZpracujSlozku, which matches each sender to one address-book abbreviation and hands the matched
 * message to SaveOneUdalost. Skip reasons and results collect in sbinfo and are shown on the
 * second tab when the run ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using FenleVik;
using GalbeNia.Properties;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace GalbeNia
{
    public partial class FormEvneliaZpracujFolder : EvneliaForm
    {
        #region Fields

        /// <summary>
        /// Single-row cis_udalosti table for the message being processed; a new one is fetched for
        /// each matched message and added to DataSetForm.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// New event row being filled; ZpracujSlozku passes this same row to SaveOneUdalost, which
        /// completes and inserts it through this field.
        /// </summary>
        private DataRow dr;
        /// <summary>
        /// Run log; cleared at the start of ZpracujSlozku and copied to textBoxInformace at its
        /// end.
        /// </summary>
        private StringBuilder sbinfo = new StringBuilder();
        /// <summary>
        /// Set only by the Outlook constructor from the explorer's current folder.
        /// </summary>
        private Outlook.MAPIFolder folderforWork;
        /// <summary>
        /// Null until a tree node is double-clicked; the backup text box being non-empty is what
        /// gates processing.
        /// </summary>
        private Outlook.Folder folderforBackup;
        private Outlook.Application appOutlook ;
        private Outlook.NameSpace appNameSpace;
        /// <summary>
        /// Set for each mail item; true means the message counts as sent and is skipped.
        /// </summary>
        private bool isOdeslany;
        #endregion

        #region Properties
      /// <summary>
      /// Reports the flag of the last mail item that was examined.
      /// </summary>
      public  bool IsOdeslany
        {
            get { return isOdeslany; }
        }
        #endregion
        /// <summary>
        /// Each failed check calls Close, shows an error and returns; the first two checks return
        /// before InitializeComponent runs.
        /// </summary>
        public FormEvneliaZpracujFolder(Outlook.Application aplikace)
        {
            Globals.ThisAddIn.InitConnector();            
            PVStatic.SqlConnector = Globals.ThisAddIn.Sqlconnector;
            if (!PVStatic.SqlConnector.IsConnect)
            {
                Close();
                MessageBox.Show(@"Nepodařilo se připojit k databázi EvneliaSQL!", 
                    Globals.ThisAddIn.Kelconnector.NazevAplikace, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An empty attachment database name means electronic attachments are not enabled, so
            // nothing could be stored.
            if (PVStatic.SqlConnector.DatabaseAttachments == "")
            {
                Close();
                MessageBox.Show(@"Firma nemá zapnuté elektronické přílohy!", 
                    Globals.ThisAddIn.Kelconnector.NazevAplikace, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            InitializeComponent();
            evneliaComboBoxTypUdalosti.PopulatefromSQL("cis_udalostityp", "ccis_udalostiTypid,cNazev",
                "ccis_udalostiTypid", "cnazev");
            evneliaComboBoxCis1.PopulatefromSQL("rozesilkah", "crozesilkaid,cNazev",
                "crozesilkaid", "cnazev");
            appOutlook = aplikace;
            // Explorers is a one-based COM collection, so index 1 is the first Outlook window.
            if (appOutlook.Explorers.Count > 0)
            {
                if (appOutlook.Explorers[1].CurrentFolder != null)
                {
                    textBoxFolderforWork.Text = appOutlook.Explorers[1].CurrentFolder.FolderPath;
                    folderforWork = appOutlook.Explorers[1].CurrentFolder;
                    // Accepts only folders whose default item type name contains "post" or "mail";
                    // e.g. a calendar folder reports olAppointmentItem, contains neither, and the
                    // form closes.
                    if (!appOutlook.Explorers[1].CurrentFolder.DefaultItemType.ToString().ToLower().Contains("post")
                        && !appOutlook.Explorers[1].CurrentFolder.DefaultItemType.ToString().ToLower().Contains("mail"))
                    {
                        Close();
                        MessageBox.Show(@"Vyberte složku s přijatými zprávami!", 
                            Globals.ThisAddIn.Kelconnector.NazevAplikace, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    Close();
                    MessageBox.Show(@"Vyberte složku s přijatými zprávami!",
                        Globals.ThisAddIn.Kelconnector.NazevAplikace, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                Close();
                MessageBox.Show(@"Vyberte složku s přijatými zprávami!", 
                    Globals.ThisAddIn.Kelconnector.NazevAplikace, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Each top-level store becomes a root node holding a PVClassFolder in its Tag, which
            // the double-click handler reads back; Rekurze adds the subfolders.
            appNameSpace = appOutlook.GetNamespace("MAPI");
            foreach (Outlook.Folder folder in appNameSpace.Folders)
            {                
                PVClassFolder pVClass = new PVClassFolder(folder);
                TreeNode ntn = new TreeNode();
                ntn.Tag = pVClass;
                ntn.Text = pVClass.FolderName;
                treeViewFolders.Nodes.Add(ntn);
                Rekurze(ntn, folder.Folders);
            }
            // Save-as formats for the message body; selecting index 0 makes the MSG format the
            // default.
            comboBoxTypMailu.Items.Add(new PVSaveasMailu("Outlook zpráva",Outlook.OlSaveAsType.olMSG));
            comboBoxTypMailu.Items.Add(new PVSaveasMailu("Word dokument", Outlook.OlSaveAsType.olDoc));
            comboBoxTypMailu.Items.Add(new PVSaveasMailu("Html dokument", Outlook.OlSaveAsType.olHTML));
            comboBoxTypMailu.Items.Add(new PVSaveasMailu("RTF dokument", Outlook.OlSaveAsType.olRTF));
            comboBoxTypMailu.Items.Add(new PVSaveasMailu("TXT dokument", Outlook.OlSaveAsType.olTXT));
            comboBoxTypMailu.SelectedIndex = 0;
        }

        /// <summary>
        /// Depth-first walk; a folder whose default item type contains "post" is left out together
        /// with its whole subtree, because recursion is not entered for it. Root stores are not
        /// filtered this way.
        /// </summary>
        void Rekurze(TreeNode treenoderoot, Outlook.Folders folders)
        {
            foreach (Outlook.Folder folder in folders)
            {
                if (folder.DefaultItemType.ToString().ToLower().Contains("post"))
                {
                }
                else
                {
                PVClassFolder pVClass = new PVClassFolder(folder);
                TreeNode ntn = new TreeNode();
                ntn.Tag = pVClass;
                ntn.Text = pVClass.FolderName;
                treenoderoot.Nodes.Add(ntn);
                Rekurze(ntn, folder.Folders);
                }
            }          
        }

        /// <summary>
        /// Only checks the connection; the folders, tree and save-as combo stay empty, so
        /// ZpracujSlozku stops at its first check.
        /// </summary>
        public FormEvneliaZpracujFolder()
        {
            Globals.ThisAddIn.InitConnector();            
            PVStatic.SqlConnector = Globals.ThisAddIn.Sqlconnector;
            if (!PVStatic.SqlConnector.IsConnect)
            {
                Close();
                MessageBox.Show(@"Nepodařilo se připojit k databázi EvneliaSQL!",
                    Globals.ThisAddIn.Kelconnector.NazevAplikace,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            InitializeComponent();
        }
        #region Event handler
        /// <summary>
        /// Checks run in order: attachment database present, target folder chosen, licence bought;
        /// the first failure shows a message and stops.
        /// </summary>
        private void buttonZpracuj_Click(object sender, EventArgs e)
        {                                          
            if (string.IsNullOrEmpty(Globals.ThisAddIn.Kelconnector.SqldatabaseDoc))
            {
                MessageBox.Show(@"U zvolené agendy v EvneliaSQL není založena databáze elektronických příloh.",
                    Globals.ThisAddIn.Kelconnector.NazevAplikace,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (string.IsNullOrEmpty(textBoxfolderBackup.Text))
            {
                MessageBox.Show(@"Zadejte složku pro uložení zpracovaných zpráv!", 
                    Globals.ThisAddIn.Kelconnector.NazevAplikace, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!Globals.ThisAddIn.Kelconnector.IsBuyOutlookConnector)
            {
                MessageBox.Show("Demo " + Globals.ThisAddIn.Kelconnector.NazevAplikace + Environment.NewLine + 
                    "Lituji, pro zvolenou agendu nemáte zakoupenu licenci, " +
                    "zprávu nelze uložit. Kontaktujte prosím firmu Vzorová firma, s.r.o. (obchod@vzorova-firma.example).");
                return;
            }
            ZpracujSlozku();
        }

        /// <summary>
        /// Zpracuje zprávy vybrané složky; volá se až po kontrolách tlačítka Zpracuj složku
        /// </summary>
        internal void ZpracujSlozku()
        {
            // Empty when no working folder was taken from Outlook, as with the parameterless
            // constructor.
            if (string.IsNullOrEmpty(textBoxFolderforWork.Text))
            {
                MessageBox.Show(@"Vyberte složku ke zpracování!",
                    Globals.ThisAddIn.Kelconnector.NazevAplikace, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            sbinfo.Length = 0;
            progressBar.Visible = true;
            progressBar.Minimum = 0;
            progressBar.Value = 0;
            // The maximum is the folder's item count, and the loop adds one per item of any type,
            // so the bar fills exactly once.
            progressBar.Maximum = folderforWork.Items.Count;

            // Items are copied out first because mail.Move removes messages from the folder, which
            // would change the live Items collection while it is being enumerated.
            List<object> items = new List<object>();
            foreach (object item in folderforWork.Items)
            {
                items.Add(item);
            }
                  
            foreach (object item in items)
            {
                progressBar.Value = progressBar.Value + 1;
                // Items that are not MailItem are passed over without a log line.
                Outlook.MailItem mail = item as Outlook.MailItem;
                if (mail != null)
                {
                    // Sent messages are logged and skipped; received ones need a resolvable SMTP
                    // sender address, and an empty result is also logged and skipped.
                    isOdeslany = Globals.ThisAddIn.IsOdeslanyMail(mail);
                string filtr = "";
                if (!IsOdeslany)
                {
                    filtr = WhoisChoice.TranslateSenderEmailtoSMTP(mail);
                    if (string.IsNullOrEmpty(filtr))
                    {
                        sbinfo.AppendLine(@"Zpráva: " + mail.Subject + @" z " + mail.ReceivedTime.ToShortTimeString() +
                            @" " + mail.ReceivedTime.ToShortDateString() +
                            @" - nepodařilo se zjistit odesílatele - vynechávám ze zpracování");
                        continue;
                    }
                }
                else
                {
                    sbinfo.AppendLine(@"Zpráva: " + mail.Subject + @" z " + mail.ReceivedTime.ToShortTimeString() +
                            @" " + mail.ReceivedTime.ToShortDateString() +
                            @" je odeslaný e-mail - vynechávám ze zpracování");
                        continue;
                }
                // Union of four lookups of the sender address: contact e-mail, contact-person
                // e-mail, and the address record's main and secondary e-mail. Each row carries its
                // key, source alias, type letter (O, K or F), abbreviation and, where the source
                // has them, the recipient and contact ids, with empty strings otherwise; UNION
                // drops duplicate rows.
                string query = @"
select ikontaktkey as ialiaskey,'kontakt' as calias,'O' as ctyp,kontakt.cmail,
	   kontakt.czkratka,
	   kontakt.codberkid,
	   kontakt.ckontaktid     
       from kontakt
   where " + WhoisChoice.CreateFilterforMails("kontakt.cmail", filtr) + @"
union    
select ikoncodbekey as ialiaskey,'koncodbe' as calias,'K' as ctyp,koncodbe.cemailupom as cmail,
	   koncodbe.czkratka,
	   koncodbe.codberkid,
	   '' as ckontaktid       
       from  koncodbe
       left join adresa on adresa.czkratka=koncodbe.czkratka   
      where " + WhoisChoice.CreateFilterforMails("koncodbe.cemailupom", filtr) + @"
    union           
select iadresakey as ialiaskey,'adresa' as calias,'F' as ctyp,adresa.cmail,
	   adresa.czkratka,
	   '' as codberkid,
	   '' as ckontaktid
       from  adresa
   where " + WhoisChoice.CreateFilterforMails("adresa.cmail", filtr) + @"
union        
select iadresakey as ialiaskey,'adresa' as calias,'F' as ctyp,adresa.cemailupom,
	   adresa.czkratka,
	   '' as codberkid,
	   '' as ckontaktid	       
       from  adresa       
        where " + WhoisChoice.CreateFilterforMails("adresa.cemailupom", filtr) + @"   
 
        ";
                DataTable ztab = PVStatic.SqlConnector.GetTablebySQLCommand("maily", query);
                bool isOne = true;
                // No matching record anywhere, so the sender is unknown and the message stays in
                // place.
                if (ztab.Rows.Count == 0)
                {
                    sbinfo.AppendLine(@"Zpráva: " + mail.Subject + @" z " + mail.ReceivedTime.ToShortTimeString() +
                        @" " + mail.ReceivedTime.ToShortDateString() +
                        @" - neznámí odesílatelé " + filtr + @" - vynechávám ze zpracování");
                    continue;
                }
                // isOne stays true only if every row has the same abbreviation; e.g. rows "A","A"
                // give true and save against "A", while "A","B" give false and the message is
                // logged as ambiguous.
                string cz = ztab.Rows[0]["czkratka"].ToString();
                for (int i = 1; i < ztab.Rows.Count; i++)
                {
                    if (cz!= ztab.Rows[i]["czkratka"].ToString())
                    {
                        isOne = false;
                        continue;
                    }
                }
                if (isOne)
                {
                  // Drops the previous message's event table so the one added below does not clash
                  // with it in DataSetForm.
                  if (DataSetForm.Tables.Contains("cis_udalosti")) {DataSetForm.Tables.Remove("cis_udalosti");}
                  if (checkBoxPriznak.Checked)
                  {
                        // Only contact rows have a non-empty ckontaktid, so the flag is cleared
                        // only when the sender matched a contact.
                        if(ztab.Rows[0]["cZkratka"].ToString()!="" && ztab.Rows[0]["ckontaktid"].ToString()!="")
                        {
                          PVStatic.SqlConnector.UpdateRows("kontakt", "lposta=0", 
                              "czkratka =" + PVConnectorLib.PVDBToolsforData.Normalize(ztab.Rows[0]["cZkratka"].ToString(), 20)+
                              " and ckontaktid =" + PVConnectorLib.PVDBToolsforData.Normalize(ztab.Rows[0]["ckontaktid"].ToString(),15));
                        }                        
                  }              
                  // The first result row is used for the event because all rows share the same
                  // abbreviation at this point.
                  dt = PVStatic.SqlConnector.GetTableRowByID(@"cis_udalosti", @"cis_udalosti", 0, "*");
                  DataSetForm.Tables.Add(dt);                  
                  dr = dt.NewRow();
                  dt.Rows.Add(dr);                  
                  dr["cnazevudid"] = EvneliaWhatSavefromMail.GetNazevUDID(mail,IsOdeslany);
                  dr["tkdy"] = System.DateTime.Now;
                  dr["iuzivatelid"] = PVStatic.SqlConnector.UzivatelID;
                  dr["ccis_osobaid"] = Globals.ThisAddIn.Kelconnector.UzivatelCis_osoba();
                  // The abbreviation fills both czkratka and codkaz.
                  dr["czkratka"] = ztab.Rows[0]["cZkratka"];
                  dr["codberkid"] = ztab.Rows[0]["codberkid"];
                  dr["ckontaktid"] = ztab.Rows[0]["cKontaktid"];
                  dr["codkaz"] = ztab.Rows[0]["cZkratka"];
                  dr["ialiaskey"] = ztab.Rows[0]["iAliasKey"];
                  dr["calias"] = ztab.Rows[0]["calias"];
                  // A DBNull value here makes SaveOneUdalost refuse the row.
                  dr["ccis_udalostiTypID"] = evneliaComboBoxTypUdalosti.Value;               
                      // The message is moved only after a successful save; otherwise it stays in
                      // the working folder.
                      if (SaveOneUdalost(mail, dr))
                      {
                          mail.Move(folderforBackup);
                      }
                }
                else
                {
                    sbinfo.AppendLine(@"Zpráva: " + mail.Subject + @" z " + mail.ReceivedTime.ToShortTimeString() +
                            @" " + mail.ReceivedTime.ToShortDateString() + @" neznámý/vícenásobný výskyt e-mailu: " + filtr);
                }
            }
            }   
            // Shows the collected log and switches to the information tab.
            textBoxInformace.Text = sbinfo.ToString();
            tabControl1.SelectedIndex = 1;
        }

        /// <summary>
        /// Loads the message into the hidden save control, inserts the event, saves the chosen
        /// parts to disk, stores each file as an attachment of the event and deletes the files.
        /// Returns false before inserting when the event name or type is missing, and false when
        /// the insert fails.
        /// </summary>
        private bool SaveOneUdalost(Outlook.MailItem omail, DataRow dr)
        {
            evneliaWhatSavefromMail.ApplyMail(omail);  
            // The attachment flag is inverted because the checkbox text asks for not saving
            // attachments.
            evneliaWhatSavefromMail.SetWhatPartofMailSave(comboBoxTypMailu.SelectedItem as PVSaveasMailu,checkBoxBody.Checked,
                !checkBoxSaveAttach.Checked,checkBoxIgnoreSmallAttach.Checked);
            // These two early returns add no log line, so such a message is silently left unmoved.
            if (string.IsNullOrEmpty(this.dr["cnazevudid"].ToString()))
            { return false; }
            if (this.dr["ccis_udalostiTypID"] == System.DBNull.Value) { return false; }
            int pocet = 0;
            // The key is taken before the insert so the attachment rows can reference the event.
            int masterIcis_udalostikey = PVStatic.SqlConnector.GetKeyForTableName("cis_udalosti");             
            this.dr["icis_udalostikey"] = masterIcis_udalostikey;
            this.dr["tdokdy"] = this.dr["tkdy"];
            this.dr["iuzivid"] = PVStatic.SqlConnector.UzivatelID;
            // A result above zero is treated as a successful insert.
            if (PVStatic.SqlConnector.InsertRow("Cis_udalosti", this.dr, PVConnectorLib.TypeofArchive.ItemOrItalk) > 0)
            {
                List<string> lstring;
                evneliaWhatSavefromMail.SaveMailtoDisc(out lstring);
                // Paths that no longer exist on disk are skipped; pocet counts only successful
                // attachment inserts, so a message with no stored files still returns true.
                for (int i = 0; i < lstring.Count; i++)
                {
                    string path = lstring[i];
                    if (File.Exists(path))
                    {
                        int klic = 0;
                        if (PVStatic.SqlConnector.AddNewAttachmenttoSql(masterIcis_udalostikey, "cis_udalosti",
                        path, PVStatic.SqlConnector.UzivatelID, "attachment", Globals.ThisAddIn.Kelconnector.SqldatabaseDoc, "gattachment", ref klic))
                        {
                            // A positive key means the attachment row was created and can be
                            // linked through SaveToAttachMN.
                            if (klic > 0)
                            {
                                evneliaWhatSavefromMail.SaveToAttachMN(klic);
                            }
                            pocet++;
                        }
                    }
                }
                sbinfo.AppendLine(@"Události" + Environment.NewLine +
                         @"Zpráva uložena pod označením " + this.dr["cnazevudid"] + Environment.NewLine +
                                 @"Uloženo " + pocet.ToString() + @" příloh.");
                // Temporary files are deleted after the loop whether or not each upload succeeded.
                evneliaWhatSavefromMail.EraseFile(lstring);                
            }
            else               
            {
                sbinfo.AppendLine(@"Nepodařilo se uložit zprávu jako událost");
                return false;
            }            
            return true;
        }

        private void treeViewFolders_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // HitTest finds the node under the pointer; double-clicking empty space clears the
            // text box, which blocks processing, while folderforBackup keeps its earlier value.
            TreeNode nd = treeViewFolders.HitTest(e.Location).Node;            
            if (nd == null) { textBoxfolderBackup.Text = ""; return; }
            // The Tag holds the PVClassFolder set while building the tree; without one, both the
            // text and the target folder are cleared.
            PVClassFolder ss = (PVClassFolder)nd.Tag;
            if (ss != null)
            {
                textBoxfolderBackup.Text = ss.ToString();
                folderforBackup = ss.Folder;
            }
            else
            {
                textBoxfolderBackup.Text = "";
                folderforBackup = null;
            }
        }
        #endregion
    }
}
