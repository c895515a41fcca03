using Outlook = Microsoft.Office.Interop.Outlook;

namespace GalbeNia
{
    /// <summary>
    /// Uložení částí jednoho e-mailu do Správy dokumentů jako dokumenty vybrané firmy
    /// </summary>
    public partial class FormSaveMailSpravaDokumentu : FormSaveMail
    {
        public FormSaveMailSpravaDokumentu(Outlook.MailItem mail)
        {
            if (!Pripoj(mail))
            {
                return;
            }
            InitializeComponent();
            ZobrazMail();
        }

        /// <summary>
        /// Uloží vybrané části e-mailu jako přílohy adresy firmy
        /// </summary>
        protected internal override bool SaveMail()
        {
            UlozPrilohy(KlicAdresy(), "adresa");
            return true;
        }
    }
}
