using System;
using System.Windows.Forms;
using ZalnoVio.UIControls;

namespace PanelExample
{
    /// <summary>
    /// The host program's part: a window that holds GARRALIA2xxDriverCheckPanel.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "GARRALIA2xx driver check", Width = 640, Height = 120 };
            form.Controls.Add(new GARRALIA2xxDriverCheckPanel());
            Application.Run(form);
        }
    }
}
