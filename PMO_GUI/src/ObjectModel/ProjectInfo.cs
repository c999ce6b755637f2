/*
 * Declares ProjectInfo, which has only an empty constructor and holds no data.
 */
using Microsoft.Win32;

namespace PMO_GUI.ObjectModel
{
	public class ProjectInfo
	{
		public ProjectInfo()
		{
		}
	}
}
