namespace 四光束熔接系统
{
    partial class CenterOffsetForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbOffsetXX = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbOffsetXY = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbOffsetYX = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbOffsetYY = new System.Windows.Forms.TextBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "X相机X偏移";
            // 
            // tbOffsetXX
            // 
            this.tbOffsetXX.Location = new System.Drawing.Point(110, 20);
            this.tbOffsetXX.Name = "tbOffsetXX";
            this.tbOffsetXX.Size = new System.Drawing.Size(120, 21);
            this.tbOffsetXX.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "X相机Y偏移";
            // 
            // tbOffsetXY
            // 
            this.tbOffsetXY.Location = new System.Drawing.Point(110, 50);
            this.tbOffsetXY.Name = "tbOffsetXY";
            this.tbOffsetXY.Size = new System.Drawing.Size(120, 21);
            this.tbOffsetXY.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "Y相机X偏移";
            // 
            // tbOffsetYX
            // 
            this.tbOffsetYX.Location = new System.Drawing.Point(110, 80);
            this.tbOffsetYX.Name = "tbOffsetYX";
            this.tbOffsetYX.Size = new System.Drawing.Size(120, 21);
            this.tbOffsetYX.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "Y相机Y偏移";
            // 
            // tbOffsetYY
            // 
            this.tbOffsetYY.Location = new System.Drawing.Point(110, 110);
            this.tbOffsetYY.Name = "tbOffsetYY";
            this.tbOffsetYY.Size = new System.Drawing.Size(120, 21);
            this.tbOffsetYY.TabIndex = 7;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(44, 150);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 27);
            this.btnConfirm.TabIndex = 8;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(155, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CenterOffsetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 195);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.tbOffsetYY);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbOffsetYX);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbOffsetXY);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbOffsetXX);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CenterOffsetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "中心偏移";
            this.Load += new System.EventHandler(this.CenterOffsetForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbOffsetXX;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbOffsetXY;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbOffsetYX;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbOffsetYY;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
    }
}
