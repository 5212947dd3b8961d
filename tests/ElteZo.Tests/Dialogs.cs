using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ElteZo.Tests
{
    /// <summary>
    /// Answers the message boxes and modal windows a path opens, in turn: a button's text to press, or an
    /// Action that works the window. Without an answer left, or when a window stays open 3 s after its answer,
    /// the window is closed. Seen holds the text of each message box (the title of other windows).
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so it keeps firing inside the message loop
        /// of a modal window that is waiting for an answer.
        /// </summary>
        private readonly Timer mTimer = new Timer { Interval = 50 };
        private readonly Queue<object> mAnswers;
        private readonly Dictionary<Form, DateTime> mAnswered = new Dictionary<Form, DateTime>();
        public readonly List<string> Seen = new List<string>();

        public Dialogs(params object[] pAnswers)
        {
            mAnswers = new Queue<object>(pAnswers);
            mTimer.Tick += delegate { answer(); };
            mTimer.Start();
        }

        private void answer()
        {
            // The last modal, visible form in OpenForms is taken as the window waiting for an
            // answer.
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (top == null)
                return;
            // Each window gets one answer only. One still open more than 3 s after it is closed,
            // so a test cannot hang on it.
            if (mAnswered.ContainsKey(top))
            {
                if (DateTime.Now - mAnswered[top] > TimeSpan.FromSeconds(3))
                    top.Close();
                return;
            }
            mAnswered[top] = DateTime.Now;
            // A form with a non-public msgbox_text field is read as a message box and its text is
            // recorded. Any other form records its title.
            FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            Seen.Add(text != null ? (string)text.GetValue(top) : top.Text);
            // Answers are used one per window, in order. Once they run out, null leads to the
            // window being closed.
            object answer = mAnswers.Count > 0 ? mAnswers.Dequeue() : null;
            // Given after the tick: a window the answer opens gets its answer from the next ticks.
            top.BeginInvoke((Action)delegate
            {
                if (answer is Action<Form>)
                    ((Action<Form>)answer)(top);
                else if (answer is string)
                    Press(top, (string)answer);
                else
                    top.Close();
            });
        }

        /// <summary>Clicks the button (anywhere in the window) whose text, without its '&amp;', is pText.</summary>
        public static void Press(Control pWindow, string pText)
        {
            // The '&' marking a shortcut key is dropped, so "Yes" matches "&Yes". A missing button
            // throws rather than leaving the window open.
            Button button = Find<Button>(pWindow, b => b.Text.Replace("&", "") == pText);
            if (button == null)
                throw new ArgumentException("No button " + pText + " in " + pWindow.Text);
            button.PerformClick();
        }

        /// <summary>The control of that type and name: a child of pParent first, else anywhere in it.</summary>
        public static T Named<T>(Control pParent, string pName) where T : Control
        {
            // Controls[pName] finds direct children only, so nested controls need the recursive
            // search.
            return pParent.Controls[pName] as T ?? Find<T>(pParent, c => c.Name == pName);
        }

        /// <summary>Clicks the button of that name.</summary>
        public static void Click(Control pParent, string pName)
        {
            Named<Button>(pParent, pName).PerformClick();
        }

        public static T Find<T>(Control pParent, Func<T, bool> pWanted) where T : Control
        {
            foreach (Control c in pParent.Controls)
            {
                // Depth first: a child is tested before its own children, and the first match
                // wins.
                T found = c is T && pWanted((T)c) ? (T)c : Find(c, pWanted);
                if (found != null)
                    return found;
            }
            return null;
        }

        public void Dispose()
        {
            mTimer.Stop();
            mTimer.Dispose();
        }
    }
}
