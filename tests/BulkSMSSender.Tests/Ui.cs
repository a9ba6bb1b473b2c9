[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BulkSMSSender.Tests
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>Shows the main window and reaches its controls and message boxes as a user would.</summary>
    internal static class Ui
    {
        public static mainFrm Shown()
        {
            mainFrm form = new mainFrm();
            form.Show();
            return form;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Raises a protected On... event method of a control, such as OnKeyDown.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Clicks the button named by its text on the next message box, and keeps the box's caption
        /// and message.
        /// </summary>
        public sealed class Answer
        {
            public string Caption;
            public string Message;

            public Answer(string button)
            {
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms)
                    {
                        if (box.GetType().Name != "MessageBoxForm")
                        {
                            continue;
                        }
                        timer.Dispose();
                        this.Caption = box.Text;
                        this.Message = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                        foreach (Control control in box.Controls)
                        {
                            if (control is Button && control.Text.Replace("&", "") == button)
                            {
                                ((Button)control).PerformClick();
                            }
                        }
                        return;
                    }
                };
                timer.Start();
            }
        }
    }
}
