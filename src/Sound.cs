/*
 * An empty window whose constructor only sets its title to 音プログラム.
 */
using System.Windows.Forms;

namespace SF21
{
    //音プログラム画面（この画面のコードはこのプロジェクトにない）
    public class Sound : Form
    {
        public Sound()
        {
            this.Text = "音プログラム";
        }
    }
}
