namespace Hazel
{
    partial class frmLicensing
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
            this.groupLicence = new System.Windows.Forms.GroupBox();
            this.lblClientID = new System.Windows.Forms.Label();
            this.lblClientIDValue = new System.Windows.Forms.Label();
            this.lblBusinessName = new System.Windows.Forms.Label();
            this.lblBusinessNameValue = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblUserValue = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupLicence.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupLicence
            // 
            this.groupLicence.Controls.Add(this.lblClientID);
            this.groupLicence.Controls.Add(this.lblClientIDValue);
            this.groupLicence.Controls.Add(this.lblBusinessName);
            this.groupLicence.Controls.Add(this.lblBusinessNameValue);
            this.groupLicence.Controls.Add(this.lblUser);
            this.groupLicence.Controls.Add(this.lblUserValue);
            this.groupLicence.Controls.Add(this.btnClose);
            this.groupLicence.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupLicence.ForeColor = System.Drawing.Color.White;
            this.groupLicence.Location = new System.Drawing.Point(12, 12);
            this.groupLicence.Name = "groupLicence";
            this.groupLicence.Size = new System.Drawing.Size(484, 254);
            this.groupLicence.TabIndex = 0;
            this.groupLicence.TabStop = false;
            this.groupLicence.Text = "Licence";
            // 
            // lblClientID
            // 
            this.lblClientID.AutoSize = true;
            this.lblClientID.Location = new System.Drawing.Point(12, 35);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.TabIndex = 1;
            this.lblClientID.Text = "Client ID";
            // 
            // lblClientIDValue
            // 
            this.lblClientIDValue.Location = new System.Drawing.Point(185, 35);
            this.lblClientIDValue.Name = "lblClientIDValue";
            this.lblClientIDValue.Size = new System.Drawing.Size(285, 24);
            this.lblClientIDValue.TabIndex = 2;
            this.lblClientIDValue.Text = "";
            // 
            // lblBusinessName
            // 
            this.lblBusinessName.AutoSize = true;
            this.lblBusinessName.Location = new System.Drawing.Point(12, 71);
            this.lblBusinessName.Name = "lblBusinessName";
            this.lblBusinessName.TabIndex = 3;
            this.lblBusinessName.Text = "Business name";
            // 
            // lblBusinessNameValue
            // 
            this.lblBusinessNameValue.Location = new System.Drawing.Point(185, 71);
            this.lblBusinessNameValue.Name = "lblBusinessNameValue";
            this.lblBusinessNameValue.Size = new System.Drawing.Size(285, 48);
            this.lblBusinessNameValue.TabIndex = 4;
            this.lblBusinessNameValue.Text = "";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(12, 127);
            this.lblUser.Name = "lblUser";
            this.lblUser.TabIndex = 5;
            this.lblUser.Text = "User";
            // 
            // lblUserValue
            // 
            this.lblUserValue.Location = new System.Drawing.Point(185, 127);
            this.lblUserValue.Name = "lblUserValue";
            this.lblUserValue.Size = new System.Drawing.Size(285, 24);
            this.lblUserValue.TabIndex = 6;
            this.lblUserValue.Text = "";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.IndianRed;
            this.btnClose.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Image = global::Hazel.Properties.Resources.Power;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(290, 170);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(180, 70);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmLicensing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(508, 278);
            this.Controls.Add(this.groupLicence);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicensing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licensing";
            this.Load += new System.EventHandler(this.frmLicensing_Load);
            this.groupLicence.ResumeLayout(false);
            this.groupLicence.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupLicence;
        private System.Windows.Forms.Label lblClientID;
        private System.Windows.Forms.Label lblClientIDValue;
        private System.Windows.Forms.Label lblBusinessName;
        private System.Windows.Forms.Label lblBusinessNameValue;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblUserValue;
        private System.Windows.Forms.Button btnClose;
    }
}
