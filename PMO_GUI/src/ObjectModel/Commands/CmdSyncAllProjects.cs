/*
 * Synchronizes every local project under the configured project root with the Global PMO server,
 * one project at a time. Execute logs in, lists the remote projects, and builds a work list of
 * local projects plus remote-only projects, creating a local project for each of those first. Each
 * item gets a remote project if it lacks one and creation is allowed, then runs through a
 * CmdSyncProject whose operation-name messages are forwarded. SetCancel and Execute share
 * currentCommand under a lock on this, so a cancel reaches the project sync running at that
 * moment.
 */
using System;
using NETXP.Library;
using PMO_GUI.ObjectModel.GPMO;
using PMO_GUI.ObjectModel.Projects;

namespace PMO_GUI.ObjectModel.Commands
{
	public class CmdSyncAllProjects : CmdSyncBase
	{
		/// <summary>
		/// Holds the project sync that is running now, so SetCancel can pass cancellation on to it.
		/// </summary>
		protected CmdSyncBase currentCommand;

		#region Constructor

		public CmdSyncAllProjects(){}

		#endregion

		public override void SetCancel()
		{
			lock( this)
			{
				cancel = true;
				if( currentCommand != null ) 
					currentCommand.SetCancel();
			}
		}

		#region Execute

		public override object Execute()
		{
			LocalProject.Collection lpc = new LocalProject.Collection();

			lpc.Load( CApplication.ThisApp.Config.ProjectRoot);

			int i = 0;	
			// The two setup steps report positions 0 and 1 of 100; the final call reports 100 of
			// 100.
			StartOperation("Logging in...", i++, 100);
			GlobalPMOUser globalPMOUser = GpmoLogin();
			if( globalPMOUser == null ) throw new Exception("Invalid Global PMO username or password.");
	
			StartOperation("Initializing...", i++,100);
			GpmoProject.Collection remoteProjects = globalPMOUser.EnumProjects();

			SyncItem.Collection syncItems = new SyncItem.Collection();
			foreach( LocalProject p in lpc )
				syncItems.Add( new SyncItem(p));

			foreach( GpmoProject p in remoteProjects )
			{
				if( !lpc.Exists(p.Name))
				{
					SyncItem si = new SyncItem(p);
					si.LocalProject = LocalProject.CreateProject(p);
					syncItems.Add(si);
				}
			}

			int j = 0;
			foreach( SyncItem si in syncItems )
			{
				// Cancel is checked only between projects; a running project stops only through
				// the forwarded SetCancel.
				if( cancel ) throw new Exception("Canceled");

				try
				{
					StartProject( si.LocalProject.Name, j++, syncItems.Count);

					// A project that can't be created remotely is skipped without syncing, but the
					// finally block still reports it done.
					if( si.LocalProject != null && !remoteProjects.Exists(si.LocalProject.Name))
					{
						// Create the project
						if( !globalPMOUser.CanCreateProject(si.LocalProject.Name) || globalPMOUser.CreateProject( si.LocalProject) == null ) 
							continue;
					}

					lock( this)
					{
						currentCommand = new CmdSyncProject( si.LocalProject);
						currentCommand.MessagePosted += new OnMessagePosted( currentCommand_MessagePosted);
					}

					currentCommand.Execute();
				}
				catch
				{
					throw;
				}
				finally
				{
					// Notify project was done
					StartProject( si.LocalProject.Name, j, syncItems.Count);
				}
			}

			StartOperation("", 100,100);
			return null;
		}

		private void currentCommand_MessagePosted(CmdSyncBase sender, CmdSyncBase.ProgressMessge p)
		{
			if( p.Type == Type.OperationName )	PostMessage( p);	
		}
		#endregion

		private class SyncItem
		{
			public LocalProject LocalProject = null;
			public GpmoProject RemoteProject = null;

			public SyncItem( LocalProject lp) { LocalProject = lp; }
			public SyncItem( GpmoProject gp) { RemoteProject = gp; }

			public class Collection : System.Collections.ArrayList 
			{
				public Collection() : base(){} 
			}
		}
	}
}
