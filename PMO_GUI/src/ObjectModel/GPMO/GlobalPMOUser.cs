using System.Windows.Forms;
using PMO_GUI.ObjectModel.Projects;
using PMO_GUI.GlobalPmoService;
using System.Linq;



namespace PMO_GUI.ObjectModel.GPMO
{
    /// <summary>
    /// A GPMO user, connected to the GPMO services as a specific user, rather
    /// than as an anonymous user.
    /// </summary>
    public class GlobalPMOUser
    {
        GlobalPMO gpmo;
        PMO_GUI.GlobalPmoService.User user;

        /// <summary>
        /// Neither argument is checked; a null user or connection fails only on first use.
        /// </summary>
        public GlobalPMOUser(PMO_GUI.GlobalPmoService.User usr, GlobalPMO g)
        {
            user = usr;
            gpmo = g;
        }

        /// <summary>
        /// the user's system ID, both in Windows and on GPMO.
        /// </summary>
        public string Id
        {
            // Read straight from the service user object, so it throws if that user was null when
            // constructed.
            get { return user.Id; }
        }

        /// <summary>
        /// the GPMO connection that this user is logged into.
        /// </summary>
        public GlobalPMO Gpmo
        {
            get { return gpmo; }
        }

        /// <summary>
        /// get a specific project from the server
        /// </summary>
        /// <param name="projectName">name of the project</param>
        /// <returns>the proect in the global repository</returns>
        public GpmoProject GetProject(string projectName)
        {
            // Every server call passes this user so the connection acts as the signed-in user, not
            // anonymously.
            return gpmo.GetProject(this, projectName);
        }

        /// <summary>
        /// get all the projects this user's visible projects
        /// </summary>
        /// <returns>corrensponding to the user</returns>
        public GpmoProject.Collection EnumProjects()
        {
            return gpmo.EnumProjects(this);
        }

        /// <summary>
        /// does the current user have permission to craete another
        /// project on the server?
        /// </summary>
        /// <param name="projectName">name of the proposed project to create.
        /// used to determine the project type and whether the user has
        /// permission to create a project of that type</param>
        /// <returns>true: the user can create it; false: the user
        /// does not have permission to create it</returns>
        public bool CanCreateProject(string projectName)
        {
            // The check runs on the server per project name, so a true result applies only to that
            // name.
            return gpmo.CanCreateProject(this, projectName);
        }

        /// <summary>
        /// create a new project on the server, using the specified
        /// data model
        /// </summary>
        /// <param name="lp">the local project the new project
        /// will be based on. This is the data model. Must correspond
        /// exactly with the project's name.</param>
        /// <returns>the project after creating it on the server</returns>
        public GpmoProject CreateProject(LocalProject lp)
        {
            // Only these six fields are copied from the local project; any other field of the
            // service project keeps its default value when it is sent.
            PMO_GUI.GlobalPmoService.Project gp = new PMO_GUI.GlobalPmoService.Project();
            gp.CompanyName = lp.CompanyName;
            gp.Country = lp.Country;
            gp.ProjectMethod = lp.MethodName;
            gp.ProjectName = lp.Name;
            gp.ProjectType = lp.ProjectType;
            // The new project is always sent as live, whatever state the local project is in.
            gp.Deleted = false;

            // The server's copy is returned rather than the local project, so callers get the
            // project as the service stored it.
            return gpmo.CreateProject(this, gp);
        }
    }
}
