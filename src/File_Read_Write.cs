/*
 * Writes each string as one line of the named file in Encoding.Default, replacing any existing
 * content.
 */
using System.Text;

namespace File_Read_Write
{
    public class File
    {
        //ファイル保存（Read_File、Check_SaveFileと同じEncoding.Defaultで書く）
        public void File_Save(string[] FileData, string FileName)
        {
            System.IO.File.WriteAllLines(FileName, FileData, Encoding.Default);
        }
    }
}
