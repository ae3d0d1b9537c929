using System;
using System.Windows.Forms;
using DrateVio.UI.Win.Util;

namespace Altera.Config
{
    static class Program
    {
        /// <summary>
        /// Opens QuickConfig on the .config files of the executable's folder.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new QuickConfig());
        }
    }
}
