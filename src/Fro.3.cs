/*
 * Checks a flowchart program held in Com_Info (five routines of command slots), encodes it as a
 * byte stream, sends it to the connected device, starts it running, and saves, loads and clears
 * program files. Get_Error_St walks routine 0 with Program_Check, which queues each routine it
 * sees called. Create_Data_List then encodes every command through Get_ComSendNo and
 * Get_Byte_Adrress and writes the stream into textBox2; the transfer handler reads it back through
 * parseText and sends it one byte at a time. Create_Save_List builds the file lines that the save
 * handlers write and that FormClosing compares with the savefile.sf21 copy. Read_File and
 * Read_OKFile parse files back into Com_Info after Delete_Program clears it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using File_Read_Write;
using System.IO;
using Newtone.ImageKit;
using System.Text;
using HidSharp;

namespace SF21
{
  public partial class Fro : Form
  {
    //プログラム内容チェック（正常なら"0"を返す）
    private string Program_Check(int rNo)
    {
      // stringList1 holds if commands whose second exit (Next_No2) still has to be walked, oldest
      // first; stringList2 holds every command number already visited; both store numbers as
      // strings that are parsed back with int.Parse.
      List<string> stringList1 = new List<string>();
      List<string> stringList2 = new List<string>();
      // num1 ends as the No of the last "start" slot found, or stays -1, which is reported as
      // "-2".
      int num1 = -1;
      for (int index = 0; index < Max_Command_No; ++index)
      {
        if (this.Com_Info[rNo, index].Command_Name == "start")
        {
          num1 = this.Com_Info[rNo, index].No;
        }
      }
      if (num1 == -1)
        return "-2";
      bool flag = false;
      // num2 counts open loops, num3 is the command visited just before num4, and num4 is the
      // command being examined.
      int num2 = 0;
      int num3 = 0;
      int num4 = num1;
      // Reset on every call, so after Get_Error_St it reflects only the last routine checked.
      this.BackFlowBool = false;
      do
      {
        //次がない
        if (string.IsNullOrEmpty(this.Com_Info[rNo, num4].Next_No) && this.Com_Info[rNo, num4].Command_Name != "end")
          return "-1";
        // First revisit check: reaching a command already in stringList2 means the path has merged
        // or looped. The walk then resumes at the oldest pending if's Next_No2, or finishes when
        // none is pending; any loop still open at that point gives "-3".
        int num5 = 0;
        while (num5 < stringList2.Count)
        {
          //過去に通った
          if (num4 == int.Parse(stringList2[num5]))
          {
            //戻りアリ
            if (this.Get_Searched(rNo, num3, num4))
              this.BackFlowBool = true;
            //繰り返し計算が最後の実行場所
            if (num2 != 0)
              return "-3";
            //if分岐中のプログラムもない
            if (stringList1.Count == 0)
            {
              // flag skips the command step below and ends the do-while after this pass.
              flag = true;
              break;
            }
            //if分岐中保存のリストのいちばん最初を実行再開場所へセット
            num4 = int.Parse(this.Com_Info[rNo, int.Parse(stringList1[0])].Next_No2);
            //if分岐中保存のリストのいちばん最初を削除
            stringList1.Remove(stringList1[0]);
            // After num4 is switched to the oldest pending branch target, the break leaves the
            // scan, and the command step below processes that target in this same pass.
            break;
          }
          ++num5;
        }
        // Command step: "end" either finishes the walk or jumps to the next pending branch; any
        // other command updates the loop depth, queues if branches, is marked visited, and moves
        // num4 to its Next_No.
        if (!flag)
        {
          //end code
          if (this.Com_Info[rNo, num4].Command_Name == "end")
          {
            //繰り返し計算が最後
            if (num2 != 0)
              return "-3";
            //if分岐中のプログラムもない
            if (stringList1.Count == 0)
              break;
            // Marking this "end" as visited lets a later branch that reaches it be caught by the
            // revisit checks, which finish the walk instead of handling the end again.
            stringList2.Add(num4.ToString());
            // num3 becomes the pending if, because the walk now continues from that if's second
            // exit.
            num3 = int.Parse(stringList1[0]);
            num4 = int.Parse(this.Com_Info[rNo, int.Parse(stringList1[0])].Next_No2);
            stringList1.Remove(stringList1[0]);
          }
          else
          {
            // Para is a comma list: its first value picks the variant (a loop with "0" opens a
            // loop), and for "routine" its second value names the called routine.
            string[] strArray = this.Com_Info[rNo, num4].Para.Split(',');
            // A routine call queues its routine number (second parameter) so Get_Error_St checks
            // that routine as well, once, even when routines call themselves or each other.
            if (this.Com_Info[rNo, num4].Command_Name == "routine" && !this.SubRoutineList.Contains(strArray[1]))
              this.SubRoutineList.Add(strArray[1]);
            //繰り返し
            if (this.Com_Info[rNo, num4].Command_Name == "loop")
            {
              // Loop depth example: loops with "0", "0", then "1" leave num2 at 1. A closing loop
              // at depth 0 is rejected at once, and a depth above 0 when the walk ends yields
              // "-3".
              if (strArray[0] == "0")
                ++num2;
              else {
                //繰り返し開始より前にループ終了あり
                if (num2 == 0)
                  return "-3";
                --num2;
              }
            }
            //if分岐
            if (this.Com_Info[rNo, num4].Command_Name == "if")
            {
              // An if needs both exits; its second exit is queued so it is walked after the
              // current path reaches an end or a visited command.
              if (string.IsNullOrEmpty(this.Com_Info[rNo, num4].Next_No2))
                return "-1";
              stringList1.Add(num4.ToString());
            }
            // num3 keeps the command being left, for Get_Searched in case num4 turns out to be a
            // revisit.
            num3 = num4;
            stringList2.Add(num4.ToString());
            num4 = int.Parse(this.Com_Info[rNo, num4].Next_No);
          }
        }
        // Second revisit check, on the num4 just reached through Next_No, so an already visited
        // command is not stepped again; the handling matches the first check.
        int index1 = 0;
        while (index1 < stringList2.Count)
        {
          if (num4 == int.Parse(stringList2[index1]))
          {
                  //後に戻っている
            if (this.Get_Searched(rNo, num3, num4))
              this.BackFlowBool = true;
            //繰り返し計算に入った
            if (num2 != 0)
              return "-3";
            if (stringList1.Count == 0)
            {
              flag = true;
              break;
            }
            num4 = int.Parse(this.Com_Info[rNo, int.Parse(stringList1[0])].Next_No2);
            stringList1.Remove(stringList1[0]);
            break;
          }
          ++index1;
        }
      }
      while (!flag);
      // Without an earlier error the result is "0" only if every loop opened along the visited
      // path was closed.
      return num2 != 0 ? "-3" : "0";
    }

    //コマンド内のY方向のコマンドNo経由で前方にたどれる上側の方が次に来たらＹES戻
    private bool Get_Searched(int rNo, int dNo, int NextNo)
    {
      // Breadth-first walk backward along Before_No links, starting at dNo; stringList is the
      // queue of command numbers, and its head is the command being examined.
      List<string> stringList = new List<string>();
      int index = dNo;
      stringList.Add(index.ToString());
      // The walk is capped at Max_Command_No + 1 steps; running out of steps returns true.
      for (int index1 = 0; index1 <= Max_Command_No; ++index1)
      {
        if (!string.IsNullOrEmpty(this.Com_Info[rNo, index].Before_No))
        {
          // Before_No may list several predecessors separated by commas; meeting dNo itself among
          // them means the chain loops back to dNo, reported as true.
          foreach (string str in this.Com_Info[rNo, index].Before_No.Split(','))
          {
            if (str != dNo.ToString())
              stringList.Add(str);
            else
              return true;
          }
        }
        // Finding NextNo upstream of dNo means the step from dNo to NextNo goes back along the
        // flow. Example: Before_No of 5 is "3" and of 3 is "1"; Get_Searched(r, 5, 1) queues 3,
        // then 1, and returns true when index reaches 1.
        if (NextNo == index)
          return true;
        stringList.Remove(stringList[0]);
        // The walk stops with false once the queue is empty or the command just examined is number
        // 0.
        if (stringList.Count == 0 || index == 0)
              return false;
        // An empty entry at the head, as Split gives for an empty item in Before_No, is dropped
        // before parsing; only one is dropped per step.
        if (stringList[0] == "")
          stringList.Remove(stringList[0]);
        index = int.Parse(stringList[0]);
      }
      return true;
    }
    //転送ボタンクリック
    private void プログラム転送ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        // Both device checks must pass before anything is built or sent, and each failure shows
        // the same not-connected message.
        if (!device.IsPresent())
        {
          MessageBox.Show($"{ModelName}が接続されておりません。", "エラー", MessageBoxButtons.OK);
          return;
        }
        if (!device.get_old())
        {
          MessageBox.Show($"{ModelName}が接続されておりません。", "エラー", MessageBoxButtons.OK);
          return;
        }
        // Programs whose total from Get_Total_Byte_Count exceeds 120 are refused.
        if (Get_Total_Byte_Count() > 120)
        {
          MessageBox.Show("命令数が最大数を超えている為転送できません。(メモリ数オーバー)", "エラー", MessageBoxButtons.OK);
          return;
        }
        // Create_Data_List validates the program, shows its own error message, and rewrites
        // textBox2; an empty result stops here. parseText then reads the bytes back from textBox2,
        // so what gets sent is that box's text.
        List<string> ByteDataList = this.Create_Data_List();
        if (ByteDataList.Count == 0) return;
        byte[] data = this.parseText();
        if (data == null) return;
        // The buttons stay disabled during the send; both the success path and the catch re-enable
        // them.
        this.プログラム転送ToolStripMenuItem.Enabled = false;
        this.プログラム実行ToolStripMenuItem.Enabled = false;
        this.SendBtn.Enabled = false;
        this.Playbtn.Enabled = false;
        System.Threading.Thread.Sleep(100);
        // Centers the panel: Floor(x / 2 + 0.5) rounds half up, so a Width of 801 and a panel
        // width of 300 give 250.5 + 0.5, which is 251. The panel1 offset is then subtracted.
        this.SendPanel.Left = (int) Math.Floor((double) (Width - SendPanel.Width) / 2.0 + 0.5) - this.panel1.Left;
        this.SendPanel.Top = (int) Math.Floor((double) (Height - SendPanel.Height) / 2.0 + 0.5) - this.panel1.Top;
        this.SendPanel.Visible = true;
        this.progressBar1.Visible = true;
        // Update repaints now, because the send loop below blocks the UI thread and the panel
        // would not appear otherwise.
        Update();


        // The bar's Maximum comes from textBox2's line count rather than data.Length; PerformStep
        // stops at Maximum, so surplus steps leave the bar full.
        int num = textBox2.Lines.Length - 3;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = num;
                this.progressBar1.Value = 0;
        this.progressBar1.Step = 1;
        byte[] data2 = new byte[1];
        // Bytes go out one per Transfer call, each after a 70 ms pause, so a 100-byte program
        // takes at least 7 s. progressBar1.Update repaints the bar because the blocked thread
        // handles no paint messages.
        for (int i = 0; i < data.Length; i++) {
          this.progressBar1.PerformStep();
          this.progressBar1.Update();
          System.Threading.Thread.Sleep(70);
          data2[0] = data[i];
          device.Transfer(data2);
        }
       
        this.SendPanel.Visible = false;
        this.progressBar1.Visible = false;
        this.プログラム転送ToolStripMenuItem.Enabled = true;
        this.プログラム実行ToolStripMenuItem.Enabled = true;
        this.SendBtn.Enabled = true;
        this.Playbtn.Enabled = true;
      }
      catch
      {
        this.SendPanel.Visible = false;
        this.progressBar1.Visible = false;
        this.プログラム転送ToolStripMenuItem.Enabled = true;
        this.プログラム実行ToolStripMenuItem.Enabled = true;
        this.SendBtn.Enabled = true;
        this.Playbtn.Enabled = true;
        MessageBox.Show("プログラムの転送に失敗しました。", "エラー", MessageBoxButtons.OK);
      }
    }


    byte[] parseText()
    {
      byte[] data;
      try
      {
        // RemoveEmptyEntries drops blank lines, so data.Length equals the number of value lines
        // and every slot is filled.
        string[] lines = textBox2.Text.Split(new string[] { System.Environment.NewLine }, 
                                             StringSplitOptions.RemoveEmptyEntries); 
        data = new byte[lines.Length];
        for (int i = 0; i < lines.Length; i++)
        {
          if (lines[i] != "")
          {
            int num1;
            // Lines starting with "0x" are parsed as hex, since Convert.ToInt32 with base 16
            // accepts that prefix; all other lines are parsed as decimal. "0xF0" and "240" both
            // give 240.
            if (lines[i].StartsWith("0x"))
               num1 = Convert.ToInt32(lines[i], 16);
            else
               num1 = Convert.ToInt32(lines[i], 10);
            // Convert.ToByte throws for values outside 0–255, and bad text also throws; the catch
            // turns any such line into a null result, which stops the transfer.
            data[i] = Convert.ToByte(num1);
          }
        }
      }
      catch
      {
        return null;
      }
      return data;
    }

    private List<string> Create_Data_List()
    {
      List<string> stringList = new List<string>();
      try
      {
        // Jikko_Address_List is rebuilt here, with one "byte address,command No" entry for each
        // jump target written; textBox4 shows it afterwards.
        Jikko_Address_List.Clear();
        // Validation runs first. On any error the message box is shown and an empty list is
        // returned, which callers treat as a stop.
        string sErrorCode = this.Get_Error_St();
        if (sErrorCode != "0")
        {
          MessageBox.Show(sErrorCode, "エラー", MessageBoxButtons.OK);
          return stringList;
        }
        // Commands are written routine by routine and slot by slot, the same order
        // Get_Byte_Adrress uses to count addresses, so each jump address points at the first value
        // of its target command.
        for (int rNo = 0; rNo < 5; ++rNo)
        {
          for (int index = 0; index < Max_Command_No; ++index)
          {
            if (!string.IsNullOrEmpty(this.Com_Info[rNo, index].Command_Name))
            {
              string str1 = this.Get_ComSendNo(this.Com_Info[rNo, index].Command_Name, this.Com_Info[rNo, index].Para);
              if (str1 != "-1")
              {
                // The end code 231 is kept only in routine 0; ends in routines 1 to 4 are written
                // as 196.
                if (str1 == "231" && rNo != 0)
                  stringList.Add("196");
                else
                  stringList.Add(str1);
              }
              string[] strArray = this.Com_Info[rNo, index].Para.Split(',');
              // "-1" marks full_time with first parameter "0", which is written as code 130
              // followed by the four parameters after the first.
              if (str1 == "-1")
              {
                stringList.Add("130");
                for (int index1 = 1; index1 < 5; ++index1)
                  stringList.Add(strArray[index1]);
              }
              // Codes 131 and 132 carry three parameters, and the listed single-value codes carry
              // only the second parameter. A routine (195) carries the byte address of slot 0 of
              // the called routine, so a second Para value of 2 gives the address of routine 2's
              // first slot.
              if (str1 == "131" || str1 == "132")
              {
                for (int index1 = 1; index1 < 4; ++index1)
                  stringList.Add(strArray[index1]);
              }
              else if (str1 == "135" || str1 == "137" || (str1 == "140" || str1 == "141") || (str1 == "142" || str1 == "153" || (str1 == "160" || str1 == "161")) || str1 == "190")
                stringList.Add(strArray[1]);
              else if (str1 == "195")
                stringList.Add(this.Get_Byte_Adrress(int.Parse(strArray[1]), 0).ToString());
              // Each command except end is followed by the byte address of its Next_No target, or
              // 0 when it is unlinked; an if then adds the address of its Next_No2 target the same
              // way.
              if (this.Com_Info[rNo, index].Command_Name != "end")
              {
                if (!string.IsNullOrEmpty(this.Com_Info[rNo, index].Next_No))
                {
                  int num = this.Get_Byte_Adrress(rNo, int.Parse(this.Com_Info[rNo, index].Next_No));
                  stringList.Add(num.ToString());
                  this.Jikko_Address_List.Add(num.ToString() + "," + this.Com_Info[rNo, index].Next_No);
                }
                else
                  stringList.Add("0");
              }
              if (this.Com_Info[rNo, index].Command_Name == "if")
              {
                if (!string.IsNullOrEmpty(this.Com_Info[rNo, index].Next_No2))
                {
                  int num = this.Get_Byte_Adrress(rNo, int.Parse(this.Com_Info[rNo, index].Next_No2));
                  stringList.Add(num.ToString());
                  this.Jikko_Address_List.Add(num.ToString() + "," + this.Com_Info[rNo, index].Next_No2);
                }
                else
                  stringList.Add("0");
              }
            }
          }
        }
        // 240 and 250 frame the program. The saved SEND section leaves out these two frame values.
        stringList.Insert(0, "240");
        stringList.Add("250");
        if (stringList.Count != 0)
        {
          // textBox2 gets one value per line, and parseText later reads this text back for the
          // transfer.
          this.textBox2.Clear();
          foreach (string str2 in stringList)
          {
            TextBox textBox2 = this.textBox2;
            textBox2.Text = textBox2.Text + str2 + Environment.NewLine;
          }
        }
        if (this.Jikko_Address_List.Count != 0)
        {
          this.textBox4.Clear();
          foreach (string str2 in this.Jikko_Address_List)
          {
            TextBox textBox4 = this.textBox4;
            textBox4.Text = textBox4.Text + str2 + Environment.NewLine;
          }
        }
        return stringList;
      }
      catch
      {
        stringList.Clear();
        return stringList;
      }
    }

    //現在のコマンドカウント開始行の位置を獲得
    private int Get_Byte_Adrress(int Rou, int No)
    {
      // Sums Get_Command_Byte over every filled slot before (Rou, No), routine first and then
      // slot. If the only earlier filled slots take 2 and 5 bytes, the result is 7. Empty slots
      // add nothing, and a position past the table returns the total of all commands.
      int num = 0;
      for (int rNo = 0; rNo < 5; ++rNo)
      {
        for (int index = 0; index < Max_Command_No; ++index)
        {
          if (rNo == Rou && index == No)
            return num;
          if (!string.IsNullOrEmpty(this.Com_Info[rNo, index].Command_Name))
            num += this.Get_Command_Byte(this.Com_Info[rNo, index].Command_Name, this.Com_Info[rNo, index].Para);
        }
      }
      return num;
    }

    //エラーチェック
    private string Get_Error_St()
    {
      // Routine 0 is checked first. Program_Check appends each routine it sees called, and the
      // loop re-reads Count, so those routines are checked too, each once.
      this.SubRoutineList.Clear();
      this.SubRoutineList.Add("0");
      string str1 = "";
      for (int index = 0; index < this.SubRoutineList.Count; ++index)
      {
        str1 = this.Program_Check(int.Parse(this.SubRoutineList[index]));
        // The first failing routine decides the message; when every routine passes, the last
        // result, "0", is returned.
        if (str1 == "-1")
          return "プログラムがきちんと結ばれておりません。プログラムを確認して下さい。";
        if (str1 == "-2")
          return "プログラム開始命令がありません。プログラムを確認して下さい。";
        if (str1 == "-3")
          return "繰り返し命令の位置関係が間違っております。プログラムを確認して下さい。";
        if (str1 == "-4")
          return "変数x,yを使った条件分岐命令は事前に変数に代入する命令が必要です。プログラムを確認して下さい。";
      }
      return str1;
    }

    //コマンドNoを取得
    private string Get_ComSendNo(string ComName, string para)
    {
      // The first parameter picks the variant code. For example, 3color_conti with "5" gives
      // "148", sound with "4" gives "159", and full_randam with "2" gives "136", the same as
      // full_conti with a non-zero value.
      string[] strArray = para.Split(',');
      string str = strArray[0];
      if (ComName == "start")
        return "230";
      if (ComName == "end")
        return "231";
      // full_time with "0" returns "-1", which Create_Data_List expands into code 130 with four
      // parameters.
      if (ComName == "full_time") {
        if (str == "0")
          return "-1";
        return str == "1" ? "131" : "132";
      }
      if (ComName == "full_conti")
        return str == "0" ? "135" : "136";
      if (ComName == "full_randam") {
        return str == "0" ? "137" : (str == "1" ? "138" : "136");
      }
      if (ComName == "3color_time") {
        return str == "0" ? "140" : (str == "1" ? "141" : "142");
      }
      if (ComName == "3color_conti") {
        if (str == "0")
          return "143";
        if (str == "1")
          return "144";
        if (str == "2")
          return "145";
        return str == "3" ? "146" : (str == "4" ? "147" : "148");
      }
      if (ComName == "sound") {
        if (str == "0")
          return "150";
        if (str == "1")
          return "151";
        if (str == "2")
          return "152";
        return str == "3" ? "153" : "159";
      }
      if (ComName == "timer") {
        return str == "0" ? "160" : "161";
      }
      if (ComName == "wait")
        return "170";
      if (ComName == "if") {
        return str == "0" ? "180" : "181";
      }
      if (ComName == "loop") {
        return str == "0" ? "190" : "191";
      }
      // Unknown names return an empty string.
      return ComName == "routine" ? "195" : "";
    }

    private void プログラム実行ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        if (!device.IsPresent())
        {
          MessageBox.Show($"{ModelName}が接続されておりません。", "エラー", MessageBoxButtons.OK);
          return;
        }
        // A failed get_old adds a note that the device may be a different model or an older
        // product.
        if (!device.get_old())
        {
          MessageBox.Show($"{ModelName}が接続されておりません。" + Environment.NewLine + "（機種が異なるか旧製品の可能性があります）", "エラー", MessageBoxButtons.OK);
          return;
        }
        this.プログラム転送ToolStripMenuItem.Enabled = false;
        this.プログラム実行ToolStripMenuItem.Enabled = false;
        this.SendBtn.Enabled = false;
        this.Playbtn.Enabled = false;
          this.Playpanel.Left = (int) Math.Floor((this.Width - Playpanel.Width) / 2.0 + 0.5) - this.panel1.Left;
          this.Playpanel.Top = (int) Math.Floor((this.Height - Playpanel.Height) / 2.0 + 0.5) - this.panel1.Top;
          this.Playpanel.Visible = true;
          // Jikko_Flag and Jikko_MainRoutine_Flag are set and Jikko_Routine is reset to "0" before
          // Execute; PlayCloseBtn_Click clears both flags.
          this.Jikko_Flag = true;
          this.Jikko_MainRoutine_Flag = true;
          this.Jikko_Routine = "0";
          device.Execute();
      }
      catch
      {
        // On failure the close handler hides the panel, clears the flags and re-enables the
        // buttons before the message appears.
        this.PlayCloseBtn_Click(sender, e);
        MessageBox.Show("プログラムの実行に失敗しました。", "エラー", MessageBoxButtons.OK);
      }
    }

    //実行中パネルを閉じる
    private void PlayCloseBtn_Click(object sender, EventArgs e)
    {
      this.Playpanel.Visible = false;
      this.Jikko_Flag = false;
      this.Jikko_MainRoutine_Flag = false;
      this.プログラム転送ToolStripMenuItem.Enabled = true;
      this.プログラム実行ToolStripMenuItem.Enabled = true;
      this.SendBtn.Enabled = true;
      this.Playbtn.Enabled = true;
    }

    private void Fro_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Builds Save_List from the current program so it can be compared line by line with the
      // savefile.sf21 copy written at each save; for a valid program this also rewrites textBox2
      // and textBox4. Closing goes ahead without asking when no command is placed, when the copy
      // matches, or when MyConst.Change_Step is set; otherwise answering No cancels the close.
      this.Create_Save_List();
      if (this.Get_Com_Count() <= 0 || this.Check_SaveFile(this.Save_List) || MyConst.Change_Step)
        return;
      System.Windows.Forms.DialogResult result = MessageBox.Show("画面を閉じるとプログラムは消去されます。よろしいですか？", "確認", MessageBoxButtons.YesNo);
      if (System.Windows.Forms.DialogResult.No == result)
      {
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Counts the filled slots across all five routines; 0 means an empty program.
    /// </summary>
    private int Get_Com_Count()
    {
      int num = 0;
      for (int index1 = 0; index1 < 5; ++index1)
      {
        for (int index2 = 0; index2 < Max_Command_No; ++index2)
        {
          if (!string.IsNullOrEmpty(this.Com_Info[index1, index2].Command_Name))
            ++num;
        }
      }
      return num;
    }

    private void プログラム全削除ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      System.Windows.Forms.DialogResult result = MessageBox.Show("プログラムを全て消去します。よろしいですか？", "情報", MessageBoxButtons.YesNo);
      if (System.Windows.Forms.DialogResult.Yes != result) return;
      Delete_Program();
    }
    //全部消去処理
    private void Delete_Program()
    {
      // Clears every slot of all five routines.
      for (int index1 = 0; index1 < 5; ++index1)
      {
        for (int index2 = 0; index2 < Max_Command_No; ++index2)
        {
          this.Com_Info[index1, index2].Command_Name = null;
          this.Com_Info[index1, index2].No = 0;
          this.Com_Info[index1, index2].x = 0;
          this.Com_Info[index1, index2].y = 0;
          this.Com_Info[index1, index2].Next_No = null;
          this.Com_Info[index1, index2].Next_No2 = null;
          this.Com_Info[index1, index2].Before_No = null;
          this.Com_Info[index1, index2].Para = null;
        }
      }
      this.Drop_Image_Dispose();
      // Parameter and combo controls are disposed only while a component is selected
      // (Delete_Compornent_No not -1), and the selection is reset afterwards.
      if (this.Delete_Compornent_No != -1)
      {
        this.Dispose_Parameter();
        this.Dispose_Combo();
      }
      this.Copy_List.Clear();
      this.Undo_List.Clear();
      this.Repair_List.Clear();
      this.Delete_Compornent_No = -1;
      this.Click_No.Clear();
      this.Re_Paint();
      this.Routine_Combo.SelectedIndex = 0;
      this.Access_Routine = 0;
      this.Access_Image_No = -1;
      this.Text = this.Form_Title;
      // Clearing Total_FileName makes the overwrite save fall back to the save-as dialog until a
      // file is saved or opened.
      this.Total_FileName = "";
    }

    private void 上書き保存ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // With a known file name the program is overwritten in place; otherwise the save-as menu
      // item is clicked so the dialog path runs.
      if (this.Total_FileName != "")
      {
        try
        {
          this.Create_Save_List();
          this.Save_File_update(this.Save_List);
        }
        catch
        {
          MessageBox.Show("ファイルの保存に失敗しました。", "エラー", MessageBoxButtons.OK);
        }
      }
      else
        this.名前を付けて保存ToolStripMenuItem.PerformClick();
    }

    private void ファイルへ保存toolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        this.Create_Save_List();
        this.Save_File(this.Save_List);
      }
      catch (Exception)
      {
        MessageBox.Show("ファイルの保存に失敗しました。", "エラー", MessageBoxButtons.OK);
      }
    }

    private void Save_File_update(List<string> DataList)
    {
      try
      {
        string[] FileData = DataList.ToArray();
        File_Read_Write.File file = new File_Read_Write.File();
        file.File_Save(FileData, this.Total_FileName);
        // A second copy goes to savefile.sf21 in the base folder; FormClosing compares against it
        // to decide whether to warn.
        file.File_Save(FileData, MyFunction.Base_Folder_Name() + "savefile.sf21");
        this.Text = this.Form_Title + this.Total_FileName;
        // "20=0" as the last Undo_List entry marks the program as saved, and the load handlers
        // skip their unsaved warning when it is last.
        this.Undo_List.Add("20=0");
        this.UndoList_Adjust();
      }
      catch (Exception)
      {
        MessageBox.Show("ファイルの書き込みに失敗しました。", "エラー");
      }
    }

    //共有リスト（エラーがあれば空、ファイルはNGになる）：1行に1コマンド「ルーチン-No-名前-x-y-Before-Next-Next2-Para」
    private List<string> Create_Share_List()
    {
      List<string> stringList = new List<string>();
      // Returns an empty list when validation fails, which Create_Save_List records as "NG".
      // Example: in routine 0, command 3 is an if at (120, 40), after 2, going to 4 or 7, with
      // Para "0,1"; it becomes "0-3-if-120-40-2-4-7-0,1".
      if (this.Get_Error_St() != "0")
        return stringList;
      for (int rNo = 0; rNo < 5; ++rNo)
      {
        for (int index = 0; index < Max_Command_No; ++index)
        {
          if (!string.IsNullOrEmpty(this.Com_Info[rNo, index].Command_Name))
            stringList.Add(rNo.ToString() + "-" + this.Com_Info[rNo, index].No.ToString() +
                           "-" + this.Com_Info[rNo, index].Command_Name +
                           "-" + this.Com_Info[rNo, index].x.ToString() +
                           "-" + this.Com_Info[rNo, index].y.ToString() +
                           "-" + this.Com_Info[rNo, index].Before_No +
                           "-" + this.Com_Info[rNo, index].Next_No +
                           "-" + this.Com_Info[rNo, index].Next_No2 +
                           "-" + this.Com_Info[rNo, index].Para);
        }
      }
      return stringList;
    }

    private void Create_Save_List()
    {
      // File layout: "OK" plus share lines, or just "NG"; report lines as key=value; "ROUTINE",
      // "SUB" and four sub titles; one line per slot for all five routines; and, when OK, "SEND"
      // followed by the byte stream. Read_File relies on this order.
      this.Save_List.Clear();
      List<string> ByteArray = this.Create_Share_List();
      if (ByteArray.Count == 0)
      {
        this.Save_List.Add("NG");
      }
      else
      {
        this.Save_List.Add("OK");
        foreach (string str in ByteArray)
          this.Save_List.Add(str);
      }
      this.Save_List.Add("reponen=" + MyConst.reponen);
      this.Save_List.Add("repokumi=" + MyConst.repokumi);
      this.Save_List.Add("repoban=" + MyConst.repoban);
      this.Save_List.Add("reponame=" + MyConst.reponame);
      this.Save_List.Add("repotitle=" + MyConst.repotitle);
      this.Save_List.Add("repokoso=" + MyConst.repokoso);
      this.Save_List.Add("reposiyou=" + MyConst.reposiyou);
      this.Save_List.Add("repokuhu=" + MyConst.repokuhu);
      this.Save_List.Add("repokanso=" + MyConst.repokanso);
      this.Save_List.Add("ROUTINE");
      this.Save_List.Add("SUB");
      for (int index = 0; index < 4; ++index)
        this.Save_List.Add(MyConst.SubTitle[index]);
      for (int index1 = 0; index1 < 5; ++index1)
      {
        for (int index2 = 0; index2 < Max_Command_No; ++index2)
        {
          // Empty slots get a placeholder that splits into eight fields (No 0, empty name, x 0, y
          // 0, empty links and Para), which keeps the slot lines at fixed offsets.
          if (string.IsNullOrEmpty(this.Com_Info[index1, index2].Command_Name))
            this.Save_List.Add("0--0-0----");
          else
            this.Save_List.Add(this.Com_Info[index1, index2].No.ToString() +
                               "-" + this.Com_Info[index1, index2].Command_Name +
                               "-" + this.Com_Info[index1, index2].x.ToString() +
                               "-" + this.Com_Info[index1, index2].y.ToString() +
                               "-" + this.Com_Info[index1, index2].Before_No +
                               "-" + this.Com_Info[index1, index2].Next_No +
                               "-" + this.Com_Info[index1, index2].Next_No2 +
                               "-" + this.Com_Info[index1, index2].Para);
        }
      }
      // The SEND section is written only for a valid program, and building it rewrites textBox2
      // and textBox4.
      if (!(this.Save_List[0] == "OK"))
        return;
      this.Save_List.Add("SEND");
      List<string> DataList = this.Create_Data_List();
      // Only the first and last values, the 240 and 250 frame, are left out.
      for (int index = 1; index < DataList.Count - 1; ++index)
        this.Save_List.Add(DataList[index]);
    }

    private void Save_File(List<string> DataList)
    {
      try
      {
        this.saveFileDialog1.Filter = "SF-21ファイル(*.sf21)|*.sf21";
        this.saveFileDialog1.FileName = "";
        if (this.saveFileDialog1.ShowDialog((IWin32Window) this) != DialogResult.OK)
          return;
        // "(フロー)" is inserted before ".sf21" unless the name already contains it, so "prog.sf21"
        // becomes "prog(フロー).sf21". Replace changes every ".sf21" in the path.
        if (this.saveFileDialog1.FileName.IndexOf("(フロー).sf21") == -1)
          this.saveFileDialog1.FileName = this.saveFileDialog1.FileName.Replace(".sf21", "(フロー).sf21");
        string[] FileData = DataList.ToArray();
        File_Read_Write.File file = new File_Read_Write.File();
        file.File_Save(FileData, this.saveFileDialog1.FileName);
        file.File_Save(FileData, MyFunction.Base_Folder_Name() + "savefile.sf21");
        this.Text = this.Form_Title + this.saveFileDialog1.FileName;
        this.Undo_List.Add("20=0");
        this.UndoList_Adjust();
        // Total_FileName is set last, so later overwrite saves go to this file.
        this.Total_FileName = this.saveFileDialog1.FileName;
      }
      catch (Exception)
      {
        MessageBox.Show("ファイルの書き込みに失敗しました。", "エラー");
      }
    }

    private bool Check_SaveFile(List<string> savelist)
    {
      if (!System.IO.File.Exists(MyFunction.Base_Folder_Name() + "savefile.sf21"))
        return false;
      string path = MyFunction.Base_Folder_Name() + "savefile.sf21";
      // Returns true only when savefile.sf21 exists, has the same number of lines, and each line
      // matches; the file is read with Encoding.Default.
      string[] strArray = System.IO.File.ReadAllLines(path, Encoding.Default);
      if (strArray.Length != savelist.Count)
        return false;
      for (int index = 0; index < strArray.Length; ++index)
      {
        if (strArray[index] != savelist[index])
          return false;
      }
      return true;
    }

    private void デモ１ToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      try
      {
        // The unsaved warning appears only when commands exist and the last Undo_List entry is not
        // the "20=0" saved marker; an empty Undo_List counts as saved.
        if (this.Get_Com_Count() > 0 && this.Undo_List.Count > 0 && this.Undo_List[this.Undo_List.Count - 1] != "20=0") 
        {
          System.Windows.Forms.DialogResult result = MessageBox.Show("プログラムが保存されておりません。よろしいですか？", "確認", MessageBoxButtons.YesNo);
          if (System.Windows.Forms.DialogResult.No == result) return;
        }
        string FileName;
        string name = ((ToolStripMenuItem) sender).Name;
        // Each demo item maps to its file by the control's Name; any other sender loads the
        // default file.
        if (name == "デモ１ToolStripMenuItem")
          FileName = System.Windows.Forms.Application.StartupPath + "\\Data\\Demo\\fro\\demo1(フロー).sf21";
        else if (name == "デモ2ToolStripMenuItem")
          FileName = System.Windows.Forms.Application.StartupPath + "\\Data\\Demo\\fro\\demo2(フロー).sf21";
        else if (name == "デモ3ToolStripMenuItem")
          FileName = System.Windows.Forms.Application.StartupPath + "\\Data\\Demo\\fro\\demo3(フロー).sf21";
        else
          FileName = System.Windows.Forms.Application.StartupPath + "\\Data\\Demo\\fro\\default(フロー).sf21";
        // Read_File clears Total_FileName through Delete_Program, and this handler leaves it
        // empty, so a later overwrite save opens the save-as dialog instead of writing to the demo
        // file.
        this.Read_File(FileName);
        this.Text = this.Form_Title + FileName;
        this.Undo_List.Clear();
        this.Repair_List.Clear();
      }
      catch (Exception)
      {
        MessageBox.Show("ファイルの読み込みに失敗しました。", "エラー");
      }
    }

    private void 保存ファイルの読み込みToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.Get_Com_Count() > 0 && this.Undo_List.Count > 0 && this.Undo_List[this.Undo_List.Count - 1] != "20=0")
        {
          System.Windows.Forms.DialogResult result = MessageBox.Show("プログラムが保存されておりません。よろしいですか？", "確認", MessageBoxButtons.YesNo);
          if (System.Windows.Forms.DialogResult.No == result) return;
        }
        this.openFileDialog1.FileName = "";
        this.openFileDialog1.Filter = "SF-21ファイル(*.sf21)|*.sf21";

        if (this.openFileDialog1.ShowDialog(this) != DialogResult.OK) return;
        // The extension check is an exact, case-sensitive string compare, so ".SF21" is rejected.
        if (Path.GetExtension(this.openFileDialog1.FileName) != ".sf21")
        {
          MessageBox.Show("指定したファイルを開くことが出来ません。ファイル名を確認して下さい。", "エラー", MessageBoxButtons.OK);
          return;
        }
        this.Read_File(this.openFileDialog1.FileName);
        this.Text = this.Form_Title + this.openFileDialog1.FileName;
        this.Undo_List.Clear();
        this.Repair_List.Clear();
        // Total_FileName is set after Read_File, because Read_File's Delete_Program clears it.
        this.Total_FileName = this.openFileDialog1.FileName;

      }
      catch
      {
        MessageBox.Show("ファイルの読み込みに失敗しました。", "エラー", MessageBoxButtons.OK);
      }
    }

    private void Read_File(string FileName)
    {
      // Starts from an empty program, so slots absent from the file stay cleared.
      this.Delete_Program();
      string[] strArray = System.IO.File.ReadAllLines(FileName, Encoding.Default);
      for (int index1 = 0; index1 < strArray.Length; ++index1)
      {
        // A report value is taken from any line that contains its key anywhere and is cut at '='
        // with MyFunction.CutData; a later matching line overwrites an earlier one.
        if (strArray[index1].IndexOf("reponen") != -1)
          MyConst.reponen = MyFunction.CutData(strArray[index1], 2, '=');
        if (strArray[index1].IndexOf("repokumi") != -1)
          MyConst.repokumi = MyFunction.CutData(strArray[index1], 2, '=');
        if (strArray[index1].IndexOf("repoban") != -1)
          MyConst.repoban = MyFunction.CutData(strArray[index1], 2, '=');
        if (strArray[index1].IndexOf("reponame") != -1)
          MyConst.reponame = MyFunction.CutData(strArray[index1], 2, '=');
        if (strArray[index1].IndexOf("repotitle") != -1)
          MyConst.repotitle = MyFunction.CutData(strArray[index1], 2, '=');
        if (strArray[index1].IndexOf("repokoso") != -1)
          MyConst.repokoso = MyFunction.CutData(strArray[index1], 2, '=');
        if (strArray[index1].IndexOf("reposiyou") != -1)
          MyConst.reposiyou = MyFunction.CutData(strArray[index1], 2, '=');
        if (strArray[index1].IndexOf("repokuhu") != -1)
          MyConst.repokuhu = MyFunction.CutData(strArray[index1], 2, '=');
        if (strArray[index1].IndexOf("repokanso") != -1)
          MyConst.repokanso = MyFunction.CutData(strArray[index1], 2, '=');
        // After "ROUTINE", the next line is "SUB" and the four sub titles follow. Slot (r, c) sits
        // at the ROUTINE index + 6 + r * Max_Command_No + c, so routine 1, slot 0 is at the
        // ROUTINE index + 6 + Max_Command_No. After loading, the method returns without reaching
        // the OK-file path.
        if (strArray[index1] == "ROUTINE")
        {
          for (int index2 = 0; index2 < 4; ++index2)
            MyConst.SubTitle[index2] = strArray[index1 + 2 + index2];
          for (int index2 = 0; index2 < 5; ++index2)
          {
            for (int index3 = 0; index3 < Max_Command_No; ++index3)
            {
              int index4 = index1 + 5 + index2 * Max_Command_No + index3 + 1;
              string[] strArray1 = strArray[index4].Split('-');
              this.Com_Info[index2, index3].No = int.Parse(strArray1[0]);
              this.Com_Info[index2, index3].Command_Name = strArray1[1];
              this.Com_Info[index2, index3].x = int.Parse(strArray1[2]);
              this.Com_Info[index2, index3].y = int.Parse(strArray1[3]);
              this.Com_Info[index2, index3].Before_No = strArray1[4];
              this.Com_Info[index2, index3].Next_No = strArray1[5];
              this.Com_Info[index2, index3].Next_No2 = strArray1[6];
              this.Com_Info[index2, index3].Para = strArray1[7];
            }
          }
          this.panel1.AutoScrollPosition = new Point(0, 0);
          this.Drop_Image_Create();
          this.Re_Paint();
          this.Click_No.Clear();
          return;
        }
      }
      // A file without a "ROUTINE" line is read as a bare share list if its first line is "OK";
      // otherwise the syntax error message is shown.
      if (strArray[0] == "OK")
        this.Read_OKFile(strArray);
      else
        MessageBox.Show("このファイルは構文が間違っている為開けません。ファイルを作成したステップで開いて下さい。", "エラー");
    }

    //共有リストだけのファイルを読む（1行目から最初のレポート行の前まで）
    private void Read_OKFile(string[] strArray)
    {
      // Reads share lines from the second line up to the first line containing "=" (the first
      // report line) or the end of the file. Each line's second field serves as both slot index
      // and No. Para is the ninth field and may hold commas, because fields are split on '-'.
      for (int index1 = 1; index1 < strArray.Length && strArray[index1].IndexOf("=") == -1; ++index1)
      {
        string[] strArray1 = strArray[index1].Split('-');
        int rNo = int.Parse(strArray1[0]);
        int index2 = int.Parse(strArray1[1]);
        this.Com_Info[rNo, index2].No = index2;
        this.Com_Info[rNo, index2].Command_Name = strArray1[2];
        this.Com_Info[rNo, index2].x = int.Parse(strArray1[3]);
        this.Com_Info[rNo, index2].y = int.Parse(strArray1[4]);
        this.Com_Info[rNo, index2].Before_No = strArray1[5];
        this.Com_Info[rNo, index2].Next_No = strArray1[6];
        this.Com_Info[rNo, index2].Next_No2 = strArray1[7];
        this.Com_Info[rNo, index2].Para = strArray1[8];
      }
      this.panel1.AutoScrollPosition = new Point(0, 0);
      this.Drop_Image_Create();
      this.Re_Paint();
      this.Click_No.Clear();
    }
  }
}
