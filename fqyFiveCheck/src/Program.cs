/*
 * Runs the fqyFiveCheck form in a message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace fqyFiveCheck
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new fqyFiveCheck());
        }
    }
}
