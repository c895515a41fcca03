using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalbeNia;
using Microsoft.Office.Interop.Outlook;
using Xunit;

public class WhatSaveTests
{
    public WhatSaveTests()
    {
        Host.Reset();
        // The controls below query through PVStatic.SqlConnector, which is set here instead of by
        // the ribbon.
        Host.Connect();
    }

    private static EvneliaWhatSavefromMail Zobraz(MailItem mail)
    {
        EvneliaWhatSavefromMail co = Host.Ukaz(new EvneliaWhatSavefromMail());
        co.ApplyMail(mail);
        return co;
    }

    [Fact]
    public void TheMailIsShownAndItsChosenPartsAreSavedToTheTempFolder()
    {
        EvneliaWhatSavefromMail co = Zobraz(Host.Mail("Doručená pošta", "Jan <jan@x.example>", "a@y.example,b@y.example", "Předmět", "maly.txt:100", "velky.bin:20000"));
        Assert.Equal("Předmět", Host.Najdi<TextBox>(co, "textBoxSubject").Text);
        // The sender is shown as "Name [address]".
        Assert.Equal("Jan [jan@x.example]", Host.Najdi<TextBox>(co, "textBoxSender").Text);
        Assert.Equal(";a@y.example;b@y.example;", co.ReceiversasSMTP);
        DataGridView grid = Host.Najdi<DataGridView>(co, "dataGridViewAttachments");
        Assert.Equal(new object[] { "maly.txt", 100L, "velky.bin", 20000L },
            grid.Rows.Cast<DataGridViewRow>().SelectMany(r => new[] { r.Cells["ColumnNameAttachment"].Value, r.Cells["ColumnFileSize"].Value }));
        Host.Najdi<Button>(co, "buttonIgnoreSmallAttachments").PerformClick();
        // Indexes are 1-based and ';'-separated. Only the 20000-byte attachment is left, so the
        // result is "2".
        Assert.Equal("2", co.ListAttachmentIndexes());
        List<string> soubory;
        co.SaveMailtoDisc(out soubory);
        // The body is saved first as e-mail.MSG, followed by the chosen attachments.
        Assert.Equal(new[] { "e-mail.MSG", "velky.bin" }, soubory.Select(Path.GetFileName));
        Assert.Equal(Host.Obsah("velky.bin", 20000), File.ReadAllBytes(soubory[1]));
        co.EraseFile(soubory);
        Assert.DoesNotContain(soubory, File.Exists);
    }

    [Fact]
    public void NoAttachmentsAreSavedUntilTheToggleChoosesThemAgain()
    {
        EvneliaWhatSavefromMail co = Zobraz(Host.Mail("Doručená pošta", "jan@x.example", Host.User, "Přílohy", "a.txt:10", "b.txt:10"));
        Button tlacitko = Host.Najdi<Button>(co, "buttonBezPriloh");
        tlacitko.PerformClick();
        Assert.Equal("", co.ListAttachmentIndexes());
        Host.Najdi<CheckBox>(co, "checkBoxBody").Checked = false;
        List<string> soubory;
        co.SaveMailtoDisc(out soubory);
        // With the body unchecked and no attachments chosen, nothing is written.
        Assert.Empty(soubory);
        Assert.Equal("Ukládat přílohy", tlacitko.Text);
        tlacitko.PerformClick();
        // The second click selects every attachment again.
        Assert.Equal("1;2", co.ListAttachmentIndexes());
    }

    [Fact]
    public void TheDataBoxIdComesFromTheZfoAttachment()
    {
        Assert.Equal("", Zobraz(Host.Mail("Doručená pošta", "jan@x.example", Host.User, "Bez ZFO", "a.txt:100")).GetIDzeZFOSouboru());
        // An upper-case .ZFO name is recognized too. The id is the text between the dmID tags.
        Assert.Equal("12ab34", Zobraz(Host.Mail("Doručená pošta", "jan@x.example", Host.User, "ZFO",
            "DZ.ZFO=<p:dmID>12ab34</p:dmID>" + new string('x', 60))).GetIDzeZFOSouboru());
    }

    [Fact]
    public void AttachmnRowsAreWrittenOnlyWithTheParameterOn()
    {
        string soubor = Path.GetTempFileName();
        int klic = 0;
        Assert.True(FenleVik.PVStatic.SqlConnector.AddNewAttachmenttoSql(7, "kontakt", soubor, 1, "attachment", "agendadoc", "gattachment", ref klic));
        Zobraz(Host.Mail("Doručená pošta", "jan@x.example", Host.User, "MN")).SaveToAttachMN(klic);
        Assert.Equal(new object[] { "kontakt", 7, 1, klic }, Host.Sql("select calias, ialiaskey, nporadi, iattachmentkey from attachmn").Single().ItemArray);
        // With the parameter off, no second attachmn row appears.
        Host.Psql("-c", "update agenda.parametry set lhodnota = 0");
        Zobraz(Host.Mail("Doručená pošta", "jan@x.example", Host.User, "MN")).SaveToAttachMN(klic);
        Assert.Single(Host.Sql("select * from attachmn"));
    }

    [Fact]
    public void TheNameKeepsTheDateWithinSeventyCharacters()
    {
        MailItem mail = Host.Mail("Doručená pošta", "jan@x.example", Host.User, new string('a', 60));
        string datum = " [" + mail.ReceivedTime.ToString("dd.MM.yyyy HH:mm") + "]";
        // A 60-character subject is cut to 51 characters, plus 19 for " [dd.MM.yyyy HH:mm]", which
        // makes 70.
        Assert.Equal(new string('a', 51) + datum, EvneliaWhatSavefromMail.GetNazevUDID(mail, false));
        Assert.Equal("krátký" + datum, EvneliaWhatSavefromMail.GetNazevUDID(Host.Mail("Odeslaná pošta", Host.User, "jan@x.example", "krátký"), true));
    }
}
