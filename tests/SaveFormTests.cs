using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalbeNia;
using Microsoft.Office.Interop.Outlook;
using Xunit;

/// <summary>
/// Every test starts from Reset, so the tables hold only the example rows.
/// </summary>
public class SaveFormTests
{
    private const string Novak = "Jan Novák <jan.novak@novak-stavby.example>";
    private readonly EvneliaRibbonOutlookMailRead2010 ribbon = Host.Ribbon;

    public SaveFormTests()
    {
        Host.Reset();
    }

    /// <summary>Stored attachments of the record: file name and content, in order.</summary>
    private static string[] Prilohy(string calias, object ialiaskey)
    {
        // Each stored attachment comes back as "name=content", with the content decoded as UTF-8,
        // in nporadi order.
        return Host.Sql("select a.cnazev, g.gdata from agendadoc.attachment a join agendadoc.gattachment g on g.iattachmentkey = a.iattachmentkey " +
            "where a.calias = '" + calias + "' and a.ialiaskey = " + ialiaskey + " order by a.nporadi")
            .Select(r => r["cnazev"] + "=" + System.Text.Encoding.UTF8.GetString((byte[])r["gdata"])).ToArray();
    }

    private static string Obsah(string nazev, int delka)
    {
        // This gives the same form as a Prilohy entry: Obsah("ab", 3) is "ab=aba".
        return nazev + "=" + System.Text.Encoding.UTF8.GetString(Host.Obsah(nazev, delka));
    }

    [Fact]
    public void UdalostSavesTheMailOfTheKnownContactWithItsParts()
    {
        MailItem mail = Host.Mail("Doručená pošta", Novak, Host.User, "Nabídka", "nabidka.pdf:300", "vykres.dwg:20000");
        // The ribbon buttons act on the mail open in an inspector.
        Host.Outlook.Inspectors.Add(mail);
        string nazev = null, zkratka = null;
        bool ulozeno = false;
        Host.Dialog<FormSaveUdalost>(ribbon.buttonSavetoUdalost.PerformClick, form =>
        {
            nazev = Host.Najdi<TextBox>(form, "evneliaTextBoxNazev").Text;
            zkratka = Host.Najdi<WhoisChoice>(form, "whoisChoice").Zkratka;
            Host.Najdi<ComboBox>(form, "evneliaComboBoxTypUdalosti").SelectedValue = "ODESL";
            ulozeno = form.SaveMail();
        });
        Assert.Equal(EvneliaWhatSavefromMail.GetNazevUDID(mail, false), nazev);
        Assert.Equal("NOVAK", zkratka);
        Assert.True(ulozeno);
        DataRow r = Host.Sql("select * from cis_udalosti").Single();
        // The mail's sender matches contact K001 of firm NOVAK, and the record links to adresa row
        // 1.
        Assert.Equal(new object[] { "ODESL", "NOVAK", "01", "K001", nazev, "adresa", 1 },
            new[] { r["ccis_udalostitypid"], r["czkratka"], r["codberkid"], r["ckontaktid"], r["cnazevudid"], r["calias"], r["ialiaskey"] });
        string msg = Path.GetTempFileName();
        mail.SaveAs(msg, OlSaveAsType.olMSG);
        // The stored body must equal byte for byte what SaveAs writes as MSG. It comes first,
        // followed by the attachments in mail order.
        Assert.Equal(new[] { "e-mail.MSG=" + File.ReadAllText(msg),
            Obsah("nabidka.pdf", 300), Obsah("vykres.dwg", 20000) }, Prilohy("cis_udalosti", r["icis_udalostikey"]));
        // One attachmn row is written per stored file: the body and two attachments.
        Assert.Equal(3, Host.Sql("select * from attachmn").Length);
    }

    [Fact]
    public void UdalostWithoutEventTypeWritesNothing()
    {
        FormSaveUdalost form = new FormSaveUdalost(Host.Mail("Doručená pošta", Novak, Host.User, "Bez typu", "a.txt:10"));
        Assert.Equal(new[] { "Vyberte typ události a zadejte název!" }, Host.Zpravy(() => Assert.False(form.SaveMail())));
        Assert.Empty(Host.Sql("select * from cis_udalosti"));
        Assert.Empty(Host.Sql("select * from agendadoc.attachment"));
    }

    [Fact]
    public void TheLicenceStopsASaveFromTheButton()
    {
        FormSaveUdalost form = new FormSaveUdalost(Host.Mail("Doručená pošta", Novak, Host.User, "Demo"));
        form.Show();
        Host.Najdi<ComboBox>(form, "evneliaComboBoxTypUdalosti").SelectedValue = "ODESL";
        // Only the save through the button is stopped here. The form stays open and nothing is
        // written.
        Assert.StartsWith("Demo EvneliaSQL", Host.Zpravy(Host.Najdi<Button>(form, "buttonUlozit").PerformClick).Single());
        Assert.False(form.IsDisposed);
        Assert.Empty(Host.Sql("select * from cis_udalosti"));
    }

    [Fact]
    public void PostaSavesTheReceivedMailWithTheDataBoxId()
    {
        Host.Outlook.Inspectors.Add(Host.Mail("Doručená pošta", Novak, Host.User, "Datová zpráva",
            "zprava.zfo=<q:Message><p:dmID>8812345</p:dmID>" + new string(' ', 50) + "</q:Message>"));
        Host.Dialog<FormSaveMailPosta>(ribbon.buttonSaveToEvidencepošty.PerformClick, form => Assert.True(form.SaveMail()));
        DataRow r = Host.Sql("select * from posta").Single();
        // For a received mail, lodeslana is 0 and cdmid is read from the .zfo attachment.
        Assert.Equal(new object[] { 0, "8812345", "jan.novak@novak-stavby.example", "NOVAK", "K001", 1 },
            new[] { r["lodeslana"], r["cdmid"], r["cmail"], r["czkratka"], r["ckontaktid"], r["iuzivatelid"] });
        Assert.Equal(new[] { "e-mail.MSG", "zprava.zfo" }, Prilohy("posta", r["ipostakey"]).Select(p => p.Split('=')[0]));
    }

    [Fact]
    public void PostaOfASentMailHoldsTheRecipients()
    {
        FormSaveMailPosta form = new FormSaveMailPosta(Host.Mail("Odeslaná pošta", Host.User, "jan.novak@novak-stavby.example,petr@kral.example", "Odpověď"));
        Host.Najdi<ListBox>(form, "listBoxWhois").SelectedIndex = 0;
        Assert.True(form.SaveMail());
        DataRow r = Host.Sql("select * from posta").Single();
        // A sent mail stores all recipients between ';' separators with a ';' at each end. Without
        // a .zfo its cdmid is empty.
        Assert.Equal(new object[] { 1, ";jan.novak@novak-stavby.example;petr@kral.example;", "" }, new[] { r["lodeslana"], r["cmail"], r["cdmid"] });
    }

    [Fact]
    public void SpravaDokumentuStoresTheChosenPartsUnderTheFirm()
    {
        Host.Outlook.Inspectors.Add(Host.Mail("Doručená pošta", Novak, Host.User, "Výkresy", "a.pdf:50", "b.dwg:70"));
        Host.Dialog<FormSaveMailSpravaDokumentu>(ribbon.buttonSavetoSpravaDokumentu.PerformClick, form =>
        {
            Host.Najdi<ComboBox>(form, "comboBoxTypMailu").SelectedIndex = 4;
            Assert.True(form.SaveMail());
        });
        // With index 4 the body is stored as e-mail.TXT, beginning with a byte-order mark.
        Assert.Equal(new[] { "e-mail.TXT=\ufeffText zprávy Výkresy", Obsah("a.pdf", 50), Obsah("b.dwg", 70) }, Prilohy("adresa", 1));
    }

    [Fact]
    public void SpravaDokumentuWithoutAttachmentsStoresOnlyTheBody()
    {
        FormSaveMailSpravaDokumentu form = new FormSaveMailSpravaDokumentu(Host.Mail("Doručená pošta", Novak, Host.User, "Bez příloh", "a.pdf:50"));
        form.Show();
        // The form is shown so the tab holding buttonBezPriloh can be selected.
        Host.Najdi<TabControl>(form, "tabControl1").SelectedIndex = 1;
        Host.Najdi<Button>(form, "buttonBezPriloh").PerformClick();
        Assert.True(form.SaveMail());
        Assert.Equal(new[] { "e-mail.MSG" }, Prilohy("adresa", 1).Select(p => p.Split('=')[0]));
    }

    [Fact]
    public void WithoutConnectionTheFormClosesWithAMessage()
    {
        System.Environment.SetEnvironmentVariable("KELSQL_CONNECTION", "Host=/nonexistent;Database=evneliasql;Username=nobody");
        FormSaveMailPosta form = null;
        Assert.Equal(new[] { "Nepodařilo se připojit k databázi EvneliaSQL!" },
            Host.Zpravy(() => form = new FormSaveMailPosta(Host.Mail("Doručená pošta", Novak, Host.User, "Nic"))));
        // The failed connection ends in the constructor: the message is shown and the form is
        // disposed.
        Assert.True(form.IsDisposed);
    }
}
