/*
 * Shows the Login dialog modally over the given form, or over the main window when none was given,
 * and returns the dialog's result.
 */
namespace PMO_GUI.ObjectModel.Commands
{
	/// <summary>
	/// Summary description for CmdSetLoginDetails.
	/// </summary>
	public class CmdSetLoginDetails : Command
	{
		private System.Windows.Forms.Form parent;
		public CmdSetLoginDetails()
		{
		}
		public CmdSetLoginDetails(System.Windows.Forms.Form parent)
		{
			this.parent = parent;
		}

		public override object Execute()
		{
			if (parent == null)
			{
				parent = CApplication.ThisApp.WndMain;
			}

			using (Login loginDlg = new Login())
				return loginDlg.ShowDialog(parent);
		}
	}
}
