using System.Data;
using FenleVik;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace GalbeNia
{
    /// <summary>
    /// Uložení jednoho e-mailu do Evidence pošty
    /// </summary>
    public partial class FormSaveMailPosta : FormSaveMail
    {
        private DataRow dr;

        public FormSaveMailPosta(Outlook.MailItem mail)
        {
            if (!Pripoj(mail))
            {
                return;
            }
            dr = NovyRadek("posta");
            dr["tdatum"] = isOdeslany ? mail.SentOn : mail.ReceivedTime;
            dr["cnazev"] = EvneliaWhatSavefromMail.GetNazevUDID(mail, isOdeslany);
            InitializeComponent();
            ZobrazMail();
        }

        /// <summary>
        /// Zapíše záznam pošty s vybranými částmi e-mailu jako přílohami
        /// </summary>
        protected internal override bool SaveMail()
        {
            ZapisVazby(Controls);
            int ipostakey = PVStatic.SqlConnector.GetKeyForTableName("posta");
            dr["ipostakey"] = ipostakey;
            dr["lodeslana"] = isOdeslany ? 1 : 0;
            dr["cmail"] = isOdeslany ? evneliaWhatSavefromMail.ReceiversasSMTP : whoisChoice.Mail;
            dr["cdmid"] = evneliaWhatSavefromMail.GetIDzeZFOSouboru();
            dr["czkratka"] = whoisChoice.Zkratka;
            dr["codberkid"] = whoisChoice.Odberkid;
            dr["ckontaktid"] = whoisChoice.Kontaktid;
            dr["iuzivatelid"] = PVStatic.SqlConnector.UzivatelID;
            return UlozRadek(dr, ipostakey, @"Nepodařilo se uložit zprávu do Evidence pošty");
        }
    }
}
