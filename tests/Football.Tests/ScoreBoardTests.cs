/*
 * Calls ScoreBoard directly, while the runner's p1 and td flags steer the down counting.
 */
using Xunit;

namespace Football.Tests
{
    public class ScoreBoardTests
    {
        Game g = new Game();

        [Fact]
        public void CountsDownsSeriesAndTurnovers()
        {
            // 80 is not 10 past the series spot of 80, so only the down count rises.
            g.score.recieveYards(80);
            Assert.Equal(1, g.score.down);
            g.score.recieveYards(75);
            Assert.Equal(2, g.score.down);
            g.score.recieveYards(70);
            // 70 is 10 past 80, so a new series begins there at down 1.
            Assert.Equal(1, g.score.down);
            Assert.Equal(70, g.score.first);
            g.score.recieveYards(69);
            g.score.recieveYards(68);
            g.score.recieveYards(67);
            Assert.Equal(4, g.score.down);
            Assert.True(g.rb.p1);
            // Fourth down at 66 is short of 60, so the ball changes sides and the series starts at
            // 66.
            g.score.recieveYards(66);
            Assert.False(g.rb.p1);
            Assert.Equal(1, g.score.down);
            Assert.Equal(66, g.score.first);
            // The other side runs toward 100.
            g.score.recieveYards(76);
            Assert.Equal(1, g.score.down);
            g.rb.td = true;
            g.score.recieveYards(80);
            // With td set, down and first stay as they were.
            Assert.Equal(1, g.score.down);
            Assert.Equal(76, g.score.first);
        }

        [Fact]
        public void TheClockRunsOutQuartersEndAndTheFourthEndsTheGame()
        {
            // Each tick takes 5 of 900 seconds, so 180 ticks end the quarter.
            while (!g.score.timeOver)
            {
                g.score.tick();
            }
            g.score.quarterDown();
            g.score.tick();
            Assert.False(g.score.timeOver);
            g.score.quarterDown();
            g.score.quarterDown();
            Assert.True(g.score.gameNotOver);
            Assert.False(g.allDie.WaitOne(0));
            g.score.quarterDown();
            Assert.False(g.score.gameNotOver);
            Assert.True(g.allDie.WaitOne(0));
            g.score.Show();
            g.score.Close();
            // After the game is over, closing releases allDie no more.
            Assert.False(g.allDie.WaitOne(0));
        }

        [Fact]
        public void ClosingTheWindowQuitsTheGame()
        {
            g.score.Show();
            g.score.Close();
            // Closing mid-game releases allDie.
            Assert.True(g.allDie.WaitOne(0));
        }
    }
}
