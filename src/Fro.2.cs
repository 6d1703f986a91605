/*
 * Runs a flowchart editor where each routine's command blocks live in Com_Info[Access_Routine,
 * slot] and appear on DropPanel as PictureBoxes in Drop_Image, joined by arrows drawn from Next_No
 * and Next_No2. A palette drag stores its code in Drag_No. Dropping on empty panel fills a free
 * slot, then Drop_Image_Create builds the box and Zukei_Output paints its icon and text; dropping
 * on an existing box replaces that block's command. Pressing a box either moves the selected boxes
 * or drags a link that rewrites Next_No/Next_No2 and the target's Before_No. Clicking opens a kind
 * combo plus parameter controls on Command_Panel, and OK packs them back into Para. Most edits
 * first push a text snapshot into Undo_List, which is capped at 100 entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using Newtone.ImageKit;
using Newtone.ImageKit.Win;

namespace SF21
{
	public partial class Fro : Form
	{
		#region 各コンポーネント追加メソッド(Create)
		//コンボボックス追加
		private void Create_Combo(int No)
		{
			// Builds the kind selector for block No, listing the variants of its command name.
			// Names with no branch, such as "start" and "end", get no items, but Drop_Image_Click
			// does not call this for those two.
			Command_Kind_Combo = new ComboBox();
			Command_Kind_Combo.Size = new Size(150, 20);
			Command_Kind_Combo.Location = new Point(3, 389);
			Command_Kind_Combo.Name = "Command_Kind_Combo";
			Command_Kind_Combo.DropDownStyle = ComboBoxStyle.DropDownList;

			if (Com_Info[Access_Routine, No].Command_Name == "full_time")
			{
				Command_Kind_Combo.Items.Add("フルカラーLED点灯");
				Command_Kind_Combo.Items.Add("フェードイン");
				Command_Kind_Combo.Items.Add("フェードアウト");
			}
			else if (Com_Info[Access_Routine, No].Command_Name == "full_conti")
			{
				Command_Kind_Combo.Items.Add("フルカラーLED点灯(連続)");
				Command_Kind_Combo.Items.Add("フルカラーLED消灯");
			}
			else if (Com_Info[Access_Routine, No].Command_Name == "full_randam")
			{
				Command_Kind_Combo.Items.Add("フルカラーランダム点灯");
				Command_Kind_Combo.Items.Add("フルカラーランダム点灯(連続)");
				Command_Kind_Combo.Items.Add("フルカラーLED消灯");
			}
			else if (Com_Info[Access_Routine, No].Command_Name == "3color_time")
			{
				Command_Kind_Combo.Items.Add("信号機　青点灯");
				Command_Kind_Combo.Items.Add("信号機　黄点灯");
				Command_Kind_Combo.Items.Add("信号機　赤点灯");
			}
			else if (Com_Info[Access_Routine, No].Command_Name == "3color_conti")
			{
				Command_Kind_Combo.Items.Add("信号機　青点灯(連続)");
				Command_Kind_Combo.Items.Add("信号機　青消灯");
				Command_Kind_Combo.Items.Add("信号機　黄点灯(連続)");
				Command_Kind_Combo.Items.Add("信号機　黄消灯");
				Command_Kind_Combo.Items.Add("信号機　赤点灯(連続)");
				Command_Kind_Combo.Items.Add("信号機　赤消灯");
			}
			else if (Com_Info[Access_Routine, No].Command_Name == "sound")
			{
				Command_Kind_Combo.Items.Add("確認音１を鳴らす");
				Command_Kind_Combo.Items.Add("確認音２を鳴らす");
				Command_Kind_Combo.Items.Add("確認音３を鳴らす");
				Command_Kind_Combo.Items.Add("音プログラム再生");
			}
			else if (Com_Info[Access_Routine, No].Command_Name == "timer")
			{
				Command_Kind_Combo.Items.Add("動作停止(時間)");
				Command_Kind_Combo.Items.Add("動作停止(時間orSWセンサ)");
			}
			else if (Com_Info[Access_Routine, No].Command_Name == "wait")
			{
				Command_Kind_Combo.Items.Add("SWが押されるまで停止");
			}
			else if (Com_Info[Access_Routine, No].Command_Name == "if")
			{
				Command_Kind_Combo.Items.Add("SWがONなら");
				Command_Kind_Combo.Items.Add("SWがOFFなら");
			}
			else if (Com_Info[Access_Routine, No].Command_Name == "loop")
			{
				Command_Kind_Combo.Items.Add("繰り返し開始");
				Command_Kind_Combo.Items.Add("繰り返し終了");
			}
			else if (Com_Info[Access_Routine, No].Command_Name == "routine")
			{
				Command_Kind_Combo.Items.Add("サブルーチン");
			}

			// The first comma field of Para, which OK_Button_Click writes as the selected kind
			// index, picks the entry and must be within this command's item count. The handler is
			// attached after this so the first selection does not rebuild the parameter controls.
			Command_Kind_Combo.SelectedIndex = int.Parse(MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ','));
			Command_Kind_Combo.SelectedIndexChanged += new EventHandler(this.Command_Kind_Combo_Changed);
			Command_Panel.Controls.Add(Command_Kind_Combo);

			OK_Button = new Button();
			OK_Button.Size = new Size(141, 23);
			OK_Button.Location = new Point(9, 649);
			OK_Button.Text = "OK";
			OK_Button.Name = "OK_Button";
			OK_Button.BackColor = SystemColors.Control;
			// Makes the Enter key act as OK while this editor is open.
			this.AcceptButton = OK_Button;
			OK_Button.Click += new EventHandler(this.OK_Button_Click);
			Command_Panel.Controls.Add(OK_Button);
		}

		//DropPanelにコマンド表示(Zukei_Output)(呼出元＝Change_Pattern_Count)
		private void Zukei_Output(int cNo)
		{
			// The new bitmap is put in place before the old image is disposed, so the PictureBox
			// never holds a disposed image.
			Bitmap yImg = new Bitmap(graphic_width, graphic_height);
			Image oldImg = Drop_Image[cNo].Image;
			Drop_Image[cNo].Image = yImg;
			if (oldImg != null) { oldImg.Dispose(); }
			Graphics gg = Graphics.FromImage(Drop_Image[cNo].Image);
			// The icon file is chosen by command name in Change_Image and must exist, or
			// Image.FromFile throws.
			Image img_color = Image.FromFile(this.Change_Image(Access_Routine, cNo));
			gg.DrawImage(img_color, 0, 0, img_color.Width, img_color.Height);

			img_color.Dispose();

			//コマンドの詳細を書き込む
			if ((Com_Info[Access_Routine, cNo].Command_Name != "start") && (Com_Info[Access_Routine, cNo].Command_Name != "end"))
			{
				StringFormat strFormat = new StringFormat();
				strFormat.Alignment = StringAlignment.Center;
				strFormat.LineAlignment = StringAlignment.Center;
				string s = this.Com_Detail(Com_Info[Access_Routine, cNo].Command_Name, Com_Info[Access_Routine, cNo].Para);
				if (Com_Info[Access_Routine, cNo].Command_Name == "full_time")
				{
					if (Com_Info[Access_Routine, cNo].Para.IndexOf("0,0,0,0") != -1)
					{
						s = s.Replace("点灯", "消灯");
					}
				}
				if (Com_Info[Access_Routine, cNo].Command_Name == "routine")
				{
					// Adds the title of the called subroutine to routine blocks; the second Para
					// field runs 1..4 on its trackbar, so "0,2,..." picks SubTitle[1].
					s = s + "　　" + MyConst.SubTitle[int.Parse(MyFunction.CutData(Com_Info[Access_Routine, cNo].Para, 2, ',')) - 1];
				}
				Rectangle rectfDest = new Rectangle(0, 0, this.graphic_width, this.graphic_height);
				// Com_Detail separates parts with a double space, which becomes a line break here,
				// so "ﾌﾙｶﾗｰLED  1秒" renders on two lines while the single space in "信号機 青" stays
				// on one.
				s = s.Replace("  ", "\r\n");
				gg.DrawString(s, objFont, Brushes.Black, rectfDest, strFormat);
			}
			gg.Dispose();
		}

		//Com_Detail
		private string Com_Detail(string comname, string para)
		{
			// Turns a command name and its comma-separated Para into the label text. parameter[0]
			// is always the kind index. Time values count in 0.25 s steps: full_time reads its
			// time from parameter[4], after R, G, B in 1..3, so "0,255,255,255,4,0" gives
			// "ﾌﾙｶﾗｰLED  1秒". timer shows parameter[1] as whole seconds, loop shows it as a count,
			// and an unknown name returns "".
			string[] parameter = para.Split(new char[] { ',' });

			if (comname == "full_time")
			{
				if (parameter[0] == "0")
				{
					return "ﾌﾙｶﾗｰLED" + "  " + (int.Parse(parameter[4]) * 0.25).ToString() + "秒";
				}
				else if (parameter[0] == "1")
				{
					return "ﾌﾙｶﾗｰLED" + "  " + "ﾌｪｰﾄﾞｲﾝ";
				}
				else
				{
					return "ﾌﾙｶﾗｰLED" + "  " + "ﾌｪｰﾄﾞｱｳﾄ";
				}
			}
			else if (comname == "full_conti")
			{
				if (parameter[0] == "0")
				{
					return "ﾌﾙｶﾗｰLED" + "  " + "点灯(連続)";
				}
				else
				{
					return "ﾌﾙｶﾗｰLED" + "  " + "消灯";
				}
			}
			else if (comname == "full_randam")
			{
				if (parameter[0] == "0")
				{
					return "ﾌﾙｶﾗｰLED" + "  " + "ﾗﾝﾀﾞﾑ点灯" + "  " + (int.Parse(parameter[1]) * 0.25).ToString() + "秒";
				}
				else if (parameter[0] == "1")
				{
					return "ﾌﾙｶﾗｰLED" + "  " + "ﾗﾝﾀﾞﾑ点灯(連続)";
				}
				else
				{
					return "ﾌﾙｶﾗｰLED" + "  " + "消灯";
				}
			}
			else if (comname == "3color_time")
			{
				if (parameter[0] == "0")
				{
					return "信号機" + " " + "青" + "  " + (int.Parse(parameter[1]) * 0.25).ToString() + "秒";
				}
				else if (parameter[0] == "1")
				{
					return "信号機" + " " + "黄" + "  " + (int.Parse(parameter[1]) * 0.25).ToString() + "秒";
				}
				else
				{
					return "信号機" + " " + "赤" + "  " + (int.Parse(parameter[1]) * 0.25).ToString() + "秒";
				}
			}
			else if (comname == "3color_conti")
			{
				if (parameter[0] == "0")
				{
					return "信号機" + " " + "青連続";
				}
				else if (parameter[0] == "1")
				{
					return "信号機" + " " + "青消灯";
				}
				else if (parameter[0] == "2")
				{
					return "信号機" + " " + "黄連続";
				}
				else if (parameter[0] == "3")
				{
					return "信号機" + " " + "黄消灯";
				}
				else if (parameter[0] == "4")
				{
					return "信号機" + " " + "赤連続";
				}
				else
				{
					return "信号機" + " " + "赤消灯";
				}
			}
			else if (comname == "sound")
			{
				if (parameter[0] == "0")
				{
					return "確認音１";
				}
				else if (parameter[0] == "1")
				{
					return "確認音２";
				}
				else if (parameter[0] == "2")
				{
					return "確認音３";
				}
				else
				{
					return "音プログラム再生";
				}
			}
			else if (comname == "timer")
			{
				if (parameter[0] == "0")
				{
					return "動作停止" + "  " + parameter[1] + "秒";
				}
				else
				{
					return "動作停止" + "  " + parameter[1] + "秒 or SWセンサ";
				}
			}
			else if (comname == "wait")
			{
				return "SWが押されるまで停止";
			}
			else if (comname == "if")
			{
				if (parameter[0] == "0")
				{
					return "SW=ON？";
				}
				else
				{
					return "SW=OFF？";
				}
			}
			else if (comname == "loop")
			{
				if (parameter[0] == "0")
				{
					return "繰り返し" + " " + parameter[1] + "回";
				}
				else
				{
					return "繰返終了位置";
				}
			}
			else if (comname == "routine")
			{
				return "サブルーチン" + " " + parameter[1];
			}
			else
			{
				return "";
			}
		}

		//コマンド別に画像変更
		private string Change_Image(int R_NO, int AC_NO)
		{
			string comname = Com_Info[R_NO, AC_NO].Command_Name;
			// Icons sit under Img/Icon/Fro/ZU/Color in the startup folder; apart from the two loop
			// variants, each command name needs its own "<name>.gif" there.
			string path = System.IO.Path.Combine(Application.StartupPath, "Img", "Icon", "Fro", "ZU", "Color") + System.IO.Path.DirectorySeparatorChar;
			if (comname == "start")
			{
				return path + "start.gif";
			}
			else if (comname == "end")
			{
				return path + "end.gif";
			}
			else if (comname == "loop")
			{
				// A loop of kind 0 is the loop start and any other kind is the loop end, and each
				// has its own icon.
				if (MyFunction.CutData(Com_Info[R_NO, AC_NO].Para, 1, ',') == "0")
				{
					return path + "loop.gif";
				}
				else
				{
					return path + "endloop.gif";
				}
			}
			else
			{
				return path + comname + ".gif";
			}
		}

		//IMAGE番号をループからとってくる
		private int Get_Image_No(int RNo)
		{
			// Returns the first slot from 1 upward whose command name is empty, or -1 when all are
			// used. Slot 0 is never returned because DropPanel_DragDrop keeps it for "start".
			int NO = 0;
			for (int i = 1; i < Max_Command_No; i++)
			{
				if (String.IsNullOrEmpty(Com_Info[RNo, i].Command_Name))
				{
					NO = i;
					return NO;
				}
			}
			return -1;
		}

		//パラメータ追加(Command_Kind_ComboとOK_Buttonの間、OK_Button_Clickが読む)
		private void Create_Parameter(int No)
		{
			// Builds the parameter controls for block No between the kind combo and OK. The number
			// of trackbars comes from Get_Para_Count for the command code and the selected kind.
			string comname = Com_Info[Access_Routine, No].Command_Name;
			string para = Com_Info[Access_Routine, No].Para;
			MyFunction myFunction = new MyFunction();
			int count = myFunction.Get_Para_Count(this.Get_ComNo(comname), Command_Kind_Combo.SelectedIndex);

			// A continuous full-colour LED gets a six-colour combo and a preview panel instead of
			// trackbars. A second Para field outside "0".."5" leaves the combo with no selection,
			// while the panel still gets Get_ColorName of that field.
			if (comname == "full_conti" && Command_Kind_Combo.SelectedIndex == 0)
			{
				ComboBox Color_Combo = new ComboBox();
				Color_Combo.Name = "Color_Combo";
				Color_Combo.DropDownStyle = ComboBoxStyle.DropDownList;
				Color_Combo.Location = new Point(3, 425);
				Color_Combo.Size = new Size(100, 20);
				Color_Combo.Items.AddRange(new object[] { "赤", "緑", "青", "黄", "紫", "水色" });
				Color_Combo.SelectedIndex = Array.IndexOf(new string[] { "0", "1", "2", "3", "4", "5" }, MyFunction.CutData(para, 2, ','));
				Panel Color_Panel = new Panel();
				Color_Panel.Name = "Color_Panel";
				Color_Panel.Location = new Point(110, 425);
				Color_Panel.Size = new Size(40, 20);
				Color_Panel.BackColor = MyFunction.Get_ColorName(MyFunction.CutData(para, 2, ','));
				Color_Combo.SelectedIndexChanged += (sender, e) =>
				{
					// Ignores -1 so that clearing the selection in Command_Kind_Combo_Changed
					// keeps the current preview colour.
					if (Color_Combo.SelectedIndex != -1)
					{
						Color_Panel.BackColor = MyFunction.Get_ColorName(Color_Combo.SelectedIndex.ToString());
					}
				};
				Command_Panel.Controls.Add(Color_Combo);
				Command_Panel.Controls.Add(Color_Panel);
				return;
			}
			//音プログラム再生はパラメータなし
			if (comname == "sound")
			{
				// Sound commands get no parameter controls here, whatever kind is selected.
				return;
			}

			for (int i = 0; i < count; i++)
			{
				//時間は0.25秒単位、タイマーは秒、繰り返しは回
				string name = "時間";
				string unit = "秒";
				double scale = 0.25;
				int min = 1;
				int max = 255;
				// Defaults fit time values: 1..255 steps of 0.25 s, so a value of 8 reads "2秒".
				// full_time's first three rows are raw colour levels 0..255. timer uses whole
				// seconds, loop a count, and routine a subroutine number from 1 to 4.
				if (comname == "full_time" && i < 3)
				{
					name = new string[] { "赤(R)", "緑(G)", "青(B)" }[i];
					unit = "";
					scale = 1;
					min = 0;
				}
				else if (comname == "timer")
				{
					scale = 1;
				}
				else if (comname == "loop")
				{
					name = "回数";
					unit = "回";
					scale = 1;
				}
				else if (comname == "routine")
				{
					name = "サブルーチン";
					unit = "";
					scale = 1;
					max = 4;
				}

				Label Para_Label = new Label();
				Para_Label.Name = "Para_Label" + i.ToString();
				Para_Label.Text = name;
				// Each parameter takes a 55 px row starting at y 420: the name and value labels,
				// then the trackbar 15 px lower.
				Para_Label.Location = new Point(3, 420 + i * 55);
				Para_Label.Size = new Size(90, 15);
				Label Value_Label = new Label();
				// The value label's name is offset by 4 so it stays distinct from Para_Label0..3
				// while there are at most four parameters.
				Value_Label.Name = "Para_Label" + (i + 4).ToString();
				Value_Label.Location = new Point(95, 420 + i * 55);
				Value_Label.Size = new Size(55, 15);
				TrackBar Para_TrackBar = new TrackBar();
				// OK_Button_Click finds these trackbars by this exact name to read back values.
				Para_TrackBar.Name = "Para_TrackBar" + i.ToString();
				Para_TrackBar.Location = new Point(3, 435 + i * 55);
				Para_TrackBar.Size = new Size(150, 30);
				Para_TrackBar.TickStyle = TickStyle.None;
				Para_TrackBar.Minimum = min;
				Para_TrackBar.Maximum = max;
				int value;
				// Parameter i comes from Para field i + 2, since field 1 is the kind. TryParse
				// gives 0 for a missing or non-numeric field, and the clamp then lifts it to min,
				// for example 0 becomes 1 for a time.
				int.TryParse(MyFunction.CutData(para, i + 2, ','), out value);
				Para_TrackBar.Value = Math.Max(min, Math.Min(max, value));
				Value_Label.Text = (Para_TrackBar.Value * scale).ToString() + unit;
				Para_TrackBar.ValueChanged += (sender, e) => Value_Label.Text = (Para_TrackBar.Value * scale).ToString() + unit;
				Command_Panel.Controls.Add(Para_Label);
				Command_Panel.Controls.Add(Value_Label);
				Command_Panel.Controls.Add(Para_TrackBar);

				if (comname == "routine")
				{
					//サブルーチンのタイトル
					TextBox Para_Edit2 = new TextBox();
					Para_Edit2.Name = "Para_Edit2";
					Para_Edit2.Location = new Point(3, 475);
					Para_Edit2.Size = new Size(150, 20);
					// Trackbar values 1..4 map to SubTitle indexes 0..3. The text box is editable,
					// and OK writes its text back into SubTitle.
					Para_Edit2.Text = MyConst.SubTitle[Para_TrackBar.Value - 1];
					Para_TrackBar.ValueChanged += (sender, e) => Para_Edit2.Text = MyConst.SubTitle[Para_TrackBar.Value - 1];
					Command_Panel.Controls.Add(Para_Edit2);
				}
			}
		}

		//DropPanelにAccess_Routineのコマンドを作成（作成済みのものはそのまま）
		private void Drop_Image_Create()
		{
			// Creates boxes only for filled slots that have no box yet, so calling it after a drop
			// adds just the new block and leaves existing boxes alone.
			for (int i = 0; i < Max_Command_No; i++)
			{
				if (String.IsNullOrEmpty(Com_Info[Access_Routine, i].Command_Name) || Drop_Image[i] != null)
				{
					continue;
				}
				Drop_Image[i] = new PictureBox();
				// Handlers recover the slot from this name by removing its first 10 characters,
				// "Drop_Image", so the prefix and the number must stay as they are.
				Drop_Image[i].Name = "Drop_Image" + i.ToString();
				Drop_Image[i].Location = new Point(Com_Info[Access_Routine, i].x, Com_Info[Access_Routine, i].y);
				Drop_Image[i].Size = new Size(graphic_width, graphic_height);
				Drop_Image[i].AllowDrop = true;
				Drop_Image[i].BorderStyle = BorderStyle.FixedSingle;
				Drop_Image[i].MouseDown += new MouseEventHandler(this.Drop_ImageMouseDown);
				Drop_Image[i].MouseMove += new MouseEventHandler(this.Drop_ImageMouseMove);
				Drop_Image[i].MouseUp += new MouseEventHandler(this.Drop_ImageMouseUp);
				Drop_Image[i].Click += new EventHandler(this.Drop_Image_Click);
				Drop_Image[i].DragEnter += new DragEventHandler(this.Drop_DragEnter);
				Drop_Image[i].DragDrop += new DragEventHandler(this.Drop_ImageDragDrop);
				DropPanel.Controls.Add(Drop_Image[i]);
				Zukei_Output(i);

				//色満入れ
				string[] paras = Com_Info[Access_Routine, i].Para.Split(new char[] { ',' });
				// full_time boxes take the RGB of Para fields 1..3, with all zeros shown as grey.
				// full_conti boxes are grey for kind 1, the off kind, and otherwise take the
				// colour code in field 1. DragDrop and OK repeat this rule.
				if (Com_Info[Access_Routine, i].Command_Name == "full_time")
				{
					if (paras[1] == "0" && paras[2] == "0" && paras[3] == "0")
					{
						Drop_Image[i].BackColor = Color.FromArgb(128, 128, 128);
					}
					else
					{
						Drop_Image[i].BackColor = Color.FromArgb(int.Parse(paras[1]), int.Parse(paras[2]), int.Parse(paras[3]));
					}
				}
				else if (Com_Info[Access_Routine, i].Command_Name == "full_conti")
				{
					Drop_Image[i].BackColor = (paras[0] == "1") ? Color.FromArgb(128, 128, 128) : MyFunction.Get_ColorName(paras[1]);
				}
			}
		}

		//DropPanelのコマンドを全て削除
		private void Drop_Image_Dispose()
		{
			// Disposes every box of the current routine and nulls its slot, which
			// Drop_Image_Create needs before it will rebuild a box there.
			for (int i = 0; i < Max_Command_No; i++)
			{
				if (Drop_Image[i] != null)
				{
					Drop_Image[i].Dispose();
					Drop_Image[i] = null;
				}
			}
		}

		//ドロップしたコマンドのパラメータ初期値
		private string Get_DropPara(string No)
		{
			// Default Para for a new or replaced block, keyed by palette code. "0" and "1" (start,
			// end) get all zeros. "2" (full_time) gets white at time 4, which is 1 s. Every other
			// code gets kind 0 with the first parameter 1, matching the trackbars' minimum of 1.
			if (No == "0" || No == "1")
			{
				return "0,0,0,0,0,0";
			}
			else if (No == "2")
			{
				return "0,255,255,255,4,0";
			}
			return "0,1,0,0,0,0";
		}

		//コマンドを座標へ置き直し、矢印を描き直す
		private void Re_Paint()
		{
			// Moves each box to its stored coordinates. Refresh then repaints DropPanel at once,
			// so the arrows follow the new positions.
			for (int i = 0; i < Max_Command_No; i++)
			{
				if (Drop_Image[i] != null && !String.IsNullOrEmpty(Com_Info[Access_Routine, i].Command_Name))
				{
					Drop_Image[i].Location = new Point(Com_Info[Access_Routine, i].x, Com_Info[Access_Routine, i].y);
				}
			}
			DropPanel.Refresh();
		}

		//矢印描画（Next_Noは下中央から、Next_No2は右中央から次の上中央へ）
		private void DropPanel_Paint(object sender, PaintEventArgs e)
		{
			// A Next_No arrow runs from the bottom centre of a block to the top centre of its
			// target, and a Next_No2 arrow from the right middle. With a width of 80, for example,
			// the Next_No arrow starts at x + 40. The targets are parsed as slot indexes in the
			// same routine.
			Pen pen = new Pen(Color.Black, 2);
			pen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			for (int i = 0; i < Max_Command_No; i++)
			{
				if (String.IsNullOrEmpty(Com_Info[Access_Routine, i].Command_Name))
				{
					continue;
				}
				int x = Com_Info[Access_Routine, i].x;
				int y = Com_Info[Access_Routine, i].y;
				if (!String.IsNullOrEmpty(Com_Info[Access_Routine, i].Next_No))
				{
					int n = int.Parse(Com_Info[Access_Routine, i].Next_No);
					e.Graphics.DrawLine(pen, x + graphic_width / 2, y + graphic_height, Com_Info[Access_Routine, n].x + graphic_width / 2, Com_Info[Access_Routine, n].y);
				}
				if (!String.IsNullOrEmpty(Com_Info[Access_Routine, i].Next_No2))
				{
					int n = int.Parse(Com_Info[Access_Routine, i].Next_No2);
					e.Graphics.DrawLine(pen, x + graphic_width, y + graphic_height / 2, Com_Info[Access_Routine, n].x + graphic_width / 2, Com_Info[Access_Routine, n].y);
				}
			}
			// Draws the rubber-band line while a link drag from either edge is in progress.
			if ((isLineStart || isLineStart2) && isLineEnd)
			{
				e.Graphics.DrawLine(pen, startX, startY, endX, endY);
			}
			pen.Dispose();
		}

		#endregion

		#region ドラッグ＆ドロップ処理及びコンポーネントクリック時の値取得

		//DropPanelのピクチャーボックスをドラッグする時
		private string Get_ComName(string No)
		{
			// Maps a palette code to a command name; Get_ComNo does the reverse for everything
			// except start and end. Unknown codes give "".
			switch (No)
			{
				case "0":
					return "start";

				case "1":
					return "end";

				case "2":
					return "full_time";

				case "3":
					return "full_conti";

				case "4":
					return "full_randam";

				case "11":
					return "3color_time";

				case "12":
					return "3color_conti";

				case "5":
					return "sound";

				case "6":
					return "timer";

				case "7":
					return "wait";

				case "8":
					return "if";

				case "9":
					return "loop";

				case "10":
					return "routine";

				default:
					return "";
			}
		}

		//Drop_ImageMouseDown(DropPanelのドラッグした瞬間、座標取得)
		private void Drop_ImageMouseDown(object sender, MouseEventArgs e)
		{
			// Strips the "Drop_Image" prefix to get the slot number of the pressed box.
			string s = (sender as PictureBox).Name.Remove(0, 10);
			Access_Image_No = int.Parse(s);

			//クリック時No過程をやる
			if (Click_No.Count == 0)
			{
				Click_No.Add(Access_Image_No.ToString());
			}
			else
			{
				bool found_flag = false;
				foreach (string search_string in Click_No)
				{
					if (search_string == Access_Image_No.ToString())
					{
						found_flag = true;
						break;
					}
				}

				if (!found_flag)
				{
					Click_No.Clear();
					Click_No.Add(Access_Image_No.ToString());
				}
			}

			//コンポーネントのx,y座標
			int X, Y;
			X = Com_Info[Access_Routine, Access_Image_No].x;
			Y = Com_Info[Access_Routine, Access_Image_No].y;

			// Hit zones, relative to the box: within 15 px of the horizontal centre and in the
			// bottom 20 px starts a Next_No link (not for "end"). Within 15 px of the vertical
			// centre and in the right 20 px starts a Next_No2 link (only for "if"). Everywhere
			// else starts a move. With a width of 100, the bottom zone is e.X 36..64. A press in a
			// link zone of a block that cannot link does nothing.
			if ((X + e.X > X + (int)Math.Floor((this.graphic_width / 2) + 0.5D) - 15) && (X + e.X < X + (int)Math.Floor((this.graphic_width / 2) + 0.5D) + 15))//下矢印
			{
				if ((Y + e.Y > Y + this.graphic_height - 20) && (Y + e.Y < Y + this.graphic_height))
				{
					if ((Com_Info[Access_Routine, Access_Image_No].Command_Name != "end"))
					{
						isLineStart = true;
						startX = X + e.X;
						startY = Y + e.Y;
					}
				}
				else
				{
					isDraggable = true;
					Dragpoint.X = e.X;
					Dragpoint.Y = e.Y;
				}
			}
			else if ((X + e.X > X + this.graphic_width - 20) && (X + e.X < X + this.graphic_width))//右矢印
			{
				if ((Y + e.Y > Y + (int)Math.Floor((this.graphic_height / 2) + 0.5D) - 15) && (Y + e.Y < Y + (int)Math.Floor((this.graphic_height / 2) + 0.5D) + 15))
				{
					if ((Com_Info[Access_Routine, Access_Image_No].Command_Name == "if"))
					{
						isLineStart2 = true;
						startX = X + e.X;
						startY = Y + e.Y;
					}
				}
				else
				{
					isDraggable = true;
					Dragpoint.X = e.X;
					Dragpoint.Y = e.Y;
				}
			}
			else
			{
				isDraggable = true;
				Dragpoint.X = e.X;
				Dragpoint.Y = e.Y;
			}
		}

		//Drop_ImageMouseMove(DropPanelのドラッグ中、色んなの見る)
		private void Drop_ImageMouseMove(object sender, MouseEventArgs e)
		{
			if (isDraggable)
			{
				foreach (string No in Click_No)
				{
					// e.X is relative to the moved box, so each event shifts it by the pointer's
					// offset from the press point. Boxes are clamped at the panel's top-left, and
					// Com_Info is updated only on mouse up.
					Drop_Image[int.Parse(No)].Left = Drop_Image[int.Parse(No)].Left + e.X - Dragpoint.X;
					if (Drop_Image[int.Parse(No)].Left < 0)
					{
						Drop_Image[int.Parse(No)].Left = 0;
					}
					Drop_Image[int.Parse(No)].Top = Drop_Image[int.Parse(No)].Top + e.Y - Dragpoint.Y;
					if (Drop_Image[int.Parse(No)].Top < 0)
					{
						Drop_Image[int.Parse(No)].Top = 0;
					}
				}
			}

			if (isLineStart || isLineStart2)
			{
				isLineEnd = true;
				// The end point uses the pressed block's stored coordinates, which do not change
				// during a link drag, plus the pointer offset.
				endX = Com_Info[Access_Routine, Access_Image_No].x + e.X;
				endY = Com_Info[Access_Routine, Access_Image_No].y + e.Y;
				if (!Jikko_Flag)
				{
					DropPanel.Refresh();
				}
			}
		}

		//Drop_ImageMouseUp(DropPanelのドラッグ終了時、ゲッター及びソーター)
		private void Drop_ImageMouseUp(object sender, MouseEventArgs e)
		{
			string z = "";
			string zz = "";

			//移動したかどうか
			if (isDraggable)
			{
				isDraggable = false;

				foreach (string No in Click_No)
				{
					// Each undo snapshot entry is
					// "No-Command_Name-x-y-Before_No-Next_No-Next_No2-Para", and entries are
					// joined with "/". It is taken before the new positions are copied in, and it
					// is pushed even if the box never moved.
					z = Com_Info[Access_Routine, int.Parse(No)].No + "-" + Com_Info[Access_Routine, int.Parse(No)].Command_Name + "-" + Com_Info[Access_Routine, int.Parse(No)].x + "-" + Com_Info[Access_Routine, int.Parse(No)].y + "-" + Com_Info[Access_Routine, int.Parse(No)].Before_No + "-" + Com_Info[Access_Routine, int.Parse(No)].Next_No + "-" + Com_Info[Access_Routine, int.Parse(No)].Next_No2 + "-" + Com_Info[Access_Routine, int.Parse(No)].Para;
					if (zz == "")
					{
						zz = z;
					}
					else
					{
						zz = zz + "/" + z;
					}
				}
				Undo_List.Add("9=" + zz);
				UndoList_Adjust();

				foreach (string No in Click_No)
				{
					// Copies the boxes' final positions into Com_Info, which Re_Paint and
					// DropPanel_Paint read.
					Com_Info[Access_Routine, int.Parse(No)].x = this.Drop_Image[int.Parse(No)].Left;
					Com_Info[Access_Routine, int.Parse(No)].y = this.Drop_Image[int.Parse(No)].Top;

					if (Com_Info[Access_Routine, int.Parse(No)].x < 0)
					{
						Com_Info[Access_Routine, int.Parse(No)].x = 0;
					}
					if (Com_Info[Access_Routine, int.Parse(No)].y < 0)
					{
						Com_Info[Access_Routine, int.Parse(No)].y = 0;
					}
				}
			}

			//Next、Next２及びBefore書き出
			if (isLineStart)
			{
				isLineStart = false;

				// A press in the link zone with no movement ends here, with no rewiring and no
				// repaint.
				if (!isLineEnd) { return; }

				isLineEnd = false;

				string beforeNo = "";

				// The first non-empty block whose rectangle strictly contains the release point
				// becomes the target. Empty slots and the block itself are skipped. Dropping on
				// "start" cancels the link with no undo entry.
				for (int j = 0; j < Max_Command_No; j++)
				{
					if (String.IsNullOrEmpty(Com_Info[Access_Routine, j].Command_Name) || j == Access_Image_No)
					{

					}
					else if ((endX > Com_Info[Access_Routine, j].x) && (endX < Com_Info[Access_Routine, j].x + graphic_width) &&
						 (endY > Com_Info[Access_Routine, j].y) && (endY < Com_Info[Access_Routine, j].y + graphic_height))
					{
						if (Com_Info[Access_Routine, j].Command_Name == "start") { break; }//STARTにはつながらないようにする
						foreach (string No in Click_No)
						{
							z = Com_Info[Access_Routine, int.Parse(No)].No + "-" + Com_Info[Access_Routine, int.Parse(No)].Command_Name + "-" + Com_Info[Access_Routine, int.Parse(No)].x + "-" + Com_Info[Access_Routine, int.Parse(No)].y + "-" + Com_Info[Access_Routine, int.Parse(No)].Before_No + "-" + Com_Info[Access_Routine, int.Parse(No)].Next_No + "-" + Com_Info[Access_Routine, int.Parse(No)].Next_No2 + "-" + Com_Info[Access_Routine, int.Parse(No)].Para;
							if (zz == "")
							{
								zz = z;
							}
							else
							{
								zz = zz + "/" + z;
							}
						}
						Undo_List.Add("4=" + zz);
						UndoList_Adjust();

						//NEXT付けなおし、元あったビフォを書き換える
						if (!String.IsNullOrEmpty(Com_Info[Access_Routine, Access_Image_No].Next_No))
						{
							string n, before0;
							n = Com_Info[Access_Routine, Access_Image_No].Next_No;
							before0 = Com_Info[Access_Routine, int.Parse(n)].Before_No;

							string[] after;
							after = before0.Split(new char[] { ',' });
							foreach (string a in after)
							{
								if (a != Access_Image_No.ToString())
								{
									if (!String.IsNullOrEmpty(beforeNo))
									{
										beforeNo += ",";
									}
									beforeNo += a;
								}
							}
							Com_Info[Access_Routine, int.Parse(n)].Before_No = beforeNo;
						}
						//ネクスト書込
						Com_Info[Access_Routine, Access_Image_No].Next_No = j.ToString();

						//ビフォ書込
						if (!String.IsNullOrEmpty(Com_Info[Access_Routine, j].Before_No))
						{
							// Adds this slot to the new target's Before_No only if it is not
							// already there, for example "3" becomes "3,5".
							if (!Check_Before_No(Com_Info[Access_Routine, j].Before_No, Access_Image_No.ToString()))
							{
								Com_Info[Access_Routine, j].Before_No = Com_Info[Access_Routine, j].Before_No + "," + Access_Image_No;
							}
						}
						else
						{
							Com_Info[Access_Routine, j].Before_No = Access_Image_No.ToString();
						}
						break;
					}
				}
			}

			//NEXT2につなげる場合
			if (isLineStart2)
			{
				isLineStart2 = false;

				if (!isLineEnd) { return; }

				isLineEnd = false;

				string beforeNo = "";

				// Same rewiring as above, applied to Next_No2, the right-edge link only "if"
				// blocks can start.
				for (int j = 0; j < Max_Command_No; j++)
				{
					if (String.IsNullOrEmpty(Com_Info[Access_Routine, j].Command_Name) || j == Access_Image_No)
					{

					}
					else if ((endX > Com_Info[Access_Routine, j].x) && (endX < Com_Info[Access_Routine, j].x + graphic_width) &&
						 (endY > Com_Info[Access_Routine, j].y) && (endY < Com_Info[Access_Routine, j].y + graphic_height))
					{
						if (Com_Info[Access_Routine, j].Command_Name == "start") { break; }//STARTにはつながらないようにする

						//ビフォ削除
						if (!String.IsNullOrEmpty(Com_Info[Access_Routine, Access_Image_No].Next_No2))
						{
							string n, before0;
							n = Com_Info[Access_Routine, Access_Image_No].Next_No2;
							before0 = Com_Info[Access_Routine, int.Parse(n)].Before_No;

							string[] after;
							after = before0.Split(new char[] { ',' });
							foreach (string a in after)
							{
								if (a != Access_Image_No.ToString())
								{
									if (!String.IsNullOrEmpty(beforeNo))
									{
										beforeNo += ",";
									}
									beforeNo += a;
								}
							}
							Com_Info[Access_Routine, int.Parse(n)].Before_No = beforeNo;
						}

						//NEXT2書込
						Com_Info[Access_Routine, Access_Image_No].Next_No2 = j.ToString();

						//ビフォ書込
						if (!String.IsNullOrEmpty(Com_Info[Access_Routine, j].Before_No))
						{
							if (!Check_Before_No(Com_Info[Access_Routine, j].Before_No, Access_Image_No.ToString()))
							{
								Com_Info[Access_Routine, j].Before_No = Com_Info[Access_Routine, j].Before_No + "," + Access_Image_No;
							}
						}
						else
						{
							Com_Info[Access_Routine, j].Before_No = Access_Image_No.ToString();
						}
						break;
					}
				}
			}
			// Runs after any move or finished link so that boxes and arrows reflect Com_Info.
			Re_Paint();
		}

		//DropPanelのPictureboxをクリックした時
		private void Drop_Image_Click(object sender, EventArgs e)
		{
			//変数Delete可能Noは−１以上ならコンポーネントを開けている
			if (Click_No.Count == 1)
			{
				if (Delete_Compornent_No != -1)
				{
					Dispose_Parameter();
					Dispose_Combo();
				}

				if ((Com_Info[Access_Routine, Access_Image_No].Command_Name != "start") && (Com_Info[Access_Routine, Access_Image_No].Command_Name != "end"))
				{
					Create_Combo(Access_Image_No);
					Create_Parameter(Access_Image_No);
				}
				// Get_ComNo returns -1 for start and end, so no editor is marked open for them.
				Delete_Compornent_No = this.Get_ComNo(Com_Info[Access_Routine, Access_Image_No].Command_Name);
			}
		}
		#endregion

		#region ドロップ時の処理

		//ドロップ終了
		private void Drop_ImageDragDrop(object sender, DragEventArgs e)
		{
			// Dropping a palette item on an existing block replaces its command. The undo snapshot
			// is taken first.
			Access_Image_No = int.Parse((sender as PictureBox).Name.Remove(0, 10));

			//Undo・アンドゥリストに書き込む
			Undo_List.Add("8=" + Com_Info[Access_Routine, Access_Image_No].No + "-" + Com_Info[Access_Routine, Access_Image_No].Command_Name + "-" + Com_Info[Access_Routine, Access_Image_No].x + "-" + Com_Info[Access_Routine, Access_Image_No].y + "-" + Com_Info[Access_Routine, Access_Image_No].Before_No + "-" + Com_Info[Access_Routine, Access_Image_No].Next_No + "-" + Com_Info[Access_Routine, Access_Image_No].Next_No2 + "-" + Com_Info[Access_Routine, Access_Image_No].Para);
			UndoList_Adjust();

			//DropしたらコマンドパネルのコマンドKindの名前を書き換える
			string comname = this.Get_ComName(Drag_No);

			//IF以外にIfからかわる場合は次を出さないようにする
			if ((Com_Info[Access_Routine, Access_Image_No].Command_Name == "if") && (comname != "if"))
			{
				// A block that stops being "if" loses its second branch, and its index leaves that
				// target's Before_No unless the first branch goes there too.
				string n2 = Com_Info[Access_Routine, Access_Image_No].Next_No2;
				// A block that stops being "if" loses its second branch. Its slot leaves that
				// target's Before_No only if the first branch does not also point there.
				if (!String.IsNullOrEmpty(n2) && n2 != Com_Info[Access_Routine, Access_Image_No].Next_No)
				{
					Com_Info[Access_Routine, int.Parse(n2)].Before_No = String.Join(",", Array.FindAll(Com_Info[Access_Routine, int.Parse(n2)].Before_No.Split(new char[] { ',' }), a => a != Access_Image_No.ToString()));
				}
				Com_Info[Access_Routine, Access_Image_No].Next_No2 = null;
			}
			Com_Info[Access_Routine, Access_Image_No].Command_Name = comname;



			//ドラッグしたコマンドのパラメータに初期値を入れる
			Point Point_Drd = new Point(Com_Info[Access_Routine, Access_Image_No].x, Com_Info[Access_Routine, Access_Image_No].y);

			if (Drag_No != "0" && Drag_No != "1")
			{
				Fro_Para fro_para;
				fro_para = new Fro_Para();
				fro_para.Drop_Mode = int.Parse(Drag_No);
				int prm_scrollvalue = panel1.VerticalScroll.Value;
				fro_para.Left = this.Left + this.Get_Fro_Para_x(panel1.Width, this.PointToClient(Cursor.Position).X, fro_para.Width, prm_scrollvalue);
				fro_para.Top = this.Top + this.Get_Fro_Para_y(panel1.Height, this.PointToClient(Cursor.Position).Y, fro_para.Height, prm_scrollvalue);
				bool MIMODeforumode = false;
				// The new command starts from Get_DropPara's defaults and is redrawn with its new
				// icon and text.
				Com_Info[Access_Routine, Access_Image_No].Para = Get_DropPara(Drag_No);
				Zukei_Output(Access_Image_No);
			}
			else
			{
				// Same zeros Get_DropPara gives for start and end.
				Com_Info[Access_Routine, Access_Image_No].Para = "0,0,0,0,0,0";
				Zukei_Output(Access_Image_No);
			}


			//色満入れ
			if (Drag_No == "2" || Drag_No == "3")
			{

				// Searches all nested controls by name to recolour the box, following the colour
				// rule used in Drop_Image_Create.
				Control[] ctl = this.Controls.Find("Drop_Image" + Access_Image_No.ToString(), true);
				if (ctl.Length != 0)
				{
					string[] paras = Com_Info[Access_Routine, Access_Image_No].Para.Split(new char[] { ',' });
					if (Drag_No == "2")
					{
						if (paras[1] == "0" && paras[2] == "0" && paras[3] == "0")
						{
							(ctl[0] as PictureBox).BackColor = Color.FromArgb(128, 128, 128);
						}
						else
						{
							(ctl[0] as PictureBox).BackColor = Color.FromArgb(int.Parse(paras[1]), int.Parse(paras[2]), int.Parse(paras[3]));
						}
					}
					else
					{
						if (paras[0] == "1")
						{
							(ctl[0] as PictureBox).BackColor = Color.FromArgb(128, 128, 128);
						}
						else
						{
							(ctl[0] as PictureBox).BackColor = MyFunction.Get_ColorName(paras[1]);
						}
					}
				}
			}

			panel1.Focus();
			// Any open editor may show the old command, so it is closed and the selection cleared.
			if (Delete_Compornent_No != -1)
			{
				Dispose_Combo();
				Dispose_Parameter();
				Delete_Compornent_No = -1;
				Click_No.Clear();
			}
		}

		//パラメータのx位置取得
		private int Get_Fro_Para_x(int DPWidth, int x, int gw, int scrollvalue)
		{
			// Keeps x when a popup of width gw still fits inside DPWidth, otherwise moves it one
			// width left. With DPWidth 500 and gw 200, x 250 stays 250 and x 350 becomes 150.
			if (x < DPWidth - gw)
			{
				return x;
			}
			else
			{
				return x - gw;
			}
		}

		//パラメータのy位置取得
		private int Get_Fro_Para_y(int DPHeight, int y, int gh, int scrollvalue)
		{
			// Places the popup 40 px below y when it fits, otherwise pins its bottom to DPHeight.
			// With DPHeight 600 and gh 200, y 300 gives 340 and y 400 gives 400.
			if (y < DPHeight - gh - 40)
			{
				return y + 40;
			}
			else
			{
				return DPHeight - gh;
			}
		}

		//No取得
		private int Get_ComNo(string ComName)
		{
			// Returns the palette code of a command name. For start and end it returns -1, which
			// callers store in Delete_Compornent_No to mean that no editor is open.
			if (ComName == "start")
			{
				return -1; //-1は使わないで
			}
			else if (ComName == "end")
			{
				return -1; //-1は使わないで
			}
			else if (ComName == "full_time")
			{
				return 2;
			}
			else if (ComName == "full_conti")
			{
				return 3;
			}
			else if (ComName == "full_randam")
			{
				return 4;
			}
			else if (ComName == "3color_time")
			{
				return 11;
			}
			else if (ComName == "3color_conti")
			{
				return 12;
			}
			else if (ComName == "sound")
			{
				return 5;
			}
			else if (ComName == "timer")
			{
				return 6;
			}
			else if (ComName == "wait")
			{
				return 7;
			}
			else if (ComName == "if")
			{
				return 8;
			}
			else if (ComName == "loop")
			{
				return 9;
			}
			else if (ComName == "routine")
			{
				return 10;
			}

			return 10; //-1になるときの保険
		}

		//パレットからドラッグ開始
		private void Palette_MouseDown(object sender, MouseEventArgs e)
		{
			// The palette control's Tag holds its code as a string. Drop handlers read Drag_No
			// rather than the drag data, and DoDragDrop does not return until the drop ends.
			Drag_No = (string)(sender as Control).Tag;
			(sender as Control).DoDragDrop(Drag_No, DragDropEffects.Copy);
		}

		private void Drop_DragEnter(object sender, DragEventArgs e)
		{
			// Setting an effect is required, or the drop is refused and no DragDrop handler runs.
			e.Effect = DragDropEffects.Copy;
		}

		//DropPanelの空き場所へのドロップ（新しいコマンドを置く）
		private void DropPanel_DragDrop(object sender, DragEventArgs e)
		{
			// start takes slot 0 while it is empty; a subroutine call jumps to slot 0 of its routine.
			int No = (Drag_No == "0" && String.IsNullOrEmpty(Com_Info[Access_Routine, 0].Command_Name)) ? 0 : Get_Image_No(Access_Routine);
			if (No == -1)
			{
				MessageBox.Show("これ以上命令を置くことができません。", "エラー", MessageBoxButtons.OK);
				return;
			}
			// Drag event coordinates are screen coordinates and are converted to DropPanel's
			// client space.
			Point p = DropPanel.PointToClient(new Point(e.X, e.Y));
			Com_Info[Access_Routine, No].No = No;
			Com_Info[Access_Routine, No].Command_Name = Get_ComName(Drag_No);
			Com_Info[Access_Routine, No].x = p.X;
			Com_Info[Access_Routine, No].y = p.Y;
			Com_Info[Access_Routine, No].Para = Get_DropPara(Drag_No);
			// This undo entry records only the slot number, not a snapshot.
			Undo_List.Add("1=" + No);
			UndoList_Adjust();
			Drop_Image_Create();
			Re_Paint();
		}

		#endregion

		#region 各種マウスイベント

		//コンポーネント変更時パラメータNo変更
		private void Command_Kind_Combo_Changed(object sender, EventArgs e)
		{
			// A different kind can need a different number of parameters, so the controls are
			// rebuilt rather than updated.
			Dispose_Parameter();
			Create_Parameter(Access_Image_No);
			Control[] ctl = this.Controls.Find("Color_Combo", true);
			if (ctl.Length != 0)
			{
				(ctl[0] as ComboBox).SelectedIndex = -1;
			}
		}

		//Okボタン
		private void OK_Button_Click(object sender, EventArgs e)
		{
			// Saves the block as it was before the edit, tagged "3=".
			Undo_List.Add("3=" + Com_Info[Access_Routine, Access_Image_No].No + "-" + Com_Info[Access_Routine, Access_Image_No].Command_Name + "-" + Com_Info[Access_Routine, Access_Image_No].x + "-" + Com_Info[Access_Routine, Access_Image_No].y + "-" + Com_Info[Access_Routine, Access_Image_No].Before_No + "-" + Com_Info[Access_Routine, Access_Image_No].Next_No + "-" + Com_Info[Access_Routine, Access_Image_No].Next_No2 + "-" + Com_Info[Access_Routine, Access_Image_No].Para);
			UndoList_Adjust();
			string data = "";
			string comname = Com_Info[Access_Routine, Access_Image_No].Command_Name;
			if (comname == "routine")
			{
				Control[] ctl = this.Controls.Find("Para_TrackBar0", true);
				if (ctl.Length != 0)
				{
					Control[] ctl2 = this.Controls.Find("Para_Edit2", true);
					if (ctl2.Length != 0)
					{
						// Stores the edited title for subroutine number value (1..4), then redraws
						// the other routine blocks; this block is redrawn below.
						MyConst.SubTitle[(ctl[0] as TrackBar).Value - 1] = (ctl2[0] as TextBox).Text;
						this.Change_RoutineName_Edit();
					}
				}
			}

			MyFunction myFunction;
			myFunction = new MyFunction();
			int parameter_count = myFunction.Get_Para_Count(this.Get_ComNo(comname), Command_Kind_Combo.SelectedIndex);
			//コマンド種ここからデータセット
			data = Command_Kind_Combo.SelectedIndex.ToString();

			//コマンド名別のパラメータループ
			if (comname == "full_conti" && Command_Kind_Combo.SelectedIndex == 0)
			{
				// Instead of trackbar values, the colour code read back from the preview panel is
				// stored.
				data = data + "," + this.Get_ColorNo();
			}
			else if (comname == "sound" && Command_Kind_Combo.SelectedIndex == 3)
			{
				data += ",1,";
			}
			else
			{
				for (int i = 0; i < parameter_count; i++)
				{
					Control[] ctl = this.Controls.Find("Para_TrackBar" + i.ToString(), true);
					if (ctl.Length != 0)
					{
						data = data + "," + (ctl[0] as TrackBar).Value.ToString();
					}
				}
			}
			// Pads with ",0" to 5 - parameter_count fields after the kind, so the field count
			// stays fixed for Com_Detail's indexes.
			for (int i = 0; i < 5 - parameter_count; i++)
			{
				data += ",0";
			}
			Com_Info[Access_Routine, Access_Image_No].Para = data;
			Dispose_Parameter();
			Dispose_Combo();
			Delete_Compornent_No = -1;
			// The editor is closed before redrawing, and -1 marks it closed.
			Zukei_Output(Access_Image_No);

			//色満入れ
			if (comname == "full_time" || comname == "full_conti")
			{
				Control[] ctl = this.Controls.Find("Drop_Image" + Access_Image_No.ToString(), true);
				if (ctl.Length != 0)
				{
					string[] paras = Com_Info[Access_Routine, Access_Image_No].Para.Split(new char[] { ',' });
					if (comname == "full_time")
					{
						if (paras[1] == "0" && paras[2] == "0" && paras[3] == "0")
						{
							(ctl[0] as PictureBox).BackColor = Color.FromArgb(128, 128, 128);
						}
						else
						{
							(ctl[0] as PictureBox).BackColor = Color.FromArgb(int.Parse(paras[1]), int.Parse(paras[2]), int.Parse(paras[3]));
						}
					}
					else
					{
						if (paras[0] == "1")
						{
							(ctl[0] as PictureBox).BackColor = Color.FromArgb(128, 128, 128);
						}
						else
						{
							(ctl[0] as PictureBox).BackColor = MyFunction.Get_ColorName(paras[1]);
						}
					}
				}
			}
			Click_No.Clear();
			panel1.Focus();
		}

		//色変更
		private string Get_ColorNo()
		{
			// Turns the preview panel colour back into a code by Color equality, which compares
			// names as well as ARGB. An equal-looking colour built another way falls through to
			// "6"; with no panel the result is "0".
			Control[] ctl = this.Controls.Find("Color_Panel", true);
			if (ctl.Length != 0)
			{
				Color clr = (ctl[0] as Panel).BackColor;
				if (clr == Color.Red)
				{
					return "0";
				}
				else if (clr == Color.Lime)
				{
					return "1";
				}
				else if (clr == Color.Blue)
				{
					return "2";
				}
				else if (clr == Color.Yellow)
				{
					return "3";
				}
				else if (clr == Color.Fuchsia)
				{
					return "4";
				}
				else if (clr == Color.Aqua)
				{
					return "5";
				}
				else
				{
					return "6";
				}
			}
			else
			{
				return "0";
			}
		}

		//ルーチンコマンドのタイトル変更後パネル書き出し
		public void Change_RoutineName_Edit()
		{
			// Redraws every routine block except the one being edited, so a renamed subroutine
			// title shows everywhere.
			for (int Counter = 0; Counter < Max_Command_No; Counter++)
			{
				if (Com_Info[Access_Routine, Counter].Command_Name == "routine")
				{
					if (Counter != Access_Image_No)
					{
						this.Zukei_Output(Counter);
					}
				}
			}
		}

		//Before_NoにNoが含まれていればtrue
		private bool Check_Before_No(string Before_No, string No)
		{
			// Compares whole comma-separated tokens, so "1" is not found in "10,11".
			return Array.IndexOf(Before_No.Split(new char[] { ',' }), No) != -1;
		}

		//アンドゥリストは最新100件まで
		private void UndoList_Adjust()
		{
			// Drops the oldest entries until at most 100 remain.
			while (Undo_List.Count > 100)
			{
				Undo_List.RemoveAt(0);
			}
		}

		//ルーチン切替
		private void Routine_Combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Closes any open editor and clears the selection, since both refer to slots in the
			// routine being left.
			if (Delete_Compornent_No != -1)
			{
				Dispose_Parameter();
				Dispose_Combo();
				Delete_Compornent_No = -1;
			}
			Click_No.Clear();
			Access_Routine = Routine_Combo.SelectedIndex;
			// The boxes must be disposed before rebuilding, because Drop_Image_Create skips any
			// slot that still has a box.
			Drop_Image_Dispose();
			Drop_Image_Create();
			Re_Paint();
		}

		#endregion
	}
}
