/*
 * Runs the rotateMeterCali form until its window closes, then the program exits.
 */
using System;
using System.Windows.Forms;

namespace 转速计校准
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs its UI thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new rotateMeterCali());
        }
    }
}
