// Stand-in for Microsoft Word's interop assembly (Microsoft.Office.Interop.Word), written from this
// project's callers (PMO_GUI's PMO_REPL.cs, PMO_DM's Form1.cs) with the members they use. A
// document is the text of its file: one section; headers, footers, tables and inline shapes are
// empty collections, as a text file has none; every Range spans the whole text. While an
// Application is open a process named WINWORD runs (Host.cs); Quit ends it. WINWORD ending
// otherwise (killed, as when the user closes Word) closes the open documents, raising
// DocumentBeforeClose.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
	public delegate void ApplicationEvents4_DocumentOpenEventHandler(Document Doc);
	public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);

	public class Application
	{
		Process winword = Host.Start("WINWORD");
		Documents documents;

		public Application()
		{
			documents = new Documents(this);
			// The user closing Word ends WINWORD: Word closes its open documents first.
			winword.EnableRaisingEvents = true;
			winword.Exited += delegate
			{
				foreach (Document doc in documents.open.ToArray())
					if (MayClose(doc))
						documents.open.Remove(doc);
			};
		}

		public event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;
		public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;

		public bool Visible { get; set; }

		public Documents Documents => documents;

		// The document opened last of those still open.
		public Document ActiveDocument
		{
			get
			{
				if (documents.open.Count == 0)
					throw new COMException("This command is not available because no document is open.");
				return documents.open[documents.open.Count - 1];
			}
		}

		// Runs a macro of the active document. The text templates here carry no macros: nothing to do.
		public object Run(string MacroName, object varg1, object varg2, object varg3, object varg4, object varg5,
			object varg6, object varg7, object varg8, object varg9, object varg10, object varg11, object varg12,
			object varg13, object varg14, object varg15, object varg16, object varg17, object varg18, object varg19,
			object varg20, object varg21, object varg22, object varg23, object varg24, object varg25, object varg26,
			object varg27, object varg28, object varg29, object varg30)
		{
			return null;
		}

		// Closes every open document, then ends WINWORD.
		public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
		{
			foreach (Document doc in documents.open.ToArray())
				doc.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
			Host.End(winword);
		}

		internal void Opened(Document doc)
		{
			if (DocumentOpen != null)
				DocumentOpen(doc);
		}

		internal bool MayClose(Document doc)
		{
			bool cancel = false;
			if (DocumentBeforeClose != null)
				DocumentBeforeClose(doc, ref cancel);
			return !cancel;
		}
	}

	public class Documents
	{
		Application app;
		internal List<Document> open = new List<Document>();

		internal Documents(Application app)
		{
			this.app = app;
		}

		// Reads the file FileName; the document becomes the active one, and DocumentOpen is raised
		// before Open returns.
		public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
			ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
			ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible)
		{
			string path = (string)FileName;
			Document doc = new Document(app, path, File.ReadAllText(path));
			open.Add(doc);
			app.Opened(doc);
			return doc;
		}
	}

	public interface _Document
	{
		string Name { get; }
	}

	public class Document : _Document
	{
		Application app;
		string path;
		string opened;
		string undone;
		internal string text;
		internal InlineShapes shapes = new InlineShapes();

		internal Document(Application app, string path, string text)
		{
			this.app = app;
			this.path = path;
			this.text = opened = text;
		}

		public string Name => Path.GetFileName(path);
		public Range Content => new Range(this);
		public Sections Sections => new Sections();
		public Tables Tables => new Tables();

		// Closing does not save: the callers close with SaveChanges false and save by SaveAs.
		public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
		{
			if (app.MayClose(this))
				app.Documents.open.Remove(this);
		}

		// Writes the text to FileName, which the document is from then on.
		public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
			ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
			ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter)
		{
			path = (string)FileName;
			File.WriteAllText(path, text);
		}

		public void SaveAs2000(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
			ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
			ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter)
		{
			SaveAs(ref FileName, ref FileFormat, ref LockComments, ref Password, ref AddToRecentFiles, ref WritePassword,
				ref ReadOnlyRecommended, ref EmbedTrueTypeFonts, ref SaveNativePictureFormat, ref SaveFormsData, ref SaveAsAOCELetter);
		}

		// The changes since the document was opened are one step: Undo takes them back (false when
		// there are none), Redo puts them back.
		public bool Undo(ref object Times)
		{
			if (text == opened)
				return false;
			undone = text;
			text = opened;
			return true;
		}

		public bool Redo(ref object Times)
		{
			if (undone == null)
				return false;
			text = undone;
			undone = null;
			return true;
		}
	}

	public class Range
	{
		Document doc;

		internal Range(Document doc)
		{
			this.doc = doc;
		}

		public string Text
		{
			get { return doc.text; }
			set { doc.text = value; }
		}

		public void Copy()
		{
			Host.Copied = doc.text;
		}

		public Find Find => new Find(this);
		public InlineShapes InlineShapes => doc.shapes;

		// The columns of the tables in the range: there are none.
		public Columns Columns => new Columns();
	}

	public enum WdReplace
	{
		wdReplaceNone = 0,
		wdReplaceOne = 1,
		wdReplaceAll = 2
	}

	public class Find
	{
		Range range;

		internal Find(Range range)
		{
			this.range = range;
		}

		// Finds FindText in the range, ignoring case unless MatchCase is true (Word's default), and
		// says whether it is there. With a ReplaceWith it replaces the first match with Replace =
		// wdReplaceOne (1), or every match with wdReplaceAll (2); wdReplaceNone (0), Word's default
		// when Replace is left out, replaces nothing. Other options are not looked at.
		public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
			ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
			ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
			ref object MatchAlefHamza, ref object MatchControl)
		{
			string text = range.Text;
			string find = (string)FindText;
			StringComparison compare = MatchCase is bool && (bool)MatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			int at = text.IndexOf(find, compare);
			if (find.Length == 0 || at < 0)
				return false;
			string with = ReplaceWith as string;
			WdReplace mode = Replace == null || Replace is Missing ? WdReplace.wdReplaceNone : (WdReplace)Convert.ToInt32(Replace);
			if (with == null || mode == WdReplace.wdReplaceNone)
				return true;
			while (at >= 0)
			{
				text = text.Substring(0, at) + with + text.Substring(at + find.Length);
				at = mode == WdReplace.wdReplaceAll ? text.IndexOf(find, at + with.Length, compare) : -1;
			}
			range.Text = text;
			return true;
		}
	}

	// Word's collections count from 1.
	public class OneBased<T>
	{
		internal List<T> items = new List<T>();

		public int Count => items.Count;
		public T this[int Index] => items[Index - 1];
	}

	public class Sections : OneBased<Section>
	{
		internal Sections()
		{
			items.Add(new Section());
		}
	}

	public class Section
	{
		public HeadersFooters Headers => new HeadersFooters();
		public HeadersFooters Footers => new HeadersFooters();
	}

	public class HeadersFooters : IEnumerable
	{
		public IEnumerator GetEnumerator()
		{
			return new HeaderFooter[0].GetEnumerator();
		}
	}

	public class Tables : OneBased<Table> { }

	public class InlineShapes : OneBased<InlineShape>
	{
		// Adds the picture to the collection; a text file cannot hold it, so it is not saved.
		public InlineShape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
		{
			InlineShape shape = new InlineShape();
			shape.shapes = this;
			items.Add(shape);
			return shape;
		}
	}

	public class InlineShape
	{
		internal InlineShapes shapes;

		public void Delete()
		{
			shapes.items.Remove(this);
		}
	}

	#region Parts a text file does not have: their collections above stay empty, so none is made
	public class HeaderFooter
	{
		public Range Range { get; internal set; }
	}

	public class Table
	{
		public Rows Rows { get; } = new Rows();
		public Columns Columns { get; } = new Columns();
		public Range Range { get; internal set; }
	}

	public class Rows : OneBased<Row>
	{
		// Inserts a row with no cells before BeforeRow (at the end when it is not one of these).
		public Row Add(ref object BeforeRow)
		{
			Row row = new Row();
			row.rows = this;
			int at = items.IndexOf(BeforeRow as Row);
			items.Insert(at < 0 ? items.Count : at, row);
			return row;
		}
	}

	public class Row
	{
		internal Rows rows;
		public Range Range { get; internal set; }
		public Cells Cells { get; } = new Cells();

		public void Delete()
		{
			rows.items.Remove(this);
		}
	}

	public class Columns : OneBased<Column> { }

	public class Column
	{
		public Cells Cells { get; } = new Cells();
	}

	public class Cells : OneBased<Cell> { }

	public class Cell
	{
		public Range Range { get; internal set; }
	}

	// Named by PMO_DM's invokeHelper, which sets a dialog's properties by name; Word's dialogs are not
	// modelled.
	public class Dialog { }
	#endregion
}
