/*
 * Syncs one local project with the server: it logs in, then fetches the server project or creates
 * it if it is missing. If the server project is not deleted, it uploads local artifacts the server
 * lacks, merges art-data version lists both ways, and downloads server artifacts that are missing
 * locally. Progress goes through StartProject and StartOperation, and the cancel flag is checked
 * between stages, throwing "Canceled". A deleted server project skips all artifact work but still
 * reports the project as finished.
 */
using System;
using System.IO;

using PMO_GUI.ObjectModel.GPMO;
using PMO_GUI.ObjectModel.Projects;

namespace PMO_GUI.ObjectModel.Commands
{
	public class CmdSyncProject : CmdSyncBase
	{
		LocalProject project;
		public CmdSyncProject(string projectRoot, string projectName)
		{
			project=new LocalProject(projectRoot, projectName);
		}
		public CmdSyncProject(LocalProject p)
		{
			project = p;
		}
		public override object Execute()
		{
			StartProject(project.Name, 0, 1);//每个项目算一步
			int step =0;
			StartOperation("Logging in...", step++, 100);
			GlobalPMOUser user=GpmoLogin();
						
			if(this.cancel){throw new Exception("Canceled");}
            

			StartOperation("Getting Project Infomation...", step++, 100);
			GpmoProject gpmoProject=null;
			try
			{
				// A project not on the server is created, as long as the user may create it; any
				// other failure ends the sync.
				gpmoProject=user.GetProject(project.Name);
			}
			catch(GpmoProjectNotExistsException)
			{
				if(!user.CanCreateProject(project.Name))
				{
					throw new Exception(string.Format("GPMO project '{0}' doesn't exists on server or you don't have permissions to access it.", project.Name));
				}
			}

			// Still null means the project is not on the server but creation is allowed.
			if(gpmoProject==null)
			{
				gpmoProject=user.CreateProject(project);
				if(gpmoProject==null)
				{
					throw new Exception(string.Format("Failed to create project '{0}' on server. ",project.Name));
				}
			}
			if(this.cancel){throw new Exception("Canceled");}
			
			if(!gpmoProject.IsDeleted)
			{
				StartOperation("Enumerating Project Artifacts...", step++, 100);
				GpmoProjectArtifact.Collection gpArts= gpmoProject.GetArtifacts();//服务器项目中的文档
				// Three steps are already used by the time the loops start, so with 3 local and 2
				// server artifacts the local loop reports steps 3 to 5, the server loop 6 and 7,
				// and "Done" 8 of 8.
				int totalSteps=gpArts.Count+project.Artifacts.Count+3;

				#region 与服务器对比Artifacts, 如有新增Artifacts，则Upload
				foreach(ProjectArtifact pa in project.Artifacts)
				{
					if(this.cancel){throw new Exception("Canceled");}
					// Only the text after the last backslash is shown; a path with no backslash
					// gives -1 + 1 = 0, so the whole path is shown.
					StartOperation("Processing Artifact "+pa.SubParth.Substring(pa.SubParth.LastIndexOf("\\")+1), step++, totalSteps);
					if(!gpmoProject.ArtifactExists(pa.SubParth))
					{
						gpmoProject.Upload(pa);
					}
					// Art-data files are merged on every sync, including one that was uploaded
					// just above.
					if(pa.IsArtData)
					{
						MergeArtData(gpmoProject, pa);
					}
				}
				#endregion

				if(this.cancel){throw new Exception("Canceled");}

				#region 与本地对比Artifacts, 如本地没有，则Download
				foreach(GpmoProjectArtifact gpa in gpArts)
				{
					if(this.cancel){throw new Exception("Canceled");}
					//服务器项目中是否有新文件
					StartOperation("Processing Artifact "+gpa.RelativePath.Substring(gpa.RelativePath.LastIndexOf("\\")+1), step++, totalSteps);
					// Artifacts that already exist locally are never re-downloaded or updated.
					if(!project.Exists(gpa))
					{
						gpmoProject.Download(project,gpa);
					}
				}
				#endregion

				StartOperation("Done",totalSteps,totalSteps);
			}

			StartProject(project.Name, 1, 1);//每个项目算一步

			return null;
		}

		/// <summary>
		/// Makes the local art-data file the union of the local and server entries, matched by
		/// Version, with the local entry kept when both sides have the same version, then saves and
		/// uploads it. A file that fails to load on either side counts as empty.
		/// </summary>
		private void MergeArtData(GpmoProject gpmoProject, ProjectArtifact pa)
		{
			VersionArtData.Collection local = new VersionArtData.Collection();
			try
			{
				VersionArtData.Collection temp = VersionArtData.Collection.LoadFromXml(pa.Path);
				local = temp;
			}
			catch
			{
			}
			VersionArtData.Collection server = new VersionArtData.Collection();
			try
			{
				VersionArtData.Collection temp = VersionArtData.Collection.LoadFromXml(gpmoProject.Download(pa.SubParth));
				server = temp;
			}
			catch
			{
			}
			
			// When both sides are empty, nothing is saved or uploaded.
			if(local.Count==0 && server.Count==0)
			{
				return;
			}
			 
			foreach(VersionArtData vad in local)
			{
				if(!server.Exists(vad.Version))
				{
					server.Add(vad);
				}
			}

			foreach(VersionArtData vad in server)
			{
				if(!local.Exists(vad.Version))
				{
					local.Add(vad);
				}
			}

			local.Save(pa.Path);
			gpmoProject.Upload(pa);
		}
	}
}
