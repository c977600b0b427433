using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Football.Tests
{
    public class DefenceTests
    {
        Game g = new Game();

        [Fact]
        public void ADefenderLandingOnTheRunnerTackles()
        {
            Game.Place(g.rb, 4, 1);
            Game.Place(g.d[0], 4, 0);
            // As in the game, the defender's window runs on its own thread and another moves it.
            Thread window = new Thread(delegate () { g.d[0].ShowDialog(); });
            window.Start();
            Game.WaitFor(() => g.d[0].IsHandleCreated);
            g.d[0].Invoke(new MethodInvoker(delegate { }));
            g.d[0].MoveTowardRunner();
            Assert.Equal(Game.Cell(4, 1), g.d[0].DesktopLocation);
            Assert.True(g.tackle.WaitOne(0));
            g.d[0].Invoke(new MethodInvoker(g.d[0].Close));
            Assert.True(window.Join(5000));
        }

        [Fact]
        public void ADefenderStepsTowardTheRunnerButNeverOntoAnother()
        {
            g.d[4].MoveTowardRunner();
            Assert.Equal(Game.Cell(7, 1), g.d[4].DesktopLocation);
            // Defender 3 stands right of defender 1 in the runner's row, so its step is blocked.
            Game.Place(g.d[3], 4, 1);
            g.d[3].MoveTowardRunner();
            Point[] cells = g.d.Select(d => d.DesktopLocation).ToArray();
            Assert.Equal(5, cells.Distinct().Count());
            Assert.False(g.tackle.WaitOne(0));
        }
    }
}
