namespace Hazel
{
    partial class frmOptions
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
            this.groupBusiness = new System.Windows.Forms.GroupBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblSlogan = new System.Windows.Forms.Label();
            this.txtSlogan = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.lblAddress3 = new System.Windows.Forms.Label();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.lblVATNumber = new System.Windows.Forms.Label();
            this.txtVATNumber = new System.Windows.Forms.TextBox();
            this.chkVAT = new System.Windows.Forms.CheckBox();
            this.txtVATRate = new System.Windows.Forms.TextBox();
            this.lblInvoiceFooter = new System.Windows.Forms.Label();
            this.txtInvoiceFooter = new System.Windows.Forms.TextBox();
            this.lblReportFooter = new System.Windows.Forms.Label();
            this.txtReportFooter = new System.Windows.Forms.TextBox();
            this.groupPrinting = new System.Windows.Forms.GroupBox();
            this.lblDefaultPrinter = new System.Windows.Forms.Label();
            this.cmbDefaultPrinter = new System.Windows.Forms.ComboBox();
            this.lblCaptainPrinter = new System.Windows.Forms.Label();
            this.cmbCaptainPrinter = new System.Windows.Forms.ComboBox();
            this.lblKitchenPrinter = new System.Windows.Forms.Label();
            this.cmbKitchenPrinter = new System.Windows.Forms.ComboBox();
            this.chkAutoLogOff = new System.Windows.Forms.CheckBox();
            this.chkAllowIndDisc = new System.Windows.Forms.CheckBox();
            this.chkDispLogo = new System.Windows.Forms.CheckBox();
            this.chkDisplayDescription = new System.Windows.Forms.CheckBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.btnLogo = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBusiness.SuspendLayout();
            this.groupPrinting.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBusiness
            // 
            this.groupBusiness.Controls.Add(this.lblCompanyName);
            this.groupBusiness.Controls.Add(this.txtCompanyName);
            this.groupBusiness.Controls.Add(this.lblSlogan);
            this.groupBusiness.Controls.Add(this.txtSlogan);
            this.groupBusiness.Controls.Add(this.lblLocation);
            this.groupBusiness.Controls.Add(this.txtLocation);
            this.groupBusiness.Controls.Add(this.lblAddress1);
            this.groupBusiness.Controls.Add(this.txtAddress1);
            this.groupBusiness.Controls.Add(this.lblAddress2);
            this.groupBusiness.Controls.Add(this.txtAddress2);
            this.groupBusiness.Controls.Add(this.lblAddress3);
            this.groupBusiness.Controls.Add(this.txtAddress3);
            this.groupBusiness.Controls.Add(this.lblTelephone);
            this.groupBusiness.Controls.Add(this.txtTelephone);
            this.groupBusiness.Controls.Add(this.lblVATNumber);
            this.groupBusiness.Controls.Add(this.txtVATNumber);
            this.groupBusiness.Controls.Add(this.chkVAT);
            this.groupBusiness.Controls.Add(this.txtVATRate);
            this.groupBusiness.Controls.Add(this.lblInvoiceFooter);
            this.groupBusiness.Controls.Add(this.txtInvoiceFooter);
            this.groupBusiness.Controls.Add(this.lblReportFooter);
            this.groupBusiness.Controls.Add(this.txtReportFooter);
            this.groupBusiness.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBusiness.ForeColor = System.Drawing.Color.White;
            this.groupBusiness.Location = new System.Drawing.Point(12, 12);
            this.groupBusiness.Name = "groupBusiness";
            this.groupBusiness.Size = new System.Drawing.Size(450, 494);
            this.groupBusiness.TabIndex = 0;
            this.groupBusiness.TabStop = false;
            this.groupBusiness.Text = "Business";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(12, 35);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.TabIndex = 1;
            this.lblCompanyName.Text = "Business name";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(185, 32);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(253, 27);
            this.txtCompanyName.TabIndex = 2;
            // 
            // lblSlogan
            // 
            this.lblSlogan.AutoSize = true;
            this.lblSlogan.Location = new System.Drawing.Point(12, 71);
            this.lblSlogan.Name = "lblSlogan";
            this.lblSlogan.TabIndex = 3;
            this.lblSlogan.Text = "Slogan";
            // 
            // txtSlogan
            // 
            this.txtSlogan.Location = new System.Drawing.Point(185, 68);
            this.txtSlogan.Name = "txtSlogan";
            this.txtSlogan.Size = new System.Drawing.Size(253, 27);
            this.txtSlogan.TabIndex = 4;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(12, 107);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.TabIndex = 5;
            this.lblLocation.Text = "Location";
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(185, 104);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(253, 27);
            this.txtLocation.TabIndex = 6;
            // 
            // lblAddress1
            // 
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.Location = new System.Drawing.Point(12, 143);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.TabIndex = 7;
            this.lblAddress1.Text = "Address 1";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(185, 140);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(253, 27);
            this.txtAddress1.TabIndex = 8;
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Location = new System.Drawing.Point(12, 179);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.TabIndex = 9;
            this.lblAddress2.Text = "Address 2";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(185, 176);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(253, 27);
            this.txtAddress2.TabIndex = 10;
            // 
            // lblAddress3
            // 
            this.lblAddress3.AutoSize = true;
            this.lblAddress3.Location = new System.Drawing.Point(12, 215);
            this.lblAddress3.Name = "lblAddress3";
            this.lblAddress3.TabIndex = 11;
            this.lblAddress3.Text = "Address 3";
            // 
            // txtAddress3
            // 
            this.txtAddress3.Location = new System.Drawing.Point(185, 212);
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(253, 27);
            this.txtAddress3.TabIndex = 12;
            // 
            // lblTelephone
            // 
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.Location = new System.Drawing.Point(12, 251);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.TabIndex = 13;
            this.lblTelephone.Text = "Telephone";
            // 
            // txtTelephone
            // 
            this.txtTelephone.Location = new System.Drawing.Point(185, 248);
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(253, 27);
            this.txtTelephone.TabIndex = 14;
            // 
            // lblVATNumber
            // 
            this.lblVATNumber.AutoSize = true;
            this.lblVATNumber.Location = new System.Drawing.Point(12, 287);
            this.lblVATNumber.Name = "lblVATNumber";
            this.lblVATNumber.TabIndex = 15;
            this.lblVATNumber.Text = "VAT number";
            // 
            // txtVATNumber
            // 
            this.txtVATNumber.Location = new System.Drawing.Point(185, 284);
            this.txtVATNumber.Name = "txtVATNumber";
            this.txtVATNumber.Size = new System.Drawing.Size(253, 27);
            this.txtVATNumber.TabIndex = 16;
            // 
            // chkVAT
            // 
            this.chkVAT.AutoSize = true;
            this.chkVAT.Location = new System.Drawing.Point(12, 322);
            this.chkVAT.Name = "chkVAT";
            this.chkVAT.TabIndex = 17;
            this.chkVAT.Text = "VAT, rate %";
            this.chkVAT.UseVisualStyleBackColor = true;
            // 
            // txtVATRate
            // 
            this.txtVATRate.Location = new System.Drawing.Point(185, 320);
            this.txtVATRate.Name = "txtVATRate";
            this.txtVATRate.Size = new System.Drawing.Size(80, 27);
            this.txtVATRate.TabIndex = 18;
            // 
            // lblInvoiceFooter
            // 
            this.lblInvoiceFooter.AutoSize = true;
            this.lblInvoiceFooter.Location = new System.Drawing.Point(12, 359);
            this.lblInvoiceFooter.Name = "lblInvoiceFooter";
            this.lblInvoiceFooter.TabIndex = 19;
            this.lblInvoiceFooter.Text = "Receipt footer";
            // 
            // txtInvoiceFooter
            // 
            this.txtInvoiceFooter.Location = new System.Drawing.Point(185, 356);
            this.txtInvoiceFooter.Name = "txtInvoiceFooter";
            this.txtInvoiceFooter.Size = new System.Drawing.Size(253, 27);
            this.txtInvoiceFooter.TabIndex = 20;
            // 
            // lblReportFooter
            // 
            this.lblReportFooter.AutoSize = true;
            this.lblReportFooter.Location = new System.Drawing.Point(12, 395);
            this.lblReportFooter.Name = "lblReportFooter";
            this.lblReportFooter.TabIndex = 21;
            this.lblReportFooter.Text = "Report footer";
            // 
            // txtReportFooter
            // 
            this.txtReportFooter.Location = new System.Drawing.Point(185, 392);
            this.txtReportFooter.Name = "txtReportFooter";
            this.txtReportFooter.Size = new System.Drawing.Size(253, 27);
            this.txtReportFooter.TabIndex = 22;
            // 
            // groupPrinting
            // 
            this.groupPrinting.Controls.Add(this.lblDefaultPrinter);
            this.groupPrinting.Controls.Add(this.cmbDefaultPrinter);
            this.groupPrinting.Controls.Add(this.lblCaptainPrinter);
            this.groupPrinting.Controls.Add(this.cmbCaptainPrinter);
            this.groupPrinting.Controls.Add(this.lblKitchenPrinter);
            this.groupPrinting.Controls.Add(this.cmbKitchenPrinter);
            this.groupPrinting.Controls.Add(this.chkAutoLogOff);
            this.groupPrinting.Controls.Add(this.chkAllowIndDisc);
            this.groupPrinting.Controls.Add(this.chkDispLogo);
            this.groupPrinting.Controls.Add(this.chkDisplayDescription);
            this.groupPrinting.Controls.Add(this.picLogo);
            this.groupPrinting.Controls.Add(this.btnLogo);
            this.groupPrinting.Controls.Add(this.lblInfo);
            this.groupPrinting.Controls.Add(this.btnSave);
            this.groupPrinting.Controls.Add(this.btnClose);
            this.groupPrinting.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupPrinting.ForeColor = System.Drawing.Color.White;
            this.groupPrinting.Location = new System.Drawing.Point(470, 12);
            this.groupPrinting.Name = "groupPrinting";
            this.groupPrinting.Size = new System.Drawing.Size(420, 494);
            this.groupPrinting.TabIndex = 23;
            this.groupPrinting.TabStop = false;
            this.groupPrinting.Text = "Printing and sales screen";
            // 
            // lblDefaultPrinter
            // 
            this.lblDefaultPrinter.AutoSize = true;
            this.lblDefaultPrinter.Location = new System.Drawing.Point(12, 35);
            this.lblDefaultPrinter.Name = "lblDefaultPrinter";
            this.lblDefaultPrinter.TabIndex = 24;
            this.lblDefaultPrinter.Text = "Receipt printer";
            // 
            // cmbDefaultPrinter
            // 
            this.cmbDefaultPrinter.FormattingEnabled = true;
            this.cmbDefaultPrinter.Location = new System.Drawing.Point(185, 32);
            this.cmbDefaultPrinter.Name = "cmbDefaultPrinter";
            this.cmbDefaultPrinter.Size = new System.Drawing.Size(223, 28);
            this.cmbDefaultPrinter.TabIndex = 25;
            // 
            // lblCaptainPrinter
            // 
            this.lblCaptainPrinter.AutoSize = true;
            this.lblCaptainPrinter.Location = new System.Drawing.Point(12, 71);
            this.lblCaptainPrinter.Name = "lblCaptainPrinter";
            this.lblCaptainPrinter.TabIndex = 26;
            this.lblCaptainPrinter.Text = "Captain printer";
            // 
            // cmbCaptainPrinter
            // 
            this.cmbCaptainPrinter.FormattingEnabled = true;
            this.cmbCaptainPrinter.Location = new System.Drawing.Point(185, 68);
            this.cmbCaptainPrinter.Name = "cmbCaptainPrinter";
            this.cmbCaptainPrinter.Size = new System.Drawing.Size(223, 28);
            this.cmbCaptainPrinter.TabIndex = 27;
            // 
            // lblKitchenPrinter
            // 
            this.lblKitchenPrinter.AutoSize = true;
            this.lblKitchenPrinter.Location = new System.Drawing.Point(12, 107);
            this.lblKitchenPrinter.Name = "lblKitchenPrinter";
            this.lblKitchenPrinter.TabIndex = 28;
            this.lblKitchenPrinter.Text = "Kitchen printer";
            // 
            // cmbKitchenPrinter
            // 
            this.cmbKitchenPrinter.FormattingEnabled = true;
            this.cmbKitchenPrinter.Location = new System.Drawing.Point(185, 104);
            this.cmbKitchenPrinter.Name = "cmbKitchenPrinter";
            this.cmbKitchenPrinter.Size = new System.Drawing.Size(223, 28);
            this.cmbKitchenPrinter.TabIndex = 29;
            // 
            // chkAutoLogOff
            // 
            this.chkAutoLogOff.AutoSize = true;
            this.chkAutoLogOff.Location = new System.Drawing.Point(12, 146);
            this.chkAutoLogOff.Name = "chkAutoLogOff";
            this.chkAutoLogOff.TabIndex = 30;
            this.chkAutoLogOff.Text = "Auto log off the sales screen";
            this.chkAutoLogOff.UseVisualStyleBackColor = true;
            // 
            // chkAllowIndDisc
            // 
            this.chkAllowIndDisc.AutoSize = true;
            this.chkAllowIndDisc.Location = new System.Drawing.Point(12, 176);
            this.chkAllowIndDisc.Name = "chkAllowIndDisc";
            this.chkAllowIndDisc.TabIndex = 31;
            this.chkAllowIndDisc.Text = "Allow line discounts";
            this.chkAllowIndDisc.UseVisualStyleBackColor = true;
            // 
            // chkDispLogo
            // 
            this.chkDispLogo.AutoSize = true;
            this.chkDispLogo.Location = new System.Drawing.Point(12, 206);
            this.chkDispLogo.Name = "chkDispLogo";
            this.chkDispLogo.TabIndex = 32;
            this.chkDispLogo.Text = "Logo on reports";
            this.chkDispLogo.UseVisualStyleBackColor = true;
            // 
            // chkDisplayDescription
            // 
            this.chkDisplayDescription.AutoSize = true;
            this.chkDisplayDescription.Location = new System.Drawing.Point(12, 236);
            this.chkDisplayDescription.Name = "chkDisplayDescription";
            this.chkDisplayDescription.TabIndex = 33;
            this.chkDisplayDescription.Text = "Descriptions on the sales screen";
            this.chkDisplayDescription.UseVisualStyleBackColor = true;
            // 
            // picLogo
            // 
            this.picLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picLogo.Location = new System.Drawing.Point(12, 272);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(160, 120);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 34;
            this.picLogo.TabStop = false;
            // 
            // btnLogo
            // 
            this.btnLogo.BackColor = System.Drawing.Color.IndianRed;
            this.btnLogo.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnLogo.Location = new System.Drawing.Point(190, 272);
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Size = new System.Drawing.Size(218, 50);
            this.btnLogo.TabIndex = 35;
            this.btnLogo.Text = "Choose logo";
            this.btnLogo.UseVisualStyleBackColor = false;
            this.btnLogo.Click += new System.EventHandler(this.btnLogo_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(190, 330);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(218, 62);
            this.lblInfo.TabIndex = 36;
            this.lblInfo.Text = "";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.IndianRed;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSave.Image = global::Hazel.Properties.Resources.icons8_save_48;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(12, 410);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(192, 70);
            this.btnSave.TabIndex = 37;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.IndianRed;
            this.btnClose.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Image = global::Hazel.Properties.Resources.Power;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(216, 410);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(192, 70);
            this.btnClose.TabIndex = 38;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(902, 518);
            this.Controls.Add(this.groupPrinting);
            this.Controls.Add(this.groupBusiness);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "System Options";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.groupBusiness.ResumeLayout(false);
            this.groupBusiness.PerformLayout();
            this.groupPrinting.ResumeLayout(false);
            this.groupPrinting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBusiness;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label lblSlogan;
        private System.Windows.Forms.TextBox txtSlogan;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.Label lblAddress3;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.Label lblTelephone;
        private System.Windows.Forms.TextBox txtTelephone;
        private System.Windows.Forms.Label lblVATNumber;
        private System.Windows.Forms.TextBox txtVATNumber;
        private System.Windows.Forms.CheckBox chkVAT;
        private System.Windows.Forms.TextBox txtVATRate;
        private System.Windows.Forms.Label lblInvoiceFooter;
        private System.Windows.Forms.TextBox txtInvoiceFooter;
        private System.Windows.Forms.Label lblReportFooter;
        private System.Windows.Forms.TextBox txtReportFooter;
        private System.Windows.Forms.GroupBox groupPrinting;
        private System.Windows.Forms.Label lblDefaultPrinter;
        private System.Windows.Forms.ComboBox cmbDefaultPrinter;
        private System.Windows.Forms.Label lblCaptainPrinter;
        private System.Windows.Forms.ComboBox cmbCaptainPrinter;
        private System.Windows.Forms.Label lblKitchenPrinter;
        private System.Windows.Forms.ComboBox cmbKitchenPrinter;
        private System.Windows.Forms.CheckBox chkAutoLogOff;
        private System.Windows.Forms.CheckBox chkAllowIndDisc;
        private System.Windows.Forms.CheckBox chkDispLogo;
        private System.Windows.Forms.CheckBox chkDisplayDescription;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Button btnLogo;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
