/*
 * A plain form whose only member is a public Drop_Mode field that callers set.
 */
using System.Windows.Forms;

namespace SF21
{
    //ドロップしたコマンドのパラメータ画面（この画面のコードはこのプロジェクトにない）
    public class Fro_Para : Form
    {
        public int Drop_Mode;
    }
}
