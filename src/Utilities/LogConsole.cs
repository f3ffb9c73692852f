/*
 * Prints each message as HH:mm:ss, bracketed level, source and text; writeInfo uses level 0,
 * source Info.
 */
using System;

namespace Utilities {
	public class LogConsole {
		public static void Log( int level, string text, string source ) {
			Console.WriteLine( DateTime.Now.ToString( "HH:mm:ss" ) + " [" + level + "] " + source + ": " + text );
		}

		public static void writeInfo( string text ) {
			Log( 0, text, "Info" );
		}
	}
}
