/*
 * Holds key=value properties read from a profile file inside a configuration folder; load without
 * arguments uses processName as the profile, and a later load overwrites matching keys.
 */
using System;
using System.Collections;
using System.IO;

namespace Utilities {
	public class SystemProcess {
		public string processName;
		public Hashtable ProcessProperties = new Hashtable();
		string cfgPath;

		public SystemProcess( string cfgPath ) {
			this.cfgPath = cfgPath;
		}

		public void load() {
			load( processName );
		}

		public void load( string profile ) {
			// Backslashes become the platform separator, so cfgPath conf and profile p give conf/p
			// on Linux.
			foreach( string line in File.ReadAllLines( ( cfgPath + @"\" + profile ).Replace( '\\', Path.DirectorySeparatorChar ) ) ) {
				int i = line.IndexOf( '=' );
				if( i > 0 ) {
					ProcessProperties[line.Substring( 0, i )] = line.Substring( i + 1 );
				}
			}
		}

		public string processPropertyValue( string name ) {
			return Convert.ToString( ProcessProperties[name] );
		}
	}
}
