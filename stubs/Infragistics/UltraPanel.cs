// Stand-in for the Infragistics controls that the panel uses, a commercial suite that no registry
// here serves: only the members that ZalnoVio calls.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum GradientStyle
    {
        None,
        Vertical
    }

    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
    }
}

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// A panel whose ClientArea fills it and holds the child controls. It paints its Appearance:
    /// BackColor, shading to BackColor2 from top to bottom when the style is Vertical.
    /// </summary>
    public class UltraPanel : Panel
    {
        public UltraPanel()
        {
            ClientArea = new Panel { Dock = DockStyle.Fill, BackColor = Color.Transparent };
            Controls.Add(ClientArea);
        }

        public Panel ClientArea { get; private set; }

        public Appearance Appearance { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Appearance == null || ClientSize.Width == 0 || ClientSize.Height == 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            Color bottom = Appearance.BackGradientStyle == GradientStyle.Vertical ? Appearance.BackColor2 : Appearance.BackColor;
            using (var brush = new LinearGradientBrush(ClientRectangle, Appearance.BackColor, bottom, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
