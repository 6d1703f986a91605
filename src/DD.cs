/*
 * A window titled 精密画像認識 with public Step_Mode and Change_Step fields that callers set.
 */
using System.Windows.Forms;

namespace SF21
{
    //(DD)精密画像認識画面（この画面のコードはこのプロジェクトにない）
    public class DD : Form
    {
        public int Step_Mode;
        public bool Change_Step;

        public DD()
        {
            this.Text = "精密画像認識";
        }
    }
}
