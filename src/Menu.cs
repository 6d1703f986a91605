/*
 * Shows the borderless main menu, whose picture buttons open the program's other screens and
 * files. On load it checks for the Img folder beside the executable, makes the temp folder and
 * puts a version label on the background picture. Six buttons share Menupicture1_Click, which
 * picks a screen by the clicked control's name, hides the menu while that modal screen is open and
 * shows it again afterwards. Because the form has no border, the mouse handlers on the form and on
 * the background picture let the user drag it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace SF21
{
    public partial class Menu : Form
    {//*******************メニュー画面*******************//
        /// <summary>
        /// Cursor position at the left press, relative to the control that got it; MouseMove uses
        /// it as the grab offset.
        /// </summary>
        Point mousePoint;

        //------------初期化------------
        public Menu()
        {
            InitializeComponent();
        }

        //------------Form表示------------
        private void Menu_Shown(object sender, EventArgs e)
        {//メニュー画面表示
            
            // Sets the form to the background picture's 655 by 494 size, smaller than the designer
            // client size.
            this.Width = 655;
            this.Height = 494;

            StartPosition = FormStartPosition.CenterScreen;
            this.Visible = true;
        }

        //------------×ボタン------------
        private void pictureBox8_Click(object sender, EventArgs e)
        {//アプリケーションを終了
            Application.Exit();
        }

        private void Menupicture1_Click(object sender, EventArgs e)
        {
            // Dispatch depends on the designer Name strings, so a renamed control matches no
            // branch and the click only re-shows the menu.
            string Name = (sender as PictureBox).Name;

            if (Name == "Menupicture1")
            {//(DD)精密画像認識画像ボタン (1)
                // Hidden before ShowDialog, which blocks until the opened screen closes; the line
                // after the chain then shows the menu again.
                this.Visible = false;
                DD Formtemp = new DD();
                Formtemp.Step_Mode = 0;
                Formtemp.Change_Step = false;
                Formtemp.StartPosition = FormStartPosition.CenterScreen;
                Formtemp.ShowDialog();
            }
            else if (Name == "Menupicture2")
            {//(Fro)前後追従撮像ボタン (2)
                this.Visible = false;
                Fro Formtemp = new Fro();
                Formtemp.Step_Mode = 0;
                Formtemp.Change_Step = false;
                Formtemp.StartPosition = FormStartPosition.CenterScreen;
                Formtemp.ShowDialog();
            }
            else if (Name == "Menupicture4")
            {//(Sound) (5)
                this.Visible = false;
                Sound Formtemp = new Sound();
                Formtemp.StartPosition = FormStartPosition.CenterScreen;
                Formtemp.ShowDialog();
            }
            else if (Name == "Menupicture8")
            {//ナビゲーションボタン (7)
                // The path is built from the executable's folder, so the HTML folder must sit
                // beside it; the menu stays visible for this button.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\HTML\\Navi\\SF-21navi.html");
            }
            else if (Name == "Menupicture9")
            {//(DD)練習画像認識ボタン（3）
                this.Visible = false;
                DD_Pra Formtemp = new DD_Pra();
                Formtemp.StartPosition = FormStartPosition.CenterScreen;
                Formtemp.ShowDialog();
            }
            else if (Name == "Menupicture10")
            {//(Fro)練習前後追従撮像ボタン（4）
                this.Visible = false;
                Fro_Pra Formtemp = new Fro_Pra();
                Formtemp.StartPosition = FormStartPosition.CenterScreen;
                Formtemp.ShowDialog();
            }
            this.Visible = true;
        }


        private void Menu_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                //マウスのキャプチャを開始
                mousePoint = new Point(e.X, e.Y);
            }
        }

        private void Menu_MouseMove(object sender, MouseEventArgs e)
        {//フォームの移動処理
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                //Form1の位置を更新する
                this.Left += e.X - mousePoint.X;
                // Example: press at (10, 20), then move to (15, 18), gives Left +5 and Top -2; the
                // form follows the cursor, so the grab point stays at (10, 20).
                this.Top += e.Y - mousePoint.Y;
            }
        }

        private void pictureBox10_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath + "\\HTML\\program.pdf");
        }

        //------------メニュー画面読込------------
        private void Menu_Load(object sender, EventArgs e)
        {
            if (!Directory.Exists(Application.StartupPath + "\\Img"))
            {
                MessageBox.Show("当ソフトは必要なファイルがないため起動できません。" + Environment.NewLine + "実行ファイルのみコピーしている場合はフォルダごとコピーして下さい。", "エラー");
                Application.Exit();
            }

            //----一時フォルダ作成
            MyFunction.Temp_Folder_Create();

            string stVersion = "ver 1.0";
            Label L3 = new Label();
            L3.Size = new Size(90, 30);
            L3.Font = new Font("Arial", 17, FontStyle.Bold | FontStyle.Italic);
            L3.ForeColor = Color.Black;
            L3.Location = new Point(300, 430);
            L3.Text = stVersion;
            L3.BackColor = Color.Transparent;
            pictureBox2.Controls.Add(L3);
        }

        private void blockbtn_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath + "\\BP\\SF-21BP.exe");
        }
    }

}
