/*
 * Exercises Formsjsb's two menu actions against the database and the test's image-server listener.
 * Each test reseeds three candidates whose bmh starts with "test" and shows the form. It then
 * compares state() and server.received() with the expected rows and commands. Dispose restores the
 * static FormScan.KGTSBFS to "4", because several tests change it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using HTTPScan;
using MySqlConnector;
using Xunit;

namespace HTTPScan.Tests
{
    /// <summary>
    /// Formsjsb's two menu items against the MariaDB loaded from db/schema.sql and a listener of the test's.
    /// </summary>
    public class FormsjsbTests : IDisposable
    {
        Formsjsb form = new Formsjsb();
        imageserver server = new imageserver();

        public FormsjsbTests()
        {
            // Only rows with bmh like 'test%' are deleted, so other data stays in place, and every
            // test starts from untouched.
            sql("delete from {0}.t_2601_01_kmcjb where bmh like 'test%'");
            sql("delete from {0}.t_2601_01_smb where bmh like 'test%'");
            // Each entry is bmh, ksh and the sbbz stored in smb: test1 has 2, test2 has 5 and
            // test3 has 1.
            string[][] rows = { new[] { "test1", "99010001", "2" }, new[] { "test2", "99010002", "5" }, new[] { "test3", "99010003", "1" } };
            foreach (string[] r in rows)
            {
                sql("insert into {0}.t_2601_01_kmcjb (bmh, ksh, xm, kch) values (@p0, @p1, @p2, @p3)", r[0], r[1], "张三", "001");
                // Every row starts with sbbz_h 9, OMR_H "A" and sbxcid_h "x", matching untouched.
                sql("insert into {0}.t_2601_01_smb (bmh, sbbz, sbbz_h, OMR_H, sbxcid_h) values (@p0, @p1, @p2, @p3, @p4)", r[0], r[2], "9", "A", "x");
            }
            form.Show();
        }

        public void Dispose()
        {
            FormScan.KGTSBFS = "4";
            server.Dispose();
            form.Close();
        }

        static void sql(string s, params object[] args)
        {
            using (MySqlConnection conn = new MySqlConnection(getpara.sconn))
            {
                conn.Open();
                // string.Format inserts only the database name into {0}; the values go through the
                // @p0, @p1 and later parameters.
                MySqlCommand cmd = new MySqlCommand(string.Format(s, getpara.strDatabase), conn);
                for (int i = 0; i < args.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                }
                cmd.ExecuteNonQuery();
            }
        }

        static List<string> state()
        {
            List<string> ls = new List<string>();
            using (MySqlConnection conn = new MySqlConnection(getpara.sconn))
            {
                conn.Open();
                // Each row becomes "bmh|sbbz_h|OMR_H|sbxcid_h", with SQL NULL shown as the text
                // null and rows ordered by bmh.
                MySqlCommand cmd = new MySqlCommand(string.Format("select concat_ws('|', bmh, sbbz_h, ifnull(OMR_H, 'null'), ifnull(sbxcid_h, 'null')) from {0}.t_2601_01_smb where bmh like 'test%' order by bmh", getpara.strDatabase), conn);
                using (MySqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        ls.Add(rd.GetString(0));
                    }
                }
            }
            return ls;
        }

        static readonly string[] untouched = { "test1|9|A|x", "test2|9|A|x", "test3|9|A|x" };

        /// <summary>查询 with the prefix 9901 (all three candidates), then the first two rows selected.</summary>
        void query_and_select()
        {
            ui.get<ComboBox>(form, "comboBox1").Text = "9901";
            ui.get<Button>(form, "button1").PerformClick();
            DataGridView grid = ui.get<DataGridView>(form, "dataGridView2");
            // The seeded ksh values all start with 9901, and the assertion expects no other rows.
            Assert.Equal(3, grid.Rows.Count);
            // Clearing first drops any default selection, so exactly rows 0 and 1 end up selected.
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            grid.Rows[1].Selected = true;
        }

        List<string> click(string item, string password = "123456", string layout = null)
        {
            return ui.answering(() => ui.get<ToolStripMenuItem>(form, item).PerformClick(), password: password, layout: layout);
        }

        [Fact]
        public void adaptive_resets_the_selected_sheets_below_3_and_sends_reg3()
        {
            query_and_select();
            click("自适应差异识别ToolStripMenuItem");
            // test1 (sbbz 2) is selected and below 3, so its sbbz_h becomes 0 and its other two
            // fields become NULL. test2 (sbbz 5) is selected but kept, and test3 is not selected.
            Assert.Equal(new[] { "test1|0|null|null", "test2|9|A|x", "test3|9|A|x" }, state());
            Assert.Equal(new[] { "REG3,1,2601,01,4\n" }, server.received());
        }

        [Fact]
        public void adaptive_with_an_empty_grid_only_sends_reg3()
        {
            click("自适应差异识别ToolStripMenuItem");
            // With no query the grid is empty, so no row changes, but REG3 is still sent.
            Assert.Equal(untouched, state());
            Assert.Equal(new[] { "REG3,1,2601,01,4\n" }, server.received());
        }

        [Fact]
        public void a_wrong_password_lets_nothing_through()
        {
            query_and_select();
            List<string> messages = click("自适应差异识别ToolStripMenuItem", password: "654321");
            Assert.Contains("密码错误", messages);
            Assert.Equal(untouched, state());
            Assert.Empty(server.received());
        }

        [Fact]
        public void no_image_server_is_reported()
        {
            // The listener is disposed before the click, so the send fails.
            server.Dispose();
            List<string> messages = click("自适应差异识别ToolStripMenuItem");
            Assert.Contains("联接图像服务器失败！", messages);
        }

        [Fact]
        public void omrh_uploads_the_local_layout_then_sends_reg2()
        {
            FormScan.KGTSBFS = "2";
            string layout = Path.Combine(Path.GetTempPath(), "layout_test.dat");
            File.WriteAllText(layout, "layout");
            query_and_select();
            click("选中重新识别OMRHToolStripMenuItem", layout: layout);
            Assert.Equal(new[] { "test1|0|A|null", "test2|9|A|x", "test3|9|A|x" }, state());
            // The six-byte file goes first as "BDGS,name,length\n" followed by its bytes, then
            // REG2 is sent. test1 keeps OMR_H "A" but loses sbxcid_h.
            Assert.Equal(new[] { "BDGS,layout_test.dat,6\nlayout", "REG2,1,2601,01,4\n" }, server.received());
        }

        [Theory]
        [InlineData("3", "REG3,1,2601,01,4\n")]
        [InlineData("5", null)]
        public void omrh_sends_the_command_that_kgtsbfs_selects(string kgtsbfs, string command)
        {
            FormScan.KGTSBFS = kgtsbfs;
            query_and_select();
            click("选中重新识别OMRHToolStripMenuItem");
            Assert.Equal(new[] { "test1|0|A|null", "test2|9|A|x", "test3|9|A|x" }, state());
            // KGTSBFS "3" sends REG3 and "5" sends nothing, but in both cases the selected row
            // below 3 is still reset.
            Assert.Equal(command == null ? new string[0] : new[] { command }, server.received());
        }

        [Fact]
        public void omrh_stops_when_the_layout_cannot_be_uploaded()
        {
            query_and_select();
            // A layout path that cannot be read stops the action before any row changes or any
            // command is sent.
            List<string> messages = click("选中重新识别OMRHToolStripMenuItem", layout: "/nonexistent/layout.dat");
            Assert.Contains("本地格式上传失败", messages);
            Assert.Equal(untouched, state());
            Assert.Empty(server.received());
        }
    }
}
