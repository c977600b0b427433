using System;
using System.Threading;
using System.Windows.Forms;

namespace Football
{
    public partial class ScoreBoard : Form
    {
        /// <summary>
        /// Points of each side, the down of the series and the spot where the series began.
        /// </summary>
        public int home, away, down, first;
        /// <summary>
        /// Milliseconds Main's logic thread waits between defender moves.
        /// </summary>
        public int speed;
        /// <summary>
        /// timeOver: the quarter's clock has run out. gameNotOver: true until the fourth quarter
        /// ends, or the window is closed.
        /// </summary>
        public bool timeOver, gameNotOver;
        private Player rb;
        private Semaphore allDie;
        private int quarter, clock, ball;

        public ScoreBoard()
        {
            InitializeComponent();
            speed = 300;
            first = 80; //the game starts with the series at 80 and no down played
            quarter = 1;
            clock = 900; //seconds left in the quarter
            gameNotOver = true;
        }

        private void ScoreBoard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Quitting before the game is over wakes Main's Load, which ends the whole program.
            if (gameNotOver)
            {
                gameNotOver = false;
                allDie.Release(1);
            }
        }

        public void getInstances(Player p, Semaphore ad)
        {
            rb = p;
            allDie = ad;
        }

        //counts the downs, y is the ball's spot at the start of a down
        public void recieveYards(int y)
        {
            // After a touchdown Main has already set down and first.
            if (!rb.td)
            {
                // With p1 the offense runs toward 0, otherwise toward 100.
                bool gained = rb.p1 ? y <= first - 10 : y >= first + 10;
                if (gained || down == 4)
                {
                    // A fourth down that fell short: the ball goes over at the same spot.
                    if (!gained)
                    {
                        rb.p1 = !rb.p1;
                    }
                    down = 1;
                    first = y;
                }
                else
                {
                    down++;
                }
            }
            ball = y;
            updateScore();
        }

        //runs the clock down once per defender move
        public void tick()
        {
            clock -= 5;
            if (clock <= 0)
            {
                clock = 0;
                timeOver = true;
            }
            updateScore();
        }

        public void quarterDown()
        {
            if (quarter < 4)
            {
                quarter++;
                clock = 900;
                timeOver = false;
                updateScore();
            }
            else
            {
                gameNotOver = false;
                updateScore();
                allDie.Release(1);
            }
        }

        public void updateScore()
        {
            // Other threads call this, and Mono crashes when a label changes on a thread other
            // than the window's own while it paints, so the change is handed to that thread.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(updateScore));
                return;
            }
            scoreLabel.Text = "Home " + home + "   Away " + away;
            if (gameNotOver)
            {
                clockLabel.Text = "Quarter " + quarter + "   " + clock / 60 + ":" + (clock % 60).ToString("00");
            }
            else
            {
                clockLabel.Text = "Game over";
            }
            downLabel.Text = new string[] { "", "1st", "2nd", "3rd", "4th" }[down] + " down, ball on " + ball;
        }
    }
}
