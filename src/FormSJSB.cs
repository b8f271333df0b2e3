/*
 * Lets an operator list candidate records for the current exam and subject by key prefix, mark
 * selected records for re-recognition and ask the image server to run it. button1_Click fills
 * dataGridView2 from a join of two per-exam tables. The menu handlers read the first column of the
 * selected rows as keys and build a quoted IN list with EscapeSqlValue. They reset recognition
 * columns in one transaction through runupdatesqls, then send a command through
 * gvar.sendcmdtoserver. The OMR_H handler can first upload a local format file through
 * sendbuffile, which records the file name in sbdgsname. Table names come from
 * getpara.strDatabase, scurksdm and scurkmdm, so these must be set before any query runs.
 */
using System;
using System.Collections.Generic; //泛型用
using System.Data;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.IO;
using System.Net.NetworkInformation;
using System.Web;
using System.Windows.Forms;
using Aliyun.OSS;
using Aliyun.OSS.Util;
using ZXing;
using ZXing.QrCode;
using MySqlConnector;


namespace HTTPScan
{
    public partial class Formsjsb : Form
    {
        /// <summary>
        /// Set false on entry to both menu handlers and true only where a handler runs to its end
        /// without an early return.
        /// </summary>
        private bool btjflag = false;
        /// <summary>
        /// File name of the last local format file uploaded by sendbuffile, placed as the last
        /// field of the REG command text; cleared before each OMR_H run.
        /// </summary>
        private string sbdgsname = "";

        public Formsjsb()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按条件查询：comboBox1 为考生号前缀，空为全部。
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // LIKE with the combo text plus "%" matches a key prefix, so "2301" matches every key
            // starting with it and empty text matches all rows. Only the key is a parameter;
            // database and table names are formatted in.
            string strsql = string.Format("select p.ksh, p.xm, p.kch, pp.sbbz from {0}.t_{1}_{2}_kmcjb p, {0}.t_{1}_{2}_smb pp where p.bmh = pp.bmh and p.ksh like @ksh order by p.ksh", getpara.strDatabase, getpara.scurksdm, getpara.scurkmdm);
            try
            {
                using (MySqlConnection conn = new MySqlConnection(getpara.sconn))
                {
                    // The adapter opens and closes the connection itself during Fill.
                    MySqlDataAdapter da = new MySqlDataAdapter(strsql, conn);
                    da.SelectCommand.Parameters.AddWithValue("@ksh", comboBox1.Text + "%");
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    // Clearing happens after Fill, so a failed query leaves the previous rows
                    // shown. Row values go in select order ksh, xm, kch, sbbz, and the menu
                    // handlers rely on column 0 holding ksh.
                    dataGridView2.Rows.Clear();
                    foreach (DataRow row in dt.Rows)
                    {
                        dataGridView2.Rows.Add(row.ItemArray);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 在一个事务中执行全部语句，出错则回滚并提示。
        /// </summary>
        private bool runupdatesqls(List<string> sqllist)
        {
            using (MySqlConnection conn = new MySqlConnection(getpara.sconn))
            {
                // Starts null so the catch block can tell whether BeginTransaction was reached
                // before rolling back.
                MySqlTransaction trans = null;
                try
                {
                    conn.Open();
                    trans = conn.BeginTransaction();
                    foreach (string strsql in sqllist)
                    {
                        // Every command joins the same transaction; the first failure skips the
                        // rest and the rollback undoes earlier statements. An empty list commits
                        // nothing and returns true.
                        MySqlCommand cmd = new MySqlCommand(strsql, conn, trans);
                        cmd.ExecuteNonQuery();
                    }
                    trans.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    if (trans != null)
                    {
                        trans.Rollback();
                    }
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// 上传本地格式文件到图像服务器：先发送 BDGS,文件名,长度 一行，再发送文件内容。
        /// </summary>
        private bool sendbuffile(string sfile)
        {
            byte[] bdata;
            try
            {
                bdata = File.ReadAllBytes(sfile);
            }
            catch
            {
                // A read failure returns before the server is contacted and before sbdgsname
                // changes.
                return false;
            }
            sbdgsname = Path.GetFileName(sfile);
            // Sends a header line with name and byte count, for example "BDGS,a.dat,1024",
            // followed by those 1024 bytes.
            return gvar.sendcmdtoserver(string.Format("BDGS,{0},{1}", sbdgsname, bdata.Length), bdata);
        }


        private void 自适应差异识别ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            btjflag = false;
            string strsql = "";
            List<string> sqllist = new List<string>();//定义sql语句集合
            #region
            // Once the grid holds rows, only the selected records are reset, and the handler
            // returns without reaching the whole-subject branch below.
            if (dataGridView2.Rows.Count > 0)
            {
                DialogResult result = MessageBox.Show(this, "已经按条件查询了记录，是否重新识别已选中?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Yes)
                {
                    FormVermm formver = new FormVermm();
                    formver.StartPosition = FormStartPosition.CenterParent;
                    formver.ShowDialog();
                    if (formver.bLogin)
                    {
                        if (dataGridView2.SelectedRows.Count == 0)
                        {
                            MessageBox.Show("请先选中要重新识别的记录");
                            return;
                        }

                        string sids = "(";
                        foreach (DataGridViewRow dr in dataGridView2.SelectedRows)
                        {
                            // Column 0 holds ksh from the query; a row whose cell value is null
                            // would throw here.
                            string sksh = dr.Cells[0].Value.ToString();
                            sids = sids + "'" + EscapeSqlValue(sksh) + "',";
                        }

                        // Cuts the trailing comma from "(" plus one quoted key and a comma per
                        // row, so two selected keys A and B give ('A','B'). At least one row is
                        // selected here, so the list is never empty.
                        sids = sids.Substring(0, sids.Length - 1) + ")";
                        // Clears sbbz_h, OMR_H and sbxcid_h only for selected keys whose sbbz
                        // compares below '3' as a string; other rows keep their results.
                        strsql = string.Format("update {0}.t_{1}_{2}_kmcjb p,{0}.t_{1}_{2}_smb pp set pp.sbbz_h = '0',pp.OMR_H = null,pp.sbxcid_h = null where pp.sbbz <'3' and p.bmh = pp.bmh and ksh in {3}", getpara.strDatabase, getpara.scurksdm, getpara.scurkmdm, sids);
                        sqllist.Add(strsql);
                        runupdatesqls(sqllist);
                        // After the reset, asks the server to rerun recognition for the current
                        // exam and subject in mode 4.
                        string scmd2 = string.Format("REG3,{0},{1},{2},4", getpara.sslid, getpara.scurksdm, getpara.scurkmdm);

                        bool ba2 = gvar.sendcmdtoserver(scmd2);
                        if (!ba2)
                        {
                            MessageBox.Show("联接图像服务器失败！");
                        }

                    }
                }
                return;
            }

            // With an empty grid no database row is reset; the server is only asked to rerun the
            // whole subject.
            DialogResult result1 = MessageBox.Show(this, "您确定要重新自适应方式差异识别吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result1 == DialogResult.Yes)
            {
                FormVermm formver = new FormVermm();
                formver.StartPosition = FormStartPosition.CenterParent;
                formver.ShowDialog();
                if (formver.bLogin)
                {
                    string scmd2 = string.Format("REG3,{0},{1},{2},4", getpara.sslid, getpara.scurksdm, getpara.scurkmdm);//getpara.sslid固定变量
                    bool ba2 = gvar.sendcmdtoserver(scmd2);
                    if (!ba2)
                    {
                        MessageBox.Show("联接图像服务器失败！");
                    }

                }
            }
#endregion
            // Reached only through the empty-grid path, since the other path returns earlier.
            btjflag = true;
        }

        private void 选中重新识别OMRHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btjflag = false;
            string sqlss = string.Format("您确定要重新识别[Omr_H]选中的记录吗?重新识别将清除原来所有的工作!", comboBox1.Text);
            string strsql = "";
            List<string> sqllist = new List<string>();//定义sql语句集合
            DialogResult result1 = MessageBox.Show(this, sqlss, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result1 == DialogResult.Yes)
            {
                FormVermm formver = new FormVermm();
                formver.StartPosition = FormStartPosition.CenterParent;
                formver.bsbomr = true;//显示已上传图像文件
                formver.ShowDialog();
                if (formver.bLogin)
                {
                    if (dataGridView2.SelectedRows.Count == 0)
                    {
                        MessageBox.Show("请先选中要重新识别的记录");
                        return;
                    }
                    // Cleared so a name from an earlier upload is not reused when the dialog
                    // chooses no local file.
                    sbdgsname = "";
                    // The upload runs before any database change, so a failed upload leaves every
                    // record as it was.
                    if (formver.bbdgs)
                    {
                        if (!sendbuffile(formver.sbdgs))//发送本地上传
                        {
                            MessageBox.Show("本地格式上传失败");
                            return;
                        }
                    }
                    string sids = "(";
                    foreach (DataGridViewRow dr in dataGridView2.SelectedRows)
                    {
                        string sksh = dr.Cells[0].Value.ToString();
                        sids = sids + "'" + EscapeSqlValue(sksh) + "',";
                    }

                    sids = sids.Substring(0, sids.Length - 1) + ")";
                    // Unlike the adaptive reset, this clears sbbz_H and sbxcid_H but leaves OMR_H
                    // in place.
                    strsql = string.Format("update {0}.t_{1}_{2}_kmcjb p,{0}.t_{1}_{2}_smb pp set pp.sbbz_H = '0',pp.sbxcid_H = null where pp.sbbz <'3' and p.bmh = pp.bmh and ksh in {3}", getpara.strDatabase, getpara.scurksdm, getpara.scurkmdm, sids);
                    sqllist.Add(strsql);
                    runupdatesqls(sqllist);
                    string scmd2 = string.Format("REG,{0},{1},{2},5,{3}", getpara.sslid, getpara.scurksdm, getpara.scurkmdm, sbdgsname);
                    bool ba2 = false;
                    // FormScan.KGTSBFS selects the command: "4" and "3" send REG3, "2" sends REG2,
                    // and any other value sends nothing.
                    if (FormScan.KGTSBFS == "4")
                    {
                        scmd2 = string.Format("REG3,{0},{1},{2},4", getpara.sslid, getpara.scurksdm, getpara.scurkmdm);
                        ba2 = gvar.sendcmdtoserver(scmd2);
                        if (!ba2)
                        {
                            MessageBox.Show("联接图像服务器失败！");
                        }
                    }
                    else if (FormScan.KGTSBFS == "2")
                    {
                        scmd2 = string.Format("REG2,{0},{1},{2},4", getpara.sslid, getpara.scurksdm, getpara.scurkmdm);
                        ba2 = gvar.sendcmdtoserver(scmd2);
                        if (!ba2)
                        {
                            MessageBox.Show("联接图像服务器失败！");
                        }
                    }
                    else if (FormScan.KGTSBFS == "3")
                    {
                        scmd2 = string.Format("REG3,{0},{1},{2},4", getpara.sslid, getpara.scurksdm, getpara.scurkmdm);
                        ba2 = gvar.sendcmdtoserver(scmd2);
                        if (!ba2)
                        {
                            MessageBox.Show("联接图像服务器失败！");
                        }
                    }
                }
            }
            btjflag = true;
        }

        /// <summary>
        /// Makes a value fit inside single quotes in SQL text by doubling quotes and backslashes;
        /// null or empty input comes back unchanged.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // Backslashes are doubled before quotes, so O'Brien becomes O''Brien and a\b becomes
            // a\\b, and no added character is escaped twice.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Image formats collected in one set for membership tests. Undefined and DontCare share
        /// one value, so the set keeps one copy of it.
        /// </summary>
        private static readonly HashSet<PixelFormat> indexedPixelFormats = new HashSet<PixelFormat>
        {
                PixelFormat.Undefined,
                PixelFormat.DontCare,
                PixelFormat.Format16bppArgb1555, PixelFormat.Format1bppIndexed,
                PixelFormat.Format4bppIndexed, PixelFormat.Format8bppIndexed
        };


    }


}
