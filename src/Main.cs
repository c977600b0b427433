using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Football
{
    public partial class Main : Form
    {
        /// <summary>
        /// All four start with count 1 and maximum 1. Form1_Load and the tackle watcher take the
        /// first count, so each later Release is one signal.
        /// </summary>
        static Semaphore snap, tackle, allDie, space;
        Player rb;
        RB2 rb0, rb1, rb2, rb3, rb4;
        ScoreBoard score;
        Thread rbThread, rb0Thread, rb1Thread, rb2Thread,
            rb3Thread, rb4Thread, runScore, tackleW, logic;
        public bool allDone;
        bool pos;
        int sleepTime;



        public Main()
        {
            InitializeComponent();

        }

        private void MainClosing(object sender, FormClosingEventArgs e)
        {
            // Every game window runs ShowDialog on its own thread. They are closed here before
            // those threads are aborted.
            rb.touch.Close();
            rb.Close();
            rb0.Close();
            rb1.Close();
            rb2.Close();
            rb3.Close();
            rb4.Close();
            score.Close();
           Thread.Sleep(1000);

            tackleW.Abort();
            rb0Thread.Abort();
            rb1Thread.Abort();
            rb2Thread.Abort();
            rb3Thread.Abort();
            rb4Thread.Abort();
            rbThread.Abort();
            runScore.Abort();
            logic.Abort();
        }
                
        //initializes the objects and starts the threads
        private void Form1_Load(object sender, EventArgs e)
        {
            //snap,tackle,allDie,space come from Main
            //they are a means to controlling all the objects
            snap = new Semaphore(1, 1);
            tackle = new Semaphore(1, 1);
            allDie = new Semaphore(1, 1);
            space = new Semaphore(1, 1);

            //all objects that the two runningbacks visually interact with
            //defenders, running backs, scoreboard, and runningback objects
            //as well as the thread objects
            rb0 = new RB2();
            rb1 = new RB2();
            rb2 = new RB2();
            rb3 = new RB2();
            rb4 = new RB2();
            rb = new Player();
            score = new ScoreBoard();
            rbThread = new Thread(Form1_startRB);
            rb0Thread = new Thread(Form1_startrb0);
            rb1Thread = new Thread(Form1_startrb1);
            rb2Thread = new Thread(Form1_startrb2);
            rb3Thread = new Thread(Form1_startrb3);
            rb4Thread = new Thread(Form1_startrb4);
            logic = new Thread(Form1_StartLogic);
            runScore = new Thread(Form1_RunScore);
            tackleW = new Thread(Form1_TackleWatch);

            //both initial semaphores are acquired
            space.WaitOne();
            // Taking snap's only count makes the logic thread block until the first snap.
            snap.WaitOne();

            //may not be necessary but used to indicate the position of runningback
            pos = true;

            //all threads empedded in this method are started and the runningback's Player object
            //'downOver' boolean set to false
            logic.Start();
            // Each window gets its own thread because ShowDialog runs a modal message loop until
            // that window closes.
            runScore.Start();
            tackleW.Start();
            rb0Thread.Start();
            rb1Thread.Start();
            rb2Thread.Start();
            rb3Thread.Start();
            rb4Thread.Start();
            rb.downOver = false;

            //allDie semaphore is acquired, it is released again by the scoreboard
            allDie.WaitOne();

            //rb thread started
            rbThread.Start();

            //allDie semaphore is acquired again, once the scoreboard releases it execution ends
            allDie.WaitOne();

            // Reached only after the scoreboard releases allDie; until then this Load handler
            // keeps the Main thread blocked. Exit raises MainClosing like Close, which Mono refuses
            // while another thread's dialog is active.
            Application.Exit();
        }

        //logic watches over the random motion of the defenders
        private void Form1_StartLogic()
        {
            //sleep time used to control speed of defense
            snap.WaitOne();
            sleepTime = 0;
            while (true) {
                // i ends up 0 to 4 and picks which defender moves this tick. Next() is never
                // negative, so the remainder is never negative either.
                int i = new Random().Next();
                i %= 5;
                // sleepTime is 0 just after a snap, so the first defender moves at once; later
                // moves wait score.speed.
                Thread.Sleep(sleepTime);
                if (rb.downOver)
                {
                    // Lets a Space or Enter press in Player release space. This thread then sleeps
                    // until that happens.
                    rb.spaceReady = true;
                    space.WaitOne();
                    //starts a new series
                    rb.downOver = false;
                    // After a score the sides swap. A p1 touchdown leaves yards at 0, so the other
                    // side starts at 20 and runs toward 100; the reverse case starts at 80 and
                    // runs toward 0.
                    if (rb.td)
                    {
                        score.down = 1;

                        //changes the starting position to 20/80 dependent on who has the ball
                        if (rb.p1)
                        {
                            score.first = 20;
                            score.recieveYards(20);
                            rb.yards = 20;
                            rb.p1 = false;
                        }
                        else
                        {
                            score.first = 80;
                            score.recieveYards(80);
                            rb.yards = 80;
                            rb.p1 = true;
                        }
                        rb.td = false;
                    }
                    else
                    {
                        // After a tackle the next down starts where the carrier was stopped.
                        score.recieveYards(rb.yards);
                    }
                    sleepTime = 0;
                    // This must run after p1 is flipped: startPos compares p1 with pos, and
                    // RB2.setStartPos reads p1 to place defenders 0, 2 and 4.
                    startPos();
                    rb.newDown();
                    // Blocks until the next snap.
                    snap.WaitOne();
                }
                //the defense moves randomly up,down or left right
                else
                {
                    if (i == 0)
                    {
                        rb0.MoveTowardRunner();
                        score.tick();
                        sleepTime = score.speed;
                    }
                    else if (i == 1)
                    {
                        rb1.MoveTowardRunner();
                        score.tick();
                        sleepTime = score.speed;
                        
                    }
                    else if (i == 2)
                    {
                        rb2.MoveTowardRunner();
                        score.tick();
                        sleepTime = score.speed;
                        
                    }
                    else if (i == 3)
                    {
                        rb3.MoveTowardRunner();
                        score.tick();
                        sleepTime = score.speed;
                        
                    }
                    else if (i == 4)
                    {
                        rb4.MoveTowardRunner();
                        score.tick();
                        sleepTime = score.speed;
                        
                    }
                }
            }
        }

        //controls motion using images and RB2 pos/position method
        private void startPos()
        {
            //if position has changed, flip pictures 
            if (pos != rb.p1)
            {
                // pos still holds the old side here, so true means the carrier now runs from the
                // right and the images swap.
                if (pos)
                {
                    rb0.BackgroundImage = Football.Properties.Resources.rb;
                    rb1.BackgroundImage = Football.Properties.Resources.rb;
                    rb2.BackgroundImage = Football.Properties.Resources.rb;
                    rb3.BackgroundImage = Football.Properties.Resources.rb;
                    rb4.BackgroundImage = Football.Properties.Resources.rb;
                    rb.BackgroundImage = Football.Properties.Resources.def;
                }
                else
                {
                    rb0.BackgroundImage = Football.Properties.Resources.def;
                    rb1.BackgroundImage = Football.Properties.Resources.def;
                    rb2.BackgroundImage = Football.Properties.Resources.def;
                    rb3.BackgroundImage = Football.Properties.Resources.def;
                    rb4.BackgroundImage = Football.Properties.Resources.def;
                    rb.BackgroundImage = Football.Properties.Resources.rb;
                }
            }
            rb0.setStartPos(0);
            rb1.setStartPos(1);
            rb2.setStartPos(2);
            rb3.setStartPos(3);
            rb4.setStartPos(4);

            pos = rb.p1;
        }

        //all start methods are to control their respective threads
        private void Form1_startRB()
        {
            rb.Player_getSem(snap, tackle, space,rb0,rb1,rb2,rb3,rb4,score);
            rb.recieveYards(80);

            waitLoop(rb4);
            rb.ShowDialog();
        }

        //waits until form f runs its message loop. Under Mono two ShowDialog calls at once can
        //crash and the last one takes the keyboard, so the scoreboard, the defenders and then
        //the runner open one after another
        private void waitLoop(Form f)
        {
            while (!f.IsHandleCreated)
            {
                Thread.Sleep(10);
            }
            f.Invoke(new MethodInvoker(delegate { }));
        }

        private void Form1_startrb0()
        {
            // Each defender receives the other four as obstacles.
            rb0.RB2_dataIN(rb, tackle, rb1, rb2, rb3, rb4);
            rb0.setStartPos(0);
            waitLoop(score);
            rb0.ShowDialog();
        }
        private void Form1_startrb1()
        {
            rb1.RB2_dataIN(rb, tackle, rb0, rb2, rb3, rb4);
            rb1.setStartPos(1);
            waitLoop(rb0);
            rb1.ShowDialog();
        }
        private void Form1_startrb2()
        {
            rb2.RB2_dataIN(rb, tackle, rb0, rb1, rb3, rb4);
            rb2.setStartPos(2);
            waitLoop(rb1);
            rb2.ShowDialog();
        }
        private void Form1_startrb3()
        {
            rb3.RB2_dataIN(rb, tackle, rb0, rb1, rb2, rb4);
            rb3.setStartPos(3);
            waitLoop(rb2);
            rb3.ShowDialog();
        }
        private void Form1_startrb4()
        {
            rb4.RB2_dataIN(rb, tackle, rb0, rb1, rb2, rb3);
            rb4.setStartPos(4);
            waitLoop(rb3);
            rb4.ShowDialog();
        }

        private void Form1_RunScore()
        {
            score.getInstances(rb,allDie);
            score.recieveYards(80);
            score.ShowDialog();
            runScore.Abort();
        }

        //watches for tackles, triggered by semaphore
        private void Form1_TackleWatch()
        {
            // Takes tackle's initial count so each later Release stands for one tackle or
            // touchdown.
            tackle.WaitOne();
            while (true)
            {
                tackle.WaitOne();
                // Blocks Player's movement keys and lets the logic thread end the down.
                rb.downOver = true;
                if (score.timeOver)
                {
                    score.quarterDown();
                }
           }
        }
    }
}
