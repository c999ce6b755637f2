// Stand-in for the NETXP control library (NETXP.dll), written from the project's callers: the
// plain controls of NETXP.Controls, which its callers use as an ordinary button and panel.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NETXP.Controls
{
	/// <summary>
	/// Draws itself as the library's button does: its back colour, its image at the left, its text
	/// centred on one line and a thin border, so that the text shows on a low button too.
	/// </summary>
	public class XPButton : Button
	{
		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle r = ClientRectangle;
			using (Brush b = new SolidBrush(BackColor))
				e.Graphics.FillRectangle(b, r);
			if (Image != null)
				e.Graphics.DrawImage(Image, 3, (Height - Image.Height) / 2, Image.Width, Image.Height);
			TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
			ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}
	}

	public class RealPanel : Panel
	{
	}
}
