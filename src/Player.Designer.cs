namespace Football
{
    partial class Player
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Player));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 9, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 3);
            this.DoubleBuffered = true;
            this.Name = "Player";
            this.Text = "Running Back";
            this.BackgroundImage = Football.Properties.Resources.rb;
            this.TransparencyKey = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.Player_Load);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TransparencyKey = this.BackColor;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.SetDesktopLocation(0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Player_KeyDown);
        }
    }
}
