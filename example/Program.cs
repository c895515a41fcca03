// Example host: does Outlook's part for the add-in and no more. It opens the Outlook stand-in on a
// mailbox folder, shows the mailbox's first folder in an explorer and MAIL of that folder in an
// inspector, loads the add-in through the VSTO stand-in, raises the ribbon's Load and presses CMD.
// Usage: Example.exe MAILBOX udalost|posta|dokumenty|agenda|zpracuj [MAIL]
using System;
using System.IO;
using System.Runtime.Remoting;
using System.Windows.Forms;
using GalbeNia;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;

internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        Microsoft.Office.Interop.Outlook.Application outlook = new Microsoft.Office.Interop.Outlook.Application(args[0]);
        Folder slozka = (Folder)outlook.Session.Folders[1].Folders[1];
        Explorer explorer = outlook.Explorers.Add(slozka, null);
        if (args.Length > 2)
        {
            outlook.Inspectors.Add(new MailItem(outlook, Path.Combine(args[0], slozka.Name, args[2])));
        }
        new ThisAddIn(new Microsoft.Office.Tools.Outlook.Factory(), null).Load(outlook);
        EvneliaRibbonOutlookMailRead2010 ribbon = Globals.Ribbons.RibbonOut;
        ribbon.PerformLoad();
        switch (args[1])
        {
            case "udalost":
                ribbon.buttonSavetoUdalost.PerformClick();
                break;
            case "posta":
                ribbon.buttonSaveToEvidencepošty.PerformClick();
                break;
            case "dokumenty":
                ribbon.buttonSavetoSpravaDokumentu.PerformClick();
                break;
            case "agenda":
                ribbon.buttonAgenda.PerformClick();
                System.Windows.Forms.Application.Run(SkupinaAgenda(ribbon));
                break;
            case "zpracuj":
                OfficeCommandBars bars = (OfficeCommandBars)((OfficeProxy)RemotingServices.GetRealProxy(explorer.CommandBars)).Target;
                bars.ActiveMenuBar.FindControl(null, null, "EvneliaSQL.Zpracuj", null, true).Execute();
                break;
        }
    }

    /// <summary>
    /// Outlook's drawing of the ribbon group "EvneliaSQL agenda": the label, and the drop-down while it is visible
    /// </summary>
    private static Form SkupinaAgenda(EvneliaRibbonOutlookMailRead2010 ribbon)
    {
        Form form = new Form { Text = ribbon.groupSet.Label, Width = 420, Height = 130 };
        Label label = new Label { Text = ribbon.labelAgenda.Label, Visible = ribbon.labelAgenda.Visible, Left = 10, Top = 50, AutoSize = true };
        ComboBox dropDown = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = ribbon.dropDownAgenda.Visible, Left = 10, Top = 15, Width = 380 };
        foreach (RibbonDropDownItem item in ribbon.dropDownAgenda.Items)
        {
            dropDown.Items.Add(item.Label);
        }
        dropDown.SelectedIndex = ribbon.dropDownAgenda.Items.IndexOf(ribbon.dropDownAgenda.SelectedItem);
        dropDown.SelectionChangeCommitted += delegate
        {
            ribbon.dropDownAgenda.SelectedItem = ribbon.dropDownAgenda.Items[dropDown.SelectedIndex];
            ribbon.dropDownAgenda.PerformSelectionChanged();
            ribbon.PerformLoad();
            label.Text = "Agenda: " + ribbon.labelAgenda.Label;
            label.Visible = true;
        };
        form.Controls.Add(dropDown);
        form.Controls.Add(label);
        return form;
    }
}
