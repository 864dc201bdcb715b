using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace PipeData.Tests
{
    /// <summary>
    /// Answers the modal windows that a handler opens (message boxes, file dialogs, the program's
    /// own dialogs), in order, from a WinForms timer: the timer ticks inside the modal loop of the
    /// thread that created it. Seen collects each answered window's message (or caption).
    /// </summary>
    internal sealed class ModalDriver : IDisposable
    {
        private readonly Queue<Action<Form>> m_answers;
        private readonly Timer m_timer = new Timer { Interval = 150 };
        public readonly List<string> Seen = new List<string>();

        public ModalDriver(params Action<Form>[] answers)
        {
            m_answers = new Queue<Action<Form>>(answers);
            m_timer.Tick += OnTick;
            m_timer.Start();
        }

        private void OnTick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                // A modal window under another one is disabled while that one is open.
                if (!f.Modal || !f.Visible || !f.Enabled || m_answers.Count == 0)
                    continue;
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Seen.Add(text != null ? (string)text.GetValue(f) : f.Text);
                m_answers.Dequeue()(f);
                return;
            }
        }

        /// <summary>Clicks the button with this text ("OK", "Yes", "No", "Cancel", "Save", "Open", or a form's own).</summary>
        public static Action<Form> Click(string buttonText)
        {
            return f => Find<Button>(f, b => b.Text == buttonText).PerformClick();
        }

        /// <summary>Types a path into a file dialog's file name box and confirms it.</summary>
        public static Action<Form> File(string path)
        {
            return f =>
            {
                ComboBox name = Find<ComboBox>(f, c => !c.Text.Contains("("));
                name.Text = path;
                Find<Button>(f, b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        /// <summary>Runs code on the modal form itself (fill its fields), then closes it with a result.</summary>
        public static Action<Form> Fill(Action<Form> fill, DialogResult result)
        {
            return f => { fill(f); f.DialogResult = result; };
        }

        private static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T t = c as T;
                if (t != null && match(t))
                    return t;
                T inner = Find(c, match);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        public void Dispose()
        {
            m_timer.Stop();
            m_timer.Dispose();
        }
    }
}
