/*
 * Lets a test play the user while the code under test shows modal dialogs. Does queues the Steps,
 * starts a Windows Forms timer and then calls run. Each tick, which can fire while a dialog's
 * message loop runs, looks at the topmost visible form; once that form is new and matches the next
 * step, the tick posts the step's action to it. A failing step or the 60-second deadline drops the
 * remaining steps and hides every form. Does then rethrows the failure or asserts that every step
 * was taken.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One thing the user does to the window on top, once it is the kind the step waits for.
    /// </summary>
    public class Step
    {
        public Func<Form, bool> When;
        public Action<Form> Do;

        public static Step On<T>(Action<T> action) where T : Form
        {
            return new Step { When = form => form is T, Do = form => action((T)form) };
        }

        /// <summary>Answers the message box on top.</summary>
        public static Step Answer(DialogResult answer)
        {
            // The message box is matched by its type name; setting DialogResult on a modal form
            // ends it with that answer.
            return new Step { When = form => form.GetType().Name == "MessageBoxForm", Do = form => form.DialogResult = answer };
        }
    }

    /// <summary>
    /// Plays the user while the code under test shows its dialogs: a timer takes the steps in turn.
    /// </summary>
    public static class User
    {
        public static void Does(Action run, params Step[] steps)
        {
            var pending = new Queue<Step>(steps);
            var deadline = DateTime.Now.AddSeconds(60);
            Form lastForm = null;
            Exception failure = null;
            Action giveUp = () =>
            {
                pending.Clear();
                foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Hide();
            };
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    if (pending.Count == 0) return;
                    if (DateTime.Now > deadline)
                    {
                        failure = new TimeoutException(pending.Count + " steps were never taken");
                        giveUp();
                        return;
                    }
                    var top = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible);
                    // A step only acts on a form other than the one the last step acted on, so two
                    // steps on the same page need another form, such as a message box, between
                    // them.
                    if (top == null || top == lastForm || !pending.Peek().When(top)) return;
                    var step = pending.Dequeue();
                    lastForm = top;
                    // BeginInvoke lets the tick return before the action runs, because the action
                    // may open a modal dialog of its own; only the first exception is kept.
                    top.BeginInvoke((Action)(() =>
                    {
                        try { step.Do(top); }
                        catch (Exception ex) { failure = failure ?? ex; giveUp(); }
                    }));
                };
                timer.Start();
                run();
            }
            if (failure != null) throw new Exception("A step failed", failure);
            Assert.Empty(pending);
        }

        public static T Get<T>(this Control form, string name) where T : Control
        {
            // Searches nested controls too; Single throws unless exactly one control has that
            // name.
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Press(this Form form, string buttonName)
        {
            form.Get<Button>(buttonName).PerformClick();
        }

        /// <summary>A loopback URL that nothing listens on yet.</summary>
        public static Uri FreeSiteUrl()
        {
            // Port 0 lets the system pick a free port; the listener stops at once so that the site
            // can bind the port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return new Uri("http://localhost:" + port + "/sites/dev");
        }

        public static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "ribbon-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
