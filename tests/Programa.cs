/*
 * Runs the built program under mono in its own temporary folder, with the store link, the config
 * file, the stub library path and the printer output path set up, and reads back what it printed.
 * Loja serves the receipt over loopback HTTP and records the headers it receives. The serial
 * helpers create a socat pseudo-terminal and read what reached it. All tests share the static Loja
 * and the process working directory, so parallel runs are disabled.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Impressão_Desktop.Tests
{
    /**
     * Roda o programa compilado como o usuário: mono, o link da loja e o arquivo de configuração numa pasta própria.
     * */
    public static class Programa
    {
        public const string Recibo = "!AE~Revista Café\n!AD~R$ 10,00";
        /// <summary>
        /// Expected printed form of Recibo at 20 columns: the left line as is, and R$ 10,00
        /// right-aligned after 12 spaces.
        /// </summary>
        public const string Impresso = "Revista Café\n            R$ 10,00\n";
        public static readonly string Saida = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Stubs = AcharStubs(Saida);
        /// <summary>
        /// Started once for the whole run; every test's link points to this server.
        /// </summary>
        public static readonly Loja Loja = new Loja(Recibo);

        public static string NovaPasta(string config)
        {
            string pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(pasta);
            File.Copy(Path.Combine(Saida, "bitmap.png"), Path.Combine(pasta, "bitmap.png"));
            if (config != null)
                File.WriteAllText(Path.Combine(pasta, @"C:\Desktop_Printer\config.txt"), config + "\n");
            return pasta;
        }

        public static string Executar(string pasta)
        {
            // ua and ck carry the user agent and the @-separated cookie pairs as Base64 of UTF-8;
            // the whole link is quoted as one argument.
            string link = "com.bravobex.appprinter://" + Loja.Endereco + "recibo.txt?ua=" + Base64("Navegador da Loja/1.0") + "&ck=" + Base64("a=1@b=Mg==");
            return Executar(pasta, "\"" + link + "\"", null);
        }

        /**
         * Roda o programa com os argumentos dados; enquanto ele roda, responder opera suas janelas.
         * */
        public static string Executar(string pasta, string argumentos, Action responder)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(Saida, "Impressao_Desktop.exe") + "\" " + argumentos);
            info.UseShellExecute = false;
            info.WorkingDirectory = pasta;
            // Native libraries are resolved from the stubs folder, and IMPRESSORA_SAIDA names the
            // file that Impressora later reads.
            info.EnvironmentVariables["LD_LIBRARY_PATH"] = Stubs;
            info.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(Stubs, "libserial_pty.so");
            info.EnvironmentVariables["IMPRESSORA_SAIDA"] = Path.Combine(pasta, "impressora.txt");
            using (Process processo = Process.Start(info))
            {
                if (responder != null)
                    responder();
                // A hung program, for example one waiting on a message box, is killed after 30 s
                // before the assertion fails, so it does not outlive the test.
                bool terminou = processo.WaitForExit(30000);
                if (!terminou)
                    processo.Kill();
                Assert.True(terminou, "O programa não terminou: espera numa mensagem?");
            }
            return pasta;
        }

        public static string Impressora(string pasta)
        {
            return Bytes(File.ReadAllBytes(Path.Combine(pasta, "impressora.txt")));
        }

        /**
         * Uma porta serial falsa: socat cria o pseudo-terminal "porta" e grava em serial.bin o que chega nele.
         * */
        public static Process PortaSerial(string pasta)
        {
            ProcessStartInfo info = new ProcessStartInfo("socat", "-u pty,raw,echo=0,link=porta OPEN:serial.bin,creat");
            info.UseShellExecute = false;
            info.WorkingDirectory = pasta;
            Process socat = Process.Start(info);
            // Waits up to 50 × 100 ms = 5 s for serial.bin to appear, and returns even if it never
            // does.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(pasta, "serial.bin")); i++)
                Thread.Sleep(100);
            return socat;
        }

        /**
         * O que chegou na porta até o corte (ESC m), esperando até 20 s.
         * */
        public static string LerPortaSerial(Process socat, string pasta)
        {
            string lido = "";
            // Polls every 100 ms, up to 200 times, until the data ends with ESC m; socat is killed
            // either way and whatever was read is returned.
            for (int i = 0; i < 200 && !lido.EndsWith("\x1bm"); i++)
            {
                Thread.Sleep(100);
                lido = Bytes(File.ReadAllBytes(Path.Combine(pasta, "serial.bin")));
            }
            socat.Kill();
            return lido;
        }

        /**
         * Opera as janelas do programa pelo xdotool, como o usuário no teclado e no mouse, esperando até 20 s.
         * */
        public static void Xdotool(string comandos)
        {
            ProcessStartInfo info = new ProcessStartInfo("xdotool", comandos);
            info.UseShellExecute = false;
            using (Process xdotool = Process.Start(info))
            {
                if (!xdotool.WaitForExit(20000))
                    xdotool.Kill();
            }
        }

        public static string Bytes(byte[] bytes)
        {
            // Code page 28591 is ISO-8859-1, which maps each byte to the char of the same value,
            // so escapes such as \x1b compare exactly.
            return Encoding.GetEncoding(28591).GetString(bytes);
        }

        private static string Base64(string texto)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(texto));
        }

        private static string AcharStubs(string pasta)
        {
            while (!Directory.Exists(Path.Combine(pasta, "stubs")))
                pasta = Path.GetDirectoryName(pasta.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(pasta, "stubs");
        }
    }

    /**
     * O servidor da loja: serve o recibo em 127.0.0.1 e guarda o user agent e os cookies recebidos.
     * */
    public class Loja
    {
        public string Endereco;
        public string UserAgent;
        public string Cookies;

        public Loja(string recibo)
        {
            // Port 0 lets the OS pick a free loopback port, which is read and released so
            // HttpListener can take it.
            TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            Endereco = "http://127.0.0.1:" + ((IPEndPoint)livre.LocalEndpoint).Port + "/";
            livre.Stop();
            HttpListener servidor = new HttpListener();
            servidor.Prefixes.Add(Endereco);
            servidor.Start();
            // Answers every request with the same receipt and overwrites UserAgent and Cookies
            // each time, so they reflect the last request; the background thread does not keep the
            // process alive.
            Thread atender = new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext contexto = servidor.GetContext();
                    UserAgent = contexto.Request.UserAgent;
                    Cookies = contexto.Request.Headers["Cookie"];
                    byte[] dados = Encoding.UTF8.GetBytes(recibo);
                    contexto.Response.OutputStream.Write(dados, 0, dados.Length);
                    contexto.Response.Close();
                }
            });
            atender.IsBackground = true;
            atender.Start();
        }
    }
}
