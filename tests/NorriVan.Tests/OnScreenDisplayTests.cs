/*
 * Checks that a message shown during the previous message's fade-out, or right after an immediate
 * hide, stays up long enough for its click action to run: the earlier fade-out and hide timer must
 * not take it down.
 */
using System.Threading;
using NorriVan.Core.Presentation;
using Xunit;

namespace NorriVan.Tests
{
    public class OnScreenDisplayTests
    {
        [Fact]
        public void Show_OutlastsTheEarlierMessagesFadeOutAndHideTimer()
        {
            // A click runs the message's action only while it is showing. Fade-ins and fade-outs take 500 ms.
            var osd = OnScreenDisplay.Instance;
            var clicks = 0;

            osd.Show("fading out");
            Thread.Sleep(700);
            osd.Hide();
            Thread.Sleep(100);
            osd.Show("shown during the fade-out", () => clicks++);
            Thread.Sleep(1000);
            osd.ExecuteAction();
            Assert.Equal(1, clicks);

            osd.Show("hidden early");
            Thread.Sleep(700);
            // The pending 300 ms hide is cut short at once and must not later hide the next
            // message.
            osd.StartHideProcess(300);
            osd.HideImmediately();
            osd.Show("shown after a click", () => clicks++);
            Thread.Sleep(1100);
            osd.ExecuteAction();
            Assert.Equal(2, clicks);
        }
    }
}
