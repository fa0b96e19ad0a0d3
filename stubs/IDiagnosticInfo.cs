namespace IntermecNetworkInfoServer
{
	using System;

	/// <summary>
	/// Stand-in for the interop interface of the ActiveX server whose ProgID Main names,
	/// which is outside code that can't be had here. It holds only what Main calls; no
	/// server class implements it.
	/// </summary>
	public interface IDiagnosticInfo : IDisposable
	{
		/// <summary>
		/// Returns the full path to the diagnostic file for the given case, or null.
		/// </summary>
		string GetDiagnosticPath(string diagnosticCase);
	}
}
