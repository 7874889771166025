namespace Vocab
{
	using System;
	using System.Windows.Forms;

	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(String[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			UI ui;
			// The first command-line argument, if present, is passed to the main window.
			if (args.Length > 0)
				ui = new UI(args[0]);
			else
				ui = new UI();
			Application.Run(ui);
		}
	}
}
