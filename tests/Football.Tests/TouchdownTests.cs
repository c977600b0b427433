/*
 * Shows that the touchdown banner stays visible after the first key press and hides on the second.
 */
using System.Windows.Forms;
using Xunit;

namespace Football.Tests
{
    public class TouchdownTests
    {
        [Fact]
        public void TheBannerHidesOnItsSecondKeyPress()
        {
            Touchdown touch = new Touchdown();
            touch.Visible = true;
            Game.Key(touch, Keys.A);
            Assert.True(touch.Visible);
            Game.Key(touch, Keys.A);
            Assert.False(touch.Visible);
            touch.Close();
        }
    }
}
