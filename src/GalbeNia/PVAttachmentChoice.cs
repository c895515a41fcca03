/*
 * Holds one attachment offered for selection: its name, index and file size, all passed through
 * the constructor, plus an IsChoice flag that can be changed later through its setter.
 */
namespace GalbeNia
{
    public class PVAttachmentChoice
    {
        private string nazevprilohy;
        private int attachmentindex;
        private long filesize;
        public long Filesize
        {
            get { return filesize; }
            set { filesize = value; }
        }
        /// <summary>
        /// The constructor takes no value for this flag, so IsChoice reads true on every new
        /// instance until it is set.
        /// </summary>
        private bool ischoice = true;
        public PVAttachmentChoice(string nazevprilohy, int attachmentindex, long filesize)
        {
            NazevPrilohy = nazevprilohy;
            AttachmentIndex = attachmentindex;
            Filesize = filesize;
        }

        public bool IsChoice
        {
            get { return ischoice; }
            set { ischoice = value; }
        }

        public int AttachmentIndex
        {
            get { return attachmentindex; }
            set { attachmentindex = value; }
        }

        public string NazevPrilohy
        {
            get { return nazevprilohy; }
            set { nazevprilohy = value; }
        }
    }
}
