namespace Hazel
{
    partial class frmSystemSettings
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
            this.groupSettings = new System.Windows.Forms.GroupBox();
            this.lvSettings = new System.Windows.Forms.ListView();
            this.colKeyName = new System.Windows.Forms.ColumnHeader();
            this.colKeyValue = new System.Windows.Forms.ColumnHeader();
            this.groupSetting = new System.Windows.Forms.GroupBox();
            this.lblKeyName = new System.Windows.Forms.Label();
            this.txtKeyName = new System.Windows.Forms.TextBox();
            this.lblKeyValue = new System.Windows.Forms.Label();
            this.txtKeyValue = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnColour = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupSettings.SuspendLayout();
            this.groupSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupSettings
            // 
            this.groupSettings.Controls.Add(this.lvSettings);
            this.groupSettings.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupSettings.ForeColor = System.Drawing.Color.White;
            this.groupSettings.Location = new System.Drawing.Point(12, 12);
            this.groupSettings.Name = "groupSettings";
            this.groupSettings.Size = new System.Drawing.Size(500, 486);
            this.groupSettings.TabIndex = 0;
            this.groupSettings.TabStop = false;
            this.groupSettings.Text = "System values";
            // 
            // lvSettings
            // 
            this.lvSettings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colKeyName,
            this.colKeyValue});
            this.lvSettings.FullRowSelect = true;
            this.lvSettings.HideSelection = false;
            this.lvSettings.Location = new System.Drawing.Point(10, 32);
            this.lvSettings.MultiSelect = false;
            this.lvSettings.Name = "lvSettings";
            this.lvSettings.Size = new System.Drawing.Size(480, 444);
            this.lvSettings.TabIndex = 1;
            this.lvSettings.UseCompatibleStateImageBehavior = false;
            this.lvSettings.View = System.Windows.Forms.View.Details;
            this.lvSettings.SelectedIndexChanged += new System.EventHandler(this.lvSettings_SelectedIndexChanged);
            // 
            // colKeyName
            // 
            this.colKeyName.Text = "Setting";
            this.colKeyName.Width = 230;
            // 
            // colKeyValue
            // 
            this.colKeyValue.Text = "Value";
            this.colKeyValue.Width = 185;
            // 
            // groupSetting
            // 
            this.groupSetting.Controls.Add(this.lblKeyName);
            this.groupSetting.Controls.Add(this.txtKeyName);
            this.groupSetting.Controls.Add(this.lblKeyValue);
            this.groupSetting.Controls.Add(this.txtKeyValue);
            this.groupSetting.Controls.Add(this.btnSave);
            this.groupSetting.Controls.Add(this.btnColour);
            this.groupSetting.Controls.Add(this.btnBackup);
            this.groupSetting.Controls.Add(this.lblInfo);
            this.groupSetting.Controls.Add(this.btnClose);
            this.groupSetting.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupSetting.ForeColor = System.Drawing.Color.White;
            this.groupSetting.Location = new System.Drawing.Point(520, 12);
            this.groupSetting.Name = "groupSetting";
            this.groupSetting.Size = new System.Drawing.Size(382, 486);
            this.groupSetting.TabIndex = 2;
            this.groupSetting.TabStop = false;
            this.groupSetting.Text = "Setting";
            // 
            // lblKeyName
            // 
            this.lblKeyName.AutoSize = true;
            this.lblKeyName.Location = new System.Drawing.Point(12, 35);
            this.lblKeyName.Name = "lblKeyName";
            this.lblKeyName.TabIndex = 3;
            this.lblKeyName.Text = "Setting";
            // 
            // txtKeyName
            // 
            this.txtKeyName.Location = new System.Drawing.Point(100, 32);
            this.txtKeyName.Name = "txtKeyName";
            this.txtKeyName.Size = new System.Drawing.Size(270, 27);
            this.txtKeyName.TabIndex = 4;
            // 
            // lblKeyValue
            // 
            this.lblKeyValue.AutoSize = true;
            this.lblKeyValue.Location = new System.Drawing.Point(12, 71);
            this.lblKeyValue.Name = "lblKeyValue";
            this.lblKeyValue.TabIndex = 5;
            this.lblKeyValue.Text = "Value";
            // 
            // txtKeyValue
            // 
            this.txtKeyValue.Location = new System.Drawing.Point(100, 68);
            this.txtKeyValue.Name = "txtKeyValue";
            this.txtKeyValue.Size = new System.Drawing.Size(270, 27);
            this.txtKeyValue.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.IndianRed;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSave.Location = new System.Drawing.Point(12, 110);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(358, 60);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save setting";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnColour
            // 
            this.btnColour.BackColor = System.Drawing.Color.IndianRed;
            this.btnColour.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnColour.Location = new System.Drawing.Point(12, 184);
            this.btnColour.Name = "btnColour";
            this.btnColour.Size = new System.Drawing.Size(358, 60);
            this.btnColour.TabIndex = 8;
            this.btnColour.Text = "Background colour";
            this.btnColour.UseVisualStyleBackColor = false;
            this.btnColour.Click += new System.EventHandler(this.btnColour_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.BackColor = System.Drawing.Color.IndianRed;
            this.btnBackup.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnBackup.Image = global::Hazel.Properties.Resources.icons8_database_daily_import_40;
            this.btnBackup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBackup.Location = new System.Drawing.Point(12, 258);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(358, 60);
            this.btnBackup.TabIndex = 9;
            this.btnBackup.Text = "Backup database";
            this.btnBackup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBackup.UseVisualStyleBackColor = false;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 330);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(358, 70);
            this.lblInfo.TabIndex = 10;
            this.lblInfo.Text = "";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.IndianRed;
            this.btnClose.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Image = global::Hazel.Properties.Resources.Power;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(12, 410);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(358, 60);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSystemSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(914, 510);
            this.Controls.Add(this.groupSetting);
            this.Controls.Add(this.groupSettings);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSystemSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "System Settings";
            this.Load += new System.EventHandler(this.frmSystemSettings_Load);
            this.groupSettings.ResumeLayout(false);
            this.groupSettings.PerformLayout();
            this.groupSetting.ResumeLayout(false);
            this.groupSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupSettings;
        private System.Windows.Forms.ListView lvSettings;
        private System.Windows.Forms.ColumnHeader colKeyName;
        private System.Windows.Forms.ColumnHeader colKeyValue;
        private System.Windows.Forms.GroupBox groupSetting;
        private System.Windows.Forms.Label lblKeyName;
        private System.Windows.Forms.TextBox txtKeyName;
        private System.Windows.Forms.Label lblKeyValue;
        private System.Windows.Forms.TextBox txtKeyValue;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnColour;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnClose;
    }
}
