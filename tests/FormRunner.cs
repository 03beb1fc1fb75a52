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
            if (!shown.WaitOne(30000) || error != null)
                throw new InvalidOperationException("the form did not start", error);
            form = created;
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

        public void Click(string buttonName)
        {
            Do(() => Field<Button>(buttonName).PerformClick());
        }

        /// <summary>Sends a key to the form's KeyDown handlers, as pressing it would.</summary>
        public void Key(Keys key)
        {
            Do(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { new KeyEventArgs(key) }));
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
            thread.Join(10000);
        }
    }
}
