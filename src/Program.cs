/*
 * Runs myForm as the application's main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace Dungeons
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new myForm());
        }
    }
}
