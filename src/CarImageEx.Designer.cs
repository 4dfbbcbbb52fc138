namespace Commons.Forms {
    public partial class CarImageEx {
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

        public DevExpress.XtraEditors.PictureEdit pictureEdit;
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl = new DevExpress.XtraEditors.LabelControl();
            this.panelMassage = new System.Windows.Forms.Panel();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.lblInTime = new DevExpress.XtraEditors.LabelControl();
            this.lblInChannel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            this.panelMassage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureEdit
            // 
            this.pictureEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit.Location = new System.Drawing.Point(0, 0);
            this.pictureEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Black;
            this.pictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit.Size = new System.Drawing.Size(249, 219);
            this.pictureEdit.TabIndex = 92;
            this.pictureEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CarImageEx_MouseDown);
            this.pictureEdit.MouseEnter += new System.EventHandler(this.CarImageEx_MouseEnter);
            this.pictureEdit.MouseLeave += new System.EventHandler(this.CarImageEx_MouseLeave);
            this.pictureEdit.MouseHover += new System.EventHandler(this.CarImageEx_MouseHover);
            this.pictureEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CarImageEx_MouseUp);
            // 
            // labelControl
            // 
            this.labelControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl.Appearance.ForeColor = System.Drawing.SystemColors.Window;
            this.labelControl.Location = new System.Drawing.Point(1, 0);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(100, 29);
            this.labelControl.TabIndex = 93;
            this.labelControl.Text = "暂无图片";
            // 
            // panelMassage
            // 
            this.panelMassage.BackColor = System.Drawing.Color.Transparent;
            this.panelMassage.Controls.Add(this.lblMessage);
            this.panelMassage.Controls.Add(this.lblInTime);
            this.panelMassage.Controls.Add(this.lblInChannel);
            this.panelMassage.Controls.Add(this.labelControl);
            this.panelMassage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMassage.Location = new System.Drawing.Point(0, 0);
            this.panelMassage.Name = "panelMassage";
            this.panelMassage.Size = new System.Drawing.Size(249, 41);
            this.panelMassage.TabIndex = 94;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMessage.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(136, 28);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(112, 13);
            this.lblMessage.TabIndex = 95;
            this.lblMessage.Text = "双击图片显示费用";
            // 
            // lblInTime
            // 
            this.lblInTime.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblInTime.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInTime.Appearance.ForeColor = System.Drawing.SystemColors.Window;
            this.lblInTime.Location = new System.Drawing.Point(3, 26);
            this.lblInTime.Name = "lblInTime";
            this.lblInTime.Size = new System.Drawing.Size(56, 13);
            this.lblInTime.TabIndex = 97;
            this.lblInTime.Text = "进场时间";
            // 
            // lblInChannel
            // 
            this.lblInChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInChannel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblInChannel.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInChannel.Appearance.ForeColor = System.Drawing.SystemColors.Window;
            this.lblInChannel.Location = new System.Drawing.Point(163, 5);
            this.lblInChannel.Name = "lblInChannel";
            this.lblInChannel.Size = new System.Drawing.Size(84, 13);
            this.lblInChannel.TabIndex = 96;
            this.lblInChannel.Text = "进场通道名称";
            // 
            // CarImageEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMassage);
            this.Controls.Add(this.pictureEdit);
            this.Name = "CarImageEx";
            this.Size = new System.Drawing.Size(249, 219);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CarImageEx_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            this.panelMassage.ResumeLayout(false);
            this.panelMassage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.LabelControl labelControl;
        private System.Windows.Forms.Panel panelMassage;
        public DevExpress.XtraEditors.LabelControl lblMessage;
        public DevExpress.XtraEditors.LabelControl lblInTime;
        public DevExpress.XtraEditors.LabelControl lblInChannel;


    }
}
