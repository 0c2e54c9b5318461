// Stand-in for MRG.Controls.UI.LoadingCircle: a busy indicator whose spokes turn while Active.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MRG.Controls.UI
{
    public class LoadingCircle : Control
    {
        public enum StylePresets { MacOSX }

        private readonly Timer timer = new Timer();
        private int spoke;
        private StylePresets preset;

        public LoadingCircle()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            StylePreset = StylePresets.MacOSX;
            Color = Color.DarkGray;
            timer.Tick += (s, e) => { spoke = (spoke + 1) % Math.Max(1, NumberSpoke); Invalidate(); };
        }

        public Color Color { get; set; }
        public int InnerCircleRadius { get; set; }
        public int OuterCircleRadius { get; set; }
        public int NumberSpoke { get; set; }
        public int SpokeThickness { get; set; }
        public int RotationSpeed { get; set; } = 80;

        public bool Active
        {
            get => timer.Enabled;
            set { timer.Interval = Math.Max(1, RotationSpeed); timer.Enabled = value; Invalidate(); }
        }

        public StylePresets StylePreset
        {
            get => preset;
            set
            {
                preset = value;
                InnerCircleRadius = 5; OuterCircleRadius = 11; NumberSpoke = 12; SpokeThickness = 2;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (NumberSpoke < 1) return;
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var c = new PointF(Width / 2f, Height / 2f);
            for (int i = 0; i < NumberSpoke; i++)
            {
                // The current spoke is solid; those behind it fade out. Idle, all are faint.
                int age = (spoke - i + NumberSpoke) % NumberSpoke;
                int alpha = Active ? 255 - age * 200 / NumberSpoke : 60;
                double a = 2 * Math.PI * i / NumberSpoke;
                float cos = (float)Math.Cos(a), sin = (float)Math.Sin(a);
                using (var pen = new Pen(Color.FromArgb(alpha, Color), SpokeThickness) { StartCap = LineCap.Round, EndCap = LineCap.Round })
                    g.DrawLine(pen, c.X + cos * InnerCircleRadius, c.Y + sin * InnerCircleRadius,
                        c.X + cos * OuterCircleRadius, c.Y + sin * OuterCircleRadius);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
