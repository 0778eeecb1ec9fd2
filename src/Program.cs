/*
 * Entry point: turns on visual styles, then runs formTeldaLor as the main window.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new formTeldaLor());
        }
    }
}
