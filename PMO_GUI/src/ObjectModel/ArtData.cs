using System;
using System.IO;

namespace PMO_GUI.ObjectModel
{
	/// <summary>
	/// The author and project data that artifacts are filled in with. The project folder's
	/// artdata.xml holds one record of it; an artifact folder's artdata.xml holds one record per
	/// version. Both files have the one layout that VersionArtData.Collection reads and writes.
	/// </summary>
	public class ArtData
	{
		public string AuthorName { get; set; } = string.Empty;
		public string AuthorEmail { get; set; } = string.Empty;
		public string AuthorPhone { get; set; } = string.Empty;
		public string AuthorFax { get; set; } = string.Empty;
		public string AuthorCompany { get; set; } = string.Empty;
		public string AuthorDepartment { get; set; } = string.Empty;
		public string ProjectDepartment { get; set; } = string.Empty;
		public string ProjectType { get; set; } = string.Empty;
		public string ProjectOwner { get; set; } = string.Empty;
		public string ProjectManagerName { get; set; } = string.Empty;
		public string ProjectCompany { get; set; } = string.Empty;
		public string ProjectCountry { get; set; } = string.Empty;

		#region Construction
		public ArtData()
		{
		}

		public ArtData(ArtData other)
		{
			AuthorName = other.AuthorName;
			AuthorEmail = other.AuthorEmail;
			AuthorPhone = other.AuthorPhone;
			AuthorFax = other.AuthorFax;
			AuthorCompany = other.AuthorCompany;
			AuthorDepartment = other.AuthorDepartment;
			ProjectDepartment = other.ProjectDepartment;
			ProjectType = other.ProjectType;
			ProjectOwner = other.ProjectOwner;
			ProjectManagerName = other.ProjectManagerName;
			ProjectCompany = other.ProjectCompany;
			ProjectCountry = other.ProjectCountry;
		}
		#endregion

		/// <summary>
		/// The first record of the file. A missing file (a new project has none yet) or a file
		/// with no record gives empty data.
		/// </summary>
		public static ArtData LoadFromXML(string path)
		{
			if (!File.Exists(path))
				return new ArtData();

			VersionArtData.Collection records = VersionArtData.Collection.LoadFromXml(path);
			if (records.Count == 0)
				return new ArtData();

			return ((VersionArtData) records[0]).Data;
		}

		/// <summary>
		/// Writes the data as the file's only record, with no version.
		/// </summary>
		public static void Save(ArtData data, string path)
		{
			VersionArtData.Collection records = new VersionArtData.Collection();
			records.Add(new VersionArtData(null, data));
			records.Save(path);
		}
	}
}
