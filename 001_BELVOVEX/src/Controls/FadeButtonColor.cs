namespace BELVOVEX.Controls
{
    using System;
    using System.Drawing;

    /// <summary>
    /// A colour held as hue, saturation and brightness, so that FadeButton can work out a border
    /// colour of a chosen brightness (0 to 100) from a fill colour.
    /// </summary>
    public class FadeButtonColor
    {
        // Fields
        private double m_Hue;
        private double m_Saturation;
        private int m_Brightness;
        private int m_Alpha;

        public FadeButtonColor(Color color)
        {
            int max = Math.Max(color.R, Math.Max(color.G, color.B));
            int min = Math.Min(color.R, Math.Min(color.G, color.B));
            this.m_Alpha = color.A;
            this.m_Hue = color.GetHue();
            // Saturation and brightness are taken HSB-style: brightness is the largest channel.
            this.m_Saturation = (max == 0) ? 0.0 : (max - min) / (double)max;
            this.m_Brightness = (int)Math.Round(max * 100.0 / 255.0);
        }

        /// <summary>
        /// Brightness of the colour in percent, 0 black to 100 full.
        /// </summary>
        public int BC
        {
            get
            {
                return this.m_Brightness;
            }
        }

        public void SetBrightness(int brightness)
        {
            this.m_Brightness = Math.Max(0, Math.Min(100, brightness));
        }

        public Color GetColor()
        {
            double v = this.m_Brightness * 255.0 / 100.0;
            double c = v * this.m_Saturation;
            double h = this.m_Hue / 60.0;
            double x = c * (1 - Math.Abs(h % 2 - 1));
            double r = 0, g = 0, b = 0;
            switch ((int)h % 6)
            {
                case 0: r = c; g = x; break;
                case 1: r = x; g = c; break;
                case 2: g = c; b = x; break;
                case 3: g = x; b = c; break;
                case 4: r = x; b = c; break;
                default: r = c; b = x; break;
            }
            double m = v - c;
            return Color.FromArgb(this.m_Alpha, (int)Math.Round(r + m), (int)Math.Round(g + m), (int)Math.Round(b + m));
        }
    }
}
