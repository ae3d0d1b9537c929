using System;
using System.Windows.Forms;
using DrateVio.UI.Win.Util;

namespace Altera.Config
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada: abre o QuickConfig sobre os arquivos .config da pasta do executável.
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
