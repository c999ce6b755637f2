// Stand-in for the NETXP control library (NETXP.dll), written from the project's callers: the
// task pane of NETXP.Controls.TaskPane. The pane stacks its groups top down; a group draws its
// image and text as a header above the controls its caller puts in it, and grows to hold them.
using System;
using System.Drawing;
using System.Windows.Forms;
using NETXP.Library;

namespace NETXP.Controls.TaskPane
{
	public enum GroupState
	{
		Normal
	}

	/// <summary>Stacks its controls top down, GAP pixels apart, in the order they were added.</summary>
	public class XPTaskPane : Panel
	{
		private const int GAP = 8;
		private IColorTable colorTable;

		/// <summary>The pane takes the table's FormBack colour.</summary>
		public IColorTable ColorTable
		{
			get { return colorTable; }
			set
			{
				colorTable = value;
				BackColor = value.Colors[TableColor.FormBack];
			}
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int y = AutoScrollPosition.Y + GAP;
			foreach (Control c in Controls)
			{
				if (c.Top != y) c.Top = y;
				y += c.Height + GAP;
			}
		}
	}

	public class XPTaskPaneGroup : Control
	{
		private const int HEADER_HEIGHT = 28;
		private IColorTable colorTable;
		private Image image;

		public XPTaskPaneGroup()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
			Height = HEADER_HEIGHT;
		}

		/// <summary>The group takes the table's ClientBack colour.</summary>
		public IColorTable ColorTable
		{
			get { return colorTable; }
			set
			{
				colorTable = value;
				BackColor = value.Colors[TableColor.ClientBack];
			}
		}

		public GroupState GroupState { get; set; }
		public Image Image { get { return image; } set { image = value; Invalidate(); } }

		protected override void OnTextChanged(EventArgs e)
		{
			Invalidate();
			base.OnTextChanged(e);
		}

		/// <summary>Grows or shrinks to hold the header and the controls put in the group.</summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int h = HEADER_HEIGHT;
			foreach (Control c in Controls)
				h = Math.Max(h, c.Bottom + 4);
			if (Height != h) Height = h;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			int x = 4;
			if (image != null)
			{
				e.Graphics.DrawImage(image, new Rectangle(4, (HEADER_HEIGHT - 16) / 2, 16, 16));
				x = 24;
			}
			using (Font bold = new Font(Font, FontStyle.Bold))
			{
				TextRenderer.DrawText(e.Graphics, Text, bold, new Rectangle(x, 0, Math.Max(0, Width - x), HEADER_HEIGHT), ForeColor,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, HEADER_HEIGHT - 1, Width, HEADER_HEIGHT - 1);
			e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
			base.OnPaint(e);
		}
	}

	/// <summary>A label that takes HotForeColor while the mouse is over it.</summary>
	public class XPLink : Label
	{
		private Color foreColor;

		public IColorTable ColorTable { get; set; }
		public Color HotForeColor { get; set; } = SystemColors.HotTrack;

		protected override void OnMouseEnter(EventArgs e)
		{
			foreColor = ForeColor;
			ForeColor = HotForeColor;
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			ForeColor = foreColor;
			base.OnMouseLeave(e);
		}
	}
}
