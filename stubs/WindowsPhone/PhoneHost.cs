// Stand-in for the phone that runs the app: it creates App, opens the page that the frame's
// Source names, and taps the page's buttons by the labels read from standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace LorraVik
{
    public class PhoneHost
    {
        private App app;
        private PhoneApplicationPage page;

        public PhoneHost()
        {
            app = new App();
            PhoneApplicationFrame frame = (PhoneApplicationFrame)app.RootVisual;
            string pageName = Path.GetFileNameWithoutExtension(frame.Source.OriginalString);
            page = (PhoneApplicationPage)Activator.CreateInstance(typeof(App).Assembly.GetType("LorraVik." + pageName));
        }

        /// <summary>
        /// Each line of standard input is a button's label; after each tap the list box's lines
        /// are written.
        /// </summary>
        public static void Main(string[] args)
        {
            PhoneHost phone = new PhoneHost();
            string line;
            while (null != (line = Console.ReadLine()))
            {
                phone.Tap(line.Trim());
                foreach (string shown in phone.Shown())
                {
                    Console.WriteLine("  " + shown);
                }
            }
        }

        /// <summary>
        /// Raises the Click of the page's button with this label. An exception that escapes the
        /// app's handler goes to App's UnhandledException; unhandled there, it ends the app.
        /// </summary>
        public void Tap(string label)
        {
            foreach (object control in Controls())
            {
                Button button = control as Button;
                if (null != button && label == (string)button.Content)
                {
                    try
                    {
                        button.OnClick();
                    }
                    catch (Exception ex)
                    {
                        if (!app.OnUnhandledException(ex))
                        {
                            throw;
                        }
                    }
                    return;
                }
            }
            Console.WriteLine("No button: " + label);
        }

        /// <summary>
        /// What the page's list box shows: the DisplayMemberPath property of each item.
        /// </summary>
        public List<string> Shown()
        {
            List<string> lines = new List<string>();
            foreach (object control in Controls())
            {
                ListBox list = control as ListBox;
                if (null != list && null != list.ItemsSource)
                {
                    foreach (object item in list.ItemsSource)
                    {
                        lines.Add(Convert.ToString(item.GetType().GetProperty(list.DisplayMemberPath).GetValue(item, null)));
                    }
                }
            }
            return lines;
        }

        private IEnumerable Controls()
        {
            foreach (FieldInfo field in page.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                yield return field.GetValue(page);
            }
        }
    }
}
