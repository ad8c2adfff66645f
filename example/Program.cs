using System;
using System.Windows.Forms;
using DoubleBuffered;

static class Program {
    // Shows a bar filled to the share given as the first argument, e.g. `-- 30`.
    [STAThread]
    static void Main( string[] args) {
        var bar = new DoubleBufferedProgressBar { Dock = DockStyle.Top, Height = 30 };
        if( args.Length > 0) {
            bar.Value = double.Parse( args[0]);
        }
        var panel = new DoubleBufferedPanel { Dock = DockStyle.Fill };
        panel.Controls.Add( bar);
        var form = new Form { Text = "DoubleBuffered", Width = 400, Height = 120 };
        form.Controls.Add( panel);
        Application.Run( form);
    }
}
