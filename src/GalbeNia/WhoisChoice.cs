/*
 * Looks up which database rows match the e-mail addresses of an Outlook message and lets the user
 * pick one. Whoisbymail(MailItem, bool) turns either the sender or every recipient into one
 * semicolon-joined string through the two static translators. The private Whoisbymail(string) then
 * queries the database, adds a "?" placeholder for each address that matched no row, and binds the
 * list box to seznam. Selecting an entry copies its keys into Zkratka, Odberkid, Kontaktid and
 * Mail. CanSave then reports whether exactly one known entry with a company abbreviation is
 * selected and the connector settings allow saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;
using FenleVik;
using PVUtils;
using System.Data;

namespace GalbeNia
{
    public partial class WhoisChoice : UserControl
    {
        #region "Accessors"
        /// <summary>
        /// Set from the selected entry by listBoxWhois_SelectedIndexChanged and emptied on every
        /// selection change; CanSave refuses while it is empty.
        /// </summary>
        private string zkratka;

        /// <summary>
        /// Současná zkratka firmy
        /// </summary>
        public string Zkratka
        {
            get { return zkratka; }
            set { zkratka = value; }
        }
        private string odberkid;

        /// <summary>
        /// Současné odběrkid firmy
        /// </summary>
        public string Odberkid
        {
            get { return odberkid; }
            set { odberkid = value; }
        }

        private string kontaktid;

        /// <summary>
        /// Současné kontaktid partnera
        /// </summary>
        public string Kontaktid
        {
            get { return kontaktid; }
            set { kontaktid = value; }
        }
        /// <summary>
        /// True when the message was sent, so the list shows recipients; set by Whoisbymail and
        /// used by CanSave to word its messages.
        /// </summary>
        private bool isOdeslany;

        /// <summary>
        /// Address of the last selected entry; unlike the three keys it is not cleared when the
        /// selection becomes empty.
        /// </summary>
        private string mail;

        public string Mail
        {
            get { return mail; }
        }


        private bool IsOdeslany
        {
            get { return isOdeslany; }
        }

        #endregion
        /// <summary>
        /// Bound as the list box DataSource, so its order matches the list items; the button
        /// handlers and CanSave index seznam with list box indexes and depend on that.
        /// </summary>
        System.Collections.Generic.List<PVWhois> seznam = new List<PVWhois>();
        public WhoisChoice()
        {
            InitializeComponent();


        }

        #region "Static"

        /// <summary>
        /// Vyhledá v Microsoft Outlook s pomocí MailItem emailovou adresu pro exchange týpu domény.
        /// Pokud je odesílatel uživatel Exchange, vrátí jeho SMTP adresu; pokud ji nemá,
        /// vrátí jeho Name bez částí /OU=FIRST ADMINISTRATIVE GROUP a /CN=RECIPIENTS.
        /// Pro jiné typy odesílatele vrátí SenderEmailAddress, bez ID odesílatele SenderName.
        /// </summary>
        /// <param name="omail"></param>
        /// <returns></returns>
        public static string TranslateSenderEmailtoSMTP(Outlook.MailItem omail)
        {
            // Reads the sender entry ID as a binary property and converts it to a string; if the
            // read throws, the empty catch leaves the ID empty and the method falls back to
            // SenderName.
            PropertyAccessor oPA = omail.PropertyAccessor;
            string PR_SENDER_EMAIL_ENTRYID = "";
            try
            {
                PR_SENDER_EMAIL_ENTRYID = oPA.BinaryToString(oPA.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x0C190102"));
            }
            catch { }

            if (!string.IsNullOrEmpty(PR_SENDER_EMAIL_ENTRYID))
            {
                Outlook.AddressEntry ae = omail.Application.Session.GetAddressEntryFromID(PR_SENDER_EMAIL_ENTRYID);
                // Only an Exchange user entry is resolved further; every other entry type returns
                // SenderEmailAddress as Outlook holds it.
                switch (ae.AddressEntryUserType)
                {
                    case Outlook.OlAddressEntryUserType.olExchangeUserAddressEntry:
                        Outlook.ExchangeUser exu = ae.GetExchangeUser();
                        if (string.IsNullOrEmpty(exu.PrimarySmtpAddress))
                        {
                            // Without a primary SMTP address the two fixed parts are cut out of
                            // Name, so "X/OU=FIRST ADMINISTRATIVE GROUP/CN=RECIPIENTS/CN=Y"
                            // becomes "X/CN=Y"; Replace is case-sensitive, so differently cased
                            // parts stay.
                            return exu.Name.Replace("/OU=FIRST ADMINISTRATIVE GROUP", "").Replace("/CN=RECIPIENTS", "");
                        }
                        else return exu.PrimarySmtpAddress;

                    default:
                        return omail.SenderEmailAddress;
                }
            }
            else return omail.SenderName;
        }
        /// <summary>
        /// Vytáhne příjemce nebo odesílatele z Outluku pokud jsou interní měni se na jeho mailovou adresu
        /// </summary>
        /// <param name="ae"></param>
        /// <returns></returns>
        public static string TranslatetoSMTP(Outlook.AddressEntry ae)
        {

            // The result may hold one or many addresses. Exchange users and the default case
            // append no ';', while the contact and Exchange list branches end each address with
            // ';'.
            System.Text.StringBuilder translated = new StringBuilder(1000);
            switch (ae.AddressEntryUserType)
            {
                case Outlook.OlAddressEntryUserType.olExchangeUserAddressEntry:
                case Outlook.OlAddressEntryUserType.olExchangeAgentAddressEntry:
                case Outlook.OlAddressEntryUserType.olExchangeOrganizationAddressEntry:
                case Outlook.OlAddressEntryUserType.olExchangeRemoteUserAddressEntry:
                    Outlook.ExchangeUser exu = ae.GetExchangeUser();
                    translated.Append(exu.PrimarySmtpAddress);
                    break;
                // Each member is translated by a recursive call, so nested distribution lists end
                // up flattened into one string.
                case Outlook.OlAddressEntryUserType.olOutlookDistributionListAddressEntry:
                    Outlook.AddressEntries aes = ae.Members;
                    foreach (Outlook.AddressEntry item in aes)
                    {
                        translated.Append(TranslatetoSMTP(item));
                    }
                    break;
                // Only the non-empty addresses of the three are kept, so a contact with Email1
                // "a@x" and Email3 "c@x" gives "a@x;c@x;".
                case Outlook.OlAddressEntryUserType.olOutlookContactAddressEntry:
                    Outlook.ContactItem ci = ae.GetContact();
                    if (!string.IsNullOrEmpty(ci.Email1Address))
                    {
                        translated.Append(ci.Email1Address + ";");
                    }
                    if (!string.IsNullOrEmpty(ci.Email2Address))
                    {
                        translated.Append(ci.Email2Address + ";");
                    }
                    if (!string.IsNullOrEmpty(ci.Email3Address))
                    {
                        translated.Append(ci.Email3Address + ";");
                    }
                    break;
                // Public folders share this branch and are read through
                // GetExchangeDistributionList; each member is resolved to its Exchange user's
                // primary SMTP address.
                case Outlook.OlAddressEntryUserType.olExchangeDistributionListAddressEntry:
                case Outlook.OlAddressEntryUserType.olExchangePublicFolderAddressEntry:
                    Outlook.ExchangeDistributionList edl = ae.GetExchangeDistributionList();
                    Outlook.AddressEntries aese = edl.GetExchangeDistributionListMembers();
                    foreach (Outlook.AddressEntry item1 in aese)
                    {
                        translated.Append(item1.GetExchangeUser().PrimarySmtpAddress + ";");
                    }
                    break;
                default:
                    translated.Append(ae.Address);
                    break;
            }
            return translated.ToString();
        }
        #endregion

        #region "Whois events"


        /// <summary>
        /// Hledej firmu a odběratel podle mailu
        /// </summary>
        /// <param name="omail"></param>
        /// <param name="isOdeslany"></param>
        public void Whoisbymail(Outlook.MailItem omail, bool isOdeslany)
        {
            // Stored before the IsOdeslany getter below reads it; CanSave uses the same value
            // later.
            this.isOdeslany = isOdeslany;

            if (IsOdeslany)
            {
                lblDescription.Text = "Příjemci";
                System.Text.StringBuilder tomailsb = new StringBuilder(2000);
                // Every recipient adds its translated text plus ';', so a contact giving "a@x;"
                // and a user "b@y" yield "a@x;;b@y;". The empty piece is skipped by both the
                // filter and the placeholder pass.
                foreach (Outlook.Recipient item in omail.Recipients)
                {
                    string addressentryusertranslated = "";
                    if (item.Address != null)
                    {
                        addressentryusertranslated = TranslatetoSMTP(item.AddressEntry);
                    }
                    else
                    {
                        // A recipient without Address contributes its display name, which goes
                        // through the same filter as a real address.
                        addressentryusertranslated = item.Name;
                    }
                    tomailsb.Append(addressentryusertranslated + ";");
                }
                Whoisbymail(tomailsb.ToString());

            }
            else
            {
                // A received message has one sender, so the string carries a single entry without
                // a separator.
                Whoisbymail(TranslateSenderEmailtoSMTP(omail));
            }
        }

        /// <summary>
        /// Vysypeme mailove adresy rozdelene stredníkem
        /// </summary>
        /// <param name="field"></param>
        /// <param name="cmails"></param>
        /// <returns></returns>
        public static string CreateFilterforMails(string field, string cmails)
        {
            // Input without any address yields a condition that matches nothing. Empty pieces
            // between separators are skipped, so "a;;b;" produces only two conditions.
            if (cmails == "") return "(1=0)";
            System.Text.StringBuilder cret = new StringBuilder(1000);

            // Each non-empty piece becomes a substring LIKE condition, and the conditions are
            // joined by " or ". For example, "a@x;b" gives two conditions, one searching '%a@x%'
            // and one '%b%'.
            foreach (string m in cmails.Split(';'))
            {
                string mailfield = m;
                if (string.IsNullOrEmpty(mailfield)) continue;
                if (cret.Length > 0)
                {
                    cret.Append(" or ");
                }
                // Quotes are doubled so the value stays inside the SQL literal. '[' and ']' are
                // prefixed with char(2), the escape character each condition declares, so they
                // match literally instead of opening a character class.
                mailfield = mailfield.Replace("'", "''");
                mailfield = mailfield.Replace("[", '\u0002' + "[").Replace("]", '\u0002' + "]");
                cret.Append(field + " like '%" + mailfield + "%'  ESCAPE char(2)");
            }

            // If every piece was empty, as in ";;", the loop added nothing and the no-match
            // condition is returned instead of empty parentheses.
            return cret.Length == 0 ? "(1=0)" : "(" + cret.ToString() + ")";
        }
        private void Whoisbymail(string cmails)
        {

            // Cleared first so a new lookup replaces the previous results instead of adding to
            // them.
            seznam.Clear();
            // Four branches are unioned: 'O' rows from kontakt, 'K' rows from koncodbe, and two
            // 'F' branches from adresa matching cmail or cemailupom. Union also drops exact
            // duplicate rows, and the result is sorted by ckontakt. In the O branch an empty
            // ctitulpred adds nothing; otherwise it is followed by a space.
            string sql = @"
select 'O' as ctyp,kontakt.cmail,
	   kontakt.czkratka,
	   kontakt.codberkid,
	   kontakt.ckontaktid,
	   case 
		  when kontakt.ctitulpred='' then '' else rtrim(kontakt.ctitulpred)+' ' end
		  +rtrim(kontakt.cjmeno)+' '+rtrim(kontakt.cprijmeni)+
		  case 
		  when kontakt.ctitulza ='' then '' else rtrim(kontakt.ctitulza) end
		as ckontakt,
	   koncodbe.cnazev as ckoncnazev,
       adresa.cobchnazev as cfirma        
       from kontakt
   left join koncodbe on koncodbe.czkratka=kontakt.czkratka
	                 and koncodbe.codberkid=kontakt.codberkid
   left join adresa on adresa.czkratka=kontakt.czkratka
   where " + CreateFilterforMails("kontakt.cmail", cmails) + @"
union    
select 'K' as ctyp,koncodbe.cemailupom as cmail,
	   koncodbe.czkratka,
	   koncodbe.codberkid,
	   '' as ckontaktid,
	   '<'+koncodbe.cnazev+'>' as ckontakt,
	   koncodbe.cnazev as ckoncnazev,
       adresa.cobchnazev as cfirma        
       from  koncodbe
       left join adresa on adresa.czkratka=koncodbe.czkratka   
      where " + CreateFilterforMails("koncodbe.cemailupom", cmails) + @"
    union           
select 'F' as ctyp,adresa.cmail,
	   adresa.czkratka,
	   '' as codberkid,
	   '' as ckontaktid,
	   '<'+adresa.cobchnazev+'>' as ckontakt,
	   '' as ckoncnazev,
       adresa.cobchnazev as cfirma        
       from  adresa
   where " + CreateFilterforMails("adresa.cmail", cmails) + @"
union        
select 'F' as ctyp,adresa.cemailupom,
	   adresa.czkratka,
	   '' as codberkid,
	   '' as ckontaktid,
	   '<'+adresa.cobchnazev+'>' as ckontakt,
	   '' as ckoncnazev,
       adresa.cobchnazev as cfirma        
       from  adresa       
        where " + CreateFilterforMails("adresa.cemailupom", cmails) + @"   
        order by ckontakt ";

            DataTable dtl = PVStatic.SqlConnector.GetTablebySQLCommand("result", sql);
            // Every column is read through ToString, so a NULL from the left joins becomes an
            // empty string, never null, which keeps the Trim calls in the handler and in
            // PVWhois.ToString working.
            for (int i = 0; i < dtl.Rows.Count; i++)
            {
                PVWhois w = new PVWhois();
                w.cfirma = dtl.Rows[i]["cfirma"].ToString();
                w.ckoncnazev = dtl.Rows[i]["ckoncnazev"].ToString();
                w.ckontakt = dtl.Rows[i]["ckontakt"].ToString();
                w.ckontaktid = dtl.Rows[i]["ckontaktid"].ToString();
                w.cmail = dtl.Rows[i]["cmail"].ToString();
                w.codberkid = dtl.Rows[i]["codberkid"].ToString();
                w.ctyp = dtl.Rows[i]["ctyp"].ToString();
                w.czkratka = dtl.Rows[i]["czkratka"].ToString();
                seznam.Add(w);

            }

            // The second pass runs the same substring test through the DataTable view, with
            // EscapeLikeValue preparing the value. An address with no matching row gets a
            // placeholder whose ctyp keeps the default "?", appended after the sorted rows.
            foreach (string mail in cmails.Split(';'))
            {
                if (string.IsNullOrEmpty(mail)) continue;
                string sqlmail = EvneliaPomocne.EscapeLikeValue(mail);
                dtl.DefaultView.RowFilter = "cmail like '%" + sqlmail + "%'";
                if (dtl.DefaultView.Count == 0)
                {
                    PVWhois mw = new PVWhois();
                    mw.cmail = mail;
                    mw.cfirma = "??? e-mail není v EvneliaSQL ";
                    mw.ckontakt = mail;
                    seznam.Add(mw);

                }
            }


            // With exactly one entry it is selected at once, which runs
            // listBoxWhois_SelectedIndexChanged and fills the keys. With several entries none is
            // preselected, so the user has to choose. A lone placeholder is deselected again by
            // that handler.
            listBoxWhois.DataSource = seznam;
            if (seznam.Count == 1)
            {
                listBoxWhois.SelectedItem = seznam[0];
            }
            else
                if (seznam.Count > 0)
                {
                    listBoxWhois.SelectedItem = null;
                }
            listBoxWhois.SelectionMode = SelectionMode.MultiExtended;
        }





        #endregion


        private void listBoxWhois_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Cleared first so an empty selection or a placeholder leaves no keys from an earlier
            // entry; the text boxes keep their previous text in those cases.
            zkratka = "";
            odberkid = "";
            kontaktid = "";

            PVWhois wh = listBoxWhois.SelectedItem as PVWhois;
            if (wh != null)
            {
                // Placeholders cannot be chosen: the selection is undone, and that change runs
                // this handler again with no selected item.
                if (wh.ctyp == "?")
                {
                    listBoxWhois.SelectedIndex = -1;
                    return;
                }



                textBoxKontakt.Text = wh.ckontakt.Trim() + (string.IsNullOrEmpty(wh.ckontaktid) ? "" : " [" + wh.ckontaktid.Trim() + "]");
                // With cfirma "Alfa", czkratka "A1", ckoncnazev "Sklad" and codberkid "7" this
                // shows "Alfa [A1]Sklad [7]"; a bracketed part is left out when its key is empty.
                textBoxFirma.Text = wh.cfirma.Trim() + (string.IsNullOrEmpty(wh.czkratka) ? "" : " [" + wh.czkratka.Trim() + "]") +
                    wh.ckoncnazev.Trim() + (string.IsNullOrEmpty(wh.codberkid) ? "" : " [" + wh.codberkid.Trim() + "]");
                textBoxmail.Text = wh.cmail;
                mail = wh.cmail;
                zkratka = wh.czkratka;
                odberkid = wh.codberkid;
                kontaktid = wh.ckontaktid;

            }
        }

        private void buttonAll_Click(object sender, EventArgs e)
        {
            // Selects every item that is not a placeholder; seznam[i] describes the i-th item
            // because seznam is the DataSource.
            for (int i = 0; i < listBoxWhois.Items.Count; i++)
            {
                if (seznam[i].ctyp != "?")
                {
                    listBoxWhois.SelectedIndex = i;
                }
            }
        }

        private void buttonInverze_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listBoxWhois.Items.Count; i++)
            {
                // Selected items are removed whatever their type, while unselected items are added
                // only when they are not placeholders.
                if (listBoxWhois.SelectedItems.Contains(listBoxWhois.Items[i]))
                {
                    listBoxWhois.SelectedItems.Remove(listBoxWhois.Items[i]);
                }
                else
                {
                    if (seznam[i].ctyp != "?")
                    {
                        listBoxWhois.SelectedItems.Add(listBoxWhois.Items[i]);
                    }
                }
            }
        }

        private void buttonNic_Click(object sender, EventArgs e)
        {
            listBoxWhois.SelectedItems.Clear();
        }

        #region "checks"
        public bool CanSave()
        {
            // The checks run in a fixed order, and the first failure shows its message and returns
            // false. This first one needs a document database set on the connector.
            if (string.IsNullOrEmpty(Globals.ThisAddIn.Kelconnector.SqldatabaseDoc))
            {
                MessageBox.Show("U zvolené agendy v EvneliaSQL není založena databáze elektronických příloh.", Globals.ThisAddIn.Kelconnector.NazevAplikace,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (listBoxWhois.SelectedItems.Count == 0)
            {
                // The message wording depends on IsOdeslany, which names the Recipient or the
                // Sender tab.
                MessageBox.Show("Vyberte kontakt v záložce " + (IsOdeslany ? "Příjemce" : "Odesílatel") + ", " +
                    (!IsOdeslany ? "od kterého byla přijata" : "kterému byla poslána") + " pošta.", Globals.ThisAddIn.Kelconnector.NazevAplikace,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (listBoxWhois.SelectedItems.Count > 1)
            {
                MessageBox.Show("Vyberte pouze jeden kontakt!", Globals.ThisAddIn.Kelconnector.NazevAplikace, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (listBoxWhois.SelectedItems.Count == 1)
            {
                // SelectedIndex indexes seznam, which relies on seznam matching the bound list
                // order.
                if (seznam[listBoxWhois.SelectedIndex].ctyp == "?")
                {
                    MessageBox.Show("Vyberte kontakt, který zná EvneliaSQL!", Globals.ThisAddIn.Kelconnector.NazevAplikace,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // Zkratka comes from the selection handler, so a selected row whose czkratka was empty
            // or NULL in the database stops here.
            if (string.IsNullOrEmpty(Zkratka))
            {
                MessageBox.Show("Vyberte firmu v záložce " + (IsOdeslany ? "Příjemce" : "Odesílatel") + ", " +
                    (!IsOdeslany ? "od které byla přijata" : "které byla poslána") + " pošta.", Globals.ThisAddIn.Kelconnector.NazevAplikace,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Without IsBuyOutlookConnector the save is refused with a demo notice.
            if (!Globals.ThisAddIn.Kelconnector.IsBuyOutlookConnector)
            {
                System.Windows.Forms.MessageBox.Show("Demo " + Globals.ThisAddIn.Kelconnector.NazevAplikace + System.Environment.NewLine
                    + "Lituji, pro zvolenou agendu nemáte zakoupenu licenci, zprávu nelze uložit. Kontaktujte prosím firmu Vzorová Firma, s.r.o. (obchod@vendor.example).");
                return false;
            }
            // Every earlier check passes only with exactly one selected item, so reaching this
            // line returns true.
            return listBoxWhois.SelectedItems.Count == 1;
        }
        #endregion




    }
}
