/*
 * Puts the library's buttons on a shown form inside Ui.Run and raises their protected event
 * methods by name through Ui.Call. It forces paints by drawing each control into a bitmap. A test
 * passes when no paint or event throws and the asserted state still holds afterwards.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BELVOVEX.Controls;
using Xunit;

namespace RSS2009NG.Tests
{
    /// <summary>
    /// The drawn buttons of the control library on a shown form, through the events that a user
    /// causes.
    /// </summary>
    public class ControlsTests
    {
        /// <summary>
        /// DrawToBitmap makes the control paint itself, so an exception in its drawing reaches the
        /// test. The bitmap is thrown away. A control with zero width or height would make the
        /// Bitmap constructor throw.
        /// </summary>
        static void Paint(Control control)
        {
            using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
                control.DrawToBitmap(bitmap, control.ClientRectangle);
        }

        [Fact]
        public void AFadeButtonPaintsADarkBaseFocusedAndKeepsShowBaseNoOverAHover()
        {
            Ui.Run(() =>
            {
                using (Form form = new Form())
                {
                    FadeButton dark = new FadeButton { ColorBase = Color.FromArgb(30, 30, 30) };
                    FadeButton plain = new FadeButton { ShowBase = FadeButton.EShowBase.No };
                    form.Controls.AddRange(new Control[] { dark, plain });
                    form.Show();
                    // Entering the dark button gives it focus, so the next paint draws the focused
                    // state over its dark base.
                    Ui.Call(dark, "OnEnter", EventArgs.Empty);
                    Paint(dark);
                    Paint(plain);
                    Assert.Equal(FadeButton.EShowBase.No, plain.ShowBase);
                    // The pointer rests on the button over two paints, then leaves.
                    Ui.Call(plain, "OnMouseEnter", EventArgs.Empty);
                    Paint(plain);
                    Paint(plain);
                    Ui.Call(plain, "OnMouseLeave", EventArgs.Empty);
                    Paint(plain);
                    // After enter, two paints and leave, ShowBase is still No, so hovering did not
                    // switch the base on.
                    Assert.Equal(FadeButton.EShowBase.No, plain.ShowBase);
                }
            });
        }

        [Fact]
        public void AGragientButtonRaisesMouseEnterAndShrinksToNoWidth()
        {
            Ui.Run(() =>
            {
                Exception error = null;
                ThreadExceptionEventHandler handler = (s, e) => error = e.Exception;
                using (Form form = new Form())
                {
                    GragientButton button = new GragientButton();
                    int entered = 0;
                    button.MouseEnter += (s, e) => entered++;
                    form.Controls.Add(button);
                    form.Show();
                    Ui.Call(button, "OnMouseEnter", EventArgs.Empty);
                    // OnMouseEnter has to raise the public MouseEnter event exactly once.
                    Assert.Equal(1, entered);
                    // Mono reports an exception of the resize's window message here.
                    Application.ThreadException += handler;
                    // While the handler is attached, any exception routed to ThreadException
                    // during the shrink to width 0 is kept in error.
                    button.Width = 0;
                    Application.ThreadException -= handler;
                }
                Assert.Null(error);
            });
        }
    }
}
