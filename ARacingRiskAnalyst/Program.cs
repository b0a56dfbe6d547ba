using System;
using System.Windows.Forms;

namespace ARacingRiskAnalyst
{
/// <summary>
/// Entry point; keeps the assembly version for the form title.
/// </summary>
static class Program
{
	static string version;

	/// <summary>
	/// The main entry point for the application.
	/// </summary>
	[STAThread]
	static void Main()
	{
		// Set before the form is created because RaceSimulator_Load appends it to the title.
		version = "Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version ;

		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new RaceSimulator());
	}

	public static string Version
	{
		get { return version; }
		set { version = value; }
	}
}
}
