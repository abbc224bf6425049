/*
 * Form that builds a license request letter in its top text box. On load a fixed greeting is
 * written into the shared licenseRequest builder and shown. The copy button appends the host ID
 * and the contact fields, shows the result and puts it on the clipboard.
 */
using System;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace RazorAdministrationTool
{
    public class RequestLicenses : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private TextBox ThisRequest;
        private Button LicenseRequestCancel;
        private Button RequestCopy;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox RequestCustomer;
        private TextBox RequestID;
        private TextBox RequestEmail;
        private TextBox RequestPhone;
        private TextBox RequestAddress;

        /// <summary>
        /// Kept for the life of the form, so the greeting added on load stays, and each copy click
        /// appends a further block of details after the previous ones.
        /// </summary>
        private StringBuilder licenseRequest = new StringBuilder();

        public RequestLicenses()
        {
            InitializeComponent();
        }

        private void RequestNewLicenses_Load(object sender, EventArgs e)
        {
            licenseRequest.Append("Dear Razor Support Team");
            licenseRequest.AppendLine("");
            licenseRequest.AppendLine("We would like to request our licenses for RazorV6. Please");
            licenseRequest.AppendLine("use the information below for issuing our licenses.");
            licenseRequest.AppendLine("");
            licenseRequest.AppendLine("Thank You! And here is our infomation.");
            licenseRequest.AppendLine("");
            ThisRequest.Text = licenseRequest.ToString();
            // Selecting an empty range at position 0 puts the caret at the start and leaves no
            // text highlighted.
            ThisRequest.Select(0, 0);
        }

        private void LicenseRequestCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void RequestCopy_Click(object sender, EventArgs e)
        {
            Dns.GetHostName();
            RazorIDFunction rzId = new RazorIDFunction();
            // Only the last eight characters of the lowercased ID are used, e.g. an ID ending in
            // ABCD1234 yields abcd1234; an ID shorter than eight characters makes Substring throw.
            string HostID = rzId.GetID().ToLower();
            HostID = HostID.Substring(HostID.Length - 8);
            licenseRequest.AppendLine("HostID: " + HostID);
            licenseRequest.AppendLine("Contact: " + RequestCustomer.Text);
            licenseRequest.AppendLine("Customer ID:    " + RequestID.Text);
            licenseRequest.AppendLine("Email:    " + RequestEmail.Text);
            licenseRequest.AppendLine("Phone:    " + RequestPhone.Text);
            licenseRequest.AppendLine("Address:  " + RequestAddress.Text);
            ThisRequest.Clear();
            ThisRequest.Text = licenseRequest.ToString();
            // The clipboard gets the same full text as the box, greeting included.
            Clipboard.SetText(licenseRequest.ToString());
            ThisRequest.Select(0, 0);
        }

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ThisRequest = new System.Windows.Forms.TextBox();
            this.LicenseRequestCancel = new System.Windows.Forms.Button();
            this.RequestCopy = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.RequestCustomer = new System.Windows.Forms.TextBox();
            this.RequestID = new System.Windows.Forms.TextBox();
            this.RequestEmail = new System.Windows.Forms.TextBox();
            this.RequestPhone = new System.Windows.Forms.TextBox();
            this.RequestAddress = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // ThisRequest
            // 
            this.ThisRequest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ThisRequest.Location = new System.Drawing.Point(13, 13);
            this.ThisRequest.Multiline = true;
            this.ThisRequest.Name = "ThisRequest";
            this.ThisRequest.Size = new System.Drawing.Size(364, 169);
            this.ThisRequest.TabIndex = 0;
            // 
            // LicenseRequestCancel
            // 
            this.LicenseRequestCancel.Location = new System.Drawing.Point(275, 415);
            this.LicenseRequestCancel.Name = "LicenseRequestCancel";
            this.LicenseRequestCancel.Size = new System.Drawing.Size(75, 23);
            this.LicenseRequestCancel.TabIndex = 2;
            this.LicenseRequestCancel.Text = "Cancel";
            this.LicenseRequestCancel.UseVisualStyleBackColor = true;
            this.LicenseRequestCancel.Click += new System.EventHandler(this.LicenseRequestCancel_Click);
            // 
            // RequestCopy
            // 
            this.RequestCopy.Location = new System.Drawing.Point(16, 415);
            this.RequestCopy.Name = "RequestCopy";
            this.RequestCopy.Size = new System.Drawing.Size(101, 23);
            this.RequestCopy.TabIndex = 3;
            this.RequestCopy.Text = "Copy to Clipboard";
            this.RequestCopy.UseVisualStyleBackColor = true;
            this.RequestCopy.Click += new System.EventHandler(this.RequestCopy_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 195);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Customer:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 220);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Customer ID:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 246);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Contact Email:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 273);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Phone Number:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 300);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Address";
            // 
            // RequestCustomer
            // 
            this.RequestCustomer.Location = new System.Drawing.Point(110, 195);
            this.RequestCustomer.Name = "RequestCustomer";
            this.RequestCustomer.Size = new System.Drawing.Size(215, 20);
            this.RequestCustomer.TabIndex = 9;
            // 
            // RequestID
            // 
            this.RequestID.Location = new System.Drawing.Point(110, 220);
            this.RequestID.Name = "RequestID";
            this.RequestID.Size = new System.Drawing.Size(215, 20);
            this.RequestID.TabIndex = 10;
            // 
            // RequestEmail
            // 
            this.RequestEmail.Location = new System.Drawing.Point(110, 246);
            this.RequestEmail.Name = "RequestEmail";
            this.RequestEmail.Size = new System.Drawing.Size(215, 20);
            this.RequestEmail.TabIndex = 11;
            // 
            // RequestPhone
            // 
            this.RequestPhone.Location = new System.Drawing.Point(110, 273);
            this.RequestPhone.Name = "RequestPhone";
            this.RequestPhone.Size = new System.Drawing.Size(215, 20);
            this.RequestPhone.TabIndex = 12;
            // 
            // RequestAddress
            // 
            this.RequestAddress.Location = new System.Drawing.Point(110, 300);
            this.RequestAddress.Multiline = true;
            this.RequestAddress.Name = "RequestAddress";
            this.RequestAddress.Size = new System.Drawing.Size(215, 98);
            this.RequestAddress.TabIndex = 13;
            // 
            // RequestLicenses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(389, 465);
            this.ControlBox = false;
            this.Controls.Add(this.RequestAddress);
            this.Controls.Add(this.RequestPhone);
            this.Controls.Add(this.RequestEmail);
            this.Controls.Add(this.RequestID);
            this.Controls.Add(this.RequestCustomer);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RequestCopy);
            this.Controls.Add(this.LicenseRequestCancel);
            this.Controls.Add(this.ThisRequest);
            this.Name = "RequestLicenses";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Request Licenses";
            this.Load += new System.EventHandler(this.RequestNewLicenses_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
