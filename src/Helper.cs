/*
 * Turns tagged receipt text into fixed-width plain lines. ParseTextoCodificado splits the text
 * into lines and passes each to ProcessLine, which reads a tag from the first '~'-separated field
 * and calls the matching layout method. All layout methods pad with spaces to the static width
 * COL_COUNT, which each parse overwrites, and each returned line ends in a newline.
 */
using System;

namespace Impressão_Desktop
{
    public static class Helper
    {
        /// <summary>
        /// Shared line width in characters; set by every ParseTextoCodificado call and temporarily
        /// halved by CentralizarTexto for large font.
        /// </summary>
        public static int COL_COUNT = 32;

        public static string CENTER_TAG = "!AC";
        public static string ALINHAR_ESQUERDA_DIREITA_MARGIN = "!EDM";
        public static string ALINHAR_ESQUERDA = "!AE";
        public static string ALINHAR_DIREITA = "!AD";
        public static string LINHA_PONTILHADA = "!LP";
        public static string LINE_FEED = "!LF";
        public static string espacoTag = " ";
        public static string lineBreak = "\n";
        public static Config_Impressora.Impresora Imp;
        /// <summary>
        /// Both "&lt;br/&gt;" and real newlines split lines, and "&amp;nbsp" becomes a space first.
        /// A line without a recognized tag contributes nothing, so untagged text is dropped from
        /// the result.
        /// </summary>
        public static string ParseTextoCodificado(string txtCodificado,int columns,Config_Impressora.Impresora impressora)
        {
            Imp = impressora;
            COL_COUNT = columns;
            string stringToPrint = "";
            txtCodificado = txtCodificado.Replace("&nbsp"," ");
            txtCodificado = txtCodificado.Replace("<br/>", "\n");
            string[] txtSplited = txtCodificado.Split('\n');

            for(int i=0;i<txtSplited.Length;i++)
            {
                stringToPrint += ProcessLine(txtSplited[i]);
            }

            return stringToPrint;
        }

        /**
         * Processa linhas contendo tags de formatações especiais, retornando sua string processada.
         * */
        public static string ProcessLine(String line)
        {
            string[] tagSplited = line.Split('~');

            if (tagSplited[0] == CENTER_TAG)
            {
                // With five or more fields the three flags are read with Boolean.Parse, which
                // accepts only true or false; with fewer fields all flags are false. A bare "!AC"
                // throws on the missing text field.
                if (tagSplited.Length >= 5)
                    return CentralizarTexto(tagSplited[1], Boolean.Parse(tagSplited[2]), Boolean.Parse(tagSplited[3]), Boolean.Parse(tagSplited[4]));

                return CentralizarTexto(tagSplited[1], false, false, false);
            }
            else if (tagSplited[0] == ALINHAR_ESQUERDA_DIREITA_MARGIN)
            {
                return AlinharEsquerdaDireitaMargin(tagSplited[1], tagSplited[2], Int32.Parse(tagSplited[3]));
            }
            else if (tagSplited[0] == ALINHAR_ESQUERDA)
            {
                return AlinharEsquerda(tagSplited[1], 0);
            }
            else if (tagSplited[0] == ALINHAR_DIREITA)
            {
                return AlinharDireita(tagSplited[1], 0);
            }
            else if (tagSplited[0] == LINHA_PONTILHADA)
            {
                return LinhaPontilhada();
            }
            else if(tagSplited[0] == LINE_FEED)
            {
                return LineFeed();
            }

            return "";
        }

        /// <summary>
        /// Splits the free space between both sides, with the odd extra space on the right. For
        /// large font the width is halved during the calculation and multiplied back by 2 in both
        /// branches.
        /// </summary>
        public static string CentralizarTexto(string input,bool Negrito,bool Sublinhado,bool FonteMaior)
        {
            if (FonteMaior)
                COL_COUNT/= 2;

            if (input.Length < COL_COUNT)
            {
                // Example: width 32 and "ABC" leave 29 spaces, 14 on the left and 15 on the right;
                // with FonteMaior the width is 16, giving 6 and 7.
                int maxCharSpaces = COL_COUNT - input.Length;
                int charBeforeSpace = maxCharSpaces / 2;
                int charAfterSpace = maxCharSpaces / 2;

                if ((maxCharSpaces % 2) == 1) charAfterSpace++;

                string leftSpaces = "";
                string rightSpaces = "";

                for (int j = 0; j < charBeforeSpace; j++)
                    leftSpaces += espacoTag;

                for (int j = 0; j < charAfterSpace; j++)
                    rightSpaces += espacoTag;

                string CompressorStart = "";
                string CompressorEnd = "";

                // Large-font text is wrapped in two three-byte escape sequences, placed before the
                // left padding and after the right padding.
                if (FonteMaior)
                {
                    COL_COUNT *= 2;
                    CompressorStart = new String(new char[] { (char)0x1B, '!', '0' });
                    CompressorEnd = new String(new char[] { (char)0x1B, '!', (char)0x02 });
                }

                return CompressorStart + leftSpaces + input + rightSpaces + CompressorEnd + lineBreak;
            }
            else
            {
                // Text filling the whole width is returned as is, without padding or escape
                // sequences.
                if (FonteMaior)
                    COL_COUNT *= 2;

                return input + lineBreak;
            }
        }

        public static string LinhaPontilhada()
        {
            string output = "";

            for (int j = 0; j < COL_COUNT; j++)
                output += "-";

            return output + lineBreak;
        }

        /**
         * Passar margin em caracteres inteiro, para espaçamento correto é preciso ser um número par,caso seja ímpar vértices laterais entre os textos serão desiguais.
         * */
        public static string AlinharEsquerdaDireitaMargin(string esquerda,string direita,int margin)
        {
            string marginAll = "";

            for (int j = 0; j < margin; j++)
                marginAll += espacoTag;

            string spacoPreenchimento = "";

            // Example: width 32, "Item", "10,00" and margin 2 give 32 - (4 + 5 + 4) = 19 fill
            // spaces, for a 32-character line.
            int numSpacess = COL_COUNT - (esquerda.Length + direita.Length + margin*2);
            // On overflow one space still separates the texts and the loop adds none, so the line
            // is longer than COL_COUNT.
            if (numSpacess < 0) spacoPreenchimento += " "; 

            for (int j = 0; j < numSpacess; j++)
                spacoPreenchimento += espacoTag;

            return marginAll + esquerda + spacoPreenchimento + direita + marginAll + lineBreak;
        }

        public static string AlinharDireita(string direita, int margin)
        {
            string marginAll = "";

            for (int j = 0; j < margin; j++)
                marginAll += espacoTag;
                
            string spacoPreenchimento = "";

            // Pads on the left so text and margin end at the last column; text that overflows gets
            // no padding.
            int numSpaces = COL_COUNT - (direita.Length + marginAll.Length);
            if (numSpaces < 0) numSpaces = 0; 

            for (int j = 0; j < numSpaces; j++)
                spacoPreenchimento += espacoTag;
            
            return spacoPreenchimento + direita + marginAll + lineBreak;
        }

        public static string AlinharEsquerda(string esquerda,int margin)
        {
            string marginAll = "";

            for (int j = 0; j < margin; j++)
                marginAll += espacoTag;

            string text = marginAll + esquerda + lineBreak;
            if (!text.EndsWith(lineBreak))
                text += lineBreak;

            return text;
        }

        public static string LineFeed()
        {
            return "\n";
        }

    }
}
