// Stand-in for IIS, the host program that is not rebuilt here: it does IIS's part and no more.
// It loads the site's own Web.config as the application's configuration, runs
// Global.Application_Start once, and opens a ServiceHost for RalvoVoService at the .svc address
// with the endpoints that Web.config names.
using System;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Threading;

namespace IisHost
{
    public class Program
    {
        public static void Main(string[] args)
        {
            string strSite = Path.GetFullPath(args.Length > 0 ? args[0] : "ProcessShipperMiddleWare/src");
            string strAddress = args.Length > 1 ? args[1] : "http://127.0.0.1:8080/RalvoVoService.svc";

            AppDomainSetup objSetup = new AppDomainSetup();
            objSetup.ApplicationBase = strSite;
            objSetup.PrivateBinPath = "bin";
            objSetup.ConfigurationFile = Path.Combine(strSite, "Web.config");
            AppDomain objDomain = AppDomain.CreateDomain("Site", null, objSetup);
            // An ASP.NET application domain: its physical and virtual root, as System.Web reads them.
            objDomain.SetData(".appPath", strSite + Path.DirectorySeparatorChar);
            objDomain.SetData(".appVPath", "/");
            objDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");

            SiteHost objHost = (SiteHost)objDomain.CreateInstanceFromAndUnwrap(typeof(SiteHost).Assembly.Location, typeof(SiteHost).FullName);
            objHost.Start(strAddress);
            Console.WriteLine("Listening on " + strAddress);
            Thread.Sleep(Timeout.Infinite);
        }
    }

    public class SiteHost : MarshalByRefObject
    {
        private ServiceHost objServiceHost;

        public void Start(string strAddress)
        {
            Assembly objSite = Assembly.Load("ProcessShipperMiddleWare");
            object objGlobal = Activator.CreateInstance(objSite.GetType("ProcessShipperMiddleWare.Global"));
            objGlobal.GetType().GetMethod("Application_Start", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(objGlobal, new object[] { objGlobal, EventArgs.Empty });

            objServiceHost = new ServiceHost(objSite.GetType("ProcessShipperMiddleWare.RalvoVoService"), new Uri(strAddress));
            objServiceHost.Open();
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
