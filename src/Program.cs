/*
 * Starts the program: turns on visual styles and GDI text rendering, then runs Main_Window until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace ecdb
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main_Window());
        }
    }
}
