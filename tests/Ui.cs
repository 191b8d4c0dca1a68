using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives forms the way a user would: clicks, pumps the message loop, and closes the
    /// message boxes a step is expected to show, collecting their texts.
    /// </summary>
    static class Ui
    {
        public static T Get<T>(object form, string name)
        {
            Type t = form.GetType();
            while (t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null) t = t.BaseType;
            return (T)t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static void Call(object form, string method, params object[] args)
        {
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>Pumps messages until the condition holds; false on time-out.</summary>
        public static bool Pump(Func<bool> until, int ms = 15000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!until())
            {
                if (sw.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Runs the step and returns the texts of the message boxes it shows, closing each one.</summary>
        /// <summary>A file dialog that opens meanwhile gets fileName typed in and is confirmed.</summary>
        public static List<string> Messages(Action step, int expect = 0, string fileName = null, int ms = 15000)
        {
            List<string> texts = new List<string>();
            List<Form> closed = new List<Form>();
            System.Threading.Thread self = System.Threading.Thread.CurrentThread;
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (owner != null && fileName != null && f.Visible)
                    {
                        object dialog = owner.GetValue(f);
                        Get<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
                        Get<Button>(dialog, "openSaveButton").PerformClick();
                        fileName = null;
                    }
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null && f.Visible && !closed.Contains(f))
                    {
                        texts.Add((string)text.GetValue(f));
                        closed.Add(f);
                        // a box shown from a worker thread is disposed there, not closed: under Mono,
                        // hiding it on that thread can wait forever for a message that never comes
                        f.BeginInvoke(new Action(() => { if (System.Threading.Thread.CurrentThread == self) f.Close(); else f.Dispose(); }));
                    }
                }
            };
            closer.Start();
            try
            {
                step();
                Pump(() => expect > 0 && texts.Count >= expect, expect == 0 ? 600 : ms);
                // the next step starts once each box is gone, as after a click
                Pump(() => closed.All(f => !f.IsHandleCreated), ms);
            }
            finally
            {
                closer.Stop();
                closer.Dispose();
            }
            return texts;
        }
    }
}
