/*
 * Builds and drives the form's folder tree from the loaded sources. UpdateTreeView clears the tree
 * and rebuilds it from sourceFiles: each source becomes a root node, and each folder record's path
 * is split into segments, with one child node per segment that is created once and reused. A
 * filter string picks which records are placed. browse_Click adds roots chosen in a dialog and
 * then refreshes and expands the tree. FolderTree_AfterCheck passes a node's check state to
 * CheckChildNodes. getImageIndex picks an image-list index from a name, and IsMail tests a name
 * against a table of substrings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Aspose.Email;
using System.Text;
using System.Reflection;

namespace PelmeVan
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns true as soon as the lowercased name contains any of the StringTable entries
        /// tried in order, and false when none match. The test is a substring test, so the entry
        /// may appear anywhere in the name. The name is lowercased and the entry is not, so an
        /// entry holding capital letters can never match. A null name throws at the first ToLower
        /// call.
        /// </summary>
        private bool IsMail(string name)
        {
            // found stays false unless one branch below sets it. The else-if chain stops at the
            // first entry that matches, so later entries are not looked up once one has matched.
            bool found = false;

            // ToLower uses the current culture, so the lowercase form of some letters can vary
            // with the machine's language settings.
            if (name.ToLower().Contains(StringTable.Get(28808)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(28862)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(28896)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(28918)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(28996)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29036)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29078)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29126)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29172)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29198)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29226)))
            {
                // Each branch has the same form: lowercase the name, look up the next table entry,
                // and test with Contains. Adding a name to recognise means adding one more branch
                // of this form, placed anywhere in the chain.
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29246)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29266)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29288)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29310)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29324)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29338)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29352)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29368)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29384)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29404)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29424)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29448)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29484)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29504)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29534)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29550)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29560)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29584)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29612)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29628)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29504)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29658)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29674)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29704)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29716)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29736)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29766)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29780)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29808)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29824)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29846)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29880)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29914)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29940)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29964)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(29980)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(30004)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(30058)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(30078)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(30104)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(30144)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(30172)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(30210)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(30252)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(30284)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(30322)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(30352)))
            {
                found = true;
            }
            else if (name.ToLower().Contains(StringTable.Get(30376)))
            {
                found = true;
            }
            // false here means no table entry occurs anywhere in the lowercased name.
            return found;
        }

        /// <summary>
        /// Maps a node name (imagePath) and, for some branches, a path to an index in the tree's
        /// image list. The first matching branch wins, so branch order decides ties. For example, a
        /// name matching no exact entry, with a path containing both the substring tested for index
        /// 2 and the one tested for index 1, gets 2 because that branch comes first. Name tests use
        /// ==, which is exact and case-sensitive. Path tests use Contains.
        /// </summary>
        private int getImageIndex(string imagePath, string path)
        {
            int imageIndex = 0;

            // Index 0 is kept for the application's product name. This matches the image 0 that
            // browse_Click and UpdateTreeView give to root nodes.
            if (imagePath == this.ProductName)
            {
                imageIndex = 0;
            }
            else if (imagePath == StringTable.Get(6600) || imagePath == StringTable.Get(6614))
            {
                // The branches from here to index 4 test only the exact name and ignore path
                // entirely.
                imageIndex = 3;
            }
            else if (imagePath == StringTable.Get(6644) || imagePath == StringTable.Get(1030))
            {
                imageIndex = 10;
            }
            else if (imagePath == StringTable.Get(6656))
            {
                imageIndex = 9;
            }
            else if (imagePath == StringTable.Get(6700))
            {
                imageIndex = 7;
            }
            else if (imagePath == StringTable.Get(1000))
            {
                imageIndex = 5;
            }
            else if (imagePath == StringTable.Get(6720))
            {
                imageIndex = 10;
            }
            else if (imagePath == StringTable.Get(1054))
            {
                imageIndex = 4;
            }
            else if (imagePath == StringTable.Get(962) || path.Contains(StringTable.Get(1324)) || path.Contains(StringTable.Get(6742)))
            {
                // This branch and the next three also match on substrings of path. A node whose
                // own name matches no entry can still get index 2, 1, 8 or 6 when its path
                // contains one of those substrings.
                imageIndex = 2;
            }
            else if (imagePath == StringTable.Get(942) || path.Contains(StringTable.Get(1116)) || path.Contains(StringTable.Get(6768)))
            {
                imageIndex = 1;
            }
            else if (imagePath == StringTable.Get(1248) || path.Contains(StringTable.Get(1274)) || path.Contains(StringTable.Get(6802)))
            {
                imageIndex = 8;
            }
            else if (imagePath == StringTable.Get(982) || path.Contains(StringTable.Get(6834)) || path.Contains(StringTable.Get(6860)))
            {
                imageIndex = 6;
            }
            else if (imagePath == StringTable.Get(6590))
            {
                imageIndex = 10;
            }
            else if (imagePath == StringTable.Get(6886) || imagePath == StringTable.Get(6904) || imagePath == StringTable.Get(1216) || path.Contains(StringTable.Get(1228)) || path.Contains(StringTable.Get(6920)))
            {
                // This branch accepts three exact names or two path substrings, and all five give
                // index 9, the same index as the single-name branch above.
                imageIndex = 9;
            }
            else if (imagePath == StringTable.Get(6940))
            {
                // Several separate branches give 10, the same value as the final default. Changing
                // the default alone leaves those named cases at 10.
                imageIndex = 10;
            }
            else if (imagePath == StringTable.Get(6960))
            {
                imageIndex = 10;
            }
            else if (imagePath == StringTable.Get(6984))
            {
                imageIndex = 10;
            }
            else
            {
                // Any name and path that matched nothing above falls through to index 10.
                imageIndex = 10;
            }
            // The result is always one of 0 to 10, so the tree's image list needs at least eleven
            // images for every index to show.
            return imageIndex;
        }

        /// <summary>
        /// Loads an Aspose.Email license from text kept in StringTable by wrapping the text's UTF-8
        /// bytes in a memory stream for License.SetLicense. Both try blocks swallow every
        /// exception. If the license text fails to load, no license is set on the library and the
        /// caller gets no sign of the failure. The NoInlining attribute keeps the JIT from folding
        /// this method into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetASEPOSELicense()
        {
            try
            {
                try
                {
                    // The license text comes from the string table, not from a file on disk.
                    string e = StringTable.Get(30420);
                    Aspose.Email.License x = new Aspose.Email.License();
                    // The text goes through ToUTF8 twice, first into e and then again into y. The
                    // stream holds the UTF-8 bytes of y.
                    e = ToUTF8(e);
                    string y = ToUTF8(e);
                    System.IO.Stream @as = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(y));
                    @as.Seek(0L, System.IO.SeekOrigin.Begin);
                    // SetLicense reads the license from the stream's current position, which the
                    // Seek above puts at the start.
                    x.SetLicense(@as);
                    @as.Close();
                }
                catch
                {
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Opens BrowseLoadDialog as a modal dialog owned by this form and centred on the screen,
        /// handing it pd and sourceFiles. When the dialog closes, the FormClosed handler adds one
        /// root node for each entry in addRootFolderList, then rebuilds the tree from sourceFiles
        /// and expands every level. Any exception thrown while setting up or showing the dialog is
        /// shown to the user as a message box.
        /// </summary>
        private void browse_Click(object sender, System.EventArgs e)
        {
            try
            {
                var dialog = new BrowseLoadDialog();
                dialog.Owner = this;
                // The dialog gets the form's pd and sourceFiles values before it is shown, so it
                // works on the same objects the form holds.
                dialog.pd = pd;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.sourceFileListData = sourceFiles;
                // The handler is attached before ShowDialog. FormClosed is raised while the modal
                // loop is closing, which is before ShowDialog returns and before Dispose below. So
                // addRootFolderList is still readable here.
                dialog.FormClosed += (sender, args) =>
                {
                    // An empty list leaves the tree as it was, with no roots added, no refresh and
                    // no expand.
                    if (dialog.addRootFolderList.Count > 0)
                    {
                        foreach (var sourceFile in dialog.addRootFolderList)
                        {
                            // Invoke runs the add on the thread that owns the tree control.
                            folderTreeView.Invoke(new MethodInvoker(() =>
                            {
                                // Each root uses its FilePath as both the node key and the label,
                                // with image 0 for both normal and selected state. Keys are what
                                // TreeNodeCollection.Find searches, so a root can later be found
                                // by its full path.
                                folderTreeView.Nodes.Add(sourceFile.FilePath, sourceFile.FilePath, 0, 0);
                            }));
                           
                        }

                        // The tree is refreshed from sourceFiles after the roots are added, and
                        // then fully expanded.
                        UpdateTreeView(folderTreeView.Nodes, sourceFiles);
                        // The expand runs after the refresh, so the nodes that the refresh adds
                        // are opened as well.
                        folderTreeView.Invoke(new MethodInvoker(() =>
                        {
                            folderTreeView.ExpandAll();
                        }));
                    }
                   
                };
                dialog.ShowDialog();
                // The dialog is disposed only after ShowDialog returns. Everything the closing
                // handler needed has been read by then.
                dialog.Dispose();
            }
            catch (System.Exception ef)
            {
                // Only the exception message is shown. The stack trace and the exception type are
                // not.
                MessageBox.Show(ef.Message);
            }
        }

        /// <summary>
        /// Runs after a node's check box changes. It sets autoCheckBox to true, passes the node and
        /// its new checked state to CheckChildNodes, then sets autoCheckBox back to false. So
        /// autoCheckBox is true only while that call runs. If CheckChildNodes throws, the reset to
        /// false is skipped and autoCheckBox stays true.
        /// </summary>
        private void FolderTree_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            folderTreeView.Invoke(new MethodInvoker(() =>
            {
                autoCheckBox.Checked = true;
            }));
            // Both branches pass e.Node.Checked on as it is: a checked node sends true to
            // CheckChildNodes, and an unchecked node sends false.
            if (e.Node.Checked)
                CheckChildNodes(e.Node, true);
            else
                CheckChildNodes(e.Node, false);
            folderTreeView.Invoke(new MethodInvoker(() =>
            {
                autoCheckBox.Checked = false;
            }));
        }

        /// <summary>
        /// Clears the tree and rebuilds it from sourceFiles. The path argument is a filter that
        /// decides which folder records get nodes. The StringTable 6590 value places every record.
        /// The other recognised values place only records whose lowercased type contains a matching
        /// entry. Any other value leaves only the root nodes.
        /// </summary>
        private void UpdateTreeView(string path)
        {
            // Clearing first means the tree holds only what this pass builds. Nodes added by any
            // earlier pass are gone.
            folderTreeView.Nodes.Clear();

            // When sourceFiles is null, the tree is left empty and nothing is expanded.
            if (sourceFiles != null)
            {
                foreach (var sourceFile in sourceFiles)
                {
                    string rootPath = sourceFile.FilePath;
                    // Each source gets a root keyed and labelled by its full FilePath, with image
                    // 0. Later searches use rootFolderNode, so the same relative folder under two
                    // different roots gives two separate nodes.
                    var rootFolderNode = folderTreeView.Nodes.Add(rootPath, rootPath, 0, 0);

                    // The shared folderList field is set to each source's list in turn. After the
                    // loop it holds the list of the last source that was processed.
                    folderList = sourceFile.FolderList;
                    if (folderList != null)
                    {
                        // Paths are split only on backslashes. A forward slash stays inside a
                        // segment and becomes part of that node's name.
                        char splitPath = '\\';
                        foreach (var node in folderList)
                        {
                            // The show-all filter has no type test. Any record with a non-null
                            // folderpath is placed, even one whose type is null.
                            if (path == StringTable.Get(6590))
                            {
                                string dirPath = "";
                                TreeNode folder = null;
                                string nodePath = node.folderpath;

                                if (nodePath != null)
                                {
                                    // Replace removes every occurrence of rootPath, not just the
                                    // leading one. Example: root C:\src and folderpath
                                    // C:\src\Inbox\Sub give \Inbox\Sub, which splits into "",
                                    // "Inbox" and "Sub".
                                    nodePath = nodePath.Replace(rootPath, "");
                                    string[] links = nodePath.Split(splitPath);
                                    foreach(var link in links)
                                    {
                                        // Empty pieces are skipped. These come from a leading
                                        // backslash or from doubled backslashes, so C:\src\\Inbox
                                        // still gives the single segment Inbox.
                                        if(link != "")
                                        {
                                            // Three StringTable substrings are removed from each
                                            // segment before it is used as a name and a key. Two
                                            // segments that differ only by those substrings
                                            // therefore share one node.
                                            string folderName = link
                                                            .Replace(StringTable.Get(7006), "")
                                                            .Replace(StringTable.Get(7012), "")
                                                            .Replace(StringTable.Get(7018), "");
                                            // dirPath builds a key relative to the root, ending in
                                            // a backslash. In the C:\src\Inbox\Sub example the
                                            // keys are Inbox\ and then Inbox\Sub\, so the same
                                            // name under different parents gets different keys.
                                            dirPath += folderName + splitPath;

                                            int imageIndex = getImageIndex(folderName);                                          
                                            // Find searches the root's whole subtree by key. A
                                            // later record C:\src\Inbox\Other finds the existing
                                            // Inbox\ node and adds Other\ under it, so no
                                            // duplicate Inbox node is made.
                                            TreeNode[] folderNodes = rootFolderNode.Nodes.Find(dirPath, true);
                                            if (folderNodes.Length == 0)
                                            {
                                                // folder holds the node for the previous segment. A
                                                // null folder means this is the first segment, so
                                                // the new node goes directly under the root.
                                                if (folder == null)
                                                    folder = rootFolderNode.Nodes.Add(dirPath, folderName, imageIndex, imageIndex);
                                                else
                                                    folder = folder.Nodes.Add(dirPath, folderName, imageIndex, imageIndex);
                                            }
                                            else
                                            {
                                                // The found node becomes the parent for the next
                                                // segment. Only the first match is used.
                                                folder = folderNodes[0];
                                            }
                                            // Each node on the path is expanded as it is placed,
                                            // on top of the ExpandAll that runs at the end.
                                            folder.Expand();
                                        }
                                    }
                                }
                            }
                            else if (path == StringTable.Get(514))
                            {
                                string dirPath = "";
                                TreeNode folder = null;
                                string nodePath = node.folderpath;
                                // Only records with a non-null path and a lowercased type
                                // containing the same entry as the filter are placed. A null type
                                // throws at ToLower here. The steps that follow match the show-all
                                // branch.
                                if (nodePath != null && node.type.ToLower().Contains(StringTable.Get(514)))
                                {
                                    nodePath = nodePath.Replace(rootPath, "");
                                    string[] links = nodePath.Split(splitPath);
                                    foreach (var link in links)
                                    {
                                        if (link != "")
                                        {
                                            string folderName = link
                                                            .Replace(StringTable.Get(7006), "")
                                                            .Replace(StringTable.Get(7012), "")
                                                            .Replace(StringTable.Get(7018), "");
                                            dirPath += folderName + splitPath;

                                            // The cleaned segment name is used for the node's
                                            // image lookup, not the full folder path.
                                            int imageIndex = getImageIndex(folderName);
                                            TreeNode[] folderNodes = rootFolderNode.Nodes.Find(dirPath, true);
                                            if (folderNodes.Length == 0)
                                            {
                                                if (folder == null)
                                                    folder = rootFolderNode.Nodes.Add(dirPath, folderName, imageIndex, imageIndex);
                                                else
                                                    folder = folder.Nodes.Add(dirPath, folderName, imageIndex, imageIndex);
                                            }
                                            else
                                            {
                                                folder = folderNodes[0];
                                            }
                                            folder.Expand();
                                        }
                                    }
                                }
                            }
                            else if (path == StringTable.Get(1096))
                            {
                                string dirPath = "";
                                TreeNode folder = null;
                                string nodePath = node.folderpath;
                                // This filter selects records by a different table entry (568)
                                // from the one that chose the branch (1096).
                                if (nodePath != null && node.type.ToLower().Contains(StringTable.Get(568)))
                                {
                                    nodePath = nodePath.Replace(rootPath, "");
                                    string[] links = nodePath.Split(splitPath);
                                    foreach (var link in links)
                                    {
                                        if (link != "")
                                        {
                                            string folderName = link
                                                            .Replace(StringTable.Get(7006), "")
                                                            .Replace(StringTable.Get(7012), "")
                                                            .Replace(StringTable.Get(7018), "");
                                            dirPath += folderName + splitPath;

                                            // As in the other branches, the same image index is
                                            // used for the node's normal and selected states.
                                            int imageIndex = getImageIndex(folderName);
                                            TreeNode[] folderNodes = rootFolderNode.Nodes.Find(dirPath, true);
                                            if (folderNodes.Length == 0)
                                            {
                                                if (folder == null)
                                                    folder = rootFolderNode.Nodes.Add(dirPath, folderName, imageIndex, imageIndex);
                                                else
                                                    folder = folder.Nodes.Add(dirPath, folderName, imageIndex, imageIndex);
                                            }
                                            else
                                            {
                                                folder = folderNodes[0];
                                            }
                                            folder.Expand();
                                        }
                                    }
                                }
                            }
                            else if (path == StringTable.Get(7024))
                            {
                                string dirPath = "";
                                TreeNode folder = null;
                                string nodePath = node.folderpath;
                                // This branch is also chosen by one entry (7024) and tests type
                                // against a different one (544).
                                if (nodePath != null && node.type.ToLower().Contains(StringTable.Get(544)))
                                {
                                    nodePath = nodePath.Replace(rootPath, "");
                                    string[] links = nodePath.Split(splitPath);
                                    foreach (var link in links)
                                    {
                                        if (link != "")
                                        {
                                            string folderName = link
                                                            .Replace(StringTable.Get(7006), "")
                                                            .Replace(StringTable.Get(7012), "")
                                                            .Replace(StringTable.Get(7018), "");
                                            dirPath += folderName + splitPath;

                                            int imageIndex = getImageIndex(folderName);
                                            TreeNode[] folderNodes = rootFolderNode.Nodes.Find(dirPath, true);
                                            if (folderNodes.Length == 0)
                                            {
                                                if (folder == null)
                                                    folder = rootFolderNode.Nodes.Add(dirPath, folderName, imageIndex, imageIndex);
                                                else
                                                    folder = folder.Nodes.Add(dirPath, folderName, imageIndex, imageIndex);
                                            }
                                            else
                                            {
                                                folder = folderNodes[0];
                                            }
                                            folder.Expand();
                                        }
                                    }
                                }
                            }
                            else if (path == StringTable.Get(532))
                            {
                                string dirPath = "";
                                TreeNode folder = null;
                                string nodePath = node.folderpath;
                                // Here the branch value and the type test use the same entry, as
                                // they do for 514 and 1170.
                                if (nodePath != null && node.type.ToLower().Contains(StringTable.Get(532)))
                                {
                                    nodePath = nodePath.Replace(rootPath, "");
                                    string[] links = nodePath.Split(splitPath);
                                    foreach (var link in links)
                                    {
                                        if (link != "")
                                        {
                                            string folderName = link
                                                            .Replace(StringTable.Get(7006), "")
                                                            .Replace(StringTable.Get(7012), "")
                                                            .Replace(StringTable.Get(7018), "");
                                            dirPath += folderName + splitPath;

                                            int imageIndex = getImageIndex(folderName);
                                            TreeNode[] folderNodes = rootFolderNode.Nodes.Find(dirPath, true);
                                            if (folderNodes.Length == 0)
                                            {
                                                if (folder == null)
                                                    folder = rootFolderNode.Nodes.Add(dirPath, folderName, imageIndex, imageIndex);
                                                else
                                                    folder = folder.Nodes.Add(dirPath, folderName, imageIndex, imageIndex);
                                            }
                                            else
                                            {
                                                folder = folderNodes[0];
                                            }
                                            folder.Expand();
                                        }
                                    }
                                }
                            }
                            else if (path == StringTable.Get(1170))
                            {
                                string dirPath = "";
                                TreeNode folder = null;
                                string nodePath = node.folderpath;
                                // A record placed by one filter value can be left out by another.
                                // Switching the filter rebuilds the whole tree, because the tree
                                // was cleared at the start.
                                if (nodePath != null && node.type.ToLower().Contains(StringTable.Get(1170)))
                                {
                                    nodePath = nodePath.Replace(rootPath, "");
                                    string[] links = nodePath.Split(splitPath);
                                    foreach (var link in links)
                                    {
                                        if (link != "")
                                        {
                                            string folderName = link
                                                            .Replace(StringTable.Get(7006), "")
                                                            .Replace(StringTable.Get(7012), "")
                                                            .Replace(StringTable.Get(7018), "");
                                            dirPath += folderName + splitPath;

                                            int imageIndex = getImageIndex(folderName);
                                            TreeNode[] folderNodes = rootFolderNode.Nodes.Find(dirPath, true);
                                            if (folderNodes.Length == 0)
                                            {
                                                if (folder == null)
                                                    folder = rootFolderNode.Nodes.Add(dirPath, folderName, imageIndex, imageIndex);
                                                else
                                                    folder = folder.Nodes.Add(dirPath, folderName, imageIndex, imageIndex);
                                            }
                                            else
                                            {
                                                folder = folderNodes[0];
                                            }
                                            folder.Expand();
                                        }
                                    }
                                }
                            }
                        }
                        // The list is assigned back to the same source it was read from.
                        sourceFile.FolderList = folderList;
                    }
                }
                // ExpandAll runs once after every source is built, so every node of every root
                // ends up open.
                folderTreeView.ExpandAll();
            }
        }
    }
}
