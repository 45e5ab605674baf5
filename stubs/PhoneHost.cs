// Stand-in for the phone itself: it launches the app, shows its screen as text, taps the button
// whose caption is typed, and takes the end of input as the Back key.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ListBoxPerformance;
using Microsoft.Phone.Shell;
using Telerik.Windows.Controls;

public static class PhoneHost
{
    public static void Main()
    {
        App app = Launch();
        Show(app);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (Tap(app, line))
            {
                Show(app);
            }
            else
            {
                Console.WriteLine("There is no button \"" + line + "\".");
            }
        }

        Service(app).OnClosing();
    }

    public static App Launch()
    {
        App app = new App();
        Service(app).OnLaunching();
        string page = Application.Read(new Uri("WMAppManifest.xml", UriKind.Relative)).Descendants("DefaultTask").First().Attribute("NavigationPage").Value;
        Run(app, delegate { app.RootFrame.Navigate(new Uri(page, UriKind.Relative)); });
        return app;
    }

    public static bool Tap(App app, string caption)
    {
        Button button = Elements(app.RootFrame.Content).OfType<Button>().FirstOrDefault(b => caption.Equals(b.Content));
        if (button == null)
        {
            return false;
        }

        Run(app, button.OnClick);
        return true;
    }

    // The buttons' captions, then a line for each row shown, from the row's template for its item.
    public static List<string> Screen(App app)
    {
        List<object> elements = Elements(app.RootFrame.Content).ToList();
        List<string> lines = new List<string> { string.Join(" ", elements.OfType<Button>().Select(b => b.Content)) };
        foreach (RadDataBoundListBox list in elements.OfType<RadDataBoundListBox>())
        {
            foreach (object item in list.RealizedItems)
            {
                IEnumerable<object> row = Elements(list.ItemTemplate.LoadContent(item));
                lines.Add(string.Join(" ", row.Select(e => e is Image ? ((Image)e).Source : e is TextBlock ? ((TextBlock)e).Text : null).Where(v => v != null)));
            }
        }

        return lines;
    }

    private static PhoneApplicationService Service(App app)
    {
        return app.ApplicationLifetimeObjects.OfType<PhoneApplicationService>().First();
    }

    private static void Show(App app)
    {
        foreach (string line in Screen(app))
        {
            Console.WriteLine(line);
        }
    }

    private static IEnumerable<object> Elements(object element)
    {
        IEnumerable<object> children = element is Panel ? ((Panel)element).Children : element is ContentControl ? new[] { ((ContentControl)element).Content } : new object[0];
        return new[] { element }.Concat(children.SelectMany(Elements));
    }

    // As on a phone, an exception goes on unless the app's UnhandledException handler set Handled.
    private static void Run(App app, Action action)
    {
        try
        {
            action();
        }
        catch (Exception)
        {
            if (!app.OnUnhandledException())
            {
                throw;
            }
        }
    }
}
