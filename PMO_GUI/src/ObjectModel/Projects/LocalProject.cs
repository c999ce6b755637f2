/*
 * Models projects stored on disk in a four-level folder tree of country, company, project type and
 * project. Collection.Load walks that tree one level per method and builds a LocalProject for each
 * folder at the fourth level. Each LocalProject's constructor then collects every file beneath its
 * folder, recursively, into its artifact list. The country, company and type are read back from
 * the folder path, and the method file is found by a name pattern.
 */
using System;
using System.IO;
using System.Collections;

using PMO_GUI;
using PMO_GUI.ObjectModel.GPMO;

namespace PMO_GUI.ObjectModel.Projects
{
	public class LocalProject
	{
		private const string ALL_FILES = "*.*";
		private ProjectArtifact.Collection artifacts = new ProjectArtifact.Collection();

		private string localPath;
		private string projectName;
		
		public string Name
		{
			get { return projectName; }
			set { projectName = value; }
		}

		public ProjectArtifact.Collection Artifacts
		{
			get {return artifacts;}
			set {artifacts = value;}
		}

		public string Path
		{
			get {return localPath;}
		}

		/// <summary>
		/// Takes the second-to-last path segment; for root\C1\Co\T\P this gives "T". CompanyName
		/// and Country take the third- and fourth-to-last segments, giving "Co" and "C1".
		/// </summary>
		public string ProjectType
		{
			get
			{
				string[] p = localPath.Split(System.IO.Path.DirectorySeparatorChar);
				return p[p.Length - 2];

			}
		}

		public string CompanyName
		{
			get
			{
				string[] p = localPath.Split(System.IO.Path.DirectorySeparatorChar);
				return p[p.Length - 3];

			}
		}

		public string Country
		{
			get
			{
				string[] p = localPath.Split(System.IO.Path.DirectorySeparatorChar);
				return p[p.Length - 4];
			}
		}

		/// <summary>
		/// Searches only the project folder itself, not its subfolders, and returns the full path
		/// of the first match, or an empty string if there is none.
		/// </summary>
		public string Method
		{
			get
			{
				string[] files = Directory.GetFiles(localPath, "*Method.xml");
				if (files == null)
					return string.Empty;

				if (files.Length == 0)
					return string.Empty;

				return files[0];
			}
		}

		/// <summary>
		/// Strips the folder part of Method, leaving just the file name.
		/// </summary>
		public string MethodName
		{
			get
			{
				string m = Method;

				if (m==string.Empty)
					return string.Empty;

				int last = m.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
				if (last<0)  // no separator
					return m;

				return m.Substring(last+1);
			}
		}
		#region Construction
		/// <summary>
		/// Builds the project folder path and scans it straight away, so the folder must already
		/// exist.
		/// </summary>
		public LocalProject(string projectsRoot, string name)
		{
			localPath = projectsRoot + System.IO.Path.DirectorySeparatorChar + name;
			projectName = name;

			EnumArtifacts(artifacts, localPath);
		}

		#endregion

		/// <summary>
		/// Joins the artifact's relative path to this project's folder and checks whether that file
		/// is there.
		/// </summary>
		public bool Exists(GpmoProjectArtifact ap)
		{
			string filePath = localPath + "\\" + ap.RelativePath;
			return System.IO.File.Exists(filePath);
		}

		#region Public Nested types

		public class Collection: ArrayList
		{
			public void Load (string rootPath)
			{
				EnumCountry(rootPath);
			}

			/// <summary>
			/// Matches project names without regard to case.
			/// </summary>
			public bool Exists (string projectName)
			{
				foreach (LocalProject p in this)
				{
					if (string.Compare(p.Name, projectName, true)==0)
						return true;
				}
				return false;
			}

			#region Private Methods

			
			protected void EnumCountry(string root)
			{
				string[] countries = Directory.GetDirectories(root, "*");

				foreach(string countryDirectory in countries)
				{
					EnumCompanies(countryDirectory);
				}
			}

			protected void EnumCompanies(string root)
			{
				string[] companies = Directory.GetDirectories(root, "*");

				foreach(string companyDirectory in companies)
				{
					EnumProjectTypes(companyDirectory);
				}
			}

			protected void EnumProjectTypes(string root)
			{
				string[] projectTypes = Directory.GetDirectories(root, "*");

				foreach(string projectTypeDirectory in projectTypes)
				{
					EnumProjects(projectTypeDirectory);
				}
			}

		

			protected void EnumProjects(string root)
			{
				string[] projects = Directory.GetDirectories(root, "*");

				foreach(string projectDirectory in projects)
				{
					// Takes the last path segment as the project name; passing the parent folder
					// as root rebuilds the same path in the constructor.
					string pn = projectDirectory.Substring(projectDirectory.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1);
					this.Add(new LocalProject(root, pn));
				}
			}
		

		#endregion
		}
		#endregion

		/// <summary>
		/// Creates the project folder if it is missing, so the constructor's scan cannot fail on a
		/// missing folder. A new, empty folder yields no artifacts.
		/// </summary>
		public static LocalProject CreateProject(GpmoProject gp)
		{
			string path = 
				CApplication.ThisApp.Config.ProjectRoot
				+ System.IO.Path.DirectorySeparatorChar
				+ gp.Country
				+ System.IO.Path.DirectorySeparatorChar
				+ gp.CompanyName 
				+ System.IO.Path.DirectorySeparatorChar
				+ gp.ProjectType;

			if (!System.IO.Directory.Exists(path + System.IO.Path.DirectorySeparatorChar + gp.Name))
				System.IO.Directory.CreateDirectory(path + System.IO.Path.DirectorySeparatorChar + gp.Name);

			return new LocalProject(path, gp.Name);

		}
	
		#region Private methods

		/// <summary>
		/// Adds a folder's own files before recursing into its subfolders, so the list is in
		/// depth-first order.
		/// </summary>
		protected void EnumArtifacts(ProjectArtifact.Collection ac, string path)
		{
			string[] artifacts = Directory.GetFiles(path, ALL_FILES);

			ProjectArtifact p;
			foreach(string artifact in artifacts)
			{
				p = new ProjectArtifact(this, artifact);
				ac.Add(p);
			}

			string[] directories = Directory.GetDirectories(path, ALL_FILES);
			foreach(string directory in directories)
			{
				EnumArtifacts(ac, directory);
			}
		}

		#endregion
	}

}
