/*
 * Collects a printer choice into the public impressora field. Each radio button's CheckedChanged
 * handler writes its Marca when that button becomes checked. The Load handler fills the port list
 * with the serial port names plus "USB", and choosing a port stores its text in porta. The Ok
 * button needs a chosen port and a parsable character count before it stores the count and closes
 * the form. Closing the form any other way keeps whatever the handlers wrote, starting from the
 * constructor defaults.
 */
using System;
using System.Windows.Forms;

namespace Impressão_Desktop
{
    public partial class Config_Impressora : Form
    {
        /// <summary>
        /// Printer models the form can select; no code in this form assigns VAZIO.
        /// </summary>
        public enum Marca
        {
            VAZIO,
            Bematech_4200,
            Bamatech_2500,
            Epson_T20,
            Feasso_02,
            Daruma_700,
            Generic_Esc_Pos_Usb_A,
            Generic_Esc_Pos_Serial,
            Generic_Esc_Pos_Usb_B,
            Usb_Direct
        }
        /// <summary>
        /// Result of the form; since it is a struct, a copy taken by a reader does not follow later
        /// changes to the field.
        /// </summary>
        public struct Impresora
        {
            public Marca marca;
            public string porta;
            public int NumOfCaracteres;
        }

        public  Impresora impressora;
        /// <summary>
        /// The default marca matches the radio button checked in the designer. porta stays null
        /// until a port is selected, and NumOfCaracteres stays 48 unless Ok accepts a value.
        /// </summary>
        public Config_Impressora()
        {
            InitializeComponent();
            impressora.marca = Marca.Bematech_4200;
            impressora.porta = null;
            impressora.NumOfCaracteres = 48;
        }

        /// <summary>
        /// A radio group raises CheckedChanged on both the button being checked and the one being
        /// cleared; the Checked test lets only the newly checked button write marca.
        /// </summary>
        private void radioBematechMp4200_CheckedChanged(object sender, EventArgs e)
        {
            if(radioBematechMp4200.Checked)
            {
                impressora.marca = Marca.Bematech_4200;
            }
        }

        private void radioBematech2500_CheckedChanged(object sender, EventArgs e)
        {
            if(radioBematech2500.Checked)
            {
                impressora.marca = Marca.Bamatech_2500;
            }
        }

        private void radioEpsonT20_CheckedChanged(object sender, EventArgs e)
        {
            if(radioEpsonT20.Checked)
            {
                impressora.marca = Marca.Epson_T20;
            }
        }

        private void radioFeasso_CheckedChanged(object sender, EventArgs e)
        {
            if(radioFeasso.Checked)
            {
                impressora.marca = Marca.Feasso_02;
            }
        }

        private void radioDaruma_CheckedChanged(object sender, EventArgs e)
        {
            if(radioDaruma.Checked)
            {
                impressora.marca = Marca.Daruma_700;
            }
        }

        /// <summary>
        /// If GetPortNames returns COM1 and COM3, the list becomes COM1, COM3, USB, so "USB" is
        /// always the last item.
        /// </summary>
        private void Config_Impressora_Load(object sender, EventArgs e)
        {
            String[] portas = System.IO.Ports.SerialPort.GetPortNames();
            for(int x = 0; x < portas.Length;x++)
            {
                comboPorta.Items.Add(portas[x]);
            }
            comboPorta.Items.Add("USB");
        }

        /// <summary>
        /// SelectedIndex is -1 when the selection is cleared; this test keeps porta unchanged then.
        /// </summary>
        private void comboPorta_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(comboPorta.SelectedIndex != -1)
            {
                impressora.porta = comboPorta.Items[comboPorta.SelectedIndex].ToString();
            }
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, leaving the form open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if(comboPorta.SelectedIndex == -1)
            {
                MessageBox.Show("Selecione uma Porta!");
                return;
            }
            if(txtNumCaracteres.Text.Length <= 0)
            {
                MessageBox.Show("Insira o número de caracteres.");
                return;
            }
            if (txtNumCaracteres.Text.Length > 0)
            {
                int numCaracteres;
                // TryParse rejects pasted non-digits or values beyond int range, such as
                // "99999999999", which the key filter does not stop.
                if (!int.TryParse(txtNumCaracteres.Text, out numCaracteres))
                {
                    MessageBox.Show("Insira o número de caracteres.");
                    return;
                }
                // Any non-negative int is accepted here, including 0.
                impressora.NumOfCaracteres = numCaracteres;
            }
            

            this.Close();
        }

        private void radioUsbEscPos_CheckedChanged(object sender, EventArgs e)
        {
            if(radioUsbEscPosA.Checked)
            {
                impressora.marca = Marca.Generic_Esc_Pos_Usb_A;
            }
        }

        private void radioUsbEscPosB_CheckedChanged(object sender, EventArgs e)
        {
            if (radioUsbEscPosB.Checked)
            {
                impressora.marca = Marca.Generic_Esc_Pos_Usb_B;
            }
        }

        private void radioGenericSerialPort_CheckedChanged(object sender, EventArgs e)
        {
            if (radioGenericSerialPort.Checked)
            {
                impressora.marca = Marca.Generic_Esc_Pos_Serial;
            }
        }

        private void radioUsbDirect_CheckedChanged(object sender, EventArgs e)
        {
            if(radioUsbDirect.Checked)
            {
                impressora.marca = Marca.Usb_Direct;
            }
        }

        /// <summary>
        /// Blocks typed keys other than digits and control characters such as Backspace; marking
        /// the key Handled keeps it out of the text box.
        /// </summary>
        private void txtNumCaracteres_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;

            }
        }
    }
}
