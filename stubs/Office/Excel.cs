// Stand-in for Microsoft Excel's interop assembly (Microsoft.Office.Interop.Excel), written from
// this project's callers (PMO_GUI's PMO_REPL.cs, PMO_DM's Form1.cs) with the members they use. A
// workbook is the text of its file; a worksheet saves its workbook. While an Application is open a
// process named EXCEL runs (Host.cs); Quit ends it. No HeaderFooter, Table, Row or Find here: the
// callers import this namespace beside Word's and use Word's by their plain names.
using System.Diagnostics;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
	public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);

	public enum XlSaveAsAccessMode
	{
		xlNoChange = 1
	}

	public class Application
	{
		Process excel = Host.Start("EXCEL");
		Workbooks workbooks = new Workbooks();

		// Raised for the open workbook when EXCEL ends (Quit, or the user closing Excel).
		public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;

		public Application()
		{
			excel.EnableRaisingEvents = true;
			excel.Exited += delegate
			{
				bool cancel = false;
				if (workbooks.active != null && WorkbookBeforeClose != null)
					WorkbookBeforeClose(workbooks.active, ref cancel);
			};
		}

		public bool Visible { get; set; }

		// Excel asks on Quit whether to save a changed workbook; with DisplayAlerts off it closes it
		// unsaved. The stand-in never asks.
		public bool DisplayAlerts { get; set; } = true;

		public Workbooks Workbooks => workbooks;

		// Ends EXCEL; nothing is saved.
		public void Quit()
		{
			Host.End(excel);
		}

		// The workbook opened last; before any, the content Word copied last (as a template's
		// ActivateObject macro hands its sheet to Excel), or null when there is none.
		public Workbook ActiveWorkbook => workbooks.active ?? (Host.Copied == null ? null : new Workbook(null, Host.Copied));
	}

	public class Workbooks
	{
		internal Workbook active;

		// Reads the file Filename; the workbook becomes the active one.
		public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
			object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
			object Notify, object Converter, object AddToMru)
		{
			active = new Workbook(Filename, File.ReadAllText(Filename));
			return active;
		}
	}

	public interface _Workbook
	{
		string Name { get; }

		object ActiveSheet { get; }

		void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
			object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
			object TextVisualLayout);
	}

	public class Workbook : _Workbook
	{
		string path;
		string text;

		internal Workbook(string path, string text)
		{
			this.path = path;
			this.text = text;
		}

		// A workbook not yet saved is Excel's untitled "Book1".
		public string Name => path == null ? "Book1" : Path.GetFileName(path);
		public object ActiveSheet => new Worksheet(this);

		// Writes the text to Filename, which the workbook is from then on.
		public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
			object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
			object TextVisualLayout)
		{
			path = (string)Filename;
			File.WriteAllText(path, text);
		}
	}

	public interface _Worksheet
	{
		void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
			object CreateBackup, object AddToMru, object TextCodepage, object TextVisualLayout);
	}

	public class Worksheet : _Worksheet
	{
		Workbook book;

		internal Worksheet(Workbook book)
		{
			this.book = book;
		}

		public void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
			object CreateBackup, object AddToMru, object TextCodepage, object TextVisualLayout)
		{
			book.SaveAs(Filename, FileFormat, Password, WriteResPassword, ReadOnlyRecommended, CreateBackup,
				XlSaveAsAccessMode.xlNoChange, null, AddToMru, TextCodepage, TextVisualLayout);
		}
	}
}
