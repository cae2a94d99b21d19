using System;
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
                return marshal;
            }
        }

        public static void Run(Action action) { Run<object>(() => { action(); return null; }); }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Exception error = null;
            Marshal.Invoke((MethodInvoker)(() => { try { result = func(); } catch (Exception ex) { error = ex; } }));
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
