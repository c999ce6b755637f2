// Stand-in for the Global PMO server: the web service (namespace http://tempuri.org/) that the
// client PMO_GUI.GlobalPmoService.Gpmo calls, served from out/GpmoServer (see lighttpd.conf).
// Its data folder is the one the environment variable GPMO_DATA names: users.txt holds the users,
// one "name:password" a line; projects/<name>.xml holds a project and projects/<name>/ its
// artifact files. A project's Id is its name; paths go out with '\', as from a Windows server.
using System;
using System.IO;
using System.Web.Services;
using System.Xml.Serialization;

namespace GpmoServer
{
	public class User
	{
		public string Id;
	}

	public class Project
	{
		public string Id;
		public string ProjectName;
		public string Country;
		public string CompanyName;
		public string ProjectType;
		public string ProjectMethod;
		public bool Deleted;
	}

	[WebService(Namespace = "http://tempuri.org/")]
	public class Gpmo : WebService
	{
		static XmlSerializer projectXml = new XmlSerializer(typeof(Project));

		static string Projects
		{
			get { return Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("GPMO_DATA"), "projects")).FullName; }
		}

		static string[] Users()
		{
			return File.ReadAllLines(Path.Combine(Environment.GetEnvironmentVariable("GPMO_DATA"), "users.txt"));
		}

		static string FilePath(string projectId, string subPath)
		{
			return Path.Combine(Projects, projectId, subPath.Replace('\\', Path.DirectorySeparatorChar));
		}

		[WebMethod]
		public User Login(string username, string password)
		{
			if (Array.IndexOf(Users(), username + ":" + password) < 0)
				return null;
			User u = new User();
			u.Id = username;
			return u;
		}

		[WebMethod]
		public string[] EnumProjects(string userId)
		{
			return Array.ConvertAll(Directory.GetFiles(Projects, "*.xml"), f => Path.GetFileNameWithoutExtension(f));
		}

		[WebMethod]
		public Project GetProjectByName(string userId, string projectName)
		{
			string file = Path.Combine(Projects, projectName + ".xml");
			if (!File.Exists(file))
				return null;
			using (FileStream s = File.OpenRead(file))
				return (Project) projectXml.Deserialize(s);
		}

		[WebMethod]
		public bool ArtifactExists(string userId, string projectId, string subPath)
		{
			return File.Exists(FilePath(projectId, subPath));
		}

		[WebMethod]
		public void UploadFile2(string userId, string projectId, string subPath, int length, byte[] data)
		{
			string file = FilePath(projectId, subPath);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllBytes(file, data);
		}

		/// <summary>
		/// A known user may create a project whose name is not taken.
		/// </summary>
		[WebMethod]
		public bool CanCreateProject(string userId, string projectName)
		{
			return Array.Exists(Users(), u => u.StartsWith(userId + ":")) && GetProjectByName(userId, projectName) == null;
		}

		[WebMethod]
		public bool CreateProject(string userId, Project p)
		{
			if (!CanCreateProject(userId, p.ProjectName))
				return false;
			p.Id = p.ProjectName;
			Directory.CreateDirectory(Path.Combine(Projects, p.Id));
			using (FileStream s = File.Create(Path.Combine(Projects, p.Id + ".xml")))
				projectXml.Serialize(s, p);
			return true;
		}

		[WebMethod]
		public string[] EnumArtifacts(string userId, string projectId)
		{
			string dir = Path.Combine(Projects, projectId);
			return Array.ConvertAll(Directory.GetFiles(dir, "*", SearchOption.AllDirectories), f => f.Substring(dir.Length + 1).Replace(Path.DirectorySeparatorChar, '\\'));
		}

		/// <summary>
		/// A missing file gives null, which the client takes as a failed download.
		/// </summary>
		[WebMethod]
		public byte[] DownloadFile2(string userId, string projectId, string relativePath, out int length)
		{
			string file = FilePath(projectId, relativePath);
			byte[] data = File.Exists(file) ? File.ReadAllBytes(file) : null;
			length = data == null ? 0 : data.Length;
			return data;
		}
	}
}
