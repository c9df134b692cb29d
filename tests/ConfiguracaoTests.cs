using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Impressão_Desktop.Tests
{
    /**
     * O diálogo Configurar e a impressão pública, no formulário que o programa cria, neste processo.
     * */
    public class ConfiguracaoTests
    {
        private const string Config = @"C:\Desktop_Printer\config.txt";

        /**
         * Preenche o diálogo Configurar quando ele abrir e aperta Ok.
         * */
        private static void Responder(string marca, string porta, string caracteres)
        {
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (sender, e) =>
            {
                Config_Impressora dialogo = Application.OpenForms.OfType<Config_Impressora>().FirstOrDefault();
                if (dialogo == null)
                    return;
                timer.Stop();
                ((RadioButton)dialogo.Controls[marca]).Checked = true;
                ((ComboBox)dialogo.Controls["comboPorta"]).SelectedItem = porta;
                dialogo.Controls["txtNumCaracteres"].Text = caracteres;
                ((Button)dialogo.Controls["btnOk"]).PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void PrimeiroInicioAbreConfigurarESalvaAConfiguracao()
        {
            Directory.SetCurrentDirectory(Programa.NovaPasta(null));
            Responder("radioDaruma", "USB", "40");
            Config_Impressora.Impresora impressora = new Impressao(null).impressora;
            Assert.Equal("5,USB,40", File.ReadAllText(Config).Trim());
            Assert.Equal(Config_Impressora.Marca.Daruma_700, impressora.marca);
            Assert.Equal("USB", impressora.porta);
            Assert.Equal(40, impressora.NumOfCaracteres);
        }

        [Fact]
        public void MenuConfigurarImpressoraSalvaERecarregaAImpressora()
        {
            Directory.SetCurrentDirectory(Programa.NovaPasta("1,USB"));
            Impressao impressao = new Impressao(null);
            Config_Impressora.Impresora impressora = impressao.impressora;
            Assert.Equal(48, impressora.NumOfCaracteres);
            Responder("radioEpsonT20", "USB", "32");
            impressao.MainMenuStrip.Items[0].PerformClick();
            Assert.Equal("3,USB,32", File.ReadAllText(Config).Trim());
            impressora = impressao.impressora;
            Assert.Equal(Config_Impressora.Marca.Epson_T20, impressora.marca);
            Assert.Equal(32, impressora.NumOfCaracteres);
        }

        [Fact]
        public void ImprimirEnviaOReciboFormatadoNaPortaSerial()
        {
            string pasta = Programa.NovaPasta(null);
            var socat = Programa.PortaSerial(pasta);
            File.WriteAllText(Path.Combine(pasta, Config), "7," + Path.Combine(pasta, "porta") + ",20\n");
            Directory.SetCurrentDirectory(pasta);
            new Impressao(null).imprimir("!AE~Revista Caf&eacute;<br/>!AD~R$ 10,00");
            Assert.Equal("\x1b@Revista Cafe\n            R$ 10,00\n\x1bm", Programa.LerPortaSerial(socat, pasta));
        }
    }
}
