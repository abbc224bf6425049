namespace RazorAdministrationTool
{
    partial class AddDatabseConfiguration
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
            this.DatabaseServerLabel = new System.Windows.Forms.Label();
            this.DatabaseServer = new System.Windows.Forms.TextBox();
            this.PortNumberLabel = new System.Windows.Forms.Label();
            this.DatabasePortNumber = new System.Windows.Forms.TextBox();
            this.DataBaseSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DatabaseServerLabel
            // 
            this.DatabaseServerLabel.AutoSize = true;
            this.DatabaseServerLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DatabaseServerLabel.Location = new System.Drawing.Point(32, 31);
            this.DatabaseServerLabel.Name = "DatabaseServerLabel";
            this.DatabaseServerLabel.Size = new System.Drawing.Size(288, 16);
            this.DatabaseServerLabel.TabIndex = 0;
            this.DatabaseServerLabel.Text = "Database Server (Fully qualified DNS Name)";
            // 
            // DatabaseServer
            // 
            this.DatabaseServer.Location = new System.Drawing.Point(326, 30);
            this.DatabaseServer.Name = "DatabaseServer";
            this.DatabaseServer.Size = new System.Drawing.Size(279, 20);
            this.DatabaseServer.TabIndex = 1;
            // 
            // PortNumberLabel
            // 
            this.PortNumberLabel.AutoSize = true;
            this.PortNumberLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PortNumberLabel.Location = new System.Drawing.Point(169, 67);
            this.PortNumberLabel.Name = "PortNumberLabel";
            this.PortNumberLabel.Size = new System.Drawing.Size(151, 16);
            this.PortNumberLabel.TabIndex = 2;
            this.PortNumberLabel.Text = "Database Port Number";
            // 
            // DatabasePortNumber
            // 
            this.DatabasePortNumber.Location = new System.Drawing.Point(326, 63);
            this.DatabasePortNumber.Name = "DatabasePortNumber";
            this.DatabasePortNumber.Size = new System.Drawing.Size(100, 20);
            this.DatabasePortNumber.TabIndex = 3;
            // 
            // DataBaseSet
            // 
            this.DataBaseSet.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataBaseSet.Location = new System.Drawing.Point(294, 101);
            this.DataBaseSet.Name = "DataBaseSet";
            this.DataBaseSet.Size = new System.Drawing.Size(119, 23);
            this.DataBaseSet.TabIndex = 4;
            this.DataBaseSet.Text = "Set Database";
            this.DataBaseSet.UseVisualStyleBackColor = true;
            this.DataBaseSet.Click += new System.EventHandler(this.DataBaseSet_Click);
            // 
            // AddDatabseConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 156);
            this.ControlBox = false;
            this.Controls.Add(this.DataBaseSet);
            this.Controls.Add(this.DatabasePortNumber);
            this.Controls.Add(this.PortNumberLabel);
            this.Controls.Add(this.DatabaseServer);
            this.Controls.Add(this.DatabaseServerLabel);
            this.Name = "AddDatabseConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AddDatabseConfiguration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label DatabaseServerLabel;
        public System.Windows.Forms.TextBox DatabaseServer;
        private System.Windows.Forms.Label PortNumberLabel;
        public System.Windows.Forms.TextBox DatabasePortNumber;
        private System.Windows.Forms.Button DataBaseSet;
    }
}
