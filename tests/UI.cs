using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace CameraController.Tests
{
    /// <summary>
    /// Drives the program's forms on the test thread: pumps their messages (status threads Invoke
    /// onto it), reaches their private members, and reads and closes the dialogs they open.
    /// </summary>
    static class UI
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static void Pump(int milliseconds)
        {
            WaitFor(() => false, milliseconds);
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (condition()) return true;
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// Runs action and pumps until it has opened `expected` modal dialogs; each is recorded by
        /// its text (a message box's message, or a form's title and labels) and closed.
        /// </summary>
        public static List<string> Dialogs(Action action, int expected = 1, int milliseconds = 15000)
        {
            var seen = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                {
                    seen.Add(Text(form));
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                WaitFor(() => seen.Count >= expected, milliseconds);
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        static string Text(Form form)
        {
            FieldInfo message = form.GetType().GetField("msgbox_text", Any);
            if (message != null) return (string)message.GetValue(form);
            return string.Join("|", new[] { form.Text }.Concat(All(form).OfType<Label>().Select(l => l.Text))
                .Concat(All(form).OfType<TextBoxBase>().Select(t => t.Text)));
        }

        static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandchild in All(child)) yield return grandchild;
            }
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target.GetType();
            while (type.GetField(name, Any) == null) type = type.BaseType;
            return (T)type.GetField(name, Any).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Any).SetValue(target, value);
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            while (type.GetMethod(method, Any) == null) type = type.BaseType;
            return type.GetMethod(method, Any).Invoke(target is Type ? null : target, args);
        }

        /// <summary>A control by name anywhere under root.</summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>Does what a user's typing does: enters the box, types, leaves.</summary>
        public static void Type(Form form, TextBox box, string text, string enter = null, string leave = null)
        {
            if (enter != null) Call(form, enter, box, EventArgs.Empty);
            box.ForeColor = System.Drawing.Color.Black;
            box.Text = text;
            if (leave != null) Call(form, leave, box, EventArgs.Empty);
        }

        /// <summary>What the user picks in a list: the item, then the commit event the list raises.</summary>
        public static void Choose(Form form, ComboBox box, object item, string committed)
        {
            box.SelectedItem = item;
            Call(form, committed, box, EventArgs.Empty);
        }

        public static MouseEventArgs LeftButton => new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
    }
}
