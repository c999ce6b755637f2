/*
 * Creates, edits and versions project artifacts. A per-project method XML file holds, for each
 * artifact, a name element followed by an entry element, an exit element whose "out" options each
 * hold cond, mask, check and template, and a node carrying the output extension. A companion
 * artifacts XML file supplies a "props" count. NewArt and NewArtifact pick the tree node, load
 * both XML files through artifname and set shared fields such as oldMask, oldTempl and oldPathXML.
 * AddArtif then sets nReplVers to 2 and calls EditArtif, which rewrites the method file, deletes
 * the replaced file when strMajorVers is "1", clears the old values and resets nReplVers. File
 * names come from SetArtFileName, SetDate and NewVers; distribution and attendee lists come from
 * stakeholder and attendee XML files.
 */
using System;
using System.Windows.Forms;
using NETXP.Controls.Bars;
using NETXP.Controls;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Data;
using System.Reflection;
using System.Security;
using Microsoft.Office.Interop;
namespace PMO_GUI
{
	/// <summary>
	/// Summary description for PPMO.
	/// Information Technology Project Management Office (PMO).
	/// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        //Word helpers
        private void InsWdProc(string artout)
        {
            // Collects the window titles of running Word processes whose title contains artout.
            Process[] myproc = System.Diagnostics.Process.GetProcessesByName("WINWORD");
            // WordProc is emptied first, so after the call it holds only the titles that match
            // now; an empty artout matches every title.
            WordProc.Clear();
            if (myproc.Length > 0)
            {
                for (int n = 0; n < myproc.Length; n++)
                {
                    string t = myproc[n].MainWindowTitle;
                    if (t.IndexOf(artout) >= 0)
                    {
                        WordProc.Add(t);
                        WordProc.TrimToSize();
                    }
                }
            }
        }

        //Edit artifact properties
        //v5.7.16
        private void EditArtif(string entCond, string entMask, string entReq, string entTempl, string exCond, string exMask, string exReq, string exTempl, string exPath, string strFLev)
        {
            // The selected tree node gives the artifact name, and its parent gives the level text
            // that is matched against the method file below.
            string arname = selArtif.Text;
            string selLev = selArtif.Parent.Text;
            string selPath = selectedProj;
            string[] selElems = selPath.Split(new char[] { '\\' });
            // The last backslash-separated part of the selected project path is the project folder
            // name, which decides below whether the search uses the "meth" root.
            string selto = selElems[selElems.Length - 1];
            XmlDocument tempMeth = new XmlDocument();
            // With no method file the method returns without saving anything and leaves nReplVers
            // and the old values as they are.
            if (System.IO.File.Exists(methFile))
                tempMeth.Load(methFile);
            else
                return;
            // Each name element is a candidate, and its ancestors identify where it sits. The
            // great-grandparent is the level element, and the element above that is the step, or
            // the "meth" root for top-level artifacts.
            XmlNodeList xnl = tempMeth.GetElementsByTagName("name");
            foreach (XmlNode xn in xnl)
            {
                string strNam = xn.InnerText;
                string strArtNode = xn.ParentNode.ParentNode.ParentNode.Name;
                string strFNode = xn.ParentNode.ParentNode.ParentNode.ParentNode.Name;
                string strTest = strFLev;
                // When the level handed in is the project folder itself, the artifact sits
                // directly under the root, which artifname creates as "meth".
                if (strFLev == selto)
                    strTest = "meth";
                // Element names are decoded with XmlConvert.DecodeName before comparing, so
                // encoded characters such as spaces match the plain tree text. The level test is a
                // substring test, so a level named "Step1" also matches an element named "Step10".
                if (xn.InnerText == arname && XmlConvert.DecodeName(xn.ParentNode.ParentNode.ParentNode.Name).IndexOf(selLev) >= 0 && XmlConvert.DecodeName(xn.ParentNode.ParentNode.ParentNode.ParentNode.Name) == strTest)
                {
                    // The entry element is the sibling right after name, and its whole content is
                    // replaced by a single "in" option.
                    XmlNode xnnEntry = xn.NextSibling;
                    // Values are escaped into InnerXml, so a '<' or '&' in a mask or template
                    // stays text.
                    xnnEntry.InnerXml = "<in><cond>" + SecurityElement.Escape(entCond) + "</cond><mask>" + SecurityElement.Escape(entMask) + "</mask><check>" + SecurityElement.Escape(entReq) + "</check><template>" + SecurityElement.Escape(entTempl) + "</template></in>";
                    // The exit element follows the entry element and holds zero or more "out"
                    // options.
                    XmlNode xnExit = xnnEntry.NextSibling;
                    //Test for new exit option
                    bool bInsertNew = true;
                    XmlNode xnod;
                    // Each option is read as first child cond, then mask, then check, with
                    // template as the last child, which is the order written at the append below.
                    foreach (XmlNode xnodeOption in xnExit)
                    {
                        //replace existing if exists
                        xnod = xnodeOption.FirstChild;
                        XmlNode xnode = xnod.NextSibling;
                        XmlNode xnTempNode = xnode.NextSibling;
                        XmlNode xnTemplNode = xnodeOption.LastChild;
                        // An option that already has the requested mask and template means nothing
                        // new is appended.
                        if (xnode.InnerText == exMask && xnTemplNode.InnerText == exTempl)
                        {
                            bInsertNew = false;
                            break;
                        }
                        // In replace mode with major version "1", the option matching the previous
                        // mask and template is removed and a new one is appended. The loop breaks
                        // at once because the collection being enumerated has just changed.
                        if (nReplVers > 0 && xnode.InnerText == oldMask && xnTemplNode.InnerText == oldTempl && strMajorVers == "1")
                        {
                            xnExit.RemoveChild(xnodeOption);
                            bInsertNew = true;
                            break;
                        }
                    }
                    // The node after the exit element carries the output file extension in its
                    // Extn attribute.
                    XmlNode xnoRoot = xnExit.NextSibling;
                    string outextn = xnoRoot.Attributes["Extn"].InnerText;
                    // The output path is exPath with ".xml" swapped for the extension; for example
                    // "a_v0.xml" with Extn ".doc" becomes "a_v0.doc". If the result does not
                    // contain the extension, the extension is appended to exPath instead.
                    string outName = exPath.Replace(".xml", outextn);
                    // oldPathXML is converted the same way, so the delete at the end removes the
                    // output-format file rather than an .xml path.
                    oldPathXML = oldPathXML.Replace(".xml", outextn);
                    if (outName.IndexOf(outextn) < 0)
                        outName = exPath + outextn;

                    if (bInsertNew)
                    {
                        // The new option gets the four children in the cond, mask, check, template
                        // order that the loop above and GetArtifProps read by position.
                        XmlElement xnewnode = tempMeth.CreateElement("out");
                        XmlNode xnnew = xnExit.AppendChild(xnewnode);
                        xnnew.InnerXml = "<cond>" + SecurityElement.Escape(exCond) + "</cond><mask>" + SecurityElement.Escape(exMask) + "</mask><check>" + SecurityElement.Escape(exReq) + "</check><template>" + SecurityElement.Escape(exTempl) + "</template>";
                        //Fix for empty artifact string
                        if (xnoRoot.InnerText.IndexOf(@"{\rtf1") == 0)
                            xnoRoot.InnerText = Path.GetFileNameWithoutExtension(outName);
                        // The file is saved here only outside local folders, and only when the
                        // edited artifact file exists or AddArtif set nReplVers to 2;
                        // editArtifPath is then cleared.
                        if (!bLocalFold)
                        {
                            //v2.4-accouunt for rtf docs
                            if (File.Exists(editArtifPath) || nReplVers == 2)
                            {
                                tempMeth.Save(methFile);
                                editArtifPath = "";
                            }
                        }
                    }
                    // When the output file is missing, an .rtf twin is looked for. If the .rtf
                    // exists, the search moves on to the next name element; otherwise the method
                    // returns here.
                    if (!File.Exists(outName))
                    {
                        //Allow for rtf artifacts-find those out from temp path
                        outName = exPath.Replace(".xml", ".rtf");
                        if (outName.IndexOf(".rtf") < 0)
                            outName = exPath + outextn;
                        if (File.Exists(outName))
                            continue;
                        // This return skips the final save and the nReplVers reset, so a pending
                        // local change is saved and recorded in oldLocMask first.
                        if (bLocalChanged)
                        {
                            tempMeth.Save(methFile);
                            bLocalChanged = false;
                            oldLocMask = exMask;
                        }
                        return;
                    }
                    else
                    {
                        //On first creation of an artifact mask
                        if (bLocalChanged)
                        {
                            // The first time a local mask is created, the folder has no "*_v0.rtf"
                            // file yet; in that case the change is saved and the method stops.
                            string temppath = Path.GetDirectoryName(exPath);
                            string[] ors = Directory.GetFiles(temppath, "*_v0.rtf");
                            if (ors.Length < 1)
                            {
                                tempMeth.Save(methFile);
                                bLocalChanged = false;
                                oldLocMask = exMask;
                                return;
                            }
                        }
                    }
                }
            }
            // Reached after every name element is scanned, so the entry and exit edits made above
            // are written even when no early return happened.
            tempMeth.Save(methFile);
            //v5.7.16
            if (nReplVers > 0)
            {
                // The replaced artifact file is deleted only for major version "1". The old mask,
                // template and path are cleared in every replace mode so the next call starts
                // fresh.
                if (strMajorVers == "1")
                    File.Delete(oldPathXML);
                oldMask = "";
                oldTempl = "";
                oldPathXML = "";
            }
            nReplVers = 0;
        }

        //New artifact from existing methodology
        //This has been modified to get all artifacts with the same template
        private XmlNode GetArtNode(XmlDocument doc, bool bLower, string templ, string selStep)
        {
            // Returns the first exit element whose "out" option has the given template text and
            // whose step element is named selStep, or null when none matches.
            XmlNode root = doc.DocumentElement;
            int n;
            XmlNode outnode = null;
            XmlNodeList tmplnl = doc.GetElementsByTagName("template");
            for (n = 0; n < tmplnl.Count; n++)
            {
                //Make sure the node lies withen an exit options
                XmlNode parnode = tmplnl[n].ParentNode;
                // Only templates inside an "out" option count; entry templates sit under "in" and
                // are skipped.
                if (parnode.Name == "out")
                {
                    XmlNode outerparnode = parnode.ParentNode;
                    XmlNode logicnode = outerparnode.ParentNode.PreviousSibling;
                    //of the same name
                    string sArtifName = tmplnl[n].InnerText;
                    // With bLower only the stored text is lowercased, so the caller must pass
                    // templ already in lower case for a match.
                    if (bLower)
                        sArtifName = sArtifName.ToLower();
                    // The step is found by going to the element before the exit element's parent
                    // and then two levels up from there.
                    if (sArtifName == templ && logicnode.ParentNode.ParentNode.Name == selStep)
                    {
                        outnode = outerparnode;
                        break;
                    }
                }
            }
            return outnode;
        }
        private bool NewArt(string action)
        {
            TreeNode selTreeNode = this.treeProjItems.SelectedNode;
            // selArtif is set before the null check, so it follows the tree selection even when
            // nothing is selected.
            selArtif = selTreeNode;
            if (selTreeNode == null)
                return false;
            // For a node whose parent is a top-level node, the node's own text is used as the
            // step; otherwise the parent's text is used.
            string strSt = selTreeNode.Parent.Text;
            if (selTreeNode.Parent.Parent == null)
                strSt = selTreeNode.Text;
            return NewArtifact(selTreeNode, strSt, action, selTreeNode.Index, 0);
        }
        private bool NewArtifact(TreeNode seln, string strSt, string action, int ind, int opt)
        {
            // The method file path must contain a backslash after its first character; the folder
            // part is used later by artifname.
            int n = methFile.LastIndexOf('\\');
            if (n <= 0)
                return false;
            // These fields record the level, action, branch-or-step option and index for later use
            // by AddArtif and the tree helpers.
            selLevel = strSt;
            currAction = action;
            //1-branch, 0-step
            currOption = opt;
            nStep = ind;
            // artifname loads or creates the artifacts and method XML files; the method stops if
            // that fails.
            if (!artifname())
                return false;
            string[] templEnt = new string[3] { "", "Select Template", "Req" };
            TreeNode outin = null;
            if (outin != null)
            {
                templEnt = GetArtifProps(outin, "exit");
                if (templEnt[0] != "")
                {
                    strTemplEnt = templEnt[0];
                    strMaskEnt = templEnt[1];
                    strRuleEnt = templEnt[2];
                }
            }
            // Version "0" and the last used mask, rule and template become the defaults for the
            // new artifact. Empty last values leave the current ones unchanged.
            strArtName = seln.Text;
            strVer = "0";
            if (strLastMask != "")
                strMaskEx = strLastMask;
            if (strLastRule != "")
                strRuleEx = strLastRule;
            if (strLastTempl != "")
                strTemplEx = strLastTempl;
            if (strLastAudit != "no")
            {
                bAud = true;
                strAud = "Yes";
            }
            // The previous mask and template are kept so that EditArtif can find and remove the
            // option they produced when replacing.
            oldMask = strLastMask;
            oldTempl = strLastTempl;
            // Any node other than the browse placeholder names an artifact that is built from the
            // current mask and template.
            if (strArtName.IndexOf("Click to browse for Artifacts") < 0)
            {
                    string strOut = SetArtFileName(oldMask, oldTempl);
                    //Find relative path of artifact
                    string fullPath = seln.FullPath;
                    // Drops the root segment of the tree path but keeps the leading backslash; for
                    // example "P\\S\\A" becomes "\\S\\A", which is then appended to the project
                    // folder.
                    int loc = fullPath.IndexOf("\\");
                    fullPath = fullPath.Substring(loc);
                    //Get version version for oldPath gen
                    int pos1 = strOut.LastIndexOf("_v");
                    string outstr1 = strOut.Substring(0, pos1);
                    string outstr2 = strOut.Substring(pos1 + 2);
                    if (outstr2.IndexOf('-') >= 0)
                    {
                        string[] elems = outstr2.Split(new char[] { '-' });
                        outstr2 = elems[0];
                        outstr1 = outstr1 + "_v" + elems[0] + "-0";
                        strOut = outstr1;
                    }
                    // The first ten characters, the length of a yyyy_MM_dd date, are replaced by a
                    // wildcard, so any earlier dated file of the same artifact and version
                    // matches.
                    string testOut = "*" + strOut.Substring(10) + ".xml";
                    //Set old path in case new artifact contains an exit mask match
                    string oldDir = CApplication.ThisApp.Config.ProjectRoot + "\\" + actProj + fullPath;
                    // The folder is created first so that Directory.GetFiles does not fail on a
                    // missing folder.
                    if (!Directory.Exists(oldDir))
                        Directory.CreateDirectory(oldDir);
                    string[] filing = Directory.GetFiles(oldDir, testOut);
                    // The first dated match becomes the old path; with no match, the path is built
                    // from the name made above.
                    if (filing.Length > 0)
                        oldPathXML = filing[0];
                    else
                        oldPathXML = CApplication.ThisApp.Config.ProjectRoot + "\\" + actProj + fullPath + "\\" + strOut + ".xml";
                ReplaceProjCode(compCode, projCode, strArtName);
                return true;
            }
            else
            {
                //Create artifact from scratch
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Title = "Select a file representing the artifact";
                //Get document path
                openFileDialog1.InitialDirectory = MyDocPath;
                openFileDialog1.Filter = "All Files (*.*)|*.*";
                openFileDialog1.RestoreDirectory = true;
                // The shared selection fields are cleared so a cancelled dialog does not leave an
                // earlier choice behind.
                NewFolder.selFile = "";
                NewFolder.selExt = "";
                NewFolder.selPath = "";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    NewFolder.action = "";
                    NewFolder1.Enabled = true;
                    // Month and day are padded to two digits; for example month 3 becomes "03".
                    string dtyr, dtmon, dtday;
                    dtyr = DateTime.Now.Year.ToString();
                    dtmon = DateTime.Now.Month.ToString();
                    if (dtmon.Length < 2)
                        dtmon = "0" + dtmon;
                    dtday = DateTime.Now.Day.ToString();
                    if (dtday.Length < 2)
                        dtday = "0" + dtday;
                    pstday = dtday;
                    pstmon = dtmon;
                    pstyear = dtyr;
                    pstTime = GetCurTime();
                    pstvers = "1-0";
                    pstcompCode = compCode;
                    pstprojCode = projCode;
                    string fName = dtyr + "_" + dtmon + "_" + dtday + GetCurTime();
                    NewFolder1.label1.Text = "Browse for artifact files";
                    NewFolder1.butNew.Visible = false;
                    NewFolder1.tboxFolderName.Visible = false;

                    // The last segment of the selected project path is compared with the
                    // grandparent node's text to choose whether the target folder is one or two
                    // levels below the project.
                    string selproj = selectedProj.Substring(selectedProj.LastIndexOf('\\') + 1);
                    if (selproj == seln.Parent.Parent.Text)
                        selectedFolder = CApplication.ThisApp.Config.ProjectRoot + "\\" + actProj + "\\" + seln.Parent.Text;
                    else
                        selectedFolder = CApplication.ThisApp.Config.ProjectRoot + "\\" + actProj + "\\" + seln.Parent.Parent.Text + "\\" + seln.Parent.Text;

                    NewFolder.selPath = openFileDialog1.FileName;
                    NewFolder.selFile = Path.GetFileName(NewFolder.selPath);
                    // The name is shown without its extension, which a file may not have.
                    NewFolder.selExt = NewFolder.selExt = Path.GetExtension(NewFolder.selPath);

                    if (NewFolder.selFile != "")
                    {
                        NewFolder1.labWarn.Width = NewFolder1.panel1.Width - 5;
                        NewFolder1.labWarn.Left = 4;
                        NewFolder1.labOrig.Text = NewFolder.selFile;
                        string ext1 = NewFolder.selExt;
                        // The extension's length is cut from the end of the name; for example
                        // "plan.doc" gives "plan", and a name with no extension stays whole.
                        NewFolder1.tboxFName.Text = NewFolder.selFile.Substring(0, NewFolder.selFile.Length - ext1.Length);
                        NewFolder1.tboxExt.Text = NewFolder.selExt;
                        NewFolder1.tboxCode.Text = Abbrev(NewFolder1.tboxFName.Text);
                        NewFolder1.labWarn.Text = "You have selected the file " + NewFolder.selFile + " to be checked in. Would you like PersonalPMO to version control this file?";
                        NewFolder1.Visible = true;
                        NewFolder1.BringToFront();
                        NewFolder1.panel1.Visible = true;
                        this.STK_RightPane1.Visible = false;
                    }
                    else
                    {
                        NewFolder1.Visible = false;
                        NewFolder1.SendToBack();
                        NewFolder1.panel1.Visible = false;
                    }
                }
                // Both browse outcomes return false; the check-in continues through the panel
                // shown above.
                return false;
            }
        }


        private bool artifname()
        {
            #region selectDir

            //This has been done above and probably twice for save as 
            //the first time
            if (methFile == "")
                return false;
            // The artifacts file sits beside the method file and is named after it, with defOutxml
            // removed and defArtXML appended.
            int npos = methFile.LastIndexOf("\\");
            string methfin1 = methFile.Substring(npos + 1);
            outxml_svc = methfin1;
            artifXMLFile = methFile.Substring(0, npos + 1) + methfin1.Replace(this.defOutxml, "") + this.defArtXML;
            docArt = new XmlDocument();
            // Any load failure, not only a missing file, replaces the artifacts document with an
            // empty "artifacts" root and saves it. If that save also fails, the folder is treated
            // as gone.
            try
            {
                docArt.Load(artifXMLFile);
            }
            catch
            {
                docArt.LoadXml("<?xml version='1.0' encoding='utf-8' ?><artifacts></artifacts>");
                try
                {
                    docArt.Save(artifXMLFile);
                }
                catch
                {
                    MessageBox.Show("The project folder was deleted outside PPMO");
                    return false;
                }
            }
            docArtRoot = docArt.DocumentElement;
            // The method file is loaded here only to confirm that it can be read.
            XmlDocument tempMeth = new XmlDocument();
            try
            {
                tempMeth.Load(methFile);
            }
            catch (Exception e11)
            {
                string strError = e11.Message;
                // A method file that is there but cannot be read is kept and named; a missing one
                // is made anew with an empty "meth" root.
                if (File.Exists(methFile))
                {
                    CApplication.ThisApp.ShowError(strError);
                    return false;
                }
                tempMeth.LoadXml("<?xml version='1.0' encoding='utf-8' ?><meth></meth>");
                tempMeth.Save(methFile);
            }
            // Refreshes the artifact count and resets the pane fields once both files are ready.
            arrIni();
            SetArtifPane();
            return true;
            #endregion
        }

        private int arrIni()
        {
            int n = 0;
            XmlNodeList xl = docArt.GetElementsByTagName("props");
            if (xl != null)
            {
                n = xl.Count;
                // nArtifact is the last zero-based index of the "props" elements, so it is -1 when
                // there are none.
                nArtifact = n - 1;
            }
            return n;
        }

        private void SetArtifPane()
        {
            strArtName = "Enter Artifact Name";
            strTemplEx = "";
        }
               
        private string[] GetArtifProps(TreeNode tn, string opt)
        {
            // The defaults returned on any failure are an empty template, "Select Template" as the
            // mask and "Req" as the requirement.
            string[] outStr = new string[3] { "", "Select Template", "Req" };
            string wbs = tn.Text;
            string strSt = tn.Parent.Text;
            string methPath;
            methPath = CApplication.ThisApp.Config.ProjectRoot + "\\" + strListProj;
            string methFile1 = "";
            try
            {
                // The first "*Method.xml" in the project folder is used. A missing folder or no
                // match ends in the catch and returns the defaults.
                string[] methFile = Directory.GetFiles(methPath, "*Method.xml");
                methFile1 = methFile[0];
            }
            catch
            {
                return outStr;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(methFile1);
            }
            catch
            {
                return outStr;
            }
            XmlNodeList xnlords = doc.GetElementsByTagName("order");
            int nOrds = xnlords.Count;
            // Top-level element names are compared raw with the step text, unlike EditArtif, which
            // decodes them first.
            foreach (XmlNode xn1 in doc.DocumentElement)
            {
                if (xn1.Name == strSt)
                {
                    foreach (XmlNode xnodeSt in xn1)
                    {
                        //must enter try-catch > than 1 exit option may not exist
                        try
                        {
                            // Each child of the step is read by position: its second child holds
                            // the name element, which is followed by the entry and exit elements.
                            // The option used is the last exit option, or the first entry option
                            // when opt is "entry".
                            XmlNode xns = xnodeSt.FirstChild;
                            XmlNode xnd = xns.NextSibling;
                            XmlNode xnwbs = xnd.FirstChild;
                            XmlNode xnlv = xnwbs.NextSibling;
                            XmlNode xnclick = xnlv.NextSibling;
                            XmlNode xnodeOption = xnclick.LastChild;
                            if (opt == "entry")
                                xnodeOption = xnlv.FirstChild;
                            XmlNode xnn = xnodeOption.FirstChild;
                            XmlNode xnm = xnodeOption.FirstChild.NextSibling;
                            XmlNode xnr = xnodeOption.FirstChild.NextSibling.NextSibling;
                            XmlNode xnt = xnodeOption.LastChild;
                            string strTn = xnt.InnerText;
                            if (xnwbs.InnerText == wbs)
                            {
                                // The result order is template, mask, check, and the first
                                // artifact with a matching name wins.
                                outStr[0] = strTn;
                                outStr[1] = xnm.InnerText;
                                outStr[2] = xnr.InnerText;
                                break;
                            }
                        }
                        catch
                        {
                            // A child shaped differently from this layout ends the whole search
                            // and returns the defaults, or the values found so far.
                            return outStr;
                        }
                    }
                }
            }
            return outStr;
        }

        /// <summary>
        /// Searches depth-first in document order below rn, not rn itself. At the first level the
        /// match is a case-insensitive substring test; deeper levels use a case-sensitive one.
        /// </summary>
        private XmlNode FindXmlNode(XmlNode rn, string nam)
        {
            XmlNode foundNode = null;
            foreach (XmlNode tn in rn.ChildNodes)
            {
                if (tn.Name.ToLower().IndexOf(nam.ToLower()) >= 0)
                {
                    foundNode = tn;
                    break;
                }
                else
                {
                    XmlNode tn1 = GetXmlRecursive(tn, nam);
                    if (tn1 != null)
                    {
                        foundNode = tn1;
                        break;
                    }
                }
            }
            return foundNode;
        }

        /// <summary>
        /// Returns the first descendant whose name contains nam, checking each child before
        /// descending into it, or null when nothing matches.
        /// </summary>
        private XmlNode GetXmlRecursive(XmlNode tn, string nam)
        {
            if (tn.ChildNodes.Count > 0)
            {
                foreach (XmlNode tnx in tn.ChildNodes)
                {
                    if (tnx.Name.IndexOf(nam) >= 0)
                    {
                        return tnx;
                    }
                    else if ((GetXmlRecursive(tnx, nam) != null))
                    {
                        return GetXmlRecursive(tnx, nam);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Adds a tree node named aname next to or under tn; the root node itself is never given a
        /// neighbour this way.
        /// </summary>
        private void newTN(TreeNode rootn, TreeNode tn, string aname, string action, int opt)
        {
            if ((tn != rootn))
            {
                TreeNode tn1 = null;
                // "before" inserts at tn's own index, so tn moves down one place; "after" inserts
                // right below tn.
                if ((action == "before"))
                {
                    tn1 = new TreeNode(aname);
                    tn.Parent.Nodes.Insert(tn.Index, tn1);
                }
                if ((action == "after"))
                {
                    tn1 = new TreeNode(aname);
                    tn.Parent.Nodes.Insert(tn.Index+1, tn1);
                }
                if ((action == "add"))
                {
                    tn1 = new TreeNode(aname);
                    // For "add", opt 0 appends a sibling at the end of tn's level; any other value
                    // appends a child of tn.
                    if (opt == 0)
                        tn.Parent.Nodes.Add(tn1);
                    else
                        tn.Nodes.Add(tn1);
                }
                tn1.EnsureVisible();
            }
        }

        //Apply changes to list and method file
        private void EditArtApply()
        {
            //Get min version
            nartGrpMin = ngrpMax;
            nartGrp = 0;

            //found in project folders- must recurse
            string locMeth = "";
            int pos = methFile.LastIndexOf('\\');
            try {
                try
                {
                    // List column 4 holds the level; AddArtif adds the version, requirement, audit
                    // and level as subitems 1 to 4. When the tree parent is that level, the folder
                    // path also includes the grandparent.
                    if (selArtif.Parent.Text == this.listArtif.SelectedItems[0].SubItems[4].Text)
                    {
                        locMeth = methFile.Substring(0, pos) + "\\" + selArtif.Parent.Parent.Text + "\\" + this.listArtif.SelectedItems[0].SubItems[4].Text;
                    }
                }
                catch
                {
                }
                // Falls back to a folder named by the level directly under the method file's
                // folder. With no list selection, the outer catch re-enables the menus and
                // returns.
                if (!Directory.Exists(locMeth))
                    locMeth = methFile.Substring(0, pos) + "\\" + this.listArtif.SelectedItems[0].SubItems[4].Text;
            }
            catch
            {
                bEditing = false;
                this.menuCreateArtifact1.Enabled = true;
                this.menuEditArtifact1.Enabled = true;
                this.xpBut.Enabled = true;
                return;
            }
            string locout = SetArtFileName(strExMask, strExTempl);
            string locPath = locMeth + "\\" + strNam;
            locPath = locPath + "\\" + locout;
            // The audit value goes in as the exit condition, so it is stored in the new option's
            // cond element; the entry condition is left empty.
            EditArtif("", strEntMask, strEntReq, strEntTempl, strEdAud, strExMask, strExReq, strExTempl, locPath, selArtif.Parent.Parent.Text);
            // Properties are refreshed only when the artifact folder still exists; otherwise the
            // user is told to recreate the project.
            if (Directory.Exists(locMeth + "\\" + strNam))
            {
                try
                {
                    string[] methFiles = Directory.GetFiles(CApplication.ThisApp.Config.ProjectRoot + "\\" + strListProj, "*Method.xml");
                    TreeNode seln = selArtif;
                    SetArtProps(seln, methFiles[0], seln.Parent.Parent.Text, seln.Parent.Text, seln.Text, false, 0);
                }
                catch
                {
                    MessageBox.Show("The project folder has been deleted outside PPMO");
                }
            }
            else
                MessageBox.Show("The artifact folder was deleted outside PPMO.\r\nYou need to recreate the entire project");
            this.menuCreateArtifact1.Enabled = true;
            this.menuEditArtifact1.Enabled = true;
            this.xpBut.Enabled = true;
            bEditing = false;
        }

        //v5.7.16
        private void NewVers(string artnam)
        {
            // Builds the next file name. If it equals the last one shown, the version after "_v"
            // is raised; otherwise version "0" is used.
            string testOut = SetArtFileName(strExMask, strExTempl);
            if (oldArtFile == testOut)
            {
                //Already seen
                int n = testOut.LastIndexOf("_v");
                string artif = testOut.Substring(0, n);
                string vers = testOut.Substring(n + 2);
                if (vers.IndexOf('-') >= 0)
                {
                    string[] elem1 = vers.Split(new char[] { '-' });
                    vers = elem1[0];
                }
                // The comparison skips the first ten characters, or seventeen when a "T" appears
                // after the first character, so only the part after the timestamp is compared.
                int n1 = 10;
                int n2 = artif.IndexOf("T");
                if (n2 > 0)
                    n1 = 17;
                artif = artif.Substring(n1);
                string verInc = "";
                // Each list item with the same base name and major version sets verInc, so the
                // last such item decides the new version.
                foreach (ListViewItem lvisub in this.listArtif.Items)
                {
                    string lviTestStr = lvisub.SubItems[0].Text;
                    n = lviTestStr.LastIndexOf("_v");
                    string lviTestStr1 = lviTestStr.Substring(0, n);
                    n1 = 10;
                    n2 = lviTestStr1.IndexOf("T");
                    if (n2 > 0)
                        n1 = 17;
                    lviTestStr1 = lviTestStr1.Substring(n1);
                    string pvers = lviTestStr.Substring(n + 2);
                    if (pvers.IndexOf('-') >= 0)
                    {
                        string[] elem1 = pvers.Split(new char[] { '-' });
                        pvers = elem1[0];
                    }

                    if (lviTestStr1 == artif && pvers == vers)
                    {
                        verInc = lviTestStr.Substring(n + 2);
                        int nture = 0;
                        if (testOut.IndexOf("Issue_Report") < 0)
                        {
                            string[] stringSeparators1 = new string[] { "-" };
                            // Appending "-0" makes the minor part present: "2-1" becomes 2-2, and
                            // "2" becomes 2-1.
                            string[] result = (verInc + "-0").Split(stringSeparators1, StringSplitOptions.None);
                            // Issue reports keep a plain integer version. All other names step to
                            // the next minor; a version with no minor part counts as minor 0.
                            nture = int.Parse(result[1]) + 1;
                            result[1] = nture.ToString();
                            verInc = result[0] + "-" + result[1];
                        }
                        else
                        {
                            // Parsing and printing the version back keeps an Issue_Report version
                            // as the same number.
                            nture = int.Parse(verInc);
                            verInc = nture.ToString();
                        }
                    }
                }
                {
                    string templsrc = strExTempl;
                    // Everything after the last "_v" in the mask is replaced by the new version,
                    // and the date fields are then set to now. If no list item matched, verInc is
                    // empty and the mask ends in a bare "_v".
                    n = strExMask.LastIndexOf("_v") + 2;
                    strExMask = strExMask.Substring(0, n) + verInc;
                    strExMask = SetDate(strExMask, artnam);
                    testOut = SetArtFileName(strExMask, templsrc);
                    this.nReplVers = 0;
                    ShowEditArtif(verInc, testOut);
                }
                return;
            }
            this.nReplVers = 0;
            ShowEditArtif("0", testOut);
        }

        //v5.7.15
        private string SetDate(string smask, string artname)
        {
            string artif = "";
            string yr1 = "";
            string mth1 = "";
            string day1 = "";

            // The mask's first three underscore-separated fields are treated as the date. They are
            // replaced by today's date plus GetCurTime, and the fields from index 3 on are kept;
            // for example "Y_M_D_Plan_v2" keeps "_Plan_v2".
            string[] divname = smask.Split('_');

            yr1 = DateTime.Now.Year.ToString();
            mth1 = DateTime.Now.Month.ToString();
            day1 = DateTime.Now.Day.ToString();
            if (mth1.Length < 2)
                mth1 = "0" + mth1;
            if (day1.Length < 2)
                day1 = "0" + day1;
            artif = yr1 + "_" + mth1 + "_" + day1;
            // artifDate keeps the date alone, without the time part.
            artifDate = artif;
            artif += GetCurTime();
            string strout = artif;
            for (int i = 3; i < divname.Length; i++)
                strout = strout + "_" + divname[i];
            return strout;
        }

        private string GetDistrList(string artname)
        {
            string strDist = "";
            // Only Project Status Report artifacts get a list; all others return an empty string.
            if (artname.IndexOf("Project Status Report") >= 0)
            {
                DistrList distLst = new DistrList();
                distLst.listView1.Items.Clear();
                // The warning label is shown when there is no stakeholder file to list.
                if ((this.GetSTKTable(distLst.listView1)))
                    distLst.labWarn.SendToBack();
                else
                    distLst.labWarn.BringToFront();
                if (distLst.ShowDialog() == DialogResult.OK)
                {

                    foreach (ListViewItem lvi in distLst.listView1.Items)
                    {
                        if (lvi.Checked)
                        {
                            // Checked stakeholder names are joined with "|". Cancel returns "No",
                            // while OK with nothing checked returns an empty string.
                            if (strDist == "")
                                strDist += lvi.SubItems[1].Text;
                            else
                                strDist = strDist + "|" + lvi.SubItems[1].Text;
                        }
                    }
                }
                else
                    strDist = "No";
                distLst.Dispose();
            }
            return strDist;
        }

        //v3.0.0
        private string GetAtendList(string artname)
        {
            string strDist = "";
            string strOut = "";
            // meetingData is cleared on every call, so it is empty unless a Meeting Minutes dialog
            // is confirmed.
            meetingData = "";
            XmlDocument doc = null;
            bool bNew = false;
            if (artname.IndexOf("Meeting Minutes") >= 0)
            {
                AtendList distLst = new AtendList(atendPath);
                distLst.listView1.Items.Clear();
                // When there are no saved attendees, stakeholders are listed instead and bNew is
                // set. The attendee file is loaded, or created with an empty ATD root, so the
                // chosen people can be stored.
                if (!(this.GetAtendTable(distLst.listView1)))
                {
                    this.GetSTKTable(distLst.listView1);
                    bNew = true;
                    doc = new System.Xml.XmlDocument();
                    try
                    {
                        doc.Load(atendPath);
                    }
                    catch
                    {
                        doc.LoadXml("<?xml version='1.0' encoding='utf-8' ?><ATD></ATD>");
                        doc.Save(atendPath);
                    }
                }
                if (distLst.ShowDialog() == DialogResult.OK)
                {

                    foreach (ListViewItem lvi in distLst.listView1.Items)
                    {
                        if (lvi.Checked)
                        {
                            //Attendee|Title|

                            strOut = lvi.SubItems[1].Text + "|" + lvi.SubItems[2].Text + "|";

                            if (strDist == "")
                                strDist += strOut;
                            else
                                strDist = strDist + ";" + strOut;

                            if (bNew)
                            {
                                // Name, Title and Email are appended as flat siblings in that
                                // order, which GetAtendTable reads back through NextSibling.
                                XmlNode root = doc.CreateNode(XmlNodeType.Element, "Name", "");
                                root.InnerText = lvi.SubItems[1].Text;
                                doc.DocumentElement.AppendChild(root);
                                root = doc.CreateNode(XmlNodeType.Element, "Title", "");
                                root.InnerText = lvi.SubItems[2].Text;
                                doc.DocumentElement.AppendChild(root);
                                root = doc.CreateNode(XmlNodeType.Element, "Email", "");
                                root.InnerText = lvi.SubItems[3].Text;
                                doc.DocumentElement.AppendChild(root);

                            }
                        }
                    }
                    // The meeting fields are joined with "|", and any comma in them is replaced by
                    // "~||~".
                    meetingData = distLst.tboxMeeting.Text + "|" + distLst.tboxLocation.Text + "|" + distLst.tboxTime.Text + "|" + distLst.tboxDate.Text;
                    meetingData = meetingData.Replace(",", "~||~");
                    if (bNew)
                        doc.Save(atendPath);
                }
                else
                    strDist = "No";
                distLst.Dispose();
            }
            return strDist;
        }

        //get stk for dist list
        private bool GetSTKTable(ListView lv)
        {
            if (File.Exists(stkPath))
            {
                dsn = new DataSet();
                // The schema is read before the data so the columns keep their declared types.
                // Making Name the primary key requires stakeholder names to be unique.
                dsn.ReadXmlSchema(stkPath);
                dsn.ReadXml(stkPath);
                DataColumn[] cols = new DataColumn[1];
                cols[0] = dsn.Tables["STK"].Columns["Name"];
                dsn.Tables["STK"].PrimaryKey = cols;
                foreach (DataRow dr in dsn.Tables["STK"].Rows)
                {
                    // The first column is left blank; the name, role and email fill subitems 1 to
                    // 3, which the list helpers above read by index.
                    ListViewItem lvitem = lv.Items.Add("");
                    lvitem.SubItems.Add(dr["Name"].ToString());
                    lvitem.SubItems.Add(dr["Project_Role"].ToString());
                    lvitem.SubItems.Add(dr["Email"].ToString());
                }
                return true;
            }
            return false;
        }

        //Get attendee list
        //v3.0.0
        private bool GetAtendTable(ListView lv)
        {
            if (File.Exists(atendPath))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(atendPath);
                // An empty attendee file counts as no list, so GetAtendList falls back to
                // stakeholders.
                if (doc.DocumentElement.ChildNodes.Count < 1)
                    return false;
                foreach (XmlNode xn in doc.DocumentElement)
                {
                    if (xn.Name == "Name")
                    {
                        ListViewItem lvitem = lv.Items.Add("");
                        lvitem.SubItems.Add(xn.InnerText);
                        lvitem.SubItems.Add(xn.NextSibling.InnerText);
                        lvitem.SubItems.Add(xn.NextSibling.NextSibling.InnerText);
                    }
                }
                return true;
            }
            return false;
        }
        //v5.7.15
        public static string SetArtFileName(string mask, string templ)
        {
            // Inserts the template before the last underscore-separated part; for example mask
            // "X_Plan_v0" with template "Doc" gives "X_Plan_Doc_v0".
            int n = mask.LastIndexOf("_");
            string mask1 = mask.Substring(0, n + 1) + templ;
            string mask2 = mask.Substring(n);
            mask1 = mask1 + mask2;
            return mask1;
        }

        private void AddArtif()
        {

            string methPath;
            methPath = CApplication.ThisApp.Config.ProjectRoot + "\\" + strListProj;
            int n = methFile.LastIndexOf('\\');
            if (n <= 0)
                return;
            if (bAud)
                strAud = "Yes";
            else
                strAud = "No";
            // The name, exit mask and exit requirement are required; each missing one stops the
            // add with a message.
            if (strArtName == "")
            {
                MessageBox.Show("Missing artifact name");
                return;
            }
            if (strMaskEx == "")
            {
                MessageBox.Show("Missing exit mask");
                return;
            }
            if (strRuleEx == "")
            {
                MessageBox.Show("You must enter an exit requirement");
                return;
            }

            string setExName = strArtName;
            string setExVer = strVer;
            string setExReq = strRuleEx;
            string setExAud = strAud;
            string setExTempl = strTemplEx;
            string setExMask = strMaskEx;

            string artifFName = SetArtFileName(setExMask, setExTempl);
            // Column order is file name, version, requirement, audit, level, name, mask and
            // template, which EditArtApply and NewVers read by index.
            ListViewItem li1 = this.listArtif.Items.Add(artifFName);
            li1.SubItems.Add(setExVer);
            li1.SubItems.Add(setExReq);
            li1.SubItems.Add(setExAud);
            li1.SubItems.Add(this.selLevel);
            li1.SubItems.Add(setExName);
            li1.SubItems.Add(setExMask);
            li1.SubItems.Add(setExTempl);
            //Find input/output event
            TreeNode tn1 = selArtif;
            string[] methFiles = Directory.GetFiles(methPath, "*Method.xml");
            try 					  
            {
                // Properties are set with option 0 before the method file is written; any failure
                // here is ignored.
                SetArtProps(tn1, methFiles[0], tn1.Parent.Parent.Text, tn1.Parent.Text, tn1.Text, true, 0);
            }
            catch
            {
            }
            // Setting 2 lets EditArtif save the new exit option and clear the old mask, template
            // and path when it finishes. oldPathXML from NewArtifact serves as the output path.
            this.nReplVers = 2;
            EditArtif("", strMaskEnt, strRuleEnt, strTemplEnt, setExAud, setExMask, setExReq, setExTempl, this.oldPathXML, tn1.Parent.Parent.Text);
            SetArtProps(tn1, methFiles[0], tn1.Parent.Parent.Text, tn1.Parent.Text, tn1.Text, true, 1);
            string toolart = "Artifact Pane contains groups\r\nshowing artifact name and version.\r\nA group contains artifact file names\r\nClick a collapsed group to expand it.\r\nDouble click an artifact file name\r\nto edit it.";
            this.toolTip1.SetToolTip(this.listArtifBar, toolart);
        }

    }

}
