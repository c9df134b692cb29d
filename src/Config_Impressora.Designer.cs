namespace Impressão_Desktop
{
    partial class Config_Impressora
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Config_Impressora));
            this.radioBematechMp4200 = new System.Windows.Forms.RadioButton();
            this.radioBematech2500 = new System.Windows.Forms.RadioButton();
            this.radioEpsonT20 = new System.Windows.Forms.RadioButton();
            this.radioFeasso = new System.Windows.Forms.RadioButton();
            this.radioDaruma = new System.Windows.Forms.RadioButton();
            this.comboPorta = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.radioUsbEscPosA = new System.Windows.Forms.RadioButton();
            this.radioGenericSerialPort = new System.Windows.Forms.RadioButton();
            this.txtNumCaracteres = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.radioUsbEscPosB = new System.Windows.Forms.RadioButton();
            this.radioUsbDirect = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // radioBematechMp4200
            // 
            this.radioBematechMp4200.AutoSize = true;
            this.radioBematechMp4200.Checked = true;
            this.radioBematechMp4200.Location = new System.Drawing.Point(31, 41);
            this.radioBematechMp4200.Name = "radioBematechMp4200";
            this.radioBematechMp4200.Size = new System.Drawing.Size(137, 17);
            this.radioBematechMp4200.TabIndex = 0;
            this.radioBematechMp4200.TabStop = true;
            this.radioBematechMp4200.Text = "Bematech MP-4200 TH";
            this.radioBematechMp4200.UseVisualStyleBackColor = true;
            this.radioBematechMp4200.CheckedChanged += new System.EventHandler(this.radioBematechMp4200_CheckedChanged);
            // 
            // radioBematech2500
            // 
            this.radioBematech2500.AutoSize = true;
            this.radioBematech2500.Location = new System.Drawing.Point(31, 64);
            this.radioBematech2500.Name = "radioBematech2500";
            this.radioBematech2500.Size = new System.Drawing.Size(100, 17);
            this.radioBematech2500.TabIndex = 1;
            this.radioBematech2500.TabStop = true;
            this.radioBematech2500.Text = "Bematech 2500";
            this.radioBematech2500.UseVisualStyleBackColor = true;
            this.radioBematech2500.CheckedChanged += new System.EventHandler(this.radioBematech2500_CheckedChanged);
            // 
            // radioEpsonT20
            // 
            this.radioEpsonT20.AutoSize = true;
            this.radioEpsonT20.Location = new System.Drawing.Point(31, 87);
            this.radioEpsonT20.Name = "radioEpsonT20";
            this.radioEpsonT20.Size = new System.Drawing.Size(103, 17);
            this.radioEpsonT20.TabIndex = 2;
            this.radioEpsonT20.TabStop = true;
            this.radioEpsonT20.Text = "EPSON TM-T20";
            this.radioEpsonT20.UseVisualStyleBackColor = true;
            this.radioEpsonT20.CheckedChanged += new System.EventHandler(this.radioEpsonT20_CheckedChanged);
            // 
            // radioFeasso
            // 
            this.radioFeasso.AutoSize = true;
            this.radioFeasso.Location = new System.Drawing.Point(31, 110);
            this.radioFeasso.Name = "radioFeasso";
            this.radioFeasso.Size = new System.Drawing.Size(125, 17);
            this.radioFeasso.TabIndex = 3;
            this.radioFeasso.TabStop = true;
            this.radioFeasso.Text = "FEASSO F-IMTER02";
            this.radioFeasso.UseVisualStyleBackColor = true;
            this.radioFeasso.CheckedChanged += new System.EventHandler(this.radioFeasso_CheckedChanged);
            // 
            // radioDaruma
            // 
            this.radioDaruma.AutoSize = true;
            this.radioDaruma.Location = new System.Drawing.Point(31, 133);
            this.radioDaruma.Name = "radioDaruma";
            this.radioDaruma.Size = new System.Drawing.Size(99, 17);
            this.radioDaruma.TabIndex = 4;
            this.radioDaruma.TabStop = true;
            this.radioDaruma.Text = "Daruma DR700";
            this.radioDaruma.UseVisualStyleBackColor = true;
            this.radioDaruma.CheckedChanged += new System.EventHandler(this.radioDaruma_CheckedChanged);
            // 
            // comboPorta
            // 
            this.comboPorta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPorta.FormattingEnabled = true;
            this.comboPorta.Location = new System.Drawing.Point(59, 273);
            this.comboPorta.Name = "comboPorta";
            this.comboPorta.Size = new System.Drawing.Size(134, 21);
            this.comboPorta.TabIndex = 5;
            this.comboPorta.SelectedIndexChanged += new System.EventHandler(this.comboPorta_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 276);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Porta:";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(72, 338);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(53, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 20);
            this.label2.TabIndex = 8;
            this.label2.Text = "Configurar";
            // 
            // radioUsbEscPosA
            // 
            this.radioUsbEscPosA.AutoSize = true;
            this.radioUsbEscPosA.Location = new System.Drawing.Point(31, 156);
            this.radioUsbEscPosA.Name = "radioUsbEscPosA";
            this.radioUsbEscPosA.Size = new System.Drawing.Size(180, 17);
            this.radioUsbEscPosA.TabIndex = 9;
            this.radioUsbEscPosA.TabStop = true;
            this.radioUsbEscPosA.Text = "Generic ESC/POS USB FONT A";
            this.radioUsbEscPosA.UseVisualStyleBackColor = true;
            this.radioUsbEscPosA.CheckedChanged += new System.EventHandler(this.radioUsbEscPos_CheckedChanged);
            // 
            // radioGenericSerialPort
            // 
            this.radioGenericSerialPort.AutoSize = true;
            this.radioGenericSerialPort.Location = new System.Drawing.Point(31, 202);
            this.radioGenericSerialPort.Name = "radioGenericSerialPort";
            this.radioGenericSerialPort.Size = new System.Drawing.Size(154, 17);
            this.radioGenericSerialPort.TabIndex = 10;
            this.radioGenericSerialPort.TabStop = true;
            this.radioGenericSerialPort.Text = "Generic ESC/POS SERIAL";
            this.radioGenericSerialPort.UseVisualStyleBackColor = true;
            this.radioGenericSerialPort.CheckedChanged += new System.EventHandler(this.radioGenericSerialPort_CheckedChanged);
            // 
            // txtNumCaracteres
            // 
            this.txtNumCaracteres.Location = new System.Drawing.Point(125, 304);
            this.txtNumCaracteres.Name = "txtNumCaracteres";
            this.txtNumCaracteres.Size = new System.Drawing.Size(68, 20);
            this.txtNumCaracteres.TabIndex = 11;
            this.txtNumCaracteres.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumCaracteres_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 307);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Caracteres por linha:";
            // 
            // radioUsbEscPosB
            // 
            this.radioUsbEscPosB.AutoSize = true;
            this.radioUsbEscPosB.Location = new System.Drawing.Point(31, 179);
            this.radioUsbEscPosB.Name = "radioUsbEscPosB";
            this.radioUsbEscPosB.Size = new System.Drawing.Size(180, 17);
            this.radioUsbEscPosB.TabIndex = 14;
            this.radioUsbEscPosB.TabStop = true;
            this.radioUsbEscPosB.Text = "Generic ESC/POS USB FONT B";
            this.radioUsbEscPosB.UseVisualStyleBackColor = true;
            this.radioUsbEscPosB.CheckedChanged += new System.EventHandler(this.radioUsbEscPosB_CheckedChanged);
            // 
            // radioUsbDirect
            // 
            this.radioUsbDirect.AutoSize = true;
            this.radioUsbDirect.Location = new System.Drawing.Point(31, 225);
            this.radioUsbDirect.Name = "radioUsbDirect";
            this.radioUsbDirect.Size = new System.Drawing.Size(78, 17);
            this.radioUsbDirect.TabIndex = 15;
            this.radioUsbDirect.TabStop = true;
            this.radioUsbDirect.Text = "USB Direct";
            this.radioUsbDirect.UseVisualStyleBackColor = true;
            this.radioUsbDirect.CheckedChanged += new System.EventHandler(this.radioUsbDirect_CheckedChanged);
            // 
            // Config_Impressora
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(219, 370);
            this.Controls.Add(this.radioUsbDirect);
            this.Controls.Add(this.radioUsbEscPosB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNumCaracteres);
            this.Controls.Add(this.radioGenericSerialPort);
            this.Controls.Add(this.radioUsbEscPosA);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboPorta);
            this.Controls.Add(this.radioDaruma);
            this.Controls.Add(this.radioFeasso);
            this.Controls.Add(this.radioEpsonT20);
            this.Controls.Add(this.radioBematech2500);
            this.Controls.Add(this.radioBematechMp4200);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Config_Impressora";
            this.Text = "Config_Impressora";
            this.Load += new System.EventHandler(this.Config_Impressora_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioBematechMp4200;
        private System.Windows.Forms.RadioButton radioBematech2500;
        private System.Windows.Forms.RadioButton radioEpsonT20;
        private System.Windows.Forms.RadioButton radioFeasso;
        private System.Windows.Forms.RadioButton radioDaruma;
        private System.Windows.Forms.ComboBox comboPorta;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioUsbEscPosA;
        private System.Windows.Forms.RadioButton radioGenericSerialPort;
        private System.Windows.Forms.TextBox txtNumCaracteres;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioUsbEscPosB;
        private System.Windows.Forms.RadioButton radioUsbDirect;
    }
}
