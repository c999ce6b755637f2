namespace PMO_GUI.ObjectModel.Commands
{
	/// <summary>
	/// Something the user starts, run by CApplication.Execute or by its caller.
	/// </summary>
	public abstract class Command
	{
		public abstract object Execute();
	}
}
