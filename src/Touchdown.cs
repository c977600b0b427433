using System;
using System.Windows.Forms;

namespace Football
{
    public partial class Touchdown : Form
    {
        private int check;
        public Touchdown()
        {
            InitializeComponent();
        }

        private void Touchdown_Load(object sender, EventArgs e)
        {
            check = 0;
        }

        private void Touchdown_KeyDown(object sender, KeyEventArgs e)
        {
            // Every second key press this window receives hides the banner and restarts the count.
            check++;
            if (check == 2)
            {
                this.Visible = false; //touchdown dissappears when correct 
                check = 0;            //key is hit just like it appears when correct key is hit
            }
        }
    }
}
