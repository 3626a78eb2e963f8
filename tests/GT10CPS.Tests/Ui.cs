namespace GT10CPS.Tests
{
    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Threading;
    using System.Windows.Forms;
    using ZENTANIX;

    /// <summary>Runs the program's windows on one UI thread, as the program does, and answers its dialogs.</summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        static Ui()
        {
            // One background STA thread runs every queued action in turn, so all tests share a
            // single UI thread and never overlap; being a background thread, it does not keep the
            // test process alive.
            Thread thread = new Thread(() => { foreach (Action a in queue.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs the test body on the UI thread with a fresh main window on the default radio.</summary>
        public static void Run(Action<MainFrm> body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            queue.Add(() =>
            {
                MainFrm main = null;
                try
                {
                    main = new MainFrm();
                    main.Show();
                    // Lets the new window handle its load and paint messages before the body
                    // touches it.
                    Pump();
                    body(main);
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    if (main != null) main.Dispose();
                    done.Set();
                }
            });
            // If the body hangs, the UI thread stays blocked and every later Run queues behind it.
            if (!done.Wait(TimeSpan.FromMinutes(2))) throw new TimeoutException("The UI did not answer.");
            // Rethrows on the test's thread and keeps the original stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void Pump()
        {
            // Five rounds of about 5 ms each, roughly 25 ms in all, so that messages and
            // BeginInvoke calls posted by handlers get to run.
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Clicks the tree node of that name (a path of node names) and gives back the screen it opened.</summary>
        public static T Open<T>(MainFrm main, params string[] path) where T : Form
        {
            TreeView tree = main.Controls.OfType<TreeView>().Single();
            TreeNodeCollection nodes = tree.Nodes;
            TreeNode node = null;
            foreach (string name in path)
            {
                // The indexer matches TreeNode.Name; a missing name yields null, and the next step
                // then throws.
                node = nodes[name];
                nodes = node.Nodes;
            }
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
            Pump();
            // Closed screens may linger in MdiChildren, so only undisposed ones count, and exactly
            // one must be open.
            return main.MdiChildren.OfType<T>().Single(f => !f.IsDisposed);
        }

        public static TreeNode Node(MainFrm main, params string[] path)
        {
            TreeNodeCollection nodes = main.Controls.OfType<TreeView>().Single().Nodes;
            TreeNode node = null;
            foreach (string name in path)
            {
                node = nodes[name];
                nodes = node.Nodes;
            }
            return node;
        }

        /// <summary>Chooses the culture in the main window's Language menu.</summary>
        public static void SetLanguage(MainFrm main, string culture)
        {
            ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>().Single(i => (string)i.Tag == culture).PerformClick();
            Pump();
        }

        public static T Ctl<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Raises a protected On* event method of a control, as the user's action would.</summary>
        public static void Raise(Control c, string method, EventArgs e)
        {
            // The lookup uses the exact runtime type of e, so the args must match the parameter
            // type.
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        /// <summary>Puts the value in the grid's cell as the user's edit does.</summary>
        public static void SetCell(DataGridView grid, int row, int col, object value)
        {
            grid.Rows[row].Cells[col].Value = value;
            Raise(grid, "OnCellValueChanged", new DataGridViewCellEventArgs(col, row));
        }

        /// <summary>Chooses the combo cell's item of that index as the user does.</summary>
        public static void SetComboCell(DataGridView grid, int row, int col, int item)
        {
            SetCell(grid, row, col, ((DataGridViewComboBoxCell)grid.Rows[row].Cells[col]).Items[item]);
        }

        public static void Click(Control c)
        {
            Raise(c, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
        }

        /// <summary>Runs the action; each dialog (a modal form) that opens meanwhile is handed to answer, which must close it.
        /// Gives back the texts of the dialogs in the order they came.</summary>
        public static string[] Dialogs(Action action, Action<Form> answer)
        {
            var seen = new System.Collections.Generic.List<string>();
            var handled = new System.Collections.Generic.HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The timer ticks on the UI thread inside the dialog's own modal loop. The newest
                // unhandled modal form is taken, and handled keeps a dialog that is still closing
                // from being answered twice.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
                if (dialog == null) return;
                handled.Add(dialog);
                seen.Add(DialogText(dialog));
                // Deferred so the tick returns before answer runs inside the dialog's message
                // loop.
                dialog.BeginInvoke(new Action(() => answer(dialog)));
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Dialogs that open after the action returns are not watched.
                timer.Dispose();
            }
            return seen.ToArray();
        }

        /// <summary>A message box's text, else the dialog's title.</summary>
        private static string DialogText(Form dialog)
        {
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text != null ? (string)text.GetValue(dialog) : dialog.Text;
        }

        /// <summary>Closes message boxes; other dialogs are answered by the test.</summary>
        public static void CloseAll(Form dialog)
        {
            dialog.Close();
        }
    }
}
