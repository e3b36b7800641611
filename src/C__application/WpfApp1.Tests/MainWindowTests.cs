/*
 * Each test fills four named text boxes on a new main window, raises a click on the submit button
 * and checks the plain text left in the result box. The helper runs the window on its own STA
 * thread, as WPF requires, and returns any exception to the caller.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using Xunit;

namespace WpfApp1.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void SubmitListsEachXAndYForAxisAndSigma()
        {
            string text = Submit("1", "1", "1", "3");

            // Contains matches substrings, so these checks pin fragments of the listing, not its
            // full layout.
            Assert.Contains("Y = 1;  X = 0;  Θ =180.00°", text);
            Assert.Contains("Y = 1;  X = 3;  Θ =60", text);
            Assert.Contains("There are/is 7 combination(s)", text);
        }

        [Fact]
        public void SubmitAsksForWholeNumbersWhenABoxIsEmptyOrNotANumber()
        {
            string text = Submit("1", "", "x", "3");

            Assert.Contains("Please enter whole numbers", text);
            // The absent count line shows that input checking stops the listing.
            Assert.DoesNotContain("combination(s)", text);
        }

        static string Submit(string u, string v, string w, string sigma)
        {
            string text = null;
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    var window = new MainWindow();
                    ((TextBox)window.FindName("uval")).Text = u;
                    ((TextBox)window.FindName("vval")).Text = v;
                    ((TextBox)window.FindName("wval")).Text = w;
                    ((TextBox)window.FindName("sigma")).Text = sigma;
                    ((Button)window.FindName("submitButton")).RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
                    var result = (RichTextBox)window.FindName("result");
                    // Start to end flattens every paragraph into one string.
                    text = new TextRange(result.Document.ContentStart, result.Document.ContentEnd).Text;
                }
                catch (Exception e)
                {
                    // An exception left unhandled on this thread would end the process, so it is
                    // stored instead.
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();

            // Asserting here turns a window failure into an ordinary test failure.
            Assert.Null(error);
            return text;
        }
    }
}
