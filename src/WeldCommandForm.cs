/*
 * Lets the user pick one entry from a fixed list of weld command names. After an OK result, the
 * entry's text is available in commandName.
 */
using System;
using System.Windows.Forms;

namespace 四光束熔接系统
{
    /// <summary>
    /// 选择要插入的熔接指令的窗口
    /// </summary>
    public partial class WeldCommandForm : Form
    {
        /// <summary>
        /// 确定后选中的指令名称
        /// </summary>
        public string commandName { get; set; }

        public WeldCommandForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 未选中指令时提示并保持窗口。分组标题也可选中，插入时不匹配任何指令
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which is the list's state when the
            // form opens.
            if (WeldCommandList.SelectedIndex == -1)
            {
                MessageBox.Show("请选择命令！");
                return;
            }
            commandName = WeldCommandList.SelectedItem.ToString();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
