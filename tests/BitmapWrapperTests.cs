/*
 * Draws a 2 by 25 PNG in a temporary file and checks the exact bytes GetLogoDataToSend yields,
 * once centered without inversion and once uncentered with inversion; the 25 rows force a second
 * band holding only row 24.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Impressão_Desktop.POSLibrary;
using Xunit;

namespace Impressão_Desktop.Tests
{
    public class BitmapWrapperTests
    {
        [Fact]
        public void LogoEmFaixasDe24PontosCentralizadoEInvertido()
        {
            // 2 x 25: vermelho (escuro pela luminância) em (0,0), preto em (1,24), o resto branco; duas faixas.
            string arquivo = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            using (Bitmap imagem = new Bitmap(2, 25))
            {
                using (Graphics g = Graphics.FromImage(imagem))
                    g.Clear(Color.White);
                imagem.SetPixel(0, 0, Color.Red);
                imagem.SetPixel(1, 24, Color.Black);
                imagem.Save(arquivo, ImageFormat.Png);
            }

            // Width 2 gives header bytes 2, 0. Red at (0,0) sets the top bit of column 0's first
            // byte, and black at (1,24) sets the top bit of column 1 in the second band.
            Assert.Equal(new byte[] {
                27, 97, 1, 27, 51, 24,
                27, 42, 33, 2, 0, 0x80, 0, 0, 0, 0, 0, 10,
                27, 42, 33, 2, 0, 0, 0, 0, 0x80, 0, 0, 10,
                27, 50, 27, 97, 0 }, BitmapWrapper.GetLogoDataToSend(arquivo, true, false));
            Assert.Equal(new byte[] {
                27, 51, 24,
                27, 42, 33, 2, 0, 0x7F, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 10,
                27, 42, 33, 2, 0, 0x80, 0, 0, 0, 0, 0, 10,
                27, 50 }, BitmapWrapper.GetLogoDataToSend(arquivo, false, true));
        }
    }
}
