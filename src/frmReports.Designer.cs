namespace Hazel
{
    partial class frmReports
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReports));
            this.btnClose = new System.Windows.Forms.Button();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictBusinessLogo = new System.Windows.Forms.PictureBox();
            this.iconSection = new System.Windows.Forms.PictureBox();
            this.imlSmallIcons = new System.Windows.Forms.ImageList(this.components);
            this.tabAdministrative = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnGenerateEODReports = new System.Windows.Forms.Button();
            this.ddlPrinters = new System.Windows.Forms.ComboBox();
            this.btnReprint = new System.Windows.Forms.Button();
            this.tabSummary = new System.Windows.Forms.TabPage();
            this.btnSalesSummaryReport = new System.Windows.Forms.Button();
            this.tabAccounts = new System.Windows.Forms.TabPage();
            this.btnExpensesReport = new System.Windows.Forms.Button();
            this.tabInventory = new System.Windows.Forms.TabPage();
            this.ddlSupplierName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnReceivedStockReport = new System.Windows.Forms.Button();
            this.btnInventoryChanges = new System.Windows.Forms.Button();
            this.btnInventoryCheckRpt = new System.Windows.Forms.Button();
            this.btnInventoryReport = new System.Windows.Forms.Button();
            this.tabInformation = new System.Windows.Forms.TabPage();
            this.btnSalesSummary = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnOpenBillsReport = new System.Windows.Forms.Button();
            this.btnKitchenSales = new System.Windows.Forms.Button();
            this.btnPaymentBreakDownReport = new System.Windows.Forms.Button();
            this.btnWaiterSummary = new System.Windows.Forms.Button();
            this.btnProfitandLossReport = new System.Windows.Forms.Button();
            this.btnSalesReport = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictBusinessLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconSection)).BeginInit();
            this.tabAdministrative.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabSummary.SuspendLayout();
            this.tabAccounts.SuspendLayout();
            this.tabInventory.SuspendLayout();
            this.tabInformation.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Chocolate;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.Control;
            this.btnClose.Image = global::Hazel.Properties.Resources.Power;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnClose.Location = new System.Drawing.Point(276, 677);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(306, 76);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close [F10]";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dtFrom
            // 
            this.dtFrom.CustomFormat = "yyyy/MMM/dd";
            this.dtFrom.Font = new System.Drawing.Font("Calibri", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFrom.Location = new System.Drawing.Point(100, 46);
            this.dtFrom.Margin = new System.Windows.Forms.Padding(4);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(209, 40);
            this.dtFrom.TabIndex = 9;
            this.dtFrom.ValueChanged += new System.EventHandler(this.dtFrom_ValueChanged);
            // 
            // dtTo
            // 
            this.dtTo.CustomFormat = "yyyy/MMM/dd";
            this.dtTo.Font = new System.Drawing.Font("Calibri", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTo.Location = new System.Drawing.Point(383, 46);
            this.dtTo.Margin = new System.Windows.Forms.Padding(4);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(248, 40);
            this.dtTo.TabIndex = 10;
            this.dtTo.ValueChanged += new System.EventHandler(this.dtTo_ValueChanged);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Calibri", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.ForeColor = System.Drawing.Color.Ivory;
            this.lblFrom.Location = new System.Drawing.Point(12, 46);
            this.lblFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(74, 33);
            this.lblFrom.TabIndex = 11;
            this.lblFrom.Text = "From";
            this.lblFrom.Click += new System.EventHandler(this.lblFrom_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Ivory;
            this.label1.Location = new System.Drawing.Point(331, 46);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 33);
            this.label1.TabIndex = 12;
            this.label1.Text = "To";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // pictBusinessLogo
            // 
            this.pictBusinessLogo.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            this.pictBusinessLogo.Location = new System.Drawing.Point(726, 2);
            this.pictBusinessLogo.Margin = new System.Windows.Forms.Padding(4);
            this.pictBusinessLogo.Name = "pictBusinessLogo";
            this.pictBusinessLogo.Size = new System.Drawing.Size(103, 77);
            this.pictBusinessLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictBusinessLogo.TabIndex = 93;
            this.pictBusinessLogo.TabStop = false;
            // 
            // iconSection
            // 
            this.iconSection.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            this.iconSection.ErrorImage = global::Hazel.Properties.Resources.reports_iconbig;
            this.iconSection.Image = global::Hazel.Properties.Resources.reports_iconbig;
            this.iconSection.Location = new System.Drawing.Point(645, 2);
            this.iconSection.Margin = new System.Windows.Forms.Padding(4);
            this.iconSection.Name = "iconSection";
            this.iconSection.Size = new System.Drawing.Size(73, 84);
            this.iconSection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iconSection.TabIndex = 95;
            this.iconSection.TabStop = false;
            // 
            // imlSmallIcons
            // 
            this.imlSmallIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlSmallIcons.ImageStream")));
            this.imlSmallIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imlSmallIcons.Images.SetKeyName(0, "1_32x32.png");
            this.imlSmallIcons.Images.SetKeyName(1, "2_32x32.png");
            this.imlSmallIcons.Images.SetKeyName(2, "3_32x32.png");
            this.imlSmallIcons.Images.SetKeyName(3, "4_32x32.png");
            this.imlSmallIcons.Images.SetKeyName(4, "5_32x32.png");
            this.imlSmallIcons.Images.SetKeyName(5, "6_32x32.png");
            this.imlSmallIcons.Images.SetKeyName(6, "7_32x32.png");
            this.imlSmallIcons.Images.SetKeyName(7, "hazel64.ico");
            this.imlSmallIcons.Images.SetKeyName(8, "if_preferences-system-time_24279.ico");
            this.imlSmallIcons.Images.SetKeyName(9, "ach.png");
            this.imlSmallIcons.Images.SetKeyName(10, "hazel_secure.jpg.png");
            this.imlSmallIcons.Images.SetKeyName(11, "mail-send-receive-512.png");
            this.imlSmallIcons.Images.SetKeyName(12, "map.png");
            this.imlSmallIcons.Images.SetKeyName(13, "mouse.png");
            this.imlSmallIcons.Images.SetKeyName(14, "settings-icon-14967.png");
            this.imlSmallIcons.Images.SetKeyName(15, "shield-warning-128.png");
            this.imlSmallIcons.Images.SetKeyName(16, "system-64.png");
            this.imlSmallIcons.Images.SetKeyName(17, "tag.png");
            this.imlSmallIcons.Images.SetKeyName(18, "tools.png");
            this.imlSmallIcons.Images.SetKeyName(19, "warn.png");
            this.imlSmallIcons.Images.SetKeyName(20, "workflow.png");
            this.imlSmallIcons.Images.SetKeyName(21, "reports-icon.png");
            this.imlSmallIcons.Images.SetKeyName(22, "Printer-Default-Network-icon 72.png");
            this.imlSmallIcons.Images.SetKeyName(23, "Printer-Default-Network-icon.png");
            this.imlSmallIcons.Images.SetKeyName(24, "printer-icon32I.png");
            this.imlSmallIcons.Images.SetKeyName(25, "folder-yellow-print-icon72.png");
            this.imlSmallIcons.Images.SetKeyName(26, "folder-yellow-print-icon.png");
            // 
            // tabAdministrative
            // 
            this.tabAdministrative.BackColor = System.Drawing.Color.Black;
            this.tabAdministrative.Controls.Add(this.groupBox1);
            this.tabAdministrative.ImageIndex = 21;
            this.tabAdministrative.Location = new System.Drawing.Point(4, 39);
            this.tabAdministrative.Margin = new System.Windows.Forms.Padding(4);
            this.tabAdministrative.Name = "tabAdministrative";
            this.tabAdministrative.Padding = new System.Windows.Forms.Padding(4);
            this.tabAdministrative.Size = new System.Drawing.Size(812, 367);
            this.tabAdministrative.TabIndex = 5;
            this.tabAdministrative.Text = "Administrative";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnGenerateEODReports);
            this.groupBox1.Controls.Add(this.ddlPrinters);
            this.groupBox1.Controls.Add(this.btnReprint);
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Ivory;
            this.groupBox1.Location = new System.Drawing.Point(54, 95);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(723, 169);
            this.groupBox1.TabIndex = 95;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Action";
            // 
            // btnGenerateEODReports
            // 
            this.btnGenerateEODReports.BackColor = System.Drawing.Color.Chocolate;
            this.btnGenerateEODReports.Location = new System.Drawing.Point(333, 78);
            this.btnGenerateEODReports.Margin = new System.Windows.Forms.Padding(4);
            this.btnGenerateEODReports.Name = "btnGenerateEODReports";
            this.btnGenerateEODReports.Size = new System.Drawing.Size(261, 78);
            this.btnGenerateEODReports.TabIndex = 17;
            this.btnGenerateEODReports.Text = "Send End Of Day Reports";
            this.btnGenerateEODReports.UseVisualStyleBackColor = false;
            this.btnGenerateEODReports.Visible = false;
            this.btnGenerateEODReports.Click += new System.EventHandler(this.btnGenerateEODReports_Click);
            // 
            // ddlPrinters
            // 
            this.ddlPrinters.FormattingEnabled = true;
            this.ddlPrinters.Location = new System.Drawing.Point(8, 34);
            this.ddlPrinters.Margin = new System.Windows.Forms.Padding(4);
            this.ddlPrinters.Name = "ddlPrinters";
            this.ddlPrinters.Size = new System.Drawing.Size(305, 35);
            this.ddlPrinters.TabIndex = 16;
            this.ddlPrinters.Visible = false;
            // 
            // btnReprint
            // 
            this.btnReprint.BackColor = System.Drawing.Color.Chocolate;
            this.btnReprint.Location = new System.Drawing.Point(8, 78);
            this.btnReprint.Margin = new System.Windows.Forms.Padding(4);
            this.btnReprint.Name = "btnReprint";
            this.btnReprint.Size = new System.Drawing.Size(305, 78);
            this.btnReprint.TabIndex = 15;
            this.btnReprint.Text = "Reprint";
            this.btnReprint.UseVisualStyleBackColor = false;
            this.btnReprint.Visible = false;
            this.btnReprint.Click += new System.EventHandler(this.btnReprint_Click);
            // 
            // tabSummary
            // 
            this.tabSummary.Controls.Add(this.btnSalesSummaryReport);
            this.tabSummary.ImageIndex = 21;
            this.tabSummary.Location = new System.Drawing.Point(4, 39);
            this.tabSummary.Margin = new System.Windows.Forms.Padding(4);
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Padding = new System.Windows.Forms.Padding(4);
            this.tabSummary.Size = new System.Drawing.Size(812, 367);
            this.tabSummary.TabIndex = 4;
            this.tabSummary.Text = "Summary";
            this.tabSummary.UseVisualStyleBackColor = true;
            // 
            // btnSalesSummaryReport
            // 
            this.btnSalesSummaryReport.BackColor = System.Drawing.Color.Chocolate;
            this.btnSalesSummaryReport.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalesSummaryReport.Image = ((System.Drawing.Image)(resources.GetObject("btnSalesSummaryReport.Image")));
            this.btnSalesSummaryReport.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnSalesSummaryReport.Location = new System.Drawing.Point(299, 114);
            this.btnSalesSummaryReport.Margin = new System.Windows.Forms.Padding(4);
            this.btnSalesSummaryReport.Name = "btnSalesSummaryReport";
            this.btnSalesSummaryReport.Size = new System.Drawing.Size(263, 95);
            this.btnSalesSummaryReport.TabIndex = 15;
            this.btnSalesSummaryReport.Text = "Sales Summary Report";
            this.btnSalesSummaryReport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSalesSummaryReport.UseVisualStyleBackColor = false;
            this.btnSalesSummaryReport.Click += new System.EventHandler(this.btnSalesSummaryReport_Click);
            // 
            // tabAccounts
            // 
            this.tabAccounts.BackColor = System.Drawing.SystemColors.WindowText;
            this.tabAccounts.Controls.Add(this.btnExpensesReport);
            this.tabAccounts.ImageIndex = 21;
            this.tabAccounts.Location = new System.Drawing.Point(4, 39);
            this.tabAccounts.Margin = new System.Windows.Forms.Padding(4);
            this.tabAccounts.Name = "tabAccounts";
            this.tabAccounts.Padding = new System.Windows.Forms.Padding(4);
            this.tabAccounts.Size = new System.Drawing.Size(812, 367);
            this.tabAccounts.TabIndex = 3;
            this.tabAccounts.Text = "Accounts";
            // 
            // btnExpensesReport
            // 
            this.btnExpensesReport.BackColor = System.Drawing.Color.Chocolate;
            this.btnExpensesReport.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExpensesReport.Image = ((System.Drawing.Image)(resources.GetObject("btnExpensesReport.Image")));
            this.btnExpensesReport.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnExpensesReport.Location = new System.Drawing.Point(299, 131);
            this.btnExpensesReport.Margin = new System.Windows.Forms.Padding(4);
            this.btnExpensesReport.Name = "btnExpensesReport";
            this.btnExpensesReport.Size = new System.Drawing.Size(263, 95);
            this.btnExpensesReport.TabIndex = 6;
            this.btnExpensesReport.Text = "Expenses Reports";
            this.btnExpensesReport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExpensesReport.UseVisualStyleBackColor = false;
            this.btnExpensesReport.Click += new System.EventHandler(this.btnExpensesReport_Click);
            // 
            // tabInventory
            // 
            this.tabInventory.BackColor = System.Drawing.Color.Black;
            this.tabInventory.Controls.Add(this.ddlSupplierName);
            this.tabInventory.Controls.Add(this.label2);
            this.tabInventory.Controls.Add(this.btnReceivedStockReport);
            this.tabInventory.Controls.Add(this.btnInventoryChanges);
            this.tabInventory.Controls.Add(this.btnInventoryCheckRpt);
            this.tabInventory.Controls.Add(this.btnInventoryReport);
            this.tabInventory.ImageIndex = 21;
            this.tabInventory.Location = new System.Drawing.Point(4, 39);
            this.tabInventory.Margin = new System.Windows.Forms.Padding(4);
            this.tabInventory.Name = "tabInventory";
            this.tabInventory.Padding = new System.Windows.Forms.Padding(4);
            this.tabInventory.Size = new System.Drawing.Size(812, 367);
            this.tabInventory.TabIndex = 1;
            this.tabInventory.Text = "Inventory Reports";
            // 
            // ddlSupplierName
            // 
            this.ddlSupplierName.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlSupplierName.FormattingEnabled = true;
            this.ddlSupplierName.Location = new System.Drawing.Point(77, 212);
            this.ddlSupplierName.Margin = new System.Windows.Forms.Padding(4);
            this.ddlSupplierName.Name = "ddlSupplierName";
            this.ddlSupplierName.Size = new System.Drawing.Size(561, 37);
            this.ddlSupplierName.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Cornsilk;
            this.label2.Location = new System.Drawing.Point(274, 171);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 24);
            this.label2.TabIndex = 18;
            this.label2.Text = "Supplier";
            // 
            // btnReceivedStockReport
            // 
            this.btnReceivedStockReport.BackColor = System.Drawing.Color.Chocolate;
            this.btnReceivedStockReport.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReceivedStockReport.Image = ((System.Drawing.Image)(resources.GetObject("btnReceivedStockReport.Image")));
            this.btnReceivedStockReport.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnReceivedStockReport.Location = new System.Drawing.Point(300, 257);
            this.btnReceivedStockReport.Margin = new System.Windows.Forms.Padding(4);
            this.btnReceivedStockReport.Name = "btnReceivedStockReport";
            this.btnReceivedStockReport.Size = new System.Drawing.Size(211, 95);
            this.btnReceivedStockReport.TabIndex = 17;
            this.btnReceivedStockReport.Text = "Received Stock Report";
            this.btnReceivedStockReport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReceivedStockReport.UseVisualStyleBackColor = false;
            this.btnReceivedStockReport.Click += new System.EventHandler(this.btnReceivedStockReport_Click);
            // 
            // btnInventoryChanges
            // 
            this.btnInventoryChanges.BackColor = System.Drawing.Color.Chocolate;
            this.btnInventoryChanges.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInventoryChanges.Image = ((System.Drawing.Image)(resources.GetObject("btnInventoryChanges.Image")));
            this.btnInventoryChanges.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnInventoryChanges.Location = new System.Drawing.Point(300, 40);
            this.btnInventoryChanges.Margin = new System.Windows.Forms.Padding(4);
            this.btnInventoryChanges.Name = "btnInventoryChanges";
            this.btnInventoryChanges.Size = new System.Drawing.Size(211, 95);
            this.btnInventoryChanges.TabIndex = 8;
            this.btnInventoryChanges.Text = "Inventory Changes Report";
            this.btnInventoryChanges.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnInventoryChanges.UseVisualStyleBackColor = false;
            this.btnInventoryChanges.Click += new System.EventHandler(this.btnInventoryChanges_Click);
            // 
            // btnInventoryCheckRpt
            // 
            this.btnInventoryCheckRpt.BackColor = System.Drawing.Color.Chocolate;
            this.btnInventoryCheckRpt.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInventoryCheckRpt.Image = ((System.Drawing.Image)(resources.GetObject("btnInventoryCheckRpt.Image")));
            this.btnInventoryCheckRpt.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnInventoryCheckRpt.Location = new System.Drawing.Point(519, 40);
            this.btnInventoryCheckRpt.Margin = new System.Windows.Forms.Padding(4);
            this.btnInventoryCheckRpt.Name = "btnInventoryCheckRpt";
            this.btnInventoryCheckRpt.Size = new System.Drawing.Size(191, 95);
            this.btnInventoryCheckRpt.TabIndex = 7;
            this.btnInventoryCheckRpt.Text = "Inventory Price Check Report";
            this.btnInventoryCheckRpt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnInventoryCheckRpt.UseVisualStyleBackColor = false;
            this.btnInventoryCheckRpt.Click += new System.EventHandler(this.btnInventoryCheckRpt_Click);
            // 
            // btnInventoryReport
            // 
            this.btnInventoryReport.BackColor = System.Drawing.Color.Chocolate;
            this.btnInventoryReport.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInventoryReport.Image = ((System.Drawing.Image)(resources.GetObject("btnInventoryReport.Image")));
            this.btnInventoryReport.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnInventoryReport.Location = new System.Drawing.Point(90, 40);
            this.btnInventoryReport.Margin = new System.Windows.Forms.Padding(4);
            this.btnInventoryReport.Name = "btnInventoryReport";
            this.btnInventoryReport.Size = new System.Drawing.Size(202, 95);
            this.btnInventoryReport.TabIndex = 7;
            this.btnInventoryReport.Text = "Inventory Report";
            this.btnInventoryReport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnInventoryReport.UseVisualStyleBackColor = false;
            this.btnInventoryReport.Click += new System.EventHandler(this.btnInventoryReport_Click);
            // 
            // tabInformation
            // 
            this.tabInformation.BackColor = System.Drawing.Color.Black;
            this.tabInformation.Controls.Add(this.btnSalesSummary);
            this.tabInformation.Controls.Add(this.button2);
            this.tabInformation.Controls.Add(this.btnOpenBillsReport);
            this.tabInformation.Controls.Add(this.btnKitchenSales);
            this.tabInformation.Controls.Add(this.btnPaymentBreakDownReport);
            this.tabInformation.Controls.Add(this.btnWaiterSummary);
            this.tabInformation.Controls.Add(this.btnProfitandLossReport);
            this.tabInformation.Controls.Add(this.btnSalesReport);
            this.tabInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabInformation.ImageIndex = 21;
            this.tabInformation.Location = new System.Drawing.Point(4, 39);
            this.tabInformation.Margin = new System.Windows.Forms.Padding(4);
            this.tabInformation.Name = "tabInformation";
            this.tabInformation.Padding = new System.Windows.Forms.Padding(4);
            this.tabInformation.Size = new System.Drawing.Size(812, 367);
            this.tabInformation.TabIndex = 0;
            this.tabInformation.Text = "Day's Reports";
            // 
            // btnSalesSummary
            // 
            this.btnSalesSummary.BackColor = System.Drawing.Color.Chocolate;
            this.btnSalesSummary.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalesSummary.Image = ((System.Drawing.Image)(resources.GetObject("btnSalesSummary.Image")));
            this.btnSalesSummary.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnSalesSummary.Location = new System.Drawing.Point(13, 225);
            this.btnSalesSummary.Margin = new System.Windows.Forms.Padding(4);
            this.btnSalesSummary.Name = "btnSalesSummary";
            this.btnSalesSummary.Size = new System.Drawing.Size(222, 95);
            this.btnSalesSummary.TabIndex = 22;
            this.btnSalesSummary.Text = "Sales Summary Report";
            this.btnSalesSummary.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSalesSummary.UseVisualStyleBackColor = false;
            this.btnSalesSummary.Click += new System.EventHandler(this.btnSalesSummary_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Chocolate;
            this.button2.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.button2.Location = new System.Drawing.Point(555, 123);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(222, 95);
            this.button2.TabIndex = 21;
            this.button2.Text = "Closed Bills Report";
            this.button2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnOpenBillsReport
            // 
            this.btnOpenBillsReport.BackColor = System.Drawing.Color.Chocolate;
            this.btnOpenBillsReport.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenBillsReport.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenBillsReport.Image")));
            this.btnOpenBillsReport.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnOpenBillsReport.Location = new System.Drawing.Point(555, 21);
            this.btnOpenBillsReport.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenBillsReport.Name = "btnOpenBillsReport";
            this.btnOpenBillsReport.Size = new System.Drawing.Size(222, 95);
            this.btnOpenBillsReport.TabIndex = 20;
            this.btnOpenBillsReport.Text = "Open Bills Report";
            this.btnOpenBillsReport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOpenBillsReport.UseVisualStyleBackColor = false;
            this.btnOpenBillsReport.Click += new System.EventHandler(this.btnOpenBillsReport_Click);
            // 
            // btnKitchenSales
            // 
            this.btnKitchenSales.BackColor = System.Drawing.Color.Chocolate;
            this.btnKitchenSales.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKitchenSales.Image = ((System.Drawing.Image)(resources.GetObject("btnKitchenSales.Image")));
            this.btnKitchenSales.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnKitchenSales.Location = new System.Drawing.Point(13, 119);
            this.btnKitchenSales.Margin = new System.Windows.Forms.Padding(4);
            this.btnKitchenSales.Name = "btnKitchenSales";
            this.btnKitchenSales.Size = new System.Drawing.Size(222, 95);
            this.btnKitchenSales.TabIndex = 18;
            this.btnKitchenSales.Text = "Kitchen Sales Report";
            this.btnKitchenSales.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnKitchenSales.UseVisualStyleBackColor = false;
            this.btnKitchenSales.Click += new System.EventHandler(this.btnKitchenSales_Click);
            // 
            // btnPaymentBreakDownReport
            // 
            this.btnPaymentBreakDownReport.BackColor = System.Drawing.Color.Chocolate;
            this.btnPaymentBreakDownReport.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPaymentBreakDownReport.Image = ((System.Drawing.Image)(resources.GetObject("btnPaymentBreakDownReport.Image")));
            this.btnPaymentBreakDownReport.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnPaymentBreakDownReport.Location = new System.Drawing.Point(284, 123);
            this.btnPaymentBreakDownReport.Margin = new System.Windows.Forms.Padding(4);
            this.btnPaymentBreakDownReport.Name = "btnPaymentBreakDownReport";
            this.btnPaymentBreakDownReport.Size = new System.Drawing.Size(222, 95);
            this.btnPaymentBreakDownReport.TabIndex = 17;
            this.btnPaymentBreakDownReport.Text = "Payment BreakDown Report";
            this.btnPaymentBreakDownReport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPaymentBreakDownReport.UseVisualStyleBackColor = false;
            this.btnPaymentBreakDownReport.Click += new System.EventHandler(this.btnPaymentBreakDownReport_Click);
            // 
            // btnWaiterSummary
            // 
            this.btnWaiterSummary.BackColor = System.Drawing.Color.Chocolate;
            this.btnWaiterSummary.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWaiterSummary.Image = ((System.Drawing.Image)(resources.GetObject("btnWaiterSummary.Image")));
            this.btnWaiterSummary.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnWaiterSummary.Location = new System.Drawing.Point(284, 225);
            this.btnWaiterSummary.Margin = new System.Windows.Forms.Padding(4);
            this.btnWaiterSummary.Name = "btnWaiterSummary";
            this.btnWaiterSummary.Size = new System.Drawing.Size(222, 95);
            this.btnWaiterSummary.TabIndex = 16;
            this.btnWaiterSummary.Text = "Waiter Summary Report";
            this.btnWaiterSummary.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnWaiterSummary.UseVisualStyleBackColor = false;
            this.btnWaiterSummary.Click += new System.EventHandler(this.btnWaiterSummary_Click);
            // 
            // btnProfitandLossReport
            // 
            this.btnProfitandLossReport.BackColor = System.Drawing.Color.Chocolate;
            this.btnProfitandLossReport.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProfitandLossReport.Image = ((System.Drawing.Image)(resources.GetObject("btnProfitandLossReport.Image")));
            this.btnProfitandLossReport.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnProfitandLossReport.Location = new System.Drawing.Point(284, 21);
            this.btnProfitandLossReport.Margin = new System.Windows.Forms.Padding(4);
            this.btnProfitandLossReport.Name = "btnProfitandLossReport";
            this.btnProfitandLossReport.Size = new System.Drawing.Size(222, 95);
            this.btnProfitandLossReport.TabIndex = 15;
            this.btnProfitandLossReport.Text = "Profit and Loss Report";
            this.btnProfitandLossReport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnProfitandLossReport.UseVisualStyleBackColor = false;
            this.btnProfitandLossReport.Click += new System.EventHandler(this.btnProfitandLossReport_Click);
            // 
            // btnSalesReport
            // 
            this.btnSalesReport.BackColor = System.Drawing.Color.Chocolate;
            this.btnSalesReport.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalesReport.Image = ((System.Drawing.Image)(resources.GetObject("btnSalesReport.Image")));
            this.btnSalesReport.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnSalesReport.Location = new System.Drawing.Point(13, 21);
            this.btnSalesReport.Margin = new System.Windows.Forms.Padding(4);
            this.btnSalesReport.Name = "btnSalesReport";
            this.btnSalesReport.Size = new System.Drawing.Size(222, 95);
            this.btnSalesReport.TabIndex = 14;
            this.btnSalesReport.Text = "Sales Report";
            this.btnSalesReport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSalesReport.UseVisualStyleBackColor = false;
            this.btnSalesReport.Click += new System.EventHandler(this.btnSalesReport_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabInformation);
            this.tabControl1.Controls.Add(this.tabInventory);
            this.tabControl1.Controls.Add(this.tabAccounts);
            this.tabControl1.Controls.Add(this.tabSummary);
            this.tabControl1.Controls.Add(this.tabAdministrative);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.ImageList = this.imlSmallIcons;
            this.tabControl1.Location = new System.Drawing.Point(16, 127);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(820, 410);
            this.tabControl1.TabIndex = 96;
            // 
            // frmReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(842, 806);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.iconSection);
            this.Controls.Add(this.pictBusinessLogo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtTo);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReports";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reports";
            ((System.ComponentModel.ISupportInitialize)(this.pictBusinessLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconSection)).EndInit();
            this.tabAdministrative.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabSummary.ResumeLayout(false);
            this.tabAccounts.ResumeLayout(false);
            this.tabInventory.ResumeLayout(false);
            this.tabInventory.PerformLayout();
            this.tabInformation.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DateTimePicker dtFrom;
        private System.Windows.Forms.DateTimePicker dtTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictBusinessLogo;
        private System.Windows.Forms.PictureBox iconSection;
        internal System.Windows.Forms.ImageList imlSmallIcons;
        private System.Windows.Forms.TabPage tabAdministrative;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnGenerateEODReports;
        private System.Windows.Forms.ComboBox ddlPrinters;
        private System.Windows.Forms.Button btnReprint;
        private System.Windows.Forms.TabPage tabSummary;
        private System.Windows.Forms.TabPage tabAccounts;
        private System.Windows.Forms.TabPage tabInventory;
        private System.Windows.Forms.ComboBox ddlSupplierName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnReceivedStockReport;
        private System.Windows.Forms.Button btnInventoryChanges;
        private System.Windows.Forms.Button btnInventoryCheckRpt;
        private System.Windows.Forms.Button btnInventoryReport;
        private System.Windows.Forms.TabPage tabInformation;
        private System.Windows.Forms.Button btnKitchenSales;
        private System.Windows.Forms.Button btnPaymentBreakDownReport;
        private System.Windows.Forms.Button btnWaiterSummary;
        private System.Windows.Forms.Button btnProfitandLossReport;
        private System.Windows.Forms.Button btnSalesReport;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnOpenBillsReport;
        private System.Windows.Forms.Button btnExpensesReport;
        private System.Windows.Forms.Button btnSalesSummary;
        private System.Windows.Forms.Button btnSalesSummaryReport;
    }
}
