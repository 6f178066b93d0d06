namespace 四光束熔接系统
{
    partial class WeldCommandForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.WeldCommandList = new System.Windows.Forms.ListBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // WeldCommandList
            // 
            this.WeldCommandList.Font = new System.Drawing.Font("宋体", 12F);
            this.WeldCommandList.FormattingEnabled = true;
            this.WeldCommandList.ItemHeight = 16;
            this.WeldCommandList.Items.AddRange(new object[] {
            "-----------------推进-----------------",
            "左推进",
            "右推进",
            "双推进",
            "左光纤到位",
            "右光纤到位",
            "双到位",
            "设置间距",
            "-----------------激光-----------------",
            "开启激光",
            "关闭激光",
            "激光设置",
            "等待",
            "-----------------对齐-----------------",
            "XY 对齐",
            "XYθ 对齐",
            "-----------------其他-----------------",
            "开灯",
            "关灯",
            "分割线",
            "拉力清零"});
            this.WeldCommandList.Location = new System.Drawing.Point(12, 12);
            this.WeldCommandList.Name = "WeldCommandList";
            this.WeldCommandList.Size = new System.Drawing.Size(326, 340);
            this.WeldCommandList.TabIndex = 0;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(152, 362);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 27);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(263, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // WeldCommandForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 400);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.WeldCommandList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WeldCommandForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "插入熔接指令";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox WeldCommandList;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
    }
}
