/*
 * Exercises the app end to end through PhoneHost: launch must show MainPage2 with its two jump
 * buttons above the first rows, DummyDataHelper.Create must number rows from one with alternating
 * backgrounds and cycling icons, and the buttons must move the top row a thousand at a time within
 * the list. Each fact launches its own App, so no screen state carries over.
 */
using System.Collections.Generic;
using Telerik.Examples.WP.DataBoundListBox;
using Xunit;

namespace ListBoxPerformance.Tests
{
    public class ListBoxPerformanceTests
    {
        [Fact]
        public void LaunchShowsMainPage2WithTheFirstRows()
        {
            App app = PhoneHost.Launch();

            Assert.Same(app.RootFrame, app.RootVisual);
            Assert.IsType<MainPage2>(app.RootFrame.Content);
            List<string> screen = PhoneHost.Screen(app);
            Assert.Equal("-1000 +1000", screen[0]);
            Assert.Equal("Images/performance-bg-odd.png Images/1.png DummyData1", screen[1]);
            Assert.Equal("Images/performance-bg-even.png Images/2.png DummyData2", screen[2]);
        }

        [Fact]
        public void CreateNumbersRowsFromOneWithAlternatingBackgroundsAndCyclingIcons()
        {
            List<DummyData> rows = DummyDataHelper.Create(15);

            Assert.Equal(15, rows.Count);
            Assert.Equal(1, rows[0].Index);
            Assert.Equal("DummyData1", rows[0].Title);
            Assert.Equal("DummyData15", rows[14].Title);
            Assert.Equal("Images/performance-bg-odd.png", rows[0].BackgroundUri.ToString());
            Assert.Equal("Images/performance-bg-even.png", rows[1].BackgroundUri.ToString());
            Assert.Equal("Images/performance-bg-odd.png", rows[2].BackgroundUri.ToString());
            // Icons repeat every 14 rows: row 14 (index 13) uses 14.png and row 15 wraps to 1.png.
            Assert.Equal("Images/14.png", rows[13].IconUri.ToString());
            Assert.Equal("Images/1.png", rows[14].IconUri.ToString());
        }

        [Fact]
        public void ButtonsJumpAThousandRowsWithinTheList()
        {
            App app = PhoneHost.Launch();

            Assert.True(PhoneHost.Tap(app, "+1000"));
            Assert.EndsWith(" DummyData1001", PhoneHost.Screen(app)[1]);
            PhoneHost.Tap(app, "-1000");
            Assert.EndsWith(" DummyData1", PhoneHost.Screen(app)[1]);
            // A second -1000 from the top is expected to stay on row 1.
            PhoneHost.Tap(app, "-1000");
            Assert.EndsWith(" DummyData1", PhoneHost.Screen(app)[1]);
            for (int i = 0; i < 10; i++)
            {
                PhoneHost.Tap(app, "+1000");
            }

            List<string> screen = PhoneHost.Screen(app);
            // Ten +1000 taps aim past the end, so BringIntoView keeps the last screenful and the
            // bottom row is expected to be the 10000th item.
            Assert.EndsWith(" DummyData10000", screen[screen.Count - 1]);
        }
    }
}
