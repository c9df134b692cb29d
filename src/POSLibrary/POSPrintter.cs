/*
 * Builds one ESC/POS job and sends it raw through the spooler: reset, optional font choice, the
 * text in code page 850 followed by two line breaks, then a partial cut.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Impressão_Desktop.POSLibrary
{
    /**
     * Impressão em impressoras ESC/POS pelo spooler do Windows.
     * */
    public static class POSPrintter
    {
        public static string GetPrinterName(string impressoraPadrao)
        {
            return impressoraPadrao;
        }

        public static bool Print(string printerName, string text, bool fonteA, bool fonteB)
        {
            List<byte> dados = new List<byte>();
            dados.AddRange(new byte[] { 27, 64 });
            if (fonteA)
                dados.AddRange(new byte[] { 27, 77, 0 });
            // If both flags are set, both commands go out and font B, sent last, wins.
            if (fonteB)
                dados.AddRange(new byte[] { 27, 77, 1 });
            dados.AddRange(Encoding.GetEncoding("cp850").GetBytes(text + "\r\n\r\n"));
            dados.AddRange(new byte[] { 27, 109 });
            return RawPrintter.SendBytesToPrinter(printerName, dados.ToArray());
        }
    }
}
