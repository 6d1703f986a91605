namespace SF21
{
    partial class Menu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Menu));
            this.Menupicture1 = new System.Windows.Forms.PictureBox();
            this.Menupicture2 = new System.Windows.Forms.PictureBox();
            this.Menupicture8 = new System.Windows.Forms.PictureBox();
            this.blockbtn = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.Menupicture9 = new System.Windows.Forms.PictureBox();
            this.Menupicture10 = new System.Windows.Forms.PictureBox();
            this.Menupicture4 = new System.Windows.Forms.PictureBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockbtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.SuspendLayout();
            // 
            // Menupicture1
            // 
            this.Menupicture1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Menupicture1.Image = ((System.Drawing.Image)(resources.GetObject("Menupicture1.Image")));
            this.Menupicture1.Location = new System.Drawing.Point(203, 238);
            this.Menupicture1.Name = "Menupicture1";
            this.Menupicture1.Size = new System.Drawing.Size(80, 116);
            this.Menupicture1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Menupicture1.TabIndex = 0;
            this.Menupicture1.TabStop = false;
            this.Menupicture1.Click += new System.EventHandler(this.Menupicture1_Click);
            // 
            // Menupicture2
            // 
            this.Menupicture2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Menupicture2.Image = ((System.Drawing.Image)(resources.GetObject("Menupicture2.Image")));
            this.Menupicture2.Location = new System.Drawing.Point(378, 238);
            this.Menupicture2.Name = "Menupicture2";
            this.Menupicture2.Size = new System.Drawing.Size(80, 116);
            this.Menupicture2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Menupicture2.TabIndex = 1;
            this.Menupicture2.TabStop = false;
            this.Menupicture2.Click += new System.EventHandler(this.Menupicture1_Click);
            // 
            // Menupicture8
            // 
            this.Menupicture8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Menupicture8.Image = ((System.Drawing.Image)(resources.GetObject("Menupicture8.Image")));
            this.Menupicture8.Location = new System.Drawing.Point(108, 397);
            this.Menupicture8.Name = "Menupicture8";
            this.Menupicture8.Size = new System.Drawing.Size(100, 71);
            this.Menupicture8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Menupicture8.TabIndex = 8;
            this.Menupicture8.TabStop = false;
            this.Menupicture8.Click += new System.EventHandler(this.Menupicture1_Click);
            // 
            // blockbtn
            // 
            this.blockbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.blockbtn.Image = ((System.Drawing.Image)(resources.GetObject("blockbtn.Image")));
            this.blockbtn.Location = new System.Drawing.Point(59, 238);
            this.blockbtn.Name = "blockbtn";
            this.blockbtn.Size = new System.Drawing.Size(80, 116);
            this.blockbtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.blockbtn.TabIndex = 17;
            this.blockbtn.TabStop = false;
            this.blockbtn.Click += new System.EventHandler(this.blockbtn_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(587, 14);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(50, 35);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox8.TabIndex = 22;
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Click += new System.EventHandler(this.pictureBox8_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(655, 494);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 26;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Menu_MouseDown);
            this.pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Menu_MouseMove);
            // 
            // Menupicture9
            // 
            this.Menupicture9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Menupicture9.Image = ((System.Drawing.Image)(resources.GetObject("Menupicture9.Image")));
            this.Menupicture9.Location = new System.Drawing.Point(203, 176);
            this.Menupicture9.Name = "Menupicture9";
            this.Menupicture9.Size = new System.Drawing.Size(80, 51);
            this.Menupicture9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Menupicture9.TabIndex = 27;
            this.Menupicture9.TabStop = false;
            this.Menupicture9.Click += new System.EventHandler(this.Menupicture1_Click);
            // 
            // Menupicture10
            // 
            this.Menupicture10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Menupicture10.Image = ((System.Drawing.Image)(resources.GetObject("Menupicture10.Image")));
            this.Menupicture10.Location = new System.Drawing.Point(378, 176);
            this.Menupicture10.Name = "Menupicture10";
            this.Menupicture10.Size = new System.Drawing.Size(80, 51);
            this.Menupicture10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Menupicture10.TabIndex = 28;
            this.Menupicture10.TabStop = false;
            this.Menupicture10.Click += new System.EventHandler(this.Menupicture1_Click);
            // 
            // Menupicture4
            // 
            this.Menupicture4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Menupicture4.Image = ((System.Drawing.Image)(resources.GetObject("Menupicture4.Image")));
            this.Menupicture4.Location = new System.Drawing.Point(527, 204);
            this.Menupicture4.Name = "Menupicture4";
            this.Menupicture4.Size = new System.Drawing.Size(80, 150);
            this.Menupicture4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Menupicture4.TabIndex = 29;
            this.Menupicture4.TabStop = false;
            this.Menupicture4.Click += new System.EventHandler(this.Menupicture1_Click);
            // 
            // pictureBox10
            // 
            this.pictureBox10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.Location = new System.Drawing.Point(420, 397);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(100, 71);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox10.TabIndex = 30;
            this.pictureBox10.TabStop = false;
            this.pictureBox10.Click += new System.EventHandler(this.pictureBox10_Click);
            // 
            // Menu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1068, 645);
            this.Controls.Add(this.Menupicture4);
            this.Controls.Add(this.pictureBox8);
            this.Controls.Add(this.blockbtn);
            this.Controls.Add(this.Menupicture8);
            this.Controls.Add(this.pictureBox10);
            this.Controls.Add(this.Menupicture2);
            this.Controls.Add(this.Menupicture1);
            this.Controls.Add(this.Menupicture10);
            this.Controls.Add(this.Menupicture9);
            this.Controls.Add(this.pictureBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Menu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Menu";
            this.Load += new System.EventHandler(this.Menu_Load);
            this.Shown += new System.EventHandler(this.Menu_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Menu_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Menu_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockbtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox Menupicture1;
        private System.Windows.Forms.PictureBox Menupicture2;
        private System.Windows.Forms.PictureBox Menupicture8;
        private System.Windows.Forms.PictureBox blockbtn;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox Menupicture9;
        private System.Windows.Forms.PictureBox Menupicture10;
        private System.Windows.Forms.PictureBox Menupicture4;
        private System.Windows.Forms.PictureBox pictureBox10;
    }
}
