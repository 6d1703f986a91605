/*
 * Round-trips programs through the form's save and load paths, which the test helper invokes by
 * name, and compares whole block tables before and after. Infos flattens five routines of 50 slots
 * into hyphen-joined rows of eight fields, so any change to a block, link or Para shows up as a
 * differing row. SubTitle and Change_Step are static, so they are restored in finally.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SF21.Tests
{
    [Collection("Program")]
    public class FroFileTests
    {
        static string[] Infos(Fro fro)
        {
            List<string> rows = new List<string>();
            for (int r = 0; r < 5; r++)
                for (int n = 0; n < 50; n++)
                    rows.Add(string.Join("-", new[] { "No", "Command_Name", "x", "y", "Before_No", "Next_No", "Next_No2", "Para" }.Select(f => fro.Info(r, n, f))));
            return rows.ToArray();
        }

        [Fact]
        public void A_saved_program_opens_with_the_same_blocks_links_and_titles()
        {
            string path = Path.GetTempFileName();
            string[] titles = (string[])MyConst.SubTitle.Clone();
            try
            {
                string[] saved;
                using (Fro fro = new Fro())
                {
                    // Block 4 gets a Para of 240, and the Contains check below finds 240 among the
                    // data list's inner entries.
                    fro.Call("Read_File", FroAccess.Demo("demo3"));
                    fro.Put(0, 4, "full_conti", "5", "", "0,240,0,0,0,0");
                    MyConst.SubTitle[0] = "保存";
                    fro.Call("Create_Save_List");
                    // the SEND section leaves out only the 240 and 250 frame
                    List<string> list = fro.Get<List<string>>("Save_List");
                    List<string> data = (List<string>)fro.Call("Create_Data_List");
                    Assert.Contains("240", data.GetRange(1, data.Count - 2));
                    // GetRange(1, Count - 2) drops the data list's first and last entries, and
                    // everything after the SEND marker in the save list must match the rest in
                    // order.
                    Assert.Equal(data.GetRange(1, data.Count - 2), list.Skip(list.IndexOf("SEND") + 1));
                    new File_Read_Write.File().File_Save(fro.Get<List<string>>("Save_List").ToArray(), path);
                    saved = Infos(fro);
                }
                // Clearing the title first means the title seen after loading can only have come
                // from the saved file.
                MyConst.SubTitle[0] = "";
                using (Fro fro = new Fro())
                {
                    fro.Call("Read_File", path);
                    Assert.Equal(saved, Infos(fro));
                    Assert.Equal("保存", MyConst.SubTitle[0]);
                    // The reloaded canvas shows six block pictures.
                    Assert.Equal(6, fro.Get<System.Windows.Forms.Panel>("DropPanel").Controls.Count);
                }
            }
            finally
            {
                File.Delete(path);
                titles.CopyTo(MyConst.SubTitle, 0);
            }
        }

        [Fact]
        public void Overwrite_save_writes_the_file_and_the_copy_that_closing_compares()
        {
            string path = Path.GetTempFileName();
            try
            {
                using (Fro fro = new Fro())
                {
                    fro.Call("Read_File", FroAccess.Demo("default"));
                    fro.Set("Total_FileName", path);
                    // The menu handler is called directly and writes to the path set in
                    // Total_FileName.
                    fro.Call("上書き保存ToolStripMenuItem_Click", null, System.EventArgs.Empty);
                    List<string> list = fro.Get<List<string>>("Save_List");
                    // Read back with Encoding.Default, the file must equal Save_List line by line,
                    // and Check_SaveFile accepts that list.
                    Assert.Equal(list, File.ReadAllLines(path, Encoding.Default));
                    Assert.True((bool)fro.Call("Check_SaveFile", list));
                    Assert.EndsWith(path, fro.Text);
                    // closing compares the program as it is now; Change_Step lets it close unasked
                    fro.Put(0, 1, "wait", "", "", "0,1,0,0,0,0");
                    // Setting Change_Step on the form is checked to reach the static MyConst flag,
                    // which finally resets.
                    fro.Change_Step = true;
                    Assert.True(MyConst.Change_Step);
                    FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                    fro.Call("Fro_FormClosing", fro, closing);
                    Assert.False(closing.Cancel);
                    // Closing rebuilds Save_List from the edited program, so the wait block put in
                    // slot 1 makes it differ from the file.
                    Assert.False((bool)fro.Call("Check_SaveFile", fro.Get<List<string>>("Save_List")));
                }
            }
            finally
            {
                File.Delete(path);
                MyConst.Change_Step = false;
            }
        }

        [Fact]
        public void A_file_of_only_the_share_lines_opens_through_Read_OKFile()
        {
            string path = Path.GetTempFileName();
            try
            {
                string[] loaded;
                // The file starts with an OK line followed only by the share rows, without the
                // save list's other sections.
                List<string> lines = new List<string> { "OK" };
                using (Fro fro = new Fro())
                {
                    fro.Call("Read_File", FroAccess.Demo("demo3"));
                    lines.AddRange((List<string>)fro.Call("Create_Share_List"));
                    loaded = Infos(fro);
                }
                // demo3 yields eleven share rows after OK, each a hyphen-joined block record.
                Assert.Equal(12, lines.Count);
                Assert.Equal("1-4-end-300-380-3---0,0,0,0,0,0", lines[11]);
                // The three empty report lines are appended after the rows before the file is
                // written.
                lines.AddRange(new[] { "reponen=", "repokumi=", "repoban=" });
                File.WriteAllLines(path, lines, Encoding.Default);
                using (Fro fro = new Fro())
                {
                    fro.Call("Read_File", path);
                    Assert.Equal(loaded, Infos(fro));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void A_program_without_start_saves_as_NG_with_no_SEND_section()
        {
            using (Fro fro = new Fro())
            {
                // Only palette item 1 is dropped, so the routine has no start block.
                fro.Drop("1", 100, 100);
                fro.Call("Create_Save_List");
                List<string> list = fro.Get<List<string>>("Save_List");
                Assert.Equal("NG", list[0]);
                Assert.Equal("reponen=", list[1]);
                Assert.DoesNotContain("SEND", list);
            }
        }

        static string[] Names(Fro fro, int routine)
        {
            // Collects the non-empty command names of one routine's 50 slots, in slot order.
            return Enumerable.Range(0, 50).Select(n => (string)fro.Info(routine, n, "Command_Name")).Where(n => !string.IsNullOrEmpty(n)).ToArray();
        }

        [Fact]
        public void Each_demo_menu_item_opens_its_own_program()
        {
            using (Fro fro = new Fro())
            {
                // PerformClick runs each demo item's handler, which loads the program and puts its
                // file name in the title.
                fro.Get<ToolStripMenuItem>("デモ１ToolStripMenuItem").PerformClick();
                Assert.EndsWith("demo1(フロー).sf21", fro.Text);
                Assert.Contains("full_time", Names(fro, 0));
                Assert.DoesNotContain("loop", Names(fro, 0));

                fro.Get<ToolStripMenuItem>("デモ2ToolStripMenuItem").PerformClick();
                Assert.EndsWith("demo2(フロー).sf21", fro.Text);
                Assert.Contains("loop", Names(fro, 0));

                fro.Get<ToolStripMenuItem>("デモ3ToolStripMenuItem").PerformClick();
                Assert.EndsWith("demo3(フロー).sf21", fro.Text);
                Assert.Contains("if", Names(fro, 0));
                Assert.Contains("routine", Names(fro, 0));
                Assert.NotEmpty(Names(fro, 1));

                fro.Get<ToolStripMenuItem>("初期プログラムToolStripMenuItem").PerformClick();
                Assert.EndsWith("default(フロー).sf21", fro.Text);
                // The default program is just start linked to end, and Get_Error_St reports 0 for
                // it.
                Assert.Equal(new[] { "start", "end" }, Names(fro, 0));
                Assert.Equal("1", fro.Info(0, 0, "Next_No"));
                Assert.Equal("0", fro.Call("Get_Error_St"));
            }
        }
    }
}
