/*
 * Drives one defender window on a grid of nine columns, each a ninth of the primary screen's
 * width, and three rows, each a third of its height. Main wires each of the five defenders to the
 * runner, the tackle semaphore and the four other defenders through RB2_dataIN. It places them
 * with setStartPos at each new down, and its logic thread calls MoveTowardRunner on one random
 * defender per tick. A step goes one cell toward the runner unless another defender holds that
 * cell, and landing on the runner's cell releases tackle.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
 
namespace Football
{
    public partial class RB2 : Form
    {
        /// <summary>
        /// Static, so all defenders share one tackle semaphore and one runner; each RB2_dataIN call
        /// overwrites them, and Main passes the same objects to all five, so the last writer
        /// doesn't matter.
        /// </summary>
        private static Semaphore tackle;
        /// <summary>
        /// setStartPos reads p.p1 and MoveTowardRunner reads p's location, so RB2_dataIN must run
        /// before either.
        /// </summary>
        private static Player p;
        /// <summary>
        /// One generator shared by every defender; Next never returns a negative value, so the % 2
        /// and % 5 tests below see only 0 or more.
        /// </summary>
        private static Random random = new Random();
        /// <summary>
        /// The four other defenders, used only to test whether a target cell is taken and to hand
        /// off a blocked move.
        /// </summary>
        RB2 o0,o1,o2,o3;
         
        public RB2()
        {
            InitializeComponent();
            this.TransparencyKey = Color.White;
        }

        private void RB2_Load(object sender, EventArgs e)
        {
        }

        //under Mono a window moved from another thread reports its new place only later, and
        //MoveTowardRunner reads it right after the move, so the move is made on the window's own
        //thread
        public new void SetDesktopLocation(int x, int y)
        {
            // This hides rather than overrides the Form method, so it runs only when called
            // through an RB2 reference, as every call in this class is; Invoke waits until the
            // window's own thread has moved it, so the next read of DesktopLocation sees the new
            // place.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate { base.SetDesktopLocation(x, y); }));
            }
            else
            {
                base.SetDesktopLocation(x, y);
            }
        }
  
        //method to getObjects
        public void RB2_dataIN(Player play, Semaphore s, RB2 r0, RB2 r1, RB2 r2, RB2 r3)
        {
            p = play;
            tackle = s;
            o0 = r0;
            o1 = r1;
            o2 = r2;
            o3 = r3;
        }
         
        //method to set positions
        public void setStartPos(int num)
        {
            // Defenders 1 and 3 always start in the middle row at columns 3 and 5. On a 1920 by
            // 1080 screen a column is 213 pixels and a row 360, so defender 1 goes to (639, 360).
            // A num outside 0 to 4 leaves the window where it is.
            if (num == 1)
            {
                SetDesktopLocation(3 * (Screen.PrimaryScreen.Bounds.Width / 9), (Screen.PrimaryScreen.Bounds.Height * 1) / 3);
            }
            else if (num == 3)
            {
                SetDesktopLocation(5 * (Screen.PrimaryScreen.Bounds.Width / 9), (Screen.PrimaryScreen.Bounds.Height * 1) / 3);
            }
            else
            {
                // With p1 the runner starts at column 0, so 0 and 2 take column 3 below and above
                // and 4 waits at the far column 8; otherwise the layout is mirrored around column
                // 0 as the far end.
                if (p.p1)
                {
                    if (num == 0)
                    {
                        SetDesktopLocation(3 * (Screen.PrimaryScreen.Bounds.Width / 9), 2 * (Screen.PrimaryScreen.Bounds.Height / 3));
                    }
                    else if (num == 2)
                    {
                        SetDesktopLocation(3 * (Screen.PrimaryScreen.Bounds.Width / 9), 0);
                    }
                    else if (num == 4)
                    {
                        SetDesktopLocation(8 * (Screen.PrimaryScreen.Bounds.Width / 9), (Screen.PrimaryScreen.Bounds.Height * 1) / 3);
                    }
                }
                else
                {
                    if (num == 0)
                    {
                        SetDesktopLocation(5 * (Screen.PrimaryScreen.Bounds.Width / 9), 2 * (Screen.PrimaryScreen.Bounds.Height / 3));
                    }
                    else if (num == 2)
                    {
                        SetDesktopLocation(5 * (Screen.PrimaryScreen.Bounds.Width / 9), 0);
                    }
                    else if (num == 4)
                    {
                        SetDesktopLocation(0, (Screen.PrimaryScreen.Bounds.Height * 1) / 3);
                    }
                }
            }
             
        }
         
        //motion of defenders
        public void MoveTowardRunner()
        {
            // A vertical step is taken when the defender already shares the runner's column, or on
            // an even random number while their rows differ; otherwise it steps sideways toward
            // the runner. Each step is one whole cell, which keeps positions on the grid so the
            // exact equality tests against other windows can match.
            bool blocked = false;
            //randomly chooses direction, as long as it hasn't cornered
            int i = random.Next();
            //up and down
            if ((DesktopLocation.X == p.DesktopLocation.X) || (i % 2 == 0 && DesktopLocation.Y != p.DesktopLocation.Y ))
            {
                //move up
                if (DesktopLocation.Y > p.DesktopLocation.Y )
                {
                    // The target is one row up, H/3 pixels. If another defender already holds that
                    // cell, the step is dropped and blocked is set.
                    if( (DesktopLocation.X == o0.DesktopLocation.X && DesktopLocation.Y - (Screen.PrimaryScreen.Bounds.Height  / 3) == o0.DesktopLocation.Y) ||
                        (DesktopLocation.X == o1.DesktopLocation.X && DesktopLocation.Y - (Screen.PrimaryScreen.Bounds.Height  / 3) == o1.DesktopLocation.Y) ||
                        (DesktopLocation.X == o2.DesktopLocation.X && DesktopLocation.Y - (Screen.PrimaryScreen.Bounds.Height  / 3) == o2.DesktopLocation.Y) ||
                        (DesktopLocation.X == o3.DesktopLocation.X && DesktopLocation.Y - (Screen.PrimaryScreen.Bounds.Height  / 3) == o3.DesktopLocation.Y) )
                    {
                        blocked = true;
                    }
                    else
                        this.SetDesktopLocation(DesktopLocation.X, DesktopLocation.Y - (Screen.PrimaryScreen.Bounds.Height  / 3));
                }
                //move down
                else
                {
                    // Same test as the upward case, with the target one row down at Y plus a third
                    // of the height.
                    if ((DesktopLocation.X == o0.DesktopLocation.X && DesktopLocation.Y + (Screen.PrimaryScreen.Bounds.Height  / 3) == o0.DesktopLocation.Y) ||
                        (DesktopLocation.X == o1.DesktopLocation.X && DesktopLocation.Y + (Screen.PrimaryScreen.Bounds.Height  / 3) == o1.DesktopLocation.Y) ||
                        (DesktopLocation.X == o2.DesktopLocation.X && DesktopLocation.Y + (Screen.PrimaryScreen.Bounds.Height  / 3) == o2.DesktopLocation.Y) ||
                        (DesktopLocation.X == o3.DesktopLocation.X && DesktopLocation.Y + (Screen.PrimaryScreen.Bounds.Height  / 3) == o3.DesktopLocation.Y) )
                    {
                        blocked = true;
                    }
                    else
                    this.SetDesktopLocation(DesktopLocation.X, DesktopLocation.Y + (Screen.PrimaryScreen.Bounds.Height  / 3));
                    
                }
            }
            //left and right
            else
            {
                //move left
                if (DesktopLocation.X > p.DesktopLocation.X)
                {
                    // Sideways, the defender goes left when it is right of the runner and right
                    // otherwise; the target is one column, a ninth of the width, away in the same
                    // row.
                    if( (DesktopLocation.Y == o0.DesktopLocation.Y && DesktopLocation.X - (Screen.PrimaryScreen.Bounds.Width / 9) == o0.DesktopLocation.X ) ||
                        (DesktopLocation.Y == o1.DesktopLocation.Y && DesktopLocation.X - (Screen.PrimaryScreen.Bounds.Width / 9) == o1.DesktopLocation.X ) ||
                        (DesktopLocation.Y == o2.DesktopLocation.Y && DesktopLocation.X - (Screen.PrimaryScreen.Bounds.Width / 9) == o2.DesktopLocation.X ) ||
                        (DesktopLocation.Y == o3.DesktopLocation.Y && DesktopLocation.X - (Screen.PrimaryScreen.Bounds.Width / 9) == o3.DesktopLocation.X ) )
                    {
                        blocked = true;
                    }
                    else
                    this.SetDesktopLocation(DesktopLocation.X - (Screen.PrimaryScreen.Bounds.Width / 9), DesktopLocation.Y);
                
                }
                //move right
                else
                {
                    if ((DesktopLocation.Y == o0.DesktopLocation.Y && DesktopLocation.X + (Screen.PrimaryScreen.Bounds.Width / 9) == o0.DesktopLocation.X) ||
                        (DesktopLocation.Y == o1.DesktopLocation.Y && DesktopLocation.X + (Screen.PrimaryScreen.Bounds.Width / 9) == o1.DesktopLocation.X) ||
                        (DesktopLocation.Y == o2.DesktopLocation.Y && DesktopLocation.X + (Screen.PrimaryScreen.Bounds.Width / 9) == o2.DesktopLocation.X) ||
                        (DesktopLocation.Y == o3.DesktopLocation.Y && DesktopLocation.X + (Screen.PrimaryScreen.Bounds.Width / 9) == o3.DesktopLocation.X) )
                    {
                        blocked = true;
                    }
                       else
                    this.SetDesktopLocation(DesktopLocation.X + (Screen.PrimaryScreen.Bounds.Width / 9), DesktopLocation.Y);
                            
                }
            }
             
            //move in a random direction
            if (blocked == true)
            {
                // A blocked defender stays put; a fresh draw from 0 to 4 picks itself or one of
                // the others to try again, which can recurse further if that move is blocked too.
                // For example, a draw of 7 gives 7 % 5 = 2, so o1 moves.
                i = random.Next();
                i %= 5;
                if (i == 0)
                {
                    MoveTowardRunner();
                }
                else if (i == 1)
                {
                    o0.MoveTowardRunner();
                }
                else if (i == 2)
                {
                    o1.MoveTowardRunner();
                }
                else if (i == 3)
                {
                    o2.MoveTowardRunner();
                }
                else if (i == 4)
                {
                    o3.MoveTowardRunner();
                }
            }
            //if a tackle is performed(same position as runningback)
            //release tackle semaphore
            else if (DesktopLocation.X == p.DesktopLocation.X && DesktopLocation.Y == p.DesktopLocation.Y)
            {
                // Only a defender that actually stepped checks for a tackle; when a move was
                // handed off, the defender that moved makes the check in its own call. Each
                // release wakes Main's tackle watcher, which sets the runner's downOver.
                tackle.Release(1);
            }
        }
    }
}
