using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelneLia.CIMIO.Management;
using Microsoft.ManagementConsole;
using Xunit;
using Action = Microsoft.ManagementConsole.Action;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CIMIOInterfaceManager.Tests
{
    /// <summary>
    /// The snap-in loaded in the console stand-in, as the console program loads it, over a
    /// temporary CIMIOROOT folder that the test fills first.
    /// </summary>
    internal sealed class ConsoleSession : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "cimio-test-" + Guid.NewGuid().ToString("N"));
        public readonly ConsoleWindow Window = new ConsoleWindow();

        public ConsoleSession()
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("CIMIOROOT", Root);
            // The console program's UI thread posts work back through the WinForms context.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Dialogs.Expect();
            Dialogs.CatchThreadExceptions();
        }

        public SnapIn SnapIn { get; private set; }

        public ScopeNode RootNode
        {
            get { return SnapIn.RootNode; }
        }

        public static string Host
        {
            get { return System.Net.Dns.GetHostName(); }
        }

        /// <summary>Opens the console window and loads the snap-in, as the console program does.</summary>
        public void Start()
        {
            Window.Show();
            SnapIn = new ManagerSnapIn();
            Window.AddSnapIn(SnapIn);
        }

        public void Write(string path, params string[] lines)
        {
            string file = Path.Combine(Root, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, lines);
        }

        public string Read(string path)
        {
            string file = Path.Combine(Root, path);
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        /// <summary>
        /// Stores an interface as the manager holds it: its type, status, settings and processes.
        /// </summary>
        public void AddInterface(string name, string type, string status, params string[] settings)
        {
            List<string> lines = new List<string> { "Type=" + type, "DLGPService=" + name, "Name=" + name + " description", "ServerStatus=" + status };
            lines.AddRange(settings);
            if (!settings.Any(s => s.StartsWith("Process=")))
            {
                lines.Add("Process=DLGP process|" + name + "|cimio_dlgp.exe|" + name + "|IODRIVER|Disconnected");
            }
            Write("interfaces/" + name + ".txt", lines.ToArray());
        }

        /// <summary>The node reached from the root through the given display names.</summary>
        public ScopeNode Node(params string[] path)
        {
            ScopeNode node = RootNode;
            foreach (string name in path)
            {
                node = node.Children.FirstOrDefault(c => c.DisplayName == name);
                if (node == null)
                {
                    return null;
                }
            }
            return node;
        }

        /// <summary>The node of an interface, in whichever group it stands.</summary>
        public ScopeNode InterfaceNode(string name)
        {
            return RootNode.Children.SelectMany(group => group.Children).FirstOrDefault(node => node.DisplayName == name);
        }

        public static Action ActionOf(ScopeNode node, string tag)
        {
            return node.ActionsPaneItems.FirstOrDefault(a => (string)a.Tag == tag);
        }

        public static string[] Tags(ScopeNode node)
        {
            return node.ActionsPaneItems.Select(a => (string)a.Tag).ToArray();
        }

        /// <summary>Selects the node and runs its action with the tag, as a click in the window does.</summary>
        public bool Run(ScopeNode node, string tag)
        {
            Window.SelectNode(node);
            Action action = ActionOf(node, tag);
            Assert.NotNull(action);
            return Window.RunAction(action);
        }

        public void Dispose()
        {
            Dialogs.AssertDone();
            Window.ShutdownSnapIns();
            Window.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
            try
            {
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>
    /// Answers the modal dialogs a test's call opens, from a WinForms timer running inside their
    /// message loop. Each step gets the topmost open dialog and returns true when it is done; a
    /// step that returns false is tried again on the next tick.
    /// </summary>
    internal static class Dialogs
    {
        private static readonly Queue<Func<Form, bool>> steps = new Queue<Func<Form, bool>>();
        private static Timer timer;
        private static Exception failure;
        private static DateTime deadline;
        private static bool catching;

        /// <summary>
        /// Fails the test on an exception raised by a handler in a message loop, as the console
        /// reports it, instead of letting Mono exit the loops.
        /// </summary>
        public static void CatchThreadExceptions()
        {
            if (!catching)
            {
                catching = true;
                Application.ThreadException += (sender, e) => { failure = failure ?? e.Exception; };
            }
        }

        /// <summary>The texts of the message boxes answered so far.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Sets the answers for the dialogs to come; a dialog that no answer awaits fails the test
        /// and is closed.
        /// </summary>
        public static void Expect(params Func<Form, bool>[] answers)
        {
            steps.Clear();
            Messages.Clear();
            failure = null;
            foreach (Func<Form, bool> answer in answers)
            {
                steps.Enqueue(answer);
            }
            deadline = DateTime.Now.AddSeconds(30);
            if (timer != null)
            {
                timer.Dispose();
            }
            timer = new Timer { Interval = 50 };
            timer.Tick += delegate { Tick(); };
            timer.Start();
        }

        /// <summary>Fails the test when a step failed or was not reached.</summary>
        public static void AssertDone()
        {
            Application.DoEvents();
            Exception failed = failure;
            failure = null;
            if (failed != null)
            {
                steps.Clear();
                throw new Exception("A dialog step failed", failed);
            }
            Assert.True(steps.Count == 0, "Dialog steps not reached: " + steps.Count + "; messages: " + string.Join(" | ", Messages));
        }

        /// <summary>A step that presses a button of a message box and records its text.</summary>
        public static Func<Form, bool> Answer(string button)
        {
            return form =>
            {
                string text = MessageText(form);
                if (text == null)
                {
                    return false;
                }
                Messages.Add(text);
                Press(form, button);
                return true;
            };
        }

        public static string MessageText(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : (string)field.GetValue(form);
        }

        /// <summary>
        /// Clicks a button once the current step has returned, so that a dialog the click opens
        /// runs its own loop where the next step can answer it.
        /// </summary>
        public static void Press(Control root, string text)
        {
            Button button = All<Button>(root).First(b => b.Text == text && b.Visible && b.Enabled);
            button.BeginInvoke(new MethodInvoker(button.PerformClick));
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return All<T>(root).First(c => c.Name == name);
        }

        public static IEnumerable<T> All<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T)
                {
                    yield return (T)child;
                }
                foreach (T found in All<T>(child))
                {
                    yield return found;
                }
            }
        }

        private static void Tick()
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !(f is ConsoleWindow));
            if (top == null)
            {
                return;
            }
            try
            {
                if (steps.Count == 0)
                {
                    throw new InvalidOperationException("Unexpected dialog " + top.Text + ": " + MessageText(top));
                }
                if (steps.Peek()(top))
                {
                    steps.Dequeue();
                }
                else if (DateTime.Now > deadline)
                {
                    throw new TimeoutException("Dialog step not done on " + top.Text + "; buttons " + string.Join(", ", All<Button>(top).Where(b => b.Visible).Select(b => b.Text + (b.Enabled ? "" : " (disabled)"))));
                }
            }
            catch (Exception ex)
            {
                failure = failure ?? ex;
                steps.Clear();
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is ConsoleWindow)).Reverse().ToArray())
                {
                    form.Close();
                }
            }
        }
    }
}
