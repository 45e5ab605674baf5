/*
 * Builds a list of count sample rows, numbered from 1, each with a title, an alternating
 * background image and a repeating icon; item N sits at position N - 1, so callers can find a row
 * from its Index. A count of zero gives an empty list.
 */
using System;
using System.Collections.Generic;


namespace Telerik.Examples.WP.DataBoundListBox
{
    public static class DummyDataHelper
    {
        public static List<DummyData> Create(int count)
        {
            List<DummyData> result = new List<DummyData>(count);

            int value = 1;

            int spriteSheetItemsPerRow = 14;

            int index = 0;
            for (int i = 1; i <= count; i++)
            {
                // value starts at 1, so item 1 gets the odd background, item 2 the even one, and
                // so on.
                Uri backgroundUri = value % 2 == 0 ? new Uri("Images/performance-bg-even.png", UriKind.Relative) : new Uri("Images/performance-bg-odd.png", UriKind.Relative);
                Uri iconUri = new Uri("Images/" + (index + 1) + ".png", UriKind.Relative);
                result.Add(new DummyData(i) { BackgroundUri = backgroundUri, IconUri = iconUri });

                index = index + 1;
                // Wrapping after 14 makes icons run 1.png to 14.png and repeat; item 15 gets 1.png
                // again.
                if (index % spriteSheetItemsPerRow == 0)
                {
                    index = 0;
                }

                value = value + 1;
            }

            return result;
        }
    }

    public class DummyData
    {
        public DummyData(int index)
        {
            this.Title = "DummyData" + index;
            this.Index = index;
        }

        public string Title { get; set; }

        public int Index { get; set; }

        public Uri IconUri { get; set; }

        public Uri BackgroundUri { get; set; }
    }
}
