/*
 * Logs through the shared SystemProcesses.systemProcess, which must be set before initialize or
 * run; initialize reports its property count, run waits for one input line.
 */
using System;
using System.Reflection;

namespace Utilities {
	public class ProtocolMainApplication {
		protected static string versionString = "Version " + Assembly.GetEntryAssembly().GetName().Version + " ";
		protected static SystemProcess process { get { return SystemProcesses.systemProcess; } }

		public void initialize() {
			LogConsole.Log( 0, process.ProcessProperties.Count + " properties loaded", process.processName );
		}

		public void run() {
			LogConsole.Log( 0, "Running until Enter", process.processName );
			Console.ReadLine();
		}
	}
}
