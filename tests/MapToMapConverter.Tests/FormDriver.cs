/*
 * Lets the tests work the real winMMC window. Each driver shows a new window with its own
 * temporary folder and reaches private controls by field name through reflection. It clicks
 * controls while a timer collects and closes the modal boxes their handlers open. Dispose closes
 * the window and deletes the folder, so tests wrap a driver in using. The assembly attribute runs
 * tests one at a time, because they share process-wide state such as the clipboard, the current
 * directory, PATH and a config file beside the executable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MapToMapConverter.Tests
{
    /// <summary>Drives the real window: its private fields, and the modal boxes its handlers show.</summary>
    class FormDriver : IDisposable
    {
        public readonly winMMC Form = new winMMC();
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mmc-" + Guid.NewGuid().ToString("N"));

        public FormDriver()
        {
            Directory.CreateDirectory(Dir);
            Form.Show();
        }

        public T Get<T>(string field)
        {
            // A name that matches no private instance field of winMMC makes GetField give null, so
            // this throws rather than returning a default.
            return (T)typeof(winMMC).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        /// <summary>
        /// Sets the check state directly, which unlike a click raises no Click event on the item.
        /// </summary>
        public void Check(string item, bool on) { Get<ToolStripMenuItem>(item).Checked = on; }

        /// <summary>Writes a file below Dir and gives its folder.</summary>
        public string Write(string relative, string text)
        {
            string path = Path.Combine(Dir, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return Path.GetDirectoryName(path);
        }

        public void Folders(string tables, string source, string destination)
        {
            Get<TextBox>("textTablesPath").Text = tables;
            Get<TextBox>("textSource").Text = source;
            Get<TextBox>("textDestination").Text = destination;
        }

        /// <summary>
        /// Clicks the item or button and gives each box it shows as "caption: text", closing the
        /// box, or handing it to answer where one is given.
        /// </summary>
        public List<string> Click(string control, Action<Form> answer = null)
        {
            List<string> shown = new List<string>();
            // This Windows Forms timer ticks on the UI thread. PerformClick blocks while a
            // handler's modal box runs its own message loop, and that loop lets Tick fire and
            // close the box; without it the click would never return.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (box == Form || !box.Visible) continue;
                    // A box whose type has no private msgbox_text field is reported as its caption
                    // with empty text.
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    shown.Add(box.Text + ": " + (text == null ? "" : text.GetValue(box)));
                    if (answer != null) answer(box); else box.Close();
                }
            };
            timer.Start();
            object target = Get<object>(control);
            if (target is ToolStripItem) ((ToolStripItem)target).PerformClick(); else ((Button)target).PerformClick();
            timer.Stop();
            return shown;
        }

        public void Dispose()
        {
            if (!Form.IsDisposed) Form.Dispose();
            Directory.Delete(Dir, true);
        }
    }
}
