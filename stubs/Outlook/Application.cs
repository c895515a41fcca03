// Stand-in for Outlook's Application, NameSpace, Explorers/Explorer and Inspectors/Inspector
// (Microsoft.Office.Interop.Outlook). The mailbox is a directory on disk: its name is the store's
// name and the mailbox user's SMTP address.
using System;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
    public class Application
    {
        public Application(string mailboxPath)
        {
            Session = new NameSpace(this, Path.GetFullPath(mailboxPath).TrimEnd('/', '\\'));
        }

        public NameSpace Session { get; }

        public Explorers Explorers { get; } = new Explorers();

        public Inspectors Inspectors { get; } = new Inspectors();

        public NameSpace GetNamespace(string Type)
        {
            // The Type argument is ignored here; Outlook supports only "MAPI".
            return Session;
        }

        public Explorer ActiveExplorer()
        {
            // The most recently added explorer stands in for the active one. With no explorer the
            // result is null, as in Outlook.
            return Explorers.Count == 0 ? null : Explorers[Explorers.Count];
        }

        public Inspector ActiveInspector()
        {
            return Inspectors.Count == 0 ? null : Inspectors[Inspectors.Count];
        }
    }

    public class NameSpace
    {
        private readonly Folder root;

        internal NameSpace(Application application, string directory)
        {
            string store = Path.GetFileName(directory);
            root = new Folder(application, directory, "\\\\" + store);
            CurrentUser = new Recipient(new AddressEntry { Name = store, Address = store });
        }

        /// <summary>The store's root folder, the only one.</summary>
        public Folders Folders { get { return new Folders(new[] { root }); } }

        public Recipient CurrentUser { get; }

        /// <summary>Rebuilds the entry from its ID (see AddressEntry.ID).</summary>
        public AddressEntry GetAddressEntryFromID(string ID)
        {
            return AddressEntry.FromEntryId(ID);
        }
    }

    public class Explorers : OutlookCollection<Explorer>
    {
        internal Explorers() : base(new Explorer[0])
        {
        }

        public Explorer Add(object Folder, object DisplayMode)
        {
            Explorer explorer = new Explorer { CurrentFolder = Folder as MAPIFolder };
            list.Add(explorer);
            return explorer;
        }
    }

    public class Explorer
    {
        private readonly OfficeCommandBars commandBars = new OfficeCommandBars();

        public MAPIFolder CurrentFolder { get; set; }

        /// <summary>Office's command bars, late bound: cast it to the add-in's own interface views.</summary>
        public object CommandBars { get { return commandBars.Proxy; } }
    }

    public class Inspectors : OutlookCollection<Inspector>
    {
        internal Inspectors() : base(new Inspector[0])
        {
        }

        public Inspector Add(object Item)
        {
            Inspector inspector = new Inspector(Item);
            list.Add(inspector);
            return inspector;
        }
    }

    public class Inspector
    {
        internal Inspector(object item)
        {
            CurrentItem = item;
        }

        public object CurrentItem { get; }
    }
}
