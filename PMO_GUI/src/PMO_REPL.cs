/*
 * Fills a Word template for one project and saves the result through the single public call
 * PMOREPL. PMOREPL stores its fourteen arguments in fields and reads up to five stakeholders from
 * an XML file. It also picks this version's author data from a shared per-version store, then
 * hands off by extension to ConvertToDoc or ConvertToXLS. ConvertToDoc opens the template in a
 * hidden Word and runs a macro. InitialAutoFill then replaces placeholders in headers and footers,
 * the body and tables before the save. The fill methods read the fields PMOREPL sets, so PMOREPL
 * must run first, and the header and footer pictures are looked up only on an instance's first
 * fill.
 */
using System;
using System.Xml;
using Microsoft.Office.Interop.Word;
using System.Drawing;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Reflection;
using PMO_GUI.ObjectModel;
using System.Diagnostics;

namespace PMO_GUI
{
    public partial class PMO_REPL
    {

        /// <summary>
        /// Template path; its folder also holds the shared per-version store, and a path containing
        /// "Meeting_Minute" selects the attendance fill.
        /// </summary>
        private string artrtf = "";
        /// <summary>
        /// Output path without extension; extn is appended to it when saving.
        /// </summary>
        private string artdoc = "";
        /// <summary>
        /// Header and footer picture paths, read from the image XML by InitialAutoFill; an empty
        /// path means pictures are left as they are.
        /// </summary>
        private string fileImgHead = "";
        private string fileImgFoot = "";
        private string extn = ".rtf";
        private string selectedProj = "";
        private string projManager = "";
        private string compCode = "";
        private string projCode = "";
        /// <summary>
        /// Stakeholder XML; its first five Name elements that are not empty fill stkNames, and the
        /// Project_Role at the same index fills stkTitles.
        /// </summary>
        private string stkPath = "";
        private string imgPath = "";
        /// <summary>
        /// Derived from imgPath by replacing every "images" with "artdata", e.g. dir\images\x.xml
        /// becomes dir\artdata\x.xml.
        /// </summary>
        private string artPath = "";
        private string artDate = "";

        private string distrList = "";
        private string atendList = "";
        private string atendData = "";

        private string artVers = "";

        /// <summary>
        /// Number of stakeholder slots the fills write. It stays 5 unless the stakeholder file is
        /// read, and then it is min(5, Name count), which can exceed the number of names packed
        /// into stkNames.
        /// </summary>
        private int nstk = 5;
        private string[] stkNames = { "", "", "", "", "" };
        private string[] stkTitles = { "", "", "", "", "" };

        private string commonPath = "";
        /// <summary>
        /// Author data for this version; it stays a fresh ArtData unless the version store is read.
        /// </summary>
        private ArtData artData = new ArtData();

        private Image imgHead;
        private Image imgFoot;

        /// <summary>
        /// Passed for each optional COM argument that keeps Word's or Excel's default.
        /// </summary>
        private static object missing = System.Reflection.Missing.Value;
        // Find.Execute replaces nothing unless told how many: each placeholder or label is one.
        private static object replOne = WdReplace.wdReplaceOne;

        /// <summary>
        /// Set after the first attempt to load the pictures, so later fills by this instance reuse
        /// the paths found then.
        /// </summary>
        private bool bImg;
        // What PMOREPL returns: "OK", or the error of a fill or save that failed.
        private string status = "OK";

        /// <summary>
        /// Runs one fill pass for a template and returns "OK", or the error when the fill or the save
        /// failed. It returns "OK" even when Word or Excel could not be started or opened. Only
        /// ".doc" and ".xls" produce output. Any other extension still loads the stakeholders and
        /// version data but writes nothing.
        /// </summary>
        public string PMOREPL(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, string arg7, string arg8,
                              string arg9, string arg10, string arg11, string arg12, string arg13)
        {
            artrtf = arg0;
            artdoc = arg1;
            extn = arg2;
            selectedProj = arg3;
            compCode = arg4;
            projCode = arg5;
            stkPath = arg6;
            imgPath = arg7;
            artPath = imgPath.Replace("images", "artdata");
            projManager = arg8;
            // Underscores become dots, e.g. "a_b" becomes "a.b".
            artDate = arg9.Replace('_', '.');
            distrList = arg10.Replace("|", ", ");
            atendList = arg11;
            // e.g. "x~||~y" becomes "x,y".
            atendData = arg12.Replace("~||~", ",");
            artVers = arg13;

            string artFolder = System.IO.Path.GetDirectoryName(artrtf);
            // The shared version store sits beside the template, e.g. a template in dir gives
            // dir\artdata.xml.
            commonPath = artFolder + @"\" + Constants.ART_DATA;
            if (stkPath != "")
            {
                if (System.IO.File.Exists(stkPath))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(this.stkPath);
                    XmlNodeList stkNodes = doc.GetElementsByTagName("Name");
                    XmlNodeList titNodes = doc.GetElementsByTagName("Project_Role");
                    // At most the first five Name elements are read. Empty names are skipped and
                    // the rest packed down by k, so names "", A, B give slots A, B, "" while nstk
                    // is 3.
                    nstk = System.Math.Min(5, stkNodes.Count);
                    int k = 0;
                    for (int i = 0; i < nstk; i++)
                    {
                        if (stkNodes[i].InnerText != "")
                        {
                            stkNames[k] = stkNodes[i].InnerText;
                            // The title comes from the Project_Role element at the same position
                            // as the name, so the two lists must line up.
                            stkTitles[k] = titNodes[i].InnerText;
                            k++;
                        }
                    }
                }

                // The version store is read only when a stakeholder path was given.
                if (artPath != "" && System.IO.File.Exists(artPath))
                {
                    // e.g. version 1.2 gives the key v1-2.
                    string artVers2 = artVers.Replace(".", "-");
                    string strVmm = "v" + artVers2;
                    ArtData artData1 = ArtData.LoadFromXML(artPath);
                    VersionArtData.Collection versArtData = new VersionArtData.Collection();
                    // A store that is missing or unreadable starts as an empty collection, which
                    // the save below then creates.
                    try
                    {
                        VersionArtData.Collection versArtData1 = VersionArtData.Collection.LoadFromXml(commonPath);
                        versArtData = versArtData1;
                    }
                    catch (Exception)
                    {
                    }
                    
                    // The first run for a version records the artdata file's content. Later runs
                    // use that stored entry even if the artdata file has changed since.
                    if (!versArtData.Exists(strVmm))
                    {
                        versArtData.Add(new VersionArtData(strVmm, artData1));
                        versArtData.Save(commonPath);
                    }
                    artData = versArtData[strVmm];
                }
            }

            if (extn == ".doc")
            {
                ConvertToDoc();
            }
            if (extn == ".xls")
            {
                ConvertToXLS();
            }

            return status;
        }


        /// <summary>
        /// Opens the template in a hidden Word, runs the ActivateObject macro, fills the active
        /// document and saves it as artdoc plus extn. Each failing step quits Word before
        /// returning.
        /// </summary>
        private void ConvertToDoc()
        {
            object artFile = artrtf;

            Microsoft.Office.Interop.Word.Application Word = null;
            Document WordDoc = null;

            try
            {
                Word = new Microsoft.Office.Interop.Word.Application();

            }
            catch
            {
                return;
            }
            Word.Visible = false;

            try
            {
                WordDoc = Word.Documents.Open(ref artFile,
                                        ref missing, ref missing, ref missing, ref missing, ref missing,
                                        ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            }
            catch
            {
                object oFalse = false;
                Word.Quit(ref oFalse, ref missing, ref missing);
                return;
            }

            try
            {
                // The macro runs before any filling; a template without it ends the conversion
                // with no output.
                Word.Run("ActivateObject", // name of parameterless macro
                    missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing);
            }
            catch
            {
                object oFalse = false;
                WordDoc.Close(ref oFalse, ref missing, ref missing);
                Word.Quit(ref oFalse, ref missing, ref missing);
                return;
            }

            Word.Visible = false;

            object artNewFile = artdoc + extn;

            try
            {
                // Fills and saves Word.ActiveDocument, the document active after the macro, while
                // WordDoc is the one closed below.
                InitialAutoFill(Word.ActiveDocument);

                // Places the filled content on the clipboard.
                Word.ActiveDocument.Content.Copy();

                Word.ActiveDocument.SaveAs(ref artNewFile,
                                           ref missing, ref missing, ref missing, ref missing, ref missing,
                                           ref missing, ref missing, ref missing, ref missing, ref missing);

                object oFalse = false;

                // Closing without saving loses nothing, since SaveAs has just written the
                // document.
                WordDoc.Close(ref oFalse, ref missing, ref missing);
                Word.Quit(ref oFalse, ref missing, ref missing);
            }
            catch (Exception ex)
            {
                // A fill or save that failed leaves nothing to keep: Word closes the documents unsaved.
                status = ex.Message;
                object oFalse = false;
                Word.Quit(ref oFalse, ref missing, ref missing);
            }
        }

        /// <summary>
        /// Fills one document in a fixed order: the header and footer placeholders of each section,
        /// then the body, then either the attendance table for meeting minutes or the labelled
        /// tables.
        /// </summary>
        private void InitialAutoFill(Microsoft.Office.Interop.Word.Document Wd)
        {
            int nsect = Wd.Sections.Count;
            int nhead = 0;
            int nfoot = 0;
            if (!bImg)
            {
                XmlDocument xmlImgDoc = new XmlDocument();

                try
                {
                    xmlImgDoc.Load(imgPath);
                    // The image XML's first child element gives the header picture path and its
                    // last child the footer path; with one child both use the same file.
                    fileImgHead = xmlImgDoc.DocumentElement.FirstChild.InnerText;
                    fileImgFoot = xmlImgDoc.DocumentElement.LastChild.InnerText;
                    imgHead = System.Drawing.Image.FromFile(fileImgHead);
                    imgFoot = System.Drawing.Image.FromFile(fileImgFoot);
                }
                catch
                {
                }
                // Set even when loading failed, so a failed load is not retried; any path read
                // before the failure stays set and still drives the picture swap.
                bImg = true;
            }
            // Word numbers sections from 1. nhead and nfoot carry over from section to section, so
            // placeholder numbering runs across the whole document rather than restarting.
            for (int i = 1; i <= nsect; i++)
            {
                System.Collections.IEnumerator ienum = Wd.Sections[i].Headers.GetEnumerator();
                nhead = replHeadFoot(true, nhead, ienum);
                ienum = Wd.Sections[i].Footers.GetEnumerator();
                nfoot = replHeadFoot(false, nfoot, ienum);
            }

            replBody(Wd);

            if (artrtf.IndexOf("Meeting_Minute") >= 0)
            {
                replMeetingMin(Wd);
            }
            else
            {
                // The label index i carries across tables, so the labels may be split over several
                // tables as long as they keep their order.
                int ntables = Wd.Tables.Count;
                int i = 0;
                for (int j = 1; j <= ntables; j++)
                {
                    i = replTables(i, Wd.Tables[j]);
                }
            }
        }

        /// <summary>
        /// Replaces the "Version:" text and each &lt;...&gt; placeholder in every header (bH true)
        /// or footer in ienum, and swaps its picture. Returns nHT advanced by one per placeholder,
        /// and by one for each header or footer that has none.
        /// </summary>
        private int replHeadFoot(bool bH, int nHT, System.Collections.IEnumerator ienum)
        {
            string[] sHT = { "", "", "", "", "", "", "", "", "", "" };
            // In headers only the first placeholder counted gets the project name; every later one
            // is replaced with empty text.
            sHT[0] = selectedProj;
            // There are ten slots; past the last, each placeholder gets the last slot's value.
            string[] sFT = { artVers, compCode, artVers, artVers, artVers, artVers, artVers, artVers, artVers, artVers };

            HeaderFooter hf = null;

            while (ienum.MoveNext())
            {
                hf = (HeaderFooter)ienum.Current;

                string srcText = hf.Range.Text;
                string oldStr = "Version:";
                int indStr = srcText.IndexOf(oldStr);
                if (indStr >= 0)
                {
                    // Everything from "Version:" to the end of the range text is replaced, e.g.
                    // "Page 1 Version: 0.9" becomes "Page 1 Version: 1.2" when artVers is 1.2.
                    object objOldStr = srcText.Substring(indStr);
                    object objNewStr = "Version: " + artVers;
                    try
                    {
                        Microsoft.Office.Interop.Word.Find find = hf.Range.Find;
                        find.Execute(ref objOldStr, ref missing, ref missing, ref missing,
                                    ref missing, ref missing, ref missing, ref missing, ref missing,
                                    ref objNewStr, ref replOne,
                                    ref missing, ref missing, ref missing, ref missing);
                    }
                    catch
                    {
                    }
                }

                int i, j;
                // The scan works on srcText, a copy taken before any replacement, so replacing in
                // the range does not shift the scan.
                i = srcText.IndexOf('<');
                if (i >= 0)
                {
                    while (i >= 0)
                    {
                        // A "<" with no closing ">" is no placeholder and ends the scan.
                        j = srcText.IndexOf('>', i + 1);
                        if (j < 0) break;

                        // The text sought includes the brackets, e.g. "<Date>".
                        object objOldText = srcText.Substring(i, j - i + 1);
                        object objNewText = null;

                        if (bH)
                        {
                            objNewText = sHT[System.Math.Min(nHT, sHT.Length - 1)];
                        }
                        else
                        {
                            // Footer example: with nHT at 0 and text "<V> <C>", <V> takes artVers
                            // and <C> takes compCode.
                            objNewText = sFT[System.Math.Min(nHT, sFT.Length - 1)];
                        }

                        try
                        {
                            Microsoft.Office.Interop.Word.Find find = hf.Range.Find;
                            find.Execute(ref objOldText, ref missing, ref missing, ref missing,
                                ref missing, ref missing, ref missing, ref missing, ref missing,
                                ref objNewText, ref replOne,
                                ref missing, ref missing, ref missing, ref missing);
                        }
                        catch
                        {
                        }

                        nHT++;

                        // The scan resumes after this ">", so each placeholder, repeated ones
                        // included, is counted separately.
                        srcText = srcText.Substring(j + 1);
                        i = srcText.IndexOf('<');
                    }
                }
                else
                {
                    // A header or footer without placeholders still uses up a slot. Word lists
                    // three headers and three footers per section, unused ones included, so these
                    // advance the count too.
                    nHT++;
                }

                string sImg = "";
                if (bH)
                {
                    sImg = fileImgHead;
                }
                else
                {
                    sImg = fileImgFoot;
                }
                if (sImg != "")
                {
                    try
                    {
                        // Only a header or footer that already holds an inline picture gets the
                        // new one: its first picture is deleted and the file is added.
                        if (hf.Range.InlineShapes.Count > 0)
                        {
                            hf.Range.InlineShapes[1].Delete();
                            hf.Range.InlineShapes.AddPicture(sImg, ref missing, ref missing, ref missing);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return nHT;
        }

        /// <summary>
        /// Fills the label rows of one table in the order of oldStr, starting at label n. Returns
        /// the next label index so the caller can continue in the next table.
        /// </summary>
        private int replTables(int n, Microsoft.Office.Interop.Word.Table tb)
        {
            string[] oldStr = {"Project Name:", 
                                  "Controlling Department:",
                                  "Document Prepared by:", 
                                  "Creation Date:",
                                  "Modification Date:", 
                                  "Authorized By:",
                                  "Key Stakeholders:" };

            // The creation date uses DateTime.Now.ToString(), the current culture's date and time
            // format.
            string[] newStr = {"",
                                  "",
                                  "",
                                  DateTime.Now.ToString(),
                                  "", 
                                  "",
                                  "" };

            newStr[0] = selectedProj;
            int nrow = tb.Rows.Count;
            int indStr;
            for (int i = 1; i <= nrow; i++)
            {
                try
                {
                    string strRow = tb.Rows[i].Range.Text;
                    // Once all seven labels are used up, every later row is tested as a signature
                    // or revision table.
                    indStr = n < oldStr.Length ? strRow.IndexOf(oldStr[n]) : -1;
                    if (indStr >= 0)
                    {                   
                        // Every label except Key Stakeholders writes its value into the row's
                        // second cell; e.g. a "Project Name:" row gets selectedProj.
                        if (oldStr[n].ToLower().IndexOf("stakeholders") < 0)
                        {
                            tb.Rows[i].Cells[2].Range.Text = newStr[n];
                        }
                        else
                        {
                            // Stakeholder names go down column 2, starting at the label row, one
                            // row each for nstk rows; the catch below absorbs a failure on any
                            // row.
                            for (int j = 0; j < nstk; j++)
                            {
                                tb.Rows[i + j].Cells[2].Range.Text = stkNames[j];
                            }
                        }
                        n++;
                    }
                    else
                    {
                        // A row that is not the expected label decides what the table is. A
                        // signature table or a revision table is filled whole and ends this
                        // table's scan. For a table whose first row is Name | Title | Signature |
                        // Date, row 1 already leads here.
                        if (replStk(tb))
                        {
                            break;
                        }

                        if (replVers(tb))
                        {
                            break;
                        }
                    }
                }
                catch
                {
                }
            }
            return n;
        }

        /// <summary>
        /// Reports whether the table's header row reads Version, Issue Date, Modified By, Revision
        /// Summary in that order. If so, it writes the version, today's date and artData.AuthorName
        /// into the first three cells of row 2.
        /// </summary>
        private bool replVers(Microsoft.Office.Interop.Word.Table tb)
        {
            string[] header = { "Version", "Issue Date", "Modified By", "Revision Summary" };
            string strDay = System.DateTime.Today.Day.ToString();
            if (strDay.Length < 2) strDay = "0" + strDay;

            string strMonth = System.DateTime.Today.Month.ToString();
            if (strMonth.Length < 2) strMonth = "0" + strMonth;

            string strYear = System.DateTime.Today.Year.ToString();

            // The date is MM.dd.yyyy: day 3 of month 7 gives "07.03." followed by the four-digit
            // year.
            string strDate = (strMonth + "." + strDay + "." + strYear);
            string[] cont = { artVers, strDate, artData.AuthorName, "Document Created" };

            bool lbRes = true;
            int nCol = tb.Columns.Count;
            for (int i = 1; i <= nCol; i++)
            {
                try
                {
                    // Header cells match by containment, so extra text in a cell still passes. A
                    // fifth column indexes header[4], which throws, and the catch returns false.
                    // Fewer than four columns pass if their headers match.
                    string strHeader = tb.Range.Columns[i].Cells[1].Range.Text;
                    if (strHeader.IndexOf(header[i - 1]) < 0)
                    {
                        lbRes = false;
                        break;
                    }
                }
                catch
                {
                    lbRes = false;
                    break;
                }
            }
            if (lbRes)
            {
                // Only row 2 is written; the Revision Summary cell keeps the template's text.
                tb.Rows[2].Cells[1].Range.Text = cont[0];
                tb.Rows[2].Cells[2].Range.Text = cont[1];
                tb.Rows[2].Cells[3].Range.Text = cont[2];
            }
            return lbRes;
        }

        /// <summary>
        /// Reports whether the table is a signature table, with headers Name, Title, Signature,
        /// Date and an optional fifth column. If so, it fills the rows from row 2 with stakeholder
        /// names, titles and today's date.
        /// </summary>
        private bool replStk(Microsoft.Office.Interop.Word.Table tb)
        {
            string[] header = { "Name", "Title", "Signature", "Date", "" };
 
            string strDay = DateTime.Today.Day.ToString();
            if (strDay.Length < 2) strDay = "0" + strDay;

            string strMonth = DateTime.Today.Month.ToString();
            if (strMonth.Length < 2) strMonth = "0" + strMonth;

            // Two-digit year, so the date reads MM.dd.yy: day 3 of month 7 gives "07.03." plus the
            // last two digits of the year.
            string strYear = DateTime.Today.Year.ToString().Substring(2);

            string strDate = (strMonth + "." + strDay + "." + strYear);

            int ncol = 0;
            bool lbRes = true;
       
            ncol = tb.Columns.Count;
            // A table of three columns or fewer is never a signature table. A table of six or more
            // fails because header[5] is out of range and the catch returns false.
            if (ncol > 3)
            {
                for (int i = 1; i <= ncol; i++)
                {
                    try
                    {
                        // The fifth expected header is empty, and every heading contains the empty
                        // string, so any fifth column matches.
                        string strHeader = tb.Range.Columns[i].Cells[1].Range.Text.Trim();
                        if (strHeader.IndexOf(header[i - 1]) < 0)
                        {
                            lbRes = false;
                            break;
                        }
                    }
                    catch
                    {
                        lbRes = false;
                        break;
                    }
                }

                if (lbRes)
                {
                    int nrow = tb.Rows.Count;

                    for (int i = 2; i <= nrow; i++)
                    {
                        // Rows past nstk are left as they are, and the Signature column is never
                        // written.
                        if (i - 2 < nstk)
                        {
                            tb.Rows[i].Cells[1].Range.Text = stkNames[i - 2];
                            tb.Rows[i].Cells[2].Range.Text = stkTitles[i - 2];
                            tb.Rows[i].Cells[4].Range.Text = strDate;
                        }
                    }
                    
                }
            }
            else
            {
                lbRes = false;
            }
            return lbRes;
        }


        /// <summary>
        /// Opens the template in Word and runs the same macro as the .doc path, then saves Excel's
        /// active workbook under the output name. No field filling happens here. Excel and Word are
        /// quit once the workbook is saved.
        /// </summary>
        private void ConvertToXLS()
        {

            object artFile = artrtf;
            Microsoft.Office.Interop.Word.Application Word = null;
            try
            {
                Word = new Microsoft.Office.Interop.Word.Application();

            }
            catch
            {
                return;
            }
            Microsoft.Office.Interop.Excel.Application Excel = null;
            try
            {
                Excel = new Microsoft.Office.Interop.Excel.Application();

            }
            catch
            {
                object noSave = false;
                Word.Quit(ref noSave, ref missing, ref missing);
                return;
            }
 
            Word.Visible = false;
            // Opening the template and running the macro have no catch here, so their exceptions
            // pass through PMOREPL to its caller.
            Word.Documents.Open(ref artFile,
                                    ref missing, ref missing, ref missing, ref missing, ref missing,
                                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);

            Word.Run("ActivateObject", // name of parameterless macro
                missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing);

            Excel.Visible = false;

            object artNewFile = artdoc + extn;

            // Puts the Word content on the clipboard; the save below writes Excel's active
            // workbook.
            Word.ActiveDocument.Content.Copy();
               
            // A newly started Excel has no workbook open, so this needs ActiveWorkbook to exist.
            // A save that fails is returned to the caller, and Excel and Word are still quit.
            try
            {
                Excel.ActiveWorkbook.SaveAs(artNewFile,
                                           missing, missing, missing, missing, missing,
                                           Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing);
            }
            catch (Exception ex)
            {
                status = ex.Message;
            }


            // Excel and Word are ended through the instances started above: a process found by
            // name may be the user's own Excel or Word.
            Excel.Quit();

            object oFalse = false;
            Word.Quit(ref oFalse, ref missing, ref missing);
        }


        /// <summary>
        /// Fills the attendance table of a meeting-minutes document.
        /// </summary>
        private void replMeetingMin(Microsoft.Office.Interop.Word.Document Wd)
        {
            // A plain-text document has no tables; its attendees are filled in the body (replBody).
            if (atendList != "" && Wd.Tables.Count >= 2)
            {
                int ind = 2;                        //where are tables with Attendance and Distribution List located
                replAtendTables(Wd, ind);           //replace names in Attendance table
            }
        }

        /// <summary>
        /// Resizes table ind to one data row per ';'-separated attendee entry below its header row.
        /// It then writes each entry's '|'-separated fields into that row's cells, starting at
        /// column 1.
        /// </summary>
        private void replAtendTables(Microsoft.Office.Interop.Word.Document Wd, int ind)
        {
            int j = 0;
            
            string[] lines = atendList.Split(';');
            int n = lines.Length;
            Microsoft.Office.Interop.Word.Table tb = Wd.Tables[ind];
            // m counts the data rows, taking row 1 as the header.
            int m = tb.Rows.Count-1;
            object obj;

            if (m < n)
            {
                // Rows.Add inserts before the given row, so new rows go in ahead of the last row;
                // e.g. m = 2 and n = 4 adds two rows before row 3, giving a header plus four data
                // rows.
                obj = tb.Rows[m + 1];
                for (j = m; j < n; j++)
                {
                    tb.Rows.Add(ref obj);
                }
            }
            else if (m > n)
            {
                // Deletes rows n+1 through m, which leaves one data row per entry, the last row
                // among them. Each delete shifts the later rows up into the same index.
                int maxRows = n + 1;

                for (j = maxRows; j <= m; j++)
                {
                    tb.Rows[maxRows].Delete();
                }
            }
            int k1 = n + 1;
            int k = 0;
            for (j = 2; j <= k1; j++)
            {
                // Entry j-2 fills row j; e.g. "A|B;C|D" writes A and B to row 2 and C and D to row
                // 3.
                string[] wrds = lines[j-2].Split('|');
                int ni = wrds.Length;
                // An entry whose first field is empty, such as the empty last entry from a
                // trailing ';', keeps its row but writes nothing to it.
                if (wrds[0] != "")
                {
                    for (k = 0; k < ni; k++)
                    {
                        tb.Rows[j].Cells[k + 1].Range.Text = wrds[k];
                    }
                }
            }
        }
    }
}
