/*
 * Writes ArtData records and keyed VersionArtData collections to a temp XML file, loads them back
 * and compares fields. The collection's indexer throws on an unknown key. A missing file makes the
 * collection loader throw, while the record loader returns empty fields.
 */
using System;
using System.IO;
using PMO_GUI.ObjectModel;
using Xunit;

namespace Tests
{
	// The artdata.xml store that PMO_GUI and PMO_DM share.
	public class ArtDataTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own unused path; the
		/// missing-file test relies on nothing having been written there.
		/// </summary>
		string file = Path.Combine(Path.GetTempPath(), "artdata-" + Guid.NewGuid().ToString("N") + ".xml");

		[Fact]
		public void ProjectRecordRoundTrips()
		{
			ArtData d = new ArtData();
			d.AuthorName = "Ann Lee";
			d.ProjectCountry = "DE";
			ArtData.Save(d, file);
			ArtData back = ArtData.LoadFromXML(file);
			Assert.Equal("Ann Lee", back.AuthorName);
			Assert.Equal("DE", back.ProjectCountry);
		}

		[Fact]
		public void VersionsAreKeptByTheirKey()
		{
			VersionArtData.Collection c = new VersionArtData.Collection();
			ArtData a = new ArtData(); a.AuthorName = "first";
			ArtData b = new ArtData(); b.AuthorName = "second";
			c.Add(new VersionArtData("v1-0", a));
			c.Add(new VersionArtData("v1-1", b));
			c.Save(file);

			VersionArtData.Collection back = VersionArtData.Collection.LoadFromXml(file);
			Assert.True(back.Exists("v1-1"));
			Assert.False(back.Exists("v2-0"));
			Assert.Equal("second", back["v1-1"].AuthorName);
			Assert.Throws<ArgumentException>(() => back["v2-0"]);
		}

		[Fact]
		public void MissingStoreThrowsButMissingProjectRecordIsEmpty()
		{
			Assert.ThrowsAny<IOException>(() => VersionArtData.Collection.LoadFromXml(file));
			Assert.Equal("", ArtData.LoadFromXML(file).AuthorName);
		}
	}
}
