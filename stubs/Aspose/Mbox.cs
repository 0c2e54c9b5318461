// Stand-in for the licensed e-mail library's mbox writer (namespace Aspose.Email.Storage.Mbox): writes
// a real mboxrd file. Each message gets a "From <sender> <asctime UTC>" line, its MIME text (written by
// MimeKit with LF line ends) with every line matching ^>*From  given one more ">", and a blank line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace Aspose.Email.Storage.Mbox
{
    public class MboxrdStorageWriter : IDisposable
    {
        readonly FileStream file;

        // The writer creates and owns the file at path; leaveOpen only matters for stream-based writers.
        public MboxrdStorageWriter(string path, bool leaveOpen)
        {
            file = File.Create(path);
        }

        public void WriteMessage(MailMessage message)
        {
            var m = message.Mime;
            var d = (m.Date == default ? DateTimeOffset.UtcNow : m.Date).UtcDateTime;
            var from = m.From.Mailboxes.FirstOrDefault()?.Address ?? "MAILER-DAEMON";
            var head = string.Format(CultureInfo.InvariantCulture, "From {0} {1:ddd MMM} {2,2} {1:HH:mm:ss yyyy}\n", from.Replace(" ", ""), d, d.Day);
            var o = new MemoryStream();
            var fo = FormatOptions.Default.Clone();
            fo.NewLineFormat = NewLineFormat.Unix;
            m.WriteTo(fo, o);
            var b = o.ToArray();
            var w = new MemoryStream();
            w.Write(Encoding.ASCII.GetBytes(head), 0, head.Length);
            for (int start = 0; start < b.Length;)
            {
                int end = Array.IndexOf(b, (byte)'\n', start);
                end = end < 0 ? b.Length : end + 1;
                int i = start;
                while (i < end && b[i] == '>') i++;
                if (end - i >= 5 && Encoding.ASCII.GetString(b, i, 5) == "From ") w.WriteByte((byte)'>');
                w.Write(b, start, end - start);
                start = end;
            }
            if (b.Length > 0 && b[b.Length - 1] != '\n') w.WriteByte((byte)'\n');
            w.WriteByte((byte)'\n');
            w.WriteTo(file);
            file.Flush();
        }

        public void Dispose() => file.Dispose();
    }
}
