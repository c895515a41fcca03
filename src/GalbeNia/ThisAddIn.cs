/*
 * Wires the add-in into Outlook. At startup it puts an EvneliaSQL popup with one button into the
 * active explorer's menu bar, and the button opens FormEvneliaZpracujFolder as a modal dialog.
 * InternalStartup hooks ThisAddIn_Startup to Startup, and the designer's FinishInitialization
 * calls it before OnStartup, so the handler is attached in time. InitConnector builds the Kel and
 * SQL connectors for the Windows user name and stores a PVAplikace in PVStatic. IsOdeslanyMail
 * tells whether the mailbox user sent a mail, and CreateRibbonObjects supplies the mail-read
 * ribbon.
 */
using System;
using FenleVik;
using PVConnectorLib;
using PVUtils;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace GalbeNia
{
    public partial class ThisAddIn
    {
        /// <summary>
        /// Startup looks for a popup with this tag and deletes it before adding a new one, so a
        /// leftover menu is not doubled. The button's tag is this value plus ".Zpracuj".
        /// </summary>
        private const string menuTag = "EvneliaSQL";

        /// <summary>
        /// Drží tlačítko menu, aby jeho událost Click zůstala napojená
        /// </summary>
        private Office.CommandBarButton buttonZpracuj;

        internal PVKelConnector Kelconnector;

        internal PVDBSQLConnector Sqlconnector;

        /// <summary>
        /// Do hlavního menu průzkumníka přidá menu EvneliaSQL; staré menu se stejným Tagem nejdříve smaže
        /// </summary>
        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            Office.CommandBar menuBar = ((Office.CommandBars)Application.ActiveExplorer().CommandBars).ActiveMenuBar;
            Office.CommandBarPopup menu = (Office.CommandBarPopup)menuBar.FindControl(Office.MsoControlType.msoControlPopup, missing, menuTag, missing, missing);
            if (menu != null)
            {
                menu.Delete(true);
            }
            menu = (Office.CommandBarPopup)menuBar.Controls.Add(Office.MsoControlType.msoControlPopup, missing, missing, missing, true);
            menu.Caption = "EvneliaSQL";
            menu.Tag = menuTag;
            // Before is 1, so the button is the popup's first item.
            buttonZpracuj = (Office.CommandBarButton)menu.Controls.Add(Office.MsoControlType.msoControlButton, missing, missing, 1, true);
            buttonZpracuj.Caption = "Hromadné zpracování zpráv";
            buttonZpracuj.Tag = menuTag + ".Zpracuj";
            buttonZpracuj.Click += new Office._CommandBarButtonEvents_ClickEventHandler(buttonZpracuj_Click);
            menu.Visible = true;
        }

        private void buttonZpracuj_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            FormEvneliaZpracujFolder form = new FormEvneliaZpracujFolder(Application);
            // The form is shown only if it is not already disposed when its constructor returns. A
            // form closed after ShowDialog is not disposed by WinForms, so it is disposed here.
            if (!form.IsDisposed)
            {
                form.ShowDialog();
                form.Dispose();
            }
        }

        /// <summary>
        /// Vytvoří připojení k EvneliaSQL podle nastavení uživatele
        /// </summary>
        internal void InitConnector()
        {
            Kelconnector = new PVKelConnector(TaskUserName());
            Sqlconnector = new PVDBSQLConnector();
            Sqlconnector.Connect(Kelconnector.ConnectionString, Kelconnector.Sqldatabase, TaskUserName());
            PVStatic.Aplikace = new PVAplikace(Sqlconnector);
        }

        /// <summary>
        /// Přihlašovací jméno uživatele
        /// </summary>
        internal string TaskUserName()
        {
            return Environment.UserName;
        }

        /// <summary>
        /// Zprávu odeslal sám uživatel schránky
        /// </summary>
        internal bool IsOdeslanyMail(Outlook.MailItem mail)
        {
            return string.Equals(WhoisChoice.TranslateSenderEmailtoSMTP(mail), Application.Session.CurrentUser.Address, StringComparison.OrdinalIgnoreCase);
        }

        protected override Microsoft.Office.Tools.Ribbon.IRibbonExtension[] CreateRibbonObjects()
        {
            return new Microsoft.Office.Tools.Ribbon.IRibbonExtension[] { new EvneliaRibbonOutlookMailRead2010() };
        }

        #region VSTO generated code

        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
        }

        #endregion
    }
}
