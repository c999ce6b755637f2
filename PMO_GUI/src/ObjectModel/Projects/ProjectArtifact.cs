using System;
using System.IO;



namespace PMO_GUI.ObjectModel.Projects
{
    /// <summary>
    /// an artifact within the project (such as a document)
    /// </summary>
    public class ProjectArtifact
    {
        private const string ARTDATA_NAME = "artdata.xml";

        string localPath;
        LocalProject project;

        /// <summary>
        /// directory subpath inside the project's directory that
        /// the artifact is
        /// </summary>
        public string SubParth { get { return localPath.Substring( project.Path.Length + 1 ); } }

        /// <summary>
        /// full path to the artifact
        /// </summary>
        public string Path { get { return localPath; } }

        /// <summary>
        /// the artifact is an artifact data file
        /// </summary>
        public bool IsArtData
        {
            get
            {
                // Takes the text after the last separator; with none, LastIndexOf gives -1 and the
                // whole path is used.
                string artifactFileName = localPath.Substring( localPath.LastIndexOf( System.IO.Path.DirectorySeparatorChar ) + 1 );
                // Compared ignoring case, so "ArtData.XML" also counts as an artifact data file.
                return string.Compare( ARTDATA_NAME, artifactFileName, true ) == 0;
            }
        }

        /// <summary>
        /// construct 
        /// </summary>
        /// <param name="p">the project the filePath is located within</param>
        /// <param name="filePath">path to the file</param>
        public ProjectArtifact( LocalProject p, string filePath )
        {
            project = p;
            localPath = filePath;
        }

        /// <summary>
        /// a lot of project artifacts
        /// </summary>
        public class Collection : System.Collections.ArrayList
        {
            /// <summary>
            /// construct an empty collection
            /// </summary>
            public Collection() { }
        }
    }
}
