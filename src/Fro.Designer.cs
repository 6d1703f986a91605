namespace SF21
{
    partial class Fro
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ファイルの読み込みToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上書き保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名前を付けて保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プログラム全削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デモToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デモ１ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デモ2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デモ3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.初期プログラムToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プログラム転送ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プログラム実行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Command_Panel = new System.Windows.Forms.Panel();
            this.Routine_Combo = new System.Windows.Forms.ComboBox();
            this.SendBtn = new System.Windows.Forms.Button();
            this.Playbtn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SendPanel = new System.Windows.Forms.Panel();
            this.SendLabel = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Playpanel = new System.Windows.Forms.Panel();
            this.PlayLabel = new System.Windows.Forms.Label();
            this.PlayCloseBtn = new System.Windows.Forms.Button();
            this.DropPanel = new System.Windows.Forms.Panel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.Command_Panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SendPanel.SuspendLayout();
            this.Playpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.プログラム全削除ToolStripMenuItem,
            this.デモToolStripMenuItem,
            this.プログラム転送ToolStripMenuItem,
            this.プログラム実行ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1100, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.保存ファイルの読み込みToolStripMenuItem,
            this.上書き保存ToolStripMenuItem,
            this.名前を付けて保存ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // 保存ファイルの読み込みToolStripMenuItem
            // 
            this.保存ファイルの読み込みToolStripMenuItem.Name = "保存ファイルの読み込みToolStripMenuItem";
            this.保存ファイルの読み込みToolStripMenuItem.Text = "保存ファイルの読み込み";
            this.保存ファイルの読み込みToolStripMenuItem.Click += new System.EventHandler(this.保存ファイルの読み込みToolStripMenuItem_Click);
            // 
            // 上書き保存ToolStripMenuItem
            // 
            this.上書き保存ToolStripMenuItem.Name = "上書き保存ToolStripMenuItem";
            this.上書き保存ToolStripMenuItem.Text = "上書き保存";
            this.上書き保存ToolStripMenuItem.Click += new System.EventHandler(this.上書き保存ToolStripMenuItem_Click);
            // 
            // 名前を付けて保存ToolStripMenuItem
            // 
            this.名前を付けて保存ToolStripMenuItem.Name = "名前を付けて保存ToolStripMenuItem";
            this.名前を付けて保存ToolStripMenuItem.Text = "名前を付けて保存";
            this.名前を付けて保存ToolStripMenuItem.Click += new System.EventHandler(this.ファイルへ保存toolStripMenuItem_Click);
            // 
            // プログラム全削除ToolStripMenuItem
            // 
            this.プログラム全削除ToolStripMenuItem.Name = "プログラム全削除ToolStripMenuItem";
            this.プログラム全削除ToolStripMenuItem.Text = "プログラム全削除";
            this.プログラム全削除ToolStripMenuItem.Click += new System.EventHandler(this.プログラム全削除ToolStripMenuItem_Click);
            // 
            // デモToolStripMenuItem
            // 
            this.デモToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.デモ１ToolStripMenuItem,
            this.デモ2ToolStripMenuItem,
            this.デモ3ToolStripMenuItem,
            this.初期プログラムToolStripMenuItem});
            this.デモToolStripMenuItem.Name = "デモToolStripMenuItem";
            this.デモToolStripMenuItem.Text = "デモ";
            // 
            // デモ１ToolStripMenuItem
            // 
            this.デモ１ToolStripMenuItem.Name = "デモ１ToolStripMenuItem";
            this.デモ１ToolStripMenuItem.Text = "デモ１";
            this.デモ１ToolStripMenuItem.Click += new System.EventHandler(this.デモ１ToolStripMenuItem1_Click);
            // 
            // デモ2ToolStripMenuItem
            // 
            this.デモ2ToolStripMenuItem.Name = "デモ2ToolStripMenuItem";
            this.デモ2ToolStripMenuItem.Text = "デモ２";
            this.デモ2ToolStripMenuItem.Click += new System.EventHandler(this.デモ１ToolStripMenuItem1_Click);
            // 
            // デモ3ToolStripMenuItem
            // 
            this.デモ3ToolStripMenuItem.Name = "デモ3ToolStripMenuItem";
            this.デモ3ToolStripMenuItem.Text = "デモ３";
            this.デモ3ToolStripMenuItem.Click += new System.EventHandler(this.デモ１ToolStripMenuItem1_Click);
            // 
            // 初期プログラムToolStripMenuItem
            // 
            this.初期プログラムToolStripMenuItem.Name = "初期プログラムToolStripMenuItem";
            this.初期プログラムToolStripMenuItem.Text = "初期プログラム";
            this.初期プログラムToolStripMenuItem.Click += new System.EventHandler(this.デモ１ToolStripMenuItem1_Click);
            // 
            // プログラム転送ToolStripMenuItem
            // 
            this.プログラム転送ToolStripMenuItem.Name = "プログラム転送ToolStripMenuItem";
            this.プログラム転送ToolStripMenuItem.Text = "プログラム転送";
            this.プログラム転送ToolStripMenuItem.Click += new System.EventHandler(this.プログラム転送ToolStripMenuItem_Click);
            // 
            // プログラム実行ToolStripMenuItem
            // 
            this.プログラム実行ToolStripMenuItem.Name = "プログラム実行ToolStripMenuItem";
            this.プログラム実行ToolStripMenuItem.Text = "プログラム実行";
            this.プログラム実行ToolStripMenuItem.Click += new System.EventHandler(this.プログラム実行ToolStripMenuItem_Click);
            // 
            // Command_Panel
            // 
            this.Command_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Command_Panel.Controls.Add(this.Routine_Combo);
            this.Command_Panel.Controls.Add(this.SendBtn);
            this.Command_Panel.Controls.Add(this.Playbtn);
            this.Command_Panel.Location = new System.Drawing.Point(0, 27);
            this.Command_Panel.Name = "Command_Panel";
            this.Command_Panel.Size = new System.Drawing.Size(160, 740);
            this.Command_Panel.TabIndex = 1;
            // 
            // Routine_Combo
            // 
            this.Routine_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Routine_Combo.Items.AddRange(new object[] {
            "メイン",
            "サブルーチン1",
            "サブルーチン2",
            "サブルーチン3",
            "サブルーチン4"});
            this.Routine_Combo.Location = new System.Drawing.Point(3, 3);
            this.Routine_Combo.Name = "Routine_Combo";
            this.Routine_Combo.Size = new System.Drawing.Size(150, 20);
            this.Routine_Combo.TabIndex = 0;
            this.Routine_Combo.SelectedIndexChanged += new System.EventHandler(this.Routine_Combo_SelectedIndexChanged);
            // 
            // SendBtn
            // 
            this.SendBtn.Location = new System.Drawing.Point(3, 680);
            this.SendBtn.Name = "SendBtn";
            this.SendBtn.Size = new System.Drawing.Size(150, 25);
            this.SendBtn.TabIndex = 1;
            this.SendBtn.Text = "プログラム転送";
            this.SendBtn.Click += new System.EventHandler(this.プログラム転送ToolStripMenuItem_Click);
            // 
            // Playbtn
            // 
            this.Playbtn.Location = new System.Drawing.Point(3, 708);
            this.Playbtn.Name = "Playbtn";
            this.Playbtn.Size = new System.Drawing.Size(150, 25);
            this.Playbtn.TabIndex = 2;
            this.Playbtn.Text = "プログラム実行";
            this.Playbtn.Click += new System.EventHandler(this.プログラム実行ToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.SendPanel);
            this.panel1.Controls.Add(this.Playpanel);
            this.panel1.Controls.Add(this.DropPanel);
            this.panel1.Location = new System.Drawing.Point(163, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(935, 740);
            this.panel1.TabIndex = 2;
            // 
            // SendPanel
            // 
            this.SendPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SendPanel.BackColor = System.Drawing.SystemColors.Control;
            this.SendPanel.Controls.Add(this.SendLabel);
            this.SendPanel.Controls.Add(this.progressBar1);
            this.SendPanel.Location = new System.Drawing.Point(300, 300);
            this.SendPanel.Name = "SendPanel";
            this.SendPanel.Size = new System.Drawing.Size(300, 80);
            this.SendPanel.TabIndex = 1;
            this.SendPanel.Visible = false;
            // 
            // SendLabel
            // 
            this.SendLabel.Location = new System.Drawing.Point(10, 10);
            this.SendLabel.Name = "SendLabel";
            this.SendLabel.Size = new System.Drawing.Size(280, 20);
            this.SendLabel.Text = "プログラム転送中です。";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 40);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(280, 23);
            this.progressBar1.TabIndex = 0;
            this.progressBar1.Visible = false;
            // 
            // Playpanel
            // 
            this.Playpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Playpanel.BackColor = System.Drawing.SystemColors.Control;
            this.Playpanel.Controls.Add(this.PlayLabel);
            this.Playpanel.Controls.Add(this.PlayCloseBtn);
            this.Playpanel.Location = new System.Drawing.Point(300, 300);
            this.Playpanel.Name = "Playpanel";
            this.Playpanel.Size = new System.Drawing.Size(300, 80);
            this.Playpanel.TabIndex = 2;
            this.Playpanel.Visible = false;
            // 
            // PlayLabel
            // 
            this.PlayLabel.Location = new System.Drawing.Point(10, 10);
            this.PlayLabel.Name = "PlayLabel";
            this.PlayLabel.Size = new System.Drawing.Size(280, 20);
            this.PlayLabel.Text = "プログラム実行中です。";
            // 
            // PlayCloseBtn
            // 
            this.PlayCloseBtn.Location = new System.Drawing.Point(200, 45);
            this.PlayCloseBtn.Name = "PlayCloseBtn";
            this.PlayCloseBtn.Size = new System.Drawing.Size(90, 25);
            this.PlayCloseBtn.TabIndex = 0;
            this.PlayCloseBtn.Text = "閉じる";
            this.PlayCloseBtn.Click += new System.EventHandler(this.PlayCloseBtn_Click);
            // 
            // DropPanel
            // 
            this.DropPanel.AllowDrop = true;
            this.DropPanel.BackColor = System.Drawing.Color.White;
            this.DropPanel.Location = new System.Drawing.Point(0, 0);
            this.DropPanel.Name = "DropPanel";
            this.DropPanel.Size = new System.Drawing.Size(1500, 1500);
            this.DropPanel.TabIndex = 0;
            this.DropPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.DropPanel_DragDrop);
            this.DropPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.Drop_DragEnter);
            this.DropPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DropPanel_Paint);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(0, 0);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 100);
            this.textBox2.Visible = false;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(0, 0);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(100, 100);
            this.textBox4.Visible = false;
            // 
            // Fro
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1100, 770);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Command_Panel);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox4);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Fro";
            this.Text = "Fro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Fro_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.Command_Panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.SendPanel.ResumeLayout(false);
            this.Playpanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存ファイルの読み込みToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上書き保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 名前を付けて保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem プログラム全削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem デモToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem デモ１ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem デモ2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem デモ3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 初期プログラムToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem プログラム転送ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem プログラム実行ToolStripMenuItem;
        private System.Windows.Forms.Panel Command_Panel;
        private System.Windows.Forms.ComboBox Routine_Combo;
        private System.Windows.Forms.Button SendBtn;
        private System.Windows.Forms.Button Playbtn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel SendPanel;
        private System.Windows.Forms.Label SendLabel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel Playpanel;
        private System.Windows.Forms.Label PlayLabel;
        private System.Windows.Forms.Button PlayCloseBtn;
        private System.Windows.Forms.Panel DropPanel;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
