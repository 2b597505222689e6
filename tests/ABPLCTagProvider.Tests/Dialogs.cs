using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ABPLCTagProvider.Tests
{
    /// <summary>
    /// Answers the modal windows that a click opens, and records their captions.
    /// </summary>
    static class Dialogs
    {
        /// <summary>
        /// Runs click; each step acts on the next modal window that comes on top. A window with no
        /// step left is closed.
        /// </summary>
        public static List<string> Answer(Action click, params Action<Form>[] steps)
        {
            List<string> captions = new List<string>();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            Form seen = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (top == null || top == seen)
                    {
                        return;
                    }
                    seen = top;
                    captions.Add(top.Text);
                    // Run after the tick: a busy timer does not tick again, and a step may open a window.
                    Action<Form> step = queue.Count > 0 ? queue.Dequeue() : f => f.Close();
                    // A step that throws is recorded by the exception's name, and its window closed.
                    top.BeginInvoke((Action)(() =>
                    {
                        try { step(top); }
                        catch (Exception ex) { captions.Add(ex.GetType().Name); top.Close(); }
                    }));
                };
                timer.Start();
                click();
            }
            return captions;
        }

        /// <summary>
        /// A control that a form holds in a private field.
        /// </summary>
        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>
        /// Step that fills the MemoryArea dialog and presses its OK button.
        /// </summary>
        public static Action<Form> FillArea(int typeIndex, string file, string size)
        {
            return dialog =>
            {
                Get<ComboBox>(dialog, "MemoryTypeComboBox").SelectedIndex = typeIndex;
                Get<TextBox>(dialog, "FileSlotTextBox").Text = file;
                Get<TextBox>(dialog, "SizeTextBox").Text = size;
                Get<Button>(dialog, "ButtonOK").PerformClick();
            };
        }
    }
}
