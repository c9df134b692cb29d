/*
 * Declares entry points of the native MP2032.dll for P/Invoke. The library is located only when a
 * method is first called, and each method returns the driver's int status unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Impressão_Desktop.POSLibrary
{
    /**
     * Funções do driver MP2032.dll da Bematech.
     * */
    public static class MP2032
    {
        [DllImport("MP2032.dll")]
        public static extern int FechaPorta();

        [DllImport("MP2032.dll")]
        public static extern int ConfiguraModeloImpressora(int ModeloImpressora);

        [DllImport("MP2032.dll")]
        public static extern int IniciaPorta(String Porta);

        [DllImport("MP2032.dll")]
        public static extern int AjustaLarguraPapel(int Largura);

        /// <summary>
        /// Strings are marshalled as ANSI, the DllImport default.
        /// </summary>
        [DllImport("MP2032.dll")]
        public static extern int FormataTX(String BufTrans, int TipoLetra, int Italico, int Sublinhado, int Expandido, int Enfatizado);

        [DllImport("MP2032.dll")]
        public static extern int AcionaGuilhotina(int Modo);
    }
}
