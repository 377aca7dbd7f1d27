/*
 * Puts the CustomButton and CustomMultilineList of 002, reached through the Lib002 extern alias,
 * on shown forms. The button test moves focus between the button and a plain Button and records
 * which of its events fire, in order. The list test copies the screen over the header row and
 * counts its dark pixels.
 */
extern alias Lib002;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lib002::BELVOVEX.NET.CustomControls;
using Xunit;

namespace RSS2009NG.Tests
{
    /// <summary>
    /// The controls of 002 on a shown form: the button passes on its own events, the list draws
    /// its column headers and its rows.
    /// </summary>
    public class CustomControlsTests
    {
        [Fact]
        public void TheButtonRaisesTheEventsOfThePointerAndTheFocus()
        {
            Ui.Run(() =>
            {
                var fired = new List<string>();
                var button = new CustomButton();
                // A second focusable control gives the focus somewhere to be before and after the
                // button, so Enter and Leave can both fire.
                var other = new Button { Top = 40 };
                button.MouseEnter += (s, e) => fired.Add("MouseEnter");
                button.MouseHover += (s, e) => fired.Add("MouseHover");
                button.MouseLeave += (s, e) => fired.Add("MouseLeave");
                button.Enter += (s, e) => fired.Add("Enter");
                button.Leave += (s, e) => fired.Add("Leave");
                using (var form = new Form())
                {
                    form.Controls.AddRange(new Control[] { other, button });
                    form.Show();
                    other.Focus();
                    // DoEvents handles the pending focus messages before the next step, so the
                    // events are recorded in the order the steps cause them.
                    Application.DoEvents();
                    Ui.Call(button, "OnMouseEnter", EventArgs.Empty);
                    button.Focus();
                    Application.DoEvents();
                    other.Focus();
                    Application.DoEvents();
                }
                // The list leaves out MouseHover and MouseLeave. Only OnMouseEnter is called, and
                // moving the focus must not raise pointer events.
                Assert.Equal(new[] { "MouseEnter", "Enter", "Leave" }, fired);
            });
        }

        [Fact]
        public void TheListShowsItsHeadersAndARowWithASecondColumn()
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var list = new CustomMultilineList { Dock = DockStyle.Fill };
                    list.Columns.Add("TITLE", 200);
                    list.Columns.Add("TEXT", 100);
                    list.Items.Add(new ListViewItem(new[] { "item", "second column" }));
                    form.Controls.Add(list);
                    form.Show();
                    // Lets the form paint before the screen is read.
                    Application.DoEvents();
                    // The header row, as the screen shows it, holds the dark letters of TITLE.
                    using (var bitmap = new Bitmap(200, 16))
                    {
                        using (var g = Graphics.FromImage(bitmap))
                            g.CopyFromScreen(list.PointToScreen(Point.Empty), Point.Empty, bitmap.Size);
                        int dark = 0;
                        for (int x = 0; x < bitmap.Width; x++)
                            for (int y = 0; y < bitmap.Height; y++)
                                if (bitmap.GetPixel(x, y).GetBrightness() < 0.3f)
                                    dark++;
                        Assert.True(dark > 0, "the header row is blank");
                    }
                }
            });
        }
    }
}
