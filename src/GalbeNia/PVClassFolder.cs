using System;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
namespace GalbeNia
{
    /// <summary>
    /// Třída pro nalezení složky.
    /// </summary>
    public class PVClassFolder
    {
        private Folder folder = null;
        public PVClassFolder(Microsoft.Office.Interop.Outlook.Folder folder)
        {
            this.folder = folder;
        }
        public Microsoft.Office.Interop.Outlook.Folder Folder { get { return folder; } }
        /// <summary>
        /// Vrátí pouze jméno vybrané složky
        /// </summary>
        public string FolderName
        {
            get
            {

                // Keeps only the text after the last backslash, e.g.
                // "\\\\Mailbox\\Inbox\\Projekty" becomes "Projekty". A path without a backslash is
                // returned unchanged.
                string cret = folder.FolderPath;
                while (cret.Contains("\\")) cret = cret.Substring(cret.IndexOf('\\') + 1);

                return cret;
            }
        }

        /// <summary>
        /// Vrátí cestu k vybrané složce
        /// </summary>
        /// <returns>Cesta k vybrané složce</returns>
        public override string ToString()
        {
            return folder.FolderPath;
        }
    }

}
