/*
 * Tests of the bulk dialog FormEvneliaZpracujFolder, which is opened through the menu control
 * tagged EvneliaSQL.Zpracuj or built directly. xUnit creates a new BulkTests for each test, so
 * every test starts after Host.Reset(). The theory fills a folder with four mails, sets the two
 * attachment boxes and the private backup folder, and runs ZpracujSlozku. It then checks three
 * things: the rows written to cis_udalosti and agendadoc.attachment, which mails were moved, and
 * the report text. The other tests check that the dialog refuses to work when the database, the
 * attachment setting, the source folder or the backup folder is missing.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalbeNia;
using Microsoft.Office.Interop.Outlook;
using Xunit;

public class BulkTests
{
    public BulkTests()
    {
        Host.Reset();
    }

    /// <summary>Presses the menu button "Hromadné zpracování zpráv" and works in the dialog it opens.</summary>
    private static void Zpracuj(Action<FormEvneliaZpracujFolder> obsluha)
    {
        // FindControl takes Type, Id, Tag, Visible and Recursive, so this searches the whole menu
        // tree for the Tag EvneliaSQL.Zpracuj. Host.Dialog runs its Execute and passes the dialog
        // it opens to obsluha.
        Host.Dialog(Host.MenuBar.FindControl(null, null, "EvneliaSQL.Zpracuj", null, true).Execute, obsluha);
    }

    /// <summary>
    /// casti is the number of attachment rows expected for each saved mail. It is 3 with both boxes
    /// clear. It is two fewer when checkBoxSaveAttach is checked, leaving out both files, and one
    /// fewer when checkBoxIgnoreSmallAttach is checked, leaving out maly.txt:100.
    /// </summary>
    [Theory]
    [InlineData(false, false, 3)]
    [InlineData(true, false, 1)]
    [InlineData(false, true, 2)]
    public void BulkSavesTheMailsOfOneKnownFirmAndReportsTheOthers(bool neukladat, bool ignorovat, int casti)
    {
        // A bool formats as True or False, so each case gets its own folders, for example
        // "Hromadné FalseTrue".
        string nazev = "Hromadné " + neukladat + ignorovat;
        Folder slozka = Host.Slozka(nazev), zaloha = Host.Slozka("Zpracované " + neukladat + ignorovat);
        // Two mails come from the novak-stavby domain, one with a display name and one without.
        // The third mail comes from an unknown domain, and the fourth is sent by the user.
        Host.Mail(nazev, "Jan Novák <jan.novak@novak-stavby.example>", Host.User, "První", "maly.txt:100", "velky.bin:20000");
        Host.Mail(nazev, "info@novak-stavby.example", Host.User, "Druhý", "maly.txt:100", "velky.bin:20000");
        Host.Mail(nazev, "nekdo@jinde.example", Host.User, "Cizí");
        Host.Mail(nazev, Host.User, "jan.novak@novak-stavby.example", "Odeslaný");
        Host.Explorer.CurrentFolder = slozka;
        string info = null;
        int zalozka = 0;
        Zpracuj(form =>
        {
            Host.Najdi<CheckBox>(form, "checkBoxSaveAttach").Checked = neukladat;
            Host.Najdi<CheckBox>(form, "checkBoxIgnoreSmallAttach").Checked = ignorovat;
            // The private field folderforBackup is set directly.
            // BulkAsksForTheFolderOfProcessedMails shows that the dialog refuses to process
            // without it.
            typeof(FormEvneliaZpracujFolder).GetField("folderforBackup", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, zaloha);
            form.ZpracujSlozku();
            // The report text and the tab index are read inside the callback, while the dialog is
            // still open.
            info = Host.Najdi<TextBox>(form, "textBoxInformace").Text;
            zalozka = Host.Najdi<TabControl>(form, "tabControl1").SelectedIndex;
        });
        Host.Explorer.CurrentFolder = Host.Slozka("Doručená pošta");
        // Both known senders resolve to the same firm NOVAK, and each gets an EMAIL event.
        Assert.Equal(new object[] { "EMAIL", "EMAIL" }, Host.Sql("select ccis_udalostitypid from cis_udalosti where czkratka = 'NOVAK'").Select(r => r[0]));
        Assert.Equal(new object[] { "adresa", "kontakt" }, Host.Sql("select calias from cis_udalosti where ialiaskey = 1 order by calias").Select(r => r[0]));
        // count(*) is a PostgreSQL bigint and arrives as long. The query returns two ialiaskey
        // groups, each holding casti rows.
        Assert.Equal(new object[] { (long)casti, (long)casti }, Host.Sql("select count(*) from agendadoc.attachment group by ialiaskey").Select(r => r[0]));
        Assert.Equal(new[] { "Druhý", "První" }, zaloha.Items.Cast<MailItem>().Select(m => m.Subject).OrderBy(s => s));
        // The mail from the unknown sender and the sent mail stay in the source folder, and the
        // report names both.
        Assert.Equal(new[] { "Cizí", "Odeslaný" }, slozka.Items.Cast<MailItem>().Select(m => m.Subject).OrderBy(s => s));
        Assert.Contains("Cizí", info);
        Assert.Contains("neznámí odesílatelé nekdo@jinde.example", info);
        Assert.Contains("Odeslaný", info);
        Assert.Contains("je odeslaný e-mail", info);
        // Processing ends on the dialog's second tab.
        Assert.Equal(1, zalozka);
    }

    [Theory]
    [InlineData("databáze", "Nepodařilo se připojit k databázi EvneliaSQL!")]
    [InlineData("přílohy", "Firma nemá zapnuté elektronické přílohy!")]
    [InlineData("složka", "Vyberte složku s přijatými zprávami!")]
    public void BulkDoesNotOpenWithout(string chybi, string zprava)
    {
        if (chybi == "databáze")
        {
            // DefaultConnection reads this variable, so the connection check fails on a socket
            // path that does not exist.
            Environment.SetEnvironmentVariable("KELSQL_CONNECTION", "Host=/nonexistent;Database=evneliasql;Username=nobody");
        }
        if (chybi == "přílohy")
        {
            // PVKelConnector reads this Database value from the registry, which switches the
            // agenda to agenda2.
            Microsoft.Win32.Registry.SetValue(Host.Klic, "Database", "agenda2");
        }
        if (chybi == "složka")
        {
            Host.Explorer.CurrentFolder = null;
        }
        FormEvneliaZpracujFolder form = null;
        // Construction must show exactly the message zprava and nothing else. The form is then
        // found disposed.
        Assert.Equal(new[] { zprava }, Host.Zpravy(() => form = new FormEvneliaZpracujFolder(Host.Outlook)));
        Host.Explorer.CurrentFolder = Host.Slozka("Doručená pošta");
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void BulkAsksForTheFolderOfProcessedMails()
    {
        Zpracuj(form => Assert.Equal(new[] { "Zadejte složku pro uložení zpracovaných zpráv!" },
            Host.Zpravy(Host.Najdi<Button>(form, "buttonZpracuj").PerformClick)));
        // Refusing at the click must leave cis_udalosti empty.
        Assert.Empty(Host.Sql("select * from cis_udalosti"));
    }
}
