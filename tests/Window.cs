using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BribeNix.Tests
{
    /// <summary>
    /// Reaches the form's private controls and handlers, as the window itself uses them.
    /// </summary>
    static class Window
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static JalsaZa Open()
        {
            var form = new JalsaZa();
            form.Show();
            return form;
        }

        /// <summary>
        /// Connects to the device stand-in; returns the dialog that the connect opened, or null.
        /// </summary>
        public static Form Connect(JalsaZa form)
        {
            Get<ComboBox>(form, "comboBoxComPort").Text = Device.Port;
            return Click(form, "button1_Click");
        }

        public static T Get<T>(JalsaZa form, string field)
        {
            return (T)typeof(JalsaZa).GetField(field, Members).GetValue(form);
        }

        /// <summary>
        /// Calls a handler and answers the dialog it opens from a timer that ticks inside the dialog's
        /// loop (a message box is closed); returns that dialog, or null when none opened.
        /// </summary>
        public static Form Click(JalsaZa form, string handler, Action<Form> answer = null)
        {
            Form dialog = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    (answer ?? (box => box.Close()))(dialog);
                };
                timer.Start();
                typeof(JalsaZa).GetMethod(handler, Members).Invoke(form, new object[] { form, EventArgs.Empty });
            }
            return dialog;
        }

        /// <summary>
        /// The text of a message box (Mono keeps it in the box's msgbox_text).
        /// </summary>
        public static string Message(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", Members).GetValue(box);
        }
    }
}
