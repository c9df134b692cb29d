namespace Impressão_Desktop
{
    partial class Configuracoes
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkAcentuacao = new System.Windows.Forms.CheckBox();
			this.checkDestacar = new System.Windows.Forms.CheckBox();
			this.checkCortarPapel = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownCaracteresPorLinha = new System.Windows.Forms.NumericUpDown();
			this.radioFontA = new System.Windows.Forms.RadioButton();
			this.radioFontB = new System.Windows.Forms.RadioButton();
			this.radioBema2000 = new System.Windows.Forms.RadioButton();
			this.radioBema2500 = new System.Windows.Forms.RadioButton();
			this.radioEpsonTM20 = new System.Windows.Forms.RadioButton();
			this.radioGenericESC_POS_USB = new System.Windows.Forms.RadioButton();
			this.radioGenericESC_POS_SERIAL = new System.Windows.Forms.RadioButton();
			this.radioUSB_Direct = new System.Windows.Forms.RadioButton();
			this.radioBema4200 = new System.Windows.Forms.RadioButton();
			this.radioBema4000 = new System.Windows.Forms.RadioButton();
			this.btnSalvar = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCaracteresPorLinha)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioFontB);
			this.groupBox1.Controls.Add(this.radioFontA);
			this.groupBox1.Controls.Add(this.numericUpDownCaracteresPorLinha);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.checkCortarPapel);
			this.groupBox1.Controls.Add(this.checkDestacar);
			this.groupBox1.Controls.Add(this.checkAcentuacao);
			this.groupBox1.Location = new System.Drawing.Point(12, 222);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(248, 149);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Configuração de Impressão";
			// 
			// checkAcentuacao
			// 
			this.checkAcentuacao.AutoSize = true;
			this.checkAcentuacao.Location = new System.Drawing.Point(6, 31);
			this.checkAcentuacao.Name = "checkAcentuacao";
			this.checkAcentuacao.Size = new System.Drawing.Size(175, 17);
			this.checkAcentuacao.TabIndex = 0;
			this.checkAcentuacao.Text = "Imprimir Caractéres Acentuados";
			this.checkAcentuacao.UseVisualStyleBackColor = true;
			// 
			// checkDestacar
			// 
			this.checkDestacar.AutoSize = true;
			this.checkDestacar.Location = new System.Drawing.Point(6, 54);
			this.checkDestacar.Name = "checkDestacar";
			this.checkDestacar.Size = new System.Drawing.Size(149, 17);
			this.checkDestacar.TabIndex = 1;
			this.checkDestacar.Text = "Destacar Nome da Banca";
			this.checkDestacar.UseVisualStyleBackColor = true;
			// 
			// checkCortarPapel
			// 
			this.checkCortarPapel.AutoSize = true;
			this.checkCortarPapel.Location = new System.Drawing.Point(6, 77);
			this.checkCortarPapel.Name = "checkCortarPapel";
			this.checkCortarPapel.Size = new System.Drawing.Size(162, 17);
			this.checkCortarPapel.TabIndex = 2;
			this.checkCortarPapel.Text = "Cortar Papel Após Impressão";
			this.checkCortarPapel.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioBema4200);
			this.groupBox2.Controls.Add(this.radioBema4000);
			this.groupBox2.Controls.Add(this.radioUSB_Direct);
			this.groupBox2.Controls.Add(this.radioGenericESC_POS_SERIAL);
			this.groupBox2.Controls.Add(this.radioGenericESC_POS_USB);
			this.groupBox2.Controls.Add(this.radioEpsonTM20);
			this.groupBox2.Controls.Add(this.radioBema2500);
			this.groupBox2.Controls.Add(this.radioBema2000);
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(248, 204);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Impressora";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 123);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(172, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Caractéres por linha de impressão: ";
			// 
			// numericUpDownCaracteresPorLinha
			// 
			this.numericUpDownCaracteresPorLinha.Location = new System.Drawing.Point(184, 121);
			this.numericUpDownCaracteresPorLinha.Name = "numericUpDownCaracteresPorLinha";
			this.numericUpDownCaracteresPorLinha.Size = new System.Drawing.Size(52, 20);
			this.numericUpDownCaracteresPorLinha.TabIndex = 4;
			this.numericUpDownCaracteresPorLinha.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
			// 
			// radioFontA
			// 
			this.radioFontA.AutoSize = true;
			this.radioFontA.Checked = true;
			this.radioFontA.Location = new System.Drawing.Point(6, 100);
			this.radioFontA.Name = "radioFontA";
			this.radioFontA.Size = new System.Drawing.Size(62, 17);
			this.radioFontA.TabIndex = 5;
			this.radioFontA.TabStop = true;
			this.radioFontA.Text = "Fonte A";
			this.radioFontA.UseVisualStyleBackColor = true;
			// 
			// radioFontB
			// 
			this.radioFontB.AutoSize = true;
			this.radioFontB.Location = new System.Drawing.Point(74, 100);
			this.radioFontB.Name = "radioFontB";
			this.radioFontB.Size = new System.Drawing.Size(62, 17);
			this.radioFontB.TabIndex = 6;
			this.radioFontB.Text = "Fonte B";
			this.radioFontB.UseVisualStyleBackColor = true;
			// 
			// radioBema2000
			// 
			this.radioBema2000.AutoSize = true;
			this.radioBema2000.Checked = true;
			this.radioBema2000.Location = new System.Drawing.Point(9, 19);
			this.radioBema2000.Name = "radioBema2000";
			this.radioBema2000.Size = new System.Drawing.Size(189, 17);
			this.radioBema2000.TabIndex = 6;
			this.radioBema2000.Text = "Bematech - MP 20/2000/2100 TH";
			this.radioBema2000.UseVisualStyleBackColor = true;
			// 
			// radioBema2500
			// 
			this.radioBema2500.AutoSize = true;
			this.radioBema2500.Location = new System.Drawing.Point(9, 42);
			this.radioBema2500.Name = "radioBema2500";
			this.radioBema2500.Size = new System.Drawing.Size(143, 17);
			this.radioBema2500.TabIndex = 7;
			this.radioBema2500.Text = "Bematech - MP 2500 TH";
			this.radioBema2500.UseVisualStyleBackColor = true;
			// 
			// radioEpsonTM20
			// 
			this.radioEpsonTM20.AutoSize = true;
			this.radioEpsonTM20.Location = new System.Drawing.Point(9, 111);
			this.radioEpsonTM20.Name = "radioEpsonTM20";
			this.radioEpsonTM20.Size = new System.Drawing.Size(102, 17);
			this.radioEpsonTM20.TabIndex = 8;
			this.radioEpsonTM20.Text = "Epson - TM T20";
			this.radioEpsonTM20.UseVisualStyleBackColor = true;
			// 
			// radioGenericESC_POS_USB
			// 
			this.radioGenericESC_POS_USB.AutoSize = true;
			this.radioGenericESC_POS_USB.Location = new System.Drawing.Point(9, 134);
			this.radioGenericESC_POS_USB.Name = "radioGenericESC_POS_USB";
			this.radioGenericESC_POS_USB.Size = new System.Drawing.Size(135, 17);
			this.radioGenericESC_POS_USB.TabIndex = 9;
			this.radioGenericESC_POS_USB.Text = "Generic ESC/POS Usb";
			this.radioGenericESC_POS_USB.UseVisualStyleBackColor = true;
			// 
			// radioGenericESC_POS_SERIAL
			// 
			this.radioGenericESC_POS_SERIAL.AutoSize = true;
			this.radioGenericESC_POS_SERIAL.Location = new System.Drawing.Point(9, 157);
			this.radioGenericESC_POS_SERIAL.Name = "radioGenericESC_POS_SERIAL";
			this.radioGenericESC_POS_SERIAL.Size = new System.Drawing.Size(142, 17);
			this.radioGenericESC_POS_SERIAL.TabIndex = 10;
			this.radioGenericESC_POS_SERIAL.Text = "Generic ESC/POS Serial";
			this.radioGenericESC_POS_SERIAL.UseVisualStyleBackColor = true;
			// 
			// radioUSB_Direct
			// 
			this.radioUSB_Direct.AutoSize = true;
			this.radioUSB_Direct.Location = new System.Drawing.Point(9, 180);
			this.radioUSB_Direct.Name = "radioUSB_Direct";
			this.radioUSB_Direct.Size = new System.Drawing.Size(75, 17);
			this.radioUSB_Direct.TabIndex = 11;
			this.radioUSB_Direct.Text = "Usb Direct";
			this.radioUSB_Direct.UseVisualStyleBackColor = true;
			// 
			// radioBema4200
			// 
			this.radioBema4200.AutoSize = true;
			this.radioBema4200.Location = new System.Drawing.Point(9, 88);
			this.radioBema4200.Name = "radioBema4200";
			this.radioBema4200.Size = new System.Drawing.Size(143, 17);
			this.radioBema4200.TabIndex = 13;
			this.radioBema4200.Text = "Bematech - MP 4200 TH";
			this.radioBema4200.UseVisualStyleBackColor = true;
			// 
			// radioBema4000
			// 
			this.radioBema4000.AutoSize = true;
			this.radioBema4000.Location = new System.Drawing.Point(9, 65);
			this.radioBema4000.Name = "radioBema4000";
			this.radioBema4000.Size = new System.Drawing.Size(143, 17);
			this.radioBema4000.TabIndex = 12;
			this.radioBema4000.Text = "Bematech - MP 4000 TH";
			this.radioBema4000.UseVisualStyleBackColor = true;
			// 
			// btnSalvar
			// 
			this.btnSalvar.Location = new System.Drawing.Point(12, 377);
			this.btnSalvar.Name = "btnSalvar";
			this.btnSalvar.Size = new System.Drawing.Size(248, 32);
			this.btnSalvar.TabIndex = 2;
			this.btnSalvar.Text = "Salvar";
			this.btnSalvar.UseVisualStyleBackColor = true;
			// 
			// Configuracoes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(271, 421);
			this.Controls.Add(this.btnSalvar);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "Configuracoes";
			this.Text = "Configuracoes";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCaracteresPorLinha)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioFontB;
        private System.Windows.Forms.RadioButton radioFontA;
        private System.Windows.Forms.NumericUpDown numericUpDownCaracteresPorLinha;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkCortarPapel;
        private System.Windows.Forms.CheckBox checkDestacar;
        private System.Windows.Forms.CheckBox checkAcentuacao;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioUSB_Direct;
        private System.Windows.Forms.RadioButton radioGenericESC_POS_SERIAL;
        private System.Windows.Forms.RadioButton radioGenericESC_POS_USB;
        private System.Windows.Forms.RadioButton radioEpsonTM20;
        private System.Windows.Forms.RadioButton radioBema2500;
        private System.Windows.Forms.RadioButton radioBema2000;
        private System.Windows.Forms.RadioButton radioBema4200;
        private System.Windows.Forms.RadioButton radioBema4000;
        private System.Windows.Forms.Button btnSalvar;
    }
}
