/*
 * Saves one Outlook mail as a new row of the cis_udalosti table, through a dialog built on
 * FormSaveMail. The constructor needs Pripoj to succeed, then creates the row, sets its name from
 * the mail and its time to now, builds the controls and fills the event-type and text-choice
 * boxes. SaveMail calls ZapisVazby, requires a type and a name, then gives the row a fresh key and
 * user and contact fields and passes it to UlozRadek.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FenleVik;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace GalbeNia
{
    /// <summary>
    /// Uložení jednoho e-mailu do Událostí
    /// </summary>
    public partial class FormSaveUdalost : FormSaveMail
    {
        private DataRow dr;

        public FormSaveUdalost(Outlook.MailItem mail)
        {
            if (!Pripoj(mail))
            {
                // When Pripoj fails, the constructor returns before InitializeComponent, so the
                // form gets no controls and dr stays null.
                return;
            }
            dr = NovyRadek("cis_udalosti");
            dr["cnazevudid"] = EvneliaWhatSavefromMail.GetNazevUDID(mail, isOdeslany);
            // SaveMail later copies this value into tdokdy, so the saved event starts and ends at
            // the same moment.
            dr["tkdy"] = DateTime.Now;
            InitializeComponent();
            ZobrazMail();
            evneliaComboBoxTypUdalosti.PopulatefromSQL("cis_udalostityp", "ccis_udalostiTypid,cNazev",
                "ccis_udalostiTypid", "cnazev");
            evneliaComboTextPopis.FillBoxes();
        }

        /// <summary>
        /// Zapíše událost s vybranými částmi e-mailu jako přílohami
        /// </summary>
        protected internal override bool SaveMail()
        {
            ZapisVazby(Controls);
            // The check reads the row after ZapisVazby has run. DBNull.ToString() gives an empty
            // string, so a missing name fails the check like an empty one, and the method shows an
            // error and returns false.
            if (dr["ccis_udalostiTypID"] == DBNull.Value || string.IsNullOrEmpty(dr["cnazevudid"].ToString()))
            {
                MessageBox.Show("Vyberte typ události a zadejte název!", Globals.ThisAddIn.Kelconnector.NazevAplikace,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The key is requested only after the check passes, and the same value goes into the
            // row and to UlozRadek.
            int masterIcis_udalostikey = PVStatic.SqlConnector.GetKeyForTableName("cis_udalosti");
            dr["icis_udalostikey"] = masterIcis_udalostikey;
            dr["tdokdy"] = dr["tkdy"];
            dr["iuzivatelid"] = PVStatic.SqlConnector.UzivatelID;
            dr["iuzivid"] = PVStatic.SqlConnector.UzivatelID;
            dr["ccis_osobaid"] = Globals.ThisAddIn.Kelconnector.UzivatelCis_osoba();
            dr["czkratka"] = whoisChoice.Zkratka;
            dr["codberkid"] = whoisChoice.Odberkid;
            dr["ckontaktid"] = whoisChoice.Kontaktid;
            dr["codkaz"] = whoisChoice.Zkratka;
            dr["ialiaskey"] = KlicAdresy();
            dr["calias"] = "adresa";
            return UlozRadek(dr, masterIcis_udalostikey, @"Nepodařilo se uložit zprávu jako událost");
        }

        private void evneliaComboTextPopis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing an entry replaces the whole description text, not just appends to it.
            evneliaTextBoxPopis.Text = evneliaComboTextPopis.GetText();
        }
    }
}
