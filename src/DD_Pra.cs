/*
 * An empty window whose constructor only sets its title to 練習画像認識.
 */
using System.Windows.Forms;

namespace SF21
{
    //(DD)練習画像認識画面（この画面のコードはこのプロジェクトにない）
    public class DD_Pra : Form
    {
        public DD_Pra()
        {
            this.Text = "練習画像認識";
        }
    }
}
