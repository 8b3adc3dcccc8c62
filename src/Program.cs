using System;
using System.Windows.Forms;

namespace Atlas_Full_Server_Controller
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new AtlasServerController());
        }
    }
}
