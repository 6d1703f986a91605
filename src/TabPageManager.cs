/*
 * Hides and shows tab pages on a TabControl by rebuilding its page list, in the original order,
 * from a snapshot of all pages taken when the manager is made.
 */
using System.Windows.Forms;

namespace SF21
{
    public class TabPageManager
    {
        public TabPageInfo[] _tabPageInfos = null;
        TabControl _tabControl = null;

        public TabPageManager(TabControl crl)
        {
            _tabControl = crl;
            _tabPageInfos = new TabPageInfo[_tabControl.TabPages.Count];
            for (int i = 0; i < _tabControl.TabPages.Count; i++)
                _tabPageInfos[i] = new TabPageInfo(_tabControl.TabPages[i], true);
        }

        /// <summary>
        /// index counts in the snapshot, not the current TabPages; with pages 0, 1, 2, hiding 1
        /// leaves 0 and 2, and showing it again restores 0, 1, 2.
        /// </summary>
        public void ChangeTabPageVisible(int index, bool v)
        {
            if (_tabPageInfos[index].Visible == v) //すでに要求通りならば
                return;
            _tabPageInfos[index].Visible = v;

            _tabControl.SuspendLayout();
            _tabControl.TabPages.Clear();
            for (int i = 0; i < _tabPageInfos.Length; i++)
            {
                if (_tabPageInfos[i].Visible)
                    _tabControl.TabPages.Add(_tabPageInfos[i].TabPage);
            }
            _tabControl.ResumeLayout();

        }

        public class TabPageInfo
        {
            public TabPage TabPage;
            public bool Visible;
            public TabPageInfo(TabPage page, bool v)
            {
                TabPage = page;
                Visible = v;
            }

        }
    }
}
