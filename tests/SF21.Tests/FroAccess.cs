using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SF21.Tests
{
    // Reaches Fro's private members the way its own handlers use them.
    static class FroAccess
    {
        const BindingFlags All = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static object Call(this Fro fro, string name, params object[] args)
        {
            try { return typeof(Fro).GetMethod(name, All).Invoke(fro, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static T Get<T>(this Fro fro, string name)
        {
            return (T)typeof(Fro).GetField(name, All).GetValue(fro);
        }

        public static void Set(this Fro fro, string name, object value)
        {
            typeof(Fro).GetField(name, All).SetValue(fro, value);
        }

        public static T Find<T>(this Fro fro, string name) where T : Control
        {
            Control[] found = fro.Controls.Find(name, true);
            return found.Length == 0 ? null : (T)found[0];
        }

        // Com_Info[routine, slot].field
        public static object Info(this Fro fro, int routine, int slot, string field)
        {
            object info = fro.Get<Array>("Com_Info").GetValue(routine, slot);
            return info.GetType().GetField(field).GetValue(info);
        }

        // Writes one Com_Info entry: name, Next_No, Next_No2, Para (Before_No is left as it was).
        public static void Put(this Fro fro, int routine, int slot, string name, string next, string next2, string para)
        {
            Array infos = fro.Get<Array>("Com_Info");
            object info = infos.GetValue(routine, slot);
            Type type = info.GetType();
            type.GetField("No").SetValue(info, slot);
            type.GetField("Command_Name").SetValue(info, name);
            type.GetField("Next_No").SetValue(info, next);
            type.GetField("Next_No2").SetValue(info, next2);
            type.GetField("Para").SetValue(info, para);
            infos.SetValue(info, routine, slot);
        }

        // A palette item dropped on the empty canvas at (x, y), through DropPanel's drop handler.
        public static void Drop(this Fro fro, string dragNo, int x, int y)
        {
            fro.Set("Drag_No", dragNo);
            Panel drop = fro.Get<Panel>("DropPanel");
            Point screen = drop.PointToScreen(new Point(x, y));
            Raise(drop, "OnDragDrop", new DragEventArgs(null, 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        public static PictureBox Block(this Fro fro, int slot)
        {
            return fro.Get<PictureBox[]>("Drop_Image")[slot];
        }

        // Press at (x, y) in the block, move by (dx, dy), release: a drag or, from a handle, a link.
        public static void Gesture(this Fro fro, int slot, int x, int y, int dx, int dy)
        {
            PictureBox block = fro.Block(slot);
            Raise(block, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            Raise(block, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x + dx, y + dy, 0));
            Raise(block, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x + dx, y + dy, 0));
        }

        // Opens a block's edit panel as a click on it does.
        public static void OpenEdit(this Fro fro, int slot)
        {
            fro.Gesture(slot, 60, 30, 0, 0);
            Raise(fro.Block(slot), "OnClick", EventArgs.Empty);
        }

        // Raises a control's event through its protected On... method, so the wired handler runs.
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        // Runs an action that shows a message box, closes the box, and returns its title (null
        // when none showed).
        public static string Answer(Action action)
        {
            string title = null;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                        if (form.Modal) { title = form.Text; form.Close(); return; }
                };
                timer.Start();
                action();
            }
            return title;
        }

        public static string Demo(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Demo", "fro", name + "(フロー).sf21");
        }
    }
}
