// Stand-in for the NETXP control library (NETXP.dll), written from the project's callers: the
// docking of NETXP.Controls.Docking. Panels stay where the form's designer docks them; the
// extender knows them by title, a panel that allows docking gets a caption with a close button,
// and the tab control shows one page at a time under a row of tabs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NETXP.Controls.Docking
{
	#region Tab control
	public class TabPage : Panel
	{
		private string title = "";

		public string Title
		{
			get { return title; }
			set
			{
				title = value;
				if (Parent != null) Parent.Invalidate();
			}
		}

		public string ToolTipText { get; set; } = "";
	}

	public class TabPageCollection : CollectionBase
	{
		private TabControl owner;

		internal TabPageCollection(TabControl owner)
		{
			this.owner = owner;
		}

		internal TabPage this[int i]
		{
			get { return (TabPage)List[i]; }
		}

		public void AddRange(TabPage[] p)
		{
			foreach (TabPage page in p)
				List.Add(page);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			owner.AddPage((TabPage)value);
		}
	}

	/// <summary>
	/// Shows the selected page under a row of equal tabs, one per page, titled with the page's
	/// Title. A click on a tab selects its page and raises SelectionChanged.
	/// </summary>
	public class TabControl : Control, ISupportInitialize
	{
		private const int TAB_HEIGHT = 23;

		private TabPageCollection pages;
		private int selected = -1;

		public event EventHandler SelectionChanged;

		public TabControl()
		{
			pages = new TabPageCollection(this);
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
		}

		public bool BoldSelectedPage { get; set; }
		public bool PixelArea { get; set; }
		public bool PixelBorder { get; set; }
		public bool PositionTop { get; set; } = true;
		public bool ShowArrows { get; set; }
		public bool ShowClose { get; set; }
		public bool ShrinkPagesToFit { get; set; }
		public TabPageCollection TabPages { get { return pages; } }

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}

		internal void AddPage(TabPage page)
		{
			page.Visible = false;
			Controls.Add(page);
			if (selected < 0)
				SelectPage(0);
			else
				Invalidate();
		}

		private void SelectPage(int index)
		{
			selected = index;
			for (int i = 0; i < pages.Count; i++)
				pages[i].Visible = i == selected;
			PerformLayout();
			Invalidate();
			if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
		}

		private Rectangle TabBounds(int index)
		{
			int w = Width / Math.Max(1, pages.Count);
			return new Rectangle(index * w, 0, w, TAB_HEIGHT);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			foreach (TabPage page in pages)
				page.Bounds = new Rectangle(0, TAB_HEIGHT, Width, Math.Max(0, Height - TAB_HEIGHT));
			base.OnLayout(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			for (int i = 0; i < pages.Count; i++)
			{
				Rectangle r = TabBounds(i);
				if (i == selected)
					e.Graphics.FillRectangle(SystemBrushes.Window, r);
				ControlPaint.DrawBorder3D(e.Graphics, r, i == selected ? Border3DStyle.RaisedInner : Border3DStyle.Etched);
				TextRenderer.DrawText(e.Graphics, pages[i].Title, Font, r, ForeColor,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			for (int i = 0; i < pages.Count; i++)
				if (i != selected && TabBounds(i).Contains(e.Location))
					SelectPage(i);
			base.OnMouseDown(e);
		}
	}
	#endregion

	#region Docking manager
	/// <summary>
	/// The caption over a docked panel: its title and a close button that hides the panel until
	/// DockingManager.ShowDockObject shows it again. The panel's contents move below it.
	/// </summary>
	internal class DockCaption : Label
	{
		private const int HEIGHT = 18;

		internal DockCaption(Control panel, string title)
		{
			Text = title;
			TextAlign = ContentAlignment.MiddleLeft;
			BackColor = SystemColors.Highlight;
			ForeColor = SystemColors.HighlightText;
			Bounds = new Rectangle(0, 0, panel.Width, HEIGHT);
			Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Button close = new XPButton();
			close.Text = "x";
			close.BackColor = SystemColors.Control;
			close.ForeColor = SystemColors.ControlText;
			close.Bounds = new Rectangle(Width - HEIGHT, 0, HEIGHT, HEIGHT);
			close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			close.Click += delegate { panel.Visible = false; };
			Controls.Add(close);
			panel.Padding = new Padding(0, HEIGHT, 0, 0);
			panel.Controls.Add(this);
		}
	}

	public class DockObjectCollection
	{
		private DockingManagerExtender owner;

		internal DockObjectCollection(DockingManagerExtender owner)
		{
			this.owner = owner;
		}

		/// <summary>The extender's panel with this title, full title or text; null if none.</summary>
		public object this[string title] { get { return owner.Find(title); } }
	}

	public class DockingManager
	{
		private DockingManagerExtender owner;
		private DockObjectCollection dockObjects;

		internal DockingManager(DockingManagerExtender owner)
		{
			this.owner = owner;
			dockObjects = new DockObjectCollection(owner);
		}

		public object Renderer { get; set; }
		public DockObjectCollection DockObjects { get { return dockObjects; } }

		/// <summary>Shows the panel and brings it to the front, next to the inner control.</summary>
		public void ShowDockObject(object o)
		{
			Control c = (Control)o;
			c.Visible = true;
			c.BringToFront();
			owner.KeepInnerControlInside();
		}
	}

	/// <summary>
	/// Keeps the title, full title, icon and docking flag the form's designer gives its panels.
	/// The inner control fills what the docked panels leave; Loading is raised when the form
	/// loads.
	/// </summary>
	public class DockingManagerExtender : Component
	{
		private ContainerControl containerControl;
		private DockingManager dockingManager;
		private List<Control> panels = new List<Control>();
		private Hashtable titles = new Hashtable();
		private Hashtable fullTitles = new Hashtable();
		private Hashtable icons = new Hashtable();
		private Hashtable allowDocking = new Hashtable();

		public event EventHandler Loading;

		public DockingManagerExtender(IContainer c)
		{
			c.Add(this);
			dockingManager = new DockingManager(this);
		}

		public ContainerControl ContainerControl
		{
			get { return containerControl; }
			set
			{
				containerControl = value;
				Form form = value as Form;
				if (form != null) form.Load += new EventHandler(ContainerLoad);
			}
		}

		public Control InnerControl { get; set; }
		public Control OuterControl { get; set; }
		public DockingManager DockingManager { get { return dockingManager; } }

		public void SetTitle(Control c, string t)
		{
			Keep(c);
			titles[c] = t;
		}

		public void SetFullTitle(Control c, string t)
		{
			Keep(c);
			fullTitles[c] = t;
		}

		public void SetIcon(Control c, Image i)
		{
			Keep(c);
			icons[c] = i;
		}

		public void SetAllowDocking(Control c, bool b)
		{
			Keep(c);
			allowDocking[c] = b;
		}

		private void Keep(Control c)
		{
			if (!panels.Contains(c)) panels.Add(c);
		}

		internal Control Find(string title)
		{
			foreach (Control c in panels)
				if ((string)titles[c] == title || (string)fullTitles[c] == title || c.Text == title)
					return c;
			return null;
		}

		/// <summary>
		/// Puts the inner control in front of the docked panels, so that it is laid out last and
		/// fills the space they leave instead of lying under them.
		/// </summary>
		internal void KeepInnerControlInside()
		{
			if (InnerControl != null) InnerControl.BringToFront();
		}

		private void ContainerLoad(object sender, EventArgs e)
		{
			foreach (Control c in panels)
				if (true.Equals(allowDocking[c]))
					new DockCaption(c, (string)titles[c]);
			KeepInnerControlInside();
			if (Loading != null) Loading(this, EventArgs.Empty);
		}
	}
	#endregion
}

namespace NETXP.Controls.Docking.Renderers
{
	/// <summary>Names the look of the docked panels and carries its colour table.</summary>
	public class Office2003
	{
		private NETXP.Library.IColorTable table;

		public Office2003() : this(NETXP.Library.ColorTables.Dynamic) { }
		public Office2003(NETXP.Library.IColorTable t) { table = t; }
	}
}
