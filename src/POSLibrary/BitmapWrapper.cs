/*
 * Turns an image file into ESC/POS bytes that print it as 24-dot bit-image bands. It optionally
 * centers, sets line spacing to 24 dots so the bands touch, and emits one ESC * 33 band per 24
 * rows, each followed by a line feed. It then restores the default spacing and, if it centered,
 * left alignment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Impressão_Desktop.POSLibrary
{
    /**
     * Converte uma imagem nos comandos ESC/POS de imagem de bits (ESC * 33), em faixas de 24 pontos.
     * */
    public static class BitmapWrapper
    {
        public static byte[] GetLogoDataToSend(string file, bool centralizar, bool inverter)
        {
            List<byte> dados = new List<byte>();
            using (Bitmap bitmap = new Bitmap(file))
            {
                if (centralizar)
                    dados.AddRange(new byte[] { 27, 97, 1 });
                dados.AddRange(new byte[] { 27, 51, 24 });

                for (int y = 0; y < bitmap.Height; y += 24)
                {
                    // Band header: mode 33, then the width in columns as low and high byte; a
                    // 300-pixel width gives 44 and 1.
                    dados.AddRange(new byte[] { 27, 42, 33, (byte)(bitmap.Width % 256), (byte)(bitmap.Width / 256) });
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        for (int k = 0; k < 3; k++)
                        {
                            byte coluna = 0;
                            // Each column has 3 bytes of 8 rows each, with the top row in the high
                            // bit.
                            for (int b = 0; b < 8; b++)
                            {
                                int linha = y + k * 8 + b;
                                // Rows past the image height stay 0 even when inverting; with
                                // inverter true, the light pixels are the ones printed.
                                if (linha < bitmap.Height && Escuro(bitmap.GetPixel(x, linha)) != inverter)
                                    coluna |= (byte)(0x80 >> b);
                            }
                            dados.Add(coluna);
                        }
                    }
                    dados.Add(10);
                }

                dados.AddRange(new byte[] { 27, 50 });
                if (centralizar)
                    dados.AddRange(new byte[] { 27, 97, 0 });
            }
            return dados.ToArray();
        }

        private static bool Escuro(Color cor)
        {
            // Luminance below half counts as dark: pure red gives 0.299, so it prints.
            return (0.299 * cor.R + 0.587 * cor.G + 0.114 * cor.B) / 255 < 0.5;
        }
    }
}
