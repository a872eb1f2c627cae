/*
 * Starts the Windows Forms message loop with Form1 as main window.
 */
using System;
using System.Windows.Forms;
namespace DorroVio {
    static class Program {
        [STAThread]
        static void Main() {
            Application.Run(new Form1());
        }
    }
}
