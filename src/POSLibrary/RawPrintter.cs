/*
 * Sends a byte array as one RAW spooler job through winspool.drv: open the printer, start a
 * document and a page, write all bytes, then end the page, end the document and close. Each step
 * runs only if the one before it succeeded, and each step that was started is ended even when a
 * later one fails. SendStringToPrinter only encodes text and defers to SendBytesToPrinter.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Impressão_Desktop.POSLibrary
{
    /**
     * Envia bytes sem conversão a uma impressora pelo spooler do Windows (winspool.drv).
     * */
    public static class RawPrintter
    {
        /// <summary>
        /// Level-1 document info, passed as a pointer to an ANSI struct; pOutputFile left null
        /// sends the job to the printer rather than to a file.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOCINFOA
        {
            public string pDocName;
            public string pOutputFile;
            public string pDataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi)]
        public static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.drv")]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", CharSet = CharSet.Ansi)]
        public static extern int StartDocPrinter(IntPtr hPrinter, int level, [In] DOCINFOA di);

        [DllImport("winspool.drv")]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv")]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv")]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv")]
        public static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);

        public static bool SendBytesToPrinter(string printerName, byte[] bytes)
        {
            IntPtr hPrinter;
            int dwWritten = 0;
            bool sucesso = false;
            DOCINFOA di = new DOCINFOA();
            di.pDocName = "Impressão Desktop";
            // RAW makes the spooler pass the bytes through without rendering, so ESC/POS commands
            // reach the device as sent.
            di.pDataType = "RAW";

            if (OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
            {
                // StartDocPrinter returns a job id, or zero on failure.
                if (StartDocPrinter(hPrinter, 1, di) != 0)
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        // A partial write counts as failure: the result is true only when every
                        // byte is reported written.
                        sucesso = WritePrinter(hPrinter, bytes, bytes.Length, out dwWritten) && dwWritten == bytes.Length;
                        EndPagePrinter(hPrinter);
                    }
                    EndDocPrinter(hPrinter);
                }
                ClosePrinter(hPrinter);
            }
            return sucesso;
        }

        public static bool SendStringToPrinter(string printerName, string text)
        {
            // Uses the process's default encoding, not the code page 850 that POSPrintter uses.
            return SendBytesToPrinter(printerName, Encoding.Default.GetBytes(text));
        }
    }
}
