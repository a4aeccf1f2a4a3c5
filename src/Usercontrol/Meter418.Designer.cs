namespace RenreZa.Usercontrol
{
    partial class Meter418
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
            this.picButton4 = new CSharpWin.PicButton();
            this.Lmatername = new System.Windows.Forms.Label();
            this.picButton1 = new CSharpWin.PicButton();
            this.picButton2 = new CSharpWin.PicButton();
            this.picButton3 = new CSharpWin.PicButton();
            this.SuspendLayout();
            // 
            // picButton4
            // 
            this.picButton4.BackColor = System.Drawing.Color.Transparent;
            this.picButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picButton4.Down_Img = global::RenreZa.Properties.Resources.button_Set2;
            this.picButton4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.picButton4.Hover_Img = global::RenreZa.Properties.Resources.button_Set1;
            this.picButton4.Image = global::RenreZa.Properties.Resources.button_Set;
            this.picButton4.Location = new System.Drawing.Point(455, 45);
            this.picButton4.Name = "picButton4";
            this.picButton4.Size = new System.Drawing.Size(55, 25);
            this.picButton4.TabIndex = 10;
            this.picButton4.TabStop = false;
            this.picButton4.Tag = "1";
            this.picButton4.UseVisualStyleBackColor = false;
            this.picButton4.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // Lmatername
            // 
            this.Lmatername.BackColor = System.Drawing.Color.Transparent;
            this.Lmatername.ForeColor = System.Drawing.Color.Silver;
            this.Lmatername.Location = new System.Drawing.Point(24, 19);
            this.Lmatername.Name = "Lmatername";
            this.Lmatername.Size = new System.Drawing.Size(116, 14);
            this.Lmatername.TabIndex = 11;
            this.Lmatername.Text = "仪表地址：";
            // 
            // picButton1
            // 
            this.picButton1.BackColor = System.Drawing.Color.Transparent;
            this.picButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picButton1.Down_Img = global::RenreZa.Properties.Resources.button_Set2;
            this.picButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.picButton1.Hover_Img = global::RenreZa.Properties.Resources.button_Set1;
            this.picButton1.Image = global::RenreZa.Properties.Resources.button_Set;
            this.picButton1.Location = new System.Drawing.Point(455, 183);
            this.picButton1.Name = "picButton1";
            this.picButton1.Size = new System.Drawing.Size(55, 25);
            this.picButton1.TabIndex = 10;
            this.picButton1.TabStop = false;
            this.picButton1.Tag = "4";
            this.picButton1.UseVisualStyleBackColor = false;
            this.picButton1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // picButton2
            // 
            this.picButton2.BackColor = System.Drawing.Color.Transparent;
            this.picButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picButton2.Down_Img = global::RenreZa.Properties.Resources.button_Set2;
            this.picButton2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.picButton2.Hover_Img = global::RenreZa.Properties.Resources.button_Set1;
            this.picButton2.Image = global::RenreZa.Properties.Resources.button_Set;
            this.picButton2.Location = new System.Drawing.Point(455, 137);
            this.picButton2.Name = "picButton2";
            this.picButton2.Size = new System.Drawing.Size(55, 25);
            this.picButton2.TabIndex = 10;
            this.picButton2.TabStop = false;
            this.picButton2.Tag = "3";
            this.picButton2.UseVisualStyleBackColor = false;
            this.picButton2.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // picButton3
            // 
            this.picButton3.BackColor = System.Drawing.Color.Transparent;
            this.picButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picButton3.Down_Img = global::RenreZa.Properties.Resources.button_Set2;
            this.picButton3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.picButton3.Hover_Img = global::RenreZa.Properties.Resources.button_Set1;
            this.picButton3.Image = global::RenreZa.Properties.Resources.button_Set;
            this.picButton3.Location = new System.Drawing.Point(455, 91);
            this.picButton3.Name = "picButton3";
            this.picButton3.Size = new System.Drawing.Size(55, 25);
            this.picButton3.TabIndex = 10;
            this.picButton3.TabStop = false;
            this.picButton3.Tag = "2";
            this.picButton3.UseVisualStyleBackColor = false;
            this.picButton3.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // Meter418
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::RenreZa.Properties.Resources.XMT_JK418;
            this.Controls.Add(this.Lmatername);
            this.Controls.Add(this.picButton3);
            this.Controls.Add(this.picButton2);
            this.Controls.Add(this.picButton1);
            this.Controls.Add(this.picButton4);
            this.Name = "Meter418";
            this.Size = new System.Drawing.Size(550, 275);
            this.Load += new System.EventHandler(this.Meter418_Load);
            this.ResumeLayout(false);

        }

        private CSharpWin.PicButton picButton4;
        private System.Windows.Forms.Label Lmatername;
        private CSharpWin.PicButton picButton1;
        private CSharpWin.PicButton picButton2;
        private CSharpWin.PicButton picButton3;
    }
}
