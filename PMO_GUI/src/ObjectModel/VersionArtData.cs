using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;

namespace PMO_GUI.ObjectModel
{
	/// <summary>
	/// The ArtData that one version of an artifact was made with. Version is the key "v" plus
	/// major-minor, e.g. "v1-2" for version 1.2.
	/// </summary>
	[XmlType("record")]
	public class VersionArtData
	{
		private string version;
		private ArtData data;

		#region Construction
		/// <summary>
		/// For the XML reader only.
		/// </summary>
		public VersionArtData()
		{
		}

		public VersionArtData(string version, ArtData data)
		{
			this.version = version;
			this.data = data;
		}
		#endregion

		[XmlAttribute("version")]
		public string Version
		{
			get { return version; }
			set { version = value; }
		}

		[XmlElement("data")]
		public ArtData Data
		{
			get { return data; }
			set { data = value; }
		}

		#region Public Nested types

		/// <summary>
		/// The records of one artdata.xml file, in file order:
		/// &lt;artdata&gt;&lt;record version="v1-0"&gt;&lt;data&gt;&lt;AuthorName&gt;...&lt;/data&gt;&lt;/record&gt;...&lt;/artdata&gt;.
		/// A record without a version is the project's own ArtData (see ArtData.Save).
		/// </summary>
		public class Collection : ArrayList
		{
			private static XmlSerializer serializer =
				new XmlSerializer(typeof(VersionArtData[]), new XmlRootAttribute("artdata"));

			/// <summary>
			/// Throws if the file is missing or is not an artdata file.
			/// </summary>
			public static Collection LoadFromXml(string path)
			{
				using (FileStream s = File.OpenRead(path))
				{
					return LoadFromXml(s);
				}
			}

			/// <summary>
			/// Throws if the stream is not an artdata file.
			/// </summary>
			public static Collection LoadFromXml(Stream s)
			{
				Collection result = new Collection();
				result.AddRange((VersionArtData[]) serializer.Deserialize(s));
				return result;
			}

			public void Save(string path)
			{
				using (FileStream s = File.Create(path))
				{
					serializer.Serialize(s, (VersionArtData[]) ToArray(typeof(VersionArtData)));
				}
			}

			public bool Exists(string version)
			{
				return IndexOfVersion(version) >= 0;
			}

			/// <summary>
			/// Removes every record of that version; an unknown version changes nothing.
			/// </summary>
			public void RemoveByVersion(string version)
			{
				for (int i = Count - 1; i >= 0; i--)
				{
					if (((VersionArtData) this[i]).Version == version)
						RemoveAt(i);
				}
			}

			/// <summary>
			/// The data of the first record of that version. Throws if there is none.
			/// </summary>
			public ArtData this[string version]
			{
				get
				{
					int i = IndexOfVersion(version);
					if (i < 0)
						throw new ArgumentException("No artdata for version '" + version + "'.", "version");

					return ((VersionArtData) this[i]).Data;
				}
			}

			#region Private Methods

			private int IndexOfVersion(string version)
			{
				for (int i = 0; i < Count; i++)
				{
					if (((VersionArtData) this[i]).Version == version)
						return i;
				}
				return -1;
			}

			#endregion
		}

		#endregion
	}
}
