/*
 * Replaces the standard tooltip look with an owner-drawn one: a gradient background, a border, an
 * optional info or error icon, a bold title and the tooltip text below. Before each display
 * OnPopup measures the control's tooltip text, sets the height and rebuilds the gradient brush for
 * that size. OnDraw then paints with that brush and with the fonts, pen and images prepared in the
 * constructor. The error image's size is the layout unit for both icons and for where the title
 * and text go.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BELVOVEX.Controls
{
    [ToolboxBitmap( typeof( System.Windows.Forms.ToolTip ) )]
    public class GradientToolTip : System.Windows.Forms.ToolTip
    {
        #region Class Members

        /// <summary>
        /// Rebuilt in OnPopup to fit each popup; null until the first popup.
        /// </summary>
        private LinearGradientBrush m_GradientBrush;
        private LinearGradientMode m_GradientMode;
        private Color m_UperColor;
        private Color m_DownColor;
        private Color m_BordersColor;
        /// <summary>
        /// Kept in step with BordersColor by that property's setter.
        /// </summary>
        private Pen m_BordersPen;
        /// <summary>
        /// Its width and height also fix the icon area, the title's x offset and the text's y
        /// offset in OnDraw, and the height in OnPopup.
        /// </summary>
        private Image m_ErrorImage;
        private Image m_InfoImage;
        private Font m_TitleTextFont;
        private Brush m_TitleTextBrush;
        private Font m_DescriptionTextFont;
        private Brush m_DescriptionTextBrush;
        private string m_ToolTipTitle;

        #endregion 

        /// <summary>
        /// If any step throws, the finally block disposes the partly built component before the
        /// exception leaves the constructor.
        /// </summary>
        public GradientToolTip() : base()
        {
            bool initialized = false;
            try
            {
                // Without owner drawing the Draw event is not raised and OnDraw never runs.
                base.OwnerDraw = true;

                BackColor = Color.Transparent;

                m_GradientBrush = null;

                // Defaults give a pale blue vertical gradient with a black border.
                m_UperColor = Color.FromArgb(244, 248, 254);
                m_DownColor = Color.FromArgb(210, 228, 253);
                m_GradientMode = LinearGradientMode.Vertical;
                m_BordersColor = Color.FromArgb(0, 0, 0);
                m_BordersPen = new Pen( m_BordersColor );

                m_TitleTextFont = new Font( "Microsoft Sans Serif", 9f, 
                    System.Drawing.FontStyle.Bold, 
                    System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
                m_TitleTextBrush = new SolidBrush( Color.FromArgb(0, 0, 0) );
                
                m_DescriptionTextFont = new Font( "Microsoft Sans Serif", 8.25F, 
                    System.Drawing.FontStyle.Regular, 
                    System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
                m_DescriptionTextBrush = new SolidBrush( Color.FromArgb(0, 0, 0) );

                m_ToolTipTitle = string.Empty;

                // Resource names must match the embedded resource names exactly, or the stream is
                // null and loading the image fails. GDI+ reads an image's stream for as long as the
                // image lives, so the streams stay open.
                System.IO.Stream iostream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Error.png");
                m_ErrorImage = Image.FromStream( iostream );
                iostream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Info.png");
                m_InfoImage = Image.FromStream( iostream );

                // Handlers are attached last, once every resource they use exists.
                base.Draw += new DrawToolTipEventHandler( OnDraw );
                base.Popup += new PopupEventHandler( OnPopup );
                initialized = true;
            }
            finally
            {
                if( !initialized )
                {
                    base.Dispose();
                }
            }
        }

        /// <summary>
        /// Paints the whole tooltip using the brush and height that OnPopup set for this display.
        /// </summary>
        public void OnDraw( object sender, DrawToolTipEventArgs e )
        {
            Graphics graph = e.Graphics;

            Rectangle rect = e.Bounds;

            //  Fill The Bounds Rectangle
            graph.FillRectangle( m_GradientBrush, rect );
            graph.DrawRectangle( m_BordersPen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right - 1, e.Bounds.Bottom - 1 );

            //  Draw Icon And Title
            switch(this.ToolTipIcon)
            {
                case(ToolTipIcon.Info):
                    graph.DrawImage( m_InfoImage, 7, 7, m_ErrorImage.Width, m_ErrorImage.Height );
                    break;
                case(ToolTipIcon.Error):
                    graph.DrawImage( m_ErrorImage, 7, 7, m_ErrorImage.Width, m_ErrorImage.Height );
                    break;
            }

            // The title and text offsets do not depend on whether an icon was drawn, so with no
            // icon that space stays blank.
            graph.DrawString( this.ToolTipTitle, m_TitleTextFont, 
                m_TitleTextBrush, 10 + m_ErrorImage.Width, 7 );

            //  Draw ToolTip Text
            graph.DrawString( e.ToolTipText, m_DescriptionTextFont, 
                m_DescriptionTextBrush, 7, 15 + m_ErrorImage.Height );
        }

        /// <summary>
        /// Keeps the width the tooltip computed and replaces only the height.
        /// </summary>
        public void OnPopup( object sender, PopupEventArgs e )
        {
            Rectangle rect;
            Size textSize;
            int height;

            //  Calc ToolTip Size
            textSize = TextRenderer.MeasureText( this.GetToolTip( e.AssociatedControl ), m_DescriptionTextFont );

            // Height is icon height + 22 + text height + 10, with the text measured in the same
            // font OnDraw uses; a 32-pixel icon and 13-pixel text give 77.
            height = m_ErrorImage.Height + 22 + textSize.Height + 10;
           
            e.ToolTipSize = new Size( e.ToolTipSize.Width, height );
           
            // The gradient rectangle matches the final size so the gradient spans the whole
            // tooltip.
            rect = new Rectangle( 0, 0, e.ToolTipSize.Width, e.ToolTipSize.Height );
            
            // A new brush is built on every popup, so changes to the colours or gradient mode show
            // at the next popup; the previous one is disposed.
            m_GradientBrush?.Dispose();
            m_GradientBrush = new LinearGradientBrush( rect, m_UperColor, m_DownColor, m_GradientMode);
        }

        /// <summary>
        /// Kept here and not handed to the native window, which refuses a transparent colour
        /// under Mono; the owner-drawn tooltip paints its own gradient.
        /// </summary>
        public new Color BackColor { get; set; }

        [CategoryAttribute( "Tool Tip Settings" )]
        [DescriptionAttribute( "Set the Uper Gragient Color of Tool Tip." )]
        public Color UperColor
        {
            get
            {
                return m_UperColor;
            }
            set
            {
                m_UperColor = value;
            }
        }

        [CategoryAttribute( "Tool Tip Settings" )]
        [DescriptionAttribute( "Set the Down Gragient Color of Tool Tip." )]
        public Color DownColor
        {
            get
            {
                return m_DownColor;
            }
            set
            {
                m_DownColor = value;
            }
        }
        
        [CategoryAttribute( "Tool Tip Settings" ),
         DescriptionAttribute( "Set the Gragient Mode of Tool Tip." )]
        public LinearGradientMode GradientMode
        {
            get
            {
                return m_GradientMode;
            }
            set
            {
                m_GradientMode = value;
            }
        }

        [CategoryAttribute( "Tool Tip Settings" )]
        [DescriptionAttribute( "Set the Border Color of Tool Tip." )]
        public Color BordersColor
        {
            get
            {
                return m_BordersColor;
            }
            set
            {
                m_BordersColor = value;
                // The old pen is disposed before it is replaced; OnDraw uses the new pen from its
                // next paint.
                m_BordersPen.Dispose();
                m_BordersPen = new Pen( m_BordersColor );
            }
        }
    }
}
