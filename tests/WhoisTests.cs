using System.Linq;
using System.Windows.Forms;
using GalbeNia;
using Microsoft.Office.Interop.Outlook;
using Xunit;

public class WhoisTests
{
    public WhoisTests()
    {
        Host.Reset();
        Host.Connect();
    }

    private static WhoisChoice Prijemci(string komu)
    {
        WhoisChoice whois = Host.Ukaz(new WhoisChoice());
        whois.Whoisbymail(Host.Mail("Odeslaná pošta", Host.User, komu, "Komu"), true);
        return whois;
    }

    [Fact]
    public void RecipientsAreMatchedInContactsBranchesAndFirmsAndUnknownOnesCannotBeChosen()
    {
        WhoisChoice whois = Prijemci("jan.novak@novak-stavby.example,Brno@Novak-Stavby.example,kral@kral.example,obchod@novak-stavby.example,o'neil*x@jinde.example");
        ListBox list = Host.Najdi<ListBox>(whois, "listBoxWhois");
        PVWhois[] seznam = list.Items.Cast<PVWhois>().ToArray();
        // The mixed-case address is still matched. Only the address missing from the database gets
        // type "?".
        Assert.Equal(new[] { "?", "F", "F", "K", "O" }, seznam.Select(w => w.ctyp).OrderBy(t => t));
        PVWhois neznamy = seznam.Single(w => w.ctyp == "?");
        Assert.Equal("o'neil*x@jinde.example", neznamy.cmail);
        // The placeholder text ends with a space.
        Assert.Equal("??? e-mail není v EvneliaSQL ", neznamy.cfirma);
        Assert.Null(list.SelectedItem);
        list.SelectedItem = seznam.Single(w => w.ctyp == "K");
        // Choosing the contact fills Zkratka and Odberkid but leaves Kontaktid empty.
        Assert.Equal(new[] { "NOVAK", "01", "" }, new[] { whois.Zkratka, whois.Odberkid, whois.Kontaktid });
        whois = Prijemci("jan.novak@novak-stavby.example,o'neil*x@jinde.example");
        list = Host.Najdi<ListBox>(whois, "listBoxWhois");
        neznamy = list.Items.Cast<PVWhois>().Single(w => w.ctyp == "?");
        list.SelectedItem = neznamy;
        // An unknown address cannot stay selected.
        Assert.DoesNotContain(neznamy, list.SelectedItems.Cast<PVWhois>());
    }

    [Fact]
    public void CanSaveChecksInOrderAndEndsAtTheLicence()
    {
        WhoisChoice whois = Prijemci("jan.novak@novak-stavby.example,petr@kral.example");
        ListBox list = Host.Najdi<ListBox>(whois, "listBoxWhois");
        Microsoft.Win32.Registry.SetValue(Host.Klic, "Database", "agenda2");
        Host.Connect();
        // The checks run in this order, and each one that fails shows one message and returns
        // false. Agenda2 has no attachment database.
        Assert.Equal(new[] { "U zvolené agendy v EvneliaSQL není založena databáze elektronických příloh." }, Host.Zpravy(() => Assert.False(whois.CanSave())));
        Microsoft.Win32.Registry.SetValue(Host.Klic, "Database", "agenda");
        Host.Connect();
        Assert.Equal(new[] { "Vyberte kontakt v záložce Příjemce, kterému byla poslána pošta." }, Host.Zpravy(() => Assert.False(whois.CanSave())));
        list.SetSelected(0, true);
        list.SetSelected(1, true);
        Assert.Equal(new[] { "Vyberte pouze jeden kontakt!" }, Host.Zpravy(() => Assert.False(whois.CanSave())));
        list.SetSelected(0, false);
        whois.Zkratka = "";
        Assert.Equal(new[] { "Vyberte firmu v záložce Příjemce, které byla poslána pošta." }, Host.Zpravy(() => Assert.False(whois.CanSave())));
        whois.Zkratka = "KRAL";
        // With every other check passed, the licence message is what remains.
        Assert.StartsWith("Demo EvneliaSQL" + System.Environment.NewLine + "Lituji", Host.Zpravy(() => Assert.False(whois.CanSave())).Single());
    }

    [Fact]
    public void FilterForMailsSkipsEmptyPiecesAndEscapesQuotesAndBrackets()
    {
        // An empty list gives a condition that matches no row.
        Assert.Equal("(1=0)", WhoisChoice.CreateFilterforMails("cmail", ""));
        // Empty pieces are dropped, quotes are doubled, and brackets are escaped with char(2).
        // Each piece matches anywhere in the column, and the pieces are joined with or.
        Assert.Equal("(cmail like '%a@x%'  ESCAPE char(2) or cmail like '%o''n\u0002[1\u0002]@y%'  ESCAPE char(2))",
            WhoisChoice.CreateFilterforMails("cmail", "a@x;;o'n[1]@y;"));
    }

    [Fact]
    public void AddressEntriesTranslateToSmtp()
    {
        AddressEntry kontakt = new AddressEntry
        {
            AddressEntryUserType = OlAddressEntryUserType.olOutlookContactAddressEntry,
            Contact = new ContactItem { Email1Address = "a@x.example", Email2Address = "b@x.example", Email3Address = "c@x.example" }
        };
        AddressEntry seznam = new AddressEntry
        {
            AddressEntryUserType = OlAddressEntryUserType.olOutlookDistributionListAddressEntry,
            Members = new AddressEntries(kontakt, new AddressEntry
            {
                AddressEntryUserType = OlAddressEntryUserType.olOutlookDistributionListAddressEntry,
                Members = new AddressEntries(new AddressEntry { Address = "d@x.example" })
            })
        };
        ExchangeUser uzivatel = new ExchangeUser { AddressEntryUserType = OlAddressEntryUserType.olExchangeRemoteUserAddressEntry, PrimarySmtpAddress = "e@x.example" };
        ExchangeDistributionList exchange = new ExchangeDistributionList
        {
            AddressEntryUserType = OlAddressEntryUserType.olExchangeDistributionListAddressEntry,
            Members = new AddressEntries(uzivatel, new ExchangeUser { PrimarySmtpAddress = "f@x.example" })
        };
        // Distribution lists are expanded recursively, including all three addresses of a contact,
        // with no trailing ';'.
        Assert.Equal("a@x.example;b@x.example;c@x.example;d@x.example", WhoisChoice.TranslatetoSMTP(seznam));
        Assert.Equal("e@x.example", WhoisChoice.TranslatetoSMTP(uzivatel));
        // The members of an Exchange list each end with ';'.
        Assert.Equal("e@x.example;f@x.example;", WhoisChoice.TranslatetoSMTP(exchange));
    }

    [Fact]
    public void SenderTranslatesToSmtp()
    {
        MailItem mail = Host.Mail("Doručená pošta", "Jan <jan@x.example>", Host.User, "Od");
        Assert.Equal("jan@x.example", WhoisChoice.TranslateSenderEmailtoSMTP(mail));
        mail.Sender = new ExchangeUser { Name = "/O=FIRMA/OU=FIRST ADMINISTRATIVE GROUP/CN=RECIPIENTS/CN=JAN", Address = "/O=FIRMA/OU=EXCHANGE/CN=JAN" };
        // This Exchange-style sender gives "/O=FIRMA/CN=JAN", not an SMTP address.
        Assert.Equal("/O=FIRMA/CN=JAN", WhoisChoice.TranslateSenderEmailtoSMTP(mail));
        mail.Sender = null;
        // Without a sender the result is empty.
        Assert.Equal("", WhoisChoice.TranslateSenderEmailtoSMTP(mail));
    }
}
