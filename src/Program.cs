/*
 * The entry point enables visual styles and GDI+ text rendering, then runs the JalsaZa form on an
 * STA thread.
 */
using System;
using System.Windows.Forms;

namespace BribeNix
{
    static class Program
    {
        /// <summary>
        /// Glavna točka vstopa za aplikacijo.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new JalsaZa());
        }
    }
}
