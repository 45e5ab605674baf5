using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Telerik.Examples.WP.DataBoundListBox;
using System.Collections.Generic;

namespace ListBoxPerformance
{
    public partial class MainPage2 : PhoneApplicationPage
    {
        /// <summary>
        /// The buttons look rows up by position in this list: row N (Index counts from 1) sits at source[N - 1].
        /// </summary>
        private List<DummyData> source;
        private int totalCount = 10000;

        // Constructor
        public MainPage2()
        {
            InitializeComponent();

            this.source = DummyDataHelper.Create(this.totalCount);
            this.DataBoundListBox1.ItemsSource = this.source;
        }

        private void Button1_Click(object sender, RoutedEventArgs e)
        {
            // Get the first realized DummyData instance.
            DummyData firstItem = this.DataBoundListBox1.RealizedItems[0] as DummyData;

            // Just to be sure, calculate a valid index instead of blindly substracting.
            int index = Math.Max(0, firstItem.Index - 1 - 1000);
            // The clamp keeps the lookup in range: from row 500 the back jump goes to the first
            // element instead of a negative position.
            DummyData item = source[index];

            this.DataBoundListBox1.BringIntoView(item);
        }

        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            // Get the first realized DummyData instance.
            DummyData firstItem = this.DataBoundListBox1.RealizedItems[0] as DummyData;

            // Just to be sure, calculate a valid index instead of blindly adding.
            int index = Math.Min(this.source.Count - 1, firstItem.Index - 1 + 1000);
            // Capped at Count - 1, so near the end a forward jump stops at the last element.
            DummyData item = source[index];

            this.DataBoundListBox1.BringIntoView(item);
        }
    }
}
