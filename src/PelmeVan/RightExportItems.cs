using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;

namespace PelmeVan
{
    /// <summary>
    /// Exports the items selected in the main window's list into an Outlook storage file named after
    /// the source store, in a folder named after the selected folder.
    /// </summary>
    public class RightExportItems : Form
    {
        public string tempPath, folderClass, SoftwareAs, SourceOSTPath, SelectedFolder, DestinationStoreName;
        public BrightIdeasSoftware.FastObjectListView objectListView1;
        public List<MapiMessage> tempMessageList;
        public Product pd;
        private readonly TextBox txtDestination = new TextBox { Location = new Point(12, 30), Size = new Size(360, 22), ReadOnly = true };
        private readonly Label lblStatus = new Label { Location = new Point(12, 62), Size = new Size(460, 20) };

        public RightExportItems()
        {
            Button btnNavigate = new Button { Text = "&Navigate...", Location = new Point(382, 28), Size = new Size(90, 26) };
            Button btnExport = new Button { Text = "&Export", Location = new Point(286, 92), Size = new Size(90, 26) };
            Button btnClose = new Button { Text = "&Close", Location = new Point(382, 92), Size = new Size(90, 26), DialogResult = DialogResult.Cancel };
            btnNavigate.Click += btnNavigate_Click;
            btnExport.Click += btnExport_Click;
            Controls.AddRange(new Control[] { new Label { Text = "Destination folder:", Location = new Point(12, 10), AutoSize = true }, txtDestination, btnNavigate, lblStatus, btnExport, btnClose });
            CancelButton = btnClose;
            ClientSize = new Size(484, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            // pd and objectListView1 are read when the form loads, so the caller must assign both
            // before showing the form; if either is null, this throws.
            Load += (sender, e) => Text = pd.pd_title + " - Export " + objectListView1.SelectedItems.Count + " Selected Items";
        }

        private void btnNavigate_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                txtDestination.Text = dialog.SelectedPath;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (txtDestination.Text == "")
            {
                MessageBox.Show("Please select destination !!", pd.pd_title);
                return;
            }
            // tempMessageList must already exist. It is cleared and refilled on each export, so it
            // ends up holding only this export's messages.
            tempMessageList.Clear();
            // Every selected object is cast to clsMessageHeader, so any other type throws
            // InvalidCastException. Messages keep the selection order.
            foreach (clsMessageHeader item in objectListView1.SelectedObjects)
            {
                // All messages are built before the storage file is created. An unreadable
                // attachment therefore aborts the export before any file is written.
                tempMessageList.Add(ToMapiMessage(item));
            }
            // For example, destination "C:\Out" and store "Archive" give "C:\Out\Archive.pst".
            string path = Path.Combine(txtDestination.Text, DestinationStoreName + ".pst");
            // The using block disposes the storage, so the file is closed before the status
            // reports the count.
            using (PersonalStorage pst = PersonalStorage.Create(path, FileFormatVersion.Unicode))
            {
                pst.Store.ChangeDisplayName(DestinationStoreName);
                FolderInfo folder = pst.RootFolder.AddSubFolder(SelectedFolder, folderClass);
                foreach (MapiMessage message in tempMessageList)
                {
                    folder.AddMessage(message);
                }
            }
            lblStatus.Text = tempMessageList.Count + " items exported to " + path;
            MessageBox.Show(lblStatus.Text, pd.pd_title);
        }

        private static MapiMessage ToMapiMessage(clsMessageHeader item)
        {
            MapiMessage message = new MapiMessage { SenderName = item.szFrom, Subject = item.szSubject };
            DateTime date;
            // The date is parsed with the current culture. If it does not parse, both times stay
            // unset.
            if (DateTime.TryParse(item.szDate, out date))
            {
                message.DeliveryTime = message.ClientSubmitTime = date;
            }
            // Each header field is passed whole as both the address and the display name, so "a@x;
            // b@y" becomes one recipient.
            AddRecipient(message, item.szTo, MapiRecipientType.MAPI_TO);
            AddRecipient(message, item.szCc, MapiRecipientType.MAPI_CC);
            AddRecipient(message, item.szBcc, MapiRecipientType.MAPI_BCC);
            // HTML wins over plain text, and a null plain body is stored as empty text.
            if (!string.IsNullOrEmpty(item.htmlbody))
            {
                message.SetBodyContent(item.htmlbody, BodyContentType.Html);
            }
            else
            {
                message.SetBodyContent(item.plainbody ?? "", BodyContentType.PlainText);
            }
            if (item.List_Attachment != null)
            {
                foreach (AttachmentList attachment in item.List_Attachment)
                {
                    // Each attachment is read from its file on disk; a missing file throws and
                    // ends the whole export.
                    message.Attachments.Add(attachment.fileName, File.ReadAllBytes(attachment.filepath));
                }
            }
            // Every exported message is marked as read.
            message.SetMessageFlags(MapiMessageFlags.MSGFLAG_READ);
            return message;
        }

        private static void AddRecipient(MapiMessage message, string address, MapiRecipientType type)
        {
            if (!string.IsNullOrEmpty(address))
            {
                message.Recipients.Add(address, address, type);
            }
        }
    }
}
