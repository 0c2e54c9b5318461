using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PelmeVan.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: pumps the UI until a condition holds, answers
    /// message boxes and reaches the private members the forms keep their state in.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>The text of every message box answered so far.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>How the next message boxes are answered.</summary>
        public static DialogResult Answer = DialogResult.OK;

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Members).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Members).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(Members).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Pumps the UI until done() holds, answering message boxes; fails after the timeout.
        /// </summary>
        public static void Pump(Func<bool> done, int seconds = 30)
        {
            WhileAnswering(() =>
            {
                Stopwatch watch = Stopwatch.StartNew();
                while (!done())
                {
                    if (watch.Elapsed.TotalSeconds > seconds)
                    {
                        throw new TimeoutException("The UI did not get there; messages: " + string.Join(" | ", Messages));
                    }
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }, seconds + 10);
        }

        private static void AnswerMessageBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                lock (Messages)
                {
                    Messages.Add(Get<string>(box, "msgbox_text"));
                }
                box.Invoke((MethodInvoker)delegate { box.DialogResult = Answer; });
            }
        }

        [ThreadStatic]
        private static bool answering;

        /// <summary>
        /// Runs a call that shows modal message boxes, answering them until it returns, and fails
        /// with a TimeoutException, giving the stack it was stuck at, when it has not returned
        /// after the given time. A modal box's own loop runs inside the call (inside DoEvents or a
        /// click), where no check of the caller's can run; but the thread's timers tick there, so
        /// past the time the timer throws out of that loop, and again out of any box the program
        /// shows for the exception. Nested calls share the outer timer.
        /// </summary>
        public static void WhileAnswering(Action action, int seconds = 60)
        {
            if (answering)
            {
                action();
                return;
            }
            Stopwatch watch = Stopwatch.StartNew();
            string stuckAt = null;
            Timer timer = null;
            EventHandler tick = null;
            tick = (sender, e) =>
            {
                if (watch.Elapsed.TotalSeconds <= seconds)
                {
                    AnswerMessageBoxes();
                    return;
                }
                stuckAt = stuckAt ?? Environment.StackTrace;
                // Mono stops a timer whose tick throws, so the next throw comes from a new one.
                timer = new Timer { Interval = 50 };
                timer.Tick += tick;
                timer.Start();
                throw new TimeoutException("The UI was stuck");
            };
            timer = new Timer { Interval = 50 };
            timer.Tick += tick;
            timer.Start();
            answering = true;
            try
            {
                action();
            }
            catch (Exception) when (stuckAt != null)
            {
            }
            finally
            {
                answering = false;
                timer.Dispose();
            }
            if (stuckAt != null)
            {
                throw new TimeoutException("The UI was stuck; messages: " + string.Join(" | ", Messages) + Environment.NewLine + "It was stuck at:" + stuckAt);
            }
        }

        /// <summary>
        /// The main window as the program starts it, shown, with the given files loaded into its
        /// folder tree through its own loading code.
        /// </summary>
        public static Form1 MainWindow(params string[] files)
        {
            Form1 form = Program.CreateMainWindow();
            form.Show();
            if (files.Length > 0)
            {
                List<sourceFileList> sources = Get<List<sourceFileList>>(form, "sourceFiles");
                foreach (string file in files)
                {
                    sources.Add(new sourceFileList { FilePath = file, FileName = System.IO.Path.GetFileNameWithoutExtension(file) });
                }
                int seen = Messages.Count;
                Call(form, "UpdateTreeView", Get<TreeView>(form, "folderTreeView").Nodes, sources);
                Pump(() => Messages.Skip(seen).Contains("Source File Initialized Successfully."));
            }
            return form;
        }

        public static TreeNode Node(TreeView tree, string fullPathEnd)
        {
            return All(tree.Nodes).First(n => n.FullPath.EndsWith(fullPathEnd));
        }

        public static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        }

        public static string Sample
        {
            get { return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.nsf"); }
        }

        /// <summary>Closes a main window without its confirmation question.</summary>
        public static void Close(Form form)
        {
            WhileAnswering(() =>
            {
                Answer = DialogResult.Yes;
                form.Close();
            });
            Answer = DialogResult.OK;
        }
    }
}
