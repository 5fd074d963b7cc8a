namespace MicroWaveConverter
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.txtWaveFile = new System.Windows.Forms.TextBox();
            this.btnWaveFile = new System.Windows.Forms.Button();
            this.btnDestFile = new System.Windows.Forms.Button();
            this.txtDestFile = new System.Windows.Forms.TextBox();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.txtWaveSize = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblWaveTable = new System.Windows.Forms.Label();
            this.cboWaveTable = new System.Windows.Forms.ComboBox();
            this.cboWaveSet = new System.Windows.Forms.ComboBox();
            this.lblWaveSet = new System.Windows.Forms.Label();
            this.panelWave = new System.Windows.Forms.Panel();
            this.chkAutoCalculate = new System.Windows.Forms.CheckBox();
            this.txtNWaves = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblWave = new System.Windows.Forms.Label();
            this.panelDest = new System.Windows.Forms.Panel();
            this.lblDest = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelTarget = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cboTarget = new System.Windows.Forms.ComboBox();
            this.panelWave.SuspendLayout();
            this.panelDest.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtWaveFile
            // 
            this.txtWaveFile.Location = new System.Drawing.Point(12, 22);
            this.txtWaveFile.Name = "txtWaveFile";
            this.txtWaveFile.Size = new System.Drawing.Size(582, 23);
            this.txtWaveFile.TabIndex = 0;
            this.txtWaveFile.TextChanged += new System.EventHandler(this.txtWaveFile_TextChanged);
            // 
            // btnWaveFile
            // 
            this.btnWaveFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWaveFile.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnWaveFile.Location = new System.Drawing.Point(603, 22);
            this.btnWaveFile.Name = "btnWaveFile";
            this.btnWaveFile.Size = new System.Drawing.Size(116, 23);
            this.btnWaveFile.TabIndex = 1;
            this.btnWaveFile.Text = "Open WAV File...";
            this.btnWaveFile.UseVisualStyleBackColor = true;
            this.btnWaveFile.Click += new System.EventHandler(this.btnWaveFile_Click);
            // 
            // btnDestFile
            // 
            this.btnDestFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDestFile.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnDestFile.Location = new System.Drawing.Point(603, 22);
            this.btnDestFile.Name = "btnDestFile";
            this.btnDestFile.Size = new System.Drawing.Size(116, 23);
            this.btnDestFile.TabIndex = 6;
            this.btnDestFile.Text = "Output SysEx File...";
            this.btnDestFile.UseVisualStyleBackColor = true;
            this.btnDestFile.Click += new System.EventHandler(this.btnSysExFile_Click);
            // 
            // txtDestFile
            // 
            this.txtDestFile.Location = new System.Drawing.Point(12, 22);
            this.txtDestFile.Name = "txtDestFile";
            this.txtDestFile.Size = new System.Drawing.Size(582, 23);
            this.txtDestFile.TabIndex = 5;
            this.txtDestFile.TextChanged += new System.EventHandler(this.txtDestFile_TextChanged);
            // 
            // btnConvert
            // 
            this.btnConvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConvert.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnConvert.Location = new System.Drawing.Point(12, 7);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(75, 23);
            this.btnConvert.TabIndex = 7;
            this.btnConvert.Text = "CONVERT!";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnStartConvert_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(644, 7);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "WAV File|*.wav";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.syx";
            this.saveFileDialog.Filter = "SysEx File|*.syx";
            // 
            // txtWaveSize
            // 
            this.txtWaveSize.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtWaveSize.Location = new System.Drawing.Point(418, 57);
            this.txtWaveSize.Name = "txtWaveSize";
            this.txtWaveSize.Size = new System.Drawing.Size(49, 23);
            this.txtWaveSize.TabIndex = 2;
            this.txtWaveSize.Text = "128";
            this.txtWaveSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtWaveSize.TextChanged += new System.EventHandler(this.txtWaveSize_TextChanged);
            this.txtWaveSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWaveSize_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label3.Location = new System.Drawing.Point(245, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(167, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "Number of Samples per Wave:";
            // 
            // lblWaveTable
            // 
            this.lblWaveTable.AutoSize = true;
            this.lblWaveTable.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblWaveTable.Location = new System.Drawing.Point(20, 89);
            this.lblWaveTable.Name = "lblWaveTable";
            this.lblWaveTable.Size = new System.Drawing.Size(138, 15);
            this.lblWaveTable.TabIndex = 10;
            this.lblWaveTable.Text = "Destination Wavetable #:";
            // 
            // cboWaveTable
            // 
            this.cboWaveTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWaveTable.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboWaveTable.FormattingEnabled = true;
            this.cboWaveTable.Location = new System.Drawing.Point(164, 86);
            this.cboWaveTable.Name = "cboWaveTable";
            this.cboWaveTable.Size = new System.Drawing.Size(121, 23);
            this.cboWaveTable.TabIndex = 3;
            // 
            // cboWaveSet
            // 
            this.cboWaveSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWaveSet.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboWaveSet.FormattingEnabled = true;
            this.cboWaveSet.Items.AddRange(new object[] {
            "246 - 306 (User 1)",
            "307 - 367 (User 2)"});
            this.cboWaveSet.Location = new System.Drawing.Point(163, 115);
            this.cboWaveSet.Name = "cboWaveSet";
            this.cboWaveSet.Size = new System.Drawing.Size(122, 23);
            this.cboWaveSet.TabIndex = 4;
            // 
            // lblWaveSet
            // 
            this.lblWaveSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWaveSet.AutoSize = true;
            this.lblWaveSet.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblWaveSet.Location = new System.Drawing.Point(41, 118);
            this.lblWaveSet.Name = "lblWaveSet";
            this.lblWaveSet.Size = new System.Drawing.Size(117, 15);
            this.lblWaveSet.TabIndex = 12;
            this.lblWaveSet.Text = "Destination Waves #:";
            // 
            // panelWave
            // 
            this.panelWave.BackColor = System.Drawing.Color.Transparent;
            this.panelWave.Controls.Add(this.chkAutoCalculate);
            this.panelWave.Controls.Add(this.txtNWaves);
            this.panelWave.Controls.Add(this.label2);
            this.panelWave.Controls.Add(this.lblWave);
            this.panelWave.Controls.Add(this.btnWaveFile);
            this.panelWave.Controls.Add(this.txtWaveFile);
            this.panelWave.Controls.Add(this.cboWaveSet);
            this.panelWave.Controls.Add(this.txtWaveSize);
            this.panelWave.Controls.Add(this.lblWaveSet);
            this.panelWave.Controls.Add(this.label3);
            this.panelWave.Controls.Add(this.cboWaveTable);
            this.panelWave.Controls.Add(this.lblWaveTable);
            this.panelWave.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWave.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.panelWave.Location = new System.Drawing.Point(0, 57);
            this.panelWave.Name = "panelWave";
            this.panelWave.Size = new System.Drawing.Size(731, 152);
            this.panelWave.TabIndex = 13;
            this.panelWave.Text = "WAV File to Convert";
            // 
            // chkAutoCalculate
            // 
            this.chkAutoCalculate.AutoSize = true;
            this.chkAutoCalculate.Location = new System.Drawing.Point(490, 59);
            this.chkAutoCalculate.Name = "chkAutoCalculate";
            this.chkAutoCalculate.Size = new System.Drawing.Size(208, 19);
            this.chkAutoCalculate.TabIndex = 3;
            this.chkAutoCalculate.Text = "Calculate Wave Numbers/Samples";
            this.chkAutoCalculate.UseVisualStyleBackColor = true;
            // 
            // txtNWaves
            // 
            this.txtNWaves.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtNWaves.Location = new System.Drawing.Point(163, 57);
            this.txtNWaves.Name = "txtNWaves";
            this.txtNWaves.Size = new System.Drawing.Size(49, 23);
            this.txtNWaves.TabIndex = 2;
            this.txtNWaves.Text = "64";
            this.txtNWaves.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNWaves.TextChanged += new System.EventHandler(this.txtNWaves_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label2.Location = new System.Drawing.Point(53, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 15);
            this.label2.TabIndex = 15;
            this.label2.Text = "Number of Waves:";
            // 
            // lblWave
            // 
            this.lblWave.AutoSize = true;
            this.lblWave.Location = new System.Drawing.Point(12, 4);
            this.lblWave.Name = "lblWave";
            this.lblWave.Size = new System.Drawing.Size(112, 15);
            this.lblWave.TabIndex = 13;
            this.lblWave.Text = "WAV File to Convert";
            // 
            // panelDest
            // 
            this.panelDest.BackColor = System.Drawing.Color.Transparent;
            this.panelDest.Controls.Add(this.lblDest);
            this.panelDest.Controls.Add(this.txtDestFile);
            this.panelDest.Controls.Add(this.btnDestFile);
            this.panelDest.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDest.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.panelDest.Location = new System.Drawing.Point(0, 209);
            this.panelDest.Name = "panelDest";
            this.panelDest.Size = new System.Drawing.Size(731, 68);
            this.panelDest.TabIndex = 14;
            this.panelDest.Text = "SysEx File to Generate";
            // 
            // lblDest
            // 
            this.lblDest.AutoSize = true;
            this.lblDest.Location = new System.Drawing.Point(12, 4);
            this.lblDest.Name = "lblDest";
            this.lblDest.Size = new System.Drawing.Size(120, 15);
            this.lblDest.TabIndex = 7;
            this.lblDest.Text = "SysEx File to Generate";
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.Control;
            this.panelBottom.Controls.Add(this.btnExit);
            this.panelBottom.Controls.Add(this.btnConvert);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(0, 277);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(731, 42);
            this.panelBottom.TabIndex = 15;
            // 
            // panelTarget
            // 
            this.panelTarget.BackColor = System.Drawing.Color.Transparent;
            this.panelTarget.Controls.Add(this.label1);
            this.panelTarget.Controls.Add(this.cboTarget);
            this.panelTarget.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTarget.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.panelTarget.Location = new System.Drawing.Point(0, 0);
            this.panelTarget.Name = "panelTarget";
            this.panelTarget.Size = new System.Drawing.Size(731, 57);
            this.panelTarget.TabIndex = 16;
            this.panelTarget.Text = "Target";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Target";
            // 
            // cboTarget
            // 
            this.cboTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTarget.FormattingEnabled = true;
            this.cboTarget.Items.AddRange(new object[] {
            "Waldorf Micro Wave",
            "Waldorf Micro Wave II/XT",
            "Groove Synthesis 3rd Wave"});
            this.cboTarget.Location = new System.Drawing.Point(12, 23);
            this.cboTarget.Name = "cboTarget";
            this.cboTarget.Size = new System.Drawing.Size(582, 23);
            this.cboTarget.TabIndex = 0;
            this.cboTarget.SelectedIndexChanged += new System.EventHandler(this.cboTarget_SelectedIndexChanged);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::MicroWaveConverter.Properties.Resources.Background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(731, 319);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelDest);
            this.Controls.Add(this.panelWave);
            this.Controls.Add(this.panelTarget);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "MicroWaveConverter";
            this.panelWave.ResumeLayout(false);
            this.panelWave.PerformLayout();
            this.panelDest.ResumeLayout(false);
            this.panelDest.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelTarget.ResumeLayout(false);
            this.panelTarget.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtWaveFile;
        private System.Windows.Forms.Button btnWaveFile;
        private System.Windows.Forms.Button btnDestFile;
        private System.Windows.Forms.TextBox txtDestFile;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.TextBox txtWaveSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblWaveTable;
        private System.Windows.Forms.ComboBox cboWaveTable;
        private System.Windows.Forms.ComboBox cboWaveSet;
        private System.Windows.Forms.Label lblWaveSet;
        private System.Windows.Forms.Panel panelWave;
        private System.Windows.Forms.Panel panelDest;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelTarget;
        private System.Windows.Forms.ComboBox cboTarget;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblWave;
        private System.Windows.Forms.Label lblDest;
        private System.Windows.Forms.TextBox txtNWaves;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkAutoCalculate;
    }
}
