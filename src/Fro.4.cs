/*
 * Declares the state of a flowchart form: a grid of command records for the main routine and four
 * subroutines, string lists, drag and line-joining flags, and control references. It holds fields,
 * a nested record type and one property, with no logic of its own.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ImageKit;
using HidSharp;
using static System.Net.Mime.MediaTypeNames;

namespace SF21
{
    public partial class Fro : Form
    {
        /// <summary>
        /// One command record; the links to other commands (Next_No, Before_No, Next_No2) are held
        /// as strings, not ints.
        /// </summary>
        private struct Command_Info
        {
            public int No;
            public string Command_Name;
            public int x;
            public int y;
            public string Next_No;
            public string Before_No;
            public string Next_No2;
            public string Para;
        }

        /// <summary>
        /// Bounds both Com_Info's second dimension and Drop_Image, so the index range is 0 to 49.
        /// </summary>
        const int Max_Command_No = 50;
        //ルーチン0がメイン、1〜4がサブルーチン
        private Command_Info[,] Com_Info = new Command_Info[5, Max_Command_No];
        private int Access_Routine = 0;
        /// <summary>
        /// -1 lies outside that 0 to 49 range.
        /// </summary>
        private int Access_Image_No = -1;
        private int Delete_Compornent_No = -1;
        private List<string> Click_No = new List<string>();
        private List<string> Undo_List = new List<string>();
        private List<string> Repair_List = new List<string>();
        private List<string> Copy_List = new List<string>();
        private List<string> Save_List = new List<string>();
        private List<string> Jikko_Address_List = new List<string>();
        private List<string> SubRoutineList = new List<string>();
        private PictureBox[] Drop_Image = new PictureBox[Max_Command_No];
        private int graphic_width = 120;
        private int graphic_height = 60;
        private Font objFont = new Font("MS UI Gothic", 9);
        //ドラッグ・線つなぎの状態
        private bool isDraggable, isLineStart, isLineStart2, isLineEnd;
        private int startX, startY, endX, endY;
        private Point Dragpoint;
        //パレットのNo（Get_ComNameの"0"〜"12"）
        private string Drag_No = "";
        private bool BackFlowBool, Jikko_Flag, Jikko_MainRoutine_Flag;
        private string Jikko_Routine = "0";
        private string Form_Title = "SF-21 フローチャート　";
        private string Total_FileName = "";
        private string ModelName = "SF-21";
        private MyDevice device = new MyDevice();
        public int Step_Mode;
        /// <summary>
        /// Reads and writes go to MyConst.Change_Step through the type name, so the value is not
        /// stored in this form instance.
        /// </summary>
        public bool Change_Step { get { return MyConst.Change_Step; } set { MyConst.Change_Step = value; } }
        //Create_Comboで作成
        private ComboBox Command_Kind_Combo;
        private Button OK_Button;
    }
}
