namespace Hazel
{
    partial class frmSelectPrinter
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectPrinter));
            this.label5 = new System.Windows.Forms.Label();
            this.ddlDefaultKitchenOrdersPrinter = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPOSPrintTest = new System.Windows.Forms.Button();
            this.ddlDefaultCaptainOrderPrinter = new System.Windows.Forms.ComboBox();
            this.ddlDefaultPOSPrinter = new System.Windows.Forms.ComboBox();
            this.btnTestCaptainOrder = new System.Windows.Forms.Button();
            this.btnTestKitchenPrint = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnTestETR = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.ddlETRPrinter = new System.Windows.Forms.ComboBox();
            this.lblError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(68, 310);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(136, 24);
            this.label5.TabIndex = 64;
            this.label5.Text = "Kitchen Printer";
            // 
            // ddlDefaultKitchenOrdersPrinter
            // 
            this.ddlDefaultKitchenOrdersPrinter.Font = new System.Drawing.Font("Calibri", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlDefaultKitchenOrdersPrinter.FormattingEnabled = true;
            this.ddlDefaultKitchenOrdersPrinter.Location = new System.Drawing.Point(236, 302);
            this.ddlDefaultKitchenOrdersPrinter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ddlDefaultKitchenOrdersPrinter.Name = "ddlDefaultKitchenOrdersPrinter";
            this.ddlDefaultKitchenOrdersPrinter.Size = new System.Drawing.Size(640, 43);
            this.ddlDefaultKitchenOrdersPrinter.TabIndex = 63;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(9, 262);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(192, 24);
            this.label3.TabIndex = 62;
            this.label3.Text = "Captain Order Printer";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 210);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(190, 24);
            this.label1.TabIndex = 61;
            this.label1.Text = "Points Of Sale Printer";
            // 
            // btnPOSPrintTest
            // 
            this.btnPOSPrintTest.BackColor = System.Drawing.Color.IndianRed;
            this.btnPOSPrintTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPOSPrintTest.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPOSPrintTest.Image = ((System.Drawing.Image)(resources.GetObject("btnPOSPrintTest.Image")));
            this.btnPOSPrintTest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPOSPrintTest.Location = new System.Drawing.Point(885, 199);
            this.btnPOSPrintTest.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnPOSPrintTest.Name = "btnPOSPrintTest";
            this.btnPOSPrintTest.Size = new System.Drawing.Size(339, 44);
            this.btnPOSPrintTest.TabIndex = 60;
            this.btnPOSPrintTest.Text = "Test POS Print [F1]";
            this.btnPOSPrintTest.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPOSPrintTest.UseVisualStyleBackColor = false;
            this.btnPOSPrintTest.Click += new System.EventHandler(this.btnPOSPrintTest_Click);
            // 
            // ddlDefaultCaptainOrderPrinter
            // 
            this.ddlDefaultCaptainOrderPrinter.Font = new System.Drawing.Font("Calibri", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlDefaultCaptainOrderPrinter.FormattingEnabled = true;
            this.ddlDefaultCaptainOrderPrinter.Location = new System.Drawing.Point(236, 250);
            this.ddlDefaultCaptainOrderPrinter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ddlDefaultCaptainOrderPrinter.Name = "ddlDefaultCaptainOrderPrinter";
            this.ddlDefaultCaptainOrderPrinter.Size = new System.Drawing.Size(640, 43);
            this.ddlDefaultCaptainOrderPrinter.TabIndex = 59;
            // 
            // ddlDefaultPOSPrinter
            // 
            this.ddlDefaultPOSPrinter.Font = new System.Drawing.Font("Calibri", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlDefaultPOSPrinter.FormattingEnabled = true;
            this.ddlDefaultPOSPrinter.Location = new System.Drawing.Point(236, 198);
            this.ddlDefaultPOSPrinter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ddlDefaultPOSPrinter.Name = "ddlDefaultPOSPrinter";
            this.ddlDefaultPOSPrinter.Size = new System.Drawing.Size(640, 43);
            this.ddlDefaultPOSPrinter.TabIndex = 58;
            // 
            // btnTestCaptainOrder
            // 
            this.btnTestCaptainOrder.BackColor = System.Drawing.Color.IndianRed;
            this.btnTestCaptainOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTestCaptainOrder.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTestCaptainOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnTestCaptainOrder.Image")));
            this.btnTestCaptainOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTestCaptainOrder.Location = new System.Drawing.Point(885, 252);
            this.btnTestCaptainOrder.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnTestCaptainOrder.Name = "btnTestCaptainOrder";
            this.btnTestCaptainOrder.Size = new System.Drawing.Size(339, 42);
            this.btnTestCaptainOrder.TabIndex = 65;
            this.btnTestCaptainOrder.Text = "Test Captain Order Print [F2]";
            this.btnTestCaptainOrder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTestCaptainOrder.UseVisualStyleBackColor = false;
            this.btnTestCaptainOrder.Click += new System.EventHandler(this.btnTestCaptainOrder_Click);
            // 
            // btnTestKitchenPrint
            // 
            this.btnTestKitchenPrint.BackColor = System.Drawing.Color.IndianRed;
            this.btnTestKitchenPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTestKitchenPrint.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTestKitchenPrint.Image = global::Hazel.Properties.Resources.Actions_document_print_direct_icon;
            this.btnTestKitchenPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTestKitchenPrint.Location = new System.Drawing.Point(885, 302);
            this.btnTestKitchenPrint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnTestKitchenPrint.Name = "btnTestKitchenPrint";
            this.btnTestKitchenPrint.Size = new System.Drawing.Size(339, 41);
            this.btnTestKitchenPrint.TabIndex = 66;
            this.btnTestKitchenPrint.Text = "Test Kitchen Print [F3]";
            this.btnTestKitchenPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTestKitchenPrint.UseVisualStyleBackColor = false;
            this.btnTestKitchenPrint.Click += new System.EventHandler(this.btnTestKitchenPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.IndianRed;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.PeachPuff;
            this.btnClose.Image = global::Hazel.Properties.Resources.Power;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnClose.Location = new System.Drawing.Point(557, 414);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(168, 94);
            this.btnClose.TabIndex = 68;
            this.btnClose.Text = "Close [F10]";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.IndianRed;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.PeachPuff;
            this.btnSave.Image = global::Hazel.Properties.Resources.disk_save_yellow_icon;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.Location = new System.Drawing.Point(387, 414);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(163, 94);
            this.btnSave.TabIndex = 186;
            this.btnSave.Text = "Save [F4]";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnTestETR
            // 
            this.btnTestETR.BackColor = System.Drawing.Color.IndianRed;
            this.btnTestETR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTestETR.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTestETR.Image = global::Hazel.Properties.Resources.Actions_document_print_direct_icon;
            this.btnTestETR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTestETR.Location = new System.Drawing.Point(885, 353);
            this.btnTestETR.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnTestETR.Name = "btnTestETR";
            this.btnTestETR.Size = new System.Drawing.Size(339, 41);
            this.btnTestETR.TabIndex = 189;
            this.btnTestETR.Text = "Test ETR Print [F3]";
            this.btnTestETR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTestETR.UseVisualStyleBackColor = false;
            this.btnTestETR.Click += new System.EventHandler(this.btnTestETR_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(68, 362);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 24);
            this.label2.TabIndex = 188;
            this.label2.Text = "ETR Printer";
            // 
            // ddlETRPrinter
            // 
            this.ddlETRPrinter.Font = new System.Drawing.Font("Calibri", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlETRPrinter.FormattingEnabled = true;
            this.ddlETRPrinter.Location = new System.Drawing.Point(236, 353);
            this.ddlETRPrinter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ddlETRPrinter.Name = "ddlETRPrinter";
            this.ddlETRPrinter.Size = new System.Drawing.Size(640, 43);
            this.ddlETRPrinter.TabIndex = 187;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.Location = new System.Drawing.Point(353, 566);
            this.lblError.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(43, 24);
            this.lblError.TabIndex = 190;
            this.lblError.Text = "Info";
            // 
            // frmSelectPrinter
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1227, 740);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.btnTestETR);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ddlETRPrinter);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnTestKitchenPrint);
            this.Controls.Add(this.btnTestCaptainOrder);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ddlDefaultKitchenOrdersPrinter);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnPOSPrintTest);
            this.Controls.Add(this.ddlDefaultCaptainOrderPrinter);
            this.Controls.Add(this.ddlDefaultPOSPrinter);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectPrinter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Printer Settings";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmSelectPrinter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox ddlDefaultKitchenOrdersPrinter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPOSPrintTest;
        private System.Windows.Forms.ComboBox ddlDefaultCaptainOrderPrinter;
        private System.Windows.Forms.ComboBox ddlDefaultPOSPrinter;
        private System.Windows.Forms.Button btnTestCaptainOrder;
        private System.Windows.Forms.Button btnTestKitchenPrint;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnTestETR;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ddlETRPrinter;
        private System.Windows.Forms.Label lblError;
    }
}
