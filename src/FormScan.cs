/*
 * Checks a USB key serial against a configured system serial when the form loads, and adds part of
 * that serial to the window title. It loads scan results from scan.json in the scan directory into
 * dataGridView1, one row per sheet. It then validates and groups the rows in place through
 * checkmpage. The grid cells (sbksh, sbbz, pagenum, kmdm, xm, ymwz, gjzzjbz, and the image paths
 * in columns 1 and 2) are the only state the steps share, read and rewritten by column name. The
 * grid must be loaded before checkmpage runs, because checkmpage calls ToString on cell values and
 * button1_Click fills every column with a string.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using TWAINWorkingGroup;
using TWAINWorkingGroup.Sample;


namespace HTTPScan
{
    public partial class FormScan : Form
    {
        /// <summary>
        /// Read once from appSettings when the class is first used; it is null if the key is
        /// absent.
        /// </summary>
        public static string KGTSBFS = ConfigurationManager.AppSettings["KGTSBFS"];//重新识别方式
        /// <summary>
        /// A missing key gives null, which Convert.ToInt32 turns into 0, and a non-numeric value
        /// throws when the form is built; only 1 turns on the multi-sheet renumbering block in
        /// checkmpage.
        /// </summary>
        int Code_Use = Convert.ToInt32(ConfigurationManager.AppSettings["Code_Use"]);

        public FormScan()
        {
            InitializeComponent();
        }

        private void FormScan_Load(object sender, EventArgs e)
        {
            // checkdogsno returns 0 when the configured serial is empty or matches the key's
            // serial; any other result closes the form before the title is changed.
            if (checkdogsno(getpara.ssysno) != 0)
            {
                MessageBox.Show("USB加密狗与系统序列号不符！");
                this.Close();
                return;
            }
            // Appends checksysno's fragment to the title, for example "Scan" with serial
            // "a-bc-de-f-g" becomes "Scan bcd"; an unusable serial appends nothing after the
            // space.
            this.Text = string.Format("{0} {1}", this.Text, checksysno(getpara.ssysno));
        }

        /// <summary>
        /// 扫描：读取扫描目录中的 scan.json，每张一行。
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Reading is fixed to the file name scan.json under getpara.sscandir; a missing file
            // shows a message and leaves the grid untouched.
            string sfile = Path.Combine(getpara.sscandir, "scan.json");
            if (!File.Exists(sfile))
            {
                MessageBox.Show(string.Format("扫描目录中没有{0}", sfile));
                return;
            }
            // The JSON must be an array of objects whose values are strings; each object becomes
            // one row and its keys are matched against column Name, not header text.
            List<Dictionary<string, string>> lsheets = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(File.ReadAllText(sfile));
            // Clearing first makes a repeated click replace the rows rather than append to them.
            dataGridView1.Rows.Clear();
            foreach (Dictionary<string, string> dsheet in lsheets)
            {
                // Rows.Add returns the index of the new row, which is used to address its cells.
                int irow = dataGridView1.Rows.Add();
                foreach (DataGridViewColumn col in dataGridView1.Columns)
                {
                    string sval;
                    // A key absent from the object still gets a value: ymwz and gjzzjbz get "0",
                    // because checkmpage compares them with "0" and "1", and every other column
                    // gets "", so later ToString calls never see null.
                    if (!dsheet.TryGetValue(col.Name, out sval))
                    {
                        sval = (col.Name == "ymwz" || col.Name == "gjzzjbz") ? "0" : "";
                    }
                    dataGridView1.Rows[irow].Cells[col.Index].Value = sval;
                }
            }
        }

        /// <summary>
        /// Passing true makes checkmpage show each problem in a message box; the success message
        /// appears only when every check returned true.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (checkmpage(true))
            {
                MessageBox.Show("检查通过");
            }
        }

        /// <summary>
        /// 两个页码串（如 "1,2,5,6,3,4,"）所含页码相同则为 true，与顺序无关。
        /// </summary>
        private bool scmp(string s1, string s2)
        {
            // Splitting drops the empty piece left by the trailing comma, so "1,2," gives two
            // entries.
            List<string> l1 = s1.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            List<string> l2 = s2.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            l1.Sort();
            l2.Sort();
            // Sorting both lists makes order irrelevant but keeps counts, so "3,4,1,2," equals
            // "1,2,3,4," while "1,2,1,2," does not equal "1,2,".
            return l1.SequenceEqual(l2);
        }

        /// <summary>
        /// Works through phases on the grid in order: optional renumbering of repeated sbksh rows,
        /// marking of duplicates, a four-sheet repair, optional filling of blocks, grouping of
        /// sheets under their "1,2," row, and a final pass for rows left unmarked. Returns false
        /// when any check fails; with bdiserr false no message boxes appear.
        /// </summary>
        private bool checkmpage(bool bdiserr)
        {
            // The counters are reused across phases; j ends each grouping step holding the number
            // of sheets found for the current group, head row included.
            int i = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            int m = 0;
            bool bret = true;
            // In this single-sheet mode, rows sharing an sbksh are treated as further sheets of
            // the first such row. ymwz is reset so that the loop below can use it to mark rows
            // already taken into a group.
            if (getpara.stydkt == "2" && getpara.icurkmsheetcnt == 1)
            {
                for (k = 0; k < dataGridView1.RowCount; k++)
                {
                    dataGridView1.Rows[k].Cells["ymwz"].Value = "0";
                }
                for (k = 0; k < dataGridView1.RowCount; k++)
                {
                    string ss = dataGridView1.Rows[k].Cells["ymwz"].Value.ToString();
                    if (ss == "0")
                    {
                        string ksh = dataGridView1.Rows[k].Cells["sbksh"].Value.ToString();
                        string bz = dataGridView1.Rows[k].Cells["sbbz"].Value.ToString();
                        // Only rows with sbbz "9" start a group; other rows with ymwz "0" are
                        // passed over here.
                        if (bz == "9")
                        {
                            j = 1;
                            for (i = k + 1; i < dataGridView1.RowCount; i++)
                            {
                                if (dataGridView1.Rows[i].Cells["sbksh"].Value.ToString() == ksh)
                                {
                                    j++;
                                    // For the second match j is 2, so the names end in "_3.jpg"
                                    // and "_4.jpg"; the third match gives "_5.jpg" and "_6.jpg".
                                    string fn1 = "_" + (j * 2 - 1).ToString() + ".jpg";
                                    string fn2 = "_" + (j * 2).ToString() + ".jpg";
                                    string s1fn = dataGridView1.Rows[i].Cells[1].Value.ToString();
                                    string s2fn = dataGridView1.Rows[i].Cells[2].Value.ToString();
                                    // Target names come from the head row's image paths by
                                    // replacing "_1.jpg" and "_2.jpg", so "x_1.jpg" becomes
                                    // "x_3.jpg"; a path without that ending is left unchanged.
                                    string t1fn = dataGridView1.Rows[k].Cells[1].Value.ToString().Replace("_1.jpg", fn1);
                                    string t2fn = dataGridView1.Rows[k].Cells[2].Value.ToString().Replace("_2.jpg", fn2);

                                    // Overwrite is allowed; a missing source file throws, and the
                                    // exception leaves checkmpage partway through its changes to
                                    // the grid.
                                    File.Copy(s1fn, t1fn, true);
                                    File.Copy(s2fn, t2fn, true);


                                    // A nonzero ymwz stops the outer loop from starting a new
                                    // group at this row, and pagenum becomes the pair for its
                                    // position, for example "3,4," for j = 2.
                                    dataGridView1.Rows[i].Cells["ymwz"].Value = j.ToString();
                                    dataGridView1.Rows[i].Cells["pagenum"].Value = string.Format("{0},{1},", j*2-1, j*2);
                                }
                            }
                            // The head row records the total sheet count of its group.
                            dataGridView1.Rows[k].Cells["ymwz"].Value = j.ToString();

                        }
                    }
                }
               return true;
            }

            // The same renumbering as above, without copying files, for multi-sheet runs with
            // Code_Use 1; it rewrites pagenum so the grouping phase below sees pairs in sequence.
            if (getpara.stydkt == "2" && getpara.icurkmsheetcnt > 1 && Code_Use == 1)
            {
                for (k = 0; k < dataGridView1.RowCount; k++)
                {
                    dataGridView1.Rows[k].Cells["ymwz"].Value = "0";
                }
                for (k = 0; k < dataGridView1.RowCount; k++)
                {
                    string ss = dataGridView1.Rows[k].Cells["ymwz"].Value.ToString();
                    if (ss == "0")
                    {
                        string ksh = dataGridView1.Rows[k].Cells["sbksh"].Value.ToString();
                        string bz = dataGridView1.Rows[k].Cells["sbbz"].Value.ToString();
                        if (bz == "9")
                        {
                            j = 1;
                            for (i = k + 1; i < dataGridView1.RowCount; i++)
                            {
                                if (dataGridView1.Rows[i].Cells["sbksh"].Value.ToString() == ksh)
                                {
                                    j++;
                                    dataGridView1.Rows[i].Cells["ymwz"].Value = j.ToString();
                                    dataGridView1.Rows[i].Cells["pagenum"].Value = string.Format("{0},{1},", j * 2 - 1, j * 2);
                                }
                            }
                            dataGridView1.Rows[k].Cells["ymwz"].Value = j.ToString();

                        }
                    }
                }
            }

            // Any single-sheet run that has not already returned is accepted here without further
            // checks.
            if (getpara.icurkmsheetcnt == 1)
            {
                return true;
            }

            // Marks duplicates: a row with sbbz "9" or "8" and a non-empty sbksh is compared with
            // every later row, and a later row with the same sbksh, pagenum and kmdm is marked.
            for (k = 0; k < dataGridView1.RowCount; k++)
            {
                bool bmyjmz = false;
                string ksh = dataGridView1.Rows[k].Cells["sbksh"].Value.ToString();
                string page = dataGridView1.Rows[k].Cells["pagenum"].Value.ToString();
                string bz = dataGridView1.Rows[k].Cells["sbbz"].Value.ToString();
                string kmdm = dataGridView1.Rows[k].Cells["kmdm"].Value.ToString();
                if (ksh != "")
                {
                    if (bz == "9" || bz == "8")
                    {
                        for (int j1 = k+1; j1 < dataGridView1.RowCount; j1++)
                        {
                            string ksh1 = dataGridView1.Rows[j1].Cells["sbksh"].Value.ToString();
                            string page1 = dataGridView1.Rows[j1].Cells["pagenum"].Value.ToString();
                            string kmdm1 = dataGridView1.Rows[j1].Cells["kmdm"].Value.ToString();

                            if (ksh1 == ksh && page1 == page && kmdm == kmdm1)
                            {
                                // Marked rows get xm "重号" and sbbz "2"; with sbbz "2" they are
                                // skipped as starting rows later in this loop and cannot head a
                                // group below.
                                dataGridView1.Rows[j1].Cells["xm"].Value = "重号";
                                dataGridView1.Rows[j1].Cells["sbbz"].Value = "2";
                                bmyjmz = true;
                            }

                            // Once a match has been seen, row k itself is given the same mark.
                            if (bmyjmz)
                            {
                                dataGridView1.Rows[k].Cells["xm"].Value = "重号";
                                dataGridView1.Rows[k].Cells["sbbz"].Value = "2";
                            }
                        }
                    }
                }
            }

 

            // Repairs four-sheet runs: the bounds keep k-3 and k+1 inside the grid, and RowCount
            // must be above 4 for that range to exist.
            if (getpara.stydkt == "2" && getpara.icurkmsheetcnt == 4 && dataGridView1.RowCount > 4)
            {
                for (k= 3; k < dataGridView1.RowCount-1; k++)
                {
                    // The row is a candidate when its sbksh equals getpara.skhqz, or skhqz
                    // followed by ".".
                    if (dataGridView1.Rows[k].Cells["sbksh"].Value.ToString() == getpara.skhqz || dataGridView1.Rows[k].Cells["sbksh"].Value.ToString() == getpara.skhqz+".")
                    {
                        string ksh1 = dataGridView1.Rows[k - 3].Cells["sbksh"].Value.ToString();
                        string ksh2 = dataGridView1.Rows[k - 2].Cells["sbksh"].Value.ToString();
                        string ksh3 = dataGridView1.Rows[k - 1].Cells["sbksh"].Value.ToString();
                        string ksh5 = dataGridView1.Rows[k + 1].Cells["sbksh"].Value.ToString();

                        string bz1 = dataGridView1.Rows[k - 3].Cells["sbbz"].Value.ToString();
                        string bz5 = dataGridView1.Rows[k + 1].Cells["sbbz"].Value.ToString();

                        string page1 = dataGridView1.Rows[k - 3].Cells["pagenum"].Value.ToString();
                        string page2 = dataGridView1.Rows[k - 2].Cells["pagenum"].Value.ToString();
                        string page3 = dataGridView1.Rows[k - 1].Cells["pagenum"].Value.ToString();
                        string page5 = dataGridView1.Rows[k + 1].Cells["pagenum"].Value.ToString();

                        string kmdm1 = dataGridView1.Rows[k - 3].Cells["kmdm"].Value.ToString();
                        string kmdm5 = dataGridView1.Rows[k + 1].Cells["kmdm"].Value.ToString();

                        // The three rows above must share one sbksh and carry pages "1,2,", "3,4,"
                        // and "5,6,", with sbbz "9" on the first of them.
                        if (ksh1 == ksh2 && ksh1 == ksh3 && page1 == "1,2," && page2 == "3,4," && page3 == "5,6," && bz1=="9")
                        {
                            if (ksh1 != ksh5 || kmdm1 != kmdm5)
                            {
                                // The next row must look like the start of another group (a
                                // different sbksh or kmdm, sbbz "9", pages "1,2,") before the
                                // candidate is taken as the fourth sheet.
                                if (bz5 == "9" && page5 == "1,2,")
                                {
                                    // The candidate joins the group above as pages "7,8," with
                                    // sbbz "9", takes xm and kmdm from the row above, and gets
                                    // gjzzjbz "1", which grouping later copies to the head row.
                                    dataGridView1.Rows[k].Cells["sbksh"].Value = ksh1;
                                    dataGridView1.Rows[k].Cells["sbbz"].Value = "9";
                                    dataGridView1.Rows[k].Cells["pagenum"].Value = "7,8,";
                                    dataGridView1.Rows[k].Cells["gjzzjbz"].Value = "1";
                                    dataGridView1.Rows[k].Cells["xm"].Value = dataGridView1.Rows[k - 1].Cells["xm"].Value;
                                    dataGridView1.Rows[k].Cells["kmdm"].Value = dataGridView1.Rows[k - 1].Cells["kmdm"].Value;
                                }
                            }

                        }
                    }                
                }
            }


            // ymwz is reset because grouping below uses "1" to mean a row was taken into a group
            // and "0" to mean it was not.
            for (k = 0; k < dataGridView1.RowCount; k++)
            {
                dataGridView1.Rows[k].Cells["ymwz"].Value = "0";
            }

            // Under this condition the rows are assumed to come in fixed blocks of icurkmsheetcnt.
            // A row count that is not a multiple of the block size fails at once, before any
            // grouping.
            if (getpara.icurkmkeycnt < getpara.icurkmsheetcnt || getpara.isbksh==0)
            {
                if (dataGridView1.RowCount % getpara.icurkmsheetcnt != 0)
                {
                    if (bdiserr)
                    {
                        string sserr = string.Format("扫描张数不是[{0}]的倍数", getpara.icurkmsheetcnt);
                        MessageBox.Show(sserr);
                    }

                    bret = false;
                    return bret;
                }

                for (m = 0; m < dataGridView1.RowCount; m++)
                {
                    // Every row that is not first in its block copies sbksh and xm from the row
                    // above, which carries the first row's values down; with 3 sheets, rows 1 and
                    // 2 take row 0's values and rows 4 and 5 take row 3's.
                    if (m % getpara.icurkmsheetcnt != 0)
                    {
                        dataGridView1.Rows[m].Cells["sbksh"].Value = dataGridView1.Rows[m - 1].Cells["sbksh"].Value.ToString();
                        dataGridView1.Rows[m].Cells["xm"].Value = dataGridView1.Rows[m - 1].Cells["xm"].Value.ToString();
                    }
                }
            }

            string slispagenum = "";
            string slispagenum1 = "";
            // Builds the expected full page list, for example "1,2,3,4,5,6," for three sheets.
            for (l = 0; l < getpara.icurkmsheetcnt; l++)
            {
                slispagenum += string.Format("{0},{1},", l * 2 + 1, l * 2 + 2);
            }

            for (m = 0; m < dataGridView1.RowCount; m++)
            {
                string spagenum = "";
                if (getpara.icurkmsheetcnt >= 2)
                {
                    spagenum = dataGridView1.Rows[m].Cells["pagenum"].Value.ToString();
                    // Only rows with pages "1,2," are group heads; the continue also skips the
                    // completeness checks below for every other row.
                    if (spagenum != "1,2,")
                    {
                        continue;
                    }
                    slispagenum1 = spagenum;
                    // slispagenum1 and spagenum both start from the head's own "1,2,", and j
                    // counts the head as the first sheet.
                    j = 1;
                    List<string> lsi = new List<string>();
                    for (i = 0; i < dataGridView1.RowCount; i++)
                    {
                        // Rows already taken (ymwz "1") are skipped, so one row cannot join two
                        // groups in this pass.
                        if (i != m && dataGridView1.Rows[i].Cells["ymwz"].Value.ToString() != "1")
                        {
                            if (dataGridView1.Rows[m].Cells["sbbz"].Value.ToString() == "9" || dataGridView1.Rows[m].Cells["sbbz"].Value.ToString() == "8")
                            {
                                // A member must share the head's sbksh and kmdm; the head's sbbz
                                // must be "9" or "8".
                                if (dataGridView1.Rows[m].Cells["pagenum"].Value.ToString() == "1,2," && dataGridView1.Rows[m].Cells["sbksh"].Value.ToString() == dataGridView1.Rows[i].Cells["sbksh"].Value.ToString()
                                    && dataGridView1.Rows[m].Cells["kmdm"].Value.ToString() == dataGridView1.Rows[i].Cells["kmdm"].Value.ToString())
                                {
                                    j++;

                                    slispagenum1 += dataGridView1.Rows[i].Cells["pagenum"].Value.ToString();
                                    spagenum += dataGridView1.Rows[i].Cells["pagenum"].Value.ToString();
                                    // Member indices are collected as strings and parsed back when
                                    // the group is completed.
                                    lsi.Add(i.ToString());

                                    // A gjzzjbz of "1" on any member is copied to the head.
                                    if (dataGridView1.Rows[i].Cells["gjzzjbz"].Value.ToString()=="1")
                                    {
                                        dataGridView1.Rows[m].Cells["gjzzjbz"].Value = "1";
                                    }

                                    // In this mode each member is taken at once, and its images
                                    // are copied beside the head's under its own page numbers: a
                                    // member with pages "5,6," and head path "x_1.jpg" gives
                                    // "x_5.jpg".
                                    if (getpara.stydkt == "2")
                                    {
                                        dataGridView1.Rows[i].Cells["ymwz"].Value = "1";
                                        string[] pages = dataGridView1.Rows[i].Cells["pagenum"].Value.ToString().Split(',');
                                        string fn1 = "_" + pages[0] + ".jpg";
                                        string fn2 = "_" + pages[1] + ".jpg";
                                        string s1fn = dataGridView1.Rows[i].Cells[1].Value.ToString();
                                        string s2fn = dataGridView1.Rows[i].Cells[2].Value.ToString();
                                        string t1fn = dataGridView1.Rows[m].Cells[1].Value.ToString().Replace("_1.jpg", fn1);
                                        string t2fn = dataGridView1.Rows[m].Cells[2].Value.ToString().Replace("_2.jpg", fn2);

                                        File.Copy(s1fn, t1fn, true);
                                        File.Copy(s2fn, t2fn, true);
                                    }
                                    else 
                                    {
                                        // In other modes nothing is copied until the collected
                                        // pages match the full list as a multiset. Then the head
                                        // and every collected member get ymwz "1", their images
                                        // are copied, and the search for this head stops. A head
                                        // whose pages never match keeps "0" and fails the final
                                        // pass.
                                        if (scmp(spagenum, slispagenum))
                                        {
                                            dataGridView1.Rows[m].Cells["ymwz"].Value = "1";
                                            for (int i1 = 0; i1 < lsi.Count; i1++)
                                            {
                                                int ind = Convert.ToInt32(lsi[i1]);
                                                dataGridView1.Rows[ind].Cells["ymwz"].Value = "1";
                                                string[] pages = dataGridView1.Rows[ind].Cells["pagenum"].Value.ToString().Split(',');
                                                string fn1 = "_" + pages[0] + ".jpg";
                                                string fn2 = "_" + pages[1] + ".jpg";
                                                string s1fn = dataGridView1.Rows[ind].Cells[1].Value.ToString();
                                                string s2fn = dataGridView1.Rows[ind].Cells[2].Value.ToString();
                                                string t1fn = dataGridView1.Rows[m].Cells[1].Value.ToString().Replace("_1.jpg", fn1);
                                                string t2fn = dataGridView1.Rows[m].Cells[2].Value.ToString().Replace("_2.jpg", fn2);
                                                File.Copy(s1fn, t1fn, true);
                                                File.Copy(s2fn, t2fn, true);
                                            }
                                            break;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
                if (getpara.stydkt == "2")
                {

                    // The head's ymwz becomes its sheet count, and sm12 ends as the highest page
                    // number collected.
                    dataGridView1.Rows[m].Cells["ymwz"].Value = j.ToString();
                    int sm11 = j * 2;
                    int sm12 = 0;
                    string[] splitresult = slispagenum1.Split(',');
                    for (int i2 = 0; i2 < splitresult.Count(); i2++)
                    {
                        if (splitresult[i2] == "")
                        {
                            continue;
                        }
                        // Entries that cannot be parsed are skipped silently and do not affect
                        // sm12.
                        try
                        {
                            int isp = Convert.ToInt32(splitresult[i2]);
                            if (sm12 < isp)
                            {
                                sm12 = isp;
                            }
                        }
                        catch
                        {

                        }
                    }

                    // A complete group ends at page j*2: pages "1,2,3,4,5,6," with j = 3 gives 6
                    // against 6, while "1,2,5,6," with j = 2 gives 4 against 6, so the row is
                    // shown in yellow.
                    if (sm11 != sm12 )
                    {
                        dataGridView1.Rows[m].DefaultCellStyle.BackColor = Color.Yellow;

                        string serr = string.Format("第{0}行扫描不完整{1}", m + 1,slispagenum1);
                        if (bdiserr)
                        {
                            MessageBox.Show(serr);
                        }
                        bret = false;
                    }

                    // Fewer than three sheets where three or more are expected is accepted only if
                    // the user confirms and FormVermm reports bLogin; accepting it leaves a failure
                    // found earlier in place. With bdiserr false, this check leaves bret unchanged.
                    if ( getpara.icurkmsheetcnt>=3 && j < 3)
                    {
                        string serr = string.Format("第{0}行扫描少于3张，请核对：{1}", m + 1, slispagenum1);
                        if (bdiserr)
                        {
                            MessageBox.Show(serr);
                            DialogResult dr = MessageBox.Show(this, "少于3张确定要提交吗", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (dr == DialogResult.Yes)
                            {
                                FormVermm fv = new FormVermm();
                                fv.StartPosition = FormStartPosition.CenterParent;
                                fv.ShowDialog();
                                if (!fv.bLogin)
                                {
                                    bret = false;
                                }
                                // A form shown with ShowDialog is not disposed when it closes, so
                                // it is disposed here after bLogin is read.
                                fv.Dispose();
                            }
                            else
                            {
                                bret = false;
                            }
                        }
                    }

                    //总数判断
                    if (getpara.btyjzs)
                    {
                        // When btyjzs is set, the sheet count must equal tyjzs exactly; on a
                        // mismatch the head's ymwz is set back to "0", so the final pass below
                        // reports the row again.
                        if (j != getpara.tyjzs)
                        {
                            dataGridView1.Rows[m].Cells["ymwz"].Value = "0";
                            dataGridView1.Rows[m].DefaultCellStyle.BackColor = Color.Yellow;
                            string serr = string.Format("第{0}行扫描不完整",m+1);
                            if (bdiserr)
                            {
                                MessageBox.Show(serr);
                            }
                            bret = false;
                        }
                    }
                }
             }

            // Returns the result built so far, skipping the final pass.
            if (getpara.stydkt == "2" && getpara.icurkmsheetcnt == 1)
            {
                return bret;
            }

            // Any row still at ymwz "0" was neither a head counted or completed nor a member taken
            // into a group, so it is shown in yellow and fails the check.
            for (m = 0; m < dataGridView1.RowCount; m++)
            {
                if (dataGridView1.Rows[m].Cells["ymwz"].Value.ToString() == "0")
                {
                    dataGridView1.Rows[m].DefaultCellStyle.BackColor = Color.Yellow;
                    string serr = string.Format("第{0}行扫描不完整",m+1 );
                    if (bdiserr)
                    {
                        MessageBox.Show(serr);
                    }
                    bret = false;
                }
            }
            return bret;
        }

        private int checkdogsno(string sysno)
        {
            // The buffer is passed to getpara.GetSno_et199 for it to write into; only a return
            // value of 0 leads to the text being read.
            StringBuilder byMsgBuf = new StringBuilder(1024);
            string sno = "";
            try
            {
                int ret = getpara.GetSno_et199(byMsgBuf);
                if (ret == 0)
                {
                    // The serial is the first 24 characters. Shorter text makes Substring throw;
                    // the catch below then leaves sno empty, like any other exception.
                    sno = byMsgBuf.ToString().Substring(0, 24);
                }

            }
            catch 
            {

            }

            // An empty configured serial passes without any key; otherwise the 24-character value
            // must equal it exactly, and a failed read never matches a non-empty serial.
            if (sysno == "")
            {
                return 0;
            }

            if (sysno == sno)
            {
                return 0;
            }
            return -1;
        }


        private string checksysno(string sysno)
        {
            string sret = "";
            try
            {
                // Only a serial with exactly five dash-separated parts yields a fragment: the
                // second part plus the first character of the third, so "a-bc-de-f-g" gives "bcd".
                string[] sp = sysno.Split('-');
                if (sp.Count() == 5)
                {
                    // An empty third part makes Substring throw, and a null serial throws on
                    // Split; both are caught, and "" is returned as for any other part count.
                    sret = sp[1].ToString() + sp[2].ToString().Substring(0,1);
                }
            }
            catch
            {
 
            }

            return sret;
        }

    }
}
