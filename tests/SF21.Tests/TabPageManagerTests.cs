/*
 * Checks that TabPageManager hides a page by removing it from the TabControl and, when the page is
 * shown again, puts it back at the index it first had.
 */
using System.Windows.Forms;
using Xunit;

namespace SF21.Tests
{
    public class TabPageManagerTests
    {
        [Fact]
        public void A_hidden_page_leaves_and_comes_back_in_its_first_position()
        {
            using (TabControl tabs = new TabControl())
            {
                TabPage first = new TabPage("1"), second = new TabPage("2"), third = new TabPage("3");
                tabs.TabPages.AddRange(new[] { first, second, third });
                TabPageManager manager = new TabPageManager(tabs);
                manager.ChangeTabPageVisible(0, false);
                // The remaining pages shift down, so index 0 now holds the second page.
                Assert.Equal(new[] { second, third }, new[] { tabs.TabPages[0], tabs.TabPages[1] });
                Assert.Equal(2, tabs.TabPages.Count);
                manager.ChangeTabPageVisible(0, true);
                Assert.Same(first, tabs.TabPages[0]);
                Assert.Equal(3, tabs.TabPages.Count);
            }
        }
    }
}
