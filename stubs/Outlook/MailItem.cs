// Stand-in for Outlook's MailItem with its Recipients, Attachments and PropertyAccessor
// (Microsoft.Office.Interop.Outlook): one mail is one .eml file, read with MimeKit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using MimeKit;
using MimeKit.Text;

namespace Microsoft.Office.Interop.Outlook
{
    public class MailItem
    {
        private readonly MimeMessage message;
        private string file;
        private Attachments attachments;

        public MailItem(Application application, string path)
        {
            Application = application;
            file = path;
            message = MimeMessage.Load(path);
            MailboxAddress from = message.From.Mailboxes.FirstOrDefault();
            Sender = from == null ? null : Smtp(from);
        }

        public Application Application { get; }

        public string Subject { get { return message.Subject ?? ""; } }

        /// <summary>At first an SMTP entry for From (null without one).</summary>
        public AddressEntry Sender { get; set; }

        public string SenderName { get { return Sender == null ? "" : Sender.Name; } }

        public string SenderEmailAddress { get { return Sender == null ? "" : Sender.Address; } }

        /// <summary>
        /// ReceivedTime here is the Date header, the same as SentOn; in Outlook it is the time the
        /// mail was delivered.
        /// </summary>
        public DateTime ReceivedTime { get { return message.Date.LocalDateTime; } }

        public DateTime SentOn { get { return message.Date.LocalDateTime; } }

        /// <summary>To, then Cc.</summary>
        public Recipients Recipients
        {
            // Bcc recipients are left out, while Outlook lists them on mail that has them.
            get { return new Recipients(message.To.Mailboxes.Concat(message.Cc.Mailboxes).Select(m => new Recipient(Smtp(m)))); }
        }

        /// <summary>The parts marked as attachments, and inline parts that are not text.</summary>
        public Attachments Attachments
        {
            get { return attachments ?? (attachments = new Attachments(message.BodyParts.Where(e => e.IsAttachment || !(e is TextPart)).Select(e => new Attachment(e)))); }
        }

        public PropertyAccessor PropertyAccessor { get { return new PropertyAccessor(this); } }

        /// <summary>olTXT writes the text body, olHTML the HTML body, any other type the MIME source.</summary>
        public void SaveAs(string Path, object Type)
        {
            OlSaveAsType type = Type == null || Type is Missing ? OlSaveAsType.olMSG : (OlSaveAsType)Convert.ToInt32(Type);
            string text = message.TextBody, html = message.HtmlBody;
            if (type == OlSaveAsType.olTXT)
            {
                File.WriteAllText(Path, text ?? "", Encoding.UTF8);
            }
            else if (type == OlSaveAsType.olHTML)
            {
                File.WriteAllText(Path, html ?? new TextToHtml().Convert(text ?? ""), Encoding.UTF8);
            }
            else
            {
                // Every other type, including olMSG, olRTF, olDoc and a missing Type, just copies
                // the .eml file; Outlook writes each type in its own format.
                File.Copy(file, Path, true);
            }
        }

        /// <summary>Moves the file into the folder's directory; this item follows it.</summary>
        public object Move(MAPIFolder DestFldr)
        {
            string name = Path.GetFileNameWithoutExtension(file), target = Path.Combine(DestFldr.Dir, name + ".eml");
            for (int i = 2; File.Exists(target) && target != file; i++)
            {
                target = Path.Combine(DestFldr.Dir, name + " (" + i + ").eml");
            }
            if (target != file)
            {
                File.Move(file, target);
                file = target;
            }
            return this;
        }

        private static AddressEntry Smtp(MailboxAddress mailbox)
        {
            return new AddressEntry { Name = string.IsNullOrEmpty(mailbox.Name) ? mailbox.Address : mailbox.Name, Address = mailbox.Address };
        }
    }

    public class PropertyAccessor
    {
        private const string SenderEntryId = "http://schemas.microsoft.com/mapi/proptag/0x0C190102";
        private readonly MailItem mail;

        internal PropertyAccessor(MailItem mail)
        {
            this.mail = mail;
        }

        /// <summary>Only PR_SENDER_EMAIL_ENTRYID: the sender's entry ID bytes.</summary>
        public object GetProperty(string SchemaName)
        {
            if (string.Equals(SchemaName, SenderEntryId, StringComparison.OrdinalIgnoreCase) && mail.Sender != null)
            {
                return mail.Sender.EntryId();
            }
            // Any other property throws here, whereas Outlook reads any MAPI property the item
            // has.
            throw new COMException("The property \"" + SchemaName + "\" is unknown or cannot be found.");
        }

        public string BinaryToString(object Value)
        {
            return AddressEntry.Hex((byte[])Value);
        }
    }

    public class Recipients : OutlookCollection<Recipient>
    {
        internal Recipients(IEnumerable<Recipient> recipients) : base(recipients)
        {
        }
    }

    public class Recipient
    {
        public Recipient(AddressEntry addressEntry)
        {
            AddressEntry = addressEntry;
        }

        public string Name { get { return AddressEntry.Name; } }

        public string Address { get { return AddressEntry.Address; } }

        public AddressEntry AddressEntry { get; }
    }

    public class Attachments : OutlookCollection<Attachment>
    {
        internal Attachments(IEnumerable<Attachment> attachments) : base(attachments)
        {
        }
    }

    public class Attachment
    {
        private readonly MimeEntity entity;
        private byte[] content;

        internal Attachment(MimeEntity entity)
        {
            this.entity = entity;
        }

        public string FileName { get { return entity.ContentDisposition?.FileName ?? entity.ContentType.Name ?? "attachment"; } }

        public int Size { get { return Content().Length; } }

        public void SaveAsFile(string Path)
        {
            File.WriteAllBytes(Path, Content());
        }

        private byte[] Content()
        {
            if (content == null)
            {
                MemoryStream stream = new MemoryStream();
                (entity as MimePart)?.Content?.DecodeTo(stream);
                (entity as MessagePart)?.Message?.WriteTo(stream);
                content = stream.ToArray();
            }
            return content;
        }
    }
}
