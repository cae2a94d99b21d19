using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RainbowDock.Tests.Support
{
    /// <summary>
    /// One STA thread with a WinForms message loop, as the panel's own Main has: every test builds
    /// and drives the program's forms through Run, and waits for asynchronous results with Until.
    /// </summary>
    public static class Ui
    {
        private static Control marshal;
        private static Thread uiThread;

        static Ui()
        {
            // Mono does not abort a running message loop when the runner unloads the test domain at
            // the end of the run, and the unload would wait for ever: the loop is ended here.
            AppDomain.CurrentDomain.DomainUnload += (sender, e) =>
            {
                Control ui = marshal;
                if (ui == null || uiThread == null) return;
                // a dialog left open (a late message box, also on a panel's worker thread) runs a loop
                // of its own that Mono cannot abort either: every open form is closed on its thread
                for (int i = 0; i < 20 && uiThread.IsAlive; i++)
                {
                    Form[] open = new Form[0];
                    try { open = Application.OpenForms.Cast<Form>().ToArray(); } catch (Exception) { }
                    foreach (Form form in open)
                        try { form.BeginInvoke((MethodInvoker)form.Close); } catch (Exception) { }
                    try { ui.BeginInvoke((MethodInvoker)Application.ExitThread); } catch (Exception) { }
                    uiThread.Join(1000);
                }
            };
        }

        private static Control Marshal
        {
            get
            {
                if (marshal != null) return marshal;
                var ready = new ManualResetEventSlim();
                var thread = new Thread(() =>
                {
                    Application.EnableVisualStyles();
                    marshal = new Control();
                    marshal.CreateControl();
                    IntPtr handle = marshal.Handle;
                    ready.Set();
                    Application.Run();
                }) { IsBackground = true, Name = "UI" };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.Wait();
                uiThread = thread;
                return marshal;
            }
        }

        public static void Run(Action action) { Run<object>(() => { action(); return null; }); }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Exception error = null;
            Control ui = Marshal;
            if (!ui.InvokeRequired) return func();
            var done = new ManualResetEventSlim();
            ui.BeginInvoke((MethodInvoker)(() => { try { result = func(); } catch (Exception ex) { error = ex; } finally { done.Set(); } }));
            if (!done.Wait(TimeSpan.FromMinutes(2)))
            {
                // a blocked UI thread fails this test alone: the next test gets a new UI thread
                marshal = null;
                throw new TimeoutException("the UI thread did not answer within 2 minutes");
            }
            if (error != null) throw new Exception("on the UI thread: " + error.Message, error);
            return result;
        }

        /// <summary>Polls the condition on the UI thread until it holds, then returns true; false after the timeout.</summary>
        public static bool Until(Func<bool> condition, int timeoutMs = 15000)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (DateTime.UtcNow < end)
            {
                if (Run(condition)) return true;
                Thread.Sleep(100);
            }
            return false;
        }
    }
}
