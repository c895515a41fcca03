using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FenleVik;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace GalbeNia
{
    /// <summary>
    /// Společný základ formulářů pro uložení jednoho e-mailu: záložka s odesílatelem nebo příjemci,
    /// záložka s částmi e-mailu, tlačítka Uložit a Zpět.
    /// </summary>
    public partial class FormSaveMail : EvneliaForm
    {
        protected Outlook.MailItem mail;

        protected bool isOdeslany;

        public FormSaveMail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Připojí se k EvneliaSQL; bez připojení nebo bez databáze příloh formulář zavře a vrátí false
        /// </summary>
        protected bool Pripoj(Outlook.MailItem mail)
        {
            Globals.ThisAddIn.InitConnector();
            PVStatic.SqlConnector = Globals.ThisAddIn.Sqlconnector;
            if (!PVStatic.SqlConnector.IsConnect)
            {
                Close();
                MessageBox.Show(@"Nepodařilo se připojit k databázi EvneliaSQL!",
                    Globals.ThisAddIn.Kelconnector.NazevAplikace,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (PVStatic.SqlConnector.DatabaseAttachments == "")
            {
                Close();
                MessageBox.Show(@"Firma nemá zapnuté elektronické přílohy!",
                    Globals.ThisAddIn.Kelconnector.NazevAplikace, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            this.mail = mail;
            isOdeslany = Globals.ThisAddIn.IsOdeslanyMail(mail);
            return true;
        }

        /// <summary>
        /// Vyhledá odesílatele nebo příjemce a nabídne části e-mailu k uložení
        /// </summary>
        protected void ZobrazMail()
        {
            tabPageWhois.Text = isOdeslany ? "Příjemce" : "Odesílatel";
            whoisChoice.Whoisbymail(mail, isOdeslany);
            evneliaWhatSavefromMail.ApplyMail(mail);
        }

        /// <summary>
        /// Vloží do DataSetForm prázdnou tabulku a v ní nový řádek, na který se prvky navážou
        /// </summary>
        protected DataRow NovyRadek(string tabulka)
        {
            DataTable dt = PVStatic.SqlConnector.GetTableRowByID(tabulka, tabulka, 0, "*");
            DataSetForm.Tables.Add(dt);
            DataRow dr = dt.NewRow();
            dt.Rows.Add(dr);
            return dr;
        }

        /// <summary>
        /// Zapíše hodnoty vázaných prvků do jejich řádků
        /// </summary>
        protected void ZapisVazby(Control.ControlCollection prvky)
        {
            foreach (Control prvek in prvky)
            {
                foreach (Binding vazba in prvek.DataBindings)
                {
                    vazba.WriteValue();
                }
                ZapisVazby(prvek.Controls);
            }
        }

        /// <summary>
        /// Klíč adresy vybrané firmy, 0 když ji adresa nezná
        /// </summary>
        protected int KlicAdresy()
        {
            DataTable dt = PVStatic.SqlConnector.GetTablebySQLCommand("adresa",
                "select iadresakey from adresa where czkratka=@p0", whoisChoice.Zkratka);
            return dt == null || dt.Rows.Count == 0 ? 0 : Convert.ToInt32(dt.Rows[0]["iadresakey"]);
        }

        /// <summary>
        /// Uloží vybrané části e-mailu jako přílohy záznamu; vrátí počet uložených příloh
        /// </summary>
        protected int UlozPrilohy(int ialiaskey, string calias)
        {
            int pocet = 0;
            List<string> soubory;
            evneliaWhatSavefromMail.SaveMailtoDisc(out soubory);
            foreach (string soubor in soubory)
            {
                int klic = 0;
                if (File.Exists(soubor) && PVStatic.SqlConnector.AddNewAttachmenttoSql(ialiaskey, calias, soubor,
                    PVStatic.SqlConnector.UzivatelID, "attachment", Globals.ThisAddIn.Kelconnector.SqldatabaseDoc, "gattachment", ref klic))
                {
                    if (klic > 0)
                    {
                        evneliaWhatSavefromMail.SaveToAttachMN(klic);
                    }
                    pocet++;
                }
            }
            evneliaWhatSavefromMail.EraseFile(soubory);
            return pocet;
        }

        /// <summary>
        /// Vloží řádek z DataSetForm a k němu vybrané části e-mailu jako přílohy; když se řádek vložit
        /// nepodaří, ohlásí chybu a vrátí false
        /// </summary>
        protected bool UlozRadek(DataRow dr, int klic, string chyba)
        {
            if (PVStatic.SqlConnector.InsertRow(dr.Table.TableName, dr, PVConnectorLib.TypeofArchive.ItemOrItalk) <= 0)
            {
                MessageBox.Show(chyba, Globals.ThisAddIn.Kelconnector.NazevAplikace, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            UlozPrilohy(klic, dr.Table.TableName);
            return true;
        }

        /// <summary>
        /// Uloží e-mail; volá se až po kontrolách WhoisChoice.CanSave
        /// </summary>
        protected internal virtual bool SaveMail()
        {
            return false;
        }

        private void buttonUlozit_Click(object sender, EventArgs e)
        {
            if (whoisChoice.CanSave() && SaveMail())
            {
                Close();
            }
        }
    }
}
