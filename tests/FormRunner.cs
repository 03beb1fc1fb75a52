using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Runs a form of the suite as its program does (Application.Run on a thread of its own) and
    /// lets a test act on it on that thread: click its buttons, press its keys, read its controls.
    /// </summary>
    public sealed class FormRunner : IDisposable
    {
        public readonly Form form;
        private readonly Thread thread;

        private FormRunner(Func<Form> create)
        {
            Form created = null;
            Exception error = null;
            ManualResetEvent shown = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                try
                {
                    created = create();
                    created.Shown += (s, e) => shown.Set();
                    Application.Run(created);
                }
                catch (Exception ex)
                {
                    error = ex;
                    shown.Set();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // A message box raised while the form loads holds back Shown; the form counts as
            // started once its window exists and the box is up.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!shown.WaitOne(100) && DateTime.Now < end)
                if (created != null && created.IsHandleCreated && OpenDialog(created) != null)
                    break;
            if (created == null || !created.IsHandleCreated || error != null)
                throw new InvalidOperationException("the form did not start", error);
            form = created;
        }

        private static Form OpenDialog(Form main)
        {
            try
            {
                return (Form)main.Invoke((Func<Form>)(() =>
                {
                    foreach (Form open in Application.OpenForms)
                        if (open != main && open.Modal)
                            return open;
                    return null;
                }));
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// Waits for a message box (or other dialog) of the form, answers it and returns its
        /// message; null when none comes up in time.
        /// </summary>
        public string Dialog(DialogResult answer = DialogResult.OK, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                Form dialog = OpenDialog(form);
                if (dialog != null)
                {
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    string text = message != null ? (string)message.GetValue(dialog) : dialog.Text;
                    Do(() => dialog.DialogResult = answer);
                    return text;
                }
                Thread.Sleep(50);
            }
            return null;
        }

        public static FormRunner Start(Func<Form> create)
        {
            return new FormRunner(create);
        }

        /// <summary>Runs the action on the form's thread.</summary>
        public void Do(Action action)
        {
            form.Invoke(action);
        }

        public T Get<T>(Func<T> read)
        {
            return (T)form.Invoke(read);
        }

        /// <summary>A field of the form (a control or any other member), by its name in the code.</summary>
        public T Field<T>(string name)
        {
            return (T)FieldOf(form, name);
        }

        public static object FieldOf(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public void SetField(string name, object value)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                {
                    Do(() => f.SetValue(form, value));
                    return;
                }
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>
        /// Queues the action on the form's thread and returns at once, as a user's input does: a
        /// message box it raises is then answered with Dialog, and the calls that follow run
        /// after it (inside the box's own message loop while it is up).
        /// </summary>
        public void Post(Action action)
        {
            form.BeginInvoke(action);
        }

        public void Click(string buttonName)
        {
            Post(() => Field<Button>(buttonName).PerformClick());
        }

        /// <summary>Sends a key to the form's KeyDown handlers, as pressing it would.</summary>
        public void Key(Keys key)
        {
            Post(() => Raise(form, "OnKeyDown", new KeyEventArgs(key)));
        }

        /// <summary>Raises an event of a control through its On... method, e.g. OnValidated.</summary>
        public static void Raise(Control control, string onMethod, EventArgs e)
        {
            control.GetType().GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        public string Text(string controlName)
        {
            return Get(() => Field<Control>(controlName).Text);
        }

        public void SetText(string controlName, string text)
        {
            Do(() => Field<Control>(controlName).Text = text);
        }

        /// <summary>Waits until the condition, read on the form's thread, holds; false on time-out.</summary>
        public bool WaitFor(Func<bool> condition, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                if (Get(condition))
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>
        /// Ends the form's message loop without raising FormClosing (every form of the suite ends
        /// the whole process there with Environment.Exit), after stopping the worker threads the
        /// form keeps in its fields, which the process exit would otherwise have ended.
        /// </summary>
        public void Dispose()
        {
            for (Type t = form.GetType(); t != typeof(Form); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (f.FieldType == typeof(Thread) && f.GetValue(form) is Thread worker && worker.IsAlive)
                        worker.Abort();
            // A message box still closing has a message loop of its own, which ExitThread ends
            // first; ask again until the form's own loop has ended.
            for (int i = 0; i < 5 && thread.IsAlive; i++)
            {
                try
                {
                    if (!form.IsDisposed)
                        form.Invoke((Action)(() => Application.ExitThread()));
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
                thread.Join(2000);
            }
        }
    }
}
