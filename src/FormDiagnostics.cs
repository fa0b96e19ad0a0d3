namespace SmartSystemsDiagnosticsTool
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;

	/// <summary>
	/// Summary description for smartSystemsDiagnosticsTool.
	/// </summary>
	public class FormDiagnostics : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Main never constructs or runs this form, so the program shows only message boxes and
		/// launched files.
		/// </summary>
		public FormDiagnostics()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300, 300);
			this.Text = "Form1";
		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string [] args) 
		{
			// Initialize the main window of this application.
			Application.EnableVisualStyles();
			// This must run before any window is created, so it stays ahead of the first
			// MessageBox.
			Application.SetCompatibleTextRenderingDefault(false);

			/*
			 * Launch the first 'sdt' data file for the specified diagnostic
			 * case, if possible.
			 */
			if (args.Length >= 1)
			{
				// Examine the first command line argument.
				string diagnosticCaseAttributeValue = args[0];
				// Null means no path was obtained, either because the lookup failed or because the
				// object returned none for this case.
				string diagnosticFilepath = null;

				// Use an ActiveX object to determine the full path to the correct diagnostic file.
				// Treat this operation as optional and non-critical.
				IntermecNetworkInfoServer.IDiagnosticInfo netInfo = null;
				// Any failure here, including a ProgID that is not registered, which the true
				// argument turns into an exception, leaves diagnosticFilepath null, so the user
				// also sees the "not available" message after this one.
				try
				{
					// Retrieve this IDiagnosticInfo ActiveX object.
					Type diagnosticInfoType = System.Type.GetTypeFromProgID(
						"IntermecNetworkInfoServer.DiagnosticInfo", true);
					// If creation or the cast fails, netInfo stays null and the finally block
					// skips the release, so only a fully obtained interface is disposed.
					netInfo = (IntermecNetworkInfoServer.IDiagnosticInfo)Activator.CreateInstance(diagnosticInfoType);

					// Ask the object for the full path to the diagnostic file.
					diagnosticFilepath = netInfo.GetDiagnosticPath(diagnosticCaseAttributeValue);
				}
				catch (Exception eNetInfo)
				{
					// Inform the developer.
					string messageboxMessage = eNetInfo.GetType() +
						" while determining the correct diagnostic file to display.\n" +
						eNetInfo;
					// The box shows the full exception text for diagnosis, and the title is the
					// exception's type name.
					MessageBox.Show(messageboxMessage,
						eNetInfo.GetType().ToString());
				}
				finally
				{
					// Release this ActiveX object.
					if (netInfo != null)
					{
						((IDisposable)netInfo).Dispose();
					}
					// The reference is cleared so nothing below can reach the released object.
					netInfo = null;
				}

				// Check for the expected diagnostic file case.
				if (diagnosticFilepath != null)
				{
					// What to do about this specific diagnostic case.
					if (File.Exists(diagnosticFilepath))
					{
						// Load the file into the associated user application.
						System.Diagnostics.Process.Start(diagnosticFilepath);
					}
					else
					{
						// Inform the end user.
						MessageBox.Show("The diagnostic file " + diagnosticFilepath +
							" does not exist and cannot be launched.", "Diagnostic File Not Found");
					}
				}
				else
				{
					// There is no .sdt diagnostic file for this diagnostic occurrence.
					MessageBox.Show("No diagnostic file is available in this case.", "Diagnostic Not Available");
				}
			}
			else
			{
				// There is no diagnostic attribute value available, so this .EXE cannot determine
				// whether a diagnostic file should have been created in this case.

				// Inform the end user.
				MessageBox.Show("No diagnostic file is available in this case.", "Diagnostic Not Available");
			}
		}
	}
}
