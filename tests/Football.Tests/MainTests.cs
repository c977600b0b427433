/*
 * Runs the whole game on its own STA thread, then reaches the runner, the five defenders and the
 * scoreboard through Main's private fields by reflection, because Main offers no other access.
 * Start must come first, since End uses the thread and scoreboard it fills in. End finishes the
 * game from the scoreboard and then requires that every Thread Main holds in a field has stopped.
 */
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Football.Tests
{
    public class MainTests
    {
        Main main;
        Thread thread;
        Player rb;
        RB2[] d;
        ScoreBoard score;

        /// <summary>
        /// Runs Main on an STA thread as Program does, until the runner's window is made.
        /// </summary>
        void Start()
        {
            thread = new Thread(delegate ()
            {
                main = new Main();
                Application.Run(main);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // main is assigned on the other thread, so the null check comes first; the runner is
            // read only once its handle exists, because Game.Key then runs the key on that
            // window's thread.
            Game.WaitFor(() => main != null && Game.Get<Player>(main, "rb") != null && Game.Get<Player>(main, "rb").IsHandleCreated);
            rb = Game.Get<Player>(main, "rb");
            d = new RB2[5];
            for (int i = 0; i < 5; i++)
            {
                // The defenders live in fields named rb0 to rb4.
                d[i] = Game.Get<RB2>(main, "rb" + i);
            }
            score = Game.Get<ScoreBoard>(main, "score");
        }

        /// <summary>
        /// Ends the fourth quarter; the scoreboard then releases allDie, Main closes the game and
        /// ends every thread it started.
        /// </summary>
        void End()
        {
            // From quarter 1, three calls reach quarter 4, and the fourth sets gameNotOver to
            // false and releases allDie.
            for (int q = 0; q < 4; q++)
            {
                score.quarterDown();
            }
            Assert.True(thread.Join(10000));
            // A Join that does not return within 5 seconds fails the test, so a thread left
            // waiting is caught here.
            foreach (FieldInfo f in typeof(Main).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (f.FieldType == typeof(Thread))
                {
                    Assert.True(((Thread)f.GetValue(main)).Join(5000));
                }
            }
        }

        [Fact]
        public void OpensEveryWindowOnItsCellAndClosesThemWhenTheGameEnds()
        {
            Start();
            Assert.Equal(Game.Cell(0, 1), rb.DesktopLocation);
            // Defenders 0 to 4 in order; Cell splits the screen into 9 columns and 3 rows, so on a
            // 1920-pixel-wide screen Cell(3, 1) has X = 3 × 213 = 639.
            Point[] start = { Game.Cell(3, 2), Game.Cell(3, 1), Game.Cell(3, 0), Game.Cell(5, 1), Game.Cell(8, 1) };
            for (int i = 0; i < 5; i++)
            {
                // Start waited only for the runner's handle, so each defender is polled until it
                // shows.
                Game.WaitFor(() => d[i].Visible);
                Assert.Equal(start[i], d[i].DesktopLocation);
            }
            Assert.True(score.Visible);
            End();
        }

        [Fact]
        public void AfterATouchdownAndSpaceTheOtherSideStartsAtItsTwenty()
        {
            Start();
            // One pixel of each picture is kept, so the swap of pictures after the touchdown can
            // be checked.
            Color runner = ((Bitmap)rb.BackgroundImage).GetPixel(1, 1), defence = ((Bitmap)d[0].BackgroundImage).GetPixel(1, 1);
            // With p1, one step right lowers yards by one, so from 1 it reaches the goal.
            rb.yards = 1;
            Game.Key(rb, Keys.Right);
            // When the logic thread is already waiting, the touchdown itself releases space.
            Game.WaitFor(() => rb.spaceReady || !rb.p1);
            if (rb.spaceReady)
            {
                Game.Key(rb, Keys.Space);
            }
            // The new offense starts in column 8, running toward 100 from 20, and the runner and
            // defender 4 have traded pictures.
            Game.WaitFor(() => rb.DesktopLocation == Game.Cell(8, 1));
            Assert.False(rb.p1);
            Assert.Equal(20, rb.yards);
            Assert.Equal(defence, ((Bitmap)rb.BackgroundImage).GetPixel(1, 1));
            Assert.Equal(runner, ((Bitmap)d[4].BackgroundImage).GetPixel(1, 1));
            End();
        }
    }
}
