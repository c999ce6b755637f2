// Stand-in for the NETXP control library (NETXP.dll), written from the project's callers: the
// Outlook-style list bar of NETXP.Controls.Bars. Each visible group shows as a header; the
// selected group (else the first visible one) shows its items under its header.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NETXP.Controls.Bars
{
	/// <summary>
	/// Items and groups point back to their owner through internal fields that their collections
	/// set on insert and clear on remove. A change to a caption, image, visibility or membership
	/// then climbs item to group to bar and calls ListBar.Redraw. Redraw lays out the rows to set
	/// AutoScrollMinSize: the last row's bottom minus the scroll offset, which is the full content
	/// height. Painting, mouse-up and double-click each rebuild the rows from the current scroll
	/// position, so a click hits the row that was drawn there. Only a left click on a header opens
	/// its group, though GroupClicked is raised for any button.
	/// </summary>
	public enum ListBarGroupView
	{
		SmallIcons
	}

	public delegate void ItemClickedEventHandler(object sender, ItemClickedEventArgs e);
	public delegate void GroupClickedEventHandler(object sender, GroupClickedEventArgs e);

	/// <summary>The item clicked, the group that holds it and the mouse button used.</summary>
	public class ItemClickedEventArgs : EventArgs
	{
		internal ItemClickedEventArgs(ListBarItem item, ListBarGroup group, MouseButtons mouseButton)
		{
			Item = item;
			Group = group;
			MouseButton = mouseButton;
		}

		public ListBarItem Item { get; private set; }
		public ListBarGroup Group { get; private set; }
		public MouseButtons MouseButton { get; private set; }
	}

	/// <summary>The group whose header was clicked and the mouse button used.</summary>
	public class GroupClickedEventArgs : EventArgs
	{
		internal GroupClickedEventArgs(ListBarGroup group, MouseButtons mouseButton)
		{
			Group = group;
			MouseButton = mouseButton;
		}

		public ListBarGroup Group { get; private set; }
		public MouseButtons MouseButton { get; private set; }
	}

	#region Items and groups
	public class ListBarItem
	{
		private string caption = "";
		private Image image;
		internal ListBarGroup group;

		public ListBarItem()
		{
		}

		public ListBarItem(string caption)
		{
			this.caption = caption;
		}

		public string Caption { get { return caption; } set { caption = value; Redraw(); } }
		public Image Image { get { return image; } set { image = value; Redraw(); } }
		public string Key { get; set; } = "";
		public object Tag { get; set; }
		public string ToolTipText { get; set; } = "";

		private void Redraw()
		{
			if (group != null) group.Redraw();
		}
	}

	public class ListBarGroup
	{
		private string caption = "";
		private bool visible = true;
		private ListBarItemCollection items;
		internal ListBar bar;

		public ListBarGroup()
		{
			items = new ListBarItemCollection(this);
		}

		public ListBarGroup(string caption) : this()
		{
			this.caption = caption;
		}

		public string Caption { get { return caption; } set { caption = value; Redraw(); } }
		public string Key { get; set; } = "";
		public string ToolTipText { get; set; } = "";

		/// <summary>Whether the group is the open one, showing its items.</summary>
		public bool Selected
		{
			get { return bar != null && bar.Current == this; }
			set { if (bar != null) bar.Open(this, value); }
		}

		public bool Visible { get { return visible; } set { visible = value; Redraw(); } }
		public ListBarGroupView View { get; set; }
		public ListBarItemCollection Items { get { return items; } }

		internal void Redraw()
		{
			if (bar != null) bar.Redraw();
		}
	}

	public class ListBarItemCollection : CollectionBase
	{
		private ListBarGroup group;

		internal ListBarItemCollection(ListBarGroup group)
		{
			this.group = group;
		}

		public ListBarItem this[int i] { get { return (ListBarItem)List[i]; } }

		public void Add(ListBarItem i)
		{
			List.Add(i);
		}

		public void AddRange(ListBarItem[] i)
		{
			foreach (ListBarItem item in i)
				List.Add(item);
		}

		public void InsertBefore(ListBarItem before, ListBarItem i)
		{
			List.Insert(List.IndexOf(before), i);
		}

		public void Remove(ListBarItem i)
		{
			List.Remove(i);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((ListBarItem)value).group = group;
			group.Redraw();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((ListBarItem)value).group = null;
			group.Redraw();
		}

		protected override void OnClearComplete()
		{
			group.Redraw();
		}
	}

	public class ListBarGroupCollection : CollectionBase
	{
		private ListBar bar;

		internal ListBarGroupCollection(ListBar bar)
		{
			this.bar = bar;
		}

		public ListBarGroup this[int i] { get { return (ListBarGroup)List[i]; } }

		public void Add(ListBarGroup g)
		{
			List.Add(g);
		}

		public void AddRange(ListBarGroup[] g)
		{
			foreach (ListBarGroup group in g)
				List.Add(group);
		}

		public void InsertBefore(ListBarGroup before, ListBarGroup g)
		{
			List.Insert(List.IndexOf(before), g);
		}

		public void Remove(ListBarGroup g)
		{
			List.Remove(g);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((ListBarGroup)value).bar = bar;
			bar.Redraw();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((ListBarGroup)value).bar = null;
			bar.Redraw();
		}

		protected override void OnClear()
		{
			foreach (ListBarGroup g in InnerList)
				g.bar = null;
		}

		protected override void OnClearComplete()
		{
			bar.Redraw();
		}
	}
	#endregion

	/// <summary>
	/// Draws the headers and the open group's items, one row each, and raises the click events
	/// for the row under the mouse. A left click on a header opens that group.
	/// </summary>
	public class ListBar : ScrollableControl, ISupportInitialize
	{
		private const int HEADER_HEIGHT = 24;
		private const int ITEM_HEIGHT = 22;

		private ListBarGroupCollection groups;
		private ListBarGroup selected;

		public event ItemClickedEventHandler ItemClicked;
		public event ItemClickedEventHandler ItemDoubleClicked;
		public event GroupClickedEventHandler GroupClicked;

		public ListBar()
		{
			groups = new ListBarGroupCollection(this);
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
		}

		public bool AllowDragGroups { get; set; }
		public ToolTip ToolTip { get; set; }
		public ListBarGroupCollection Groups { get { return groups; } }
		public object Renderer { get; set; }

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}

		/// <summary>The open group: the selected one while it is shown, else the first shown.</summary>
		internal ListBarGroup Current
		{
			get
			{
				if (selected != null && selected.bar == this && selected.Visible) return selected;
				foreach (ListBarGroup g in groups)
					if (g.Visible) return g;
				return null;
			}
		}

		internal void Open(ListBarGroup g, bool open)
		{
			if (open) selected = g;
			else if (selected == g) selected = null;
			Redraw();
		}

		internal void Redraw()
		{
			List<Row> rows = Rows();
			int height = rows.Count > 0 ? rows[rows.Count - 1].Bounds.Bottom - AutoScrollPosition.Y : 0;
			AutoScrollMinSize = new Size(0, height);
			Invalidate();
		}

		#region Rows
		private class Row
		{
			public Rectangle Bounds;
			public ListBarGroup Group;
			public ListBarItem Item;

			public Row(Rectangle bounds, ListBarGroup group, ListBarItem item)
			{
				Bounds = bounds;
				Group = group;
				Item = item;
			}
		}

		/// <summary>The rows shown, top down, in client coordinates.</summary>
		private List<Row> Rows()
		{
			List<Row> rows = new List<Row>();
			ListBarGroup open = Current;
			int y = AutoScrollPosition.Y;
			int w = ClientSize.Width;
			foreach (ListBarGroup g in groups)
			{
				if (!g.Visible) continue;
				rows.Add(new Row(new Rectangle(0, y, w, HEADER_HEIGHT), g, null));
				y += HEADER_HEIGHT;
				if (g != open) continue;
				foreach (ListBarItem i in g.Items)
				{
					rows.Add(new Row(new Rectangle(0, y, w, ITEM_HEIGHT), g, i));
					y += ITEM_HEIGHT;
				}
			}
			return rows;
		}

		private Row RowAt(Point p)
		{
			foreach (Row r in Rows())
				if (r.Bounds.Contains(p)) return r;
			return null;
		}
		#endregion

		#region Drawing and mouse
		protected override void OnPaint(PaintEventArgs e)
		{
			foreach (Row r in Rows())
			{
				if (r.Item == null)
				{
					ControlPaint.DrawButton(e.Graphics, r.Bounds, ButtonState.Normal);
					TextRenderer.DrawText(e.Graphics, r.Group.Caption, Font, r.Bounds, ForeColor,
						TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
					continue;
				}
				if (r.Item.Image != null)
					e.Graphics.DrawImage(r.Item.Image, new Rectangle(4, r.Bounds.Y + (ITEM_HEIGHT - 16) / 2, 16, 16));
				Rectangle text = new Rectangle(24, r.Bounds.Y, Math.Max(0, r.Bounds.Width - 24), ITEM_HEIGHT);
				TextRenderer.DrawText(e.Graphics, r.Item.Caption, Font, text, ForeColor,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
			base.OnPaint(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			Row r = RowAt(e.Location);
			if (r != null && r.Item == null)
			{
				if (e.Button == MouseButtons.Left) Open(r.Group, true);
				if (GroupClicked != null) GroupClicked(this, new GroupClickedEventArgs(r.Group, e.Button));
			}
			else if (r != null && ItemClicked != null)
			{
				ItemClicked(this, new ItemClickedEventArgs(r.Item, r.Group, e.Button));
			}
			base.OnMouseUp(e);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			Row r = RowAt(e.Location);
			if (r != null && r.Item != null && ItemDoubleClicked != null)
				ItemDoubleClicked(this, new ItemClickedEventArgs(r.Item, r.Group, e.Button));
			base.OnMouseDoubleClick(e);
		}
		#endregion
	}
}
