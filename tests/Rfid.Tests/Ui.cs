using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Rfid.Tests
{
    /// <summary>
    /// Drives the forms as a user would: their own handlers, and the modal windows they open.
    /// </summary>
    static class Ui
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, Private).GetValue(form);
        }

        /// <summary>
        /// Runs the action; each modal window it opens is handed to inspect and closed, and the
        /// texts of its message boxes are returned.
        /// </summary>
        public static List<string> Modal(Action action, Action<Form> inspect = null)
        {
            List<string> messages = new List<string>();
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed && f.Modal && f.Visible).ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                        messages.Add((string)form.GetType().GetField("msgbox_text", Private).GetValue(form));
                    else if (inspect != null)
                        inspect(form);
                    form.Close();
                }
            };
            timer.Start();
            Application.DoEvents();
            try { action(); }
            finally { timer.Dispose(); }
            return messages;
        }
    }
}
