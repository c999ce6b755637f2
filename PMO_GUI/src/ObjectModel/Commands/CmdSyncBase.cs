using System;

using PMO_GUI.ObjectModel.GPMO;

namespace PMO_GUI.ObjectModel.Commands
{
	public delegate void OnMessagePosted(CmdSyncBase sender, CmdSyncBase.ProgressMessge p);

	/// <summary>
	/// A sync with the Global PMO server. It reports its progress through MessagePosted and stops
	/// at its next check once SetCancel was called.
	/// </summary>
	public abstract class CmdSyncBase : Command
	{
		protected bool cancel = false;

		public event OnMessagePosted MessagePosted;

		public virtual void SetCancel()
		{
			cancel = true;
		}

		/// <summary>
		/// Logs in with the service URL, user, password, client certificate and timeout of the
		/// config. Null if the server refuses the user.
		/// </summary>
		protected GlobalPMOUser GpmoLogin()
		{
			Config config = CApplication.ThisApp.Config;
			GlobalPMO gpmo = new GlobalPMO(config.GPMOServiceUrl, config.ClientCertificatePath, config.RequestTimeout);
			return gpmo.Login(config.GPMOUsername, config.GPMOPassword);
		}

		#region Progress

		protected void StartOperation(string name, int pos, int max)
		{
			PostMessage(new ProgressMessge(Type.OperationName, name, pos, max));
		}

		protected void StartProject(string name, int pos, int max)
		{
			PostMessage(new ProgressMessge(Type.ProjectName, name, pos, max));
		}

		protected void PostMessage(ProgressMessge p)
		{
			if (MessagePosted != null)
				MessagePosted(this, p);
		}

		#endregion

		#region Public Nested types

		public enum Type
		{
			OperationName,
			ProjectName
		}

		/// <summary>
		/// One progress step: an operation or a project, its name, and the position out of the
		/// maximum, as a status bar shows them.
		/// </summary>
		public class ProgressMessge
		{
			private Type type;
			private string name;
			private int position;
			private int maximum;

			public ProgressMessge(Type type, string name, int position, int maximum)
			{
				this.type = type;
				this.name = name;
				this.position = position;
				this.maximum = maximum;
			}

			public Type Type
			{
				get { return type; }
			}

			public string Name
			{
				get { return name; }
			}

			public int Position
			{
				get { return position; }
			}

			public int Maximum
			{
				get { return maximum; }
			}
		}

		#endregion
	}
}
