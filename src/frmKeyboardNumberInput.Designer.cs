namespace Hazel
{
    partial class frmKeyboardNumberInput
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmKeyboardNumberInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 185);
            this.Name = "frmKeyboardNumberInput";
            this.Text = "Please Enter a Number";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
