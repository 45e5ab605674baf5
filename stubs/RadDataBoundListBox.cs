// Stand-in for the list control: a screen that shows a fixed number of rows of its items, from the
// row scrolled to.
using System;
using System.Collections;
using System.Linq;
using System.Windows;

namespace Telerik.Windows.Controls
{
    public class RadDataBoundListBox : FrameworkElement
    {
        internal const int RowsShown = 8;

        private int top;

        public IEnumerable ItemsSource { get; set; }

        public DataTemplate ItemTemplate { get; set; }

        public object[] RealizedItems
        {
            get { return this.ItemsSource.Cast<object>().Skip(this.top).Take(RowsShown).ToArray(); }
        }

        // Scrolls so that the item is the top row, or as far as the last screenful allows.
        public void BringIntoView(object item)
        {
            object[] items = this.ItemsSource.Cast<object>().ToArray();
            this.top = Math.Min(Array.IndexOf(items, item), items.Length - RowsShown);
        }
    }
}
