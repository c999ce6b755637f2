// Stand-in for the NETXP control library (NETXP.dll), written from the project's callers: the
// components of NETXP.Components (an image kept by the form's designer, a tray icon).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NETXP.Components
{
	/// <summary>Keeps one image for the form that owns it.</summary>
	public class ImageStore : Component
	{
		public ImageStore(IContainer c)
		{
			c.Add(this);
		}

		public Image Image { get; set; }
	}

	/// <summary>A tray icon; Remove takes it out of the tray.</summary>
	public class NotifyIconEx : Component
	{
		private NotifyIcon icon = new NotifyIcon();

		public void Remove()
		{
			icon.Visible = false;
		}
	}
}
