namespace QuanoVio.SmartvPro.DentalImageCollection.ImageCollectionControls
{
    partial class PhotoBaseControl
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PhotoBaseControl";
            this.Size = new System.Drawing.Size(320, 492);
            this.ResumeLayout(false);
        }
    }
}
