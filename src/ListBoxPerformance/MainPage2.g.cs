using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace ListBoxPerformance
{
    public partial class MainPage2
    {
        internal RadDataBoundListBox DataBoundListBox1;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/ListBoxPerformance;component/MainPage2.xaml", UriKind.Relative));
            this.DataBoundListBox1 = (RadDataBoundListBox)this.FindName("DataBoundListBox1");
        }
    }
}
