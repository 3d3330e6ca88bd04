using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PosCommons.Model.UserModel;
using PosCommons.UI;
using Xunit;

namespace ZalveRia.Tests
{
    /// <summary>
    /// Runs a window's handlers on a UI thread and answers the modal dialogs they open, in order.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// The answered set stops a dialog being handled twice while it stays visible until its
        /// modal loop ends.
        /// </summary>
        private static readonly Queue<Func<Form, bool>> answers = new Queue<Func<Form, bool>>();
        private static readonly HashSet<Form> answered = new HashSet<Form>();
        /// <summary>Texts of the message boxes and dialogs answered so far in this Run.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>Runs body on an STA thread with a dialog watcher; rethrows what it throws.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                // A Forms timer ticks inside the modal loops the dialogs run, so dialogs are
                // answered while a handler blocks in ShowDialog.
                System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer { Interval = 50 };
                watcher.Tick += (s, e) => Watch();
                watcher.Start();
                try { body(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    watcher.Dispose();
                    // Copied first because disposing changes OpenForms. The next Run starts with
                    // no forms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            // The state is static and shared, so it is reset before each Run. Tests using it share
            // the "UI" collection.
            Messages.Clear();
            answers.Clear();
            answered.Clear();
            scheduled = false;
            thread.Start();
            // A dialog nobody closes fails the test after 90 s instead of blocking the run.
            Assert.True(thread.Join(TimeSpan.FromSeconds(90)), "UI thread hung");
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Queues answers for the next modal dialogs; an answer returning false is tried again later.</summary>
        public static void Answer(params Func<Form, bool>[] next)
        {
            foreach (var a in next) answers.Enqueue(a);
        }

        /// <summary>Closes a message box with OK, recording its text.</summary>
        public static readonly Func<Form, bool> Ok = f => Close(f, DialogResult.OK);
        public static readonly Func<Form, bool> Cancel = f => Close(f, DialogResult.Cancel);

        private static bool Close(Form f, DialogResult result)
        {
            MessageForm m = f as MessageForm;
            Messages.Add(m != null ? m.lblMessage.Text : f.GetType().Name);
            f.DialogResult = result;
            return true;
        }

        private static bool scheduled;

        /// <summary>Answers outside the timer's Tick, so that a dialog an answer opens is answered too (Mono does not re-enter a busy timer).</summary>
        private static void Watch()
        {
            if (scheduled) return;
            // The last matching form is the most recently opened modal dialog.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
            if (dialog == null) return;
            // Stops a second BeginInvoke for the same dialog before the first one runs.
            scheduled = true;
            // Cleared before answering, so dialogs that the answer opens are still seen by later
            // ticks.
            dialog.BeginInvoke(new Action(() => { scheduled = false; Answer(dialog); }));
        }

        private static void Answer(Form dialog)
        {
            if (dialog.IsDisposed || !dialog.Visible || answered.Contains(dialog)) return;
            // With no answer left, the dialog is cancelled and recorded as "unexpected: " plus its
            // text, which fails the message checks.
            if (answers.Count == 0)
            {
                Close(dialog, DialogResult.Cancel);
                Messages[Messages.Count - 1] = "unexpected: " + Messages[Messages.Count - 1];
                answered.Add(dialog);
                return;
            }
            // Dequeued only on true; a false answer is tried again on a later tick.
            if (answers.Peek()(dialog))
            {
                answers.Dequeue();
                answered.Add(dialog);
            }
        }

        /// <summary>Logs in to the demo store S001 as the host does, and opens a window.</summary>
        public static T Open<T>() where T : Form, new()
        {
            // The same login values are set for every window the tests open.
            UserLoginModel.PRODUCT_STORE_ID = "S001";
            UserLoginModel.PARTY_ID = "U001";
            UserLoginModel.SCALE_ID = "SC01";
            T window = new T();
            window.Show();
            return window;
        }

        /// <summary>Types a quantity into ConfirmNum.</summary>
        public static void SetNum(Form confirmNum, string num)
        {
            Field<TextEdit>(confirmNum, "textBox_num").Text = num;
        }

        /// <summary>Answers ConfirmNum with a quantity and 确认.</summary>
        public static Func<Form, bool> Num(string num)
        {
            return f => { SetNum(f, num); Call(f, "btnOK_Click"); return true; };
        }

        /// <summary>Calls a private handler or method of a window, with (null, EventArgs.Empty) when no args are given.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // Handlers taking (sender, e) get null and EventArgs.Empty when no arguments are
            // passed.
            if (args.Length == 0 && m.GetParameters().Length == 2) args = new object[] { null, EventArgs.Empty };
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>A private field of a window (a control or its state).</summary>
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }
    }
}
