using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RazorAdministrationTool.Tests
{
    /// <summary>
    /// Answers the windows that a call opens, in order, as a person would: a timer started before
    /// the call acts on the newest window that Application.OpenForms shows.
    /// </summary>
    static class Ui
    {
        public class Answer
        {
            public Func<Form, bool> Fits;
            public Action<Form> Act;
        }

        /// <summary>
        /// Answers a window of type T.
        /// </summary>
        public static Answer On<T>(Action<T> act) where T : Form
        {
            return new Answer { Fits = form => form is T, Act = form => act((T)form) };
        }

        /// <summary>
        /// Answers a message box with the given button, keeping its text.
        /// </summary>
        public static Answer Message(DialogResult result = DialogResult.OK)
        {
            return new Answer { Fits = IsMessage, Act = form => form.DialogResult = result };
        }

        /// <summary>
        /// Answers an open or save file dialog, or a folder dialog, with the given path and OK.
        /// </summary>
        public static Answer Choose(string path)
        {
            return new Answer
            {
                Fits = form => Owner(form) != null,
                Act = form =>
                {
                    CommonDialog dialog = Owner(form);
                    if (dialog is FolderBrowserDialog)
                    {
                        ((FolderBrowserDialog)dialog).SelectedPath = path;
                        form.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // The file dialog takes a name typed into its box and its Open or Save
                        // button.
                        Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                        Field<Button>(dialog, "openSaveButton").PerformClick();
                    }
                }
            };
        }

        /// <summary>
        /// Runs the call, answering each window it opens with the next answer; every answer must
        /// be used, and a window that no answer fits fails the test. Returns the texts of the
        /// message boxes answered, in order. The timer runs on its own thread, so that it also
        /// answers windows that another thread shows while the caller's thread waits; each
        /// answer runs on the thread of its window.
        /// </summary>
        public static List<string> Run(Action call, params Answer[] answers)
        {
            List<string> messages = new List<string>();
            List<string> unexpected = new List<string>();
            List<Exception> failures = new List<Exception>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            object gate = new object();
            int next = 0, idle = 0;
            bool acting = false, done = false;
            System.Threading.Timer timer = new System.Threading.Timer(state =>
            {
                lock (gate)
                {
                    Form form;
                    try
                    {
                        form = Application.OpenForms.Cast<Form>().ToArray().LastOrDefault(f => f.Visible && !f.IsDisposed && f.IsHandleCreated && !before.Contains(f));
                    }
                    catch (InvalidOperationException)
                    {
                        return;
                    }
                    if (done || acting || form == null)
                        return;
                    Answer answer = next < answers.Length && answers[next].Fits(form) ? answers[next] : null;
                    if (answer == null && ++idle < 100)
                        return;
                    idle = 0;
                    acting = true;
                    if (answer != null)
                        next++;
                    if (IsMessage(form))
                        messages.Add(MessageText(form));
                    form.BeginInvoke((Action)(() =>
                    {
                        lock (gate)
                            acting = false;
                        try
                        {
                            if (answer != null)
                                answer.Act(form);
                            else
                            {
                                lock (gate)
                                    unexpected.Add(form.GetType().Name + ": " + (IsMessage(form) ? MessageText(form) : form.Text));
                                form.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            lock (gate)
                                failures.Add(ex);
                        }
                    }));
                }
            }, null, 200, 100);
            try
            {
                call();
            }
            finally
            {
                lock (gate)
                    done = true;
                timer.Dispose();
            }
            if (failures.Count > 0)
                throw new AggregateException(failures);
            Assert.Empty(unexpected);
            Assert.Equal(answers.Length, next);
            return messages;
        }

        /// <summary>
        /// A control or other field of a form, by its name.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Click(Form form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Clicks a control that is not a button, such as a text box that opens a dialog.
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static void Type(Form form, string control, string text)
        {
            Field<Control>(form, control).Text = text;
        }

        /// <summary>
        /// Opens a main window's menu item as the program does.
        /// </summary>
        public static void Menu(string item)
        {
            using (MainWindow main = new MainWindow())
                Field<ToolStripMenuItem>(main, item).PerformClick();
        }

        private static bool IsMessage(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        // Mono's message box keeps its text here.
        private static string MessageText(Form form)
        {
            return Field<string>(form, "msgbox_text");
        }

        // Mono shows a common dialog in a form that holds the dialog as its owner.
        private static CommonDialog Owner(Form form)
        {
            FieldInfo owner = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
            return owner == null ? null : owner.GetValue(form) as CommonDialog;
        }
    }
}
