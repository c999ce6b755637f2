/*
 * Stores a path fixed at construction and read-only afterward; Collection is a bare ArrayList
 * subclass.
 */
namespace PMO_GUI.ObjectModel.GPMO
{
	public class GpmoProjectArtifact
	{
		private string relativePath;

		public GpmoProjectArtifact(string _relativePath)
		{
			relativePath = _relativePath;
		}

		public string RelativePath
		{
			get { return relativePath; } 
		}

		public class Collection : System.Collections.ArrayList
		{ }
	}
}
