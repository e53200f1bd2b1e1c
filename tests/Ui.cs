using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives forms as a user would: steps queued before ShowDialog run from a timer inside the
    /// modal loop, each on the newest open form of its type; Click presses a key.
    /// </summary>
    public static class Ui
    {
        static readonly Queue<Func<bool>> steps = new Queue<Func<bool>>();
        static Timer timer;
        static DateTime deadline;

        /// <summary>Queues a step to run on the newest visible form of type T.</summary>
        public static void Then<T>(Action<T> step) where T : Form
        {
            steps.Enqueue(() =>
            {
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
                if (f == null) return false;
                step(f);
                return true;
            });
            if (timer == null)
            {
                timer = new Timer { Interval = 50 };
                timer.Tick += Tick;
            }
            deadline = DateTime.Now.AddSeconds(20);
            timer.Start();
        }

        static void Tick(object sender, EventArgs e)
        {
            if (steps.Count == 0) { timer.Stop(); return; }
            if (DateTime.Now > deadline)
            {
                // A step never found its form: close every dialog so the test fails instead of hanging.
                steps.Clear();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                return;
            }
            if (steps.Peek()()) steps.Dequeue();
        }

        /// <summary>True when every queued step has run.</summary>
        public static bool Done { get { return steps.Count == 0; } }

        /// <summary>Presses a key: raises its Click as a tap would.</summary>
        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Presses a key that opens a dialog: once the timer step has returned, because Mono's
        /// timer does not tick again inside its own Tick, so the next steps would never run.
        /// </summary>
        public static void Press(Control c)
        {
            c.BeginInvoke((Action)(() => Click(c)));
        }

        /// <summary>A field of a form or control, by name, whatever its access.</summary>
        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }
    }
}
