/*
 * Moves mail between .eml files and a PST store built with Aspose.Email, using LumiSoft's Mime
 * parser for the MIME side. CreatePST must run first: it creates or opens the PST held in
 * personalStorage. initFolder then walks a backslash-separated path under the root, adding missing
 * subfolders, and stores the last one in currentFolder. AddMail parses an .eml file, fills a
 * MapiMessage with headers from GetMessageHeader, attachments and a body, and adds it to that
 * folder. AddFolder builds typed folder paths without changing currentFolder, and saveaspose goes
 * the other way, writing an .eml file from plain field strings.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using LumiSoft.Net.Mime;

namespace PelmeVan
{		
	public partial class SaveData : Form
	{
		/// <summary>
		/// Expects msg to be the Aspose conversion of the same file that tempmime was parsed from,
		/// so the duplicate checks below compare against what the conversion already added. Every
		/// address is handled inside its own try, so one that fails, such as an entry that is not a
		/// MailboxAddress and throws on the cast, is skipped while the rest are still read.
		/// </summary>
		public void GetMessageHeader(Mime tempmime,Aspose.Email.Mapi.MapiMessage msg)
		{
			// Every MIME entity is scanned, so a later entity's From overwrites the sender and a
			// later Subject overwrites the subject, while Cc, Bcc and To addresses from all
			// entities are appended, except those the message already holds with that type (the
			// conversion from the mail message has added the main entity's).
			MimeEntity[] me = tempmime.MimeEntities;
			if(me != null)
			{ 
				int mimeLength=me.Length;
				for(int i=0;i<mimeLength;i++)
				{ 
					if(me[i].From != null)
					{
						try
						{
							AddressList fromTmp = me[i].From;
							for(int j=0;j<fromTmp.Count;j++)
							{
								if(fromTmp[j] != null)
								{
									try
									{
										MailboxAddress mail = (MailboxAddress)fromTmp[j];
										if(mail !=null)
										{
											// With no display name, the user part of the address
											// (the text before @) becomes the name. This also
											// writes the name back into the parsed entity's
											// address object.
											if(string.IsNullOrEmpty(mail.DisplayName))
											{
												System.Net.Mail.MailAddress address= new System.Net.Mail.MailAddress(mail.EmailAddress);
												string Dispname = address.User;
												mail.DisplayName=Dispname;
											}
											msg.SenderName= mail.DisplayName;
											msg.SenderEmailAddress = mail.EmailAddress;
										}
									}catch(Exception){};
								}
							}
						}catch(Exception){}
					}
					if(me[i].Cc != null)
					{
						try
						{
							AddressList addT =me[i].Cc;
							for(int j=0;j<addT.Count;j++)
							{
								if(addT[j] != null)
								{
									try
									{
										MailboxAddress mail = (MailboxAddress)addT[j];
										// Skipped only when a recipient of the same type has
										// exactly the same address string, so the comparison is
										// case-sensitive. An address repeated across entities is
										// added once, because the first copy is already in
										// msg.Recipients when the later ones are checked.
										if(mail !=null && !msg.Recipients.Any(r => r.EmailAddress == mail.EmailAddress && r.RecipientType == Aspose.Email.Mapi.MapiRecipientType.MAPI_CC))
										{
											if(string.IsNullOrEmpty(mail.DisplayName))
											{
												System.Net.Mail.MailAddress address= new System.Net.Mail.MailAddress(mail.EmailAddress);
												string Dispname = address.User;
												mail.DisplayName=Dispname;
											}
											msg.Recipients.Add(mail.EmailAddress,mail.DisplayName,Aspose.Email.Mapi.MapiRecipientType.MAPI_CC);
										}
									}catch(Exception){};
								}
							}
						}catch(Exception){}
					}
					if(me[i].Bcc != null)
					{
						try
						{
							AddressList addT =me[i].Bcc;
							for(int j=0;j<addT.Count;j++)
							{
								if(addT[j] != null)
								{
									try
									{
										MailboxAddress mail = (MailboxAddress)addT[j];
										if(mail !=null && !msg.Recipients.Any(r => r.EmailAddress == mail.EmailAddress && r.RecipientType == Aspose.Email.Mapi.MapiRecipientType.MAPI_BCC))
										{
											if(string.IsNullOrEmpty(mail.DisplayName))
											{
												System.Net.Mail.MailAddress address= new System.Net.Mail.MailAddress(mail.EmailAddress);
												string Dispname = address.User;
												mail.DisplayName=Dispname;
											}
											msg.Recipients.Add(mail.EmailAddress,mail.DisplayName,Aspose.Email.Mapi.MapiRecipientType.MAPI_BCC);
										}
									}catch(Exception){};
								}
							}
						}catch(Exception){}
					}
					if(me[i].To != null)
					{
						try
						{
							AddressList addT =me[i].To;
							for(int j=0;j<addT.Count;j++)
							{
								if(addT[j] != null)
								{
									try
									{
										MailboxAddress mail = (MailboxAddress)addT[j];
										if(mail !=null && !msg.Recipients.Any(r => r.EmailAddress == mail.EmailAddress && r.RecipientType == Aspose.Email.Mapi.MapiRecipientType.MAPI_TO))
										{
											if(string.IsNullOrEmpty(mail.DisplayName))
											{
												System.Net.Mail.MailAddress address= new System.Net.Mail.MailAddress(mail.EmailAddress);
												string Dispname = address.User;
												mail.DisplayName=Dispname;
											}
											msg.Recipients.Add(mail.EmailAddress,mail.DisplayName,Aspose.Email.Mapi.MapiRecipientType.MAPI_TO);
										}
									}catch(Exception){};
								}
							}
						}catch(Exception){}
					}
					if(me[i].Subject != null)
					{
						msg.Subject = me[i].Subject;
					}
				}	
				// Set after the loop from the main entity only, and only when the entity list is
				// not null.
				msg.DeliveryTime = tempmime.MainEntity.Date;
				msg.ClientSubmitTime = tempmime.MainEntity.Date;
			}
		}
		
		//添加邮件到PST文件 
		public void AddMail(String emlPath)
		{
			// Nothing is parsed or added while currentFolder is null.
			if(currentFolder != null)
			{
				// The file is parsed twice. The Aspose load and conversion give the base message,
				// and the LumiSoft parse supplies the headers, attachments and body that are then
				// written over it.
				Mime temp = Mime.Parse(emlPath);
				MimeEntity[] me = temp.MimeEntities;
				Aspose.Email.MailMessage tempmsg = Aspose.Email.MailMessage.Load(emlPath);
				Aspose.Email.Mapi.MapiMessage msg = Aspose.Email.Mapi.MapiMessage.FromMailMessage(tempmsg,Aspose.Email.Mapi.MapiConversionOptions.UnicodeFormat);
				// With a null entity list, the converted message is added unchanged.
				if(me !=null)
				{ 
					try
					{
						GetMessageHeader(temp,msg);
						msg.SetMessageFlags(Aspose.Email.Mapi.MapiMessageFlags.MSGFLAG_READ);
						//删除邮件中原有的附件
						foreach(Aspose.Email.Mapi.MapiAttachment att in new List<Aspose.Email.Mapi.MapiAttachment>(msg.Attachments))
						{
							// Removal runs over the List copy rather than msg.Attachments itself,
							// so the collection being changed is not the one being enumerated.
							msg.Attachments.Remove(att);
						}
					}catch { };

					// Attachments are rebuilt only from parsed entities that have a disposition
					// file name. The decoded Data is tried first, and the encoded form is tried if
					// Add throws; a file that fails both ways is dropped.
					if(temp.Attachments.Length !=0){
						foreach(MimeEntity att in temp.Attachments){
							if(att.ContentDisposition_FileName !=null){
								try{
									msg.Attachments.Add(att.ContentDisposition_FileName,att.Data);
								}catch{
									try{
									   msg.Attachments.Add(att.ContentDisposition_FileName,att.DataEncoded);
									}catch{}
								}
							}
					    }
					}
					
					try
					{
						// Body priority is HTML, then text, then raw entity data. Text containing
						// "<span" is stored as HTML.
						if(temp.BodyHtml != null)
						{
							msg.SetBodyContent(temp.BodyHtml,Aspose.Email.Mapi.BodyContentType.Html);
						}else if(temp.BodyText != null){
							if(temp.BodyText.Contains("<span")){
								msg.SetBodyContent(temp.BodyText,Aspose.Email.Mapi.BodyContentType.Html);
							}else{
								msg.SetBodyContent(temp.BodyText,Aspose.Email.Mapi.BodyContentType.PlainText);
							}
						}else{
							int engMimeLength=temp.MimeEntities.Length;
							if(engMimeLength > 0)
							{
								// The first entity in entity order that has data and no file name
								// (those were added as attachments above) becomes the body.
								for(int i=0;i<engMimeLength;i++)
								{
									MimeEntity tempMimeEntity = temp.MimeEntities[i];
									if(tempMimeEntity.Data != null && tempMimeEntity.ContentDisposition_FileName == null)
									{
										byte[] bitData = tempMimeEntity.Data;
										// The bytes are decoded by BytesToString and stored as an
										// RTF body.
										msg.SetBodyContent(BytesToString(bitData),Aspose.Email.Mapi.BodyContentType.Rtf);
										break;
									}
								}
							}
						}
					}catch { };
				}
				// Reached even when the header, attachment or body steps threw, since each of
				// those is inside its own catch.
				currentFolder.AddMessage(msg);
			}
		}
		/// <summary>
		/// Decodes with StreamReader's default UTF-8, which switches encoding if a byte order mark
		/// is present. A null array throws in the MemoryStream constructor, which is why the caller
		/// checks Data first.
		/// </summary>
		private static string BytesToString(byte[] SourceData)
		{
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream(SourceData))
			{
				using (System.IO.StreamReader sr = new System.IO.StreamReader(ms))
				{
					return sr.ReadToEnd();
				}
			}
		}

		// 得到字符串长度 
		private int GetStringLength (string s)
		{
			// Returns 0 for null, because the NullReferenceException from s.Length is swallowed;
			// otherwise it returns the UTF-16 char count.
			int length = 0;
			try
			{
				length = s.Length;
			}
			catch
			{
				
			}
			return length;
		}

		private string CleanText(string str)
		{
			// Strips angle brackets, CR, LF and NUL. For example, "<DIV>a\r\nb" loses "<DIV>"
			// first, then "\n" and "\r", giving "ab". A null str throws.
			str = str.Replace("<DIV>", "").Replace("<", "").Replace(">", "").Replace("<DIV>", "").Replace("\n", "").Replace("<br>", "").Replace("</br>", "").Replace("<BR>", "").Replace("\r", "").Replace("\0", string.Empty);
			return str;
		}

		//一个将字节数组表示的数据写入到文件中的方法
		public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
		{
			// FileMode.Create makes a new file or truncates an existing one. The method returns
			// true after all bytes are written; on any exception, including a null array, it logs
			// to the console and returns false.
			try
			{
				// 打开文件
				FileStream _FileStream = new System.IO.FileStream(_FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
				// 一旦写操作完成，关闭文件流
				_FileStream.Write(_ByteArray, 0, _ByteArray.Length);
				_FileStream.Close();
				return true;
			}
			catch (Exception _Exception)
			{
				// 因为对文件流执行各种操作都能够产生异常
				// 所以用“Exception”捕捉异常
				Console.WriteLine("Exception caught in process: {0}", _Exception.ToString());
			}
			return false;
		}
		
		public string initFolder(string FolderPath)
		{
			   try
			   {
				if(!string.IsNullOrEmpty(FolderPath))
				{
				   // Each marker is removed together with the backslash before it, so a marker at
				   // the very start of the path, with no backslash before it, stays as a folder
				   // name.
				   FolderPath = FolderPath.Replace("\\(重复名称）","");
				   FolderPath = FolderPath.Replace("\\(驿站)","");
				   FolderPath = FolderPath.Replace("\\(已删除邮件的垃圾箱)","");
				}
				// Splits on '\', skipping empty segments, e.g. "收件箱\(驿站)\项目" becomes "收件箱\项目" and
				// then the segments "收件箱" and "项目".
				string[] MyFolderPath = FolderPath.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);//得到各个文件夹start
				// Requires CreatePST to have set personalStorage. A null store throws here, the
				// outer catch takes it, and currentFolder is left as it was.
				Aspose.Email.Storage.Pst.FolderInfo m_folder = personalStorage.RootFolder;
				foreach (string PathItem in MyFolderPath)//遍历各个文件夹名
				{
					if(personalStorage != null)
					{
						try
						{
							IEnumerable<Aspose.Email.Storage.Pst.FolderInfo> olderList =m_folder.EnumerateFolders();//枚举所有文件夹
							bool Exist = false;
							
							// The loop does not break, so if siblings share a display name, the
							// last one enumerated is chosen.
							foreach (Aspose.Email.Storage.Pst.FolderInfo item in olderList)
							{
								if(item.DisplayName == PathItem)
								{
									Exist = true;
									m_folder = item;
								}
							}
							if(!Exist)
							{
								// Created without a type argument, unlike AddFolder.
								m_folder=m_folder.AddSubFolder(PathItem);//添加子文件夹
							} 
						} catch {}
					}
				}
				// This is the folder AddMail writes to.
				currentFolder = m_folder;
			}catch{}
			// A null FolderPath fails in Split, so currentFolder keeps its previous folder and that
			// folder's path is returned.
			return currentFolder.RetrieveFullPath();
		}
		
		/// <summary>
		/// The store display name always comes from the pstName field, whichever state checkBox1 is
		/// in, so the PSTStoreName argument is overwritten.
		/// </summary>
		public void CreatePST(string Path, string PSTStoreName)
		{
			if(checkBox1.Checked)
			{
				PSTStoreName = pstName;
			}else{
				PSTStoreName = pstName;
			}
			
			// A missing file becomes a new Unicode-format PST; an existing file is opened instead.
			if(!File.Exists(Path))
			{
				personalStorage = Aspose.Email.Storage.Pst.PersonalStorage.Create(Path,Aspose.Email.Storage.Pst.FileFormatVersion.Unicode);
			}
			else
			{
				personalStorage =Aspose.Email.Storage.Pst.PersonalStorage.FromFile(Path,true);
			}
			// Predefined folders are created only when the name is non-empty. They share one try,
			// so a failure on one skips all the folders after it.
			if(PSTStoreName != "")
			{
				personalStorage.Store.ChangeDisplayName(PSTStoreName);
				try
				{
					personalStorage.CreatePredefinedFolder("发件箱",Aspose.Email.Storage.Pst.StandardIpmFolder.SentItems);
					personalStorage.CreatePredefinedFolder("已删除邮件",Aspose.Email.Storage.Pst.StandardIpmFolder.DeletedItems);
					personalStorage.CreatePredefinedFolder("草稿",Aspose.Email.Storage.Pst.StandardIpmFolder.Drafts);
					personalStorage.CreatePredefinedFolder("收件箱",Aspose.Email.Storage.Pst.StandardIpmFolder.Inbox);
					personalStorage.CreatePredefinedFolder("垃圾邮件",Aspose.Email.Storage.Pst.StandardIpmFolder.JunkEmail);
					personalStorage.CreatePredefinedFolder("日记",Aspose.Email.Storage.Pst.StandardIpmFolder.Journal);
					personalStorage.CreatePredefinedFolder("联系人",Aspose.Email.Storage.Pst.StandardIpmFolder.Contacts);
				}catch{ };
			}
		}
		
		public void ReleaseStore()
		{
			try
			{
				// Exceptions, such as a null store, are swallowed.
				personalStorage.Dispose();
			}catch{};
		}
		
		
		
		/// <summary>
		/// Walks the path like initFolder but passes a folder type string to AddSubFolder. It
		/// leaves currentFolder alone and returns the root folder's path, not the path of the
		/// folder it reached.
		/// </summary>
		public string AddFolder(string  folderPath, string  FolderType)
		{
			if(!string.IsNullOrEmpty(folderPath))
			{
				folderPath = folderPath.Replace("\\(重复名称）","");
			    folderPath = folderPath.Replace("\\(驿站)","");
			    folderPath = folderPath.Replace("\\(已删除邮件的垃圾箱)","");
			}
			// Unlike initFolder, there is no try around this, so a null folderPath throws
			// NullReferenceException to the caller.
			string[] MyFolderPath = folderPath.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);//得到各个文件夹start
			// Known English and Chinese aliases are mapped to type names; any other value passes
			// through unchanged.
			if(FolderType == "outbox" || FolderType == "发件箱")
			{
				FolderType = "SentItems";
			}else if(FolderType == "inbox" || FolderType == "收件箱"){
				FolderType = "Inbox";
			}else if(FolderType == "trash" || FolderType == "回收站")
			{
				FolderType = "Deleteditems";
			}else if(FolderType == "draft" || FolderType == "草稿")
			{
				FolderType = "Drafts";
			}else if(FolderType == "Notes" || FolderType == "笔记")
			{
				FolderType = "Notes";
			};
			Aspose.Email.Storage.Pst.FolderInfo m_folder = personalStorage.RootFolder;
			foreach(string PathItem in MyFolderPath)//遍历各个文件夹名
			{
				if(personalStorage != null)
				{
					try
					{
						IEnumerable<Aspose.Email.Storage.Pst.FolderInfo> folderList = m_folder.EnumerateFolders();//枚举所有文件夹
						bool Exists =false;
						foreach (Aspose.Email.Storage.Pst.FolderInfo item in folderList)
						{
							if(item.DisplayName == PathItem)
							{
								Exists = true;
								m_folder = item;
							}
						}
						if(!Exists)
						{
							// Only an empty FolderType is inferred from a segment name, and once
							// set it stays for the later segments. For example, if neither "收件箱"
							// nor "项目" exists in "收件箱\项目", both are created as Inbox.
							if(FolderType == "")
							{
								if(PathItem == "收件箱")
								{
									FolderType="Inbox";
								}else if(PathItem == "已删除邮件"){
									FolderType="Deleteditems";
								}else if(PathItem == "发件箱"){
									FolderType="SentItems";
								}else if(PathItem == "草稿"){
									FolderType="Drafts";
								}else if(PathItem == "draft"){
									FolderType="Drafts";
								}else if(PathItem == "联系人"){
									FolderType="Contacts";
								}else{
									FolderType="Generic";
								}
							}
							m_folder = m_folder.AddSubFolder(PathItem, FolderType);//添加子文件夹
						}
					} catch {}
				}
			}
			return personalStorage.RootFolder.RetrieveFullPath();
		}
		
		/// <summary>
		/// Returns null for null input. Otherwise obj must be an object[], or the cast throws; each
		/// element is stringified, and a null element throws.
		/// </summary>
		private List<String> GetParam(object obj)
		{
			List<String> apath = new List<String>();
			if(obj == null)
			{
				return null;
			}
			object[] obj_attch=(object[])obj;
			foreach(object att in obj_attch)
			{
				apath.Add(att.ToString());
			}
			return apath;
		}
		
		/// <summary>
		/// Builds a multipart/mixed message in memory and writes it to FilePath. FilePath is
		/// returned even when building or writing failed, because everything sits in one outer try.
		/// </summary>
		private string saveaspose(string FilePath, string Reserved, string Body, string Format, List<AttachmentList> AttachPath, string From, string To, string Cc, string Bcc, string sendate, string Subject, object MessageID)
		{
			string displayname = "";
			
			try{
				Mime tempMime = new Mime();
				MimeEntity me = tempMime.MainEntity;

				me.To =new AddressList();
				// A null To throws here, the outer catch ends the method, and no file is written.
				// To always gets an AddressList, even when empty, while From, Cc and Bcc get one
				// only when non-empty.
				To = To.Trim();
				if(To !="")
				{
					try
					{
						string[] toAdd  ;
						// Each comma-separated entry is split on '<'. For example, "Ann <x@y>"
						// gives ["Ann ", "x@y>"], so the name is "Ann " with its space kept and
						// the address is "x@y". An entry with no '<' is used whole as the address.
						// Commas inside names also split entries.
						toAdd = System.Text.RegularExpressions.Regex.Split(To, ",");
						foreach(string tmpToAdd in toAdd)
						{
							if(tmpToAdd !="")
							{
								string[] toAddr ;
								int toAddL = 0;
								string tmpname ="",tmpaddr="",tmpnameaddr="";
								toAddr = System.Text.RegularExpressions.Regex.Split(tmpToAdd, "<");
								toAddL = toAddr.Length;
								if(toAddL == 1)
								{
									me.To.Add(new MailboxAddress(tmpToAdd));
								}else{
									if(toAddL > 1){
										tmpname = toAddr[0];
										tmpaddr = toAddr[1];
										tmpnameaddr = tmpaddr.Replace(">","");
										tmpaddr = tmpnameaddr;
									}
									if(tmpname == tmpaddr)
									{
										me.To.Add(new MailboxAddress(tmpname));
									}else{
										me.To.Add(new MailboxAddress(tmpname,tmpaddr));
									}
								}
							}
						}
					}catch{}
				}
				// Checked for "" before trimming, so a whitespace-only From still sets an empty
				// From list.
				if(From != "")
				{
					try
					{
						me.From = new AddressList();
						From = From.Trim();
						string[] fromAdd;
						fromAdd  = System.Text.RegularExpressions.Regex.Split(From, ",");
						foreach(string tmpFromAdd in fromAdd)
						{
							if(tmpFromAdd !="")
							{
								string[] FromC;
								int fromL = 0;
								FromC = System.Text.RegularExpressions.Regex.Split(tmpFromAdd, "<");
								fromL = FromC.Length;
								if(fromL == 1)
								{
									me.From.Add(new MailboxAddress(tmpFromAdd));
								}else{
									string tmpFromC = "",tmpFromD="";
									if(fromL > 1)
									{
										tmpFromC = FromC[0];
										tmpFromD = FromC[1];
										string tmpnameaddr = tmpFromD.Replace(">","");
										tmpFromD = tmpnameaddr;
									}
									if(tmpFromC == tmpFromD)
									{
										me.From.Add(new MailboxAddress(tmpFromC));
									}else
									{
										me.From.Add(new MailboxAddress(tmpFromC,tmpFromD));
									}
								}
							}
						}
					}catch{}
				}
				if(Cc!="")
				{
					try
					{
						me.Cc = new AddressList();
						Cc = Cc.Trim();
						string[] ccAdd;
						ccAdd  = System.Text.RegularExpressions.Regex.Split(Cc, ",");
						foreach(string tmpccAdd in ccAdd)
						{
							if(tmpccAdd !="")
							{
								string[] ccAddr;
								int ccAddL = 0;
								ccAddr = System.Text.RegularExpressions.Regex.Split(tmpccAdd, "<");
								ccAddL = ccAddr.Length;
								if(ccAddL == 1)
								{
									me.Cc.Add(new MailboxAddress(tmpccAdd ));
								}else{
									string tmpccAddrC="",tmpccAddrD="";
									if(ccAddL > 1)
									{
										tmpccAddrC = ccAddr[0];
										tmpccAddrD = ccAddr[1];
										string tmpccAddrs = tmpccAddrD.Replace(">","");
										tmpccAddrD = tmpccAddrs;
									}
									if(tmpccAddrC == tmpccAddrD)
									{
										me.Cc.Add(new MailboxAddress(tmpccAddrC));
									}else
									{
										me.Cc.Add(new MailboxAddress(tmpccAddrC,tmpccAddrD));
									}
								}
							}
						}
					}catch{}
				}
				
				if(Bcc!="")
				{
					try
					{
						me.Bcc =new AddressList();
						Bcc = Bcc.Trim();
						string[] bccAdd;
						bccAdd  = System.Text.RegularExpressions.Regex.Split(Bcc, ",");
						foreach(string tmpbccAdd in bccAdd)
						{
							if(tmpbccAdd !="")
							{
								string[] bccAddr;
								int bccAddL = 0;
								bccAddr = System.Text.RegularExpressions.Regex.Split(tmpbccAdd, "<");
								bccAddL = bccAddr.Length;
								if(bccAddL == 1)
								{
									me.Bcc.Add(new MailboxAddress(tmpbccAdd));
								}else{
									string tmpbccAddrC="",tmpbccAddrD="";
									if(bccAddL > 1)
									{
										tmpbccAddrC = bccAddr[0];
										tmpbccAddrD = bccAddr[1];
										string tmpbccA = tmpbccAddrD.Replace(">","");
										tmpbccAddrD = tmpbccA;
									}
									if(tmpbccAddrC == tmpbccAddrD)
									{
										me.Bcc.Add(new MailboxAddress(tmpbccAddrC));
									}else{
										me.Bcc.Add(new MailboxAddress(tmpbccAddrC,tmpbccAddrD));
									}
								}
							}
						}
					}catch {}
				}
				
				if(sendate != null &&  sendate != "")
				{
					try
					{
						// DateTime.Parse uses the current culture; a string it cannot read leaves
						// Date unset.
						me.Date = DateTime.Parse(sendate);
					}catch{}
				}
				
				if(Subject != null)
				{
					me.Subject = Subject;
				}
				
				try
				{
					List<String> MessageIDList = GetParam(MessageID);
					// A null list from GetParam makes this foreach throw, and the catch leaves the
					// message with no Message-ID.
					foreach(string MessageIDItem in MessageIDList)
					{
						me.Header.Add("Message-ID", MessageIDItem);
					}
				}catch{}
				
				try
				{
					me.ContentType=MediaType_enum.Multipart_mixed;

					// Attachment parts are added before the body part, so the body comes last in
					// entity order.
					if(AttachPath.Count != 0)
					{
					foreach(AttachmentList att in AttachPath)
					 {
						if(att != null)
						{
		                displayname =System.IO.Path.GetFileName(att.filepath);
						MimeEntity certAttChild	= me.ChildEntities.Add();
						certAttChild.ContentType = MediaType_enum.Application_octet_stream;
						certAttChild.ContentDisposition=ContentDisposition_enum.Attachment;
						certAttChild.ContentTransferEncoding=ContentTransferEncoding_enum.Base64;
						certAttChild.ContentDisposition_FileName = displayname;
						// A file that cannot be read throws, and the shared catch stops the loop,
						// so no later attachments are added.
						certAttChild.DataFromFile(att.filepath);
						}
					 }
					}
				}catch{}
					
				try
				{
					MimeEntity content = me.ChildEntities.Add();
					
					// Only ".eml" (plain text) and ".html" give the part content. Any other Format
					// adds the child entity with no type or text set.
					if(Format == ".eml")
					{
						content.ContentType=MediaType_enum.Text_plain;
						content.ContentTransferEncoding=ContentTransferEncoding_enum.QuotedPrintable;
						content.ContentDisposition=ContentDisposition_enum.Inline;
						content.DataText = Body;
					}else if(Format == ".html")
					{
						content.ContentType=MediaType_enum.Text_html;
						content.ContentTransferEncoding=ContentTransferEncoding_enum.QuotedPrintable;
						content.ContentDisposition=ContentDisposition_enum.Inline;
						content.DataText = Body;
					}
				}catch{}
				tempMime.ToFile(FilePath);
			}catch{}
			return FilePath;
		}
		
		private static string ReadFileText(string FilePath)
		{
		    // Reads UTF-8, or the encoding named by a byte order mark, one char at a time and
		    // drops NUL chars, so "a\0b" becomes "ab".
		    StreamReader streamReader = new StreamReader(FilePath, Encoding.UTF8, true);
		    string strk = "";
		    do	// do Loop
		   {	    	
		        char s = (char) streamReader.Read();
		        if (System.Convert.ToInt32(s) != 0)
		        {
		            strk = strk + s;
		        }
		    }while(!streamReader.EndOfStream);	// do Loop 
		    streamReader.Close();
    		streamReader.Dispose();			
			return strk;
		}
	
	}
}
