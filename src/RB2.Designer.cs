namespace Football
{
    partial class RB2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RB2));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 9, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 3);
            this.DoubleBuffered = true;
            this.Name = "Player";
            this.Text = "Defence";
            this.BackgroundImage = Football.Properties.Resources.def;
            this.TransparencyKey = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.RB2_Load);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TransparencyKey = this.BackColor;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.SetDesktopLocation(3 * (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 9), 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
        }
    }
}
