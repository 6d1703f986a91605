// Stand-in for SF-21BP.exe, another program of the product that the menu's block button starts.
// It is not rebuilt here: its window only says that it is the stand-in.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SF21BP
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "SF-21BP";
            form.ClientSize = new Size(360, 120);
            form.StartPosition = FormStartPosition.CenterScreen;
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = "SF-21BP の代替プログラムです（スタンドイン）。";
            form.Controls.Add(label);
            Application.Run(form);
        }
    }
}
