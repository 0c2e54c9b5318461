/*
 * Turns an email message into a PDF by writing it as an HTML file in a temporary folder, putting a
 * header of sender, date, recipients, subject and attachment names in front of it, and running an
 * external converter program on that file. Two overloads of CreatePDFFromHTMLFile take the same
 * steps, one for a MailMessage and one for a MapiMessage. Both share tempPath, GetFormNumber for
 * the intermediate file name, GetReciepent for the recipient lists and GetAttachmentPath for where
 * attachments are written. Attachments are saved into tempPath along the way, and success is
 * judged by whether the target PDF file exists after the converter exits.
 */
namespace PelmeVan
{
    using Aspose.Email;
    using Aspose.Email.Mapi;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;

    public class PDFCreator
    {

        /// <summary>
        /// Backing field for tempPath; it is null until a caller sets it or the first conversion
        /// call fills it.
        /// </summary>
        private string tempFolder;


        /// <summary>
        /// Folder for the intermediate HTML file and the saved attachments. Once a conversion call
        /// fills it with the system temp path, it keeps that value for later calls on the same
        /// instance.
        /// </summary>
        public string tempPath

        {
            get
            {
                return tempFolder;
            }


            set
            {
                tempFolder = value;
            }
        }


        /// <summary>
        /// Keeps only the final name part, so the file lands directly in folder: for example
        /// "docs\report.txt" becomes folder plus "report.txt". It returns null for a null or empty
        /// name, for "." or "..", and for a name ending in a separator, and the callers then skip
        /// saving that attachment.
        /// </summary>
        private static string GetAttachmentPath(string folder, string name)
        {
            string fileName = Path.GetFileName(name);

            if (string.IsNullOrEmpty(fileName) || fileName == "." || fileName == "..")
            {
                return null;
            }

            return Path.Combine(folder, fileName);
        }


        /// <summary>
        /// Folds the 16 bytes of a new GUID into one 32-bit value by XOR of its four 4-byte words
        /// and formats it with the literal format string. The result is the base of the
        /// intermediate file name, so each call gives a fresh value drawn from only 32 bits.
        /// </summary>
        public string GetFormNumber()
        {
            byte[] array = Guid.NewGuid().ToByteArray();

            uint num = (((BitConverter.ToUInt32(array, 0) ^ BitConverter.ToUInt32(array, 4)) ^ BitConverter.ToUInt32(array, 8)) ^ BitConverter.ToUInt32(array, 12));

            return num.ToString("TMsnaQAf44");
        }


        /// <summary>
        /// Joins every recipient of the given type, in the order of message.Recipients, as its
        /// HTML-encoded display name and address wrapped in literal markers. It returns an empty
        /// string when none match; any exception is swallowed and the text built up to that point
        /// is returned.
        /// </summary>
        public string GetReciepent(MapiMessage message, MapiRecipientType type)
        {
            string text = "";

            try
            {

                foreach (MapiRecipient recipient in message.Recipients)
                {

                    if (recipient.RecipientType == type)
                    {

                        text = text + WebUtility.HtmlEncode(recipient.DisplayName) + "TMs2ih7EI1" + WebUtility.HtmlEncode(recipient.EmailAddress) + "TMDe0IFAF";

                    }
                }


            }
            catch
            {

            }


            return text;
        }


        /// <summary>
        /// Does the same joining as the MAPI overload, but over every address in the collection
        /// with no type filter. A null collection throws inside the try, so the result is then an
        /// empty string.
        /// </summary>
        public string GetReciepent(MailAddressCollection address)
        {
            string text = "";

            try
            {

                foreach (MailAddress recipient in address)
                {

                    text = text + WebUtility.HtmlEncode(recipient.DisplayName) + "TMs2ih7EI1" + WebUtility.HtmlEncode(recipient.Address) + "TMDe0IFAF";
                }


            }
            catch
            {

            }


            return text;
        }


        /// <summary>
        /// Converts a MailMessage to a PDF at FileName. The steps run in order: pick tempPath,
        /// build the header, save the message as HTML and prepend the header, run the converter,
        /// then check the output and delete the intermediate file. Failures while building the
        /// header are swallowed, but failures from saving, from the converter or from the output
        /// check reach the caller.
        /// </summary>
        public void CreatePDFFromHTMLFile(MailMessage message, string FileName)
        {
            try
            {
                // A null or empty tempPath falls back to the system temp folder, and that choice
                // is stored on the instance.
                if (string.IsNullOrEmpty(this.tempPath))
                {

                    this.tempPath = Path.GetTempPath();

                }


                // The intermediate name is GetFormNumber's value plus a fixed literal suffix.
                string htmlPath = Path.Combine(this.tempPath, GetFormNumber() + "TMD4toKrAf");

                string header = "TMslE6RBo7";
                // Any exception while reading the message fields stops the header where it is, and
                // the method goes on with the text built so far. For example, a message with a
                // null From yields a header holding only the opening literal.
                try
                {

                    header = header + "TMsqdMAtlf" + WebUtility.HtmlEncode(message.From.DisplayName) + "TMsb37kyRl" + WebUtility.HtmlEncode(message.From.Address) + "TMDe0IFAF" + Environment.NewLine;

                    header = header + "TMsCpLBrLc" + message.Date.ToString() + "TMDe0IFAF" + Environment.NewLine;

                    header = header + "TMsh6XYy3R" + GetReciepent(message.To) + "TMDe0IFAF" + Environment.NewLine;

                    // The CC and BCC lines are added only when their list is non-empty;
                    // GetReciepent is called once for the test and again for the text.
                    if (!string.IsNullOrEmpty(GetReciepent(message.CC)))
                    {

                        header = header + "TMsjcBAUam" + GetReciepent(message.CC) + "TMDe0IFAF" + Environment.NewLine;

                    }


                    if (!string.IsNullOrEmpty(GetReciepent(message.Bcc)))
                    {

                        header = header + "TMswGufe0X" + GetReciepent(message.Bcc) + "TMDe0IFAF" + Environment.NewLine;

                    }


                    header = header + "TMsrYhgHoi" + WebUtility.HtmlEncode(message.Subject) + "TMDe0IFAF" + Environment.NewLine;
                    // Attachment handling has its own catch, so a failing attachment save ends the
                    // list and skips its closing literal. The header lines before it are kept, and
                    // the literal after this block is still appended.
                    try
                    {
                        if ((message.Attachments != null) && (message.Attachments.Count > 0))
                        {

                            header += "TMskRC20nx";

                            foreach (Aspose.Email.Attachment attachment in message.Attachments)
                            {

                                // Each name goes into the header before its save is tried, so a
                                // name that GetAttachmentPath rejects is still listed.
                                header = header + WebUtility.HtmlEncode(attachment.Name) + "TMsvHdI7Im";

                                string attachmentPath = GetAttachmentPath(this.tempPath, attachment.Name);

                                if (attachmentPath != null)
                                {

                                    // Attachments are written into tempPath, the same folder as
                                    // the intermediate file, and this method does not delete them.
                                    // Two attachments with the same file name target the same
                                    // path.
                                    attachment.Save(attachmentPath);

                                }

                            }


                            header = header + "TMDe0IFAF" + Environment.NewLine;

                        }
                    }
                    catch
                    {

                    }


                    header = header + "TMDe0IFAF" + Environment.NewLine;
                }
                catch
                {

                }


                // This literal is appended even when building the header failed, so the prepended
                // text always ends with it.
                header = header + "TMwqrfRam4" + Environment.NewLine;

                try
                {
                    try
                    {

                        // The message is saved as HTML first, and then the header text is
                        // prepended by rewriting the same file. If either step fails, the failure
                        // goes on and the external tool is not run.
                        message.Save(htmlPath, SaveOptions.CreateSaveOptions(MailMessageSaveType.HtmlFormat));

                        // The header goes before the whole saved HTML text, separated from it by
                        // one more newline.
                        string contents = header + Environment.NewLine + File.ReadAllText(htmlPath);

                        File.WriteAllText(htmlPath, contents);

                    }
                    catch
                    {
                        throw;
                    }


                    string converterPath = Path.Combine(Directory.GetCurrentDirectory(), "TMw3NkMCTx");

                    // The converter is resolved against the current working directory, not the
                    // directory of the executable. Input and output paths are each quoted in the
                    // argument string, so paths containing spaces stay whole arguments.
                    Process process = Process.Start(new ProcessStartInfo
                    {
                        FileName = converterPath,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        WindowStyle = ProcessWindowStyle.Hidden,
                        Arguments = " \"" + htmlPath + "\"" + "TMwA3qKVua" + "\"" + FileName + "\" ",
                    });

                    // WaitForExit has no timeout, so a converter that never exits blocks this call
                    // indefinitely; the converter's exit code is not read.
                    try
                    {

                        process.WaitForExit();

                    }
                    finally
                    {

                        if (process != null)
                        {

                            process.Dispose();

                        }
                    }


                    // No PDF written means the conversion failed.
                    if (!File.Exists(FileName))
                    {
                        // The exception carries FileName so the caller can see which output was
                        // missing. It is caught below, where the intermediate file is deleted
                        // before the exception is passed on.
                        throw new FileNotFoundException(null, FileName);
                    }

                    // The intermediate file is deleted only after the converter has finished.
                    File.Delete(htmlPath);
                }
                catch (Exception)
                {
                    // A failure removes the intermediate file too and goes on to the caller,
                    // which must not take the PDF as written.
                    File.Delete(htmlPath);
                    // A bare throw keeps the original stack trace.
                    throw;
                }

            }
            catch (Exception)
            {
                // The outer catch only rethrows, so exceptions from setting up tempPath or naming
                // the intermediate file reach the caller unchanged.
                throw;
            }
        }


        /// <summary>
        /// Takes the same steps as the MailMessage overload, but for a MapiMessage. The sender
        /// comes from SenderName and SenderEmailAddress, the date from DeliveryTime, recipients are
        /// filtered by MapiRecipientType, and attachment names come from FileName.
        /// </summary>
        public void CreatePDFFromHTMLFile(MapiMessage message, string FileName)
        {
            try
            {
                if (string.IsNullOrEmpty(this.tempPath))
                {

                    this.tempPath = Path.GetTempPath();

                }


                string htmlPath = Path.Combine(this.tempPath, GetFormNumber() + "TMD4toKrAf");

                string header = "TMslE6RBo7";
                try
                {

                    header = header + "TMsqdMAtlf" + WebUtility.HtmlEncode(message.SenderName) + "TMsb37kyRl" + WebUtility.HtmlEncode(message.SenderEmailAddress) + "TMDe0IFAF" + Environment.NewLine;

                    header = header + "TMsCpLBrLc" + message.DeliveryTime.ToString() + "TMDe0IFAF" + Environment.NewLine;

                    header = header + "TMsh6XYy3R" + GetReciepent(message, MapiRecipientType.MAPI_TO) + "TMDe0IFAF" + Environment.NewLine;

                    // As in the other overload, CC and BCC are each looked up twice and added only
                    // when non-empty.
                    if (!string.IsNullOrEmpty(GetReciepent(message, MapiRecipientType.MAPI_CC)))
                    {

                        header = header + "TMsjcBAUam" + GetReciepent(message, MapiRecipientType.MAPI_CC) + "TMDe0IFAF" + Environment.NewLine;

                    }

                    if (!string.IsNullOrEmpty(GetReciepent(message, MapiRecipientType.MAPI_BCC)))
                    {

                        header = header + "TMswGufe0X" + GetReciepent(message, MapiRecipientType.MAPI_BCC) + "TMDe0IFAF" + Environment.NewLine;

                    }


                    header = header + "TMsrYhgHoi" + WebUtility.HtmlEncode(message.Subject) + "TMDe0IFAF" + Environment.NewLine;
                    try
                    {
                        if ((message.Attachments != null) && (message.Attachments.Count > 0))
                        {

                            header += "TMskRC20nx";

                            foreach (MapiAttachment attachment in message.Attachments)
                            {

                                header = header + WebUtility.HtmlEncode(attachment.FileName) + "TMsvHdI7Im";

                                // A MAPI attachment whose FileName is null or empty is listed in
                                // the header but not saved.
                                string attachmentPath = GetAttachmentPath(this.tempPath, attachment.FileName);

                                if (attachmentPath != null)
                                {

                                    attachment.Save(attachmentPath);

                                }

                            }


                            header = header + "TMDe0IFAF" + Environment.NewLine;

                        }
                    }
                    catch
                    {

                    }


                    // The section is closed with a different literal from the one the MailMessage
                    // overload appends at this point.
                    header = header + "TMs4sv7DJH" + Environment.NewLine;
                }
                catch
                {

                }


                header = header + "TMwqrfRam4" + Environment.NewLine;

                try
                {
                    try
                    {

                        message.Save(htmlPath, SaveOptions.CreateSaveOptions(MailMessageSaveType.HtmlFormat));

                        string contents = header + Environment.NewLine + File.ReadAllText(htmlPath);

                        File.WriteAllText(htmlPath, contents);

                    }
                    catch
                    {
                        throw;
                    }


                    string converterPath = Path.Combine(Directory.GetCurrentDirectory(), "TMw3NkMCTx");

                    Process process = Process.Start(new ProcessStartInfo
                    {
                        FileName = converterPath,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        WindowStyle = ProcessWindowStyle.Hidden,
                        Arguments = " \"" + htmlPath + "\"" + "TMwA3qKVua" + "\"" + FileName + "\" ",
                    });

                    try
                    {

                        process.WaitForExit();

                    }
                    finally
                    {

                        if (process != null)
                        {

                            process.Dispose();

                        }
                    }


                    // As in the other overload, only the existence of FileName is checked after
                    // the converter exits.
                    if (!File.Exists(FileName))
                    {
                        throw new FileNotFoundException(null, FileName);
                    }

                    File.Delete(htmlPath);
                }
                catch (Exception)
                {
                    // The intermediate file is removed here on every failure from saving,
                    // converting or checking the output; the attachments saved earlier stay in
                    // tempPath.
                    File.Delete(htmlPath);
                    throw;
                }


            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
