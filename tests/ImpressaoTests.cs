/*
 * Runs the built program with the store link for each printer code in the config and compares what
 * reached the printer output file with the expected bytes. The serial case reads the
 * pseudo-terminal instead.
 */
using System.IO;
using System.Text;
using Xunit;

namespace Impressão_Desktop.Tests
{
    public class ImpressaoTests
    {
        private static string Imprimir(string config)
        {
            return Programa.Impressora(Programa.Executar(Programa.NovaPasta(config)));
        }

        private static string Codificado(string texto, string codificacao)
        {
            // Encodes the text and reads it back one char per byte, the same form
            // Programa.Impressora returns, so the bytes are compared exactly.
            return Programa.Bytes(Encoding.GetEncoding(codificacao).GetBytes(texto));
        }

        [Fact]
        public void LinkBaixaOReciboComCookiesEUserAgentEImprimeNaUsbDirect()
        {
            // Code 9 drops the accent and adds two CRLFs and ESC m, with no reset. The @-separated
            // cookie pairs must reach the store as a single Cookie header.
            Assert.Equal("Revista Cafe\n            R$ 10,00\n\r\n\r\n\x1bm", Imprimir("9,USB,20"));
            Assert.Equal("Navegador da Loja/1.0", Programa.Loja.UserAgent);
            Assert.Equal("a=1; b=Mg==", Programa.Loja.Cookies);
        }

        [Fact]
        public void BematechImprimeECortaNosDoisModelos()
        {
            Assert.Equal(Codificado(Programa.Impresso, "utf-8") + "\n[CORTE]\n", Imprimir("1,USB,20"));
            Assert.Equal(Codificado(Programa.Impresso, "utf-8") + "\n[CORTE]\n", Imprimir("2,USB,20"));
        }

        [Fact]
        public void EscPosUsbIniciaEscolheAFonteECorta()
        {
            string recibo = Codificado(Programa.Impresso + "\r\n\r\n", "cp850") + "\x1bm";
            // Codes 6 and 8 differ only in the ESC M font byte, 0 or 1.
            Assert.Equal("\x1b@\x1bM\0" + recibo, Imprimir("6,USB,20"));
            Assert.Equal("\x1b@\x1bM\x01" + recibo, Imprimir("8,USB,20"));
        }

        [Fact]
        public void EpsonImprimeAvancaECorta()
        {
            Assert.Equal(Codificado(Programa.Impresso + "\r\n\r\n", "utf-8") + "\n[CORTE]\n", Imprimir("3,USB,20"));
        }

        [Fact]
        public void DarumaImprime()
        {
            // Daruma output carries no cut marker.
            Assert.Equal(Codificado(Programa.Impresso, "utf-8"), Imprimir("5,USB,20"));
        }

        [Fact]
        public void SerialEnviaOLogoEOReciboNaPorta()
        {
            string pasta = Programa.NovaPasta(null);
            var socat = Programa.PortaSerial(pasta);
            File.WriteAllText(Path.Combine(pasta, @"C:\Desktop_Printer\config.txt"), "7," + Path.Combine(pasta, "porta") + ",20\n");
            Programa.Executar(pasta);
            // The logo is computed by BitmapWrapper from the same bitmap.png, centered and not
            // inverted, and is expected between the reset and the text.
            string logo = Programa.Bytes(POSLibrary.BitmapWrapper.GetLogoDataToSend(Path.Combine(pasta, "bitmap.png"), true, false));
            Assert.Equal("\x1b@" + logo + Codificado(Programa.Impresso, "cp850") + "\x1bm", Programa.LerPortaSerial(socat, pasta));
        }
    }
}
