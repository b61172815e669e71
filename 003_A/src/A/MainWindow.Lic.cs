namespace A
{
	public partial class MainWindow
	{
		/// <summary>
		/// Checks the trial licence again (IApplication.TOLic) against the current licence; MainWindow.SaveAndRun's add-on
		/// check calls it before each reading of TOLic.O.
		/// </summary>
		private void VF()
		{
			moApp.TOLic.Check(moApp.PrLic);
		}
	}
}
