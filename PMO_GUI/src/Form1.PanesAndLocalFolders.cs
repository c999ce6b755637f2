/*
 * Part of the main form that styles its panes, reports artifact-creation progress, switches the
 * docked panes, and records user-added folders, categories and artifact versions in the
 * methodology XML file at methFile. When the NewFolder1 dialog is hidden, its handler reads the
 * static NewFolder.action string and passes the loaded XML document to AddLocalArtif.
 * AddLocalArtif edits and saves the XML, rebuilds the project tree through projItems and
 * BrowseProj, and for a "save" action copies the chosen source file to its versioned destination
 * and selects the new tree node. The methods share form state: selectedProj and actProj are set
 * when a project group is clicked, and selArtif, selectedFolder and the bCreating/bEditing flags
 * are read later.
 */
namespace PMO_GUI
{
using System;
using System.Data.Odbc;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Drawing;
using NETXP.Components;
using NETXP.Controls.Bars;
using NETXP.Controls.TaskPane;
using NETXP.Controls.Docking;
using NETXP.Library;
using NETXP.Controls;
using System.Security;
using System.Security.Principal;
using PMO_Desk_v03;


public partial class Form1 : System.Windows.Forms.Form
{
    /// <summary>
    /// Picks Office 2003 renderers for the list bar, command bars, status bar and docking manager
    /// from colScheme. Only "Blue" gets the XP blue tables; any other value gets the defaults. One
    /// background colour, the status-bar table's ClientBack, is then pushed to the project tree and
    /// to each child pane that is currently enabled.
    /// </summary>
    private void officeLook(int opt)
    {
        // tbl starts as the default status-bar colour table and is replaced only in the Blue
        // branch, so the non-blue scheme takes its ClientBack from the default table.
        IColorTable tbl = new NETXP.Controls.Bars.StatusBarRenderers.Office2003().ColorTable;
        if (colScheme == "Blue")
        {
            listArtifBar.Renderer = new NETXP.Controls.Bars.ListBarRenderers.Office2003(NETXP.Library.ColorTables.XPBlue);
            commandBarManager1.Renderer = new NETXP.Controls.Bars.CommandBarRenderers.Office2003(NETXP.Library.ColorTables.XPBlue);
            statusBar1.Renderer = new NETXP.Controls.Bars.StatusBarRenderers.Office2003(NETXP.Library.ColorTables.XPBlue);
            dockingManagerExtender1.DockingManager.Renderer = new NETXP.Controls.Docking.Renderers.Office2003(NETXP.Library.ColorTables.XPBlue);
            commandBar1.Renderer = new NETXP.Controls.Bars.CommandBarRenderers.Office2003(NETXP.Library.ColorTables.XPBlue);
            xpTaskPane1.ColorTable = new CustomColors("XPBlue");
            tbl = new NETXP.Controls.Bars.StatusBarRenderers.Office2003(NETXP.Library.ColorTables.XPBlue).ColorTable;
            // treeView1 takes the task pane's FormBack colour, while treeProjItems and the panes
            // below take the status-bar ClientBack colour.
            treeView1.BackColor = xpTaskPane1.ColorTable.Colors[TableColor.FormBack];
        }
        else
        {
            listArtifBar.Renderer = new NETXP.Controls.Bars.ListBarRenderers.Office2003();
            commandBarManager1.Renderer = new NETXP.Controls.Bars.CommandBarRenderers.Office2003();
            statusBar1.Renderer = new NETXP.Controls.Bars.StatusBarRenderers.Office2003();
            dockingManagerExtender1.DockingManager.Renderer = new NETXP.Controls.Docking.Renderers.Office2003();
            commandBar1.Renderer = new NETXP.Controls.Bars.CommandBarRenderers.Office2003();
            xpTaskPane1.ColorTable = new CustomColors("XPSilver");
            treeView1.BackColor = xpTaskPane1.ColorTable.Colors[TableColor.FormBack];
        }
        System.Drawing.Color clr = tbl.Colors[TableColor.ClientBack];
        treeProjItems.BackColor = clr;
        // xpBut is recoloured only when the caller passes a positive opt.
        if (opt > 0)
        {
            xpBut.Control.BackColor = clr;
        }
        // Disabled panes are skipped and keep their previous colour until officeLook runs again
        // while they are enabled.
        if (stkControl1.Enabled == true)
        {
            stkControl1.BackColor = treeProjItems.BackColor;
            stkControl1.listSTK.BackColor = treeProjItems.BackColor;
        }
        if (projectAuthorInfo1.Enabled == true)
        {
            projectAuthorInfo1.BackColor = treeProjItems.BackColor;
        }
        if (ReqCtrl1.Enabled == true)
        {
            ReqCtrl1.BackColor = treeProjItems.BackColor;
        }
        if (NewFolder1.Enabled == true)
        {
            NewFolder1.BackColor = treeProjItems.BackColor;
            NewFolder1.panel1.BackColor = treeProjItems.BackColor;
            NewFolder1.radYes.BackColor = treeProjItems.BackColor;
            NewFolder1.radNo.BackColor = treeProjItems.BackColor;
            NewFolder1.labWarn.BackColor = treeProjItems.BackColor;
            // These three labels follow treeView1's FormBack colour, not the client colour used
            // for the rest of the NewFolder1 pane.
            NewFolder1.label2.BackColor = treeView1.BackColor;
            NewFolder1.label3.BackColor = treeView1.BackColor;
            NewFolder1.label9.BackColor = treeView1.BackColor;
        }
        if (STK_RightPane1.Enabled == true)
        {
            STK_RightPane1.BackColor = treeProjItems.BackColor;
            STK_RightPane1.label1.BackColor = treeProjItems.BackColor;
        }
    }

    /// <summary>
    /// The splash screen is shown on every call, and the expiry balloon only when dayRemain has
    /// fallen to the warning threshold. For example, demoTime 30 and demoAvert 23 give aTime 7:
    /// dayRemain 5 shows the balloon and dayRemain 10 does not.
    /// </summary>
    private void ShowWarn()
    {
        int aTime = demoTime - demoAvert;
        CApplication.ThisApp.ShowSplash();
        if (dayRemain <= aTime)
        {
            BalloonHelp bpop = new BalloonHelp();
            bpop.Icon = Icon;
            // With closing on click, deactivation and key press all turned off, the balloon does
            // not go away on those events.
            bpop.CloseOnMouseClick = false;
            bpop.CloseOnDeactivate = false;
            bpop.CloseOnKeyPress = false;
            bpop.Caption = "Warning !";
            bpop.Content = "PPMO Demo expires within " + dayRemain.ToString() + " days";
            bpop.ShowBalloon(this.commandBar1);
        }
    }

    /// <summary>
    /// Acts on three fixed option strings and ignores any other value. "newart_30" puts the status
    /// bar into a busy state and starts timer1. "newart_0" returns it to Ready with a taskbar
    /// notification, and "newart_s" returns it to Ready without one.
    /// </summary>
    private void StatusShow(string opt)
    {
        if (opt == "newart_30")
        {
            statusBar1.Panels[0].Text = "Creating your document. Please, wait.";
            statusBarPanel2.Icon = bookIcon;
            statusBarPanel2.Text = "Creating ...";

            // timer1.Interval is given in milliseconds, so 1000 means one tick per second.
            timer1.Interval = 1000d;// every second
            timer1.Start();

        }

        if (opt == "newart_0")
        {
            statusBar1.Panels[0].Text = "Ready";

            TaskbarNotifier notifier = new TaskbarNotifier();
            notifier.NormalTitleColor = System.Drawing.SystemColors.HotTrack;
            notifier.NormalTitleFont = new System.Drawing.Font(notifier.NormalTitleFont, System.Drawing.FontStyle.Bold);
            notifier.NormalContentColor = System.Drawing.SystemColors.WindowText;
            notifier.HoverContentColor = System.Drawing.SystemColors.HotTrack;
            notifier.HoverTitleColor = System.Drawing.SystemColors.ActiveCaption;
            notifier.HoverTitleFont = notifier.NormalTitleFont;
            // Magenta (255, 0, 255) is passed with both bitmaps as the colour to treat as
            // transparent.
            notifier.SetBackgroundBitmap(notifyBg.Image, System.Drawing.Color.FromArgb(255, 0, 255));
            // The close button is placed at (127, 8), and the title and content rectangles below
            // are set in the same pixel coordinates.
            notifier.SetCloseBitmap(notifyClose.Image, System.Drawing.Color.FromArgb(255, 0, 255), new System.Drawing.Point(127, 8));
            notifier.TitleRectangle = new System.Drawing.Rectangle(60, 12, 100, 30);
            notifier.ContentRectangle = new System.Drawing.Rectangle(8, 43, 133, 64);

            notifier.Show("Finished", "The new artifact has been created", 10, 1500, 250);
            // Clearing the progress value, icon and text undoes what "newart_30" set.
            progressPanel1.Value = 0;
            statusBarPanel2.Icon = null;
            statusBarPanel2.Text = "";
        }
        if (opt == "newart_s")
        {
            statusBar1.Panels[0].Text = "Ready";
            progressPanel1.Value = 0;
            statusBarPanel2.Icon = null;
            statusBarPanel2.Text = "";
        }
    }

    /// <summary>
    /// Moves the tree selection away from selArtif and back again, so that the final assignment is
    /// a real selection change rather than re-setting the node that is already selected. When
    /// selArtif is the first child, PrevNode is null and the selection is simply cleared first. The
    /// parent node is used only if the first assignment throws.
    /// </summary>
    private void RefreshRightPane()
    {
        System.Windows.Forms.TreeNode tNode = selArtif;
        try
        {
            this.treeProjItems.SelectedNode = tNode.PrevNode;
        }
        catch
        {
            this.treeProjItems.SelectedNode = tNode.Parent;
        }
        this.treeProjItems.SelectedNode = tNode;
    }
    /// <summary>
    /// Keeps every task pane child 5 pixels from each side. For example, a pane 200 wide gives Left
    /// 5 and Width 190.
    /// </summary>
    private void xpTaskPane1_SizeChanged(object sender, System.EventArgs e)
    {
        foreach (System.Windows.Forms.Control ctrl in xpTaskPane1.Controls)
        {
            ctrl.Left = 5;
            ctrl.Width = xpTaskPane1.Width - 10;
        }
    }

    private void addProjPane_Click(object sender, System.EventArgs e)
    {
        DockingManager dm = dockingManagerExtender1.DockingManager;
        // The caption key must match the name under which the pane was registered with the docking
        // manager.
        dm.ShowDockObject(dm.DockObjects["Projects"]);
    }
    private void addArtPane_Click(object sender, System.EventArgs e)
    {
        DockingManager dm = dockingManagerExtender1.DockingManager;
        dm.ShowDockObject(dm.DockObjects["Artifact Properties"]);
    }

    /// <summary>
    /// Clears the project fields on the form and opens the SetupNewProj dialog with those empty
    /// values and with the given type, company and country. On OK it copies back type, owner,
    /// department, manager, company and country, then rebrowses the projects. compCode, projCode
    /// and projName are not read back, so compCode and projCode stay empty after the call.
    /// </summary>
    private void CreateNewProject(string scountry, string stype, string scomp)
    {
        compCode = "";
        projCode = "";
        string projName = "";
        projManagerName = "";
        projDept = "";
        projOwner = "";

        SetupNewProj nProj = new SetupNewProj(CApplication.ThisApp.Config.ProjectRoot);
        nProj.ProjType = stype;
        nProj.Company = scomp;
        nProj.Country = scountry;

        nProj.ProjCode = projCode;
        nProj.CompCode = compCode;
        nProj.ProjName = projName;
        nProj.ProjManager = projManagerName;
        nProj.ProjDepartment = projDept;
        nProj.ProjOwner = projOwner;

        // ShowDialog is modal, so DialogResult is read only after the dialog has closed.
        nProj.ShowDialog(this);

        if (nProj.DialogResult == System.Windows.Forms.DialogResult.OK)
        {
            projType = nProj.ProjType;
            projOwner = nProj.ProjOwner;
            projDept = nProj.ProjDepartment;
            projManagerName = nProj.ProjManager;
            projCompany = nProj.Company;
            projCountry = nProj.Country;
            BrowseProj(0);
        }
    }

    /// <summary>
    /// Handles a click on a task pane group, but only while the group is in the Normal state. The
    /// group's child at index nTasks gives the project text, which is matched against the first
    /// column of listView1. A matching row hides the stakeholder, author and requirement panes, is
    /// selected and loads its project. Every other row is deselected. Finally the matching group
    /// gets the first image, and every other group gets the second image and is reset to Normal.
    /// </summary>
    private void xpTaskPaneGroup1_Click(object sender, System.EventArgs e)
    {
        System.Windows.Forms.Control p = (System.Windows.Forms.Control)sender;
        // sender must be an XPTaskPaneGroup; any other control makes this cast throw.
        if (((NETXP.Controls.TaskPane.XPTaskPaneGroup)p).GroupState == NETXP.Controls.TaskPane.GroupState.Normal)
        {

            string actPane = "";
            // The group must have more than nTasks child controls, or this indexer throws.
            actPane = p.Controls[nTasks].Text;
            string compText = "";
            foreach (System.Windows.Forms.ListViewItem itm in listView1.Items)
            {
                compText = itm.SubItems[0].Text;
                if (compText == actPane)
                {
                    if (stkControl1.Enabled == true)
                    {
                        stkControl1.Enabled = false;
                        stkControl1.SendToBack();
                    }
                    if (projectAuthorInfo1.Enabled == true)
                    {
                        projectAuthorInfo1.Enabled = false;
                        projectAuthorInfo1.SendToBack();
                    }
                    if (ReqCtrl1.Enabled == true)
                    {
                        ReqCtrl1.Enabled = false;
                        ReqCtrl1.SendToBack();
                    }

                    itm.Selected = true;
                    try
                    {
                        // The path in the second column is normalised to backslashes before use.
                        // The empty catch silently skips a row with no selection
                        // or no second column.
                        string projdir = listView1.SelectedItems[0].SubItems[1].Text.Replace('/', '\\');
                        // selectedProj and actProj are read later: AddLocalArtif takes the project
                        // name from the last backslash segment of selectedProj, and it reloads
                        // actProj after saving.
                        selectedProj = listView1.SelectedItems[0].Text;

                        actProj = projdir;
                        projItems(projdir);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    itm.Selected = false;
                }
            }
            // Every child of xpTaskPane1 is cast to XPTaskPaneGroup, so the pane must contain only
            // groups.
            foreach (System.Windows.Forms.Control pane in xpTaskPane1.Controls)
            {
                compText = pane.Text;
                if (compText == actPane)
                {
                    ((NETXP.Controls.TaskPane.XPTaskPaneGroup)pane).Image = imageList2.Images[0];
                }
                else
                {
                    ((NETXP.Controls.TaskPane.XPTaskPaneGroup)pane).Image = imageList2.Images[1];
                    ((NETXP.Controls.TaskPane.XPTaskPaneGroup)pane).GroupState = NETXP.Controls.TaskPane.GroupState.Normal;
                }
            }
        }
    }

    /// <summary>
    /// Only groups whose caption contains "see older" react. A right click opens the right pane for
    /// selArtNode. A left click slides a window of visible groups forward by one: it shows the
    /// group at nartGrpMin, advances nartGrpMin up to at most nartGrp, and hides the group ngrpMax
    /// places behind.
    /// </summary>
    private void listArtifBar_GroupClicked(object sender, NETXP.Controls.Bars.GroupClickedEventArgs e)
    {
        if (e.Group == null) return;

        if (e.Group.Caption.IndexOf("see older") >= 0)
        {
            if (e.MouseButton == System.Windows.Forms.MouseButtons.Right)
            {
                SetRightPane(selArtNode);
            }
            else
            {
                //Check if to hide
                int nHideGrp = nartGrpMin - ngrpMax;
                if (nartGrpMin < nartGrp)
                    listArtifBar.Groups[nartGrpMin].Visible = true;
                // Once nartGrpMin reaches nartGrp, no further group is shown. Later clicks keep
                // hiding the same group, nartGrp minus ngrpMax.
                nartGrpMin++; if (nartGrpMin > nartGrp) nartGrpMin = nartGrp;
                if (nHideGrp >= 0)
                    listArtifBar.Groups[nHideGrp].Visible = false;
            }
        }
    }

    /// <summary>
    /// Runs only when no artifact is being created or edited. It launches PMO_DM.exe to edit the
    /// Issue_Report document in the project root. The parameters go as one comma-separated string:
    /// xml path, document path, root, base name, "edit", extension, server URL, a fast flag,
    /// stkPath, artifDate, four empty fields, the zoom level and a trailing empty field.
    /// </summary>
    private void ShowEditStatusLog()
    {
        if (bCreating == false && bEditing == false)
        {
            string outFile = "Issue_Report";
            string ext = ".doc";
            string fast_stk = "0";
            string file1 = CApplication.ThisApp.Config.ProjectRoot + "\\" + outFile + ".xml";
            // The xml path is passed twice because file1 and file2 hold the same value.
            string file2 = file1;
            string file3 = CApplication.ThisApp.Config.ProjectRoot + "\\" + outFile + ext;
            stkPath = "";

            string projserver = "";
            if (bUseGlobPMO)
            {
                // The server field is filled only when bUseGlobPMO is set and is empty otherwise.
                projserver = wsURL;
            }
            
            string data = file2 + "," + file3 + "," + CApplication.ThisApp.Config.ProjectRoot + "," + outFile + ",edit," + ext + "," + projserver + "," + fast_stk + "," + stkPath + "," + artifDate + ",,,," + CApplication.ThisApp.Config.PageZoomLevel + ",";
            // Every space is replaced with "~|~", so the argument string contains no spaces.
            data = data.Replace(" ", "~|~");
            procEdit.StartInfo.Arguments = data;
            // The executable is found in the current working directory, which is not necessarily
            // the program's own folder.
            procEdit.StartInfo.FileName = System.IO.Directory.GetCurrentDirectory() + "\\PMO_DM.exe";
            procEdit.StartInfo.Verb = "Open";
            // EnableRaisingEvents is needed for the Process to raise its Exited event.
            procEdit.EnableRaisingEvents = true;
            // The create and edit menus, xpBut and bEditing are all set before Start, so a second
            // request cannot launch another editor while this one runs.
            menuCreateArtifact1.Enabled = false;
            menuEditArtifact1.Enabled = false;
            xpBut.Enabled = false;
            bEditing = true;
            nEditFlag = 4;
            procEdit.Start();
            InsWdProc(outFile);
        }
    }

    /// <summary>
    /// Runs when NewFolder1 shows or hides, driven by the static NewFolder.action string; an empty
    /// action does nothing. On show, a selected placeholder node is remembered in selArtif. Any
    /// exception in that first part, such as having no selected node, ends the handler quietly. On
    /// hide, it restores the properties pane and, unless the action is "cancel", loads the
    /// methodology XML and hands it to AddLocalArtif.
    /// </summary>
    private void NewFolder_VisibleChanged(object sender, System.EventArgs e)
    {
        System.Windows.Forms.TreeNode selNode;
        try
        {
            if (NewFolder.action == "")
            {
                return;
            }
            if (NewFolder1.Visible == true)
            {
                selNode = this.treeProjItems.SelectedNode;
                // Only the two placeholder nodes are stored in selArtif, which AddLocalArtif later
                // uses to find the folder and category.
                if (selNode.Text.IndexOf("Click to browse for Artifacts") >= 0 || selNode.Text.IndexOf("Click to Create a new Category") >= 0)
                {
                    selArtif = selNode;
                }
                return;
            }
        }
        catch
        {
            return;
        }

        // return the right pane to artifact properties ...
        DockingManager dm = dockingManagerExtender1.DockingManager;
        dm.ShowDockObject(dm.DockObjects["Artifact Properties"]);
        this.STK_RightPane1.SendToBack();
        this.listArtifBar.BringToFront();

        try
        {
            // The selected node's parent text becomes the folder name searched for in the XML. If
            // there is no selection or no parent, the previous text is kept.
            NewFolder1.tboxFolderName.Text = treeProjItems.SelectedNode.Parent.Text;
        }
        catch { }

        if (NewFolder.action == "cancel")
        {
            return;
        }

        XmlDocument doc = new XmlDocument();
        // With XmlResolver set to null, no external DTDs or entities are fetched while the file
        // loads.
        doc.XmlResolver = null;
        try
        {
            doc.Load(methFile);
            bool bCat = false;
            XmlNode root = doc.DocumentElement;
            // Both searches compare element names, which AddLocalArtif stores in
            // XmlConvert-encoded form. A match only makes AddLocalArtif run earlier with the same
            // arguments, so each successful load leads to exactly one AddLocalArtif call.
            foreach (XmlNode topnode in root.ChildNodes)
            {
                if (topnode.Name == NewFolder1.tboxFolderName.Text)
                {
                    foreach (XmlNode catnode in topnode.ChildNodes)
                    {
                        foreach (XmlNode nd in catnode.ChildNodes)
                        {
                            foreach (XmlNode child_node in nd.ChildNodes)
                            {
                                if (child_node.Name == "name")
                                {
                                    if (child_node.InnerText == "Click to browse for Artifacts")
                                    {
                                        AddLocalArtif(doc, NewFolder.action);
                                        return;
                                    }
                                    else if (child_node.InnerText == "Click to Create a new Category")
                                    {
                                        AddLocalArtif(doc, NewFolder.action);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                // The second search looks one level deeper, for a folder nested under a top-level
                // element.
                foreach (XmlNode topnode1 in topnode.ChildNodes)
                {
                    if (topnode1.Name == NewFolder1.tboxFolderName.Text)
                    {
                        foreach (XmlNode chilnode in topnode1.ChildNodes)
                        {
                            foreach (XmlNode child_node in chilnode.ChildNodes)
                            {
                                foreach (XmlNode child_node1 in child_node.ChildNodes)
                                {
                                    if (child_node1.Name == "name" && child_node1.InnerText == "Click to browse for Artifacts")
                                    {
                                        AddLocalArtif(doc, NewFolder.action);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // bCat is never set to true, so when neither search matches, this fallback always
            // runs.
            if (bCat == false)
            {
                AddLocalArtif(doc, NewFolder.action);
            }
        }
        catch (Exception ex)
        {
            CApplication.ThisApp.ShowError(ex);
        }
    }

    /// <summary>
    /// Applies a NewFolder action to the XML document. "nosave" stops at once. "newfold" adds a
    /// top-level folder and "newcateg" adds a category to the selected folder. "save" records a new
    /// artifact or a new version and copies the file. Any other action changes nothing but still
    /// saves and reloads. Duplicate folders or categories are reported only after the reload.
    /// </summary>
    private void AddLocalArtif(XmlDocument doc, string action)
    {
        XmlElement newElem; 
        // The project name is the last backslash segment of selectedProj; for example,
        // "C:\Projects\Alpha" gives "Alpha". This line runs before the "nosave" check, so
        // selectedProj must be set even then.
        string proj_name = selectedProj.Substring(selectedProj.LastIndexOf("\\") + 1);
        if (action == "nosave") return;
        
        bool bFol = true;
        bool bCat = true;
        int nExist = 0;
        TreeNode newNode = null;

        string selFile = "";
        string nam = "";
        string nam1 = "";
        if (action != "save")
        {
            string fname = NewFolder.newFold;
            if (action == "newfold")
            {
                // Counts second-level tree nodes with the new name and stops at two. The folder is
                // created when zero or one match is found, and refused when two are found.
                foreach (TreeNode nd0 in treeProjItems.Nodes)
                {
                    foreach (TreeNode nd in nd0.Nodes)
                    {
                            if (nd.Text == fname)
                            {
                                nExist++;
                                if (nExist > 1) break;
                            }
                    }
                    if (nExist > 1) break;
                }
                if (nExist < 2)
                {
                    // EncodeLocalName makes the name a legal element name; for example, "My
                    // Folder" becomes "My_x0020_Folder".
                    newElem = doc.CreateElement(XmlConvert.EncodeLocalName(fname));
                    newElem.SetAttribute("depth", "0");
                    newElem.InnerXml = methFrag(1, 0, fname, "Click to Create a new Category", "", "");
                    doc.DocumentElement.AppendChild(newElem);
                }
                else
                {
                    bFol = false;
                }
            }
            else if (action == "newcateg")
            {
                // The selected node's parent names the main folder. The search runs under the
                // fourth root node, so the tree needs at least four root nodes or Nodes[3] throws.
                string submain = treeProjItems.SelectedNode.Parent.Text;
                //Search Element in the selected main folder
                foreach (TreeNode projnode in treeProjItems.Nodes[3].Nodes)
                {
                    if (projnode.Text == submain)
                    {
                        foreach (TreeNode nd in projnode.Nodes)
                        {
                            if (nd.Text == fname)
                            {
                                nExist++;
                                // Here a single match is enough to refuse the category.
                                if (nExist > 0) break;
                            }
                        }
                    }
                    if (nExist > 0) break;
                }
                
                if (nExist < 1)
                {
                    // create new category
                    string[] hiearname = selectedFolder.Split('\\');
                    // The category goes into the first element that is named after the last
                    // segment of selectedFolder and has depth "0". Each matching element must
                    // carry a depth attribute, or att is null.
                    XmlNodeList nlist = doc.GetElementsByTagName(XmlConvert.EncodeLocalName(hiearname[hiearname.Length - 1]));
                    foreach (XmlNode nd in nlist)
                    {
                        XmlAttribute att = nd.Attributes["depth"];
                        if (att.InnerText == "0")
                        {
                            nd.InnerXml = methFrag(0, 0, XmlConvert.EncodeLocalName(fname), "Click to browse for Artifacts", "", "") + nd.InnerXml;
                            break;
                        }
                    }
                }
                else
                {
                    bCat = false;
                }
            }
        }
        else
        {
            // save new version .... compose new mask
            // save new artifact file ...
            
            selFile = NewFolder.dest;
            // 260 characters is the classic Windows MAX_PATH limit. The destination is checked
            // first, then that the source exists, then the source length.
            if (selFile.Length > 260)
            {
                MessageBox.Show("Destination Path Too Long!", "Path Too Long", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (!File.Exists(NewFolder.selPath))
            {
                MessageBox.Show("Source File Does Not Exist!", "Source File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (NewFolder.selPath.Length > 260)
            {
                MessageBox.Show("Source Path Too Long!", "Path Too Long", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string par = selArtif.Parent.Text;
            string parpar = selArtif.Parent.Parent.Text;
            // nExist > 0 means the artifact already appears under the parent category in the tree,
            // so a new version is added. Otherwise a new artifact entry is created.
            newNode = FindNewArtNode(par, parpar, out nExist);

            string[] hiearname1 = selectedFolder.Split('\\');
            // This first element with the category name is only a fallback. The loop below prefers
            // the one whose decoded parent matches the grandparent of selArtif, with the root
            // "meth" element standing for the project.
            XmlNode ndActiveCat = doc.GetElementsByTagName(XmlConvert.EncodeLocalName(hiearname1[hiearname1.Length - 1])).Item(0);
            XmlNodeList nodes = doc.GetElementsByTagName(XmlConvert.EncodeLocalName(hiearname1[hiearname1.Length - 1]));
            string mask = NewFolder.mask;
            string[] newfver = mask.Split('_');
            string artNum_v = newfver[newfver.Length - 1]; // v1-0
            string artNum = "_" + artNum_v;
            string newver_str = artNum_v.Replace("v", "");
            // For example, the mask "Plan_Alpha_v2-0" gives artNum_v "v2-0", artNum "_v2-0",
            // newver_str "2-0", newver 2 and mask1 "Plan_Alpha_". A version part that does not
            // start with a number makes int.Parse throw.
            int newver = int.Parse(newver_str.Split('-')[0]);

            string mask1 = mask.Replace(artNum_v, "");
            foreach (XmlNode nd in nodes)
            {
                string ndparname = XmlConvert.DecodeName(nd.ParentNode.Name);
                if (ndparname == "meth") ndparname = proj_name;
                if (ndparname == selArtif.Parent.Parent.Text)
                {
                    ndActiveCat = nd;
                    break;
                }
            }
            nam1 = NewFolder1.tboxFName.Text;
            nam = nam1.Replace(" ", "_");
            if (nExist < 1)
            {
                // A new artifact always starts at v1-0, whatever version the mask carried. The
                // destination path is rewritten to match and its length checked again.
                mask = mask1 + "v1-0";
                selFile = selFile.Replace(artNum, "_" + "v1-0");
                if (selFile.Length > 260)
                {
                    MessageBox.Show("Destination Path Too Long!", "Path Too Long", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // SecurityElement.Escape replaces XML special characters, so the name, mask and
                // extension can be spliced into InnerXml.
                ndActiveCat.InnerXml = methFragNoPlaceholder(1, 0, "", SecurityElement.Escape(nam1), SecurityElement.Escape(mask), SecurityElement.Escape(NewFolder.selExt)) + ndActiveCat.InnerXml; //add fname
            }
            else
            {
                foreach (XmlNode nd2 in ndActiveCat.ChildNodes)
                {
                    // Navigation here is by position: the second child's first child holds the
                    // artifact name, and two siblings further on is the element that lists the
                    // versions. The XML must keep that shape.
                    XmlNode ndPmoInfo = nd2.FirstChild.NextSibling.FirstChild;
                    if (ndPmoInfo.InnerText == NewFolder.newFold)
                    {
                        XmlNode ndMask = ndPmoInfo.NextSibling.NextSibling;
                        int newmask = 0;
                        foreach (XmlNode ndPmoVer in ndMask.ChildNodes)
                        {
                            XmlNode mask_attr = ndPmoVer.FirstChild.NextSibling;
                            string ndText = mask_attr.InnerText;
                            string[] getver = ndText.Split('_');
                            string maskver = getver[getver.Length - 1].Replace("v", "");
                            // An exact repeat of a version string, such as "2-0", is refused. The
                            // loop also tracks the highest major number, which decides the next
                            // step.
                            if (maskver == newver_str)
                            {
                                MessageBox.Show("An artifact with the same name and version exists!\r\nRetry creating another version!", "Duplicate Artifact and Version", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                return;
                            }
                            // find the greatest version number
                            int nver = int.Parse(maskver.Split('-')[0]);
                            if (nver > newmask) newmask = nver;
                        }
                        // For example, existing 1-0 and 1-1 give a highest major of 1, so a
                        // requested 3-2 is stored as v3-0. A requested 1-2 keeps its mask
                        // unchanged because 1 is not greater than 1.
                        if (newver > newmask)
                        {
                            string strver0 = "v" + newver.ToString() + "-0";
                            mask = mask1 + strver0;
                            selFile = selFile.Replace(artNum, "_" + strver0);
                            if (selFile.Length > 260)
                            {
                                MessageBox.Show("Destination Path Too Long!", "Path Too Long", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        // The template is the name with spaces turned into underscores, and the
                        // new entry is appended after the existing versions.
                        string newMask = "<out><cond>Yes</cond><mask>" + SecurityElement.Escape(mask) + "</mask><check>Yes</check><template>" + SecurityElement.Escape(nam) + "</template></out>";
                        ndMask.InnerXml += newMask;
                        break;
                    }
                }
            }
        }
        // The XML is saved and the tree rebuilt before the file copy, so that FindNewArtNode below
        // can find the new artifact node in the refreshed tree.
        doc.Save(methFile);
        projItems(actProj);
        BrowseProj(0);

        if (!bFol)
            MessageBox.Show("The folder already exists!", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        if (!bCat)
            MessageBox.Show("The category already exists!", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        if (action == "save")
        {
            try
            {
                string pathToSave = Path.GetDirectoryName(selFile);
                string fileName = Path.GetFileName(selFile);
                // The file name swaps the display name for its underscored form; for example, "My
                // Plan_v1-0.doc" becomes "My_Plan_v1-0.doc". Copy overwrites an existing file of
                // the same name.
                fileName = fileName.Replace(nam1, nam);
                string saveFile = pathToSave + "\\" + fileName;
                if (!Directory.Exists(pathToSave))
                {
                    Directory.CreateDirectory(pathToSave);
                }
                File.Copy(NewFolder.selPath, saveFile, true);

            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Copy File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                string par1 = selArtif.Parent.Text;
                string parpar1 = selArtif.Parent.Parent.Text;

                // Selects the new node, fills the properties pane and forces a selection refresh.
                // Any error in this step is ignored, and bCreating is cleared only on this path.
                newNode = FindNewArtNode(par1, parpar1, out nExist);
                bCreating = false;
                if (nExist > 0)
                {
                    treeProjItems.SelectedNode = newNode;
                    //Fill the properties pane
                    SetArtProps(newNode, methFile, parpar1, par1, newNode.Text, true, 2);
                    RefreshRightPane(newNode);
                }
            }
            catch { }
        }
    }
    /// <summary>
    /// Finds the tree node named NewFolder.newFold under category par within folder parpar. When
    /// parpar is the project name, categories are searched directly under each root node; otherwise
    /// the search goes one level deeper, through the folder named parpar. Returns null with nExist
    /// 0 when nothing matches.
    /// </summary>
    private TreeNode FindNewArtNode(string par, string parpar, out int nExist)
    {
        TreeNode newNode = null;
        nExist = 0;
        string proj_name = selectedProj.Substring(selectedProj.LastIndexOf("\\") + 1);
        System.Collections.IEnumerator nds = treeProjItems.Nodes.GetEnumerator();
        while (nds.MoveNext())
        {
            TreeNode pnd = (TreeNode)nds.Current;
            if (proj_name != parpar)
            {
                System.Collections.IEnumerator nd1 = pnd.Nodes.GetEnumerator();
                while (nd1.MoveNext())
                {
                    TreeNode pgrd = (TreeNode)nd1.Current;
                    if (pgrd.Text == parpar)
                    {
                        System.Collections.IEnumerator nd2 = pgrd.Nodes.GetEnumerator();
                        while (nd2.MoveNext())
                        {
                            TreeNode pnd3 = (TreeNode)nd2.Current;
                            if (pnd3.Text == par)
                            {
                                //Search for the newfolder in the treenodes
                                foreach (TreeNode tnd in pnd3.Nodes)
                                {
                                    if (tnd.Text == NewFolder.newFold)
                                    {
                                        newNode = tnd;
                                        nExist = nExist + 1;
                                        // The inner loops stop at the first match, but the outer
                                        // loop visits every root node. nExist therefore counts
                                        // root nodes holding a match, and newNode is the match
                                        // from the last of them.
                                        if (nExist > 0) break;
                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            else
            {
                System.Collections.IEnumerator nd2 = pnd.Nodes.GetEnumerator();
                while (nd2.MoveNext())
                {
                    TreeNode pnd3 = (TreeNode)nd2.Current;
                    if (pnd3.Text == par)
                    {
                        //Search for the newfolder in the treenodes
                        foreach (TreeNode tnd in pnd3.Nodes)
                        {
                            if (tnd.Text == NewFolder.newFold)
                            {
                                newNode = tnd;
                                nExist = nExist + 1;
                                if (nExist > 0) break;
                            }
                        }
                        break;
                    }
                }
            }
        }
        return newNode;
    }

    /// <summary>
    /// Applies the same away-and-back selection as the parameterless overload, but to a node
    /// supplied by the caller instead of selArtif.
    /// </summary>
    private void RefreshRightPane(TreeNode tNode)
    {
        try
        {
            this.treeProjItems.SelectedNode = tNode.PrevNode;
        }
        catch
        {
            this.treeProjItems.SelectedNode = tNode.Parent;
        }
        this.treeProjItems.SelectedNode = tNode;
    }
}
}
