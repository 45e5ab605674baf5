using System;
using System.Windows;

namespace ListBoxPerformance
{
    public partial class App
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/ListBoxPerformance;component/App.xaml", UriKind.Relative));
        }
    }
}
