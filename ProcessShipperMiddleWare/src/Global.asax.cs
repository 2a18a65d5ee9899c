/*
 * Appends a line with the local start time to a fixed log file each time the web application
 * starts, and ignores any failure to write it.
 */
using System;
using System.IO;
using System.Web;

namespace ProcessShipperMiddleWare
{
    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                File.AppendAllText(@"C:\inetpub\wwwroot\ProcessShipperMiddelware\Logs\AppStart.log", $"Application started at {DateTime.Now}\n");
            }
            catch { }
        }
    }
}
