/*
 * Helpers that stand in for a user in the tests above: raising protected handlers by reflection,
 * painting a control to a bitmap, hosting it in a shown form, and pressing buttons on modal
 * windows from a timer. Tests run one at a time, because Answer scans the process-wide
 * Application.OpenForms and a window from a parallel test could be answered instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Commons.Forms.Tests
{
    /// <summary>
    /// What WinForms itself does for a person's input: raise a control's protected On* handler,
    /// paint it, host it in a shown form, and press the buttons of the modal windows that open.
    /// </summary>
    internal static class Ui
    {
        public static void Raise(Control control, string handler, EventArgs e)
        {
            // NonPublic with Instance finds protected handlers, including inherited ones; a name
            // that matches nothing leaves GetMethod null, so Invoke throws NullReferenceException.
            control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        public static MouseEventArgs Left()
        {
            // A single left click at (5,5) with no wheel movement.
            return new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
        }

        public static Bitmap Paint(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            // DrawToBitmap paints even a control that was never shown.
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        public static Form Host(Control control)
        {
            // The form is 20 pixels larger than the control on each axis; the caller owns and
            // disposes it.
            Form form = new Form { ClientSize = control.Size + new Size(20, 20) };
            form.Controls.Add(control);
            form.Show();
            // Pending messages are processed so handles and layout exist before the test starts.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Answers the modal windows that open next, one after another, by pressing the buttons
        /// named; returns what each window said.
        /// </summary>
        public static List<string> Answer(params string[] buttons)
        {
            List<string> said = new List<string>();
            List<Form> answered = new List<Form>();
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the message
            // loop of a modal dialog; the list is returned at once and filled in as windows are
            // answered.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Takes the newest modal form not yet answered, so each window is pressed only
                // once.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !answered.Contains(f));
                // The button must be visible and its text must match buttons[said.Count], the next
                // answer due; otherwise the tick returns and tries again 200 ms later.
                Button button = (dialog == null) ? null : All(dialog).OfType<Button>().FirstOrDefault(b => b.Visible && b.Text == buttons[said.Count]);
                if (button == null)
                {
                    return;
                }
                // Forms with a private msgbox_text field report that text; any other window
                // reports its title.
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                said.Add((text == null) ? dialog.Text : (string)text.GetValue(dialog));
                answered.Add(dialog);
                if (said.Count == buttons.Length)
                {
                    // The timer stops before the last click, because that click may end the modal
                    // loop that keeps it ticking.
                    timer.Stop();
                }
                button.PerformClick();
            };
            timer.Start();
            return said;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Flattens the tree depth-first, each control before its own children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        public static Bitmap Solid(Color color)
        {
            // 300x300 covers every button size used in these tests.
            Bitmap bitmap = new Bitmap(300, 300);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
            }
            return bitmap;
        }
    }
}
