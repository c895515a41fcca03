// Stand-in for Outlook's address book objects (Microsoft.Office.Interop.Outlook AddressEntry,
// AddressEntries, ExchangeUser, ExchangeDistributionList, ContactItem): plain settable objects, so a
// test can build every kind of entry.
using System;
using System.Text;

namespace Microsoft.Office.Interop.Outlook
{
    public class AddressEntry
    {
        /// <summary>An SMTP entry until AddressEntryUserType is set otherwise.</summary>
        public AddressEntry()
        {
            AddressEntryUserType = OlAddressEntryUserType.olSmtpAddressEntry;
        }

        public OlAddressEntryUserType AddressEntryUserType { get; set; }

        public string Name { get; set; }

        public string Address { get; set; }

        /// <summary>The entry ID as hex: kind, type, name, address and primary SMTP address.</summary>
        public string ID { get { return Hex(EntryId()); } }

        public AddressEntries Members { get; set; }

        /// <summary>What GetContact returns (set it for an olOutlookContactAddressEntry).</summary>
        public ContactItem Contact { get; set; }

        public ExchangeUser GetExchangeUser()
        {
            // The result follows the object's class, not AddressEntryUserType, so a plain
            // AddressEntry with an Exchange user type still gives null; Outlook decides by the
            // entry itself.
            return this as ExchangeUser;
        }

        public ContactItem GetContact()
        {
            return Contact;
        }

        public ExchangeDistributionList GetExchangeDistributionList()
        {
            return this as ExchangeDistributionList;
        }

        internal byte[] EntryId()
        {
            ExchangeUser user = this as ExchangeUser;
            string kind = user != null ? "U" : this is ExchangeDistributionList ? "L" : "E";
            return Encoding.UTF8.GetBytes(string.Join("\0", kind, (int)AddressEntryUserType, Name, Address, user?.PrimarySmtpAddress));
        }

        internal static AddressEntry FromEntryId(string id)
        {
            byte[] bytes = new byte[id.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(id.Substring(2 * i, 2), 16);
            }
            string[] f = Encoding.UTF8.GetString(bytes).Split('\0');
            AddressEntry entry = f[0] == "U" ? new ExchangeUser { PrimarySmtpAddress = f[4] } : f[0] == "L" ? new ExchangeDistributionList() : new AddressEntry();
            entry.AddressEntryUserType = (OlAddressEntryUserType)int.Parse(f[1]);
            entry.Name = f[2];
            entry.Address = f[3];
            // Members and Contact are not part of the ID, so the rebuilt entry has neither, unlike
            // the entry Outlook returns.
            return entry;
        }

        internal static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }
    }

    public class AddressEntries : OutlookCollection<AddressEntry>
    {
        public AddressEntries(params AddressEntry[] entries) : base(entries)
        {
        }
    }

    public class ExchangeUser : AddressEntry
    {
        public ExchangeUser()
        {
            AddressEntryUserType = OlAddressEntryUserType.olExchangeUserAddressEntry;
        }

        public string PrimarySmtpAddress { get; set; }
    }

    public class ExchangeDistributionList : AddressEntry
    {
        public ExchangeDistributionList()
        {
            AddressEntryUserType = OlAddressEntryUserType.olExchangeDistributionListAddressEntry;
        }

        /// <summary>The list's Members (each should be an ExchangeUser).</summary>
        public AddressEntries GetExchangeDistributionListMembers()
        {
            return Members ?? new AddressEntries();
        }
    }

    public class ContactItem
    {
        public string Email1Address { get; set; }

        public string Email2Address { get; set; }

        public string Email3Address { get; set; }
    }
}
