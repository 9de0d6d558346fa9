using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace UI01.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: finds their controls, clicks them, pumps the
    /// message loop, and answers the dialogs they open.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// A field of a form (its controls are private fields).
        /// </summary>
        public static T Get<T>(object form, string name)
        {
            FieldInfo f = form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)f.GetValue(form);
        }

        public static void Set(object form, string name, object value)
        {
            form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(form, value);
        }

        public static void Click(object form, string name)
        {
            object c = Get<object>(form, name);
            if (c is ToolStripItem)
            {
                ((ToolStripItem)c).PerformClick();
            }
            else
            {
                ((Button)c).PerformClick();
            }
        }

        /// <summary>
        /// Runs the message loop (timers included) for the given time.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            while (watch.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>
        /// The next form of type TForm that opens (a modal dialog, say) is handed to act once
        /// shown. Call it before the click that opens the dialog.
        /// </summary>
        public static void OnDialog<TForm>(Action<TForm> act) where TForm : Form
        {
            OnDialog(f => f is TForm, f => act((TForm)f));
        }

        /// <summary>
        /// The next message box: act gets its text, and the box is answered.
        /// </summary>
        public static void OnMessageBox(Action<string> act, DialogResult answer = DialogResult.OK)
        {
            OnDialog(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                act(Get<string>(f, "msgbox_text"));
                f.DialogResult = answer;
            });
        }

        /// <summary>
        /// A private field declared by the given type.
        /// </summary>
        public static T Field<T>(object o, Type declaring, string name)
        {
            return (T)declaring.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// The next file or colour dialog (Mono shows it as its private CommonDialog.DialogForm).
        /// </summary>
        public static void OnCommonDialog<T>(Action<T> act) where T : CommonDialog
        {
            OnDialog(f => f.GetType().Name == "DialogForm", f => act(Field<T>(f, f.GetType(), "owner")));
        }

        /// <summary>
        /// Answers the next save (or open) file dialog with path.
        /// </summary>
        public static void SaveAs(string path)
        {
            OnCommonDialog<FileDialog>(d =>
            {
                Field<ComboBox>(d, typeof(FileDialog), "fileNameComboBox").Text = path;
                Field<Button>(d, typeof(FileDialog), "openSaveButton").PerformClick();
            });
        }

        static void OnDialog(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (match(f) && f.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        act(f);
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}
