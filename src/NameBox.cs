/*
 * The name dialog that the new and rename preset actions open modally. OK hands the typed name to
 * MHW.保存文件名 and closes; closing any other way leaves the name the caller cleared.
 */
using System;
using System.Windows.Forms;

namespace BRARERO
{
    public partial class NameBox : Form
    {
        public NameBox()
        {
            InitializeComponent();
        }

        private void 确定_button_Click(object sender, EventArgs e)
        {
            MHW.保存文件名 = 方案名称_textBox.Text;
            Close();
        }
    }
}
