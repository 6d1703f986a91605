using System.Windows.Forms;
using ImageKit;
using HidSharp;
using static System.Net.Mime.MediaTypeNames;

namespace SF21
{
    public partial class Fro : Form
    {
        /// <summary>
        /// Value type, so copies taken from arrays or lists are independent and edits must be
        /// written back.
        /// </summary>
        private struct Command_Info
        {
            public int No;
            public string Command_Name;
            public int x;
            public int y;
            /// <summary>
            /// Links are kept as strings, not ints.
            /// </summary>
            public string Next_No;
            public string Before_No;
            public string Next_No2;
            public string Para;
        }
    }
}
