/*
 * Exports the entries of a Domino view as Aspose MAPI task or calendar items. Both export methods
 * walk the view by position and read a few named items from each document. They copy $FILE
 * attachments into a per-row folder under tempPath and attach the extracted bytes. The item is
 * then either added to currentFolder when outputFormat is "mbox" or saved as one file per entry in
 * outputFolder. They share form state set elsewhere: database, outputFormat, SoftwareAs, tempPath,
 * currentFolder, progressBar1 and label2. GetAttachmentPath turns each attachment name into a path
 * inside the row folder, or null.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using MarkupConverter;
using MRG.Controls.UI;
using Domino;
using Aspose.Email;
using Aspose.Email.Calendar;

namespace PelmeVan
{
public partial class SaveData : Form
{
           /// <summary>
           /// Builds one MapiTask per view entry from its PrimaryStatusFlag, TaskStartDate and
           /// TaskDueDt items plus any $FILE attachments. The task is added to currentFolder for
           /// "mbox" or saved as a .msg file in outputFolder for "msg". Any other outputFormat
           /// builds nothing and only moves the progress bar. A failed entry is shown in a message
           /// box; only errors raised before the loop reach the caller.
           /// </summary>
           private void ExportTasks(String view_name, String outputFolder)
           {
               try
               {
                    // Without an open database the method returns at once, leaving the progress
                    // bar and label untouched.
                    if (database != null)
                    {
                        Domino.NotesView view = database.GetView(view_name);

                        NotesViewEntryCollection view_ECol = view.AllEntries;

                        // These values live outside the row loop and, apart from
                        // taskOrgMessageBody, are not cleared per row. A document lacking one of
                        // the three items therefore keeps the value read for the previous row.
                        string taskStart_Value = "";
                        string taskDueDate_Value = "";
                        string subject = "";
                        string taskOrgMessageBody = "";
                        string taskMessageBody = "";


                        // When SoftwareAs is anything other than "Trial" the count is capped at
                        // 30; when it is "Trial" every entry is taken. For example, a view of 45
                        // entries gives 30 in the first case and 45 in the second.
                        int totalcountitems = 0;
                        if (SoftwareAs != "Trial")
                        {
                            if (view_ECol.Count > 30)
                                totalcountitems = 30;
                            else
                                totalcountitems = view_ECol.Count;
                        }
                        else
                        {
                            totalcountitems = view_ECol.Count;
                        }
                        
                        // Maximum is set before the loop so that each later Value, which is a
                        // rowCount no larger than totalcountitems, stays in range. From a worker
                        // thread the change goes through Invoke.
                        if (this.progressBar1.InvokeRequired)
                            this.progressBar1.Invoke(new MethodInvoker(delegate { progressBar1.Maximum = totalcountitems; }));
                        else progressBar1.Maximum = totalcountitems;

                        // Positions run from 1 to totalcountitems inclusive, matching the 1-based
                        // numbering GetNthEntry uses.
                        for (int rowCount = 1; rowCount <= totalcountitems; rowCount++)
                        {
                          // Any failure while reading or writing one entry is shown, and the
                          // loop goes on to the next row.
                          try
                                    {

                                        // Reset per row so that one task's list of attachment
                                        // names does not carry into the next.
                                        taskOrgMessageBody = "";

                                        NotesViewEntry viewEntry = view_ECol.GetNthEntry(rowCount);
                                        Domino.NotesDocument document = viewEntry.Document;
                                      // Items comes back as an untyped object, so it is cast to an
                                      // array before each element is read as a NotesItem.
                                      object[] items = (object[])document.Items;
                                    foreach (Domino.NotesItem item in items)
                                    {
                                            // The task's subject is filled from the text of the
                                            // item named PrimaryStatusFlag; the start and due
                                            // dates below are kept as text until parsed.
                                            if (item.Name == "PrimaryStatusFlag")
                                            {
                                                subject = item.Text;
                                            }
                                            if (item.Name == "TaskStartDate")
                                            {
                                                taskMessageBody = item.Text;
                                                taskStart_Value = taskMessageBody;
                                            }
                                            if (item.Name == "TaskDueDt")
                                            {
                                                taskDueDate_Value = item.Text;
                                            }
                                        }

                                      // The compare is exact, so a differently cased value such as
                                      // "MBOX" matches neither branch, and the row only advances
                                      // the progress bar.
                                      if (outputFormat == "mbox")
                                      {
                                            MapiTask task = new MapiTask();
                                            if (task != null)
                                            {
                                                try
                                                {
                                                    task.Subject = subject;
                                                    // An empty date text skips parsing. Text that
                                                    // DateTime.Parse cannot read is swallowed here,
                                                    // leaving the date unset while the task is still
                                                    // written.
                                                    try
                                                    {
                                                        if (taskStart_Value != "")
                                                            task.StartDate = DateTime.Parse(taskStart_Value);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        if (taskDueDate_Value != "")
                                                            task.DueDate = DateTime.Parse(taskDueDate_Value);
                                                    }
                                                    catch
                                                    {
                                                    }


                                                    // Attachments are looked at only when HasEmbedded is
                                                    // true. Each $FILE item's first value is taken as
                                                    // the attachment's name.
                                                    if (document.HasEmbedded)
                                                    {
                                                        object[] items1 = (object[])document.Items;
                                                        foreach (NotesItem item in items1)
                                                        {
                                                            if (item.Name.Equals("$FILE"))
                                                            {
                                                                object[] items2 = (object[])item.Values;
                                                                // Names are gathered one per line, each followed by
                                                                // Environment.NewLine.
                                                                taskOrgMessageBody = taskOrgMessageBody + items2[0].ToString() + Environment.NewLine;

                                                                // The row number is appended to tempPath as plain
                                                                // text, so row 3 gives tempPath followed by "3", and
                                                                // each entry's files go to their own folder.
                                                                // CreateDirectory does nothing when the folder
                                                                // already exists.
                                                                string attachPath = tempPath + rowCount.ToString();
                                                                Directory.CreateDirectory(attachPath);


                                                                // Null means the name could not be placed inside
                                                                // attachPath. That attachment is skipped and the
                                                                // loop moves to the next item.
                                                                string filepath = GetAttachmentPath(attachPath, items2[0].ToString());
                                                                if (filepath == null)
                                                                    continue;
                                                                // An extraction failure is not caught here: it ends
                                                                // this entry through the row catch. A failure while
                                                                // reading or attaching the extracted file drops only
                                                                // that one attachment.
                                                                document.GetAttachment(items2[0].ToString()).ExtractFile(filepath);
                                                                try
                                                                {
                                                                    task.Attachments.Add(filepath, File.ReadAllBytes(filepath));
                                                                }
                                                                catch
                                                                {
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // A failure anywhere in building or adding the item
                                                    // goes on to the entry's catch, which shows it and
                                                    // skips only that item.
                                                    currentFolder.AddMapiMessageItem(task);
                                                }
                                                catch
                                                { throw; }
                                            }
                                        }
                                        else if (outputFormat == "msg")
                                        {
                                            // The file name starts from the subject and is passed
                                            // through RemoveSpecialCharacters before it goes into
                                            // a path.
                                            string fileextllname = subject;
                                            // This fallback assigns the same subject back, so an
                                            // empty subject leaves the name empty and gives a file
                                            // like ".Task_3.msg".
                                            if(fileextllname == "")
                                                fileextllname = subject;

                                            fileextllname = RemoveSpecialCharacters(fileextllname);

                                            // For example, folder C:\out, cleaned subject Plan and
                                            // row 4 give C:\out\Plan.Task_4.msg, and the row
                                            // number keeps repeated subjects apart. A
                                            // 300-character name with a 20-character folder passes
                                            // 250 and is cut to 50 characters: 20+1+50+6+1+4 gives
                                            // 82 characters for row 4. A folder path that is
                                            // itself long can still leave the result above 250.
                                            string filename = outputFolder + "\\" + fileextllname + ".Task_" + rowCount.ToString() + ".msg";

                                            // Past 250 characters the name is cut to at most 50
                                            // characters and rebuilt.
                                            if (filename.Length > 250)
                                                filename = outputFolder + "\\" + fileextllname.Substring(0, Math.Min(50, fileextllname.Length)) + ".Task_" + rowCount.ToString() + ".msg";

                                            MapiTask message = new MapiTask();

                                            if (message != null)
                                            {
                                                try
                                                {
                                                    // Fields and attachments are filled the same way as
                                                    // in the mbox branch; only the last step, writing a
                                                    // file instead of adding to a folder, differs.
                                                    message.Subject = subject;
                                                    try
                                                    {
                                                        if (taskStart_Value != "")
                                                            message.StartDate = DateTime.Parse(taskStart_Value);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        if (taskDueDate_Value != "")
                                                            message.DueDate = DateTime.Parse(taskDueDate_Value);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    if (document.HasEmbedded)
                                                    {
                                                        object[] items3 = (object[])document.Items;
                                                        foreach (NotesItem item in items3)
                                                        {
                                                            if (item.Name.Equals("$FILE"))
                                                            {
                                                                object[] items4 = (object[])item.Values;

                                                                taskOrgMessageBody = taskOrgMessageBody + items4[0].ToString() + Environment.NewLine;

                                                               string attachPath = tempPath + rowCount.ToString();
                                                                Directory.CreateDirectory(attachPath);


                                                                string filepath = GetAttachmentPath(attachPath, items4[0].ToString());
                                                                if (filepath == null)
                                                                    continue;
                                                                document.GetAttachment(items4[0].ToString()).ExtractFile(filepath);
                                                                try
                                                                {
                                                                    message.Attachments.Add(filepath, File.ReadAllBytes(filepath));
                                                                }
                                                                catch
                                                                {
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // Each entry becomes its own .msg file at filename.
                                                    // If Save throws, the rethrow below sends the error
                                                    // to the row catch, and the progress step for that
                                                    // row is skipped.
                                                    message.Save(filename, TaskSaveFormat.Msg);
                                                }
                                                catch
                                                {
                                                    throw;
                                                }
                                            }
                                      }

                                        // The bar shows the 1-based row just finished. label2 is
                                        // changed only on the branch that needs no Invoke, so from
                                        // a worker thread the label keeps its old text.
                                        if (this.progressBar1.InvokeRequired)
                                            this.progressBar1.Invoke(new MethodInvoker(delegate { progressBar1.Value = rowCount; }));
                                        else
                                        {
                                            progressBar1.Value = rowCount;

                                            // The label joins the row number and the subject, for
                                            // example "Exporting 4 of Plan".
                                            label2.Text = "Exporting " + rowCount.ToString() + " of " + subject;

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Control.Invoke runs the delegate directly on the UI
                                        // thread. From a worker it waits until the message box is
                                        // closed, so the export pauses on each error before moving
                                        // to the next row.
                                        this.progressBar1.Invoke(new MethodInvoker(delegate { MessageBox.Show(ex.Message); }));
                                    }
                        }
                    }
                }
                catch (Exception)
                {
                    // Errors raised before the row loop, such as from GetView or AllEntries, reach
                    // the caller unchanged.
                    throw;
                }
        }


        /// <summary>
        /// Walks the view like ExportTasks but builds one MapiCalendar per entry, reading its
        /// values through GetItemValue and replaceNull. "mbox" adds the item to currentFolder;
        /// "msg" or "ics" saves one file per entry in outputFolder. Other formats only move the
        /// progress bar. The same 30-entry cap and per-row error handling apply.
        /// </summary>
        private void ExportCalendar(String view_name, String outputFolder)
        {
            try
            {
                if (database != null)
                {
                    Domino.NotesView view = database.GetView(view_name);

                    NotesViewEntryCollection view_ECol = view.AllEntries;

                    // Except attachmentNames, these are reassigned from the document on every row,
                    // so no value carries over from a previous entry.
                    string calendarStart_Value = "";
                    string calendarEnd_Value = "";
                    string subject = "";
                    string location = "";
                    string attachmentNames = "";
                    string body = "";

                    // Same cap as in ExportTasks: at most 30 entries unless SoftwareAs is "Trial",
                    // in which case every entry is taken.
                    int totalcountitems = 0;
                    if (SoftwareAs != "Trial")
                    {
                        if (view_ECol.Count > 30)
                            totalcountitems = 30;
                        else
                            totalcountitems = view_ECol.Count;
                    }
                    else
                    {
                        totalcountitems = view_ECol.Count;
                    }

                    if (this.progressBar1.InvokeRequired)
                        this.progressBar1.Invoke(new MethodInvoker(delegate { progressBar1.Maximum = totalcountitems; }));
                    else progressBar1.Maximum = totalcountitems;

                    for (int rowCount = 1; rowCount <= totalcountitems; rowCount++)
                    {
                        try
                        {
                            // Cleared per row so that one entry's attachment names do not carry
                            // into the next.
                            attachmentNames = "";

                            NotesViewEntry viewEntry = view_ECol.GetNthEntry(rowCount);
                            Domino.NotesDocument document = viewEntry.Document;

                            // The body comes from the Owner item, the location from LastModified
                            // and the subject from PrimaryStatusFlag. Start and end come from
                            // TaskStartDate and TaskDueDt. Each value passes through replaceNull
                            // before use.
                            body = replaceNull(document.GetItemValue("Owner"));
                            replaceNull(document.GetItemValue("Subject"));
                            location = replaceNull(document.GetItemValue("LastModified"));
                            subject = replaceNull(document.GetItemValue("PrimaryStatusFlag"));
                            calendarStart_Value = replaceNull(document.GetItemValue("TaskStartDate"));
                            calendarEnd_Value = replaceNull(document.GetItemValue("TaskDueDt"));
                            replaceNull(document.GetItemValue("AuthorName"));
                            replaceNull(document.GetItemValue("ReplyRequiredBy"));

                            // Of the two branches, only this one copies body into the calendar
                            // item.
                            if (outputFormat == "mbox")
                            {
                                MapiCalendar calendar = new MapiCalendar();
                                try
                                {
                                    calendar.Subject = subject;
                                    calendar.Location = location;
                                    calendar.Body = body;
                                    // An empty start or end text skips parsing. Unreadable text is
                                    // swallowed, leaving that date unset while the item is still
                                    // added.
                                    try
                                    {
                                        if (calendarStart_Value != "")
                                            calendar.StartDate = DateTime.Parse(calendarStart_Value);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        if (calendarEnd_Value != "")
                                            calendar.EndDate = DateTime.Parse(calendarEnd_Value);
                                    }
                                    catch
                                    {
                                    }

                                    // Attachments are handled as in ExportTasks: each $FILE item
                                    // is extracted into the row's own folder under tempPath, then
                                    // its bytes are attached.
                                    if (document.HasEmbedded)
                                    {
                                        object[] items1 = (object[])document.Items;
                                        foreach (NotesItem item in items1)
                                        {
                                            if (item.Name.Equals("$FILE"))
                                            {
                                                object[] items2 = (object[])item.Values;
                                                attachmentNames = attachmentNames + items2[0].ToString() + Environment.NewLine;

                                                // Row 3 gives tempPath followed by "3" as the folder
                                                // for that entry's extracted files.
                                                string attachPath = tempPath + rowCount.ToString();
                                                Directory.CreateDirectory(attachPath);


                                                string filepath = GetAttachmentPath(attachPath, items2[0].ToString());
                                                if (filepath == null)
                                                    continue;
                                                document.GetAttachment(items2[0].ToString()).ExtractFile(filepath);
                                                try
                                                {
                                                    calendar.Attachments.Add(filepath, File.ReadAllBytes(filepath));
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }

                                    // If building or adding the item fails, the bare rethrow hands
                                    // the error to the row catch, which shows it and moves on.
                                    currentFolder.AddMapiMessageItem(calendar);
                                }
                                catch
                                { throw; }
                            }
                            else if (outputFormat == "msg" || outputFormat == "ics")
                            {
                                // "msg" and "ics" share this branch. outputFormat becomes the file
                                // extension and also picks the save format at the end.
                                string fileextllname = subject;
                                if (fileextllname == "")
                                    fileextllname = subject;

                                fileextllname = RemoveSpecialCharacters(fileextllname);

                                // For example, folder C:\out, subject Plan, row 2 and format ics
                                // give C:\out\Plan.Task_2.ics. Past 250 characters the name part
                                // is cut to its first 50 characters and the path rebuilt.
                                string filename = outputFolder + "\\" + fileextllname + ".Task_" + rowCount.ToString() + "." + outputFormat;

                                if (filename.Length > 250)
                                    filename = outputFolder + "\\" + fileextllname.Substring(0, Math.Min(50, fileextllname.Length)) + ".Task_" + rowCount.ToString() + "." + outputFormat;

                                MapiCalendar message = new MapiCalendar();

                                try
                                {
                                    message.Subject = subject;
                                    message.Location = location;
                                    try
                                    {
                                        if (calendarStart_Value != "")
                                            message.StartDate = DateTime.Parse(calendarStart_Value);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        if (calendarEnd_Value != "")
                                            message.EndDate = DateTime.Parse(calendarEnd_Value);
                                    }
                                    catch
                                    {
                                    }

                                    if (document.HasEmbedded)
                                    {
                                        object[] items3 = (object[])document.Items;
                                        foreach (NotesItem item in items3)
                                        {
                                            if (item.Name.Equals("$FILE"))
                                            {
                                                object[] items4 = (object[])item.Values;

                                                attachmentNames = attachmentNames + items4[0].ToString() + Environment.NewLine;

                                                string attachPath = tempPath + rowCount.ToString();
                                                Directory.CreateDirectory(attachPath);


                                                // A null path skips only this attachment; extraction
                                                // errors end the entry through the row catch.
                                                string filepath = GetAttachmentPath(attachPath, items4[0].ToString());
                                                if (filepath == null)
                                                    continue;
                                                document.GetAttachment(items4[0].ToString()).ExtractFile(filepath);
                                                try
                                                {
                                                    message.Attachments.Add(filepath, File.ReadAllBytes(filepath));
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }

                                    // Only "msg" or "ics" reach this branch, so anything other
                                    // than "ics" is saved as Msg.
                                    if (outputFormat == "ics")
                                        message.Save(filename, AppointmentSaveFormat.Ics);
                                    else
                                        message.Save(filename, AppointmentSaveFormat.Msg);
                                }
                                catch
                                {
                                    throw;
                                }
                            }

                            // Here the label shows only the row number; as in ExportTasks, it is
                            // updated only when no Invoke is needed.
                            if (this.progressBar1.InvokeRequired)
                                this.progressBar1.Invoke(new MethodInvoker(delegate { progressBar1.Value = rowCount; }));
                            else
                            {
                                progressBar1.Value = rowCount;

                                label2.Text = "Exporting " + rowCount.ToString();

                            }
                        }
                        catch (Exception ex)
                        {
                            // The message box pauses a worker-thread export until closed; the loop
                            // then continues with the next row.
                            this.progressBar1.Invoke(new MethodInvoker(delegate { MessageBox.Show(ex.Message); }));
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Errors raised before the row loop, such as from GetView or AllEntries, reach the
                // caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Returns attachPath joined with the attachment's bare file name, or null when that name
        /// is empty, "." or "..", or when the resolved path falls outside attachPath. Both export
        /// methods skip an attachment whose path comes back null.
        /// </summary>
        private static string GetAttachmentPath(string attachPath, string attachmentName)
        {
            // Path.GetFileName drops any directory parts, so "docs\report.pdf" gives "report.pdf"
            // and the result names a file directly in attachPath.
            string fileName = Path.GetFileName(attachmentName);
            // These names would point at the folder itself or its parent rather than at a file.
            if (string.IsNullOrEmpty(fileName) || fileName == "." || fileName == "..")
                return null;
            string filepath = attachPath + "\\" + fileName;
            // The base ends in exactly one separator, so a sibling such as C:\tmp\30 does not pass
            // the prefix test for C:\tmp\3.
            string baseFull = Path.GetFullPath(attachPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // For example, attachPath C:\tmp\3 and name report.pdf give C:\tmp\3\report.pdf. Its
            // full path starts with C:\tmp\3\, so it is returned; the compare ignores case.
            if (!Path.GetFullPath(filepath).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
                return null;
            return filepath;
        }
    }
}
