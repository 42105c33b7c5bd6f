namespace Hazel
{
    partial class frmInventoryMgr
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
            this.groupProducts = new System.Windows.Forms.GroupBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lvProducts = new System.Windows.Forms.ListView();
            this.colProductID = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colCategory = new System.Windows.Forms.ColumnHeader();
            this.colPrice = new System.Windows.Forms.ColumnHeader();
            this.colQuantity = new System.Windows.Forms.ColumnHeader();
            this.colHide = new System.Windows.Forms.ColumnHeader();
            this.groupProduct = new System.Windows.Forms.GroupBox();
            this.lblProductID = new System.Windows.Forms.Label();
            this.txtProductID = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.lblSellingPrice = new System.Windows.Forms.Label();
            this.txtSellingPrice = new System.Windows.Forms.TextBox();
            this.lblFandFSellingPrice = new System.Windows.Forms.Label();
            this.txtFandFSellingPrice = new System.Windows.Forms.TextBox();
            this.lblUnitPrice = new System.Windows.Forms.Label();
            this.txtUnitPrice = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.chkQuantify = new System.Windows.Forms.CheckBox();
            this.chkVAT = new System.Windows.Forms.CheckBox();
            this.chkKitchenOrder = new System.Windows.Forms.CheckBox();
            this.chkHide = new System.Windows.Forms.CheckBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupProducts.SuspendLayout();
            this.groupProduct.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupProducts
            // 
            this.groupProducts.Controls.Add(this.txtSearch);
            this.groupProducts.Controls.Add(this.btnSearch);
            this.groupProducts.Controls.Add(this.lvProducts);
            this.groupProducts.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupProducts.ForeColor = System.Drawing.Color.White;
            this.groupProducts.Location = new System.Drawing.Point(12, 12);
            this.groupProducts.Name = "groupProducts";
            this.groupProducts.Size = new System.Drawing.Size(520, 616);
            this.groupProducts.TabIndex = 0;
            this.groupProducts.TabStop = false;
            this.groupProducts.Text = "Products";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(10, 32);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(380, 27);
            this.txtSearch.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.IndianRed;
            this.btnSearch.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSearch.Location = new System.Drawing.Point(400, 27);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(110, 37);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lvProducts
            // 
            this.lvProducts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colProductID,
            this.colDescription,
            this.colCategory,
            this.colPrice,
            this.colQuantity,
            this.colHide});
            this.lvProducts.FullRowSelect = true;
            this.lvProducts.HideSelection = false;
            this.lvProducts.Location = new System.Drawing.Point(10, 72);
            this.lvProducts.MultiSelect = false;
            this.lvProducts.Name = "lvProducts";
            this.lvProducts.Size = new System.Drawing.Size(500, 534);
            this.lvProducts.TabIndex = 3;
            this.lvProducts.UseCompatibleStateImageBehavior = false;
            this.lvProducts.View = System.Windows.Forms.View.Details;
            this.lvProducts.SelectedIndexChanged += new System.EventHandler(this.lvProducts_SelectedIndexChanged);
            // 
            // colProductID
            // 
            this.colProductID.Text = "Product ID";
            this.colProductID.Width = 90;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 125;
            // 
            // colCategory
            // 
            this.colCategory.Text = "Category";
            this.colCategory.Width = 70;
            // 
            // colPrice
            // 
            this.colPrice.Text = "Price";
            this.colPrice.Width = 55;
            // 
            // colQuantity
            // 
            this.colQuantity.Text = "Qty";
            this.colQuantity.Width = 45;
            // 
            // colHide
            // 
            this.colHide.Text = "Hide";
            this.colHide.Width = 35;
            // 
            // groupProduct
            // 
            this.groupProduct.Controls.Add(this.lblProductID);
            this.groupProduct.Controls.Add(this.txtProductID);
            this.groupProduct.Controls.Add(this.lblName);
            this.groupProduct.Controls.Add(this.txtName);
            this.groupProduct.Controls.Add(this.lblDescription);
            this.groupProduct.Controls.Add(this.txtDescription);
            this.groupProduct.Controls.Add(this.lblCategory);
            this.groupProduct.Controls.Add(this.cmbCategory);
            this.groupProduct.Controls.Add(this.lblBarcode);
            this.groupProduct.Controls.Add(this.txtBarcode);
            this.groupProduct.Controls.Add(this.lblSellingPrice);
            this.groupProduct.Controls.Add(this.txtSellingPrice);
            this.groupProduct.Controls.Add(this.lblFandFSellingPrice);
            this.groupProduct.Controls.Add(this.txtFandFSellingPrice);
            this.groupProduct.Controls.Add(this.lblUnitPrice);
            this.groupProduct.Controls.Add(this.txtUnitPrice);
            this.groupProduct.Controls.Add(this.lblQuantity);
            this.groupProduct.Controls.Add(this.txtQuantity);
            this.groupProduct.Controls.Add(this.chkQuantify);
            this.groupProduct.Controls.Add(this.chkVAT);
            this.groupProduct.Controls.Add(this.chkKitchenOrder);
            this.groupProduct.Controls.Add(this.chkHide);
            this.groupProduct.Controls.Add(this.lblInfo);
            this.groupProduct.Controls.Add(this.btnNew);
            this.groupProduct.Controls.Add(this.btnSave);
            this.groupProduct.Controls.Add(this.btnClose);
            this.groupProduct.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupProduct.ForeColor = System.Drawing.Color.White;
            this.groupProduct.Location = new System.Drawing.Point(540, 12);
            this.groupProduct.Name = "groupProduct";
            this.groupProduct.Size = new System.Drawing.Size(448, 616);
            this.groupProduct.TabIndex = 4;
            this.groupProduct.TabStop = false;
            this.groupProduct.Text = "Product";
            // 
            // lblProductID
            // 
            this.lblProductID.AutoSize = true;
            this.lblProductID.Location = new System.Drawing.Point(12, 35);
            this.lblProductID.Name = "lblProductID";
            this.lblProductID.TabIndex = 5;
            this.lblProductID.Text = "Product ID";
            // 
            // txtProductID
            // 
            this.txtProductID.Location = new System.Drawing.Point(175, 32);
            this.txtProductID.Name = "txtProductID";
            this.txtProductID.Size = new System.Drawing.Size(260, 27);
            this.txtProductID.TabIndex = 6;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 71);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 7;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(175, 68);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(260, 27);
            this.txtName.TabIndex = 8;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 107);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.TabIndex = 9;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(175, 104);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(260, 27);
            this.txtDescription.TabIndex = 10;
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(12, 143);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.TabIndex = 11;
            this.lblCategory.Text = "Category";
            // 
            // cmbCategory
            // 
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Location = new System.Drawing.Point(175, 140);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(260, 28);
            this.cmbCategory.TabIndex = 12;
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.Location = new System.Drawing.Point(12, 179);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.TabIndex = 13;
            this.lblBarcode.Text = "Barcode";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(175, 176);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(260, 27);
            this.txtBarcode.TabIndex = 14;
            // 
            // lblSellingPrice
            // 
            this.lblSellingPrice.AutoSize = true;
            this.lblSellingPrice.Location = new System.Drawing.Point(12, 215);
            this.lblSellingPrice.Name = "lblSellingPrice";
            this.lblSellingPrice.TabIndex = 15;
            this.lblSellingPrice.Text = "Selling price";
            // 
            // txtSellingPrice
            // 
            this.txtSellingPrice.Location = new System.Drawing.Point(175, 212);
            this.txtSellingPrice.Name = "txtSellingPrice";
            this.txtSellingPrice.Size = new System.Drawing.Size(260, 27);
            this.txtSellingPrice.TabIndex = 16;
            // 
            // lblFandFSellingPrice
            // 
            this.lblFandFSellingPrice.AutoSize = true;
            this.lblFandFSellingPrice.Location = new System.Drawing.Point(12, 251);
            this.lblFandFSellingPrice.Name = "lblFandFSellingPrice";
            this.lblFandFSellingPrice.TabIndex = 17;
            this.lblFandFSellingPrice.Text = "F and F price";
            // 
            // txtFandFSellingPrice
            // 
            this.txtFandFSellingPrice.Location = new System.Drawing.Point(175, 248);
            this.txtFandFSellingPrice.Name = "txtFandFSellingPrice";
            this.txtFandFSellingPrice.Size = new System.Drawing.Size(260, 27);
            this.txtFandFSellingPrice.TabIndex = 18;
            // 
            // lblUnitPrice
            // 
            this.lblUnitPrice.AutoSize = true;
            this.lblUnitPrice.Location = new System.Drawing.Point(12, 287);
            this.lblUnitPrice.Name = "lblUnitPrice";
            this.lblUnitPrice.TabIndex = 19;
            this.lblUnitPrice.Text = "Cost price";
            // 
            // txtUnitPrice
            // 
            this.txtUnitPrice.Location = new System.Drawing.Point(175, 284);
            this.txtUnitPrice.Name = "txtUnitPrice";
            this.txtUnitPrice.Size = new System.Drawing.Size(260, 27);
            this.txtUnitPrice.TabIndex = 20;
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(12, 323);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.TabIndex = 21;
            this.lblQuantity.Text = "Quantity";
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(175, 320);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(260, 27);
            this.txtQuantity.TabIndex = 22;
            // 
            // chkQuantify
            // 
            this.chkQuantify.AutoSize = true;
            this.chkQuantify.Location = new System.Drawing.Point(12, 364);
            this.chkQuantify.Name = "chkQuantify";
            this.chkQuantify.TabIndex = 23;
            this.chkQuantify.Text = "Track stock";
            this.chkQuantify.UseVisualStyleBackColor = true;
            // 
            // chkVAT
            // 
            this.chkVAT.AutoSize = true;
            this.chkVAT.Location = new System.Drawing.Point(230, 364);
            this.chkVAT.Name = "chkVAT";
            this.chkVAT.TabIndex = 24;
            this.chkVAT.Text = "VAT";
            this.chkVAT.UseVisualStyleBackColor = true;
            // 
            // chkKitchenOrder
            // 
            this.chkKitchenOrder.AutoSize = true;
            this.chkKitchenOrder.Location = new System.Drawing.Point(12, 398);
            this.chkKitchenOrder.Name = "chkKitchenOrder";
            this.chkKitchenOrder.TabIndex = 25;
            this.chkKitchenOrder.Text = "Kitchen order";
            this.chkKitchenOrder.UseVisualStyleBackColor = true;
            // 
            // chkHide
            // 
            this.chkHide.AutoSize = true;
            this.chkHide.Location = new System.Drawing.Point(230, 398);
            this.chkHide.Name = "chkHide";
            this.chkHide.TabIndex = 26;
            this.chkHide.Text = "Hidden";
            this.chkHide.UseVisualStyleBackColor = true;
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 436);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(424, 56);
            this.lblInfo.TabIndex = 27;
            this.lblInfo.Text = "";
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.IndianRed;
            this.btnNew.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnNew.Location = new System.Drawing.Point(12, 500);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(135, 100);
            this.btnNew.TabIndex = 28;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.IndianRed;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSave.Location = new System.Drawing.Point(156, 500);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(135, 100);
            this.btnSave.TabIndex = 29;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.IndianRed;
            this.btnClose.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Image = global::Hazel.Properties.Resources.Power;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(300, 500);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(135, 100);
            this.btnClose.TabIndex = 30;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmInventoryMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.groupProduct);
            this.Controls.Add(this.groupProducts);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInventoryMgr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inventory";
            this.Load += new System.EventHandler(this.frmInventoryMgr_Load);
            this.groupProducts.ResumeLayout(false);
            this.groupProducts.PerformLayout();
            this.groupProduct.ResumeLayout(false);
            this.groupProduct.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupProducts;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ListView lvProducts;
        private System.Windows.Forms.ColumnHeader colProductID;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.ColumnHeader colCategory;
        private System.Windows.Forms.ColumnHeader colPrice;
        private System.Windows.Forms.ColumnHeader colQuantity;
        private System.Windows.Forms.ColumnHeader colHide;
        private System.Windows.Forms.GroupBox groupProduct;
        private System.Windows.Forms.Label lblProductID;
        private System.Windows.Forms.TextBox txtProductID;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.Label lblSellingPrice;
        private System.Windows.Forms.TextBox txtSellingPrice;
        private System.Windows.Forms.Label lblFandFSellingPrice;
        private System.Windows.Forms.TextBox txtFandFSellingPrice;
        private System.Windows.Forms.Label lblUnitPrice;
        private System.Windows.Forms.TextBox txtUnitPrice;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.CheckBox chkQuantify;
        private System.Windows.Forms.CheckBox chkVAT;
        private System.Windows.Forms.CheckBox chkKitchenOrder;
        private System.Windows.Forms.CheckBox chkHide;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
