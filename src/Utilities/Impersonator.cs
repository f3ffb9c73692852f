using System;
using System.Security.Principal;

namespace Utilities {
	// Stand-in for the Windows logon, a sign-in service that is not here: domain and password are not
	// checked; under Mono the code runs as the local account named user.
	public class Impersonator : IDisposable {
		WindowsImpersonationContext context;

		public Impersonator( string user, string domain, string password ) {
			WindowsIdentity identity = new WindowsIdentity( user );
			if( identity.Name.Length == 0 ) {
				throw new UnauthorizedAccessException( "Logon refused: " + user );
			}
			context = identity.Impersonate();
		}

		public void Dispose() {
			context.Undo();
		}
	}
}
