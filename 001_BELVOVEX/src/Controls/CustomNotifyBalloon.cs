/*
 * Shows a fixed 250-by-130 pixel window in the lower-right corner of the primary screen's working
 * area, with a gradient header and footer, an icon, one text block and a close button. The
 * constructor loads the two embedded images, builds the brushes and creates the native window at
 * once, so Handle is valid before ShowDialog, HideDialog or Visible are used. Drawing happens only
 * in WndProc on paint messages: each paint is composed in an off-screen bitmap and then copied to
 * the window. A left click inside the close button's rectangle hides the window.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BELVOVEX.Controls
{
    [ToolboxBitmap( typeof( System.Windows.Forms.NotifyIcon ) )]
    public class CustomNotifyBalloon : System.Windows.Forms.NativeWindow
    {
        #region Class Members

        private Brush m_BackGroundBrush;
        private Pen m_LinePen;
        private LinearGradientBrush m_TopGradientBrush;
        private LinearGradientBrush m_DownGradientBrush;
        
        /// <summary>
        /// Holds the footer's 10-pixel rectangle once the constructor ends; only the two brush
        /// constructors read it.
        /// </summary>
        private Rectangle m_GradientAreaRect;
        
        private Image m_Image;
        
        private string m_InfoText;
        private Brush m_InfoTextBrush;
        private Font m_InfoTextFont;

        /// <summary>
        /// Off-screen bitmap the same size as the window, kept for the window's lifetime and
        /// redrawn in full on every paint.
        /// </summary>
        private Image m_BufferImage;

        private Image m_CloseImage;
        /// <summary>
        /// Hit area of the close button in client coordinates, used both to draw the close image
        /// and to test left clicks.
        /// </summary>
        private Rectangle m_CloseRectangle;

        #endregion 
        
        public CustomNotifyBalloon() : base()
        {
            CreateParams cp = null;

            m_BackGroundBrush = new SolidBrush( Color.FromArgb( 255, 255, 255 ) );
            m_LinePen = new Pen( Color.FromArgb( 183, 188, 196 ) );            
            
            m_InfoTextBrush = new SolidBrush( Color.FromArgb( 0, 0, 0 ) );
            m_InfoTextFont = new Font( "Microsoft Sans Serif", 8.25f, 
                System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );

            m_BufferImage = new Bitmap( 250, 130 );
            
            System.IO.Stream iostream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Ballon_Info.png");
            // GDI+ reads an image's stream for as long as the image lives, so the streams stay
            // open.
            this.m_Image = Image.FromStream( iostream );
           
            iostream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Close.png");
            this.m_CloseImage = Image.FromStream( iostream );
            
            // Places the close image 5 pixels from the right edge, vertically centred on y = 12 in
            // the 25-pixel header; a 16-by-16 image lands at x = 229, y = 4.
            m_CloseRectangle = new Rectangle( ( 250 - m_CloseImage.Width ) - 5, ( 12 - ( m_CloseImage.Height ) / 2), 
                m_CloseImage.Width, m_CloseImage.Height );
            
            m_GradientAreaRect = new Rectangle( 0, 0, 250, 25 );
            m_TopGradientBrush = new LinearGradientBrush( m_GradientAreaRect, 
                Color.FromArgb( 244, 248, 254 ), 
                Color.FromArgb( 217, 232, 253 ), 
                LinearGradientMode.Vertical );
            
            // A LinearGradientBrush repeats its gradient outside its rectangle, so the footer fill
            // below, taller than 10 pixels, shows the 10-pixel band tiled.
            m_GradientAreaRect = new Rectangle( 0, 0, 250, 10 );
            m_DownGradientBrush = new LinearGradientBrush( m_GradientAreaRect, Color.FromArgb( 217, 232, 253 ), 
                Color.FromArgb( 244, 248, 254 ), 
                LinearGradientMode.Vertical );

            cp = new CreateParams();

            cp.Height = 130;
            cp.Width = 250;
            // Puts the window's lower-right corner at the working area's width and height; a
            // 1920-by-1040 working area gives X = 1670, Y = 910.
            cp.X = Screen.PrimaryScreen.WorkingArea.Width - cp.Width;
            cp.Y = Screen.PrimaryScreen.WorkingArea.Height - cp.Height;
            cp.Style = unchecked( (int)( 0x80000000 ) );
            cp.ExStyle = 0x08020008;
            
            // The window exists from construction on, so messages reach WndProc from this point.
            base.CreateHandle( cp );
        }

        public void ShowDialog()
        {            
            Module1.ShowWindow( Handle.ToInt32(), 4 );
        }

        public void HideDialog()
        {            
            Module1.ShowWindow( Handle.ToInt32(), 0 );
        }

        /// <summary>
        /// Write-only; the new text shows only at the next paint, since setting it does not
        /// repaint.
        /// </summary>
        public string InfoText
        {
            set
            {
                m_InfoText = value;
            }
        }

        public bool Visible
        {
            get
            {
                return Module1.IsWindowVisible( Handle.ToInt32() ) != 0;
            }
        }
    
        protected override void WndProc( ref Message m )
        {
            Graphics windowGraphics = null;
            Graphics bufferGraphics = null;

            switch( m.Msg )
            {
                case 0x000F: //  Native Windows Paint Message            
                {
                    windowGraphics = Graphics.FromHwnd( Handle );
                    bufferGraphics = Graphics.FromImage( m_BufferImage );
        
                    // Layers are drawn back to front: white background, header gradient over rows
                    // 0 to 25, footer gradient from row 120, then the two separator lines on top
                    // of the gradients.
                    bufferGraphics.FillRectangle( m_BackGroundBrush, 0, 0, 250, 130 );

                    bufferGraphics.FillRectangle( m_TopGradientBrush, 0, 0, 250, 25 );
                    bufferGraphics.FillRectangle( m_DownGradientBrush, 0, 120, 250, 120 );
        
                    bufferGraphics.DrawLine( m_LinePen, 0, 25, 250, 25 );
                    bufferGraphics.DrawLine( m_LinePen, 0, 120, 250, 120 );

                    bufferGraphics.DrawString( this.m_InfoText, m_InfoTextFont, m_InfoTextBrush, m_Image.Width + 15, 40 );
                    
                    // The icon is vertically centred on y = 72, so a 32-pixel icon starts at y =
                    // 56.
                    bufferGraphics.DrawImage( m_Image, 10, 72 - ( m_Image.Height ) / 2, m_Image.Width, m_Image.Height );
                    bufferGraphics.DrawImage( m_CloseImage, m_CloseRectangle );
        
                    // Copying the finished bitmap in one draw keeps half-drawn frames off the
                    // screen.
                    windowGraphics.DrawImage( m_BufferImage, 0, 0, m_BufferImage.Width, m_BufferImage.Height );
                    // Both Graphics objects are created for each paint and disposed here; the
                    // buffer bitmap is reused.
                    bufferGraphics.Dispose();
                    windowGraphics.Dispose();
                }
                break;
            
                case 0x0201: //  Left Mouse Down
                {
                    int LeftMousePos;
                    int TopMousePos;

                    // The low word of LParam is x and the high word y; 0x000500EB gives x = 235, y
                    // = 5, which lies inside the close rectangle from the example above.
                    LeftMousePos = m.LParam.ToInt32() & 0xFFFF;
                    TopMousePos = (m.LParam.ToInt32() >> 16) & 0xFFFF;
                    
                    if( m_CloseRectangle.Contains( LeftMousePos, TopMousePos ) )
                    {
                        HideDialog();
                    }
                }
                break;

                // Gets the window redrawn, for instance after InfoText changes.
                case 0x7C3: //  Refresh        
                    Module1.InvalidateRect( Handle.ToInt32(), 0, 0 );
                    break;
            }

            // Every message, handled above or not, still goes on to the default processing.
            base.WndProc( ref m );
        }
    }
}
