/*
 * Fixed colours kept as static readonly fields; PanelTests compares the driver panel's status
 * label colour against them.
 */
using System.Drawing;

namespace GARRALIA.SharedClasses.Style
{
    /// <summary>
    /// The shared style colours.
    /// </summary>
    public static class Colors
    {
        public static readonly Color BLUE_DARK = Color.FromArgb(0, 75, 133);
        public static readonly Color BLUE_MEDIUM = Color.FromArgb(0, 178, 247);
        public static readonly Color ALT_RED = Color.Red;
    }
}
