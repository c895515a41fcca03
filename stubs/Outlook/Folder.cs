// Stand-in for Outlook's folders (Microsoft.Office.Interop.Outlook MAPIFolder, Folder, Folders,
// Items): each folder is a directory, its sub-directories are its folders, its *.eml files its mails.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    public class MAPIFolder
    {
        private readonly Application application;

        internal MAPIFolder(Application application, string directory, string folderPath)
        {
            this.application = application;
            Dir = directory;
            FolderPath = folderPath;
        }

        internal string Dir { get; }

        public string Name { get { return Path.GetFileName(Dir); } }

        /// <summary>Outlook-shaped: \\store\folder\subfolder.</summary>
        public string FolderPath { get; }

        public OlItemType DefaultItemType { get { return OlItemType.olMailItem; } }

        public Folders Folders
        {
            get { return new Folders(Sorted(Directory.GetDirectories(Dir)).Select(d => new Folder(application, d, FolderPath + "\\" + Path.GetFileName(d)))); }
        }

        /// <summary>The folder's mails, read afresh, in file name order.</summary>
        public Items Items
        {
            get { return new Items(Sorted(Directory.GetFiles(Dir, "*.eml")).Select(f => new MailItem(application, f))); }
        }

        private static IEnumerable<string> Sorted(string[] paths)
        {
            return paths.OrderBy(p => Path.GetFileName(p), StringComparer.Ordinal);
        }
    }

    public class Folder : MAPIFolder
    {
        internal Folder(Application application, string directory, string folderPath) : base(application, directory, folderPath)
        {
        }
    }

    public class Folders : OutlookCollection<Folder>
    {
        internal Folders(IEnumerable<Folder> folders) : base(folders)
        {
        }

        /// <summary>By 1-based position or by name (null when there is no such folder).</summary>
        public new Folder this[object Index]
        {
            get { return Index is string ? list.Find(f => f.Name == (string)Index) : base[Index]; }
        }
    }

    public class Items : OutlookCollection<MailItem>
    {
        internal Items(IEnumerable<MailItem> items) : base(items)
        {
        }
    }
}
