using System;
using System.Collections.Generic;
using System.Linq;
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
            var thread = new Thread(() =>
            {
                marshal = new Control();
                marshal.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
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
