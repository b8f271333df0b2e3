/*
 * Password check shown before re-recognition. The caller sets bsbomr before showing the dialog,
 * because Load reads it once to show or hide the layout-file controls; after the dialog closes,
 * the caller reads bLogin, bbdgs and sbdgs.
 */
using System;
using System.Windows.Forms;

namespace HTTPScan
{
    /// <summary>
    /// 重新识别前的密码确认。bsbomr 为 true 时显示本地格式选择。
    /// </summary>
    public partial class FormVermm : Form
    {
        public bool bLogin = false;
        public bool bsbomr = false;
        public bool bbdgs = false;
        public string sbdgs = "";

        public FormVermm()
        {
            InitializeComponent();
        }

        private void FormVermm_Load(object sender, EventArgs e)
        {
            checkBox1.Visible = bsbomr;
            textBox2.Visible = bsbomr;
            button3.Visible = bsbomr;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // This is an exact, case-sensitive match. If smm is missing from App.config it is
            // null, and no typed text equals it.
            if (textBox1.Text != getpara.smm)
            {
                MessageBox.Show("密码错误");
                return;
            }
            // The results are set only on a correct password; 取消 or closing the window leaves
            // bLogin false.
            bLogin = true;
            bbdgs = checkBox1.Checked;
            sbdgs = textBox2.Text;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Choosing a file also ticks 本地格式; cancelling the file dialog leaves both controls
                // as they were.
                textBox2.Text = ofd.FileName;
                checkBox1.Checked = true;
            }
        }
    }
}
