/*
 * Loads Domino database files on a background worker and turns each one's views into a folder tree
 * and a list of FolderList records. LoadSourceFiles_DoWork opens a Notes session, DXL exporter and
 * database for each source file, stores them on that file's item and on shared form fields, then
 * walks the views. Each view name becomes a backslash path: listed system names such as "($Inbox)"
 * stand alone, and other names go under "($All)". getFolderClass picks a class string for each
 * path, and SplitByMultipleCharacters creates or reuses one tree node per segment, with icons from
 * getImageIndex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Domino;

namespace PelmeVan
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// DoWork handler, so it normally runs off the UI thread. That is why each control access
        /// checks InvokeRequired. Invoke is synchronous, so values assigned inside a delegate, such
        /// as rootNode, are set once Invoke returns. Files are handled one after another. The
        /// shared fields (sourceFilePath, notesSession, notesDatabase, folderList, dxlExporter,
        /// currentViewName) are overwritten for each file and end up holding the last file's
        /// values. Each item keeps its own session, database, exporter, root node and list.
        /// </summary>
        private void LoadSourceFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs once, before any file's root node is added, so the tree is rebuilt from the
            // whole sourceFiles set on every run.
            ClearFolderTree();
            foreach (var item in sourceFiles)
            {
                sourceFilePath = item.FilePath;
                TreeNode rootNode = null;
                // A path that does not exist is skipped without a message and gets no root node.
                // Its item keeps whatever RootNode and FolderList it already had.
                if (File.Exists(sourceFilePath))
                {
                    if (folderTreeView.InvokeRequired)
                    {
                        folderTreeView.Invoke((MethodInvoker)delegate
                        {
                            loadingPanel.Visible = true;
                            loadingLabel.Text = "Processing...";
                            loadingCircle.Active = true;
                            // The root node's text is the full file path. Every view node for this
                            // file is added beneath it, so each view's FullPath starts with the
                            // file path.
                            rootNode = folderTreeView.Nodes.Add(sourceFilePath);
                        });
                    }
                    else
                    {
                        loadingPanel.Visible = true;
                        loadingLabel.Text = "Processing...";

                        loadingCircle.Active = true;
                        rootNode = folderTreeView.Nodes.Add(sourceFilePath);
                    }
                    try
                    {
                        try
                        {
                            // A file that fails to open must not show the previous file's views.
                            notesDatabase = null;
                            // A fresh list for each file, so the list later stored on the item
                            // holds only this file's views.
                            folderList = new List<FolderList>();
                            NotesSession session = new NotesSession();
                            // The field is set before Initialize, so it refers to this session
                            // even if Initialize throws.
                            notesSession = session;

                            session.Initialize("");
                            // Turning MIME conversion off leaves MIME content as MIME when
                            // documents are read, instead of converting it to rich text.
                            session.ConvertMime = false;

                            session.CreateDXLExporter();
                            NotesDXLExporter exporter = session.CreateDXLExporter();
                            exporter.ConvertNotesbitmapsToGIF = true;
                            // The exporter is stored both on the form field and, below, on the
                            // item. Later exports can then use either the current file's exporter
                            // or a specific file's exporter.
                            dxlExporter = exporter;


                            notesDatabase = session.GetDatabase("", sourceFilePath, false);

                            // The handles are attached to the item only after GetDatabase returns.
                            // If opening fails, the item keeps the handles it already had.
                            item.session = session;
                            item.database = notesDatabase;
                            item.exporter = exporter;

                        }
                        catch (Exception ex)
                        {
                            // An open failure is only shown in a message box. The view loop below
                            // still runs and checks for null first. Like the controls, the box
                            // belongs to the UI thread: under Mono a form run on this worker thread
                            // corrupts the UI thread's drawing.
                            folderTreeView.Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message); });
                        }
                        try
                        {

                            if (notesDatabase != null)
                            {
                                // Views is read as an object array. If the cast gives null, the
                                // foreach throws, and the catch further down shows that in a
                                // message box. The file then keeps a root node with no view
                                // children.
                                object[] oViewArray = notesDatabase.Views as object[];
                                foreach (object oView in oViewArray)
                                {
                                    try
                                    {
                                        FolderList folde_node = new FolderList();

                                        NotesView view = oView as NotesView;
                                        // currentViewName is a shared field. Below it is rewritten
                                        // with the "($All)\" prefix for non-system views, so after
                                        // the loop it holds the last view's final path.
                                        currentViewName = view.Name;
                                        var Aliases = view.Aliases;
                                        folde_node.foldername = view.Name;
                                        // EntryCount is recorded before any path handling. A view
                                        // whose later steps throw is not added to folderList, even
                                        // though its count was read.
                                        folde_node.record = view.EntryCount;
                                        if (folderTreeView.InvokeRequired)
                                        {
                                            folderTreeView.Invoke((MethodInvoker)delegate
                                            {
                                                // Status text uses the raw view name, before any
                                                // "($All)" prefix is added.
                                                statusLabel.Text = "Initializing : " + folde_node.foldername.ToString() + "...";

                                            });

                                        }
                                        else
                                        {
                                            statusLabel.Text = "Initializing : " + folde_node.foldername.ToString() + "...";
                                        }

                                        // Views with an empty or whitespace name are skipped
                                        // entirely: no list entry and no tree node.
                                        if (!string.IsNullOrWhiteSpace(currentViewName))
                                        {
                                            // The verbatim literal is two backslash characters. A
                                            // name containing that pair takes this branch, which
                                            // handles it the same way as the branch that follows.
                                            if (currentViewName.Contains(@"\\"))
                                            {
                                                // The twelve listed system view names keep their own
                                                // name as the path, so each becomes a top-level node
                                                // under the file's root.
                                                if (currentViewName == "($All)" || currentViewName == "($Conflicts)" || currentViewName == "($DBAcl)" || currentViewName == "($FolderAbstracts)" || currentViewName == "($Inbox)" || currentViewName == "($Inbox1)" || currentViewName == "($Inbox2)" || currentViewName == "($Notes4PendingActions)" || currentViewName == "($StdViewErrors)" || currentViewName == "($TemplatesView)" || currentViewName == "($void)" || currentViewName == "($Blogs)")
                                                {
                                                    try
                                                    {
                                                        folde_node.folderpath = currentViewName;
                                                        folde_node.type = getFolderClass(currentViewName);
                                                        folderList.Add(folde_node);
                                                        var subPath = folde_node.folderpath;
                                                        // Removes each pair of backslashes from the path
                                                        // before splitting, so a doubled separator does not
                                                        // produce an empty segment.
                                                        subPath = subPath.Replace(@"\\", "");
                                                        subPath = subPath.Replace(@"\\\", "");
                                                        subPath = subPath.Replace(@"\\\\", "");
                                                        // The path is split on single backslashes. Each
                                                        // segment is one tree level, and folde_node receives
                                                        // the final node and its full path.
                                                        SplitByMultipleCharacters(rootNode, subPath, '\\', folde_node);
                                                        continue;
                                                    }
                                                    catch
                                                    {
                                                        // Any failure while adding this view skips only this
                                                        // view. Because the list Add comes before the tree
                                                        // work, a view whose node creation throws can still
                                                        // be in folderList.
                                                        continue;
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        // The class is computed from the unprefixed name.
                                                        // Adding the "($All)" prefix first would make every
                                                        // name match the "($all)" check in getFolderClass.
                                                        folde_node.type = getFolderClass(currentViewName);
                                                        // Non-system views are nested under "($All)". For
                                                        // example, "Sent" becomes "($All)\Sent", giving the
                                                        // node chain ($All) > Sent beneath the file's root.
                                                        currentViewName = "($All)" + "\\" + currentViewName;
                                                        folde_node.folderpath = currentViewName;
                                                        folderList.Add(folde_node);
                                                        var subPath = folde_node.folderpath;
                                                        subPath = subPath.Replace(@"\\", "");
                                                        subPath = subPath.Replace(@"\\\", "");
                                                        subPath = subPath.Replace(@"\\\\", "");
                                                        SplitByMultipleCharacters(rootNode, subPath, '\\', folde_node);
                                                        continue;
                                                    }
                                                    catch
                                                    {
                                                        continue;
                                                    }
                                                }
                                            }
                                            // This is the main path for names without a backslash
                                            // pair, with the same split between system names and
                                            // names nested under "($All)" as above.
                                            if (currentViewName == "($All)" || currentViewName == "($Conflicts)" || currentViewName == "($DBAcl)" || currentViewName == "($FolderAbstracts)" || currentViewName == "($Inbox)" || currentViewName == "($Inbox1)" || currentViewName == "($Inbox2)" || currentViewName == "($Notes4PendingActions)" || currentViewName == "($StdViewErrors)" || currentViewName == "($TemplatesView)" || currentViewName == "($void)" || currentViewName == "($Blogs)")
                                            {
                                                try
                                                {
                                                    folde_node.folderpath = currentViewName;
                                                    folde_node.type = getFolderClass(currentViewName);
                                                    folderList.Add(folde_node);
                                                    var subPath = folde_node.folderpath;
                                                    subPath = subPath.Replace(@"\\", "");
                                                    subPath = subPath.Replace(@"\\\", "");
                                                    subPath = subPath.Replace(@"\\\\", "");
                                                    SplitByMultipleCharacters(rootNode, subPath, '\\', folde_node);
                                                    continue;
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    folde_node.type = getFolderClass(currentViewName);
                                                    currentViewName = "($All)" + "\\" + currentViewName;
                                                    folde_node.folderpath = currentViewName;
                                                    folderList.Add(folde_node);
                                                    var subPath = folde_node.folderpath;
                                                    subPath = subPath.Replace(@"\\", "");
                                                    subPath = subPath.Replace(@"\\\", "");
                                                    subPath = subPath.Replace(@"\\\\", "");
                                                    // For a name like "Projects\2019", the path
                                                    // "($All)\Projects\2019" gives three levels. Any
                                                    // existing "($All)" and "($All)\Projects" nodes are
                                                    // reused.
                                                    SplitByMultipleCharacters(rootNode, subPath, '\\', folde_node);
                                                }
                                                catch
                                                {
                                                    continue;

                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // An error on one view is reported and the loop goes on to
                                        // the next view.
                                        folderTreeView.Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message); });
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            folderTreeView.Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message); });
                        }

                        try
                        {
                            // This runs even when the database failed to open. The item then gets
                            // its root node and an empty list.
                            item.RootNode = rootNode;
                            item.FolderList = folderList;
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches anything the inner handlers let through for this file.
                        // Processing then goes on to the next item in sourceFiles.
                        folderTreeView.Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message.ToString()); });
                    }
                }
            }

            // Runs once after all files. It selects the first root node, expands every level and
            // hides the loading indicators.
            if (folderTreeView.InvokeRequired)
            {
                folderTreeView.Invoke((MethodInvoker)delegate
                {
                    progressBar.Value = 0;
                    if (folderTreeView.Nodes != null && folderTreeView.Nodes.Count > 0)
                    {
                        folderTreeView.SelectedNode = folderTreeView.Nodes[0];
                    }
                    folderTreeView.ExpandAll();
                    statusLabel.Text = "";
                    statusLabel.Visible = false;
                    loadingPanel.Visible = false;
                    loadingLabel.Text = "";
                    loadingCircle.Active = false;

                });

            }
            else
            {
                progressBar.Value = 0;
                if (folderTreeView.Nodes != null && folderTreeView.Nodes.Count > 0)
                {
                    folderTreeView.SelectedNode = folderTreeView.Nodes[0];
                }
                folderTreeView.ExpandAll();
                statusLabel.Text = "";
                statusLabel.Visible = false;
                loadingPanel.Visible = false;
                loadingLabel.Text = "";
                loadingCircle.Active = false;
            }
            // Shown after every run, even if some files were missing or failed to open, because
            // errors are only reported per file.
            folderTreeView.Invoke((MethodInvoker)delegate { MessageBox.Show("Source File Initialized Successfully.", pd.pd_title); });
        }

        /// <summary>
        /// Returns a folder class string for a view path. The path is compared case-insensitively
        /// by substring, and the first match in the chain wins. For example, "($Void)" lowercases
        /// to "($void)" and returns "Addresses". "($Blogs)" returns "IPC.Appointment". Any other
        /// path, such as "Sent", falls through to "IPF.Note". Because this is a substring test, a
        /// path that contains "($all)" anywhere returns "IPF.Note" at that check, before later
        /// names are tried.
        /// </summary>
        public string getFolderClass(string subPath)
        {
            // Strips backslash pairs, the same normalisation the loader applies before splitting.
            subPath = subPath.Replace(@"\\", "");
            subPath = subPath.Replace(@"\\\", "");
            subPath = subPath.Replace(@"\\\\", "");

            string FolderClass = "IPF.Note";
            if (subPath.ToLower().Contains("($inbox)"))
            {
                FolderClass = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("($inbox1)"))
            {
                FolderClass = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("($inbox2)"))
            {
                FolderClass = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("($conflicts)"))
            {
                FolderClass = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("($all)"))
            {
                FolderClass = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("($viewtemplatemanager)"))
            {
                FolderClass = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("($templatesview)"))
            {
                FolderClass = "IPC.Appointment";
            }
            else if (subPath.ToLower().Contains("($notes4pendingactions)"))
            {
                FolderClass = "IPC.Appointment";
            }
            else if (subPath.ToLower().Contains("($dbacl)"))
            {
                FolderClass = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("($blogs)"))
            {
                FolderClass = "IPC.Appointment";
            }
            else if (subPath.ToLower().Contains("($folderabstracts)"))
            {
                FolderClass = "IPC.Appointment";
            }
            else if (subPath.ToLower().Contains("($stdviewerrors)"))
            {
                FolderClass = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("($void)"))
            {
                FolderClass = "Addresses";
            }
            else
            {
                FolderClass = "IPF.Note";
            }
            return FolderClass;
        }

        /// <summary>
        /// Picks the ImageList index for one path segment. Unlike getFolderClass, the match is
        /// exact and case-sensitive, so "($all)" gets the default 0 while "($All)" gets 4. A
        /// segment is checked against the listed system names first. After that, "Global Address
        /// List" or any segment containing "Addresses" or "People" gets 7; for example, "My People"
        /// gives 7. Everything else gets 0.
        /// </summary>
        public int getImageIndex(string subPath)
        {
            subPath = subPath.Replace(@"\\", "");
            subPath = subPath.Replace(@"\\\", "");
            subPath = subPath.Replace(@"\\\\", "");
            int imgIndx = 0;
            if (subPath == "($ViewTemplateManager)")
            {
                imgIndx = 5;
            }
            else if (subPath == "($TemplatesView)")
            {
                imgIndx = 12;
            }
            else if (subPath == "($Notes4PendingActions)")
            {
                imgIndx = 3;
            }
            else if (subPath == "($StdViewErrors)")
            {
                imgIndx = 8;
            }
            else if (subPath == "($Conflicts)")
            {
                imgIndx = 2;
            }
            else if (subPath == "($DBAcl)")
            {
                imgIndx = 10;
            }
            else if (subPath == "($FolderAbstracts)")
            {
                imgIndx = 6;
            }
            else if (subPath == "($All)")
            {
                imgIndx = 4;
            }
            else if (subPath == "($StdViewErrors)")
            {
                imgIndx = 3;
            }
            else if (subPath == "($TemplatesView)")
            {
                imgIndx = 0;
            }
            else if (subPath == "($Inbox)")
            {
                imgIndx = 3;
            }
            else if (subPath == "($Inbox1)")
            {
                imgIndx = 3;
            }
            else if (subPath == "($Inbox2)")
            {
                imgIndx = 0;
            }
            else if (subPath == "($void)")
            {
                imgIndx = 0;
            }
            else if (subPath == "($Blogs)")
            {
                imgIndx = 0;
            }
            else if (subPath == "Global Address List" || subPath.Contains("Addresses") || subPath.Contains("People"))
            {
                imgIndx = 7;
            }
            else
            {
                imgIndx = 0;
            }
            return imgIndx;
        }

        /// <summary>
        /// Walks the segments of path and builds a running key ending in the separator, such as
        /// "($All)\" and then "($All)\Sent\". It searches the whole subtree under treeView for a
        /// node with that key. A missing node is added under the previous segment's node, and an
        /// existing one is reused. As a result, views that share a prefix share those nodes. At the
        /// end, folde_node gets the last node, and its FullPath and folderpath become that node's
        /// full path.
        /// </summary>
        private void SplitByMultipleCharacters(TreeNode treeView, string path, char splitter, FolderList folde_node)
        {
            var lastNode = default(TreeNode);

            var imageIndex = 0;
            var subPathAgg = string.Empty;

            foreach (var subPath in path.Split(splitter))
            {
                subPathAgg += subPath + splitter;
                // Find matches node keys (Name), not display text. Because the key holds the whole
                // prefix, two segments with the same text under different parents stay separate
                // nodes.
                TreeNode[] result = treeView.Nodes.Find(subPathAgg, true);
                if (result.Length == 0)
                {
                    imageIndex = getImageIndex(subPath);
                    if (folderTreeView.InvokeRequired)
                    {
                        folderTreeView.Invoke((MethodInvoker)delegate
                        {
                            if (lastNode == null)
                            {
                                // The first new segment goes directly under the file's root node.
                                // Later segments go under the node created or found just before.
                                lastNode = treeView.Nodes.Add(subPathAgg, subPath, imageIndex, imageIndex);
                            }
                            else
                            {
                                lastNode = lastNode.Nodes.Add(subPathAgg, subPath, imageIndex, imageIndex);
                            }
                        });
                    }
                    else
                    {
                        if (lastNode == null)
                        {
                            lastNode = treeView.Nodes.Add(subPathAgg, subPath, imageIndex, imageIndex);
                        }
                        else
                        {
                            lastNode = lastNode.Nodes.Add(subPathAgg, subPath, imageIndex, imageIndex);
                        }
                    }
                }
                else
                {
                    // An existing node becomes the parent for the next segment.
                    lastNode = result[0];
                }
            }

            folde_node.TreeNode = lastNode;
            folde_node.FullPath = folde_node.folderpath = lastNode.FullPath;
            // Only clears the local variable. Each call starts with lastNode null, so no node is
            // carried over between views.
            lastNode = null;
        }
    }
}
