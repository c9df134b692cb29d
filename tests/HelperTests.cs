/*
 * Checks Helper.ParseTextoCodificado on a 20-column line with a default printer, one expected
 * output line per tag.
 */
using Xunit;

namespace Impressão_Desktop.Tests
{
    public class HelperTests
    {
        private static string Formatar(string texto)
        {
            return Helper.ParseTextoCodificado(texto, 20, new Config_Impressora.Impresora());
        }

        [Fact]
        public void CadaTagFormataSuaLinha()
        {
            string texto = "!AC~Banca~false~false~true<br/>!LP\n!AC~Oi\n!EDM~Revista~R$ 10,00~1\n!AE~Obrigado\n!AD~Total\nsem tag\n!LF";
            // Banca is padded to 10 columns, 2 spaces left and 3 right, between the two escape
            // sequences. Oi gets 9 spaces on each side, and the item line is 1+7+3+8+1 = 20.
            string esperado = "\x1b!0  Banca   \x1b!\x02\n"
                + "--------------------\n"
                + "         Oi         \n"
                + " Revista   R$ 10,00 \n"
                + "Obrigado\n"
                + "               Total\n"
                + "\n";
            Assert.Equal(esperado, Formatar(texto));
        }

        [Fact]
        public void TextoQueNaoCabeNaLinhaSaiInteiro()
        {
            string texto = "!AC~Grande demais~false~false~true\n!LP\n!EDM~Revista longa~R$ 100,00~1\n!AD~Longo demais para a linha";
            // Text wider than 20 columns comes out without padding or truncation.
            string esperado = "Grande demais\n"
                + "--------------------\n"
                + " Revista longa R$ 100,00 \n"
                + "Longo demais para a linha\n";
            Assert.Equal(esperado, Formatar(texto));
        }
    }
}
