/*
 * Starts one engine process: it names the process from the first argument or a default, loads its
 * configuration, exits if a matching instance already runs, then initializes and runs a DNAEngine,
 * under impersonation when user, domain and password properties are all non-empty. The finally
 * block logs when Main leaves normally or by exception.
 */
using System;
using System.Diagnostics;
using Utilities;

namespace DNAEngine {
	public class DNAEngine : ProtocolMainApplication {
        [STAThread]
        static void Main( string[] args ) {			
            try{
				ProtocolMonitor monitor = new ProtocolMonitor(@"cfg\DNAEngine");
				SystemProcesses.systemProcess = monitor.process;
                string exeName;
				if( args.Length > 0 ) {
					process.processName = args[0];
					LogConsole.Log(0,versionString + process.processName,"");
				} else {
					process.processName = @"TorrotoAdminServerMain";
				}
				// With exactly two arguments the second is passed to load; any other count loads
				// without one.
				if( args.Length == 2 ) {
					process.load( args[1] );
				} else {
					process.load();
				}

                // Only a single argument becomes exeName directly; otherwise the process name is
                // used.
                exeName = (args.Length == 1 ) ? args[0] : process.processName;

				// A count above one means another instance with this command line exists besides
				// this one, so this one exits with -1.
				if( SystemProcesses.countProcess("DNAEngine.exe\" " + exeName ) > 1 ) {
					System.Environment.Exit( -1 );
				}
				
				Console.Title = process.processPropertyValue("Title");
                				
				string user			= Convert.ToString(SystemProcesses.systemProcess.ProcessProperties["ImpersonateUser"]);
				string domain		= Convert.ToString(SystemProcesses.systemProcess.ProcessProperties["ImpersonateDomain"]);
                string password     = Convert.ToString(SystemProcesses.systemProcess.ProcessProperties["ImpersonatePassword"]);                
				LogConsole.writeInfo("PTE DNA ENGINE Starting: " + process.processName );
				if(Convert.ToBoolean(SystemProcesses.systemProcess.ProcessProperties["debugEnabled"])){
					Debugger.Break();
				}

				if (user != null && user.Length > 0 
					&& domain != null && domain.Length > 0
					&& password != null && password.Length > 0)
				{
					LogConsole.Log(0, "User: " + domain + "/" + user, "DNAEngine");
                    // The engine runs inside the using block so impersonation lasts for the whole
                    // run and ends when run returns.
                    using (Impersonator imp = new Impersonator(user, domain, password))
					{						
						DNAEngine engine = new DNAEngine();
						engine.initialize();
						engine.run();
					}
				} else	{
					DNAEngine engine = new DNAEngine();
					engine.initialize();
					engine.run();
					LogConsole.Log(0,"ShutDown","DNAEngine");
				}
            }
			finally{
                LogConsole.Log(0, "Finally", "DNAEngine");
            }

        }
	}
}
