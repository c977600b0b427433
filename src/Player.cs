using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Football
{
    public partial class Player : Form
    {
        /// <summary>
        /// The running back's window: one cell of a grid nine columns wide and three rows high,
        /// moved by its own key handler.
        /// </summary>
        public Semaphore snap;
        /// <summary>
        /// Static, so every Player shares it. It is released once per tackle or touchdown and
        /// consumed by Main's tackle watcher.
        /// </summary>
        private static Semaphore tackle;
        public Semaphore space;
        public RB2 rb0, rb1, rb2, rb3, rb4;
        public Touchdown touch;
        public ScoreBoard score;
        private int snapCount;
        /// <summary>
        /// Distance left to the goal. With p1 true it counts down from 80 to 0; with p1 false it
        /// counts up from 20 to 100.
        /// </summary>
        public int yards;
        /// <summary>
        /// downOver is set by Main's tackle watcher and blocks movement keys until the next down;
        /// td marks a down that ended in a score.
        /// </summary>
        public bool downOver,td,p1;
        public bool spaceReady;

        public Player()
        {
            InitializeComponent();
            p1 = true; //controls which end of field the runningback is on
            snapCount = 0; //needs to be 0 to start snapping
            td = false; //used when he scores touchdown
            this.TransparencyKey = Color.White;
        }

        private void Player_Load(object sender, EventArgs e)
        {
        }

        //initializes semaphores, gets other object values,
        //and creates new touchdown image so it can be hidden / shown
        public void Player_getSem(Semaphore newSem, Semaphore tkle, Semaphore sp, RB2 r0, RB2 r1, RB2 r2, RB2 r3, RB2 r4, ScoreBoard ss)
        {
            snap = newSem;
            tackle = tkle;
            space = sp;
            rb0 = r0;
            rb1 = r1;
            rb2 = r2;
            rb3 = r3;
            rb4 = r4;
            spaceReady = false;
            score = ss;
            touch = new Touchdown();
            // The banner takes the keyboard when it shows; once hidden the runner takes it back.
            touch.VisibleChanged += delegate
            {
                if (!touch.Visible)
                {
                    Focus();
                }
            };
        }

        public void recieveYards(int y)
        {
            yards = y;
        }

        //reset form position at the beginning of each down
        public void newDown()
        {
            // Re-arms the snap so the first movement key of the new down wakes the defense again.
            snapCount = 0;
            if (p1)
            {
                SetDesktopLocation(0, (Screen.PrimaryScreen.Bounds.Height * 1) / 3);
            }
            else
            {
                SetDesktopLocation(8 * (Screen.PrimaryScreen.Bounds.Width / 9), (Screen.PrimaryScreen.Bounds.Height * 1) / 3);
            }
        }

        //controls key presses of the running back
        //motion for 'snap' and movement up and down
        //moving right on first down and soon
        private void Player_KeyDown(object sender, KeyEventArgs e)
        {
            // The first Up, Down or forward key of a down is the snap: it releases snap, waking
            // Main's logic thread. snapCount keeps this to one release per down, since snap holds at
            // most one count.
            if ( score.gameNotOver && snapCount == 0 && ( e.KeyCode == Keys.Up || e.KeyCode == Keys.Down
                || (p1 && e.KeyCode == Keys.Right) || (!p1 && e.KeyCode == Keys.Left) ))
            {
                snap.Release(1);
                snapCount++;
            }
            // Movement keys do nothing between a tackle and the start of the next down.
            if (score.gameNotOver && downOver == false)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        if (DesktopLocation.Y > 0)
                        {
                            SetDesktopLocation(DesktopLocation.X, DesktopLocation.Y - Screen.PrimaryScreen.Bounds.Height / 3);
                        }
                        break;
                    case Keys.Down:
                        // Rows sit at 0, H/3 and 2H/3. Only the first two are below H/2, so Down
                        // stops on the bottom row.
                        if (DesktopLocation.Y < Screen.PrimaryScreen.Bounds.Height - (Screen.PrimaryScreen.Bounds.Height / 2))
                        {
                            SetDesktopLocation(DesktopLocation.X, DesktopLocation.Y + Screen.PrimaryScreen.Bounds.Height / 3);
                        }
                        break;
                    case Keys.Right :
                        if (p1)
                        {
                            yards--;
                            // Past the last column the window wraps to column 0. On a 1920-wide
                            // screen column 8 is at 1704, which is beyond 1920 - 240 = 1680, so it
                            // wraps; column 7 at 1491 steps on.
                            if (DesktopLocation.X > Screen.PrimaryScreen.Bounds.Width - (Screen.PrimaryScreen.Bounds.Width / 8))
                            {
                                SetDesktopLocation(0, DesktopLocation.Y);
                            }
                            else
                            {
                                SetDesktopLocation(DesktopLocation.X + (Screen.PrimaryScreen.Bounds.Width / 9), DesktopLocation.Y);
                            }
                            // Touchdown: scores 7, releases tackle so the watcher ends the down,
                            // and shows the banner until Space or Enter.
                            if (yards == 0)
                            {
                                score.home+= 7;
                                tackle.Release(1);
                                td = true;
                                touch.Visible = true;
                                score.updateScore();
                                if (spaceReady == true) //semaphore control so space bar does not need to be pressed again
                                {
                                    spaceReady = false;
                                    space.Release(1);
                                }
                                // The down is over, so the tackle check below is skipped.
                                return;
                            }
                        }
                        break;
                    case Keys.Left:
                        if (!p1)
                        {
                            yards++;

                            // X below 5 means column 0, so stepping further left wraps to column
                            // 8.
                            if (DesktopLocation.X < 5)
                            {
                                SetDesktopLocation(8 * (Screen.PrimaryScreen.Bounds.Width / 9), DesktopLocation.Y);
                            }
                            else
                            {
                                SetDesktopLocation(DesktopLocation.X - (Screen.PrimaryScreen.Bounds.Width / 9), DesktopLocation.Y);
                            }
                            // Starting from 20, eighty Left presses reach 100.
                            if( yards == 100)
                            {
                                score.away += 7;
                                tackle.Release(1);
                                td = true;
                                touch.Visible = true;
                                score.updateScore();
                                if (spaceReady == true) //semaphore control so space bar does not need to be pressed again
                                {
                                    spaceReady = false;
                                    space.Release(1);
                                }
                                return;
                            }
                            
                        }
                        break;
                }

                //tackle semaphore, if defense occupies this space release tackle semaphore and logic the rb
                if (DesktopLocation.X == rb0.DesktopLocation.X && DesktopLocation.Y == rb0.DesktopLocation.Y)
                {
                    // Stepping onto a defender gains no ground, so the yard just counted for a
                    // forward key is taken back.
                    if (p1 && e.KeyCode == Keys.Right)
                    {
                        yards++;
                    }
                    else if (!p1 && e.KeyCode == Keys.Left)
                    {
                        yards--;
                    }
                    // Only the first matching defender in this chain releases, so one key press
                    // signals at most one tackle.
                    tackle.Release(1);
                }

                else if (DesktopLocation.X == rb1.DesktopLocation.X && DesktopLocation.Y == rb1.DesktopLocation.Y)
                {
                    if (p1 && e.KeyCode == Keys.Right)
                    {
                        yards++;
                    }
                    else if (!p1 && e.KeyCode == Keys.Left)
                    {
                        yards--;
                    }
                    tackle.Release(1);
                }

                else if (DesktopLocation.X == rb2.DesktopLocation.X && DesktopLocation.Y == rb2.DesktopLocation.Y)
                {
                    if (p1 && e.KeyCode == Keys.Right)
                    {
                        yards++;
                    }
                    else if (!p1 && e.KeyCode == Keys.Left)
                    {
                        yards--;
                    }
                    tackle.Release(1);
                }

                else if (DesktopLocation.X == rb3.DesktopLocation.X && DesktopLocation.Y == rb3.DesktopLocation.Y)
                {
                    if (p1 && e.KeyCode == Keys.Right)
                    {
                        yards++;
                    }
                    else if (!p1 && e.KeyCode == Keys.Left)
                    {
                        yards--;
                    }
                    tackle.Release(1);
                }
                else if (DesktopLocation.X == rb4.DesktopLocation.X && DesktopLocation.Y == rb4.DesktopLocation.Y)
                {
                    if (p1 && e.KeyCode == Keys.Right)
                    {
                        yards++;
                    }
                    else if (!p1 && e.KeyCode == Keys.Left)
                    {
                        yards--;
                    }
                    tackle.Release(1);
                }
            }
            else if (score.gameNotOver && spaceReady)
            {
                if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter) //space used to start touchdown
                {
                    // Wakes Main's logic thread, which waits on space after every tackle or
                    // touchdown before it starts the next down.
                    space.Release(1);
                    spaceReady = false;
                    touch.Visible = false;
                }
            }
        }
    }
}
