/*
 * Runs the sign-in form and the main tool in the same process, and drives them through their
 * private fields and methods by reflection. A Windows Forms timer ticks every 20 ms on the UI
 * thread, also inside the modal loops of message boxes and dialogs. On each tick, Answer clicks
 * message boxes using the queued replies and passes registered dialogs to their fill actions.
 * Messages, replies, dialogs and answered are shared between the test's calls and those ticks for
 * the whole life of the session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Xrm.Client.Services;

namespace PelsaLix.Tests
{
    /// <summary>
    /// Drives the program as a user does: signs in through Login, which opens MSCRMTool, clicks its
    /// menu items and controls, and answers the message boxes and dialogs they open.
    /// </summary>
    public sealed class Session : IDisposable
    {
        /// <summary>
        /// Names of folders under the temp path that the constructor deletes, with their contents,
        /// when clean is true, so a session starts without files left by an earlier one.
        /// </summary>
        static readonly string[] WorkFolders = { "Zip", "UnZip", "SitemapZip", "SitemapUnZip", "SitemapBackup", "RibbonBackup", "Restore", "MapEditor" };

        public readonly Login Login;
        public readonly MSCRMTool Tool;
        /// <summary>
        /// Text of every message box Answer has clicked, in the order the boxes appeared.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Replies queued by Click and taken one per message box; replies left unused carry over to
        /// the boxes of the next click.
        /// </summary>
        readonly Queue<string> replies = new Queue<string>();
        readonly Dictionary<string, Action<Form>> dialogs = new Dictionary<string, Action<Form>>();
        /// <summary>
        /// Forms already handled, so that a box still listed after its click, or a dialog still
        /// open while it is filled, is not handled again on a later tick.
        /// </summary>
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly Timer timer = new Timer { Interval = 20 };

        public Session(string password = "secret", bool clean = true)
        {
            if (clean)
            {
                foreach (string folder in WorkFolders)
                {
                    string path = Path.Combine(Path.GetTempPath(), folder);
                    if (Directory.Exists(path))
                    {
                        Directory.Delete(path, true);
                    }
                }
            }
            // The timer must run before the connect click, because a failed sign-in shows a
            // message box that only Answer closes.
            timer.Tick += Answer;
            timer.Start();
            Login = new Login();
            Login.Show();
            Get<ComboBox>(Login, "cBx_mode").SelectedItem = "On-Premise";
            Get<TextBox>(Login, "txtBx_serverurl").Text = "localhost";
            Get<TextBox>(Login, "txtBx_domain").Text = "CONTOSO";
            Get<TextBox>(Login, "txtBx_organization").Text = "contoso";
            Get<TextBox>(Login, "txtBx_username").Text = "admin";
            Get<TextBox>(Login, "txtBx_password").Text = password;
            Get<Button>(Login, "btn_connect").PerformClick();
            // Null when no MSCRMTool form is open after the connect click, as after a failed
            // sign-in.
            Tool = Application.OpenForms.OfType<MSCRMTool>().LastOrDefault();
        }

        public OrganizationService Service
        {
            get { return Tool.OrgService; }
        }

        public static T Get<T>(object target, string field)
        {
            // Reads an instance field of any visibility declared on the target's runtime type; a
            // misspelt name makes GetField return null and the call throw NullReferenceException.
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public T Get<T>(string field)
        {
            return Get<T>(Tool, field);
        }

        public object Call(string method, params object[] args)
        {
            // GetMethod throws AmbiguousMatchException when the tool has more than one method of
            // that name.
            return typeof(MSCRMTool).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Tool, args);
        }

        /// <summary>
        /// Clicks a button or menu item of the tool; the replies answer the message boxes it
        /// shows, in order ("Yes", "No" or "OK"; a box with no reply left gets OK or Yes).
        /// </summary>
        public void Click(string control, params string[] answers)
        {
            foreach (string answer in answers)
            {
                // Queued before the click, because the boxes it shows open inside PerformClick and
                // are answered from this queue while it runs.
                replies.Enqueue(answer);
            }
            object item = Get<object>(control);
            if (item is ToolStripItem)
            {
                ((ToolStripItem)item).PerformClick();
            }
            else
            {
                ((Button)item).PerformClick();
            }
        }

        /// <summary>
        /// Fills a dialog of the given type when it opens.
        /// </summary>
        public void OnDialog(string type, Action<Form> fill)
        {
            dialogs[type] = fill;
        }

        public void Select(string combo, string text)
        {
            ComboBox box = Get<ComboBox>(combo);
            // FindStringExact returns -1 for text that is not in the list, which clears the
            // selection.
            box.SelectedIndex = box.FindStringExact(text);
        }

        public static string WorkFile(string folder, string file = "customizations.xml")
        {
            return Path.Combine(Path.GetTempPath(), folder, file);
        }

        public static XmlDocument Load(string folder, string file = "customizations.xml")
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(WorkFile(folder, file));
            return doc;
        }

        void Answer(object sender, EventArgs e)
        {
            // Copied to a list first, because clicking a box closes it and changes OpenForms while
            // the loop runs.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || answered.Contains(form))
                {
                    continue;
                }
                if (form.GetType().Name == "MessageBoxForm")
                {
                    answered.Add(form);
                    Messages.Add(Get<string>(form, "msgbox_text"));
                    Button[] buttons = Get<Button[]>(form, "buttons").Where(b => b != null).ToArray();
                    string reply = replies.Count > 0 ? replies.Dequeue() : null;
                    // A button whose text matches the queued reply is clicked first; otherwise OK,
                    // then Yes. With no match, no OK and no Yes, First throws
                    // InvalidOperationException.
                    Button button = buttons.FirstOrDefault(b => b.Text == reply) ?? buttons.FirstOrDefault(b => b.Text == "OK") ?? buttons.First(b => b.Text == "Yes");
                    button.PerformClick();
                }
                else if (dialogs.ContainsKey(form.GetType().Name))
                {
                    answered.Add(form);
                    // Run outside the tick, so that message boxes the dialog shows are answered.
                    Form dialog = form;
                    form.BeginInvoke((MethodInvoker)(() => dialogs[dialog.GetType().Name](dialog)));
                }
            }
        }

        public void Dispose()
        {
            // Stopped first, so that no tick runs against forms that are being closed.
            timer.Stop();
            timer.Dispose();
            if (Tool != null)
            {
                Tool.Close();
            }
            Login.Dispose();
        }
    }
}
