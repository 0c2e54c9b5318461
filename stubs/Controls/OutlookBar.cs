// Stand-in for OutlookStyleControls.OutlookBar: a vertical bar of big buttons drawn as stacked bands;
// clicking a band selects it and raises ButtonClick with that button.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OutlookStyleControls
{
    public class OutlookBarButton
    {
        public OutlookBarButton(string text) { Text = text; }
        public string Text { get; set; }
    }

    public class OutlookBar : Control
    {
        public class ButtonClickEventArgs : EventArgs
        {
            public ButtonClickEventArgs(OutlookBarButton button) { SelectedButton = button; }
            public OutlookBarButton SelectedButton { get; }
        }

        private const int BandHeight = 32;
        private int selected;

        public OutlookBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw, true);
        }

        public List<OutlookBarButton> Buttons { get; } = new List<OutlookBarButton>();

        public event EventHandler<ButtonClickEventArgs> ButtonClick;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            using (var font = new Font(Font, FontStyle.Bold))
            using (var fmt = new StringFormat { LineAlignment = StringAlignment.Center })
            for (int i = 0; i < Buttons.Count; i++)
            {
                var r = new Rectangle(0, i * BandHeight, Width - 1, BandHeight - 1);
                using (var back = new SolidBrush(i == selected ? Color.FromArgb(255, 213, 140) : Color.FromArgb(218, 228, 242)))
                    g.FillRectangle(back, r);
                g.DrawRectangle(SystemPens.ControlDark, r);
                using (var fore = new SolidBrush(ForeColor))
                    g.DrawString(Buttons[i].Text, font, fore, new RectangleF(r.X + 8, r.Y, r.Width - 8, r.Height), fmt);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int i = e.Y / BandHeight;
            if (e.Y < 0 || i >= Buttons.Count) return;
            selected = i;
            Invalidate();
            ButtonClick?.Invoke(this, new ButtonClickEventArgs(Buttons[i]));
        }
    }
}
