/*
 * Paints the bars itself on every repaint. OnPaint reads LitBars and SignalColor once, then lays
 * out NumberOfBars rectangles along the width or height that BarLayout picks. Each bar is taller
 * than the last; lit ones take the signal colour and the rest take EmptyBarColor. Only the Value
 * and NumberOfBars setters call Invalidate, so other property changes show at the next repaint,
 * which any resize triggers through ResizeRedraw.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TraderVersion.Code.Utililty.Controls.Custom
{
    /// <summary>
    /// A signal bar: NumberOfBars bars, as many lit as Value reaches between MinimumValue and
    /// MaximumValue, coloured by the threshold Value reaches (good, poor, weak), and a cross when
    /// Value is at or below NoSignalThreshold.
    /// </summary>
    public class SignalStrength : Control
    {
        private float value;
        private int numberOfBars = 5;

        public SignalStrength()
        {
            // UserPaint with AllPaintingInWmPaint confines drawing to painting messages,
            // OptimizedDoubleBuffer keeps the bars from flickering, and
            // SupportsTransparentBackColor lets BackColor carry alpha.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            // The thresholds are not set, so all four start at 0. A new control with Value 0
            // lights no bars, and any Value above 0 lights bars in GoodSignalColor.
            this.MinimumValue = 0f;
            this.MaximumValue = 5f;
            this.BarSpacing = 2;
            this.BarStepSize = 20;
            this.SmallBarHeight = 5;
            this.EmptyBarColor = Color.Gray;
            this.CenterGradientColor = Color.WhiteSmoke;
            this.GoodSignalColor = Color.ForestGreen;
            this.PoorSignalColor = Color.Yellow;
            this.WeakSignalColor = Color.Red;
            this.NoSignalColor = Color.White;
            this.XColor = Color.Red;
            this.XWidth = 1.5f;
        }

        public SignalStrengthBackgroundStyle BackgroundStyle { get; set; }
        public SignalStrengthLayout BarLayout { get; set; }
        public int BarSpacing { get; set; }

        /// <summary>
        /// Each bar is this percent of the control's free height taller than the one before.
        /// </summary>
        public int BarStepSize { get; set; }
        public Color CenterGradientColor { get; set; }
        public Color EmptyBarColor { get; set; }
        public Color GoodSignalColor { get; set; }
        public Color PoorSignalColor { get; set; }
        public Color WeakSignalColor { get; set; }
        public Color NoSignalColor { get; set; }
        public float GoodSignalThreshold { get; set; }
        public float PoorSignalThreshold { get; set; }
        public float WeakSignalThreshold { get; set; }
        public float NoSignalThreshold { get; set; }
        public float MaximumValue { get; set; }
        public float MinimumValue { get; set; }
        public int SmallBarHeight { get; set; }
        public bool UseSolidBars { get; set; }
        public Color XColor { get; set; }
        public bool XIfNoSignal { get; set; }
        public float XWidth { get; set; }

        public int NumberOfBars
        {
            get { return this.numberOfBars; }
            set
            {
                // Clamping to at least 1 keeps the divisions by numberOfBars in LitBars and
                // OnPaint off zero.
                this.numberOfBars = Math.Max(1, value);
                this.Invalidate();
            }
        }

        public float Value
        {
            get { return this.value; }
            set
            {
                this.value = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The number of lit bars: none at or below NoSignalThreshold, else the share of the range
        /// from MinimumValue to MaximumValue that Value reaches, at least one bar.
        /// </summary>
        public int LitBars
        {
            get
            {
                if (this.value <= this.NoSignalThreshold)
                {
                    return 0;
                }
                // With the defaults (0 to 5, five bars) the range is 6. Value 3 gives 5 × 4 / 6 =
                // 3.33, which rounds to 3 bars. Math.Round sends halves to even, so Value 2 gives
                // 2.5 and lights 2 bars. A range of zero or less is divided as 1.
                float range = this.MaximumValue - this.MinimumValue + 1f;
                int lit = (int)Math.Round(this.numberOfBars * (this.value - this.MinimumValue + 1f) / (range <= 0f ? 1f : range));
                // Any Value above NoSignalThreshold lights at least one bar, even below
                // MinimumValue. Values past MaximumValue stop at NumberOfBars.
                return Math.Max(1, Math.Min(this.numberOfBars, lit));
            }
        }

        /// <summary>
        /// The colour of the lit bars for the threshold Value reaches.
        /// </summary>
        public Color SignalColor
        {
            get
            {
                // The tests run from Good down, so the first threshold met wins, and the bands
                // come out as expected only when Good ≥ Poor ≥ Weak. The weak band also needs
                // Value above NoSignalThreshold.
                if (this.value >= this.GoodSignalThreshold)
                {
                    return this.GoodSignalColor;
                }
                if (this.value >= this.PoorSignalThreshold)
                {
                    return this.PoorSignalColor;
                }
                if (this.value >= this.WeakSignalThreshold && this.value > this.NoSignalThreshold)
                {
                    return this.WeakSignalColor;
                }
                return this.NoSignalColor;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (this.BackgroundStyle != SignalStrengthBackgroundStyle.Transparent)
            {
                using (Brush back = new SolidBrush(this.BackColor))
                {
                    g.FillRectangle(back, this.ClientRectangle);
                }
            }
            bool vertical = this.BarLayout == SignalStrengthLayout.BottomToTop || this.BarLayout == SignalStrengthLayout.TopToBottom;
            bool reversed = this.BarLayout == SignalStrengthLayout.RightToLeft || this.BarLayout == SignalStrengthLayout.TopToBottom;
            int length = vertical ? this.Height : this.Width;
            int depth = vertical ? this.Width : this.Height;
            // The bars share the length left after the gaps. Width 50, spacing 2 and five bars
            // give (50 − 8) / 5 = 8 px each, and integer division drops the remainder.
            int thickness = Math.Max(1, (length - this.BarSpacing * (this.numberOfBars - 1)) / this.numberOfBars);
            int lit = this.LitBars;
            Color on = this.SignalColor;
            for (int i = 0; i < this.numberOfBars; i++)
            {
                // Bar i adds i × BarStepSize percent of the room above SmallBarHeight, in integer
                // arithmetic. Depth 20, SmallBarHeight 5 and step 20 give 5, 8, 11, 14 and 17 px,
                // and sizes beyond the depth are capped.
                int size = Math.Min(depth, this.SmallBarHeight + (depth - this.SmallBarHeight) * i * this.BarStepSize / 100);
                // Reversed layouts put bar 0, the shortest and the first lit, at the right or top
                // end.
                int offset = (reversed ? this.numberOfBars - 1 - i : i) * (thickness + this.BarSpacing);
                Rectangle bar = vertical ? new Rectangle(0, this.Height - offset - thickness, size, thickness)
                    : new Rectangle(offset, this.Height - size, thickness, size);
                Color color = i < lit ? on : this.EmptyBarColor;
                // A LinearGradientBrush cannot be built on a rectangle with zero width or height,
                // so thin bars get a solid fill instead.
                if (this.UseSolidBars || bar.Width < 2 || bar.Height < 2)
                {
                    using (Brush brush = new SolidBrush(color))
                    {
                        g.FillRectangle(brush, bar);
                    }
                }
                else
                {
                    using (LinearGradientBrush brush = new LinearGradientBrush(bar, color, color, vertical ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
                    {
                        // InterpolationColors replaces both constructor colours and shades each
                        // bar from its colour at the edges to CenterGradientColor in the middle.
                        ColorBlend blend = new ColorBlend();
                        blend.Colors = new[] { color, this.CenterGradientColor, color };
                        blend.Positions = new[] { 0f, 0.5f, 1f };
                        brush.InterpolationColors = blend;
                        g.FillRectangle(brush, bar);
                    }
                }
            }
            // The cross follows LitBars, so it appears exactly when Value is at or below
            // NoSignalThreshold. It is drawn over the bars, inset 1 px from each edge.
            if (lit == 0 && this.XIfNoSignal)
            {
                using (Pen pen = new Pen(this.XColor, this.XWidth))
                {
                    g.DrawLine(pen, 1, 1, this.Width - 2, this.Height - 2);
                    g.DrawLine(pen, 1, this.Height - 2, this.Width - 2, 1);
                }
            }
        }
    }
}
