/*
 * Drives FormScan's 扫描 and 检查 buttons over a temporary scan directory and checks the grid, the
 * messages and the renamed image files. xUnit creates a new instance for each test, so each test
 * has its own form and directory. getpara's fields are static and shared, however, so the
 * constructor resets sscandir and the scan mode every time. page reads a file back to show which
 * source image ended up under a given name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using HTTPScan;
using Newtonsoft.Json;
using Xunit;

namespace HTTPScan.Tests
{
    /// <summary>
    /// FormScan is created without being shown: its Load runs the USB-key check, which refuses here.
    /// A hidden form's button ignores PerformClick, so its click is raised through OnClick.
    /// </summary>
    public class FormScanTests : IDisposable
    {
        FormScan form = new FormScan();
        string dir = Path.Combine(Path.GetTempPath(), "httpscan_" + Guid.NewGuid().ToString("N"));
        DataGridView grid;
        /// <summary>
        /// This is passed as the answer to 检查's prompts; the short-row test switches it to "Yes".
        /// </summary>
        string answer = "No";

        public FormScanTests()
        {
            Directory.CreateDirectory(dir);
            getpara.sscandir = dir;
            grid = ui.get<DataGridView>(form, "dataGridView1");
            // Default mode: type "2", three sheets per number and isbksh 1. Tests that need
            // another mode call mode again before scanning.
            mode("2", 3, 1);
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        static void mode(string stydkt, int sheetcnt, int isbksh)
        {
            getpara.stydkt = stydkt;
            getpara.icurkmsheetcnt = sheetcnt;
            // The key count is kept equal to the sheet count in every mode.
            getpara.icurkmkeycnt = sheetcnt;
            getpara.isbksh = isbksh;
        }

        /// <summary>
        /// Writes the scanned sheets ("number|pages|flag", one per sheet: images N_1.jpg and N_2.jpg
        /// holding their own names) and scan.json, clicks 扫描 then 检查; returns the messages shown.
        /// </summary>
        List<string> scan_and_check(params string[] sheets)
        {
            List<Dictionary<string, string>> ls = new List<Dictionary<string, string>>();
            for (int i = 1; i <= sheets.Length; i++)
            {
                // The sheet "26010001|1,2,|9" splits into number 26010001, pages "1,2," and flag
                // 9; xh is the 1-based position i.
                string[] p = sheets[i - 1].Split('|');
                // Each image holds its own base name, so reading a renamed file later shows which
                // sheet and side it came from.
                File.WriteAllText(Path.Combine(dir, i + "_1.jpg"), i + "_1");
                File.WriteAllText(Path.Combine(dir, i + "_2.jpg"), i + "_2");
                ls.Add(new Dictionary<string, string> { { "xh", i.ToString() }, { "tp1", Path.Combine(dir, i + "_1.jpg") }, { "tp2", Path.Combine(dir, i + "_2.jpg") },
                    { "sbksh", p[0] }, { "xm", "张三" }, { "kmdm", "01" }, { "pagenum", p[1] }, { "sbbz", p[2] } });
            }
            File.WriteAllText(Path.Combine(dir, "scan.json"), JsonConvert.SerializeObject(ls));
            ui.call(ui.get<Button>(form, "button1"), "OnClick", EventArgs.Empty);
            // Confirms that 扫描 loaded one grid row per scan.json entry before 检查 runs.
            Assert.Equal(sheets.Length, grid.RowCount);
            return ui.answering(() => ui.call(ui.get<Button>(form, "button2"), "OnClick", EventArgs.Empty), answer: answer);
        }

        string page(string name)
        {
            return File.ReadAllText(Path.Combine(dir, name));
        }

        [Fact]
        public void a_complete_candidate_passes_and_its_pages_follow_the_first_sheet()
        {
            List<string> messages = scan_and_check("26010001|1,2,|9", "26010001|3,4,|9", "26010001|5,6,|9");
            Assert.Equal(new[] { "检查通过" }, messages);
            // Sheets 2 and 3 become pages 3 to 6 of the first sheet: 2_1.jpg ends up as 1_3.jpg,
            // and 3_2.jpg as 1_6.jpg.
            Assert.Equal(new[] { "2_1", "2_2", "3_1", "3_2" }, new[] { page("1_3.jpg"), page("1_4.jpg"), page("1_5.jpg"), page("1_6.jpg") });
        }

        [Fact]
        public void a_missing_sheet_fails_and_colours_the_row()
        {
            List<string> messages = scan_and_check("26010001|1,2,|9", "26010001|5,6,|9");
            // Pages 3,4 are absent, so the joined list 1,2,5,6, is reported for the first row, and
            // that row turns yellow.
            Assert.Contains("第1行扫描不完整1,2,5,6,", messages);
            Assert.DoesNotContain("检查通过", messages);
            Assert.Equal(Color.Yellow, grid.Rows[0].DefaultCellStyle.BackColor);
        }

        [Fact]
        public void a_short_row_confirmed_with_the_password_still_fails_when_a_sheet_is_missing()
        {
            answer = "Yes";
            List<string> messages = scan_and_check("26010001|1,2,|9", "26010001|5,6,|9");
            // Answering Yes to the under-three-sheets prompt does not override the check for the
            // missing sheet.
            Assert.Contains("少于3张确定要提交吗", messages);
            Assert.DoesNotContain("检查通过", messages);
        }

        [Fact]
        public void the_same_number_and_page_twice_is_marked_as_duplicate()
        {
            List<string> messages = scan_and_check("26010001|1,2,|9", "26010001|1,2,|9");
            Assert.Equal("重号", grid.Rows[0].Cells["xm"].Value);
            Assert.Equal("重号", grid.Rows[1].Cells["xm"].Value);
            Assert.DoesNotContain("检查通过", messages);
        }

        [Fact]
        public void single_sheet_mode_makes_later_rows_of_a_number_its_next_sheets()
        {
            mode("2", 1, 1);
            // With one sheet per number, the second row of 26010001 is renumbered to pages 3,4,
            // and its front image becomes 1_3.jpg.
            List<string> messages = scan_and_check("26010001|1,2,|9", "26010001|1,2,|0");
            Assert.Equal(new[] { "检查通过" }, messages);
            Assert.Equal("3,4,", grid.Rows[1].Cells["pagenum"].Value);
            Assert.Equal("2_1", page("1_3.jpg"));
        }

        [Fact]
        public void position_mode_needs_a_multiple_of_the_sheet_count()
        {
            mode("2", 3, 0);
            // With isbksh 0 and three sheets per number, four sheets are not a multiple of 3, so
            // this is the only message.
            List<string> messages = scan_and_check("26010001|1,2,|9", "26010001|3,4,|9", "26010001|5,6,|9", "26010002|1,2,|9");
            Assert.Equal(new[] { "扫描张数不是[3]的倍数" }, messages);
        }

        [Fact]
        public void scmp_compares_page_numbers_in_any_order()
        {
            // The lists are compared as sets of pages: a reordered list matches, but a missing or
            // an extra page does not.
            Assert.True((bool)ui.call(form, "scmp", "1,2,5,6,3,4,", "1,2,3,4,5,6,"));
            Assert.False((bool)ui.call(form, "scmp", "1,2,5,6,", "1,2,3,4,5,6,"));
            Assert.False((bool)ui.call(form, "scmp", "1,2,3,4,5,6,7,8,", "1,2,3,4,5,6,"));
        }

        [Fact]
        public void without_the_usb_key_formscan_says_so_and_closes()
        {
            getpara.ssysno = "0000-0000-0000-0000-0000";
            List<string> messages = ui.answering(() => form.Show());
            Assert.Equal(new[] { "USB加密狗与系统序列号不符！" }, messages);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void checksysno_takes_the_second_part_and_the_first_character_of_the_third()
        {
            // "a-bc-def-g-h" gives "bc" plus "d"; three parts, or an empty third part, give "".
            Assert.Equal("bcd", ui.call(form, "checksysno", "a-bc-def-g-h"));
            Assert.Equal("", ui.call(form, "checksysno", "a-bc-def"));
            Assert.Equal("", ui.call(form, "checksysno", "a-bc--g-h"));
        }
    }
}
