// Stand-in for the NETXP control library (NETXP.dll), written from the project's callers: the
// plain controls of NETXP.Controls, which its callers use as an ordinary button and panel.
using System;
using System.Windows.Forms;

namespace NETXP.Controls
{
	public class XPButton : Button
	{
	}

	public class RealPanel : Panel
	{
	}
}
