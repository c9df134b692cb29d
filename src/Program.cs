using System;
using System.Windows.Forms;

namespace Impressão_Desktop
{
    static class Program
    {
        /// <summary>
        /// Aberto pelo link com.bravobex.appprinter://endereço, recebido como primeiro argumento.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // With no arguments the form gets null. Otherwise only the first argument, the link,
            // is passed on.
            Application.Run(new Impressao(args.Length > 0 ? args[0] : null));
        }
    }
}
