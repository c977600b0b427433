/*
 * Drives a Player with key events on a Game that has no Main threads, and reads the snap, tackle
 * and space semaphores with WaitOne(0). Each starts at count zero, so WaitOne(0) returns true only
 * if the runner released it since the last check, and taking it resets the check.
 */
using System.Windows.Forms;
using Xunit;

namespace Football.Tests
{
    public class PlayerTests
    {
        Game g = new Game();

        [Fact]
        public void TheFirstKeyOfADownSnapsAndTheRunnerMovesOnTheGrid()
        {
            // Left from column 0 neither moves the runner nor snaps; the first Right does both.
            Game.Key(g.rb, Keys.Left);
            Assert.False(g.snap.WaitOne(0));
            Assert.Equal(Game.Cell(0, 1), g.rb.DesktopLocation);
            Game.Key(g.rb, Keys.Right);
            Assert.True(g.snap.WaitOne(0));
            Assert.Equal(Game.Cell(1, 1), g.rb.DesktopLocation);
            // Each column is one yard: 80 to 79.
            Assert.Equal(79, g.rb.yards);
            Game.Key(g.rb, Keys.Up);
            Game.Key(g.rb, Keys.Up);
            // The snap is released once per down, and Up stops at row 0.
            Assert.False(g.snap.WaitOne(0));
            Assert.Equal(Game.Cell(1, 0), g.rb.DesktopLocation);
            Game.Key(g.rb, Keys.Down);
            Game.Key(g.rb, Keys.Down);
            Game.Key(g.rb, Keys.Down);
            // Down stops at row 2.
            Assert.Equal(Game.Cell(1, 2), g.rb.DesktopLocation);
            Game.Place(g.rb, 8, 0);
            // Leaving column 8 wraps to column 0, and with p1 false Left wraps from 0 to 8.
            Game.Key(g.rb, Keys.Right);
            Assert.Equal(Game.Cell(0, 0), g.rb.DesktopLocation);
            g.rb.p1 = false;
            Game.Key(g.rb, Keys.Left);
            Assert.Equal(Game.Cell(8, 0), g.rb.DesktopLocation);
        }

        [Fact]
        public void SteppingOntoADefenderIsATackleAndGainsNoYard()
        {
            // Defender 1 starts at Cell(3, 1), so one step right from column 2 lands on it.
            Game.Place(g.rb, 2, 1);
            g.rb.yards = 78;
            Game.Key(g.rb, Keys.Right);
            Assert.True(g.tackle.WaitOne(0));
            Assert.Equal(78, g.rb.yards);
        }

        [Fact]
        public void ReachingEitherGoalScoresSevenAndSpaceHidesTheBanner()
        {
            Game.Place(g.rb, 1, 1);
            g.rb.yards = 1;
            Game.Key(g.rb, Keys.Right);
            Assert.Equal(7, g.score.home);
            Assert.True(g.rb.td);
            Assert.True(g.rb.touch.Visible);
            Assert.True(g.tackle.WaitOne(0));
            // Main's tackle watcher and logic thread end the down.
            g.rb.downOver = true;
            g.rb.spaceReady = true;
            Game.Key(g.rb, Keys.Space);
            Assert.False(g.rb.touch.Visible);
            Assert.True(g.space.WaitOne(0));

            // Now the other side runs from 99 toward 100, stepping left back onto the cell from
            // column 2.
            g.rb.downOver = false;
            g.rb.p1 = false;
            g.rb.yards = 99;
            // A defender on the goal cell does not turn the touchdown into a second release.
            Game.Place(g.d[0], 1, 1);
            Game.Key(g.rb, Keys.Left);
            Assert.Equal(7, g.score.away);
            Assert.Equal(100, g.rb.yards);
            Assert.True(g.tackle.WaitOne(0));
        }
    }
}
