using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;

namespace PMO_LD
{
	/// <summary>
	/// Edits a local artifact for the main program (PMO_GUI Form1.ShowEditArtif): copies the source to
	/// the destination, opens the copy in Word or Excel, and when the user closes it, puts "1" into
	/// the message file if the saved copy differs from the source.
	/// </summary>
	public class LocalDoc
	{
		/// <summary>
		/// Passed for every optional COM argument that is left at its default.
		/// </summary>
		static private object missing = System.Reflection.Missing.Value;
		static private string messFile;
		static private string source;
		static private string dest;

		#region main entry point
		[STAThread]
		static void Main(string[] args)
		{
			// One argument "procMessFile,source,destination,extension", "~|~" standing for a space.
			string[] stInfo = args[0].Replace("~|~", " ").Split(',');
			messFile = stInfo[0];
			source = stInfo[1];
			dest = stInfo[2];
			File.Copy(source, dest, true);
			if (stInfo[3] == ".xls")
			{
				Microsoft.Office.Interop.Excel.Application Excel_app = new Microsoft.Office.Interop.Excel.Application();
				Excel_app.Visible = true;
				Excel_app.WorkbookBeforeClose += new AppEvents_WorkbookBeforeCloseEventHandler(XlsClose);
				Excel_app.Workbooks.Open(dest, missing, missing, missing, missing, missing, missing,
					missing, missing, missing, missing, missing, missing);
			}
			else
			{
				Microsoft.Office.Interop.Word.Application Word_App = new Microsoft.Office.Interop.Word.Application();
				Word_App.Visible = true;
				Word_App.DocumentBeforeClose += new ApplicationEvents4_DocumentBeforeCloseEventHandler(DocClose);
				object fileName = dest;
				Word_App.Documents.Open(ref fileName, ref missing, ref missing, ref missing, ref missing, ref missing,
					ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
			}
			System.Windows.Forms.Application.Run();
		}
		#endregion

		#region Events
		static void DocClose(Microsoft.Office.Interop.Word.Document wdoc, ref bool cancel)
		{
			Closed();
		}

		static void XlsClose(Microsoft.Office.Interop.Excel.Workbook wbk, ref bool cancel)
		{
			Closed();
		}

		/// <summary>
		/// The copy is closed: a changed copy is reported; an unchanged one is deleted, as the main
		/// program deletes a copy opened by the shell, so that no version is entered for it. Then
		/// this process ends by killing itself, as PMO_DM does, which also lets go of Word or Excel.
		/// </summary>
		static void Closed()
		{
			if (File.ReadAllText(dest) != File.ReadAllText(source))
			{
				XmlDocument xmd = new XmlDocument();
				xmd.Load(messFile);
				xmd.DocumentElement.InnerText = "1";
				xmd.Save(messFile);
			}
			else
				File.Delete(dest);
			Process.GetCurrentProcess().Kill();
		}
		#endregion
	}
}
