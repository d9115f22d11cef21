using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ValvaTec.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: creates the main window with the real
    /// databases, reaches its controls and handlers, and answers the modal forms it opens.
    /// </summary>
    public static class FormDriver
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>The per-user folder of this test run (XDG_CONFIG_HOME under Mono).</summary>
        public static readonly string UserHome = Path.Combine(Path.GetTempPath(), "valvatec-tests-" + Guid.NewGuid().ToString("N"));

        static FormDriver()
        {
            Directory.CreateDirectory(UserHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", UserHome);
        }

        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>
        /// Creates and shows the main window, so that its Load runs, as if the program had been
        /// started with <paramref name="args"/> (the runner's own arguments are not the program's).
        /// </summary>
        public static Form1 Open(params string[] args)
        {
            string[] commandLine = new[] { "ValvaTec.exe" }.Concat(args).ToArray();
            mono_runtime_set_main_args(commandLine.Length, commandLine);
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>A field or property of an object by name.</summary>
        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, All);
                if (p != null) return (T)p.GetValue(o, null);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        /// <summary>Sets a field or property of an object by name.</summary>
        public static void Set(object o, string name, object value)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) { f.SetValue(o, value); return; }
                PropertyInfo p = t.GetProperty(name, All);
                if (p != null) { p.SetValue(o, value, null); return; }
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        /// <summary>Calls a method of an object by name and argument count; exceptions come out unwrapped.</summary>
        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(All).First(x => x.Name == name && x.GetParameters().Length == args.Length
                && x.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>Raises a handler as its control does: the control named by the handler is the sender.</summary>
        public static void Click(object form, string handler)
        {
            string control = handler.Substring(0, handler.IndexOf('_'));
            Call(form, handler, Get<object>(form, control), EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>Selects a combo box item by its text.</summary>
        public static void Select(object form, string comboName, string text)
        {
            ComboBox combo = Get<ComboBox>(form, comboName);
            int index = combo.FindStringExact(text);
            if (index < 0) throw new ArgumentException(comboName + " has no item " + text);
            combo.SelectedIndex = index;
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Answers the modal forms (message boxes and dialogs) that open while it lives, in the order
    /// given, and records what each showed; a form with no answer left is cancelled. A form that
    /// is shown again is answered again.
    /// </summary>
    public sealed class Modals : IDisposable
    {
        readonly Timer _timer = new Timer { Interval = 50 };
        readonly Queue<Func<Form, DialogResult>> _answers = new Queue<Func<Form, DialogResult>>();
        readonly HashSet<Form> _handled = new HashSet<Form>();

        /// <summary>What each modal form showed: "caption: message" for a message box, else its type name.</summary>
        public List<string> Seen { get; } = new List<string>();

        public Modals()
        {
            _timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || _handled.Contains(f)) continue;
                    _handled.Add(f);
                    f.VisibleChanged += delegate { if (!f.Visible) _handled.Remove(f); };
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Seen.Add(text != null ? f.Text + ": " + text.GetValue(f) : f.GetType().Name);
                    f.DialogResult = _answers.Count > 0 ? _answers.Dequeue()(f) : DialogResult.Cancel;
                    return;
                }
            };
            _timer.Start();
        }

        /// <summary>Answers the next modal form with a result.</summary>
        public Modals Then(DialogResult result) { return Then(f => result); }

        /// <summary>Answers the next modal form by working on it; the function's result closes it.</summary>
        public Modals Then(Func<Form, DialogResult> answer) { _answers.Enqueue(answer); return this; }

        public void Dispose() { _timer.Stop(); _timer.Dispose(); }
    }
}
