/*
 * Runs the 设备标定 form's message loop on the startup thread.
 */
using System;
using System.Windows.Forms;

namespace Calibration
{
    static class Program
    {
        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new 设备标定());
        }
    }
}
