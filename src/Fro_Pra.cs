/*
 * An empty window whose constructor only sets its title to 練習フローチャート.
 */
using System.Windows.Forms;

namespace SF21
{
    //(Fro)練習画面（この画面のコードはこのプロジェクトにない）
    public class Fro_Pra : Form
    {
        public Fro_Pra()
        {
            this.Text = "練習フローチャート";
        }
    }
}
