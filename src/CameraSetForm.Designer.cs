namespace 四光束熔接系统
{
    partial class CameraSetForm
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
            this.components = new System.ComponentModel.Container();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.rbAntiFlick3 = new System.Windows.Forms.RadioButton();
            this.rbAntiFlick2 = new System.Windows.Forms.RadioButton();
            this.rbAntiFlick1 = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.trackBarAnalogGain = new System.Windows.Forms.TrackBar();
            this.nudAnalogGain = new System.Windows.Forms.NumericUpDown();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.trackBarAeTime = new System.Windows.Forms.TrackBar();
            this.nudAeUs = new System.Windows.Forms.NumericUpDown();
            this.nudAeS = new System.Windows.Forms.NumericUpDown();
            this.panelAeTime = new System.Windows.Forms.Panel();
            this.nudAeMs = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudTarget = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cbAeMode = new System.Windows.Forms.ComboBox();
            this.trackBarTarget = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.panelAe = new System.Windows.Forms.Panel();
            this.cbAe = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cbCamera = new System.Windows.Forms.ComboBox();
            this.timerAe = new System.Windows.Forms.Timer(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.tbLens = new System.Windows.Forms.TextBox();
            this.btnSaveCameraSet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAnalogGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAnalogGain)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAeTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAeUs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAeS)).BeginInit();
            this.panelAeTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAeMs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTarget)).BeginInit();
            this.panelAe.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(135, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 9;
            this.label8.Text = "ms";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(62, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "s";
            // 
            // rbAntiFlick3
            // 
            this.rbAntiFlick3.AutoSize = true;
            this.rbAntiFlick3.Location = new System.Drawing.Point(187, 15);
            this.rbAntiFlick3.Name = "rbAntiFlick3";
            this.rbAntiFlick3.Size = new System.Drawing.Size(47, 16);
            this.rbAntiFlick3.TabIndex = 2;
            this.rbAntiFlick3.Text = "60Hz";
            this.rbAntiFlick3.UseVisualStyleBackColor = true;
            this.rbAntiFlick3.CheckedChanged += new System.EventHandler(this.rbAntiFlick3_CheckedChanged);
            // 
            // rbAntiFlick2
            // 
            this.rbAntiFlick2.AutoSize = true;
            this.rbAntiFlick2.Location = new System.Drawing.Point(100, 15);
            this.rbAntiFlick2.Name = "rbAntiFlick2";
            this.rbAntiFlick2.Size = new System.Drawing.Size(47, 16);
            this.rbAntiFlick2.TabIndex = 1;
            this.rbAntiFlick2.Text = "50Hz";
            this.rbAntiFlick2.UseVisualStyleBackColor = true;
            this.rbAntiFlick2.CheckedChanged += new System.EventHandler(this.rbAntiFlick2_CheckedChanged);
            // 
            // rbAntiFlick1
            // 
            this.rbAntiFlick1.AutoSize = true;
            this.rbAntiFlick1.Checked = true;
            this.rbAntiFlick1.Location = new System.Drawing.Point(16, 15);
            this.rbAntiFlick1.Name = "rbAntiFlick1";
            this.rbAntiFlick1.Size = new System.Drawing.Size(47, 16);
            this.rbAntiFlick1.TabIndex = 0;
            this.rbAntiFlick1.TabStop = true;
            this.rbAntiFlick1.Text = "直流";
            this.rbAntiFlick1.UseVisualStyleBackColor = true;
            this.rbAntiFlick1.CheckedChanged += new System.EventHandler(this.rbAntiFlick1_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 312);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "灯光频率";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 222);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "增益";
            // 
            // trackBarAnalogGain
            // 
            this.trackBarAnalogGain.AutoSize = false;
            this.trackBarAnalogGain.Cursor = System.Windows.Forms.Cursors.Default;
            this.trackBarAnalogGain.LargeChange = 250;
            this.trackBarAnalogGain.Location = new System.Drawing.Point(16, 35);
            this.trackBarAnalogGain.Maximum = 8000;
            this.trackBarAnalogGain.Minimum = 1000;
            this.trackBarAnalogGain.Name = "trackBarAnalogGain";
            this.trackBarAnalogGain.Size = new System.Drawing.Size(218, 22);
            this.trackBarAnalogGain.TabIndex = 6;
            this.trackBarAnalogGain.TickFrequency = 250;
            this.trackBarAnalogGain.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarAnalogGain.Value = 1000;
            this.trackBarAnalogGain.ValueChanged += new System.EventHandler(this.trackBarAnalogGain_ValueChanged);
            // 
            // nudAnalogGain
            // 
            this.nudAnalogGain.DecimalPlaces = 3;
            this.nudAnalogGain.Increment = new decimal(new int[] {
            250,
            0,
            0,
            196608});
            this.nudAnalogGain.Location = new System.Drawing.Point(16, 8);
            this.nudAnalogGain.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            196608});
            this.nudAnalogGain.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.nudAnalogGain.Name = "nudAnalogGain";
            this.nudAnalogGain.Size = new System.Drawing.Size(218, 21);
            this.nudAnalogGain.TabIndex = 3;
            this.nudAnalogGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudAnalogGain.Value = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.nudAnalogGain.ValueChanged += new System.EventHandler(this.nudAnalogGain_ValueChanged);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.trackBarAnalogGain);
            this.panel3.Controls.Add(this.nudAnalogGain);
            this.panel3.Location = new System.Drawing.Point(12, 237);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(252, 72);
            this.panel3.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(217, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "us";
            // 
            // trackBarAeTime
            // 
            this.trackBarAeTime.AutoSize = false;
            this.trackBarAeTime.Cursor = System.Windows.Forms.Cursors.Default;
            this.trackBarAeTime.LargeChange = 100;
            this.trackBarAeTime.Location = new System.Drawing.Point(16, 35);
            this.trackBarAeTime.Maximum = 31999;
            this.trackBarAeTime.Name = "trackBarAeTime";
            this.trackBarAeTime.Size = new System.Drawing.Size(218, 20);
            this.trackBarAeTime.TabIndex = 6;
            this.trackBarAeTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarAeTime.Value = 7999;
            this.trackBarAeTime.ValueChanged += new System.EventHandler(this.trackBarAeTime_ValueChanged);
            // 
            // nudAeUs
            // 
            this.nudAeUs.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudAeUs.Location = new System.Drawing.Point(160, 8);
            this.nudAeUs.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudAeUs.Name = "nudAeUs";
            this.nudAeUs.Size = new System.Drawing.Size(55, 21);
            this.nudAeUs.TabIndex = 5;
            this.nudAeUs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudAeUs.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudAeUs.ValueChanged += new System.EventHandler(this.nudAeUs_ValueChanged);
            // 
            // nudAeS
            // 
            this.nudAeS.Location = new System.Drawing.Point(16, 8);
            this.nudAeS.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudAeS.Name = "nudAeS";
            this.nudAeS.Size = new System.Drawing.Size(40, 21);
            this.nudAeS.TabIndex = 3;
            this.nudAeS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelAeTime
            // 
            this.panelAeTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAeTime.Controls.Add(this.label8);
            this.panelAeTime.Controls.Add(this.label7);
            this.panelAeTime.Controls.Add(this.label6);
            this.panelAeTime.Controls.Add(this.trackBarAeTime);
            this.panelAeTime.Controls.Add(this.nudAeUs);
            this.panelAeTime.Controls.Add(this.nudAeMs);
            this.panelAeTime.Controls.Add(this.nudAeS);
            this.panelAeTime.Location = new System.Drawing.Point(12, 147);
            this.panelAeTime.Name = "panelAeTime";
            this.panelAeTime.Size = new System.Drawing.Size(252, 72);
            this.panelAeTime.TabIndex = 14;
            // 
            // nudAeMs
            // 
            this.nudAeMs.Location = new System.Drawing.Point(79, 8);
            this.nudAeMs.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudAeMs.Name = "nudAeMs";
            this.nudAeMs.Size = new System.Drawing.Size(50, 21);
            this.nudAeMs.TabIndex = 4;
            this.nudAeMs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudAeMs.ValueChanged += new System.EventHandler(this.nudAeMs_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "曝光";
            // 
            // nudTarget
            // 
            this.nudTarget.Location = new System.Drawing.Point(184, 8);
            this.nudTarget.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudTarget.Name = "nudTarget";
            this.nudTarget.Size = new System.Drawing.Size(50, 21);
            this.nudTarget.TabIndex = 2;
            this.nudTarget.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudTarget.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudTarget.ValueChanged += new System.EventHandler(this.nudTarget_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "调节模式";
            // 
            // cbAeMode
            // 
            this.cbAeMode.FormattingEnabled = true;
            this.cbAeMode.Items.AddRange(new object[] {
            "自动曝光&自动增益",
            "自动增益&自动曝光",
            "自动曝光",
            "自动增益"});
            this.cbAeMode.Location = new System.Drawing.Point(73, 37);
            this.cbAeMode.Name = "cbAeMode";
            this.cbAeMode.Size = new System.Drawing.Size(161, 20);
            this.cbAeMode.TabIndex = 2;
            this.cbAeMode.SelectedIndexChanged += new System.EventHandler(this.cbAeMode_SelectedIndexChanged);
            // 
            // trackBarTarget
            // 
            this.trackBarTarget.AutoSize = false;
            this.trackBarTarget.Cursor = System.Windows.Forms.Cursors.Default;
            this.trackBarTarget.Location = new System.Drawing.Point(74, 7);
            this.trackBarTarget.Maximum = 255;
            this.trackBarTarget.Name = "trackBarTarget";
            this.trackBarTarget.Size = new System.Drawing.Size(104, 24);
            this.trackBarTarget.TabIndex = 1;
            this.trackBarTarget.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarTarget.Value = 255;
            this.trackBarTarget.ValueChanged += new System.EventHandler(this.trackBarTarget_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "目标亮度";
            // 
            // panelAe
            // 
            this.panelAe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAe.Controls.Add(this.nudTarget);
            this.panelAe.Controls.Add(this.label2);
            this.panelAe.Controls.Add(this.cbAeMode);
            this.panelAe.Controls.Add(this.trackBarTarget);
            this.panelAe.Controls.Add(this.label1);
            this.panelAe.Enabled = false;
            this.panelAe.Location = new System.Drawing.Point(12, 60);
            this.panelAe.Name = "panelAe";
            this.panelAe.Size = new System.Drawing.Size(252, 69);
            this.panelAe.TabIndex = 12;
            // 
            // cbAe
            // 
            this.cbAe.AutoSize = true;
            this.cbAe.Location = new System.Drawing.Point(12, 38);
            this.cbAe.Name = "cbAe";
            this.cbAe.Size = new System.Drawing.Size(72, 16);
            this.cbAe.TabIndex = 11;
            this.cbAe.Text = "自动曝光";
            this.cbAe.UseVisualStyleBackColor = true;
            this.cbAe.CheckedChanged += new System.EventHandler(this.cbAe_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.rbAntiFlick3);
            this.panel4.Controls.Add(this.rbAntiFlick2);
            this.panel4.Controls.Add(this.rbAntiFlick1);
            this.panel4.Location = new System.Drawing.Point(12, 327);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(252, 46);
            this.panel4.TabIndex = 18;
            // 
            // cbCamera
            // 
            this.cbCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCamera.FormattingEnabled = true;
            this.cbCamera.Items.AddRange(new object[] {
            "相机X",
            "相机Y"});
            this.cbCamera.Location = new System.Drawing.Point(12, 12);
            this.cbCamera.Name = "cbCamera";
            this.cbCamera.Size = new System.Drawing.Size(252, 20);
            this.cbCamera.TabIndex = 19;
            this.cbCamera.SelectedIndexChanged += new System.EventHandler(this.cbCamera_SelectedIndexChanged);
            // 
            // timerAe
            // 
            this.timerAe.Tick += new System.EventHandler(this.timerAe_Tick);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 376);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 20;
            this.label9.Text = "镜头倍率";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnConfirm);
            this.panel1.Controls.Add(this.tbLens);
            this.panel1.Location = new System.Drawing.Point(12, 391);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(252, 46);
            this.panel1.TabIndex = 21;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(159, 8);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // tbLens
            // 
            this.tbLens.Location = new System.Drawing.Point(16, 10);
            this.tbLens.Name = "tbLens";
            this.tbLens.Size = new System.Drawing.Size(113, 21);
            this.tbLens.TabIndex = 0;
            this.tbLens.Text = "1.5";
            this.tbLens.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnSaveCameraSet
            // 
            this.btnSaveCameraSet.Location = new System.Drawing.Point(92, 443);
            this.btnSaveCameraSet.Name = "btnSaveCameraSet";
            this.btnSaveCameraSet.Size = new System.Drawing.Size(75, 23);
            this.btnSaveCameraSet.TabIndex = 22;
            this.btnSaveCameraSet.Text = "保存设置";
            this.btnSaveCameraSet.UseVisualStyleBackColor = true;
            this.btnSaveCameraSet.Click += new System.EventHandler(this.btnSaveCameraSet_Click);
            // 
            // CameraSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(277, 473);
            this.Controls.Add(this.btnSaveCameraSet);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbCamera);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelAeTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panelAe);
            this.Controls.Add(this.cbAe);
            this.Controls.Add(this.panel4);
            this.Name = "CameraSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "相机曝光设置";
            this.Load += new System.EventHandler(this.CameraSetForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAnalogGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAnalogGain)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAeTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAeUs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAeS)).EndInit();
            this.panelAeTime.ResumeLayout(false);
            this.panelAeTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAeMs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTarget)).EndInit();
            this.panelAe.ResumeLayout(false);
            this.panelAe.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rbAntiFlick3;
        private System.Windows.Forms.RadioButton rbAntiFlick2;
        private System.Windows.Forms.RadioButton rbAntiFlick1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar trackBarAnalogGain;
        private System.Windows.Forms.NumericUpDown nudAnalogGain;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TrackBar trackBarAeTime;
        private System.Windows.Forms.NumericUpDown nudAeUs;
        private System.Windows.Forms.NumericUpDown nudAeS;
        private System.Windows.Forms.Panel panelAeTime;
        private System.Windows.Forms.NumericUpDown nudAeMs;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudTarget;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbAeMode;
        private System.Windows.Forms.TrackBar trackBarTarget;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelAe;
        private System.Windows.Forms.CheckBox cbAe;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox cbCamera;
        private System.Windows.Forms.Timer timerAe;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbLens;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnSaveCameraSet;
    }
}
