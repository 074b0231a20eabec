/*
 * Enables visual styles and GDI-based text rendering, then runs Form1 as the only window until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace HtmlView
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
