namespace RazorAdministrationTool
{
    partial class ConfigureEncryptionParameters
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
            this.Encrypt256 = new System.Windows.Forms.RadioButton();
            this.Encrypt192 = new System.Windows.Forms.RadioButton();
            this.Encrypt128 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.PassKey = new System.Windows.Forms.Label();
            this.thePassKey = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.KeyCount = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.EncrytpHelp = new System.Windows.Forms.Button();
            this.EncryptInstall = new System.Windows.Forms.Button();
            this.EncryptCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Encrypt256);
            this.groupBox1.Controls.Add(this.Encrypt192);
            this.groupBox1.Controls.Add(this.Encrypt128);
            this.groupBox1.Location = new System.Drawing.Point(88, 77);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(233, 76);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // Encrypt256
            // 
            this.Encrypt256.AutoSize = true;
            this.Encrypt256.Enabled = false;
            this.Encrypt256.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Encrypt256.Location = new System.Drawing.Point(6, 53);
            this.Encrypt256.Name = "Encrypt256";
            this.Encrypt256.Size = new System.Drawing.Size(150, 20);
            this.Encrypt256.TabIndex = 2;
            this.Encrypt256.TabStop = true;
            this.Encrypt256.Text = "Ultimate Encryption";
            this.Encrypt256.UseVisualStyleBackColor = true;
            this.Encrypt256.CheckedChanged += new System.EventHandler(this.Encrypt256_CheckedChanged);
            // 
            // Encrypt192
            // 
            this.Encrypt192.AutoSize = true;
            this.Encrypt192.Enabled = false;
            this.Encrypt192.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Encrypt192.Location = new System.Drawing.Point(6, 34);
            this.Encrypt192.Name = "Encrypt192";
            this.Encrypt192.Size = new System.Drawing.Size(160, 20);
            this.Encrypt192.TabIndex = 1;
            this.Encrypt192.TabStop = true;
            this.Encrypt192.Text = "Enhanced Encryption";
            this.Encrypt192.UseVisualStyleBackColor = true;
            this.Encrypt192.CheckedChanged += new System.EventHandler(this.Encrypt192_CheckedChanged);
            // 
            // Encrypt128
            // 
            this.Encrypt128.AutoSize = true;
            this.Encrypt128.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Encrypt128.Location = new System.Drawing.Point(6, 17);
            this.Encrypt128.Name = "Encrypt128";
            this.Encrypt128.Size = new System.Drawing.Size(212, 20);
            this.Encrypt128.TabIndex = 0;
            this.Encrypt128.TabStop = true;
            this.Encrypt128.Text = "Standard Encryption (Default)";
            this.Encrypt128.UseVisualStyleBackColor = true;
            this.Encrypt128.CheckedChanged += new System.EventHandler(this.Encrypt128_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(215, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select the Encryption Strength";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(84, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(394, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "Secure Communications Encryption Configuration";
            // 
            // PassKey
            // 
            this.PassKey.AutoSize = true;
            this.PassKey.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PassKey.Location = new System.Drawing.Point(12, 174);
            this.PassKey.Name = "PassKey";
            this.PassKey.Size = new System.Drawing.Size(101, 16);
            this.PassKey.TabIndex = 8;
            this.PassKey.Text = "Pass Key Entry";
            // 
            // thePassKey
            // 
            this.thePassKey.Location = new System.Drawing.Point(88, 206);
            this.thePassKey.Name = "thePassKey";
            this.thePassKey.Size = new System.Drawing.Size(280, 20);
            this.thePassKey.TabIndex = 9;
            this.thePassKey.TextChanged += new System.EventHandler(this.thePassKey_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(52, 229);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(358, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "NOTE: Pass Key text box will turn green when the key is the correct length";
            // 
            // KeyCount
            // 
            this.KeyCount.Location = new System.Drawing.Point(409, 206);
            this.KeyCount.Name = "KeyCount";
            this.KeyCount.Size = new System.Drawing.Size(52, 20);
            this.KeyCount.TabIndex = 12;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(406, 190);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 13);
            this.label9.TabIndex = 13;
            this.label9.Text = "Bit Count";
            // 
            // EncrytpHelp
            // 
            this.EncrytpHelp.Location = new System.Drawing.Point(369, 248);
            this.EncrytpHelp.Name = "EncrytpHelp";
            this.EncrytpHelp.Size = new System.Drawing.Size(92, 23);
            this.EncrytpHelp.TabIndex = 14;
            this.EncrytpHelp.Text = "Encrypt Help";
            this.EncrytpHelp.UseVisualStyleBackColor = true;
            this.EncrytpHelp.Click += new System.EventHandler(this.EncrytpHelp_Click);
            // 
            // EncryptInstall
            // 
            this.EncryptInstall.Location = new System.Drawing.Point(15, 248);
            this.EncryptInstall.Name = "EncryptInstall";
            this.EncryptInstall.Size = new System.Drawing.Size(75, 23);
            this.EncryptInstall.TabIndex = 15;
            this.EncryptInstall.Text = "Install";
            this.EncryptInstall.UseVisualStyleBackColor = true;
            this.EncryptInstall.Click += new System.EventHandler(this.EncryptInstall_Click);
            // 
            // EncryptCancel
            // 
            this.EncryptCancel.Location = new System.Drawing.Point(191, 248);
            this.EncryptCancel.Name = "EncryptCancel";
            this.EncryptCancel.Size = new System.Drawing.Size(75, 23);
            this.EncryptCancel.TabIndex = 16;
            this.EncryptCancel.Text = "Cancel";
            this.EncryptCancel.UseVisualStyleBackColor = true;
            this.EncryptCancel.Click += new System.EventHandler(this.EncryptCancel_Click);
            // 
            // ConfigureEncryptionParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(529, 305);
            this.ControlBox = false;
            this.Controls.Add(this.EncryptCancel);
            this.Controls.Add(this.EncryptInstall);
            this.Controls.Add(this.EncrytpHelp);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.KeyCount);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.thePassKey);
            this.Controls.Add(this.PassKey);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Name = "configureEncryptionParameters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configure Encryption Parameters";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton Encrypt128;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton Encrypt192;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label PassKey;
        private System.Windows.Forms.TextBox thePassKey;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox KeyCount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button EncrytpHelp;
        private System.Windows.Forms.RadioButton Encrypt256;
        private System.Windows.Forms.Button EncryptInstall;
        private System.Windows.Forms.Button EncryptCancel;
    }
}
