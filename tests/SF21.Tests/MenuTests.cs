/*
 * Shows the start menu once and checks that loading it recreates the temporary base folder and
 * adds a version label over the background image.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SF21.Tests
{
    [Collection("Program")]
    public class MenuTests
    {
        [Fact]
        public void Menu_Load_creates_the_temp_folder_and_puts_the_version_on_the_background()
        {
            // Deleting the folder first proves that loading the menu creates it.
            if (Directory.Exists(MyFunction.Base_Folder_Name()))
                Directory.Delete(MyFunction.Base_Folder_Name(), true);
            using (SF21.Menu menu = new SF21.Menu())
            {
                menu.Show();
                Application.DoEvents();
                Assert.True(Directory.Exists(MyFunction.Base_Folder_Name()));
                // pictureBox2 is private, so reflection reads it.
                PictureBox back = (PictureBox)typeof(SF21.Menu).GetField("pictureBox2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu);
                Assert.Contains(back.Controls.OfType<Label>(), l => l.Text == "ver 1.0");
                Assert.NotNull(back.Image);
            }
        }
    }
}
