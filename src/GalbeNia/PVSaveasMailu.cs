using Microsoft.Office.Interop.Outlook;
namespace GalbeNia
{
    /// <summary>
    /// Třída pro volbu typu uložení mailu (save as) s popisem.
    /// </summary>
    public class PVSaveasMailu
    {
        private OlSaveAsType saveasmail;
        private string popis;
        /// <summary>
        /// popis is the text shown to the user through ToString; saveasmail selects the format.
        /// </summary>
        public PVSaveasMailu(string popis, OlSaveAsType saveasmail)
        {
            this.popis = popis;
            SaveasMail = saveasmail;

        }
        public Microsoft.Office.Interop.Outlook.OlSaveAsType SaveasMail { get { return saveasmail; } set { saveasmail = value; } }


        /// <summary>
        /// Vrátí popis typu uložení
        /// </summary>
        /// <returns>Popis typu uložení</returns>
        public override string ToString()
        {
            return popis;
        }

        /// <summary>
        /// Vrátí koncovou extenzi k aktuálně zvolenému saveasMail
        /// aby bylo známo o jaký typ souboru se jedná.
        /// </summary>
        public string Extension
        {
            get
            {
                // Returns the extension without a dot. Save-as types not listed here give an empty
                // string.
                switch (SaveasMail)
                {
                    case OlSaveAsType.olHTML:
                        return "HTM";

                    case OlSaveAsType.olMSG:
                        return "MSG";

                    case OlSaveAsType.olRTF:
                        return "RTF";

                    case OlSaveAsType.olDoc:
                        return "DOC";

                    case OlSaveAsType.olTXT:
                        return "TXT";

                    default:
                        return "";

                }
            }
        }
    }

}
