/*
 * Builds a form with a palette of command buttons, adds up the byte sizes of the commands stored
 * in a five-row command grid, and removes editor controls that were created at run time. The
 * constructor adds one button per palette entry to Command_Panel and wires each button to
 * Palette_MouseDown. Get_Total_Byte_Count walks Com_Info and asks Get_Command_Byte for the size of
 * each entry that has a name. Dispose_Parameter and Dispose_Combo look up controls by fixed names
 * anywhere in the form and dispose the first match, and they skip any name that is not present.
 */
using System;
using System.Windows.Forms;

namespace SF21
{
    public partial class Fro : Form
    {
        //パレットの表示名（Drag_No "0"〜"12"の順）
        private static readonly string[] Palette_Name = { "開始", "終了", "フルカラーLED(時間)", "フルカラーLED(連続)",
            "フルカラーランダム", "音", "動作停止(タイマー)", "SW待ち", "条件分岐(SW)", "繰り返し", "サブルーチン",
            "信号機(時間)", "信号機(連続)" };

        public Fro()
        {
            InitializeComponent();
            // Buttons are stacked 27 pixels apart from y=32 and are 25 pixels tall, which leaves a
            // 2-pixel gap; for example, index 2 sits at y=86. Each Tag is the index as a string,
            // matching the entry's position in Palette_Name.
            for (int i = 0; i < Palette_Name.Length; i++)
            {
                Button palette = new Button();
                palette.Text = Palette_Name[i];
                palette.Tag = i.ToString();
                palette.Location = new System.Drawing.Point(3, 32 + i * 27);
                palette.Size = new System.Drawing.Size(150, 25);
                palette.MouseDown += new MouseEventHandler(this.Palette_MouseDown);
                this.Command_Panel.Controls.Add(palette);
            }
            this.Text = this.Form_Title;
            // Setting SelectedIndex to 0 needs Routine_Combo to already hold at least one item, or
            // it throws ArgumentOutOfRangeException.
            this.Routine_Combo.SelectedIndex = 0;
        }

        int Get_Total_Byte_Count()
        {
            int byte_cou = 0;
            int byte_co;
            int com_no;
            // The outer bound is fixed at 5, so Com_Info must have at least 5 rows and
            // Max_Command_No columns. Entries whose Command_Name is null or empty add nothing.
            for (int day = 0; day < 5; day++)
            {
                for (com_no = 0; com_no < Max_Command_No; com_no++)
                {
                    if (String.IsNullOrEmpty(Com_Info[day, com_no].Command_Name))
                    {
                        continue;
                    }
                    byte_co = Get_Command_Byte(Com_Info[day, com_no].Command_Name,
                               Com_Info[day, com_no].Para);
                    byte_cou += byte_co;
                }
            }
            return byte_cou;
        }
        int Get_Command_Byte(string comname, string para)
        {
            int byte_co = 0;
            string[] param;
            // Split always returns at least one element, so param[0] exists even when para is "".
            // A null para throws here instead. For several commands, param[0] picks the size:
            // full_time with para "0,..." gives 6 bytes and any other first field gives 5.
            param = para.Split(',');

            if (comname == "full_time")
            {
                if (param[0] == "0") byte_co = 6; else byte_co = 5;
            }
            else if (comname == "full_conti")
            {
                if (param[0] == "0") byte_co = 3; else byte_co = 2;
            }
            else if (comname == "full_randam")
            {
                if (param[0] == "0") byte_co = 3; else byte_co = 2;
            }
            else if (comname == "3color_time") byte_co = 3;
            else if (comname == "3color_conti") byte_co = 2;
            else if (comname == "sound")
            {
                if (param[0] == "3") byte_co = 3; else byte_co = 2;
            }
            else if (comname == "routine") byte_co = 3;
            else if (comname == "start") byte_co = 2;
            else if (comname == "end") byte_co = 1;
            else if (comname == "timer") byte_co = 3;
            else if (comname == "wait") byte_co = 2;
            else if (comname == "if") byte_co = 3;
            else if (comname == "loop")
            {
                if (param[0] == "0") byte_co = 3; else byte_co = 2;
            }
            else byte_co = 3;
            // Any command name not matched above falls through to the final else and counts as 3
            // bytes.
            return byte_co;
        }

        private void Dispose_Parameter()
        {
            int no;
            Control[] cnt;
            for (no = 0; no < 8; no++)
            {
                // Find with true searches every nested control, and only the first match is
                // disposed. Disposing a control also removes it from its parent. The loops cover
                // names 0–7 for labels, 0–6 for color displays, and 0–3 for edits and track bars.
                cnt = Controls.Find("Para_Label" + no.ToString(), true);
                if (cnt.Length != 0)
                {
                    ((Label)cnt[0]).Dispose();
                }
            }
            for (no = 0; no < 7; no++)
            {
                cnt = Controls.Find("Color_Disp" + no.ToString(), true);
                if (cnt.Length != 0)
                {
                    ((Panel)cnt[0]).Dispose();
                }
            }
            for (no = 0; no < 4; no++)
            {
                cnt = Controls.Find("Para_Edit" + no.ToString(), true);
                if (cnt.Length != 0)
                {
                    ((TextBox)cnt[0]).Dispose();
                }
                cnt = Controls.Find("Para_TrackBar" + no.ToString(), true);
                if (cnt.Length != 0)
                {
                    ((TrackBar)cnt[0]).Dispose();
                }
            }
            cnt = Controls.Find("Color_Panel", true);
            if (cnt.Length != 0)
            {
                ((Panel)cnt[0]).Dispose();
            }
            cnt = Controls.Find("Color_Combo", true);
            if (cnt.Length != 0)
            {
                ((ComboBox)cnt[0]).Dispose();
            }
            cnt = Controls.Find("hour_Combo", true);
            if (cnt.Length != 0)
            {
                ((ComboBox)cnt[0]).Dispose();
            }
            cnt = Controls.Find("minute_Combo", true);
            if (cnt.Length != 0)
            {
                ((ComboBox)cnt[0]).Dispose();
            }
        }
        /// <summary>
        /// Removes the OK button and the command-kind combo in the same find-and-dispose way as
        /// Dispose_Parameter, so calling it when neither control exists does nothing.
        /// </summary>
        void Dispose_Combo()
        {
            Control[] cnt = Controls.Find("OK_Button", true);
            if (cnt.Length != 0)
            {
                ((Button)cnt[0]).Dispose();
            }
            cnt = Controls.Find("Command_Kind_Combo", true);
            if (cnt.Length != 0)
            {
                ((ComboBox)cnt[0]).Dispose();
            }
        }
    }
}
