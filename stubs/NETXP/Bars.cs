// Stand-in for the NETXP control library (NETXP.dll), written from the project's callers: the
// command bars, the status bar and the renderers of NETXP.Controls.Bars. A command bar shows its
// items on a plain MenuStrip (Menu style) or ToolStrip, built again whenever its items change.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NETXP.Library;

namespace NETXP.Controls.Bars
{
	public enum CommandBarStyle
	{
		ToolBar,
		Menu
	}

	/// <summary>Space left around a bar's items, in pixels.</summary>
	public class Margins
	{
		public int Left;
		public int Right;
		public int Top;
		public int Bottom;
	}

	#region Items
	/// <summary>
	/// An entry of a command bar or of another item's drop-down. The bar makes a strip item for it
	/// (Show); the properties write through to that strip item.
	/// </summary>
	public abstract class CommandBarItem
	{
		private string text;
		private Image image;
		private bool enabled = true;
		private bool visible = true;
		private bool showText;
		private Shortcut shortcut = Shortcut.None;
		private CommandBarItemCollection items;
		private CommandBar bar;
		private ToolStripItem shown;

		public event EventHandler Click;

		protected CommandBarItem()
		{
			items = new CommandBarItemCollection(Rebuild);
		}

		public string Text { get { return text; } set { text = value; Sync(); } }
		public Image Image { get { return image; } set { image = value; Sync(); } }
		public Image HotImage { get; set; }
		public bool Enabled { get { return enabled; } set { enabled = value; Sync(); } }
		public bool Visible { get { return visible; } set { visible = value; Sync(); } }

		/// <summary>On a tool bar, shows the text beside the image.</summary>
		public bool ShowText { get { return showText; } set { showText = value; Sync(); } }
		public bool DefaultItem { get; set; }
		public int PadVertical { get; set; }

		/// <summary>The key that clicks a menu entry.</summary>
		public Shortcut Shortcut { get { return shortcut; } set { shortcut = value; Sync(); } }

		/// <summary>The entries of the item's drop-down.</summary>
		public CommandBarItemCollection Items { get { return items; } }

		/// <summary>Makes the strip item that shows this item on bar, as a menu entry or not.</summary>
		internal ToolStripItem Show(CommandBar owner, bool menu)
		{
			bar = owner;
			shown = Make(menu);
			shown.Click += new EventHandler(ShownClick);
			Sync();
			return shown;
		}

		internal virtual ToolStripItem Make(bool menu)
		{
			ToolStripDropDownItem drop;
			if (menu)
				drop = new ToolStripMenuItem();
			else if (items.Count > 0)
				drop = new ToolStripDropDownButton();
			else
				return new ToolStripButton();
			foreach (CommandBarItem i in items)
				drop.DropDownItems.Add(i.Show(bar, true));
			return drop;
		}

		internal void Rebuild()
		{
			if (bar != null) bar.Build();
		}

		private void Sync()
		{
			if (shown == null) return;
			shown.Enabled = enabled;
			shown.Available = visible;
			if (shown is ToolStripControlHost || shown is ToolStripSeparator) return;
			shown.Text = text;
			shown.Image = image;
			if (!(shown is ToolStripMenuItem))
				shown.DisplayStyle = showText || image == null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
			else
				((ToolStripMenuItem)shown).ShortcutKeys = (Keys)shortcut;
		}

		private void ShownClick(object sender, EventArgs e)
		{
			// a strip item left over from an earlier build no longer speaks for the item
			if (sender == shown && Click != null) Click(this, e);
		}
	}

	public class CommandBarButtonItem : CommandBarItem
	{
	}

	public class CommandBarSeparatorItem : CommandBarItem
	{
		internal override ToolStripItem Make(bool menu)
		{
			return new ToolStripSeparator();
		}
	}

	/// <summary>Puts a control of the caller's on the bar.</summary>
	public class CommandBarControlItem : CommandBarItem
	{
		private Control control;

		public Control Control { get { return control; } set { control = value; Rebuild(); } }

		internal override ToolStripItem Make(bool menu)
		{
			return new ToolStripControlHost(control);
		}
	}

	public class CommandBarItemCollection : CollectionBase
	{
		private Action changed;

		internal CommandBarItemCollection(Action changed)
		{
			this.changed = changed;
		}

		public void AddRange(CommandBarItem[] items)
		{
			foreach (CommandBarItem i in items)
				InnerList.Add(i);
			changed();
		}
	}
	#endregion

	#region Bars
	public class CommandBar : Control, ISupportInitialize
	{
		private CommandBarItemCollection items;
		private Margins margins = new Margins();
		private CommandBarStyle style = CommandBarStyle.ToolBar;
		private ToolStrip strip;
		private bool initializing;

		public CommandBar()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			items = new CommandBarItemCollection(Build);
		}

		public string CustomizeText { get; set; }
		public int ID { get; set; }
		public CommandBarItemCollection Items { get { return items; } }
		public Margins Margins { get { return margins; } }
		public bool CustomBackground { get; set; }
		public bool FullRow { get; set; }
		public CommandBarStyle Style { get { return style; } set { style = value; Build(); } }
		public object Renderer { get; set; }

		void ISupportInitialize.BeginInit()
		{
			initializing = true;
		}

		void ISupportInitialize.EndInit()
		{
			initializing = false;
			Build();
		}

		/// <summary>Shows the items afresh on the strip (a menu strip in Menu style).</summary>
		internal void Build()
		{
			if (initializing) return;
			bool menu = style == CommandBarStyle.Menu;
			if (strip == null || strip is MenuStrip != menu)
			{
				if (strip != null) Controls.Remove(strip);
				strip = menu ? new MenuStrip() : new ToolStrip();
				strip.GripStyle = ToolStripGripStyle.Hidden;
				strip.Dock = DockStyle.Fill;
				Controls.Add(strip);
			}
			strip.Items.Clear();
			foreach (CommandBarItem i in items)
				strip.Items.Add(i.Show(this, menu));
			Padding = new Padding(margins.Left, margins.Top, margins.Right, margins.Bottom);
		}
	}

	/// <summary>A row of the form that holds command bars, stacked from its top.</summary>
	public class CommandBarDock : Control
	{
		public CommandBarDock()
		{
			Dock = DockStyle.Top;
		}

		public CommandBarManager Manager { get; set; }

		protected override void OnControlAdded(ControlEventArgs e)
		{
			e.Control.Dock = DockStyle.Top;
			base.OnControlAdded(e);
		}
	}

	/// <summary>The form's four bar docks and the renderer they share.</summary>
	public class CommandBarManager : Component
	{
		public CommandBarDock TopDock;
		public CommandBarDock BottomDock;
		public CommandBarDock LeftDock;
		public CommandBarDock RightDock;
		public Form Form;

		public object Renderer { get; set; }
	}
	#endregion

	#region Status bar
	/// <summary>
	/// A status bar that draws its owner-drawn panels itself: icon and text, or icon and a
	/// progress bar for a ProgressPanel.
	/// </summary>
	public class StatusBar : System.Windows.Forms.StatusBar
	{
		public object Renderer { get; set; }

		protected override void OnDrawItem(StatusBarDrawItemEventArgs e)
		{
			Rectangle r = e.Bounds;
			int x = r.X + 2;
			if (e.Panel.Icon != null)
			{
				e.Graphics.DrawIcon(e.Panel.Icon, new Rectangle(x, r.Y + (r.Height - 16) / 2, 16, 16));
				x += 18;
			}
			Rectangle rest = new Rectangle(x, r.Y + 2, Math.Max(0, r.Right - x - 2), Math.Max(0, r.Height - 4));
			ProgressPanel p = e.Panel as ProgressPanel;
			if (p != null)
			{
				int span = p.Maximum - p.Minimum;
				int done = span > 0 ? Math.Max(0, Math.Min(span, p.Value - p.Minimum)) : 0;
				e.Graphics.DrawRectangle(SystemPens.ControlDark, rest.X, rest.Y, rest.Width - 1, rest.Height - 1);
				if (done > 0)
					e.Graphics.FillRectangle(SystemBrushes.Highlight, rest.X + 1, rest.Y + 1, (rest.Width - 2) * done / span, rest.Height - 2);
			}
			else
			{
				TextRenderer.DrawText(e.Graphics, e.Panel.Text, Font, rest, ForeColor,
					TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			}
			base.OnDrawItem(e);
		}
	}

	/// <summary>A status bar panel that shows how far a task has gone.</summary>
	public class ProgressPanel : StatusBarPanel
	{
		private int maximum = 100;
		private int minimum;
		private int value;

		public int Maximum { get { return maximum; } set { maximum = value; Redraw(); } }
		public int Minimum { get { return minimum; } set { minimum = value; Redraw(); } }
		public int Value { get { return value; } set { this.value = value; Redraw(); } }

		private void Redraw()
		{
			if (Parent != null) Parent.Invalidate();
		}
	}
	#endregion
}

#region Renderers
// A renderer names the look of a bar and carries its colour table (the default one when none is
// given).
namespace NETXP.Controls.Bars.CommandBarRenderers
{
	public class Office2003
	{
		private IColorTable table;

		public Office2003() : this(ColorTables.Dynamic) { }
		public Office2003(IColorTable t) { table = t; }
	}
}

namespace NETXP.Controls.Bars.ListBarRenderers
{
	public class Office2003
	{
		private IColorTable table;

		public Office2003() : this(ColorTables.Dynamic) { }
		public Office2003(IColorTable t) { table = t; }
	}
}

namespace NETXP.Controls.Bars.StatusBarRenderers
{
	public class Office2003
	{
		private IColorTable table;

		public Office2003() : this(ColorTables.Dynamic) { }
		public Office2003(IColorTable t) { table = t; }
		public IColorTable ColorTable { get { return table; } }
	}
}
#endregion
