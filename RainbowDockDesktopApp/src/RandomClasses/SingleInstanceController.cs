/*
 * Runs the main form as a single-instance application through the Visual Basic application model:
 * a second start of the exe does not open another window but hands its command line to the running
 * instance's StartupNextInstance handler.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

namespace RainbowDockDesktopApp.RandomClasses
{
    public class SingleInstanceController : WindowsFormsApplicationBase
    {
        private SingleInstanceController(Form mainForm, StartupNextInstanceEventHandler onNextInstance)
        {
            IsSingleInstance = true;
            MainForm = mainForm;
            StartupNextInstance += onNextInstance;
        }

        /// <summary>
        /// Runs mainForm with this process's arguments; returns when the application ends.
        /// </summary>
        public static void Run(Form mainForm, StartupNextInstanceEventHandler onNextInstance)
        {
            new SingleInstanceController(mainForm, onNextInstance).Run(Environment.GetCommandLineArgs().Skip(1).ToArray());
        }
    }
}
