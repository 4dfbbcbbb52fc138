namespace Commons.Forms.UserControls {
    partial class ButtonPhone7 {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.lblBtnText = new DevExpress.XtraEditors.LabelControl();
            this.picIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBtnText
            // 
            this.lblBtnText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBtnText.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblBtnText.Location = new System.Drawing.Point(26, 70);
            this.lblBtnText.Name = "lblBtnText";
            this.lblBtnText.Size = new System.Drawing.Size(48, 14);
            this.lblBtnText.TabIndex = 2;
            this.lblBtnText.Text = "按钮文字";
            this.lblBtnText.Click += new System.EventHandler(this.lblBtnText_Click);
            this.lblBtnText.MouseLeave += new System.EventHandler(this.lblBtnText_MouseLeave);
            this.lblBtnText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBtnText_MouseMove);
            // 
            // picIcon
            // 
            this.picIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picIcon.Location = new System.Drawing.Point(24, 17);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(50, 50);
            this.picIcon.TabIndex = 3;
            this.picIcon.TabStop = false;
            this.picIcon.Click += new System.EventHandler(this.picIcon_Click);
            this.picIcon.MouseLeave += new System.EventHandler(this.picIcon_MouseLeave);
            this.picIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picIcon_MouseMove);
            // 
            // ButtonPhone7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblBtnText);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Name = "ButtonPhone7";
            this.Size = new System.Drawing.Size(100, 100);
            this.Load += new System.EventHandler(this.ButtonPhone7_Load);
            this.MouseLeave += new System.EventHandler(this.ButtonPhone7_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ButtonPhone7_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl lblBtnText;
        private System.Windows.Forms.PictureBox picIcon;
    }
}
