/*
 * Runs a winMMC window as the main form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace MapToMapConverter
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new winMMC());
        }
    }
}
