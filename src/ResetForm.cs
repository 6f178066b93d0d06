/*
 * Edits the left and right Z reset distances in micrometres kept in WeldForm.resetPos. Save stores
 * them in memory and in resetPos.ini. Reset reads the text boxes directly, so it uses unsaved
 * values and leaves resetPos unchanged.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace 四光束熔接系统
{
    /// <summary>
    /// 左右Z轴复位距离（单位um）的设置窗口，保存到resetPos.ini，并可按该距离复位
    /// </summary>
    public partial class ResetForm : Form
    {
        public ResetForm()
        {
            InitializeComponent();
        }

        private void ResetForm_Load(object sender, EventArgs e)
        {
            tbResetLeft.Text = WeldForm.resetPos[0].ToString();
            tbResetRight.Text = WeldForm.resetPos[1].ToString();
        }

        /// <summary>
        /// 保存复位距离到WeldForm.resetPos和resetPos.ini，格式为“左,右”，不换行
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int left, right;
            // Both must parse as int, or neither value is stored.
            if (!int.TryParse(tbResetLeft.Text, out left) || !int.TryParse(tbResetRight.Text, out right))
            {
                MessageBox.Show("请输入数字！");
                return;
            }
            WeldForm.resetPos[0] = left;
            WeldForm.resetPos[1] = right;
            // FileMode.Create replaces the file, whose whole content becomes something like
            // 1500,2000.
            FileStream fs = new FileStream(".\\resetPos.ini", FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            sw.Write(left.ToString() + "," + right.ToString());
            sw.Close(); //关闭文件
            fs.Close();
        }

        /// <summary>
        /// 左右Z轴向外Jog到限位，再向内走复位距离（um换算成mm）
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            int left, right;
            if (!int.TryParse(tbResetLeft.Text, out left) || !int.TryParse(tbResetRight.Text, out right))
            {
                MessageBox.Show("请输入数字！");
                return;
            }
            // Example: 1500 um becomes -1500 / 1000.0 = -1.5. The left axis call runs before the
            // right one, both on the UI thread.
            WeldForm.weldForm.AxisResetPos(WeldForm.axisFixtrueLeft, -left / 1000.0);
            WeldForm.weldForm.AxisResetPos(WeldForm.axisFixtrueRight, -right / 1000.0);
        }
    }
}
