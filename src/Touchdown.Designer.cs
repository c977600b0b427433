namespace Football
{
    partial class Touchdown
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Football.Properties.Resources.td;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ClientSize = new System.Drawing.Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * 5 / 6, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2);
            this.SetDesktopLocation(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 12, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 4);
            this.Name = "Touchdown";
            this.Text = "Touchdown";
            this.TransparencyKey = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Load += new System.EventHandler(this.Touchdown_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Touchdown_KeyDown);
            this.ResumeLayout(false);
            this.ShowInTaskbar = false;
        }
    }
}
