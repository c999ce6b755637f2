using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;

namespace PMO_DM
{
	public partial class Form1
	{
		#region Office
		/// <summary>
		/// Opens inPath's document in Word. DocumentOpen is raised inside Documents.Open, before it
		/// returns: the document first opened is taken there as ours, so DocOpen can match it and
		/// show the bar.
		/// </summary>
		private void InsertWord()
		{
			Word_App = new Microsoft.Office.Interop.Word.Application();
			Word_App.DocumentOpen += delegate(Microsoft.Office.Interop.Word.Document wdoc)
			{
				if(AuxWord_doc==null) {AuxWord_doc = wdoc;}
			};
			Word_App.DocumentOpen += new ApplicationEvents4_DocumentOpenEventHandler(DocOpen);
			Word_App.DocumentBeforeClose += new ApplicationEvents4_DocumentBeforeCloseEventHandler(DocClose);
			object fileName = inPath;
			Word_App.Documents.Open(ref fileName, ref missing, ref missing, ref missing, ref missing, ref missing,
				ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
		}

		/// <summary>
		/// Opens inPath's workbook in Excel, shown, with its active sheet as the one to save.
		/// </summary>
		private void InsertExcel()
		{
			Excel_app = new Microsoft.Office.Interop.Excel.Application();
			Excel_app.Visible = true;
			Excel_app.WorkbookBeforeClose += new AppEvents_WorkbookBeforeCloseEventHandler(XlsClose);
			workbooks = Excel_app.Workbooks;
			workbook = workbooks.Open(inPath, missing, missing, missing, missing, missing, missing,
				missing, missing, missing, missing, missing, missing);
			worksheet = (Microsoft.Office.Interop.Excel._Worksheet)workbook.ActiveSheet;
		}
		#endregion
	}
}
