/*
 * Wraps the Gpmo web service proxy in typed calls for logging in, listing and creating projects,
 * and moving project artifacts. Login comes first and returns the GlobalPMOUser whose Id every
 * other call passes to the service. Calls on a project also pass the GpmoProject's Id. Service
 * results are wrapped in GpmoProject, GpmoProjectArtifact and their Collection types.
 */
using System;
using PMO_GUI.GlobalPmoService;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Remoting;

namespace PMO_GUI.ObjectModel.GPMO
{
    public class GlobalPMO
    {
            private Gpmo gpmo = new Gpmo();

            /// <summary>
            /// The default timeout is 5 * 60 = 300 seconds.
            /// </summary>
            public GlobalPMO(string serviceUrl) :
                this(serviceUrl, null, 5 * 60)
            {
            }

            public GlobalPMO(string serviceUrl, string sertPath) :
                this(serviceUrl, sertPath, 5 * 60)
            {
            }

            public GlobalPMO(string serviceUrl, string sertPath, int timeout_seconds)
            {
                gpmo.Url = serviceUrl;
                // The proxy takes milliseconds, so 300 seconds becomes 300000.
                gpmo.Timeout = 1000 * timeout_seconds;

                // A client certificate is attached only when a path is given; null or an empty
                // string means none.
                if (sertPath != null && sertPath != String.Empty)
                {
                    gpmo.ClientCertificates.Add(X509Certificate.CreateFromCertFile(sertPath));
                }

            }

            public GlobalPMOUser Login(string username, string password)
            {
                User user = gpmo.Login(username, password);

                // A null user from the service is returned as null rather than raised as an
                // exception.
                if (user == null)
                    return null;

                return new GlobalPMOUser(user, this);
            }

            public GpmoProject.Collection EnumProjects(GlobalPMOUser user)
            {
                string[] projectsNames = gpmo.EnumProjects(user.Id);
                GpmoProject.Collection collection = new GpmoProject.Collection();

                // Each name costs one extra GetProject call, so N projects take N + 1 requests. A
                // name that disappears between the two calls throws GpmoProjectNotExistsException
                // and ends the whole enumeration.
                foreach (string projectName in projectsNames)
                {
                    GpmoProject project = GetProject(user, projectName);

                    collection.Add(project);
                }

                return collection;
            }

            public GpmoProject GetProject(GlobalPMOUser user, string projectName)
            {
                Project project = gpmo.GetProjectByName(user.Id, projectName);

                if (project == null)
                    throw new GpmoProjectNotExistsException(projectName);

                return new GpmoProject(user, project);
            }

            public bool ArtifactExists(GlobalPMOUser user, GpmoProject project, string subPath)
            {   return gpmo.ArtifactExists(user.Id, project.Id, subPath);}

            public void UploadFile2(
                GlobalPMOUser user,
                GpmoProject project,
                string subPath,
                byte[] data)
            {
                // The byte count is sent alongside the data as data.Length.
                gpmo.UploadFile2(user.Id, project.Id, subPath, data.Length, data);
            }

            public bool CanCreateProject(GlobalPMOUser user, string projectName)
            {
                return gpmo.CanCreateProject(user.Id, projectName);
            }

            public GpmoProject CreateProject(GlobalPMOUser user, Project p)
            {
                bool suc = gpmo.CreateProject(user.Id, p);
                // A refused creation comes back as null, not as an exception.
                if (!suc)
                    return null;
                else
                    // The server assigns the Id, so its stored copy is read back.
                    return GetProject(user, p.ProjectName);
            }

            public GpmoProjectArtifact.Collection EnumArtifacts(GlobalPMOUser user, GpmoProject project)
            {
                GpmoProjectArtifact.Collection artifacts = new GpmoProjectArtifact.Collection();

                string[] items = gpmo.EnumArtifacts(user.Id, project.Id);

                // Each returned string becomes one GpmoProjectArtifact, in service order.
                foreach (string item in items)
                {
                    artifacts.Add(new GpmoProjectArtifact(item));
                }

               return artifacts;
            }

            public void DownloadFile2(
                 GlobalPMOUser user,
                GpmoProject project,
                string relativePatр,
                out byte[] data,
                out int length)
            {
                // The service returns the bytes and fills length through the out parameter.
                data = gpmo.DownloadFile2(user.Id, project.Id, relativePatр, out length);
            }
        }
    
    /// <summary>
    /// Thrown by GetProject when the service returns no project; the message names the missing
    /// project.
    /// </summary>
    public class GpmoProjectNotExistsException : Exception
    {
        public GpmoProjectNotExistsException(string projectName)
            : base(String.Format("Gpmo project '{0}' doesn't exist on server", projectName))
        {
        }
    }
}
