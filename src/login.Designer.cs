namespace RenreZa
{
    partial class login
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label StatusShow;
        private System.Windows.Forms.PictureBox pictureBox1;
        private string _StatusInfo = "";
        /// <summary>
        /// 设置窗体属性
        /// </summary>
        /// <returns>无返回值</returns>
        public login()
        {
            InitializeComponent();
          
        }
        public int MessBoxShow
        {
            private get;
            set;
        }
        /// <summary>
        /// 状态栏显示的文本内容
        /// </summary>
        public string StatusInfo
        {

            get { return this._StatusInfo; }
            set { this._StatusInfo = value; this.ChangeStatusText(); }
        }
        /// <summary>
        /// 改变状态栏文本
        /// </summary>
        /// <returns>无返回值</returns>
        public void ChangeStatusText()
        {
            try 
            { 
                if (this.InvokeRequired)
                    this.Invoke(new System.Windows.Forms.MethodInvoker(ChangeStatusText));
                else
                {
                this.StatusShow.Text = _StatusInfo;
                if (this.MessBoxShow >-1)
                    app.CMessageBox.ShowMsg(_StatusInfo, MessBoxShow);
                }               
            }
            catch (System.Exception err) { if (!this.InvokeRequired) this.StatusShow.Text = err.ToString(); }
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(login));
            this.StatusShow = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // StatusShow
            // 
            this.StatusShow.AutoSize = true;
            this.StatusShow.BackColor = System.Drawing.Color.White;
            this.StatusShow.Location = new System.Drawing.Point(111, 203);
            this.StatusShow.Name = "StatusShow";
            this.StatusShow.Size = new System.Drawing.Size(77, 12);
            this.StatusShow.TabIndex = 8;
            this.StatusShow.Text = "正在加载....";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::RenreZa.Properties.Resources.cjtemp;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(452, 220);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(452, 220);
            this.Controls.Add(this.StatusShow);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loading";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
    }
}
