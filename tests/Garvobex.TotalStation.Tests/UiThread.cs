using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tests
{
    /// <summary>
    /// One thread with a message loop for the tests' windows, as Application.Run gives the program.
    /// Work is posted to it; modal dialogs run their own loops there, so Invoke still reaches it while
    /// one is open.
    /// </summary>
    internal static class UiThread
    {
        private static readonly Control Marshal;

        static UiThread()
        {
            var ready = new ManualResetEventSlim();
            Control marshal = null;
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    marshal = new Control();
                    marshal.CreateControl();
                }
                catch (Exception e)
                {
                    // The test host swallows a background thread's exception: the waiting test is told.
                    failure = e;
                }
                ready.Set();
                if (failure == null)
                    Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            if (failure != null)
                throw new InvalidOperationException("The UI thread could not start (DISPLAY " + Environment.GetEnvironmentVariable("DISPLAY") + "): " + failure.Message, failure);
            Marshal = marshal;
        }

        public static T Invoke<T>(Func<T> function)
        {
            T result = default(T);
            Exception exception = null;
            var result2 = Marshal.BeginInvoke((Action)(() =>
            {
                try { result = function(); }
                catch (Exception e) { exception = e; }
            }));
            if (!result2.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("The UI thread did not answer (a modal dialog open?): " + string.Join(", ", OpenDialogTexts()));
            if (exception != null)
                throw new InvalidOperationException("On the UI thread: " + exception.Message, exception);
            return result;
        }

        public static void Invoke(Action action)
        {
            Invoke(() => { action(); return true; });
        }

        /// <summary>
        /// Runs the action later, so that a dialog it opens doesn't block the test.
        /// </summary>
        public static void Post(Action action)
        {
            Marshal.BeginInvoke(action);
        }

        public static void WaitUntil(Func<bool> condition, string what, int seconds = 60)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!Invoke(condition))
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Waited for " + what + "; open: " + string.Join(", ", OpenDialogTexts()));
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Waits as WaitUntil does, answering with OK any message box the program shows meanwhile (where
        /// the port is missing, or the settings are made anew on a first run).
        /// </summary>
        public static void WaitUntilAnsweringMessageBoxes(Func<bool> condition, string what, int seconds = 60)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!Invoke(condition))
            {
                if (IsMessageBoxOpenNow())
                    AnswerMessageBox(DialogResult.OK);
                if (DateTime.Now > end)
                    throw new TimeoutException("Waited for " + what + "; open: " + string.Join(", ", OpenDialogTexts()));
                Thread.Sleep(50);
            }
        }

        private static bool IsMessageBoxOpenNow()
        {
            return Invoke(IsMessageBoxOpen);
        }

        /// <summary>
        /// Waits for a modal dialog of the type (MessageBox's form when null), lets the test work on it,
        /// then closes it with the result. Returns its title.
        /// </summary>
        public static string AnswerDialog<TForm>(DialogResult result, Action<TForm> work = null, int seconds = 60) where TForm : Form
        {
            return Answer<TForm>(f => true, result, work, seconds);
        }

        /// <summary>
        /// Waits for a MessageBox and answers it. Returns its title.
        /// </summary>
        public static string AnswerMessageBox(DialogResult result, int seconds = 60)
        {
            return Answer<Form>(f => f.GetType().Name == "MessageBoxForm", result, null, seconds);
        }

        public static bool IsMessageBoxOpen()
        {
            return ModalDialogs().Any(f => f.GetType().Name == "MessageBoxForm");
        }

        private static string Answer<TForm>(Func<TForm, bool> match, DialogResult result, Action<TForm> work, int seconds) where TForm : Form
        {
            TForm dialog = null;
            WaitUntil(() => (dialog = ModalDialogs().OfType<TForm>().FirstOrDefault(match)) != null, "a " + typeof(TForm).Name, seconds);
            string text = Invoke(() =>
            {
                work?.Invoke(dialog);
                dialog.DialogResult = result;
                dialog.Close();
                return dialog.Text;
            });
            // The next answer must not find this dialog while it is still closing.
            WaitUntil(() => dialog.IsDisposed || !dialog.Visible, "the dialog to close");
            return text;
        }

        /// <summary>
        /// Cancels every modal dialog still open, innermost first.
        /// </summary>
        public static void CloseDialogs()
        {
            for (var i = 0; i < 20; i++)
            {
                Form dialog = Invoke(() => ModalDialogs().LastOrDefault());
                if (dialog == null)
                    return;
                Invoke(() =>
                {
                    dialog.DialogResult = DialogResult.Cancel;
                    dialog.Close();
                });
                WaitUntil(() => dialog.IsDisposed || !dialog.Visible, "a dialog to close");
            }
        }

        /// <summary>
        /// The newest visible form of the type that matches, or null (on the UI thread).
        /// </summary>
        public static TForm OpenForm<TForm>(Func<TForm, bool> match = null) where TForm : Form
        {
            return Application.OpenForms.OfType<TForm>().LastOrDefault(f => f.Visible && (match == null || match(f)));
        }

        /// <summary>
        /// Waits for a form of the type that matches and returns it. Where answeringMessageBoxes, a
        /// message box shown first (the settings made anew on a first run) is answered with OK.
        /// </summary>
        public static TForm WaitForDialog<TForm>(Func<TForm, bool> match = null, bool answeringMessageBoxes = false) where TForm : Form
        {
            TForm form = null;
            if (answeringMessageBoxes)
                WaitUntilAnsweringMessageBoxes(() => !IsMessageBoxOpen() && (form = OpenForm(match)) != null, "a " + typeof(TForm).Name);
            else
                WaitUntil(() => (form = OpenForm(match)) != null, "a " + typeof(TForm).Name);
            return form;
        }

        /// <summary>
        /// Under Mono a common dialog is a form of its own that holds the dialog as its owner (the
        /// newest one is ours): work fills the dialog and presses its button. Waits until it has closed.
        /// </summary>
        public static void AnswerCommonDialog(Action<object> work)
        {
            Form form = null;
            WaitUntil(() => (form = OpenForm<Form>(f => f.Modal && f.GetType().Name == "DialogForm")) != null, "a file dialog");
            Invoke(() => work(Field<object>(form, "owner")));
            WaitUntil(() => form.IsDisposed || !form.Visible, "the file dialog to close");
        }

        /// <summary>
        /// Types the file name into the open or save dialog and clicks its Open/Save button, as a user does.
        /// </summary>
        public static void AnswerFileDialog(string fileName)
        {
            AnswerCommonDialog(dialog =>
            {
                Field<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
                Field<Button>(dialog, "openSaveButton").PerformClick();
            });
        }

        /// <summary>
        /// Clicks the button as a user does; posted, so a dialog it opens doesn't block the test.
        /// </summary>
        public static void Click(Button button)
        {
            Post(button.PerformClick);
        }

        /// <summary>
        /// Clicks the button of that name under root, posted as Click(Button).
        /// </summary>
        public static void Click(Control root, string buttonName)
        {
            Post(() => Find<Button>(root, buttonName).PerformClick());
        }

        /// <summary>
        /// The first control of the type under root with the name (any name where null), or null.
        /// </summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return Descendants(root).OfType<T>().FirstOrDefault(c => name == null || c.Name == name);
        }

        public static IEnumerable<Control> Descendants(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                    yield return grandChild;
            }
        }

        /// <summary>
        /// The value of an instance field, public or not, declared by the object's type or a base type.
        /// </summary>
        public static T Field<T>(object instance, string name)
        {
            for (Type type = instance.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(instance);
            }
            throw new ArgumentException("No field " + name);
        }

        public static List<string> OpenDialogTexts()
        {
            var texts = new List<string>();
            var call = Marshal.BeginInvoke((Action)(() => texts.AddRange(ModalDialogs().Select(f => f.GetType().Name + " '" + f.Text + "'"))));
            return call.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(5)) ? texts : new List<string> { "(UI thread busy)" };
        }

        private static IEnumerable<Form> ModalDialogs()
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList();
        }
    }
}
