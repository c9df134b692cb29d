/*
 * Drives one print job from a launch URL to a receipt printer. The constructor strips a custom
 * scheme prefix from the URL, loads an optional base64 user agent and cookies from its query into
 * static fields, and loads the printer brand, port and column count from a one-line config file,
 * asking for them in Config_Impressora when the file cannot be read. Impressao_Load then downloads
 * the tagged text on a background thread, formats it with Helper.ParseTextoCodificado, shows it
 * and calls button2_Click, which sends the shown text to the printer through a brand-specific
 * route and exits the process after any attempt that does not return early.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Impressão_Desktop.POSLibrary;
using System.Threading;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Web;
using System.Net;
using System.Collections.Specialized;

namespace Impressão_Desktop
{
    public partial class Impressao : Form
    {
        /// <summary>
        /// Native entry points of the Daruma library; the code below treats a return of -1 as
        /// failure.
        /// </summary>
        [DllImport("DarumaFrameWork.dll")]
        public static extern int iImprimirTexto_DUAL_DarumaFramework(String stTexto, int iTam);

        [DllImport("DarumaFrameWork.dll")]
        public static extern int eBuscarPortaVelocidade_DUAL_DarumaFramework();

        /// <summary>
        /// Native entry points of the Epson library, used only for Epson_T20; -1 is checked as
        /// failure. These share names with the MP2032 calls but are separate functions.
        /// </summary>
        [DllImport("InterfaceEpsonNF.dll")]
        public static extern int IniciaPorta(String pszPorta);

        [DllImport("InterfaceEpsonNF.dll")]
        public static extern int ConfiguraTaxaSerial(int dwTaxa);

        [DllImport("InterfaceEpsonNF.dll")]
        public static extern int AcionaGuilhotina(int dwTipoCorte);

        [DllImport("InterfaceEpsonNF.dll")]
        public static extern int FechaPorta();

        [DllImport("InterfaceEpsonNF.dll")]
        public static extern int Imprimetexto(string pszTexto);

        [DllImport("InterfaceEpsonNF.dll")]
        public static extern int FormataTX(string pszTexto, int dwTipoLetra, int dwItalico, int dwSublinhado, int dwExpandido, int dwEnfatizado);

        /// <summary>
        /// Download address taken from the launch argument; it stays empty when the form is built
        /// with a null url, which makes Impressao_Load show a failure text instead of downloading.
        /// </summary>
        private static string URL="";

        /// <summary>
        /// User agent and cookie jar are shared between the constructor, which fills them from the
        /// query string, and the download thread in Impressao_Load, which hands them to
        /// MyWebClient.
        /// </summary>
        private static string Cookies = "";
        private static string UserAgent = "Mozilla/5.0 (Windows NT 6.3; rv:36.0) Gecko/20100101 Firefox/36.04";
        private static CookieContainer CookieCont= new CookieContainer();

        public Config_Impressora.Impresora impressora;
        /// <summary>
        /// Config file holding a single comma-separated line "brand,port,columns", where brand is
        /// the integer value of Config_Impressora.Marca.
        /// </summary>
        public string path = @"C:\Desktop_Printer\config.txt";
        /// <summary>
        /// Order matters: the URL and cookies are parsed first, then the configuration is loaded so
        /// impressora is set before Impressao_Load formats text with its column count.
        /// </summary>
        public Impressao(string url)
        {
            InitializeComponent();
            // Turns off the cross-thread check so the worker threads below can touch textBox2
            // directly, as button2_Click does when reading it.
            Control.CheckForIllegalCrossThreadCalls = false;
            if (url != null)
            {
                // Removes the custom scheme prefix so the remainder parses as an ordinary Uri and
                // can be downloaded as is.
                URL = url.Replace("com.bravobex.appprinter://", "");
                // Any failure in this block, such as an unparsable URI, invalid base64 or a
                // rejected cookie, is swallowed; URL keeps its value, so the download is still
                // attempted later.
                try
                {
                    Uri uri = new Uri(URL);
                    NameValueCollection NVCol = System.Web.HttpUtility.ParseQueryString(uri.Query);
                    if (NVCol["ua"] != null)
                    {
                        // The ua parameter is base64 of UTF-8 text and replaces the default user
                        // agent.
                        byte[] data = Convert.FromBase64String(NVCol["ua"]);
                        UserAgent = System.Text.Encoding.UTF8.GetString(data);
                    }

                    if (NVCol["ck"] != null)
                    {
                        byte[] data = Convert.FromBase64String(NVCol["ck"]);
                        Cookies = System.Text.Encoding.UTF8.GetString(data);
                        // Cookies arrive as one '@'-separated list. Example: "a=1@b=x=y@c" gives
                        // a=1, b with value "x=y" (split only at the first '='), and c with an
                        // empty value.
                        string[] CookieSplited = Cookies.Split('@');

                        foreach (string Cookie in CookieSplited)
                        {
                            Cookie cook = null;
                            string[] nomeValor = Cookie.Split(new char[] { '=' }, 2);
                            if (nomeValor.Length == 2)
                            {
                                cook = new Cookie(nomeValor[0], nomeValor[1]);
                            }
                            else
                            {
                                cook = new Cookie(nomeValor[0], "");
                            }
                            // Each cookie gets a one-day expiry and is registered in the shared
                            // container for this URI.
                            cook.Expires = DateTime.UtcNow.AddDays(1);
                            CookieCont.Add(uri, cook);
                        }
                    }
                }
                catch
                {

                }
            }
            
            // On first run, or when the file cannot be read, the settings dialog is shown modally;
            // an empty brand or port ends the process, otherwise the answers are saved.
            string[] lines = ReadConfig();
            if (lines == null)
            {
                Config_Impressora f = new Config_Impressora();
                f.ShowDialog();
                Config_Impressora.Impresora imp = f.impressora;
                if (imp.marca == Config_Impressora.Marca.VAZIO || imp.porta==null || imp.porta=="")
                {
                    MessageBox.Show("Não Foi Possível Salvar Os Dados!");
                    Environment.Exit(0);
                }
                else
                {
                    SalvaConfig(imp.marca, imp.porta,imp.NumOfCaracteres.ToString());
                    impressora = imp;
                }
                
            }
            // The file is read again even after the dialog, so impressora takes what was saved.
            // Example: "3,COM1,48" gives brand 3, port COM1 and 48 columns; if this read fails the
            // constructor returns with impressora left as set above.
            string[] l = ReadConfig();
            if (l == null)
                return;
            impressora.marca = (Config_Impressora.Marca)Convert.ToInt32(l[0]);
            impressora.porta = l[1];
            // A line with other than exactly three fields falls back to 48 columns; a non-numeric
            // brand or column field throws.
            if (l.Length != 3)
                impressora.NumOfCaracteres = 48;
            else
                impressora.NumOfCaracteres = int.Parse(l[2]);
        }

        

        /// <summary>
        /// Overwrites the whole file with one line; a failed write only shows a message, and the
        /// callers then reread whatever the file holds.
        /// </summary>
        public void SalvaConfig(Config_Impressora.Marca impressora,string porta,string numOfCaracteres)
        {
            try
            {
                System.IO.StreamWriter sw = new System.IO.StreamWriter(path, false);
                sw.WriteLine(((int)impressora)+","+porta+","+numOfCaracteres);
                sw.Close();
            }catch(Exception e)
            {
                MessageBox.Show("Falha ao Salvar a Configuração: " + e.Message);
            }
        }

        /// <summary>
        /// Returns the first line split on commas, or null on any failure, including a missing file
        /// and an empty file, whose null ReadLine result throws inside the try.
        /// </summary>
        public string[] ReadConfig()
        {
            System.IO.StreamReader rw=null;
            try
            {
                rw = new System.IO.StreamReader(path);
                string[] lines = rw.ReadLine().Split(',');
                rw.Close();
                return lines;
            }
            catch(Exception)
            {
                if (rw != null)
                    rw.Close();
                return null;
            }
        }

        /// <summary>
        /// Decomposes text to FormD so accented letters become a base letter plus combining marks,
        /// then drops those marks. Example: "ação" becomes "acao".
        /// </summary>
        public static string RemoveAccents(string text)
        {
            StringBuilder sbReturn = new StringBuilder();
            var arrayText = text.Normalize(NormalizationForm.FormD).ToCharArray();
            foreach (char letter in arrayText)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(letter) != UnicodeCategory.NonSpacingMark)
                    sbReturn.Append(letter);
            }
            return sbReturn.ToString();
        } 

        /// <summary>
        /// Prints raw tagged text on a new thread: it HTML-decodes it, turns "&lt;br/&gt;" into
        /// newlines, formats it with the current impressora and strips accents before choosing a
        /// route by brand. Unlike button2_Click it never exits the process, and a failure uses
        /// break, which only leaves the switch.
        /// </summary>
        public void imprimir(String text)
        {
            Thread ImpThread = new Thread(() =>
            {
                text = HttpUtility.HtmlDecode(text);
                text = text.Replace("<br/>", "\n");
                if (text != null)
                {
                    string textoFormatado = Helper.ParseTextoCodificado(text, impressora.NumOfCaracteres, impressora);
                    textoFormatado = RemoveAccents(textoFormatado);
                    switch (impressora.marca)
                    {
                        // Both Bematech cases close any open port first, select a printer model (7
                        // here, 8 in the next case), open the configured port, set the paper
                        // width, send the text and cut; a negative result from configuring,
                        // opening or cutting stops after a message, while a width failure still
                        // lets printing continue.
                        case Config_Impressora.Marca.Bematech_4200:
                            MP2032.FechaPorta();
                            if (MP2032.ConfiguraModeloImpressora(7) < 0)
                            {
                                MessageBox.Show("Erro ao Configurar Impressora!");
                                break;
                            }
                            if (MP2032.IniciaPorta(impressora.porta) < 0)
                            {
                                MessageBox.Show("Erro ao Abrir a Porta: " + impressora.porta);
                                break;
                            }
                            if (MP2032.AjustaLarguraPapel(76) < 0)
                            {
                                MessageBox.Show("Erro ao Ajustar a Largura do Papel para 76 MM");
                            }
                            MP2032.FormataTX(textoFormatado, 2, 0, 0, 0, 0);
                            if (MP2032.AcionaGuilhotina(1) < 0)
                            {
                                MessageBox.Show("Erro ao Imprimir!");
                                break;
                            }
                            break;
                        case Config_Impressora.Marca.Bamatech_2500:
                            MP2032.FechaPorta();
                            if (MP2032.ConfiguraModeloImpressora(8) < 0)
                            {
                                MessageBox.Show("Erro ao Configurar Impressora!");
                                break;
                            }
                            if (MP2032.IniciaPorta(impressora.porta) < 0)
                            {
                                MessageBox.Show("Erro ao Abrir a Porta: " + impressora.porta);
                                break;
                            }
                            if (MP2032.AjustaLarguraPapel(76) < 0)
                            {
                                MessageBox.Show("Erro ao Ajustar a Largura do Papel para 76 MM");
                            }
                            MP2032.FormataTX(textoFormatado, 2, 0, 0, 0, 0);
                            if (MP2032.AcionaGuilhotina(1) < 0)
                            {
                                MessageBox.Show("Erro ao Imprimir!");
                                break;
                            }
                            break;
                        // Daruma finds the port and speed itself, so the configured port is not
                        // passed.
                        case Config_Impressora.Marca.Daruma_700:
                            if (eBuscarPortaVelocidade_DUAL_DarumaFramework() == -1)
                            {
                                MessageBox.Show("Erro ao Detectar Impressora, Verifique a Conexão!");
                                break;
                            }
                            if (iImprimirTexto_DUAL_DarumaFramework(textoFormatado, 0) == -1)
                            {
                                MessageBox.Show("Erro ao Imprimir!");
                                break;
                            }
                            break;
                        // Epson opens the port, sets 115200 baud only when the port name contains
                        // "COM", sends the text plus two blank lines before cutting, and closes
                        // the port last.
                        case Config_Impressora.Marca.Epson_T20:
                            if (IniciaPorta(impressora.porta) == -1)
                            {
                                MessageBox.Show("Erro ao Abrir a Porta: " + impressora.porta);
                                break;
                            }
                            if (impressora.porta.Contains("COM") && ConfiguraTaxaSerial(115200) == -1)
                            {
                                MessageBox.Show("Erro ao Configurar Taxa Serial!");
                                break;
                            }
                            FormataTX(textoFormatado, 2, 0, 0, 0, 0);
                            FormataTX("\r\n\r\n", 2, 0, 0, 0, 0);
                            if (AcionaGuilhotina(1) == -1)
                            {
                                MessageBox.Show("Erro ao Imprimir!");
                                break;
                            }
                            if (FechaPorta() == -1)
                            {
                                MessageBox.Show("Erro ao Fechar a Porta: " + impressora.porta);
                                break;
                            }
                            break;
                        case Config_Impressora.Marca.Feasso_02:
                            MessageBox.Show("Impressora Não Implementada");
                            break;
                        // Both generic USB cases print to the system default printer name as
                        // resolved by POSPrintter.GetPrinterName; A and B differ only in the two
                        // boolean flags, which are swapped.
                        case Config_Impressora.Marca.Generic_Esc_Pos_Usb_A:
                            string printterName = Impressão_Desktop.POSLibrary.POSPrintter.GetPrinterName(new PrinterSettings().PrinterName);
                            POSLibrary.POSPrintter.Print(printterName, textoFormatado,true,false);
                            break;
                        case Config_Impressora.Marca.Generic_Esc_Pos_Usb_B:
                            string printterName2 = Impressão_Desktop.POSLibrary.POSPrintter.GetPrinterName(new PrinterSettings().PrinterName);
                            POSLibrary.POSPrintter.Print(printterName2, textoFormatado, false,true);
                            break;
                        // Opens the port at 115200 baud, writes an opening command, the text
                        // encoded in code page 850 and a closing command, then closes the port;
                        // any exception is only shown.
                        case Config_Impressora.Marca.Generic_Esc_Pos_Serial:
                            SerialPort serialPort1 = new SerialPort();
                            serialPort1.PortName = impressora.porta;
                            serialPort1.BaudRate = 115200;
                            try
                            {
                                serialPort1.Open();
                                byte[] buffer = System.Text.Encoding.GetEncoding("cp850").GetBytes(textoFormatado);
                                byte[] comando = new byte[] { 27, 64 };
                                serialPort1.Write(comando, 0, comando.Length);
                                serialPort1.Write(buffer, 0, buffer.Length);
                                comando = new byte[] { 27, 109 };
                                serialPort1.Write(comando, 0, comando.Length);
                                serialPort1.Close();
                            }
                            catch (Exception e)
                            {
                                MessageBox.Show(e.Message);
                            }
                            break;
                        // Sends the formatted string to the default printer through RawPrintter,
                        // without the suffix that button2_Click appends.
                        case Config_Impressora.Marca.Usb_Direct:
                            string printterName3 = Impressão_Desktop.POSLibrary.POSPrintter.GetPrinterName(new PrinterSettings().PrinterName);

                            RawPrintter.SendStringToPrinter(printterName3, textoFormatado);
                            break;
                    }
                }
            });
            ImpThread.Start();
        }

        /// <summary>
        /// On a new thread downloads the tagged text from URL with the saved cookies and user
        /// agent, decodes it as UTF-8, formats it with the configured column count and shows it in
        /// textBox2.
        /// </summary>
        private void Impressao_Load(object sender, EventArgs e)
        {
            Thread thread = new Thread(() =>
                {
                    MyWebClient wc = new MyWebClient(CookieCont, UserAgent);
                    wc.Encoding = System.Text.Encoding.UTF8;
                    if (URL != null && URL != "")
                    {
                        try
                        {
                            string data = wc.DownloadString(URL);
                            string temp = Helper.ParseTextoCodificado(data, impressora.NumOfCaracteres, impressora);
                            // The update goes through Invoke when required because this code runs
                            // off the UI thread.
                            if (this.InvokeRequired)
                            {
                                this.textBox2.Invoke((MethodInvoker)delegate
                                {
                                    textBox2.Text = temp;
                                });
                            }
                            else
                            {
                                textBox2.Text = temp;
                            }
                            // Printing starts at once with the shown text; button2_Click starts
                            // its own thread, which exits the process when its route completes
                            // without an early return.
                            button2_Click(null, null);
                        }
                        catch (Exception ex)
                        {
                            // A failed download or format shows the exception with its stack trace
                            // and ends the process.
                            MessageBox.Show(ex.Message+" "+ex.StackTrace);
                            Environment.Exit(0);
                        }
                    }
                    else
                    {
                        // With no URL the box shows a failure text and nothing is printed.
                        textBox2.BeginInvoke((MethodInvoker)delegate { textBox2.Text = "Falha ao buscar dados."; });
                    }
                });
                thread.Start();
        }

        /// <summary>
        /// Lets the user change the settings; the new values are saved and then read back from the
        /// file into a fresh Impresora.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Config_Impressora f = new Config_Impressora();
            f.ShowDialog();
            Config_Impressora.Impresora imp = f.impressora;
            // A missing brand or a null port closes the form and ends the process; unlike the
            // constructor, an empty port string is accepted and saved here.
            if (imp.marca == Config_Impressora.Marca.VAZIO || imp.porta == null)
            {
                MessageBox.Show("Não Foi Possível Salvar Os Dados!");
                this.Close();
                Environment.Exit(0);
            }
            else
            {
                SalvaConfig(imp.marca, imp.porta,imp.NumOfCaracteres.ToString());
            }
            string[] l = ReadConfig();
            if (l == null)
                return;
            impressora = new Config_Impressora.Impresora();
            impressora.marca = (Config_Impressora.Marca)Convert.ToInt32(l[0]);
            impressora.porta = l[1];
            if (l.Length != 3)
                impressora.NumOfCaracteres = 48;
            else
                impressora.NumOfCaracteres = int.Parse(l[2]);
        }

        /// <summary>
        /// Prints the current contents of textBox2, which already hold the formatted text, on a new
        /// thread using the configured route. Routes that end with break fall through to
        /// Environment.Exit, so a completed attempt closes the application, while a driver error
        /// that returns early or an exception caught below leaves the form open for another try.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(() =>
                {
                    try
                    {
                        // The text is read from the box rather than reformatted, so accents are
                        // kept except on the Usb_Direct route.
                        String text = textBox2.Text;

                        switch (impressora.marca)
                        {
                            // Same driver sequences as in imprimir, but a failure returns from the
                            // thread instead of breaking, which skips the exit below.
                            case Config_Impressora.Marca.Bematech_4200:
                                MP2032.FechaPorta();
                                if (MP2032.ConfiguraModeloImpressora(7) < 0)
                                {
                                    MessageBox.Show("Erro ao Configurar Impressora!");
                                    return;
                                }
                                if (MP2032.IniciaPorta(impressora.porta) < 0)
                                {
                                    MessageBox.Show("Erro ao Abrir a Porta: " + impressora.porta);
                                    return;
                                }
                                if (MP2032.AjustaLarguraPapel(76) < 0)
                                {
                                    MessageBox.Show("Erro ao Ajustar a Largura do Papel para 76 MM");
                                }
                                MP2032.FormataTX(text, 2, 0, 0, 0, 0);
                                if (MP2032.AcionaGuilhotina(1) < 0)
                                {
                                    MessageBox.Show("Erro ao Imprimir!");
                                    return;
                                }
                                break;
                            case Config_Impressora.Marca.Bamatech_2500:
                                MP2032.FechaPorta();
                                if (MP2032.ConfiguraModeloImpressora(8) < 0)
                                {
                                    MessageBox.Show("Erro ao Configurar Impressora!");
                                    return;
                                }
                                if (MP2032.IniciaPorta(impressora.porta) < 0)
                                {
                                    MessageBox.Show("Erro ao Abrir a Porta: " + impressora.porta);
                                    return;
                                }
                                if (MP2032.AjustaLarguraPapel(76) < 0)
                                {
                                    MessageBox.Show("Erro ao Ajustar a Largura do Papel para 76 MM");
                                }
                                MP2032.FormataTX(text, 2, 0, 0, 0, 0);
                                if (MP2032.AcionaGuilhotina(1) < 0)
                                {
                                    MessageBox.Show("Erro ao Imprimir!");
                                    return;
                                }
                                break;
                            case Config_Impressora.Marca.Daruma_700:
                                if (eBuscarPortaVelocidade_DUAL_DarumaFramework() == -1)
                                {
                                    MessageBox.Show("Erro ao Detectar Impressora, Verifique a Conexão!");
                                    return;
                                }
                                if (iImprimirTexto_DUAL_DarumaFramework(text, 0) == -1)
                                {
                                    MessageBox.Show("Erro ao Imprimir!");
                                    return;
                                }
                                break;
                            case Config_Impressora.Marca.Epson_T20:
                                if (IniciaPorta(impressora.porta) == -1)
                                {
                                    MessageBox.Show("Erro ao Abrir a Porta: " + impressora.porta);
                                    return;
                                }
                                if (impressora.porta.Contains("COM") && ConfiguraTaxaSerial(115200) == -1)
                                {
                                    MessageBox.Show("Erro ao Configurar Taxa Serial!");
                                    return;
                                }
                                FormataTX(text, 2, 0, 0, 0, 0);
                                FormataTX("\r\n\r\n", 2, 0, 0, 0, 0);
                                if (AcionaGuilhotina(1) == -1)
                                {
                                    MessageBox.Show("Erro ao Imprimir!");
                                    return;
                                }
                                if (FechaPorta() == -1)
                                {
                                    MessageBox.Show("Erro ao Fechar a Porta: " + impressora.porta);
                                    return;
                                }
                                break;
                            case Config_Impressora.Marca.Feasso_02:
                                MessageBox.Show("Impressora Não Implementada");
                                break;
                            case Config_Impressora.Marca.Generic_Esc_Pos_Usb_A:
                                string printterName = Impressão_Desktop.POSLibrary.POSPrintter.GetPrinterName(new PrinterSettings().PrinterName);
                                Impressão_Desktop.POSLibrary.POSPrintter.Print(printterName, text,true,false);
                                break;
                            case Config_Impressora.Marca.Generic_Esc_Pos_Usb_B:
                                string printterName2 = Impressão_Desktop.POSLibrary.POSPrintter.GetPrinterName(new PrinterSettings().PrinterName);
                                Impressão_Desktop.POSLibrary.POSPrintter.Print(printterName2, text, false,true);
                                break;
                            // Unlike imprimir, this serial route uses 9600 baud and writes logo
                            // data built from bitmap.png between the opening command and the code
                            // page 850 text; exceptions are shown and the switch then ends, so the
                            // process still exits.
                            case Config_Impressora.Marca.Generic_Esc_Pos_Serial:
                                SerialPort serialPort1 = new SerialPort();
                                serialPort1.PortName = impressora.porta;
                                serialPort1.BaudRate = 9600;
                                try
                                {
                                    serialPort1.Open();
                                    byte[] buffer = BitmapWrapper.GetLogoDataToSend("bitmap.png", true, false);
                                    byte[] comando = new byte[] { 27, 64 };
                                    serialPort1.Write(comando, 0, comando.Length);
                                    serialPort1.Write(buffer, 0, buffer.Length);
                                    buffer = System.Text.Encoding.GetEncoding("cp850").GetBytes(text);
                                    serialPort1.Write(buffer, 0, buffer.Length);
                                    comando = new byte[] { 27, 109 };
                                    serialPort1.Write(comando, 0, comando.Length);
                                    serialPort1.Close();
                                }
                                catch (Exception ab)
                                {
                                    MessageBox.Show(ab.Message);
                                }
                                break;
                            case Config_Impressora.Marca.Usb_Direct:
                                {
                                    string printterName3 = Impressão_Desktop.POSLibrary.POSPrintter.GetPrinterName(new PrinterSettings().PrinterName);
                                    // Accents are removed on this route only, and two CRLFs plus a
                                    // trailing escape sequence are appended after the text.
                                    string text2 = RemoveAccents(text);

                                    RawPrintter.SendStringToPrinter(printterName3, text2 + "\r\n\r\n\x1B" + "m");
                                    break;
                                }
                        }
                    }
                    catch(Exception ex2)
                    {
                        // Any other exception shows its full details and returns, keeping the
                        // application open.
                        MessageBox.Show(ex2.ToString());
                        return;
                    }
                    // Reached after every route that ends with break, including the
                    // unimplemented-printer message.
                    Environment.Exit(0);
            });
            thread.Start();
        }
    }
}
