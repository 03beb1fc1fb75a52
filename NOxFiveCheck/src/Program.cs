/*
 * Runs the NOxFiveCheck form in a message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace NOxFiveCheck
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new NOxFiveCheck());
        }
    }
}
