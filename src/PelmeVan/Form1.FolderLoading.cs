/*
 * Loads the entries of a selected Domino view into the form's list while a background worker runs.
 * The outlook bar picks the folder view and header text. The worker toggles the loading controls
 * around ProcessFolder, which chooses a loader by matching text in the folder name. The two
 * loaders shown here read each view entry by its 1-based position and extract Body attachments
 * into a numbered subfolder under tempFolderPath. They build a clsMessageHeader per entry and add
 * it to both messageHeaders and objectListView, sending control updates from the worker thread
 * through Invoke on the owning control.
 */
using System.Windows.Forms;

namespace PelmeVan
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Maps the clicked button's position in the bar to a view name and header text; the two
		/// match except index 5, which shows "Journal Entry". IndexOf gives -1 for a button not in
		/// the collection, which falls to the default and shows Mail, the same as index 0.
		/// </summary>
		private void OutlookBar_ButtonClick(object sender, OutlookStyleControls.OutlookBar.ButtonClickEventArgs e)
		{
			int index = outlookBar.Buttons.IndexOf(e.SelectedButton);
			switch (index)
			{
			case 0:
				ShowFolderView("Mail");
				headerLabel.Text = "Mail";
				break;
			case 1:
				ShowFolderView("Contacts");
				headerLabel.Text = "Contacts";
				break;
			case 2:
				ShowFolderView("Task");
				headerLabel.Text = "Task";
				break;
			case 3:
				ShowFolderView("Calendar");
				headerLabel.Text = "Calendar";
				break;
			case 4:
				ShowFolderView("Notes");
				headerLabel.Text = "Notes";
				break;
			case 5:
				ShowFolderView("JournalEntry");
				headerLabel.Text = "Journal Entry";
				break;
			default:
				ShowFolderView("Mail");
				headerLabel.Text = "Mail";
				break;
			}
		}

		private void BackgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// DoWork may run on a worker thread, so control updates go to the UI thread through
			// Invoke when InvokeRequired is true and are made directly otherwise.
			if (folderTreeView.InvokeRequired)
			{
				folderTreeView.Invoke((MethodInvoker)delegate
				{
					folderTreeView.Enabled = false;
					loadingPanel.Visible = true;
					loadingCircle.Active = true;
					loadingLabel.Text = "Process is running...";
				});
			}
			else
			{
				folderTreeView.Enabled = false;
				loadingPanel.Visible = true;
				loadingCircle.Active = true;
				loadingLabel.Text = "Process is running...";
			}
			// Runs the load on the calling thread, and the loaders marshal their own UI updates.
			// Because ProcessFolder catches its own exceptions, the controls below are still
			// restored after a failed load.
			ProcessFolder(selectedFolder);
			if (folderTreeView.InvokeRequired)
			{
				folderTreeView.Invoke((MethodInvoker)delegate
				{
					folderTreeView.Enabled = true;
					loadingPanel.Visible = false;
					loadingCircle.Active = false;
					statusStrip.Visible = false;
					loadingLabel.Text = "Property";
					statusLabel.Text = "";
					statusStrip.Visible = false;
				});
				// Returning here stops the direct restore below from running a second time off the
				// UI thread.
				return;
			}
			folderTreeView.Enabled = true;
			loadingPanel.Visible = false;
			loadingCircle.Active = false;
			statusStrip.Visible = false;
			loadingLabel.Text = "Property";
			statusLabel.Text = "";
			statusStrip.Visible = false;
		}

		/// <summary>
		/// Picks a loader by the first test that matches, in order: "IPM.Note" goes to
		/// populateEmailsBox, "Exchange" or exactly "ROOT" to LoadAppointments, "Task" or "Notes"
		/// to LoadTasks, and anything else to ExtractViewMessages. Order matters: for example, a
		/// name containing both "Exchange" and "Task" loads as appointments. A null folder does
		/// nothing.
		/// </summary>
		private void ProcessFolder(FolderList folder)
		{
			try
			{
				if (folder != null)
				{
					// currentViewName is a form field, so the chosen name stays set after this
					// call returns.
					currentViewName = folder.foldername;
					if (currentViewName.IndexOf("IPM.Note") != -1)
					{
						populateEmailsBox(currentViewName);
					}
					else if (currentViewName.IndexOf("Exchange") != -1)
					{
						LoadAppointments(currentViewName);
					}
					else if (currentViewName == "ROOT")
					{
						LoadAppointments(currentViewName);
					}
					else if (currentViewName.IndexOf("Task") != -1)
					{
						LoadTasks(currentViewName);
					}
					else if (currentViewName.IndexOf("Notes") != -1)
					{
						LoadTasks(currentViewName);
					}
					else
					{
						ExtractViewMessages(currentViewName);
					}
				}
			}
			catch (System.Exception ex)
			{
				// A failure from the chosen loader is shown in a message box titled with
				// pd.pd_title and does not propagate to the worker.
				System.Windows.Forms.MessageBox.Show(ex.Message, pd.pd_title);
			}
		}

		/// <summary>
		/// Returns the last path segment of a stored attachment name, or null when that segment is
		/// empty or only whitespace and dots. For example, "dir\\report.pdf" gives "report.pdf",
		/// while " . " trims to "." and then to "", so it gives null, as does a name ending in a
		/// separator.
		/// </summary>
		private static string AttachmentFileName(string name)
		{
			string fileName = System.IO.Path.GetFileName(name);
			if (string.IsNullOrEmpty(fileName) || fileName.Trim().Trim('.').Length == 0)
			{
				return null;
			}
			return fileName;
		}

		/// <summary>
		/// Decodes base64 text to bytes and reads them as UTF-8; text that is not valid base64
		/// makes Convert.FromBase64String throw FormatException.
		/// </summary>
		private string ToUTF8(string p_64String)
		{
			byte[] bytes = System.Convert.FromBase64String(p_64String);
			return System.Text.Encoding.UTF8.GetString(bytes);
		}

		private void LoadAppointments(string viewName)
		{
			try
			{
				// Starts a fresh result list, as the rows are numbered from 1 again.
				if (messageHeaders.Count > 0)
				{
					messageHeaders = new System.Collections.Generic.List<clsMessageHeader>();
				}
				// With no open database, the method leaves the list empty and adds nothing to the
				// view.
				if (notesDatabase != null)
				{
					Domino.NotesViewEntryCollection notesViewCollection = notesDatabase.GetView(viewName).AllEntries;
					string szBody = "";
					string szFrom = "";
					string locations = "";
					string szSubject = "";
					string szStartDate = "";
					string szEndDate = "";
					string startTimeZone = "";
					string endTimeZone = "";
					string szDate = "";
					int rowNumber = 0;
					// The progress bar and status strip are shown only for views with more than
					// 100 entries, with Maximum set to the entry count; for smaller views the
					// strip stays hidden.
					if (folderTreeView.InvokeRequired)
					{
						folderTreeView.Invoke((MethodInvoker)delegate
						{
							folderTreeView.Enabled = false;
							loadingPanel.Visible = true;
							loadingLabel.Text = "Process is running...";
							progressBar.Value = 0;
							statusStrip.Visible = false;
							if (notesViewCollection.Count > 100)
							{
								progressBar.Maximum = notesViewCollection.Count;
								statusStrip.Visible = true;
							}
						});
					}
					else if (notesViewCollection.Count > 100)
					{
						progressBar.Maximum = notesViewCollection.Count;
						statusStrip.Visible = true;
					}
					// GetNthEntry addresses entries by 1-based position, so rowCount runs from 1
					// to Count inclusive. It also names the attachment subfolder: for example, row
					// 3 extracts to tempFolderPath + "3".
					for (int rowCount = 1; rowCount <= notesViewCollection.Count; rowCount++)
					{
						Domino.NotesViewEntry nthEntry = notesViewCollection.GetNthEntry(rowCount);
						Domino.NotesDocument document = nthEntry.Document;
						// Every field variable is reassigned for each row, so no value is carried
						// over from the previous entry.
						szFrom = getValue(document.GetItemValue("SendTo"));
						locations = getValue(document.GetItemValue("Location"));
						szSubject = getValue(document.GetItemValue("Subject"));
						szStartDate = getValue(document.GetItemValue("StartDateTime"));
						szEndDate = getValue(document.GetItemValue("EndDateTime"));
						startTimeZone = getValue(document.GetItemValue("$StartTimeZone"));
						endTimeZone = getValue(document.GetItemValue("$EndTimeZone"));
						szBody = getValue(document.GetItemValue("Body"));
						System.Collections.Generic.List<AttachmentList> list = new System.Collections.Generic.List<AttachmentList>();
						// Only items named Body are checked. The first element of their Values is
						// taken as the stored attachment name and is extracted only when
						// AttachmentFileName accepts it.
						if (document.HasEmbedded)
						{
							object[] items = (object[])document.Items;
							foreach (Domino.NotesItem notesItem in items)
							{
								if (!notesItem.Name.Equals("Body"))
								{
									continue;
								}
								object[] values = (object[])notesItem.Values;
								string storedName = values[0].ToString();
								string attachmentName = AttachmentFileName(storedName);
								if (attachmentName == null)
								{
									continue;
								}
								// No separator is added between tempFolderPath and the row number.
								// CreateDirectory does nothing if the folder already exists, so
								// several attachments of one row share it.
								string rowFolder = tempFolderPath + rowCount;
								System.IO.Directory.CreateDirectory(rowFolder);
								string extractPath = rowFolder + "\\" + attachmentName;
								AttachmentList attachmentList = new AttachmentList();
								// fileName keeps the stored name as read, while filepath uses only
								// its last segment.
								attachmentList.fileName = storedName;
								attachmentList.filepath = extractPath;
								list.Add(attachmentList);
								document.GetAttachment(values[0].ToString()).ExtractFile(extractPath);
							}
						}
						// rowNumber becomes the no column; because every iteration adds a row, it
						// equals rowCount here.
						rowNumber++;
						// messageHeader is a form field, not a local, so the Invoke delegate below
						// reads whatever the field holds when it runs. Invoke waits for the UI
						// thread, so that is still this row's header.
						messageHeader = new clsMessageHeader
						{
							no = rowNumber,
							szFrom = szFrom,
							locations = locations,
							szSubject = szSubject,
							htmlbody = szBody,
							szDate = szDate,
							startdate = szStartDate,
							enddate = szEndDate,
							szTYPE = "Appointment"
						};
						// szATTSTAT reads "Attachment" when at least one file was extracted and
						// "File" otherwise; List_Attachment is set only in the first case.
						if (list.Count > 0)
						{
							messageHeader.szATTSTAT = "Attachment";
							messageHeader.List_Attachment = list;
						}
						else
						{
							messageHeader.szATTSTAT = "File";
						}
						messageHeader.startdate_timezone = startTimeZone;
						messageHeader.enddate_timezone = endTimeZone;
						messageHeaders.Add(messageHeader);
						if (objectListView.InvokeRequired)
						{
							objectListView.Invoke((MethodInvoker)delegate
							{
								objectListView.AddObject(messageHeader);
								// The bar takes the 1-based row position, so the last row sets it
								// to Count.
								progressBar.Value = rowCount;
							});
						}
						else
						{
							objectListView.AddObject(messageHeader);
							progressBar.Value = rowCount;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				// A failure stops the load at that row, and rows already added stay in
				// messageHeaders and the view.
				System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
			}
		}

		/// <summary>
		/// Follows the same flow as LoadAppointments, but reads fields by scanning document.Items
		/// and tags rows "Calendar". It copies StartDateTime into both szDate and startdate, reads
		/// no location, and stops early when stopRequested is set.
		/// </summary>
		private void LoadTasks(string viewName)
		{
			try
			{
				if (messageHeaders.Count > 0)
				{
					messageHeaders = new System.Collections.Generic.List<clsMessageHeader>();
				}
				if (notesDatabase != null)
				{
					Domino.NotesView notesView = notesDatabase.GetView(viewName);
					Domino.NotesViewEntryCollection notesViewCollection = notesView.AllEntries;
					string szBody = "";
					string szDate = "";
					string szStartDate = "";
					string szEndDate = "";
					string szFrom = "";
					string szSubject = "";
					string startTimeZone = "";
					string endTimeZone = "";
					int rowNumber = 0;
					System.Collections.Generic.List<AttachmentList> list = new System.Collections.Generic.List<AttachmentList>();
					if (folderTreeView.InvokeRequired)
					{
						folderTreeView.Invoke((MethodInvoker)delegate
						{
							folderTreeView.Enabled = false;
							loadingPanel.Visible = true;
							loadingLabel.Text = "Process is running...";
							progressBar.Value = 0;
							if (notesViewCollection.Count > 100)
							{
								progressBar.Maximum = notesViewCollection.Count;
								statusStrip.Visible = true;
							}
						});
					}
					else if (notesViewCollection.Count > 100)
					{
						progressBar.Maximum = notesViewCollection.Count;
						statusStrip.Visible = true;
					}
					for (int rowCount = 1; rowCount <= notesViewCollection.Count; rowCount++)
					{
						// stopRequested is checked before each entry, so rows added before it was
						// set remain in the list.
						if (stopRequested)
						{
							break;
						}
						Domino.NotesViewEntry nthEntry = notesViewCollection.GetNthEntry(rowCount);
						Domino.NotesDocument document = nthEntry.Document;
						// A field the document lacks stays empty rather than keeping the previous
						// row's value.
						szBody = szFrom = szSubject = szDate = szStartDate = szEndDate = startTimeZone = endTimeZone = "";
						// Each item is matched by exact name and its Text is used; if a name
						// appears more than once, the last match wins.
						System.Array items = (System.Array)document.Items;
						foreach (Domino.NotesItem notesItem in items)
						{
							if (notesItem.Name == "SendTo")
							{
								szFrom = notesItem.Text;
							}
							if (notesItem.Name == "Body")
							{
								szBody = notesItem.Text;
							}
							if (notesItem.Name == "Subject")
							{
								szSubject = notesItem.Text;
							}
							if (notesItem.Name == "StartDateTime")
							{
								szDate = notesItem.Text;
								szStartDate = szDate;
							}
							if (notesItem.Name == "EndDateTime")
							{
								szEndDate = notesItem.Text;
							}
							if (notesItem.Name == "$StartTimeZone")
							{
								startTimeZone = notesItem.Text;
							}
							if (notesItem.Name == "$EndTimeZone")
							{
								endTimeZone = notesItem.Text;
							}
							list = new System.Collections.Generic.List<AttachmentList>();
							if (!document.HasEmbedded)
							{
								continue;
							}
							object[] documentItems = (object[])document.Items;
							foreach (Domino.NotesItem notesItem2 in documentItems)
							{
								if (!notesItem2.Name.Equals("Body"))
								{
									continue;
								}
								object[] values = (object[])notesItem2.Values;
								string storedName = values[0].ToString();
								string attachmentName = AttachmentFileName(storedName);
								if (attachmentName == null)
								{
									continue;
								}
								string rowFolder = tempFolderPath + rowCount;
								System.IO.Directory.CreateDirectory(rowFolder);
								string extractPath = rowFolder + "\\" + attachmentName;
								AttachmentList attachmentList = new AttachmentList();
								attachmentList.fileName = storedName;
								attachmentList.filepath = extractPath;
								list.Add(attachmentList);
								document.GetAttachment(values[0].ToString()).ExtractFile(extractPath);
							}
						}
						rowNumber++;
						messageHeader = new clsMessageHeader
						{
							no = rowNumber,
							szFrom = szFrom,
							szSubject = szSubject,
							htmlbody = szBody,
							szDate = szDate,
							startdate = szStartDate,
							enddate = szEndDate,
							szTYPE = "Calendar"
						};
						// Uses the same szATTSTAT and List_Attachment rule as LoadAppointments.
						if (list.Count > 0)
						{
							messageHeader.szATTSTAT = "Attachment";
							messageHeader.List_Attachment = list;
						}
						else
						{
							messageHeader.szATTSTAT = "File";
						}
						messageHeader.startdate_timezone = startTimeZone;
						messageHeader.enddate_timezone = endTimeZone;
						messageHeaders.Add(messageHeader);
						// Rows are added one at a time through the UI thread, so the view fills
						// while the load continues.
						if (objectListView.InvokeRequired)
						{
							objectListView.Invoke((MethodInvoker)delegate
							{
								objectListView.AddObject(messageHeader);
								progressBar.Value = rowCount;
							});
						}
						else
						{
							objectListView.AddObject(messageHeader);
							progressBar.Value = rowCount;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				// As in LoadAppointments, a failure ends the load and leaves earlier rows in
				// place.
				System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
			}
		}
	}
}
