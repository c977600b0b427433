using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Main, Player and RB2 keep their semaphores in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Football.Tests
{
    /// <summary>
    /// The pieces joined as Main joins them, and the grid they stand on.
    /// </summary>
    class Game
    {
        public Player rb = new Player();
        public RB2[] d = { new RB2(), new RB2(), new RB2(), new RB2(), new RB2() };
        public ScoreBoard score = new ScoreBoard();
        public Semaphore snap = Taken(), tackle = Taken(), allDie = Taken(), space = Taken();

        public Game()
        {
            rb.Player_getSem(snap, tackle, space, d[0], d[1], d[2], d[3], d[4], score);
            rb.recieveYards(80);
            for (int i = 0; i < 5; i++)
            {
                RB2[] o = d.Where(x => x != d[i]).ToArray();
                d[i].RB2_dataIN(rb, tackle, o[0], o[1], o[2], o[3]);
                d[i].setStartPos(i);
            }
            score.getInstances(rb, allDie);
        }

        static Semaphore Taken()
        {
            Semaphore s = new Semaphore(1, 1);
            s.WaitOne();
            return s;
        }

        public static Point Cell(int col, int row)
        {
            return new Point(col * (Screen.PrimaryScreen.Bounds.Width / 9), row * (Screen.PrimaryScreen.Bounds.Height / 3));
        }

        public static void Place(Form f, int col, int row)
        {
            f.SetDesktopLocation(Cell(col, row).X, Cell(col, row).Y);
        }

        /// <summary>
        /// A key as the form's KeyDown event, on the form's own thread once it runs one.
        /// </summary>
        public static void Key(Form f, Keys k)
        {
            MethodInvoker press = delegate
            {
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { new KeyEventArgs(k) });
            };
            if (f.IsHandleCreated)
            {
                f.Invoke(press);
            }
            else
            {
                press();
            }
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
            {
                Thread.Sleep(50);
            }
            Assert.True(done());
        }
    }
}
