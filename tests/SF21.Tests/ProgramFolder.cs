using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SF21.Tests
{
    // The program reads Img and Data beside its executable (Application.StartupPath); under the
    // test host that is the host's own folder, so the build output's copies are put there for the
    // run and removed afterwards.
    public class ProgramFolder : System.IDisposable
    {
        private readonly string[] created = { "Img", "Data" };
        private readonly bool[] made = new bool[2];

        public ProgramFolder()
        {
            for (int i = 0; i < created.Length; i++)
            {
                string target = Path.Combine(Application.StartupPath, created[i]);
                if (Directory.Exists(target)) continue;
                Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, created[i]), target);
                made[i] = true;
            }
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        public void Dispose()
        {
            for (int i = 0; i < created.Length; i++)
                if (made[i]) Directory.Delete(Path.Combine(Application.StartupPath, created[i]), true);
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFolder> { }
}
