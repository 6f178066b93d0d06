/*
 * Asks for a weld program name and checks it against the caller's list of existing names. The
 * caller reads WeldProgramName after an OK result. Pressing Enter triggers Confirm through
 * AcceptButton.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace 四光束熔接系统
{
    /// <summary>
    /// 输入熔接程序名称的窗口，新建、重命名、复制熔接程序时使用
    /// </summary>
    public partial class SaveFileForm : Form
    {
        //已有的熔接程序名称
        List<string> names;

        /// <summary>
        /// 确定后输入的熔接程序名称
        /// </summary>
        public string WeldProgramName { get; set; }

        public SaveFileForm(string name, List<string> names)
        {
            InitializeComponent();
            tbName.Text = name;
            this.names = names;
        }

        /// <summary>
        /// 名称不为空且不与已有名称重复才返回OK，否则提示并保持窗口
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Because of the trim, "  A1 " is checked and stored as "A1", and an entry of only
            // spaces counts as empty.
            string name = tbName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("名称不能为空！");
                return;
            }
            // List.Contains compares exactly and is case-sensitive, so "a1" is accepted when "A1"
            // already exists.
            if (names.Contains(name))
            {
                MessageBox.Show("该名称已存在！");
                return;
            }
            WeldProgramName = name;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
