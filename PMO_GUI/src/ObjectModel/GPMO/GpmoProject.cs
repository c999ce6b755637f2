using System;
using System.Collections;
using System.IO;

using PMO_GUI.ObjectModel.GPMO;
using PMO_GUI.GlobalPmoService;
using PMO_GUI.ObjectModel.Projects;

namespace PMO_GUI.ObjectModel.GPMO
{
	/// <summary>
	/// Summary description for GpmoProject.
	/// </summary>
	public class GpmoProject
	{
		private PMO_GUI.GlobalPmoService.Project project;
        private GlobalPMOUser user;
		private GpmoProjectArtifact.Collection artifacts = new GpmoProjectArtifact.Collection();

        public GpmoProject(GlobalPMOUser u, PMO_GUI.GlobalPmoService.Project p)
		{
			// User making it all happen.
			this.user = u;
			this.project = p;
		}

		/// <summary>
		/// Id that represents this project in the GPMO.
		/// </summary>
		public string Id 
		{
			get 
			{
				return project.Id;
			}
		}

		public string Name 
		{
			get 
			{
				return project.ProjectName;
			}
		}

        public string Country
        {
            get
            {
                return project.Country;
            }
        }

        public string CompanyName
        {
            get
            {
                return project.CompanyName;
            }
        }

        public string ProjectType
        {
            get
            {
                return project.ProjectType;
            }
        }

        public bool IsDeleted
        {
            get
            {
                return project.Deleted;
            }
        }

        /// <summary>
        /// Returns a (possibly empty) set of project artifacts.
        /// </summary>
        /// <returns></returns>
        public GpmoProjectArtifact.Collection GetArtifacts()
        {
            // Each call goes back to the server; the artifacts field is not filled or read here.
            return this.user.Gpmo.EnumArtifacts(this.user, this);
        }

        /// <summary>
        /// Confirms that a project artifact with the given subpath exists.
        /// </summary>
        /// <param name="subpath">The artifact's subpath - eg 'Plan\Project Plan.mpp'</param>
        /// <returns></returns>
        public bool ArtifactExists(string subpath)
        {
            return this.user.Gpmo.ArtifactExists(this.user, this, subpath);
        }

        /// <summary>
        /// Uploads the project artifact to the server.
        /// </summary>
        /// <param name="pa"></param>
        public void Upload(ProjectArtifact pa)
        {
            // Read the file from disk.
            using (FileStream fs = new FileStream(pa.Path, FileMode.Open, FileAccess.Read))
            {
                // Read entire file into data array.
                BinaryReader br = new BinaryReader(fs);
                // Convert.ToInt32 throws OverflowException for files over Int32.MaxValue bytes, so
                // the whole file must fit in one array.
                byte[] data = br.ReadBytes(Convert.ToInt32(fs.Length));
                br.Close();

                // Sanity checks.
                if (data == null)
                {
                    throw new Exception(string.Format("Can't read from '{0}'", pa.Path));
                }

                // And send the array of bytes.
                this.user.Gpmo.UploadFile2(this.user, this, pa.SubParth, data);
            }
        }

        /// <summary>
        /// Returns the data associated with the artifact of the given subpath.
        /// </summary>
        /// <param name="relativePath">Relative path to the file.</param>
        /// <param name="fileData">Data for the given file.</param>
        /// <param name="length">Length of the data.</param>
        public void Download(string relativePath, out byte[] fileData, out int length)
        {
            this.user.Gpmo.DownloadFile2(this.user, this, relativePath, out fileData, out length);

            // Check for failure.
            if (fileData == null)
            {
                // The message shows only the file name, the text after the last backslash; a path
                // with no backslash gives IndexOf -1 and so the whole path.
                throw new Exception(string.Format("Failed to download project artifact '{0}'.",  relativePath.Substring(relativePath.LastIndexOf("\\")+1)));
            }

            // Check for incorrect/wrong length.
            if (fileData.Length != length)
            {
                // A reported length that differs from the bytes received is treated as a broken
                // transfer, and the caller gets no partial data.
                throw new Exception(string.Format("Corrupted data chunk. Artifact '{0}'.", relativePath.Substring(relativePath.LastIndexOf("\\")+1)));
            }
        }

        /// <summary>
        /// Returns the a readable stream  associated with the artifact of the given subpath.
        /// </summary>
        /// <param name="relativePath">Relative path to the file.</param>
        public Stream Download(string relativePath)
        {
            byte[] fileData = null;
            int    length   = 0;

            this.Download(relativePath, out fileData, out length);

            // The stream wraps the downloaded array without copying it and needs no disposal to
            // free a file handle.
            return new MemoryStream(fileData);
        }

        /// <summary>
        /// Downloads the GPMO project artifact.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="pa"></param>
        public void Download(LocalProject p, GpmoProjectArtifact pa)
        {
            string finalized;
            byte[] buffer = null;
            int length = 0;

            // Download from server.
            this.Download(pa.RelativePath, out buffer, out length);

            // Create the final path for the downloaded artifact.
            finalized = string.Concat(p.Path, Path.DirectorySeparatorChar, pa.RelativePath.Replace('\\', Path.DirectorySeparatorChar));

            // The artifact must stay inside the local project folder.
            string projectRoot = Path.GetFullPath(string.Concat(p.Path, Path.DirectorySeparatorChar));
            // The trailing separator makes the prefix test match whole folder names only, so a
            // root of "C:\Proj\" does not accept a sibling such as "C:\Project2\...".
            if (!projectRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                projectRoot += Path.DirectorySeparatorChar;
            }
            // GetFullPath resolves ".." segments, so a relative path that climbs out of the
            // project folder fails this prefix test and nothing is written outside it.
            if (!Path.GetFullPath(finalized).StartsWith(projectRoot, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception(string.Format("Invalid project artifact path '{0}'.", pa.RelativePath));
            }

            // The text before the last separator is taken as the folder; with "Plan\Project
            // Plan.mpp" under "C:\Proj" this gives "C:\Proj\Plan".
            string folder = finalized.Substring(0, finalized.LastIndexOf(Path.DirectorySeparatorChar));

            // Directory may not exist if writing an entirely new file to local projects.
            if (! Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            // Create/overwrite final artifact.
            using (FileStream fs = new FileStream(finalized, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write(buffer);
                bw.Close();
            }
        }

        public class Collection : ArrayList
		{
			public bool Exists(string projectName)
			{
				foreach (GpmoProject proj in this)
				{
					// Names are compared ignoring case, so "Alpha" and "ALPHA" count as the same
					// project.
					if (string.Compare(proj.project.ProjectName, projectName, true) == 0)
						return true;
				}
				return false;
			}
		}
	}
}
