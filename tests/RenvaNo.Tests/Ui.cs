using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenvaNo.Tests
{
    /// <summary>
    /// Answers the modal windows a call opens, as a person would, from a timer that ticks inside
    /// their message loop.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Runs action; each modal form that opens is handed to answer until it returns true. Message
        /// boxes that answer leaves alone are closed with OK. Returns the texts of the message boxes.
        /// </summary>
        public static List<string> Run(Action action, Func<Form, bool> answer = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> done = new HashSet<Form>();
            Timer timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || done.Contains(f)) continue;
                    string text = MessageText(f);
                    if (answer != null && answer(f))
                    {
                        done.Add(f);
                        if (text != null) messages.Add(text);
                    }
                    else if (text != null)
                    {
                        done.Add(f);
                        messages.Add(text);
                        f.Close();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        /// <summary>The text of a message box, or null for any other form.</summary>
        public static string MessageText(Form f)
        {
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? null : (string)field.GetValue(f);
        }

        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T inner in All<T>(c)) yield return inner;
            }
        }

        /// <summary>Types a full path into a save dialog whose name starts with prefix, and saves.</summary>
        public static bool SaveAs(Form f, string prefix, string path)
        {
            ComboBox name = All<ComboBox>(f).FirstOrDefault(c => c.Text.StartsWith(prefix));
            if (name == null) return false;
            name.Text = path;
            All<Button>(f).First(b => b.Text == "Save").PerformClick();
            return true;
        }
    }
}
