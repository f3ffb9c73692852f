/*
 * Creates a SystemProcess for a configuration folder; its properties stay empty until load runs.
 */
namespace Utilities {
	public class ProtocolMonitor {
		public SystemProcess process;

		public ProtocolMonitor( string cfgPath ) {
			process = new SystemProcess( cfgPath );
		}
	}
}
