using System;
using System.Windows.Forms;

namespace LanlaTec
{
    static class Program
    {
        /// <summary>
        /// Configures log4net from App.config and runs the login form.
        /// </summary>
        [STAThread]
        static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Login());
        }
    }
}
