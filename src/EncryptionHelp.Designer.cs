namespace RazorAdministrationTool
{
    partial class EncryptionHelp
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
            this.EncryptHelp = new System.Windows.Forms.TextBox();
            this.EncryptHelpClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // EncryptHelp
            // 
            this.EncryptHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EncryptHelp.Location = new System.Drawing.Point(31, 22);
            this.EncryptHelp.Multiline = true;
            this.EncryptHelp.Name = "EncryptHelp";
            this.EncryptHelp.ReadOnly = true;
            this.EncryptHelp.Size = new System.Drawing.Size(481, 516);
            this.EncryptHelp.TabIndex = 0;
            // 
            // EncryptHelpClose
            // 
            this.EncryptHelpClose.Location = new System.Drawing.Point(239, 558);
            this.EncryptHelpClose.Name = "EncryptHelpClose";
            this.EncryptHelpClose.Size = new System.Drawing.Size(75, 23);
            this.EncryptHelpClose.TabIndex = 1;
            this.EncryptHelpClose.Text = "Close";
            this.EncryptHelpClose.UseVisualStyleBackColor = true;
            this.EncryptHelpClose.Click += new System.EventHandler(this.EncryptHelpClose_Click);
            // 
            // EncryptionHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(542, 593);
            this.ControlBox = false;
            this.Controls.Add(this.EncryptHelpClose);
            this.Controls.Add(this.EncryptHelp);
            this.Name = "EncryptionHelp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox EncryptHelp;
        private System.Windows.Forms.Button EncryptHelpClose;
    }
}
