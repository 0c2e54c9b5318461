/*
 * Helper members of the SaveData form: an HTML-to-text stripper built from ordered regex
 * replacements, small decoders and cleaners for strings and paths, a recursive tree-node lookup,
 * and the handlers that choose the output folder, build the destination .pst path and stop the
 * export thread. button2_Click stores a new time-stamped subfolder in destPath, which getPSTPath
 * later reads, so a folder must be chosen before a path is built. getPSTPath also writes pstName
 * and DestinationFilePath, and in split mode it advances partNumber on every call. The exit button
 * and FormClosing both abort exportThread while it is Running.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Microsoft.Exchange.WebServices.Data;
using System.Text.RegularExpressions;
using MRG.Controls.UI;
using Aspose.Email;
using Aspose;
using Aspose.Email.Mapi;
using System.Linq;
using System.Xml.Linq;

namespace PelmeVan
{
    public partial class SaveData : Form
    {
        /// <summary>
        /// Each replacement works on the result of the one before, so order matters. Bare
        /// &lt;style&gt;, &lt;script&gt; and &lt;head&gt; tags are rewritten or dropped first, so
        /// the pair removals below only match tags that carry attributes.
        /// </summary>
        public static string ConvertHtmlToText(string source)
        {
            var result = source.Replace("<style>", "<!--style>");

            result = result.Replace("<script>", "<!--script>");
            result = result.Replace("<head>", string.Empty);
            // Lazy matching stops at the first closing quote. For example, <p
            // style="color:red">Hi</p> becomes <p >Hi</p>, and the <p .*?> rule further down then
            // turns that into <p>Hi</p>.
            result = Regex.Replace(result, "style\\s*=\\s*\"(.*?)\"", "");
            // Without RegexOptions.Singleline, '.' stops at a newline, so only pairs opened and
            // closed on one line are removed.
            result = Regex.Replace(result, @"<(style)[^>]*>(.*?)</\1>", string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<(script)[^>]*>(.*?)</\1>", string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<(head)[^>]*>(.*?)</\1>", string.Empty, RegexOptions.IgnoreCase);
            // Font and anchor pairs on one line are replaced by their inner text ($2), so link
            // text survives. Anchors that span lines are left for the later <a .*?> rule, which
            // drops them together with their content.
            result = Regex.Replace(result, @"<(Font|font)[^>]*>(.*?)</\1>", "$2", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<(A|a)[^>]*>(.*?)</\1>", "$2", RegexOptions.IgnoreCase);
            // Removes everything from an <?xml ...> tag through a closing xml tag on the same
            // line.
            result = Regex.Replace(result, @"<\?xml[^>]*>(.*?)</\\?xml>", string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, "<img[^>]+>", "", RegexOptions.IgnoreCase);
            // [^¬] matches any character except '¬', newlines included, so these removals can span
            // lines; a span element loses its tags but keeps its content.
            result = Regex.Replace(result, @"<form .*?>[^¬]*?</form>", "", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<object .*?>[^¬]*?</object>", "", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<span .*?>([^¬]*?)</span>", "$1", RegexOptions.IgnoreCase);
            // The space in each pattern means only tags with attributes are rewritten to their
            // bare form; a plain <table> is not matched.
            result = Regex.Replace(result, @"<table .*?>", "<table>", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<tr .*?>", "<tr>", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<td .*?>", "<td>", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<p .*?>", "<p>", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<ul .*?>", "<ul>", RegexOptions.IgnoreCase);
            // Opening li tags with attributes are dropped outright; closing </li> tags stay.
            result = Regex.Replace(result, @"<li .*?>", string.Empty, RegexOptions.IgnoreCase);
            // The trailing lazy [^¬]*? matches an empty string, so only the element itself is
            // removed, not the text after it.
            result = Regex.Replace(result, @"<a .*?>[^¬]*?</a>[^¬]*?", "", RegexOptions.IgnoreCase);
            // The paired form is tried first; if there is no closing tag, the lone input tag is
            // removed.
            result = Regex.Replace(result, @"<input.+?>.*?</input>|<input.+?>", "", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<title .*?>[^¬]*?</title>[^¬]*?", "", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<base .*?>", "", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<select .*?>", "", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"</select>", "", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<option .*?>", "", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"</option>", "", RegexOptions.IgnoreCase);
            // Headings h1 to h5 that carry attributes are removed along with their text; headings
            // without attributes are kept.
            result = Regex.Replace(result, @"<h1 .*?>[^¬]*?</h1>[^¬]*?", "", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<h2 .*?>[^¬]*?</h2>[^¬]*?", "", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<h3 .*?>[^¬]*?</h3>[^¬]*?", "", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<h4 .*?>[^¬]*?</h4>[^¬]*?", "", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<h5 .*?>[^¬]*?</h5>[^¬]*?", "", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<br .*?>", "<br>", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<div .*?>", "<div>", RegexOptions.IgnoreCase);
            // Runs before the nobr pair removal, so nobr tags with attributes become <span> and
            // escape that removal.
            result = Regex.Replace(result, @"<nobr .*?>", "<span>", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<nobr>.*?</nobr>", "", RegexOptions.IgnoreCase);
            var tab = "    ";
            var tab1 = "\t";
            // The first pass removes every run of four spaces and every tab, which leaves at most
            // three spaces in any run. For example, ten spaces lose two groups of four and keep
            // two. Later passes search for longer strings and find none. The loop bound is re-read
            // each pass as result shrinks.
            for (var i = 0; i < result.Length; i++)
            {
                result = result.Replace(tab, string.Empty);
                result = result.Replace(tab1, string.Empty);
                tab += "    ";
                tab1 += "\t";
            }
            return result;
        }

        /// <summary>
        /// The octal ranges cover 0–9, 11–12, 14–31 and 127–255. This strips tab and the other
        /// control characters, DEL and Latin-1 letters such as é, but keeps line feed (10) and
        /// carriage return (13). A null str makes Regex.Replace throw.
        /// </summary>
        public string RemoveSpecialCharacters(string str)
        {
            return Regex.Replace(str, @"[\000-\011\013\014\016-\037\177-\377]", string.Empty,
                                 RegexOptions.Compiled);
        }

        /// <summary>
        /// For example, "a/b:c\d" becomes "abc\d": '/' and ':' are invalid in a file name and are
        /// dropped.
        /// </summary>
        private string getValidPathName(string path)
        {
            // Characters a file name may not hold are dropped; the '\' separators are kept.
            foreach (char c in Path.GetInvalidFileNameChars())
                if (c != '\\') path = path.Replace(c.ToString(), "");
            return path;
        }

        private string decodequotedprintable(string text)
        {
            // Soft line breaks are joined, then each run of =XX escapes is decoded as UTF-8 bytes.
            text = Regex.Replace(text, "=\r?\n", "");
            // Consecutive escapes are grouped, so multi-byte sequences decode together. For
            // "caf=C3=A9", the run splits into "", "C3" and "A9"; Skip(1) drops the empty part,
            // and bytes C3 A9 decode to é. Invalid UTF-8 becomes a replacement character.
            return Regex.Replace(text, "(=[0-9A-Fa-f]{2})+", m => Encoding.UTF8.GetString(m.Value.Split('=').Skip(1).Select(h => Convert.ToByte(h, 16)).ToArray()));
        }

        private string DecodeFrom64(string encodedData)
        {
            // Input that is not valid Base64 throws a FormatException. For example, "aGk=" decodes
            // to "hi".
            var encodedDataAsBytes = Convert.FromBase64String(encodedData);
            return Encoding.UTF8.GetString(encodedDataAsBytes);
        }

        /// <summary>
        /// A non-null argument must be an object array with at least one element; only its first
        /// element is returned as text. Any other type throws on the cast, and an empty array
        /// throws on the index.
        /// </summary>
        private static string replaceNull(object aAddressCol)
        {
            if (aAddressCol == null)
                return "";

            return ((object[])aAddressCol)[0].ToString();
        }

        /// <summary>
        /// A depth-first, pre-order search. Each node is compared before its children, and the
        /// first match wins. The comparison is an exact, case-sensitive string match against
        /// FullPath. Returns null for an empty collection or when nothing matches.
        /// </summary>
        public TreeNode GetNodeFromPath(TreeNodeCollection nodes, string path)
        {
            TreeNode item = null;
            foreach (TreeNode node in nodes)
            {
                if (node.FullPath == path)
                    return node;
                if (node.Nodes.Count > 0)
                    item = GetNodeFromPath(node.Nodes, path);
                if (item != null)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Cancelling leaves destPath and textBox1 unchanged.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            var fbd = new FolderBrowserDialog();

            var result = fbd.ShowDialog();

            if (result == DialogResult.OK)
            {
                destPath = fbd.SelectedPath;

                // The stamp comes from the current culture's format. Slashes, colons and spaces
                // are removed and AM/PM becomes '-'. Separators of other cultures, such as '.',
                // stay in the name.
                var dt = DateTime.Now.ToString();
                dt = dt.Replace("/", "");
                dt = dt.Replace(":", "");
                dt = dt.Replace(" ", "");
                dt = dt.Replace("PM", "-");
                dt = dt.Replace("AM", "-");
                destPath = destPath + "\\" + dt + "\\";
                Directory.CreateDirectory(destPath);
                textBox1.Text = destPath;
            }
        }

        /// <summary>
        /// In split mode, a DestinationStoreName of "mail.pst" with partNumber 1 gives
        /// destPath\mail(Part1).pst, and partNumber becomes 2. Otherwise the name is used as given,
        /// so one ending in .pst gains a second extension.
        /// </summary>
        public string getPSTPath(string SelectedFolder)
        {
            if (checkBox1.Checked)
            {
                pstName = DestinationStoreName;
                pstName = pstName.Replace(".pst", "");
                pstName = pstName.Replace(".ost", "");
                pstName = pstName + "(Part" + partNumber.ToString() + ")";
                partNumber++;
            }
            else
            {
                pstName = DestinationStoreName;
            }

            var path = destPath + "\\" + pstName + ".pst";

            // The clash stamp skips the AM/PM replacement, so those letters remain. The stamped
            // name is used without a further existence check.
            if (File.Exists(path))
            {
                string dt;
                var now = DateTime.Now;
                dt = now.ToString();
                dt = dt.Replace("/", "");
                dt = dt.Replace("\\", "");
                dt = dt.Replace(":", "");
                dt = dt.Replace(" ", "");

                path = destPath + "\\" + pstName + dt + ".pst";
            }

            DestinationFilePath = path;
            return path;
        }



        private void button3_Click(object sender, EventArgs e)
        {

            var ds = MessageBox.Show("Are you sure exit?", pd.pd_title, MessageBoxButtons.YesNo);
            if (ds == DialogResult.Yes)
            {
                exitFlag = 1;

                try
                {

                    // Only a thread that is currently Running is stopped. Any exception is
                    // swallowed so the exit still goes ahead.
                    if ((exportThread.ThreadState.ToString() == ThreadState.Running.ToString()) && (exportThread != null))
                    {
                        exportThread.Abort();
                        exportThreadStart = null;
                    }
                }

                catch
                {

                }


                // Close raises FormClosing, which repeats this check. The thread is then
                // aborting or stopped, not Running, so nothing is done twice.
                Close();

            }
        }

        private void SaveData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running export stops after the message it is converting; the window is going.
            isCancelled = true;

            try
            {

                if ((exportThread.ThreadState.ToString() == ThreadState.Running.ToString()) && (exportThread != null))
                {

                    exportThread.Abort();
                    exportThreadStart = null;
                }
            }

            catch
            {

            }

        }

        /// <summary>
        /// Tests run in order and the first match wins. A match on ProductName gives 0, and any
        /// unknown version falls through to 10, which several known versions also map to.
        /// NameUserAgent is read only when the version tests before it fail; for example, "2010"
        /// returns 10 without touching it.
        /// </summary>
        private int GetToolId(string version, string NameUserAgent)
        {
            var toolId = 0;
            if (version == this.ProductName)
                toolId = 0;
            else if (version == "1" || version == "2013")
                toolId = 3;
            else if (version == "2" || version == "2010")
                toolId = 10;
            else if (version == "2007")
                toolId = 9;
            else if (version == "2003")
                toolId = 7;
            else if (version == "Outlook 2000")
                toolId = 5;
            else if (version == "Outlook 8")
                toolId = 10;
            else if (version == "Lotus Notes 7.0.2 July 20, 2017")
                toolId = 4;
            else if (version == "Exchange Mailbox" || NameUserAgent.Contains("civilserviceworld.com"))
                toolId = 2;
            else if (version == "Office365")
                toolId = 1;
            else
                toolId = 10;



            return toolId;
        }

    }
}
