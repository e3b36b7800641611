/*
 * Reads integers U, V, W and Σ from four text boxes when the button is clicked. It then looks for
 * pairs X in 0..30 and Y in 0..29 with X² + Y²·N equal to a value derived from Σ, where N = U² +
 * V² + W². Each match and its angle go to the result box. The fields hold the parsed inputs and a
 * match count.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WpfApp1
{
    public partial class MainWindow : System.Windows.Window
    {
        int u;
        int v;
        int w;
        int sig;
        long n;
        double theta;
        int count;

        public MainWindow()
        {
            InitializeComponent();

        }

        protected void submitButton_Click(object sender, RoutedEventArgs e)
        {
            // If any entry is not a whole number, the handler writes a message and returns before
            // any search.
            if (!int.TryParse(uval.Text, out u) || !int.TryParse(vval.Text, out v) || !int.TryParse(wval.Text, out w) || !int.TryParse(sigma.Text, out sig))
            {
                result.AppendText("\r\n Please enter whole numbers for U, V, W and Σ.\r\n");
                return;
            }
            // N is the squared length of the axis, for example 2 for (1 1 0).
            n = u * u + v * v + w * w;
            count = 0;
            result.AppendText("\r\n For misorientation axis: (U V W ) =(" + u.ToString() + " " + v.ToString() + " " + w.ToString() + ") AND Σ = " + sig.ToString() + "\r\n");
            // Halves Σ while it is even, testing each even value, and ends at its odd part: 12
            // tests 12 and 6 and leaves 3. Zero skips this loop.
            while (sig != 0 && sig % 2 == 0)
            {
                for (int a = 30; a >= 0; a--)
                {
                    for (int b = 0; b < 30; b++)
                    {
                        if (a * a + b * b * n == sig)
                        {
                            if (a != 0)
                            {
                                // The factor 114.592 is close to 360/π, so Θ is twice the
                                // arctangent in degrees. For N = 1, X = 2, Y = 1, Θ is about
                                // 53.13°.
                                theta = 114.592 * Math.Atan(((float)b / a) * Math.Sqrt(n));
                                result.AppendText("Y = " + b.ToString() + ";  X = " + a.ToString() + ";  Θ =" + theta.ToString() + "°\r\n");
                                count++;
                            }
                            if (a == 0)
                            {
                                // With X = 0 the ratio would divide by zero, and twice the
                                // arctangent's limit is 180°.
                                result.AppendText("Y = " + b.ToString() + ";  X = " + a.ToString() + ";  Θ =180.00°\r\n");
                                count++;
                            }
                        }
                    }
                }

                sig = sig / 2;
            }
            // Doubles from the odd part while the value stays under 500. For 12 it tests 3, 6, 12
            // and so on up to 384, so values tested above are tested and counted again.
            while (sig > 0 && sig * 2 < 1000)
            {
                for (int a = 30; a >= 0; a--)
                {
                    for (int b = 0; b < 30; b++)
                    {
                        if (a * a + b * b * n == sig)
                        {
                            if (a != 0)
                            {
                                theta = 114.592 * Math.Atan((float)b / a * Math.Sqrt(n));
                                result.AppendText("Y = " + b.ToString() + ";  X = " + a.ToString() + ";  Θ =" + theta.ToString() + "°\r\n");
                                count++;
                            }
                            if (a == 0)
                            {
                                result.AppendText("Y = " + b.ToString() + ";  X = " + a.ToString() + ";  Θ =180.00°\r\n");
                                count++;
                            }
                        }
                    }
                }
                sig = sig * 2;
            }
            // The count covers matches from both loops.
            result.AppendText("There are/is " + count.ToString() + " combination(s) of X and Y possible (printed above). \r\n");
            result.ScrollToEnd();
        }

    }
}
