using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PMO_Desk_v03
{
	/// <summary>
	/// A small borderless topmost window at the bottom right corner of the screen's working area:
	/// Show slides it up, keeps it, slides it down and closes it, in the given times. It paints its
	/// background bitmap, its close bitmap (a click there closes it at once), the title and the
	/// content in their rectangles, in the hover colours and font while the mouse is over them.
	/// </summary>
	public class TaskbarNotifier : Form
	{
		public Color NormalTitleColor = SystemColors.ControlText;
		public Color HoverTitleColor = SystemColors.ControlText;
		public Color NormalContentColor = SystemColors.ControlText;
		public Color HoverContentColor = SystemColors.ControlText;
		public Font NormalTitleFont;
		public Font HoverTitleFont;
		public Rectangle TitleRectangle;
		public Rectangle ContentRectangle;

		private enum States { Hidden, Appearing, Visible, Disappearing }

		/// <summary>
		/// Each slide step is one tick of this long (milliseconds).
		/// </summary>
		private const int stepTime = 10;
		private System.ComponentModel.Container components = new System.ComponentModel.Container();
		private Timer timer;
		private States state = States.Hidden;
		private Image backgroundBitmap;
		private Image closeBitmap;
		private Rectangle closeRectangle;
		private ImageAttributes closeAttributes;
		private string titleText = "";
		private string contentText = "";
		private bool overTitle;
		private bool overContent;
		private int fullHeight;
		private int bottom;
		private int showStep;
		private int hideStep;
		private int stayTime;

		public TaskbarNotifier()
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
			TopMost = true;
			NormalTitleFont = Font;
			HoverTitleFont = Font;
			timer = new Timer(components);
			timer.Tick += new EventHandler(timer_Tick);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components.Dispose();
				if (closeAttributes != null)
					closeAttributes.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		/// <summary>
		/// The window takes the image's size; pixels of transparencyColor are see-through.
		/// </summary>
		public void SetBackgroundBitmap(Image image, Color transparencyColor)
		{
			backgroundBitmap = image;
			Size = image.Size;
			TransparencyKey = transparencyColor;
		}

		/// <summary>
		/// The close bitmap is drawn at position, without its pixels of transparencyColor.
		/// </summary>
		public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
		{
			closeBitmap = image;
			closeRectangle = new Rectangle(position, image.Size);
			closeAttributes = new ImageAttributes();
			closeAttributes.SetColorKey(transparencyColor, transparencyColor);
		}

		/// <summary>
		/// Slides up in timeToShow, stays timeToStay, slides down in timeToHide (milliseconds),
		/// then closes.
		/// </summary>
		public void Show(string title, string content, int timeToShow, int timeToStay, int timeToHide)
		{
			titleText = title;
			contentText = content;
			fullHeight = Height;
			stayTime = Math.Max(1, timeToStay);
			showStep = Math.Max(1, fullHeight * stepTime / Math.Max(stepTime, timeToShow));
			hideStep = Math.Max(1, fullHeight * stepTime / Math.Max(stepTime, timeToHide));

			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			bottom = area.Bottom;
			SetBounds(area.Right - Width, bottom - 1, Width, 1);
			state = States.Appearing;
			Show();
			timer.Interval = stepTime;
			timer.Start();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			int h;
			switch (state)
			{
				case States.Appearing:
					h = Math.Min(fullHeight, Height + showStep);
					SetBounds(Left, bottom - h, Width, h);
					if (h == fullHeight)
					{
						state = States.Visible;
						timer.Interval = stayTime;
					}
					break;
				case States.Visible:
					state = States.Disappearing;
					timer.Interval = stepTime;
					break;
				case States.Disappearing:
					h = Height - hideStep;
					if (h > 0)
						SetBounds(Left, bottom - h, Width, h);
					else
					{
						state = States.Hidden;
						timer.Stop();
						Close();
					}
					break;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			if (backgroundBitmap != null)
				g.DrawImage(backgroundBitmap, 0, 0, backgroundBitmap.Width, backgroundBitmap.Height);
			if (closeBitmap != null)
				g.DrawImage(closeBitmap, closeRectangle, 0, 0, closeBitmap.Width, closeBitmap.Height, GraphicsUnit.Pixel, closeAttributes);

			using (Brush b = new SolidBrush(overTitle ? HoverTitleColor : NormalTitleColor))
				g.DrawString(titleText, overTitle ? HoverTitleFont : NormalTitleFont, b, TitleRectangle);
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			using (Brush b = new SolidBrush(overContent ? HoverContentColor : NormalContentColor))
				g.DrawString(contentText, Font, b, ContentRectangle, sf);
			sf.Dispose();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			bool t = TitleRectangle.Contains(e.X, e.Y);
			bool c = ContentRectangle.Contains(e.X, e.Y);
			if (t != overTitle || c != overContent)
			{
				overTitle = t;
				overContent = c;
				Invalidate();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			overTitle = false;
			overContent = false;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (closeBitmap != null && closeRectangle.Contains(e.X, e.Y))
			{
				timer.Stop();
				Close();
			}
		}
	}
}
