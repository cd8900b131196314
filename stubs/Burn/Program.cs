// Stand-in for WiX's Burn engine and its managed host; it is not the engine. It loads the
// bootstrapper application from the folder it runs in, as the managed host does, and runs the
// engine's loop on its main thread until the application quits.
using System;
using System.IO;
using System.Runtime.Remoting.Lifetime;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Burn
{
    public static class Program
    {
        /// <summary>The application domain of the bootstrapper application last loaded.</summary>
        internal static AppDomain Domain;

        public static int Main(string[] args)
        {
            var engine = new BurnEngine(args);
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            var setup = new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = Path.Combine(folder, "BootstrapperCore.config") };
            Domain = AppDomain.CreateDomain("BootstrapperApplication", null, setup);
            // The real host's domain has no target framework, so the UI culture does not flow into Control.Invoke.
            Domain.DoCallBack(() => AppContext.SetSwitch("Switch.System.Globalization.NoAsyncCurrentCulture", true));
            Type factoryType = typeof(BootstrapperApplicationFactory);
            var factory = (IBootstrapperApplicationFactory)Domain.CreateInstanceAndUnwrap(factoryType.Assembly.FullName, factoryType.FullName);
            Command command = engine.Command;
            IBootstrapperApplication application = factory.Create(engine, ref command);
            new ClientSponsor().Register((MarshalByRefObject)application);
            engine.Application = application;
            application.OnStartup();
            return engine.Run();
        }
    }
}
