using System;

namespace Hazel
{
    partial class frmSelectPaymentOption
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectPaymentOption));
            this.btnCash = new System.Windows.Forms.Button();
            this.btnMpesa = new System.Windows.Forms.Button();
            this.btnCheque = new System.Windows.Forms.Button();
            this.btnCard = new System.Windows.Forms.Button();
            this.btnYucash = new System.Windows.Forms.Button();
            this.btnCashMpesa = new System.Windows.Forms.Button();
            this.btnCashMpesaAndCard = new System.Windows.Forms.Button();
            this.btnMpesaAndCard = new System.Windows.Forms.Button();
            this.btnCashAndCard = new System.Windows.Forms.Button();
            this.btnChequeMpesaAndCard = new System.Windows.Forms.Button();
            this.btnCashMpesaAndCheque = new System.Windows.Forms.Button();
            this.btnComplimentary = new System.Windows.Forms.Button();
            this.btnPrepaidAdvance = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCash
            // 
            this.btnCash.BackColor = System.Drawing.Color.IndianRed;
            this.btnCash.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCash.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCash.Image = global::Hazel.Properties.Resources.CASH;
            this.btnCash.Location = new System.Drawing.Point(16, 15);
            this.btnCash.Margin = new System.Windows.Forms.Padding(4);
            this.btnCash.Name = "btnCash";
            this.btnCash.Size = new System.Drawing.Size(283, 142);
            this.btnCash.TabIndex = 0;
            this.btnCash.Text = "CASH [F1]";
            this.btnCash.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCash.UseVisualStyleBackColor = false;
            this.btnCash.Click += new System.EventHandler(this.btnCash_Click);
            // 
            // btnMpesa
            // 
            this.btnMpesa.BackColor = System.Drawing.Color.IndianRed;
            this.btnMpesa.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMpesa.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnMpesa.Image = global::Hazel.Properties.Resources.mpesa;
            this.btnMpesa.Location = new System.Drawing.Point(307, 15);
            this.btnMpesa.Margin = new System.Windows.Forms.Padding(4);
            this.btnMpesa.Name = "btnMpesa";
            this.btnMpesa.Size = new System.Drawing.Size(283, 142);
            this.btnMpesa.TabIndex = 1;
            this.btnMpesa.Text = "M-PESA [F2]";
            this.btnMpesa.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMpesa.UseVisualStyleBackColor = false;
            this.btnMpesa.Click += new System.EventHandler(this.btnMpesa_Click);
            // 
            // btnCheque
            // 
            this.btnCheque.BackColor = System.Drawing.Color.IndianRed;
            this.btnCheque.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheque.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCheque.Location = new System.Drawing.Point(597, 15);
            this.btnCheque.Margin = new System.Windows.Forms.Padding(4);
            this.btnCheque.Name = "btnCheque";
            this.btnCheque.Size = new System.Drawing.Size(283, 142);
            this.btnCheque.TabIndex = 2;
            this.btnCheque.Text = "CHEQUE [F3]";
            this.btnCheque.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCheque.UseVisualStyleBackColor = false;
            this.btnCheque.Click += new System.EventHandler(this.btnCheque_Click);
            // 
            // btnCard
            // 
            this.btnCard.BackColor = System.Drawing.Color.IndianRed;
            this.btnCard.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCard.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCard.Image = global::Hazel.Properties.Resources.card;
            this.btnCard.Location = new System.Drawing.Point(597, 165);
            this.btnCard.Margin = new System.Windows.Forms.Padding(4);
            this.btnCard.Name = "btnCard";
            this.btnCard.Size = new System.Drawing.Size(283, 121);
            this.btnCard.TabIndex = 5;
            this.btnCard.Text = "CARD [F6]";
            this.btnCard.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCard.UseVisualStyleBackColor = false;
            this.btnCard.Click += new System.EventHandler(this.btnCard_Click);
            // 
            // btnYucash
            // 
            this.btnYucash.BackColor = System.Drawing.Color.IndianRed;
            this.btnYucash.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYucash.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYucash.Image = global::Hazel.Properties.Resources.YUCASH;
            this.btnYucash.Location = new System.Drawing.Point(307, 165);
            this.btnYucash.Margin = new System.Windows.Forms.Padding(4);
            this.btnYucash.Name = "btnYucash";
            this.btnYucash.Size = new System.Drawing.Size(283, 121);
            this.btnYucash.TabIndex = 4;
            this.btnYucash.Text = "YU CASH [F5]";
            this.btnYucash.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnYucash.UseVisualStyleBackColor = false;
            this.btnYucash.Click += new System.EventHandler(this.btnYucash_Click);
            // 
            // btnCashMpesa
            // 
            this.btnCashMpesa.BackColor = System.Drawing.Color.IndianRed;
            this.btnCashMpesa.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCashMpesa.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCashMpesa.Image = global::Hazel.Properties.Resources.CASH_MPESA;
            this.btnCashMpesa.Location = new System.Drawing.Point(16, 165);
            this.btnCashMpesa.Margin = new System.Windows.Forms.Padding(4);
            this.btnCashMpesa.Name = "btnCashMpesa";
            this.btnCashMpesa.Size = new System.Drawing.Size(283, 121);
            this.btnCashMpesa.TabIndex = 3;
            this.btnCashMpesa.Text = "CASH AND MPESA [F4]";
            this.btnCashMpesa.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCashMpesa.UseVisualStyleBackColor = false;
            this.btnCashMpesa.Click += new System.EventHandler(this.btnCashMpesa_Click);
            // 
            // btnCashMpesaAndCard
            // 
            this.btnCashMpesaAndCard.BackColor = System.Drawing.Color.IndianRed;
            this.btnCashMpesaAndCard.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCashMpesaAndCard.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCashMpesaAndCard.Image = global::Hazel.Properties.Resources.CASHMPESAANDCARD;
            this.btnCashMpesaAndCard.Location = new System.Drawing.Point(597, 294);
            this.btnCashMpesaAndCard.Margin = new System.Windows.Forms.Padding(4);
            this.btnCashMpesaAndCard.Name = "btnCashMpesaAndCard";
            this.btnCashMpesaAndCard.Size = new System.Drawing.Size(283, 121);
            this.btnCashMpesaAndCard.TabIndex = 8;
            this.btnCashMpesaAndCard.Text = "CASH M-PESA AND CARD [F9]";
            this.btnCashMpesaAndCard.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCashMpesaAndCard.UseVisualStyleBackColor = false;
            this.btnCashMpesaAndCard.Click += new System.EventHandler(this.btnCashMpesaAndCard_Click);
            // 
            // btnMpesaAndCard
            // 
            this.btnMpesaAndCard.BackColor = System.Drawing.Color.IndianRed;
            this.btnMpesaAndCard.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMpesaAndCard.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnMpesaAndCard.Image = global::Hazel.Properties.Resources.MMPESAANDCARD;
            this.btnMpesaAndCard.Location = new System.Drawing.Point(307, 294);
            this.btnMpesaAndCard.Margin = new System.Windows.Forms.Padding(4);
            this.btnMpesaAndCard.Name = "btnMpesaAndCard";
            this.btnMpesaAndCard.Size = new System.Drawing.Size(283, 121);
            this.btnMpesaAndCard.TabIndex = 7;
            this.btnMpesaAndCard.Text = "M-PESA AND CARD [F8]";
            this.btnMpesaAndCard.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMpesaAndCard.UseVisualStyleBackColor = false;
            this.btnMpesaAndCard.Click += new System.EventHandler(this.btnMpesaAndCard_Click);
            // 
            // btnCashAndCard
            // 
            this.btnCashAndCard.BackColor = System.Drawing.Color.IndianRed;
            this.btnCashAndCard.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCashAndCard.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCashAndCard.Image = global::Hazel.Properties.Resources.CASHANDCARD;
            this.btnCashAndCard.Location = new System.Drawing.Point(16, 294);
            this.btnCashAndCard.Margin = new System.Windows.Forms.Padding(4);
            this.btnCashAndCard.Name = "btnCashAndCard";
            this.btnCashAndCard.Size = new System.Drawing.Size(283, 121);
            this.btnCashAndCard.TabIndex = 6;
            this.btnCashAndCard.Text = "CASH AND CARD [F7]";
            this.btnCashAndCard.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCashAndCard.UseVisualStyleBackColor = false;
            this.btnCashAndCard.Click += new System.EventHandler(this.btnCashAndCard_Click);
            // 
            // btnChequeMpesaAndCard
            // 
            this.btnChequeMpesaAndCard.BackColor = System.Drawing.Color.IndianRed;
            this.btnChequeMpesaAndCard.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChequeMpesaAndCard.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnChequeMpesaAndCard.Image = global::Hazel.Properties.Resources.CHEQUEMPESAANDCARD;
            this.btnChequeMpesaAndCard.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnChequeMpesaAndCard.Location = new System.Drawing.Point(307, 423);
            this.btnChequeMpesaAndCard.Margin = new System.Windows.Forms.Padding(4);
            this.btnChequeMpesaAndCard.Name = "btnChequeMpesaAndCard";
            this.btnChequeMpesaAndCard.Size = new System.Drawing.Size(283, 101);
            this.btnChequeMpesaAndCard.TabIndex = 10;
            this.btnChequeMpesaAndCard.Text = "CHEQUE, M-PESA AND CARD [F11]";
            this.btnChequeMpesaAndCard.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnChequeMpesaAndCard.UseVisualStyleBackColor = false;
            this.btnChequeMpesaAndCard.Click += new System.EventHandler(this.btnChequeMpesaAndCard_Click);
            // 
            // btnCashMpesaAndCheque
            // 
            this.btnCashMpesaAndCheque.BackColor = System.Drawing.Color.IndianRed;
            this.btnCashMpesaAndCheque.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCashMpesaAndCheque.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCashMpesaAndCheque.Image = global::Hazel.Properties.Resources.CASHMPESAANDCHEQUE;
            this.btnCashMpesaAndCheque.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnCashMpesaAndCheque.Location = new System.Drawing.Point(16, 423);
            this.btnCashMpesaAndCheque.Margin = new System.Windows.Forms.Padding(4);
            this.btnCashMpesaAndCheque.Name = "btnCashMpesaAndCheque";
            this.btnCashMpesaAndCheque.Size = new System.Drawing.Size(283, 101);
            this.btnCashMpesaAndCheque.TabIndex = 9;
            this.btnCashMpesaAndCheque.Text = "CASH, M-PESA AND CHEQUE [F10]";
            this.btnCashMpesaAndCheque.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnCashMpesaAndCheque.UseVisualStyleBackColor = false;
            this.btnCashMpesaAndCheque.Click += new System.EventHandler(this.btnCashMpesaAndCheque_Click);
            // 
            // btnComplimentary
            // 
            this.btnComplimentary.BackColor = System.Drawing.Color.IndianRed;
            this.btnComplimentary.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnComplimentary.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnComplimentary.Image = global::Hazel.Properties.Resources.COMPLIMENTARYe;
            this.btnComplimentary.Location = new System.Drawing.Point(307, 532);
            this.btnComplimentary.Margin = new System.Windows.Forms.Padding(4);
            this.btnComplimentary.Name = "btnComplimentary";
            this.btnComplimentary.Size = new System.Drawing.Size(283, 108);
            this.btnComplimentary.TabIndex = 13;
            this.btnComplimentary.Text = "COMPLIMENTARY [C]";
            this.btnComplimentary.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnComplimentary.UseVisualStyleBackColor = false;
            this.btnComplimentary.Click += new System.EventHandler(this.btnComplimentary_Click);
            // 
            // btnPrepaidAdvance
            // 
            this.btnPrepaidAdvance.BackColor = System.Drawing.Color.IndianRed;
            this.btnPrepaidAdvance.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrepaidAdvance.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPrepaidAdvance.Image = global::Hazel.Properties.Resources.ADVANCECASH;
            this.btnPrepaidAdvance.Location = new System.Drawing.Point(16, 532);
            this.btnPrepaidAdvance.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrepaidAdvance.Name = "btnPrepaidAdvance";
            this.btnPrepaidAdvance.Size = new System.Drawing.Size(283, 108);
            this.btnPrepaidAdvance.TabIndex = 12;
            this.btnPrepaidAdvance.Text = "PREPAID CASH [F12]";
            this.btnPrepaidAdvance.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPrepaidAdvance.UseVisualStyleBackColor = false;
            this.btnPrepaidAdvance.Click += new System.EventHandler(this.btnPrepaidAdvance_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.IndianRed;
            this.btnClose.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Image = global::Hazel.Properties.Resources.Power;
            this.btnClose.Location = new System.Drawing.Point(597, 532);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(283, 108);
            this.btnClose.TabIndex = 82;
            this.btnClose.Text = "Close [Esc]";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSelectPaymentOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(898, 658);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnComplimentary);
            this.Controls.Add(this.btnPrepaidAdvance);
            this.Controls.Add(this.btnChequeMpesaAndCard);
            this.Controls.Add(this.btnCashMpesaAndCheque);
            this.Controls.Add(this.btnCashMpesaAndCard);
            this.Controls.Add(this.btnMpesaAndCard);
            this.Controls.Add(this.btnCashAndCard);
            this.Controls.Add(this.btnCard);
            this.Controls.Add(this.btnYucash);
            this.Controls.Add(this.btnCashMpesa);
            this.Controls.Add(this.btnCheque);
            this.Controls.Add(this.btnMpesa);
            this.Controls.Add(this.btnCash);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmSelectPaymentOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "                                                                        Pleas" +
    "e Select Payment Option";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCash;
        private System.Windows.Forms.Button btnMpesa;
        private System.Windows.Forms.Button btnCheque;
        private System.Windows.Forms.Button btnCard;
        private System.Windows.Forms.Button btnYucash;
        private System.Windows.Forms.Button btnCashMpesa;
        private System.Windows.Forms.Button btnCashMpesaAndCard;
        private System.Windows.Forms.Button btnMpesaAndCard;
        private System.Windows.Forms.Button btnCashAndCard;
        private System.Windows.Forms.Button btnChequeMpesaAndCard;
        private System.Windows.Forms.Button btnCashMpesaAndCheque;
        private System.Windows.Forms.Button btnComplimentary;
        private System.Windows.Forms.Button btnPrepaidAdvance;
        private System.Windows.Forms.Button btnClose;
    }
}
