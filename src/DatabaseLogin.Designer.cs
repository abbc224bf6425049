namespace RazorAdministrationTool
{
    partial class DatabaseLogin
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
            this.DatabasePasswordLabel = new System.Windows.Forms.Label();
            this.DatabasePassword = new System.Windows.Forms.MaskedTextBox();
            this.DatabaseLoginSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DatabasePasswordLabel
            // 
            this.DatabasePasswordLabel.AutoSize = true;
            this.DatabasePasswordLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DatabasePasswordLabel.Location = new System.Drawing.Point(32, 31);
            this.DatabasePasswordLabel.Name = "DatabasePasswordLabel";
            this.DatabasePasswordLabel.Size = new System.Drawing.Size(176, 16);
            this.DatabasePasswordLabel.TabIndex = 0;
            this.DatabasePasswordLabel.Text = "Database Root Password";
            // 
            // DatabasePassword
            // 
            this.DatabasePassword.Location = new System.Drawing.Point(214, 30);
            this.DatabasePassword.Name = "DatabasePassword";
            this.DatabasePassword.PasswordChar = '*';
            this.DatabasePassword.Size = new System.Drawing.Size(180, 20);
            this.DatabasePassword.TabIndex = 1;
            // 
            // DatabaseLoginSet
            // 
            this.DatabaseLoginSet.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DatabaseLoginSet.Location = new System.Drawing.Point(162, 68);
            this.DatabaseLoginSet.Name = "DatabaseLoginSet";
            this.DatabaseLoginSet.Size = new System.Drawing.Size(100, 23);
            this.DatabaseLoginSet.TabIndex = 2;
            this.DatabaseLoginSet.Text = "OK";
            this.DatabaseLoginSet.UseVisualStyleBackColor = true;
            this.DatabaseLoginSet.Click += new System.EventHandler(this.DatabaseLoginSet_Click);
            // 
            // DatabaseLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 112);
            this.ControlBox = false;
            this.Controls.Add(this.DatabaseLoginSet);
            this.Controls.Add(this.DatabasePassword);
            this.Controls.Add(this.DatabasePasswordLabel);
            this.Name = "DatabaseLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Database Root Login";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label DatabasePasswordLabel;
        public System.Windows.Forms.MaskedTextBox DatabasePassword;
        private System.Windows.Forms.Button DatabaseLoginSet;
    }
}
