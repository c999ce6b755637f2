namespace PMO_GUI
{
	/// <summary>
	/// Summary description for Constants.
	/// </summary>
	internal class Constants
	{
		/// <summary>
		/// This file name is joined to the template folder to form the shared version store path.
		/// </summary>
		public const string ART_DATA = "artdata.xml";
	}
}
