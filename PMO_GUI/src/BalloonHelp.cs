using System;
using System.Drawing;
using System.Windows.Forms;

namespace PMO_Desk_v03
{
	/// <summary>
	/// A small borderless window with a caption and a content text, shown under a control
	/// (ShowBalloon). It closes on a mouse click, when it loses activation or on a key press, as
	/// the three Close* fields say, and always by the close mark at its top right.
	/// </summary>
	public class BalloonHelp : Form
	{
		public bool CloseOnMouseClick = true;
		public bool CloseOnDeactivate = true;
		public bool CloseOnKeyPress = true;
		public string Caption = "";
		public string Content = "";

		private const int margin = 8;
		private const int contentWidth = 240;
		private Font captionFont;
		private Rectangle captionRect;
		private Rectangle contentRect;
		private Rectangle closeRect;

		public BalloonHelp()
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
			KeyPreview = true;
			BackColor = SystemColors.Info;
			ForeColor = SystemColors.InfoText;
			captionFont = new Font(Font, FontStyle.Bold);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				captionFont.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sizes the window to its texts and shows it just below c's left part, owned by c's form.
		/// </summary>
		public void ShowBalloon(Control c)
		{
			Size capSize, conSize;
			using (Graphics g = CreateGraphics())
			{
				capSize = Size.Ceiling(g.MeasureString(Caption, captionFont, contentWidth - 40));
				conSize = Size.Ceiling(g.MeasureString(Content, Font, contentWidth));
			}
			// icon (16) and a gap before the caption, the close mark (12) at the right
			captionRect = new Rectangle(margin + 20, margin, contentWidth - 40, Math.Max(16, capSize.Height));
			contentRect = new Rectangle(margin, captionRect.Bottom + 6, contentWidth, conSize.Height);
			closeRect = new Rectangle(margin + contentWidth - 12, margin, 12, 12);
			ClientSize = new Size(contentWidth + 2 * margin, contentRect.Bottom + margin);
			Location = c.PointToScreen(new Point(16, c.Height));

			Form owner = c.FindForm();
			if (owner != null)
				Show(owner);
			else
				Show();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.DrawRectangle(SystemPens.WindowFrame, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
			if (Icon != null)
				g.DrawIcon(Icon, new Rectangle(margin, margin, 16, 16));
			using (Brush b = new SolidBrush(ForeColor))
			{
				g.DrawString(Caption, captionFont, b, captionRect);
				g.DrawString(Content, Font, b, contentRect);
			}
			g.DrawLine(SystemPens.WindowFrame, closeRect.Left + 2, closeRect.Top + 2, closeRect.Right - 2, closeRect.Bottom - 2);
			g.DrawLine(SystemPens.WindowFrame, closeRect.Left + 2, closeRect.Bottom - 2, closeRect.Right - 2, closeRect.Top + 2);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (CloseOnMouseClick || closeRect.Contains(e.X, e.Y))
				Close();
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			if (CloseOnDeactivate)
				Close();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (CloseOnKeyPress)
				Close();
		}
	}
}
