/*
 * Shows one Outlook mail's subject, sender, recipients, date and attachments, lets the user pick
 * which parts to save, and writes them to the connector's temp path. ApplyMail must run first. It
 * stores the mail, fills the fields, reads the lAttachMN flag and builds listattachs. The grid
 * edits listattachs, and ListAttachmentIndexes, SaveMailtoDisc and both button handlers read it.
 * SetWhatPartofMailSave applies preset choices through the same handlers.
 */
namespace GalbeNia
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using FenleVik;
    using Outlook = Microsoft.Office.Interop.Outlook;

    /// <summary>
    /// Výběr částí e-mailu, které se mají uložit
    /// </summary>
    public partial class EvneliaWhatSavefromMail : UserControl
    {
        private Outlook.MailItem omail;

        /// <summary>
        /// Empty until ApplyMail sets it to ';' and appends each resolved SMTP address followed by
        /// ';', so two resolved recipients A and B give ';A;B;'.
        /// </summary>
        private string receiversasSMTP = "";

        /// <summary>
        /// Read from an application parameter in ApplyMail; while it is false, SaveToAttachMN
        /// writes nothing.
        /// </summary>
        private bool lAttachMN = false;

        /// <summary>
        /// Holds one entry per mail attachment, with the 1-based position that Outlook uses. The
        /// grid is bound to this list, so ticking a box changes IsChoice here.
        /// </summary>
        private List<PVAttachmentChoice> listattachs = new List<PVAttachmentChoice>();

        /// <summary>
        /// Příjemci e-mailu jako SMTP adresy oddělené středníkem
        /// </summary>
        public string ReceiversasSMTP
        {
            get
            {
                return this.receiversasSMTP;
            }
        }

        public Outlook.MailItem Omail
        {
            get
            {
                return this.omail;
            }
        }

        public bool IsSaveBody
        {
            get
            {
                return this.checkBoxBody.Checked;
            }
        }

        public EvneliaWhatSavefromMail()
        {
            this.InitializeComponent();
            // Five save formats are offered, and the first one, the Outlook message format, is
            // preselected so SaveAsExtension finds a selected item after construction.
            this.comboBoxTypMailu.Items.Add(new PVSaveasMailu("Outlook zpráva", Outlook.OlSaveAsType.olMSG));
            this.comboBoxTypMailu.Items.Add(new PVSaveasMailu("Word dokument", Outlook.OlSaveAsType.olDoc));
            this.comboBoxTypMailu.Items.Add(new PVSaveasMailu("Html dokument", Outlook.OlSaveAsType.olHTML));
            this.comboBoxTypMailu.Items.Add(new PVSaveasMailu("RTF dokument", Outlook.OlSaveAsType.olRTF));
            this.comboBoxTypMailu.Items.Add(new PVSaveasMailu("TXT dokument", Outlook.OlSaveAsType.olTXT));
            this.comboBoxTypMailu.SelectedIndex = 0;
        }

        /// <summary>
        /// Naplní ovládací prvky údaji z e-mailu
        /// </summary>
        public void ApplyMail(Outlook.MailItem omail)
        {
            this.omail = omail;
            this.listattachs.Clear();
            this.textBoxDatum.Text = omail.ReceivedTime.ToShortTimeString() + " " + omail.ReceivedTime.ToShortDateString();
            this.dataGridViewAttachments.AutoGenerateColumns = false;
            this.textBoxReceiver.Text = "";
            this.receiversasSMTP = ";";
            foreach (Outlook.Recipient prijemce in omail.Recipients)
            {
                string adresa = "";
                Outlook.AddressEntry addressEntry = null;
                // Reading AddressEntry can throw for some recipients. The exception is swallowed,
                // and such a recipient is shown by name only and left out of ReceiversasSMTP.
                try
                {
                    addressEntry = prijemce.AddressEntry;
                }
                catch
                {
                }
                if (addressEntry != null)
                {
                    string smtp = WhoisChoice.TranslatetoSMTP(addressEntry);
                    this.receiversasSMTP = this.receiversasSMTP + smtp + ";";
                    adresa = "[" + smtp + "]";
                    // A ';' is put between entries only after the first one, so the box never
                    // starts with a separator.
                    this.textBoxReceiver.Text = this.textBoxReceiver.Text + (this.textBoxReceiver.Text == "" ? "" : ";") + prijemce.Name + " " + adresa;
                }
                else
                {
                    adresa = "[" + prijemce.Name + "]";
                    this.textBoxReceiver.Text = this.textBoxReceiver.Text + (this.textBoxReceiver.Text == "" ? "" : ";") + " " + adresa;
                }
            }
            string odesilatel = WhoisChoice.TranslateSenderEmailtoSMTP(omail);
            // When the resolved address equals the display name, the name is not shown twice.
            if (odesilatel != omail.SenderName)
            {
                this.textBoxSender.Text = omail.SenderName + " [" + odesilatel + "]";
            }
            else
            {
                this.textBoxSender.Text = "[" + odesilatel + "]";
            }
            this.textBoxSubject.Text = omail.Subject;
            this.buttonBezPriloh.Text = "Neukládat přílohy";
            // Positions start at 1 to match the 1-based Outlook Attachments collection, which
            // SaveMailtoDisc indexes with these numbers.
            int index = 1;
            foreach (Outlook.Attachment priloha in omail.Attachments)
            {
                PVAttachmentChoice choice = new PVAttachmentChoice(priloha.FileName, index, priloha.Size);
                this.listattachs.Add(choice);
                index++;
            }
            this.ColumnIsSave.DataPropertyName = "IsChoice";
            this.ColumnIndex.DataPropertyName = "AttachmentIndex";
            this.ColumnNameAttachment.DataPropertyName = "NazevPrilohy";
            this.ColumnFileSize.DataPropertyName = "FileSize";
            this.dataGridViewAttachments.DataSource = this.listattachs;
            this.lAttachMN = PVStatic.Aplikace.Parameter.GetParameterBool("lAttachMN", "XX");
        }

        /// <summary>
        /// Left-pads with zeros to ndelka digits: 5 with width 2 gives '05', and 7 with width 4
        /// gives '0007'. Longer numbers are not cut.
        /// </summary>
        private static string NCJ(int cislo, int ndelka = 2)
        {
            return cislo.ToString().PadLeft(ndelka, '0');
        }

        private static string NormalizujDatumGalvoro(DateTime dt)
        {
            // Builds day.month.year hour:minute, which is always 16 characters because DateTime
            // years have at most four digits.
            return NCJ(dt.Day, 2) + "." + NCJ(dt.Month, 2) + "." + NCJ(dt.Year, 4) + " " + NCJ(dt.Hour, 2) + ":" + NCJ(dt.Minute, 2);
        }

        /// <summary>
        /// Sestaví název dokumentu z předmětu a data e-mailu
        /// </summary>
        public static string GetNazevUDID(Outlook.MailItem oactualmail, bool isOdeslany)
        {
            string datum;
            string nazev = oactualmail.Subject;
            if (string.IsNullOrEmpty(nazev))
            {
                nazev = "";
            }
            if (isOdeslany)
            {
                datum = NormalizujDatumGalvoro(oactualmail.SentOn);
            }
            else
            {
                datum = NormalizujDatumGalvoro(oactualmail.ReceivedTime);
            }
            datum = " [" + datum + "]";
            // The date part is 19 characters, so the name is capped at 70. A 60-character subject
            // is cut to its first 51 characters before the date is appended, while a 40-character
            // subject gives 59.
            if (nazev.Length + datum.Length > 70)
            {
                nazev = nazev.Substring(0, 70 - datum.Length) + datum;
            }
            else
            {
                nazev += datum;
            }
            return nazev;
        }

        public Outlook.OlSaveAsType SaveAsExtension(out string extension)
        {
            PVSaveasMailu typ = this.comboBoxTypMailu.SelectedItem as PVSaveasMailu;
            extension = typ.Extension;
            return typ.SaveasMail;
        }

        /// <summary>
        /// Vrátí indexy vybraných příloh oddělené středníkem
        /// </summary>
        public string ListAttachmentIndexes()
        {
            string indexy = "";
            // Indexes are joined in list order with ';', so choosing the first and third
            // attachments gives '1;3', and choosing none gives an empty string.
            for (int i = 0; i < this.listattachs.Count; i++)
            {
                if (this.listattachs[i].IsChoice)
                {
                    indexy = indexy + (indexy == "" ? "" : ";") + this.listattachs[i].AttachmentIndex;
                }
            }
            return indexy;
        }

        public void EraseFile(List<string> soubory)
        {
            // Paths that no longer exist are skipped, so the list from SaveMailtoDisc can be
            // passed even after some of its files are gone.
            foreach (string soubor in soubory)
            {
                if (File.Exists(soubor))
                {
                    File.Delete(soubor);
                }
            }
        }

        /// <summary>
        /// Najde v přiloženém ZFO souboru ID datové zprávy
        /// </summary>
        public string GetIDzeZFOSouboru()
        {
            string id = "";
            string znacka = "<p:dmID>";
            // Each ZFO attachment, matched on extension regardless of case, is saved to the temp
            // path and read as text. The first one containing the tag ends the search, and the
            // result stays empty when none does.
            foreach (Outlook.Attachment priloha in this.omail.Attachments)
            {
                if (Path.GetExtension(priloha.FileName).ToUpper() == ".ZFO")
                {
                    string soubor = Globals.ThisAddIn.Kelconnector.GetTempPath + Path.GetFileName(priloha.FileName);
                    priloha.SaveAsFile(soubor);
                    if (File.Exists(soubor))
                    {
                        string obsah = File.ReadAllText(soubor);
                        int pozice = obsah.IndexOf(znacka);
                        if (pozice > -1)
                        {
                            // The 50 characters after the tag are taken and cut at the next '<',
                            // so '<p:dmID>abc123</p:dmID>' yields 'abc123'; the ID must end within
                            // those 50 characters.
                            id = obsah.Substring(pozice + znacka.Length, 50);
                            id = id.Substring(0, id.IndexOf('<'));
                            break;
                        }
                    }
                }
            }
            return id;
        }

        /// <summary>
        /// Uloží tělo e-mailu a vybrané přílohy do dočasného adresáře
        /// </summary>
        public void SaveMailtoDisc(out List<string> soubory)
        {
            // Receives every path written: the body first when its box is checked, then the chosen
            // attachments in index order. EraseFile can take this list afterwards.
            soubory = new List<string>();
            string extension = "";
            string soubor = "";
            Outlook.OlSaveAsType typ = this.SaveAsExtension(out extension);
            if (this.checkBoxBody.Checked)
            {
                soubor = Globals.ThisAddIn.Kelconnector.GetTempPath + "e-mail." + extension;
                this.omail.SaveAs(soubor, typ);
                soubory.Add(soubor);
            }
            // Splitting an empty index string gives one empty entry, which the check below skips.
            string[] indexy = this.ListAttachmentIndexes().Split(new char[] { ';' });
            foreach (string index in indexy)
            {
                if (!string.IsNullOrEmpty(index))
                {
                    // Each index is the 1-based Outlook position stored by ApplyMail, and the
                    // attachment is saved under its own file name.
                    Outlook.Attachment priloha = this.omail.Attachments[int.Parse(index)];
                    soubor = Globals.ThisAddIn.Kelconnector.GetTempPath + Path.GetFileName(priloha.FileName);
                    soubory.Add(soubor);
                    priloha.SaveAsFile(soubor);
                }
            }
        }

        /// <summary>
        /// Selects the save format whose OlSaveAsType matches druh, leaving the selection as it is
        /// when none matches, and sets the body checkbox.
        /// </summary>
        public void SetWhatPartofMailSave(PVSaveasMailu druh, bool savebody, bool saveattach, bool ignoresmallattach)
        {
            foreach (PVSaveasMailu typ in this.comboBoxTypMailu.Items)
            {
                if (typ.SaveasMail == druh.SaveasMail)
                {
                    this.comboBoxTypMailu.SelectedItem = typ;
                    break;
                }
            }
            this.checkBoxBody.Checked = savebody;
            // When attachments are not saved, the toggle handler clears all choices; ApplyMail has
            // reset its button to "Neukládat". When small attachments are ignored, the handler that
            // drops every attachment under 10000 bytes is called.
            if (!saveattach)
            {
                this.buttonBezPriloh_Click(null, null);
            }
            else if (ignoresmallattach)
            {
                this.buttonIgnoreSmallAttachments_Click(null, null);
            }
        }

        private void buttonIgnoreSmallAttachments_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.listattachs.Count; i++)
            {
                // Only attachments under 10000 bytes are cleared; larger ones keep their current
                // choice.
                if (this.listattachs[i].Filesize < 10000L)
                {
                    this.listattachs[i].IsChoice = false;
                }
            }
            // Refresh redraws the grid because the list items were changed directly, not through
            // the grid.
            this.dataGridViewAttachments.Refresh();
        }

        private void buttonBezPriloh_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.listattachs.Count; i++)
            {
                // The button text names the action the next click performs. With 'Neukládat' all
                // attachments are deselected and the text turns to 'Ukládat přílohy'; otherwise
                // all are selected and the text turns back.
                if (this.buttonBezPriloh.Text.Contains("Neukládat"))
                {
                    this.listattachs[i].IsChoice = false;
                }
                else
                {
                    this.listattachs[i].IsChoice = true;
                }
            }
            if (this.buttonBezPriloh.Text.Contains("Neukládat"))
            {
                this.buttonBezPriloh.Text = "Ukládat přílohy";
            }
            else
            {
                this.buttonBezPriloh.Text = "Neukládat přílohy";
            }
            this.dataGridViewAttachments.Refresh();
        }

        /// <summary>
        /// Zapíše vazbu uložené přílohy do tabulky attachmn
        /// </summary>
        public void SaveToAttachMN(int iattachmentkey)
        {
            // Nothing is written unless the lAttachMN parameter was true when ApplyMail last ran.
            if (!this.lAttachMN)
            {
                return;
            }
            // The alias, alias key and order of the attachment record are read from the attachment
            // table in the attachments database, then copied into a new attachmn row with the same
            // key. When no row matches, nothing is inserted.
            DataTable curattach = PVStatic.SqlConnector.GetTablebySQLCommand("curattach",
                "select calias,ialiaskey,nporadi from " +
                PVStatic.SqlConnector.TableNamewithDatabase(PVConnectorLib.WhatDatabaseandTableName.DatabaseandTable, PVStatic.SqlConnector.DatabaseAttachments, "attachment") +
                " where iattachmentkey=" + iattachmentkey.ToString());
            if (curattach.Rows.Count > 0)
            {
                DataRow row = curattach.Rows[0];
                PVStatic.SqlConnector.InsertRow("attachmn", "calias,ialiaskey,nporadi,iattachmentkey",
                    PVConnectorLib.PVDBToolsforData.Normalize(row["calias"].ToString(), 254) + "," +
                    row["ialiaskey"].ToString() + "," +
                    row["nporadi"].ToString() + "," +
                    iattachmentkey.ToString());
            }
        }
    }
}
