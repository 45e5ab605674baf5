// Stand-in for the phone's own classes: the frame that shows the app's pages, the page, and the
// service that tells the app of its lifetime.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl
    {
    }

    public class PhoneApplicationFrame : ContentControl
    {
        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        // Creates the page class that the page's XAML names in x:Class.
        public void Navigate(Uri source)
        {
            // Unlike the phone's frame, which navigates asynchronously and returns a bool, this
            // builds the page at once, raises Navigated synchronously and rethrows a failure after
            // NavigationFailed.
            try
            {
                string className = Application.Read(source).Root.Attribute(Application.Xaml + "Class").Value;
                this.Content = Activator.CreateInstance(typeof(Application).Assembly.GetType(className));
            }
            catch (Exception)
            {
                if (this.NavigationFailed != null)
                {
                    this.NavigationFailed(this, new NavigationFailedEventArgs());
                }

                throw;
            }

            if (this.Navigated != null)
            {
                this.Navigated(this, new NavigationEventArgs());
            }
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ClosingEventArgs> Closing;

        /// <summary>
        /// Nothing here raises Activated or Deactivated, unlike the phone's service.
        /// </summary>
        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;

        internal void OnLaunching()
        {
            if (this.Launching != null)
            {
                this.Launching(this, new LaunchingEventArgs());
            }
        }

        internal void OnClosing()
        {
            if (this.Closing != null)
            {
                this.Closing(this, new ClosingEventArgs());
            }
        }
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }
}
