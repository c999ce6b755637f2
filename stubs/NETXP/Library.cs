// Stand-in for the NETXP control library (NETXP.dll), written from the project's callers: the
// colour tables of NETXP.Library. A table holds one colour per TableColor, in TableColor order,
// so a copy made by adding a table's colours one by one (Form1.CustomColors) reads the same.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace NETXP.Library
{
	/// <summary>The colours a table holds; the value is the colour's place in the table.</summary>
	public enum TableColor
	{
		FormBack,
		ClientBack
	}

	public interface IColorTable
	{
		ColorCollection Colors { get; }
	}

	/// <summary>The colours of a table, enumerable in TableColor order.</summary>
	public class ColorCollection : IEnumerable
	{
		private List<Color> colors = new List<Color>();

		public void Add(Color c)
		{
			colors.Add(c);
		}

		public Color this[TableColor tc] { get { return colors[(int)tc]; } }

		IEnumerator IEnumerable.GetEnumerator()
		{
			return colors.GetEnumerator();
		}
	}

	/// <summary>The table that follows the system colours as they are when it is read.</summary>
	public class DynamicColorTable : IColorTable
	{
		public ColorCollection Colors
		{
			get
			{
				ColorCollection c = new ColorCollection();
				c.Add(SystemColors.Control);
				c.Add(SystemColors.Window);
				return c;
			}
		}
	}

	/// <summary>The library's colour schemes.</summary>
	public static class ColorTables
	{
		public static readonly IColorTable Dynamic = new DynamicColorTable();
		public static readonly IColorTable Classic = new FixedTable(Color.FromArgb(212, 208, 200), Color.FromArgb(255, 255, 255));
		public static readonly IColorTable XPBlue = new FixedTable(Color.FromArgb(123, 162, 231), Color.FromArgb(214, 223, 247));
		public static readonly IColorTable XPOlive = new FixedTable(Color.FromArgb(204, 217, 173), Color.FromArgb(246, 246, 236));
		public static readonly IColorTable XPSilver = new FixedTable(Color.FromArgb(196, 200, 212), Color.FromArgb(240, 241, 245));

		private class FixedTable : IColorTable
		{
			private ColorCollection colors = new ColorCollection();

			public FixedTable(Color formBack, Color clientBack)
			{
				colors.Add(formBack);
				colors.Add(clientBack);
			}

			public ColorCollection Colors
			{
				get { return colors; }
			}
		}
	}
}
