/*
 * Counts processes whose /proc comm equals the caller's own and whose flattened command line
 * contains text; it needs a Linux-style /proc filesystem.
 */
using System.Diagnostics;
using System.IO;

namespace Utilities {
	public class SystemProcesses {
		public static SystemProcess systemProcess;

		public static int countProcess( string text ) {
			string comm = File.ReadAllText( "/proc/self/comm" );
			int count = 0;
			foreach( Process p in Process.GetProcesses() ) {
				try {
					string dir = "/proc/" + p.Id + "/";
					// Failed reads, such as for a process that has exited, are skipped; a NUL
					// after .exe becomes a quote and space, other NULs spaces.
					if( File.ReadAllText( dir + "comm" ) == comm
						&& File.ReadAllText( dir + "cmdline" ).Replace( ".exe\0", ".exe\" " ).Replace( '\0', ' ' ).Contains( text ) ) {
						count++;
					}
				} catch( IOException ) {
				}
			}
			return count;
		}
	}
}
