/*
 * Enables visual styles, then runs the frmKVStat form as the application's main window.
 */
using System;
using System.Windows.Forms;

namespace KVStat
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frmKVStat());
        }
    }
}
