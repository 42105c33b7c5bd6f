namespace Hazel
{
    partial class frmAdmin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdmin));
            this.groupAdminPanel = new System.Windows.Forms.GroupBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnLicensing = new System.Windows.Forms.Button();
            this.lblKitchenPrinter = new System.Windows.Forms.Label();
            this.lblCaptainOrder = new System.Windows.Forms.Label();
            this.btnSystemSettings = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnPurchaseOrders = new System.Windows.Forms.Button();
            this.btnManageClients = new System.Windows.Forms.Button();
            this.btnPrintOptions = new System.Windows.Forms.Button();
            this.btnOptions = new System.Windows.Forms.Button();
            this.btnReports = new System.Windows.Forms.Button();
            this.btnInventory = new System.Windows.Forms.Button();
            this.btnManageUsers = new System.Windows.Forms.Button();
            this.groupAdminPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupAdminPanel
            // 
            this.groupAdminPanel.Controls.Add(this.btnClose);
            this.groupAdminPanel.Controls.Add(this.lblInfo);
            this.groupAdminPanel.Controls.Add(this.btnLicensing);
            this.groupAdminPanel.Controls.Add(this.lblKitchenPrinter);
            this.groupAdminPanel.Controls.Add(this.lblCaptainOrder);
            this.groupAdminPanel.Controls.Add(this.btnSystemSettings);
            this.groupAdminPanel.Controls.Add(this.label9);
            this.groupAdminPanel.Controls.Add(this.btnRestore);
            this.groupAdminPanel.Controls.Add(this.btnBackup);
            this.groupAdminPanel.Controls.Add(this.btnPurchaseOrders);
            this.groupAdminPanel.Controls.Add(this.btnManageClients);
            this.groupAdminPanel.Controls.Add(this.btnPrintOptions);
            this.groupAdminPanel.Controls.Add(this.btnOptions);
            this.groupAdminPanel.Controls.Add(this.btnReports);
            this.groupAdminPanel.Controls.Add(this.btnInventory);
            this.groupAdminPanel.Controls.Add(this.btnManageUsers);
            this.groupAdminPanel.Font = new System.Drawing.Font("Calibri", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupAdminPanel.ForeColor = System.Drawing.Color.Azure;
            this.groupAdminPanel.Location = new System.Drawing.Point(10, 12);
            this.groupAdminPanel.Name = "groupAdminPanel";
            this.groupAdminPanel.Size = new System.Drawing.Size(842, 555);
            this.groupAdminPanel.TabIndex = 72;
            this.groupAdminPanel.TabStop = false;
            this.groupAdminPanel.Text = "Admin Panel";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Chocolate;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::Hazel.Properties.Resources.Power;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnClose.Location = new System.Drawing.Point(640, 331);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(190, 112);
            this.btnClose.TabIndex = 115;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.ForeColor = System.Drawing.Color.Aquamarine;
            this.lblInfo.Location = new System.Drawing.Point(12, 479);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(83, 29);
            this.lblInfo.TabIndex = 113;
            this.lblInfo.Text = "              ";
            // 
            // btnLicensing
            // 
            this.btnLicensing.BackColor = System.Drawing.Color.Chocolate;
            this.btnLicensing.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLicensing.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnLicensing.Image = global::Hazel.Properties.Resources.icons8_card_payment_48;
            this.btnLicensing.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnLicensing.Location = new System.Drawing.Point(231, 331);
            this.btnLicensing.Name = "btnLicensing";
            this.btnLicensing.Size = new System.Drawing.Size(222, 111);
            this.btnLicensing.TabIndex = 114;
            this.btnLicensing.Text = "Licensing";
            this.btnLicensing.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLicensing.UseVisualStyleBackColor = false;
            this.btnLicensing.Click += new System.EventHandler(this.btnLicensing_Click);
            // 
            // lblKitchenPrinter
            // 
            this.lblKitchenPrinter.AutoSize = true;
            this.lblKitchenPrinter.Font = new System.Drawing.Font("Calibri", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKitchenPrinter.Location = new System.Drawing.Point(250, 484);
            this.lblKitchenPrinter.Name = "lblKitchenPrinter";
            this.lblKitchenPrinter.Size = new System.Drawing.Size(112, 17);
            this.lblKitchenPrinter.TabIndex = 70;
            this.lblKitchenPrinter.Text = "KITCHEN PRINTER";
            this.lblKitchenPrinter.Visible = false;
            // 
            // lblCaptainOrder
            // 
            this.lblCaptainOrder.AutoSize = true;
            this.lblCaptainOrder.Font = new System.Drawing.Font("Calibri", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaptainOrder.Location = new System.Drawing.Point(250, 511);
            this.lblCaptainOrder.Name = "lblCaptainOrder";
            this.lblCaptainOrder.Size = new System.Drawing.Size(98, 17);
            this.lblCaptainOrder.TabIndex = 69;
            this.lblCaptainOrder.Text = "CAPTAINORDER";
            this.lblCaptainOrder.Visible = false;
            // 
            // btnSystemSettings
            // 
            this.btnSystemSettings.BackColor = System.Drawing.Color.Chocolate;
            this.btnSystemSettings.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSystemSettings.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnSystemSettings.Image = global::Hazel.Properties.Resources.icons8_settings_40;
            this.btnSystemSettings.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnSystemSettings.Location = new System.Drawing.Point(459, 186);
            this.btnSystemSettings.Name = "btnSystemSettings";
            this.btnSystemSettings.Size = new System.Drawing.Size(175, 125);
            this.btnSystemSettings.TabIndex = 80;
            this.btnSystemSettings.Text = "System Settings";
            this.btnSystemSettings.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSystemSettings.UseVisualStyleBackColor = false;
            this.btnSystemSettings.Click += new System.EventHandler(this.btnSystemSettings_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Calibri", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(250, 459);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 17);
            this.label9.TabIndex = 82;
            this.label9.Text = "POS PRINTER";
            this.label9.Visible = false;
            // 
            // btnRestore
            // 
            this.btnRestore.BackColor = System.Drawing.Color.Black;
            this.btnRestore.Font = new System.Drawing.Font("Calibri", 14.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestore.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnRestore.Image = global::Hazel.Properties.Resources.icons8_upload_to_the_cloud_40;
            this.btnRestore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRestore.Location = new System.Drawing.Point(8, 459);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(217, 68);
            this.btnRestore.TabIndex = 79;
            this.btnRestore.Text = "Restore";
            this.btnRestore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRestore.UseVisualStyleBackColor = false;
            this.btnRestore.Visible = false;
            // 
            // btnBackup
            // 
            this.btnBackup.BackColor = System.Drawing.Color.Chocolate;
            this.btnBackup.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackup.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnBackup.Image = global::Hazel.Properties.Resources.icons8_database_daily_import_40;
            this.btnBackup.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnBackup.Location = new System.Drawing.Point(8, 331);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(217, 111);
            this.btnBackup.TabIndex = 78;
            this.btnBackup.Text = "Backup";
            this.btnBackup.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBackup.UseVisualStyleBackColor = false;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnPurchaseOrders
            // 
            this.btnPurchaseOrders.BackColor = System.Drawing.Color.Chocolate;
            this.btnPurchaseOrders.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPurchaseOrders.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnPurchaseOrders.Image = global::Hazel.Properties.Resources.icons8_in_transit_40;
            this.btnPurchaseOrders.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnPurchaseOrders.Location = new System.Drawing.Point(231, 185);
            this.btnPurchaseOrders.Name = "btnPurchaseOrders";
            this.btnPurchaseOrders.Size = new System.Drawing.Size(222, 125);
            this.btnPurchaseOrders.TabIndex = 77;
            this.btnPurchaseOrders.Text = "Purchase Orders";
            this.btnPurchaseOrders.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPurchaseOrders.UseVisualStyleBackColor = false;
            // 
            // btnManageClients
            // 
            this.btnManageClients.BackColor = System.Drawing.Color.Chocolate;
            this.btnManageClients.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManageClients.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnManageClients.Image = global::Hazel.Properties.Resources.icons8_customer_40;
            this.btnManageClients.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnManageClients.Location = new System.Drawing.Point(8, 186);
            this.btnManageClients.Name = "btnManageClients";
            this.btnManageClients.Size = new System.Drawing.Size(217, 123);
            this.btnManageClients.TabIndex = 76;
            this.btnManageClients.Text = "Add Clients";
            this.btnManageClients.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnManageClients.UseVisualStyleBackColor = false;
            this.btnManageClients.Click += new System.EventHandler(this.btnManageClients_Click);
            // 
            // btnPrintOptions
            // 
            this.btnPrintOptions.BackColor = System.Drawing.Color.Chocolate;
            this.btnPrintOptions.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintOptions.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrintOptions.Image = global::Hazel.Properties.Resources.icons8_printer_maintenance_40;
            this.btnPrintOptions.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnPrintOptions.Location = new System.Drawing.Point(640, 186);
            this.btnPrintOptions.Name = "btnPrintOptions";
            this.btnPrintOptions.Size = new System.Drawing.Size(190, 125);
            this.btnPrintOptions.TabIndex = 75;
            this.btnPrintOptions.Text = "Print Options";
            this.btnPrintOptions.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPrintOptions.UseVisualStyleBackColor = false;
            this.btnPrintOptions.Click += new System.EventHandler(this.btnPrintOptions_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.BackColor = System.Drawing.Color.Chocolate;
            this.btnOptions.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOptions.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnOptions.Image = global::Hazel.Properties.Resources.icons8_support_40;
            this.btnOptions.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnOptions.Location = new System.Drawing.Point(640, 31);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(190, 131);
            this.btnOptions.TabIndex = 74;
            this.btnOptions.Text = "System Options";
            this.btnOptions.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOptions.UseVisualStyleBackColor = false;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // btnReports
            // 
            this.btnReports.BackColor = System.Drawing.Color.Chocolate;
            this.btnReports.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReports.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnReports.Image = global::Hazel.Properties.Resources.icons8_accounting_40;
            this.btnReports.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnReports.Location = new System.Drawing.Point(459, 31);
            this.btnReports.Name = "btnReports";
            this.btnReports.Size = new System.Drawing.Size(175, 131);
            this.btnReports.TabIndex = 73;
            this.btnReports.Text = "    Reports [F1]";
            this.btnReports.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReports.UseVisualStyleBackColor = false;
            this.btnReports.Click += new System.EventHandler(this.btnReports_Click);
            // 
            // btnInventory
            // 
            this.btnInventory.BackColor = System.Drawing.Color.Chocolate;
            this.btnInventory.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInventory.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnInventory.Image = global::Hazel.Properties.Resources.icons8_trolley_40;
            this.btnInventory.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnInventory.Location = new System.Drawing.Point(231, 30);
            this.btnInventory.Name = "btnInventory";
            this.btnInventory.Size = new System.Drawing.Size(222, 131);
            this.btnInventory.TabIndex = 72;
            this.btnInventory.Text = "Inventory [F9]";
            this.btnInventory.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnInventory.UseVisualStyleBackColor = false;
            this.btnInventory.Click += new System.EventHandler(this.btnInventory_Click);
            // 
            // btnManageUsers
            // 
            this.btnManageUsers.BackColor = System.Drawing.Color.Chocolate;
            this.btnManageUsers.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManageUsers.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnManageUsers.Image = global::Hazel.Properties.Resources.icons8_select_users_40;
            this.btnManageUsers.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnManageUsers.Location = new System.Drawing.Point(8, 28);
            this.btnManageUsers.Name = "btnManageUsers";
            this.btnManageUsers.Size = new System.Drawing.Size(217, 134);
            this.btnManageUsers.TabIndex = 71;
            this.btnManageUsers.Text = "Manage Users";
            this.btnManageUsers.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnManageUsers.UseVisualStyleBackColor = false;
            this.btnManageUsers.Click += new System.EventHandler(this.btnManageUsers_Click);
            // 
            // frmAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(854, 579);
            this.Controls.Add(this.groupAdminPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdmin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Admin Panel";
            this.Load += new System.EventHandler(this.frmAdmin_Load);
            this.groupAdminPanel.ResumeLayout(false);
            this.groupAdminPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupAdminPanel;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblKitchenPrinter;
        private System.Windows.Forms.Label lblCaptainOrder;
        private System.Windows.Forms.Button btnSystemSettings;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.Button btnPurchaseOrders;
        private System.Windows.Forms.Button btnManageClients;
        private System.Windows.Forms.Button btnPrintOptions;
        private System.Windows.Forms.Button btnOptions;
        private System.Windows.Forms.Button btnReports;
        private System.Windows.Forms.Button btnInventory;
        private System.Windows.Forms.Button btnManageUsers;
        private System.Windows.Forms.Button btnLicensing;
        private System.Windows.Forms.Button btnClose;
    }
}
