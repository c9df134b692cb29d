/*
 * Exercises the Configurar dialog and Impressao.imprimir inside the test process, and also through
 * xdotool in a separately run program. Responder answers the dialog from a WinForms timer, and
 * Escolher answers it by keyboard and mouse. Each test works in a fresh folder and checks the
 * saved config line and the printer the form loaded.
 */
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
        /// <summary>
        /// This path is not rooted on Linux, so the Windows-style path is a single file name inside
        /// the current or given folder, and each test folder gets its own config.
        /// </summary>
        private const string Config = @"C:\Desktop_Printer\config.txt";

        /**
         * No diálogo Configurar, pelo teclado: Bematech MP-4200 TH, porta USB, 32 caracteres e Ok; depois o OK da mensagem.
         * */
        private static void Escolher()
        {
            // search --sync waits for the dialog to appear; U picks the USB port and 32 is typed
            // as the character count.
            Programa.Xdotool("search --sync --onlyvisible --name ^Config_Impressora$ windowfocus --sync %1 sleep 0.5 key Tab Tab Tab Tab Tab U Tab Tab Tab Tab type 32");
            Programa.Xdotool("key shift+Tab shift+Tab shift+Tab space");
            Programa.Xdotool("sleep 1 search --sync --onlyvisible --name ^OK$ mousemove --window %1 10 10 click 1");
        }

        /**
         * Preenche o diálogo Configurar quando ele abrir e aperta Ok.
         * */
        private static void Responder(string marca, string porta, string caracteres)
        {
            // A WinForms timer ticks only while a message loop runs, so it is started before the
            // call that opens the dialog and fires inside that call, polling every 200 ms;
            // stopping it first keeps later ticks from answering twice.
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
            // The line saves brand code, port and character count: Daruma with USB and 40 gives
            // 5,USB,40.
            Assert.Equal("5,USB,40", File.ReadAllText(Config).Trim());
            Assert.Equal(Config_Impressora.Marca.Daruma_700, impressora.marca);
            Assert.Equal("USB", impressora.porta);
            Assert.Equal(40, impressora.NumOfCaracteres);

            // Sem poder salvar (o arquivo é uma pasta), o programa segue com a impressora escolhida, também no menu.
            string pasta = Programa.NovaPasta(null);
            // A directory at the config path makes saving fail.
            Directory.CreateDirectory(Path.Combine(pasta, Config));
            // Runs with no link: answer the first-start dialog, reopen it from the menu and answer
            // again, then click Imprimir.
            Programa.Executar(pasta, "", () =>
            {
                Escolher();
                Programa.Xdotool("search --sync --onlyvisible --name ^menuStrip2$ mousemove --window %1 30 10 click 1");
                Escolher();
                Programa.Xdotool("search --sync --onlyvisible --name ^Imprimir$ mousemove --window %1 30 10 click 1");
            });
            // With no receipt downloaded, the error text is what gets printed, and cut, on the
            // printer chosen in the dialog.
            Assert.Equal("Falha ao buscar dados.\n[CORTE]\n", Programa.Impressora(pasta));
        }

        [Fact]
        public void MenuConfigurarImpressoraSalvaERecarregaAImpressora()
        {
            // A config line without a character count loads with 48.
            Directory.SetCurrentDirectory(Programa.NovaPasta("1,USB"));
            Impressao impressao = new Impressao(null);
            Config_Impressora.Impresora impressora = impressao.impressora;
            Assert.Equal(48, impressora.NumOfCaracteres);
            Responder("radioEpsonT20", "USB", "32");
            impressao.MainMenuStrip.Items[0].PerformClick();
            // Epson T20 with USB and 32 is saved as 3,USB,32 and then reloaded.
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
            // The accented letter prints as a plain e, and R$ 10,00 is right-aligned after 12
            // spaces in 20 columns.
            Assert.Equal("\x1b@Revista Cafe\n            R$ 10,00\n\x1bm", Programa.LerPortaSerial(socat, pasta));
        }
    }
}
