using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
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
                    fro.Call("Read_File", FroAccess.Demo("demo3"));
                    fro.Put(0, 4, "full_conti", "5", "", "0,3,0,0,0,0");
                    MyConst.SubTitle[0] = "保存";
                    fro.Call("Create_Save_List");
                    new File_Read_Write.File().File_Save(fro.Get<List<string>>("Save_List").ToArray(), path);
                    saved = Infos(fro);
                }
                MyConst.SubTitle[0] = "";
                using (Fro fro = new Fro())
                {
                    fro.Call("Read_File", path);
                    Assert.Equal(saved, Infos(fro));
                    Assert.Equal("保存", MyConst.SubTitle[0]);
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
                    fro.Call("上書き保存ToolStripMenuItem_Click", null, System.EventArgs.Empty);
                    List<string> list = fro.Get<List<string>>("Save_List");
                    Assert.Equal(list, File.ReadAllLines(path, Encoding.Default));
                    Assert.True((bool)fro.Call("Check_SaveFile", list));
                    Assert.EndsWith(path, fro.Text);
                    fro.Put(0, 1, "wait", "", "", "0,1,0,0,0,0");
                    fro.Call("Create_Save_List");
                    Assert.False((bool)fro.Call("Check_SaveFile", fro.Get<List<string>>("Save_List")));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void A_file_of_only_the_share_lines_opens_through_Read_OKFile()
        {
            string path = Path.GetTempFileName();
            try
            {
                string[] loaded;
                List<string> lines = new List<string> { "OK" };
                using (Fro fro = new Fro())
                {
                    fro.Call("Read_File", FroAccess.Demo("demo3"));
                    lines.AddRange((List<string>)fro.Call("Create_Share_List"));
                    loaded = Infos(fro);
                }
                Assert.Equal(12, lines.Count);
                Assert.Equal("1-4-end-300-380-3---0,0,0,0,0,0", lines[11]);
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
                fro.Drop("1", 100, 100);
                fro.Call("Create_Save_List");
                List<string> list = fro.Get<List<string>>("Save_List");
                Assert.Equal("NG", list[0]);
                Assert.Equal("reponen=", list[1]);
                Assert.DoesNotContain("SEND", list);
            }
        }

        [Theory]
        [InlineData("default")]
        [InlineData("demo1")]
        [InlineData("demo2")]
        [InlineData("demo3")]
        public void Each_shipped_program_opens_and_passes_the_check(string name)
        {
            using (Fro fro = new Fro())
            {
                fro.Call("Read_File", FroAccess.Demo(name));
                Assert.Equal("start", fro.Info(0, 0, "Command_Name"));
                Assert.Equal("0", fro.Call("Get_Error_St"));
            }
        }
    }
}
