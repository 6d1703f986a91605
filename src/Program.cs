/*
 * Entry point that runs the Menu form on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace SF21
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Menu());
        }
    }
}
