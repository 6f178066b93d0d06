/*
 * Edits the four camera preview centre offsets held in WeldForm.offsetDist. Load copies them into
 * the text boxes. Confirm parses them back, scales them by lens/2 into cameraPreviewX and
 * cameraPreviewY, and rewrites offset.ini. The array order is X camera X, Y camera X, X camera Y,
 * Y camera Y, so indices 1 and 2 are crossed relative to the order of the boxes on screen.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace 四光束熔接系统
{
    /// <summary>
    /// 设置两个相机预览中心偏移量的窗口，保存到offset.ini
    /// </summary>
    public partial class CenterOffsetForm : Form
    {
        public CenterOffsetForm()
        {
            InitializeComponent();
        }

        private void CenterOffsetForm_Load(object sender, EventArgs e)
        {
            tbOffsetXX.Text = WeldForm.offsetDist[0].ToString();
            // Index 1 fills the Y camera X box and index 2 the X camera Y box, matching the
            // indices used when saving.
            tbOffsetYX.Text = WeldForm.offsetDist[1].ToString();
            tbOffsetXY.Text = WeldForm.offsetDist[2].ToString();
            tbOffsetYY.Text = WeldForm.offsetDist[3].ToString();
        }

        /// <summary>
        /// 四个偏移量都是整数才保存：写入WeldForm.offsetDist，按主窗体加载时的方式作用到预览，
        /// 并与镜头倍率一起写回offset.ini
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            int offsetXX, offsetYX, offsetXY, offsetYY;
            // All four must parse as int before anything is stored, so one bad entry leaves
            // offsetDist, the previews and the file unchanged.
            if (!int.TryParse(tbOffsetXX.Text, out offsetXX) || !int.TryParse(tbOffsetYX.Text, out offsetYX) ||
                !int.TryParse(tbOffsetXY.Text, out offsetXY) || !int.TryParse(tbOffsetYY.Text, out offsetYY))
            {
                MessageBox.Show("请输入数字！");
                return;
            }
            WeldForm.offsetDist[0] = offsetXX;
            WeldForm.offsetDist[1] = offsetYX;
            WeldForm.offsetDist[2] = offsetXY;
            WeldForm.offsetDist[3] = offsetYY;

            //与主窗体加载时相同：偏移量乘以 lens/2，第二组取反作为预览的Y偏移
            float offsetX = (float)(WeldForm.offsetDist[0] * WeldForm.lens / 2);
            float offsetY = (float)(WeldForm.offsetDist[1] * WeldForm.lens / 2);
            float offsetX1 = (float)(WeldForm.offsetDist[2] * WeldForm.lens / 2);
            float offsetY1 = (float)(WeldForm.offsetDist[3] * WeldForm.lens / 2);
            // Example: offsetDist[2] = 10 with lens = 4 gives 20, so the X preview's offsetY
            // becomes -20.
            WeldForm.cameraPreviewX.offsetX = offsetX; WeldForm.cameraPreviewX.offsetY = -offsetX1;
            WeldForm.cameraPreviewY.offsetX = offsetY; WeldForm.cameraPreviewY.offsetY = -offsetY1;

            //一行：四个偏移量和镜头倍率，逗号分隔
            string str = WeldForm.offsetDist[0].ToString() + "," +
                         WeldForm.offsetDist[1].ToString() + "," +
                         WeldForm.offsetDist[2].ToString() + "," +
                         WeldForm.offsetDist[3].ToString() + "," +
                         WeldForm.lens.ToString();
            // FileMode.Create replaces the file with one line such as 10,5,-3,0 followed by lens.
            // If opening or writing throws, offsetDist and the previews have already been changed.
            FileStream fs = new FileStream(".\\offset.ini", FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(str);
            sw.Close(); //关闭文件
            fs.Close();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
