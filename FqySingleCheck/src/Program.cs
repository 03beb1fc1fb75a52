/*
 * Starts the program by running the fqySingleCheck form until it closes.
 */
using System;
using System.Windows.Forms;

namespace FqySingleCheck
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new fqySingleCheck());
        }
    }
}
