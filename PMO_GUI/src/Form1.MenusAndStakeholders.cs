/*
 * Handles the context menus for methodology artifacts and for the project tree, and keeps the
 * stakeholder (STK) list. Artifact steps are built as XML text by methFrag and
 * methFragNoPlaceholder. Deleting an artifact runs through menuItem1_Click into DelArtFromMeth,
 * which edits the methodology file, artdata.xml and a sibling upload/download list; the artifact
 * file itself is deleted only after that succeeds. Stakeholders live in dsSTK, keyed by Name, and
 * are shown in listSTK in the same row order. SaveChanges writes the data to stkPath and FillTable
 * reloads it, while selIndex, currInd and selName carry the current selection between handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Outlook;
using PMO_GUI;

using NETXP.Library;
using NETXP.Components;
using Excel = Microsoft.Office.Interop.Excel;
using Missing = System.Reflection.Missing;

namespace PMO_GUI {
	public partial class Form1 : Form {

		/// <summary>
		/// Builds the XML for a methodology step. When depth is 0 it wraps a single step in a new
		/// xnam element marked depth="1". Otherwise it returns two sibling steps with the same
		/// order: a "Click to browse" placeholder followed by the real one. The template value is
		/// the name with spaces turned into underscores. Values are pasted in as given: callers pass
		/// xnam as an element name (XmlConvert) and the others escaped.
		/// </summary>
		private string methFrag(int depth, int nord, string xnam, string filnam, string mask, string extn){
			string retStr = "";

			if(depth == 0){
				retStr = "<" + xnam + " depth=\"1\">" +
							  "<step>"+
								"<order>" + nord +"</order>"+
								"<object>" +
								"<name>" + filnam +"</name>" +
								"<entry><in><cond></cond><mask></mask><check></check><template></template></in></entry>" +
									"<exit><out>" +
									"<cond>Yes</cond>" +
									"<mask>" + mask +"</mask>" +
									"<check>Yes</check>" +
									"<template>" + filnam.Replace(" ", "_") + "</template>" +
									"</out></exit>" +
								"<WordDoc Extn=\"" + extn + "\">1other0_0docs1</WordDoc>" +
								"</object>" +
							 "</step>" +
							 "</" + xnam + ">";
			}
			else{
				// Here the placeholder's template becomes "Click_to_browse_for_Artifacts".
				// treeProjItems_MouseUp shows no context menu for any node whose text contains
				// "Click to ".
				string tStr = "Click to browse for Artifacts";
				string tmStr = "<step>"+
								 "<order>" + nord +"</order>"+
								 "<object>" +
								 "<name>" + tStr +"</name>" +
								 "<entry><in><cond></cond><mask></mask><check></check><template></template></in></entry>" +
									 "<exit><out>" +
									 "<cond>Yes</cond>" +
									 "<mask>" + mask +"</mask>" +
									 "<check>Yes</check>" +
									 "<template>" + tStr.Replace(" ", "_") + "</template>" +
									 "</out></exit>" +
								 "<WordDoc Extn=\"" + extn + "\">1other0_0docs1</WordDoc>" +
								 "</object>" +
								 "</step>";
				retStr = tmStr + 
					 "<step>"+
								 "<order>" + nord +"</order>"+
								 "<object>" +
								 "<name>" + filnam +"</name>" +
								 "<entry><in><cond></cond><mask></mask><check></check><template></template></in></entry>" +
								 "<exit><out>" +
								 "<cond>Yes</cond>" +
								 "<mask>" + mask +"</mask>" +
								 "<check>Yes</check>" +
								 "<template>" + filnam.Replace(" ", "_") + "</template>" +
								 "</out></exit>" +
								 "<WordDoc Extn=\"" + extn + "\">1other0_0docs1</WordDoc>" +
								 "</object>" +
								 "</step>";
			}
			return retStr;
		}
		
		/// <summary>
		/// Builds the same step XML as methFrag, but at a non-zero depth it returns only the real
		/// step, with no placeholder sibling. The underscored template is computed once and used in
		/// both branches.
		/// </summary>
		private string methFragNoPlaceholder(int depth, int nord, string xnam, string filnam, string mask, string extn){
			string retStr = "";
			string tStr = filnam.Replace(" ", "_");
			if(depth == 0){
				retStr = "<" + xnam + " depth=\"1\">" +
					     "<step>"+
					     "<order>" + nord +"</order>"+
					     "<object>" +
					     "<name>" + filnam +"</name>" +
					     "<entry><in><cond></cond><mask></mask><check></check><template></template></in></entry>" +
					     "<exit><out>" +
					     "<cond>Yes</cond>" +
					     "<mask>" + mask +"</mask>" +
					     "<check>Yes</check>" +
					     "<template>" + tStr + "</template>" +
					     "</out></exit>" +
					     "<WordDoc Extn=\"" + extn + "\">1other0_0docs1</WordDoc>" +
					     "</object>" +
					     "</step>" +
					     "</" + xnam + ">";
			}
			else{
				retStr = "<step>"+
					 "<order>" + nord +"</order>"+
					 "<object>" +
					 "<name>" + filnam +"</name>" +
					 "<entry><in><cond></cond><mask></mask><check></check><template></template></in></entry>" +
					 "<exit><out>" +
					 "<cond>Yes</cond>" +
					 "<mask>" + mask +"</mask>" +
					 "<check>Yes</check>" +
					 "<template>" + tStr + "</template>" +
					 "</out></exit>" +
					 "<WordDoc Extn=\"" + extn + "\">1other0_0docs1</WordDoc>" +
					 "</object>" +
					 "</step>";
			}
			return retStr;
		}

		private void menuOptions_Click(object sender, System.EventArgs e) {
			// Gets the project tree's node collection and the configured project root, and shows
			// the dialog modally.
			Options optDlg = new Options(treeView1.Nodes, CApplication.ThisApp.Config.ProjectRoot);
			optDlg.ShowDialog();
		}



		/// <summary>
		/// Deletes the selected artifact. Example: with methFile "C:\p\meth.xml" and
		/// selArtNode.FullPath "Root\Phase\Sub", selLev is "\Phase\Sub" and locTempl becomes
		/// "C:\p\Phase\Sub". SubItems[0] is then appended as a folder, and SubItems[8] is appended
		/// with no separator to form the file path.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e) {
			selArtif = treeProjItems.SelectedNode;
			string destMeth = "";
			// This is computed outside the try. If methFile has no backslash, ii is -1, and the
			// Substring below throws inside the try instead.
			int ii = methFile.LastIndexOf('\\');

			try {
				string sFileName = selListItem.SubItems[4].Text;
				string selNodePath = selArtNode.FullPath;
				string[] selLevels = selNodePath.Split('\\');
				string selLev = selNodePath.Substring(selLevels[0].Length);

				destMeth = methFile.Substring(0, ii) + selLev;
				string artName = selListItem.SubItems[5].Text;
				string extn = selListItem.SubItems[7].Text;
				string artMask = selListItem.SubItems[6].Text;
				string locTempl = destMeth;

				destMeth += "\\" + selListItem.SubItems[0].Text;
				string artTempl = destMeth + selListItem.SubItems[8].Text;

				try {
					// With more than one group, deletion always goes ahead. With a single group,
					// it needs more than one item and a mask whose last character is not '0'. A
					// lone group with a lone item reports "Cannot Delete all Artifacts!".
					if(listArtifBar.Groups.Count > 1 || selListBarGroup.Items.Count > 1){
						// An empty artMask indexes at -1. That throws, and the inner catch reports
						// the error.
						if( listArtifBar.Groups.Count > 1 || artMask[artMask.Length - 1] != '0'){
							// The file is deleted once its XML entry is removed. If
							// DelArtFromMeth finds no match, the file, entry and list item stay.
							if(DelArtFromMeth(locTempl, artName, sFileName, artMask, extn)){
								File.Delete(artTempl);
								selListBarGroup.Items.Remove(selListBarItem);

								// When the group has just been emptied, the group is removed and
								// the whole pane is rebuilt. Otherwise only the selected node's
								// pane is redrawn.
								if(selListBarGroup.Items.Count < 1){ 
									listArtifBar.Groups.Remove(selListBarGroup);
									RefreshRightPane();
								}
								else{
									SetRightPane(selArtNode);
								}
							}
						}
						else{
							MessageBox.Show("Cannot Delete the Template!");
						}
					}
					else{
						MessageBox.Show("Cannot Delete all Artifacts!");
					}
				}
				catch(System.Exception ex){
					CApplication.ThisApp.ShowError(ex);
				}
			}
			catch{}
		}

		private void menuItem2_Click(object sender, System.EventArgs e) {
			// Copies the selected item's columns 1 to 6, and column 8 as the extension, into the
			// properties dialog. Edits made in the dialog are not read back here.
			string sVers = selListItem.SubItems[1].Text; 
			string sRule = selListItem.SubItems[2].Text;
			string sAudit = selListItem.SubItems[3].Text;
			string sPhase = selListItem.SubItems[4].Text;
			string sName = selListItem.SubItems[5].Text;
			string sMask = selListItem.SubItems[6].Text;
			string sExtn = selListItem.SubItems[8].Text;

			ArtProps artProps = new ArtProps();		
			artProps.tboxVers.Text = sVers;
			artProps.tboxRule.Text = sRule;
			artProps.tboxAudit.Text = sAudit;
			artProps.tboxPhase.Text = sPhase;
			artProps.tboxName.Text = sName;
			artProps.tboxMask.Text = sMask;
			artProps.tboxExtn.Text = sExtn;
			artProps.ShowDialog();		

		}

		/// <summary>
		/// Finds the &lt;name&gt; equal to anam whose step container's decoded element name
		/// contains selLevel. The chain is name, object, step, container, matching the layout
		/// methFrag builds. Under that step's &lt;exit&gt; it removes the &lt;out&gt; whose mask
		/// and template equal exMask and exTempl. It returns false when the file is missing or
		/// nothing matches.
		/// </summary>
		private bool DelArtFromMeth(string apath, string anam, string selLevel, string exMask, string exTempl){
			XmlDocument meth = new XmlDocument();
			if(File.Exists(methFile)){
				meth.Load(methFile);
			}
			else{
				return false;
			}

			XmlNodeList list = meth.GetElementsByTagName("name");
			
			foreach(XmlNode node in list){
				if(node.InnerText == anam && XmlConvert.DecodeName(node.ParentNode.ParentNode.ParentNode.Name).IndexOf(selLevel) >=0){
					// Following methFrag's order, the sibling after <name> is <entry> and the one
					// after that is <exit>. Inside each <out> the children are cond, mask, check
					// and template.
					XmlNode node2 = node.NextSibling;
					XmlNode node0 = node2.NextSibling;
					foreach(XmlNode nodu in node0){
						XmlNode nodu0 = nodu.FirstChild;
						XmlNode nodu2 = nodu0.NextSibling;
						XmlNode nodu4 = nodu2.NextSibling;
						XmlNode nodu5 = nodu.LastChild;

						if(nodu2.InnerText == exMask && nodu5.InnerText == exTempl){
							// The method returns before the loop moves on, so the collection is
							// never enumerated past the removed child.
							node0.RemoveChild(nodu);

							// The "_v" index found in exMask is applied to strLastMask as well, so
							// both masks are expected to share that prefix length. Example: exMask
							// "plan_v2-1" gives ii=4 and majVers "v2-1". With strLastMask
							// "plan_v2-3", lstM is "2-3" and temStr is "2". A mask with no '-'
							// leaves temStr empty.
							int ii = exMask.LastIndexOf("_v");
							string temStr = "";
							string lstM = strLastMask.Substring(ii+2);
							string majVers = exMask.Substring(ii+1);
							if(lstM.IndexOf('-') >= 0){
								string[] reStr = lstM.Split('-');
								temStr = reStr[0];
							}

							// When the removed version's major number is the current one, the
							// last-mask state is refreshed from the last remaining <out>: its mask
							// (second child) and template (fourth child). strMajorVers is
							// recomputed from that mask. If no <out> remains, LastChild is null
							// and the exception reaches the caller.
							if(temStr == strMajorVers){
								nodu2 = node0.LastChild.FirstChild.NextSibling;
								nodu5 = nodu2.NextSibling.NextSibling;
								strLastMask = nodu2.InnerText;
								strLastTempl = nodu5.InnerText;
								ii = strLastMask.LastIndexOf("_v");
								lstM = strLastMask.Substring(ii+2);
								if(lstM.IndexOf('-') >= 0){
									string[] reStr = lstM.Split('-');
									strMajorVers = reStr[0];
								}
							}
							// The methodology file is saved before artdata.xml and the sibling
							// list are touched. A later failure therefore leaves the entry
							// removed, but the caller keeps the artifact file.
							meth.Save(methFile);

							string xmlFil = apath + "\\artdata.xml";
							ObjectModel.VersionArtData.Collection aCollection = new ObjectModel.VersionArtData.Collection();
							// A missing artdata.xml falls back to an empty collection, which is
							// saved; one that cannot be read stops the delete here, kept as it is.
							try{
								ObjectModel.VersionArtData.Collection aCo = ObjectModel.VersionArtData.Collection.LoadFromXml(xmlFil);
								aCollection = aCo;
							}
							catch(FileNotFoundException){}

							// Versions are removed by majVers, which still carries the leading 'v'
							// (for example "v2-1").
							aCollection.RemoveByVersion(majVers);
							aCollection.Save(xmlFil);

							string methFile0 = Path.GetFileName(methFile);
							// The sibling list sits in methFile's folder. Only the first child of
							// its first <artif> element whose text equals the derived artifact
							// file name is removed.
							string spFile = methFile.Replace(methFile0, "UpldDownl_oldArtif.xml");
							if(File.Exists(spFile)){
								XmlDocument spMeth = new XmlDocument();
								spMeth.Load(spFile);
								XmlNode nodSp = spMeth.GetElementsByTagName("artif").Item(0);
								string artFile = SetArtFileName(exMask, exTempl);

								foreach(XmlNode nodSp1 in nodSp.ChildNodes){
									if(nodSp1.InnerText == artFile){
										nodSp.RemoveChild(nodSp1);
										spMeth.Save(spFile);
										break;
									}
								}
							}
							return true;
						}
					}
				}
			}
			return false;
		}

		private void STK_RightPane_Enter(object sender, System.EventArgs e){
			try{
				// Deselects the stakeholder row when the right pane gets focus. If selIndex is out
				// of range, the exception is ignored.
				stkControl1.listSTK.Items[selIndex].Selected = false;
			}
			catch{
			}

		}

		private void STK_RightPane_butAdd_Click(object sender, System.EventArgs e){
			if(STK_RightPane1.tboxName.Text != ""){
				// Duplicate names are ignored inside AddSTK, which also validates the email.
				AddSTK(STK_RightPane1.tboxName.Text);
			}
		}

		private void STK_RightPane_butDel_Click(object sender, System.EventArgs e){
			try{
				// Rows.Find relies on the Name primary key set in FillTable. A missing name makes
				// Find return null, and the throw is swallowed before anything is changed. The
				// list item is removed by selIndex, so selIndex and selName must point at the same
				// entry.
				dsSTK.Tables["STK"].Rows.Find(selName).Delete();
				dsSTK.Tables["STK"].AcceptChanges();
				stkControl1.listSTK.Items[selIndex].Remove();
				SaveChanges();
				RefreshTB();
			}
			catch{
			}
		}

		private void STK_RightPane_butImport_Click(object sender, System.EventArgs e) {
			try {
				// Reads the default MAPI contacts folder through Outlook automation. If Outlook
				// cannot be started, the outer catch ends the import silently.
				Microsoft.Office.Interop.Outlook._Application outLook = new Microsoft.Office.Interop.Outlook.ApplicationClass();
				Microsoft.Office.Interop.Outlook._NameSpace ns = outLook.GetNamespace("MAPI");
				MAPIFolder contactFolder = ns.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
				Items cNames = contactFolder.Items;

				// Edit fields are locked and Add is shown but disabled while listSTK holds Outlook
				// contacts instead of stakeholder rows. STKControl_listSTK_SelectedIndexChanged
				// ignores clicks while butImport is enabled.
				STK_RightPane1.tboxName.Enabled = false;
				STK_RightPane1.tboxJobTitle.Enabled = false;
				STK_RightPane1.tboxGroup.Enabled = false;
				STK_RightPane1.tboxCNGroup.Enabled = false;
				STK_RightPane1.tboxPhone.Enabled = false;
				STK_RightPane1.tboxHomePhone.Enabled = false;
				STK_RightPane1.tboxMobiPhone.Enabled = false;
				STK_RightPane1.tboxEmail.Enabled = false;
				STK_RightPane1.tboxCore.Enabled = false;
				STK_RightPane1.tboxLoc.Enabled = false;
				STK_RightPane1.butReplace.Enabled = false;
				STK_RightPane1.butReplace.Visible = false;
				STK_RightPane1.butDel.Enabled = false;
				STK_RightPane1.butDel.Visible = false;
				STK_RightPane1.butAdd.Enabled = false;
				STK_RightPane1.butAdd.Visible = true;

				stkControl1.listSTK.Items.Clear();
				stkControl1.listSTK.CheckBoxes = true;
				// Outlook item collections start at 1, so the loop runs from 1 to Count inclusive.
				// Items that are not contacts, such as distribution lists, are passed over.
				for(int i = 1; i <= cNames.Count; i++){
					Microsoft.Office.Interop.Outlook._ContactItem aCont = cNames[i] as _ContactItem;
					if(aCont == null) continue;
					// Column order is 0 name, 1 job title, 2 email, 3 department, 4 company, 5
					// business phone, 6 home phone, 7 mobile, 8 core (blank) and 9 address.
					// STKControl_butImport_Click reads the columns by these positions.
					ListViewItem lvItem = stkControl1.listSTK.Items.Add(aCont.FullName);
					lvItem.SubItems.Add(aCont.JobTitle);
					string aEmail = "";
					try{
						aEmail = aCont.Email1Address;
					}
					catch{
						try{
							aEmail = aCont.Email1Address;
						}
						catch{
						}
					}
					lvItem.SubItems.Add(aEmail);
					lvItem.SubItems.Add(aCont.Department);
					lvItem.SubItems.Add(aCont.CompanyName);
					lvItem.SubItems.Add(aCont.BusinessTelephoneNumber);
					lvItem.SubItems.Add(aCont.HomeTelephoneNumber);
					lvItem.SubItems.Add(aCont.MobileTelephoneNumber);
					lvItem.SubItems.Add("");		//Core
					string addr = "";
					try{
						// Line breaks in the business address are joined with ", ". A failing read
						// leaves the location empty.
						addr = aCont.BusinessAddress.Replace("\r\n", ", ");
					}
					catch{
					}
					lvItem.SubItems.Add(addr);			//Location
					aCont = null;
				}
				stkControl1.butImport.Visible = true;
				stkControl1.butImport.Enabled = true;
			}
			catch{
			}
		}

		private void STK_RightPane_butReplace_Click(object sender, System.EventArgs e){
			// Acts only when the typed name already exists and a row is selected. The replacement
			// is placed at currInd, the selected row's position, not at the row found by name.
			if(STK_RightPane1.tboxName.Text != "" && dsSTK.Tables["STK"].Rows.Find(STK_RightPane1.tboxName.Text) != null){
				if(currInd >= 0){
					DataRow row = SetRow();
					
					string strEmail = row["Email"].ToString();
					// An empty email is allowed. A malformed one aborts the replace with nothing
					// changed.
					if(strEmail != "" && !IsValidEmail(strEmail)){
						MessageBox.Show("Invalid Email Address Format!\r\n Please, retry!");
						return;
					}

					// Removing and reinserting at the same index keeps the row's position.
					// FillTable then reloads dsSTK and listSTK from the saved file.
					dsSTK.Tables["STK"].Rows.RemoveAt(currInd);
					dsSTK.Tables["STK"].Rows.InsertAt(row, currInd);
					dsSTK.Tables["STK"].AcceptChanges();
					SaveChanges();
					FillTable();
				}
			}
		}

		private void STK_RightPane_tboxName_TextChanged(object sender, System.EventArgs e){
			if(STK_RightPane1.tboxName.Text != ""){
				// An unknown name switches the pane to add mode and clears the other fields. A
				// known name switches to edit mode without loading that row's fields.
				if(dsSTK.Tables["STK"].Rows.Find(STK_RightPane1.tboxName.Text) == null){
					STK_RightPane1.tboxJobTitle.Text = "";
					STK_RightPane1.tboxGroup.Text = "";
					STK_RightPane1.tboxCNGroup.Text = "";
					STK_RightPane1.tboxPhone.Text = "";
					STK_RightPane1.tboxHomePhone.Text = "";
					STK_RightPane1.tboxMobiPhone.Text = "";
					STK_RightPane1.tboxEmail.Text = "";
					STK_RightPane1.tboxCore.Text = "";
					STK_RightPane1.tboxLoc.Text = "";

					ChangeAspect(false);
				}
				else{
					ChangeAspect(true);
				}
			}
			else{
				STK_RightPane1.butAdd.Enabled = false;
			}
		}

		/// <summary>
		/// Adds each checked contact whose full name is not yet a key. The job title fills both
		/// Project_Role and CN_Title, the department fills Group, and the company fills CN_Group.
		/// </summary>
		private void STKControl_butImport_Click(object sender, System.EventArgs e){
			foreach(ListViewItem lvi in stkControl1.listSTK.Items){
				if(lvi.Checked){
					string nm = lvi.SubItems[0].Text;
					if(dsSTK.Tables["STK"].Rows.Find(nm) == null){
						DataRow row = dsSTK.Tables["STK"].NewRow();
						
						row["Group"] = lvi.SubItems[3].Text;
						row["Project_Role"] = lvi.SubItems[1].Text;
						row["Name"] = lvi.SubItems[0].Text;
						row["CN_Group"] = lvi.SubItems[4].Text;
						row["CN_Title"] = lvi.SubItems[1].Text;
						row["Phone"] = lvi.SubItems[5].Text;
						row["HomePhone"] = lvi.SubItems[6].Text;
						row["MobiPhone"] = lvi.SubItems[7].Text;
						row["Email"] = lvi.SubItems[2].Text;
						row["Core_Contr"] = lvi.SubItems[8].Text;
						row["Location"] = lvi.SubItems[9].Text;
						dsSTK.Tables["STK"].Rows.Add(row);
					}
				}
			}
			{
				int cnt = dsSTK.Tables["STK"].Rows.Count;
				// Column 2 is Name in the column order of the empty record that SaveChanges
				// writes. A first row with no name is that blank record, dropped once real rows
				// exist. AcceptChanges then removes the row for good.
				if(cnt > 1 && dsSTK.Tables["STK"].Rows[0][2].ToString() == ""){
					dsSTK.Tables["STK"].Rows[0].Delete();
					stkControl1.listSTK.Items.RemoveAt(0);
				}

				dsSTK.Tables["STK"].AcceptChanges();
				SaveChanges();
				// Reloading rebuilds listSTK from the data, replacing the contact list shown
				// during the import. The pane's fields are then unlocked again.
				FillTable();
				RefreshTB();
				stkControl1.butImport.Enabled = false;
				stkControl1.butImport.Visible = false;
				stkControl1.listSTK.CheckBoxes = false;
				STK_RightPane1.tboxName.Enabled = true;
				STK_RightPane1.tboxJobTitle.Enabled = true;
				STK_RightPane1.tboxGroup.Enabled = true;
				STK_RightPane1.tboxCNGroup.Enabled = true;
				STK_RightPane1.tboxPhone.Enabled = true;
				STK_RightPane1.tboxHomePhone.Enabled = true;
				STK_RightPane1.tboxMobiPhone.Enabled = true;
				STK_RightPane1.tboxEmail.Enabled = true;
				STK_RightPane1.tboxCore.Enabled = true;
				STK_RightPane1.tboxLoc.Enabled = true;
			}
		}

		private void STKControl_listSTK_SelectedIndexChanged(object sender, System.EventArgs e){
			if(stkControl1.butImport.Enabled){
				return;
			}
			try{
				// When the selection is cleared, SelectedIndices is empty, and the throw is
				// swallowed. The list index is used as the DataTable row index, which holds
				// because FillTable and AddSTK build both in the same order.
				selIndex = stkControl1.listSTK.SelectedIndices[0];
				currInd = selIndex;
				selName = stkControl1.listSTK.Items[selIndex].Text;

				// GetRow fills the fields in every case. Edit mode is switched on only for a row
				// with a name, so the blank record does not open it.
				if(GetRow(selIndex)){
					STK_RightPane1.tboxName.Enabled = true;
					STK_RightPane1.tboxJobTitle.Enabled = true;
					STK_RightPane1.tboxGroup.Enabled = true;
					STK_RightPane1.tboxCNGroup.Enabled = true;
					STK_RightPane1.tboxPhone.Enabled = true;
					STK_RightPane1.tboxHomePhone.Enabled = true;
					STK_RightPane1.tboxMobiPhone.Enabled = true;
					STK_RightPane1.tboxEmail.Enabled = true;
					STK_RightPane1.tboxCore.Enabled = true;
					STK_RightPane1.tboxLoc.Enabled = true;

					ChangeAspect(true);
				}
			}
			catch{
			}
		}

		private void SaveChanges(){
			int rows = stkControl1.listSTK.Items.Count;
			// The choice between writing data and writing a blank file depends on listSTK's item
			// count, not on the table's row count.
			if(rows > 0){
				DataTable chgSet = dsSTK.Tables["STK"].GetChanges();
				dsSTK.WriteXml(stkPath);
			}
			else{
				// An empty list is stored as one blank STK record, so every column still appears
				// in the file when FillTable reads its schema from it.
				File.Delete(stkPath);

				XmlDocument xdoc = new XmlDocument();
				xdoc.LoadXml("<?xml version='1.0' encoding='utf-8' ?>" + 
					"<STK>" +
					"<Group></Group>" +
					"<Project_Role></Project_Role>" +
					"<Name></Name>" +
					"<CN_Group></CN_Group>" +
					"<CN_Title></CN_Title>" +
					"<Phone></Phone>" +
					"<HomePhone></HomePhone>" +
					"<MobiPhone></MobiPhone>" +
					"<Email></Email>" +
					"<Core_Contr></Core_Contr>" +
					"<Location></Location>" +
					"</STK>");

				xdoc.Save(stkPath);
			}
		}

		private void AddSTK(string name){
			// A name already present as a key is ignored with no message.
			if(dsSTK.Tables["STK"].Rows.Find(name) == null){
				DataRow row = SetRow();
					
				string strEmail = row["Email"].ToString();
				if(strEmail != "" && !IsValidEmail(strEmail)){
					MessageBox.Show("Invalid Email Address Format!\r\n Please, retry!");
					return;
				}
				int rcnt = dsSTK.Tables["STK"].Rows.Count;
				dsSTK.Tables["STK"].Rows.Add(row);
				ListViewItem lvi = stkControl1.listSTK.Items.Add(name);
				lvi.SubItems.Add(row["Project_Role"].ToString());
				lvi.SubItems.Add(row["Email"].ToString());

				// Example: after loading an empty stakeholder file, the table holds one blank row.
				// Adding "Ann" makes rcnt 1, so the blank row 0 and list item 0 are removed,
				// leaving only "Ann".
				if(rcnt == 1 && dsSTK.Tables["STK"].Rows[0][2].ToString() == ""){
					dsSTK.Tables["STK"].Rows[0].Delete();
					stkControl1.listSTK.Items.RemoveAt(0);
				}
				dsSTK.Tables["STK"].AcceptChanges();
				SaveChanges();
				RefreshTB();
			}
		}

		private void RefreshTB(){
			STK_RightPane1.tboxName.Text = "";
			STK_RightPane1.tboxJobTitle.Text = "";
			STK_RightPane1.tboxGroup.Text = "";
			STK_RightPane1.tboxCNGroup.Text = "";
			STK_RightPane1.tboxPhone.Text = "";
			STK_RightPane1.tboxHomePhone.Text = "";
			STK_RightPane1.tboxMobiPhone.Text = "";
			STK_RightPane1.tboxEmail.Text = "";
			STK_RightPane1.tboxCore.Text = "";
			STK_RightPane1.tboxLoc.Text = "";
		}

		/// <summary>
		/// Builds a detached row from the text boxes. The job title box fills both Project_Role and
		/// CN_Title, and the row is not added to the table here.
		/// </summary>
		private DataRow SetRow(){
			DataRow row = null;
			
			row = dsSTK.Tables["STK"].NewRow();
			row["Group"] = STK_RightPane1.tboxGroup.Text;
			row["Project_Role"] = STK_RightPane1.tboxJobTitle.Text;
			row["Name"] = STK_RightPane1.tboxName.Text;
			row["CN_Group"] = STK_RightPane1.tboxCNGroup.Text;
			row["CN_Title"] = STK_RightPane1.tboxJobTitle.Text;
			row["Phone"] = STK_RightPane1.tboxPhone.Text;
			row["HomePhone"] = STK_RightPane1.tboxHomePhone.Text;
			row["MobiPhone"] = STK_RightPane1.tboxMobiPhone.Text;
			row["Email"] = STK_RightPane1.tboxEmail.Text;
			row["Core_Contr"] = STK_RightPane1.tboxCore.Text;
			row["Location"] = STK_RightPane1.tboxLoc.Text;
			return row;
		}

		/// <summary>
		/// Loads the row at position ind into the pane, reading the job title from CN_Title. It
		/// returns false for a row with an empty name. An index out of range throws to the caller.
		/// </summary>
		private bool GetRow(int ind){
			DataRow row = dsSTK.Tables["STK"].Rows[ind];
			
			STK_RightPane1.tboxGroup.Text = row["Group"].ToString();
			STK_RightPane1.tboxName.Text = row["Name"].ToString();
			STK_RightPane1.tboxJobTitle.Text = row["CN_Title"].ToString();
			STK_RightPane1.tboxCNGroup.Text = row["CN_Group"].ToString();
			STK_RightPane1.tboxPhone.Text = row["Phone"].ToString();
			STK_RightPane1.tboxHomePhone.Text = row["HomePhone"].ToString();
			STK_RightPane1.tboxMobiPhone.Text = row["MobiPhone"].ToString();
			STK_RightPane1.tboxEmail.Text = row["Email"].ToString();
			STK_RightPane1.tboxCore.Text = row["Core_Contr"].ToString();
			STK_RightPane1.tboxLoc.Text = row["Location"].ToString();
			if(STK_RightPane1.tboxName.Text != ""){
				return true;
			}
			return false;
		}

		private void FillTable(){
			// Replaces dsSTK with a fresh DataSet read from disk. Setting Name as the primary key
			// lets Rows.Find work, and it requires every stored name to be unique.
			dsSTK = new DataSet();
			dsSTK.ReadXmlSchema(stkPath);
			dsSTK.ReadXml(stkPath);
			DataColumn[] dk = new DataColumn[1];
			dk[0] = dsSTK.Tables["STK"].Columns["Name"];
			dsSTK.Tables["STK"].PrimaryKey = dk;

			stkControl1.listSTK.Items.Clear();
			foreach(DataRow row in dsSTK.Tables["STK"].Rows){
				ListViewItem lvi = stkControl1.listSTK.Items.Add(row["Name"].ToString());
				lvi.SubItems.Add(row["Project_Role"].ToString());
				lvi.SubItems.Add(row["Email"].ToString());
			}
		}

		private void ChangeAspect(bool bch){
			// True shows Replace and Delete (edit mode). False shows Add, enabled only when a name
			// is typed (add mode).
			if(bch){
				STK_RightPane1.butReplace.Enabled = true;
				STK_RightPane1.butReplace.Visible = true;
				STK_RightPane1.butDel.Enabled = true;
				STK_RightPane1.butDel.Visible = true;
				STK_RightPane1.butAdd.Enabled = false;
				STK_RightPane1.butAdd.Visible = false;
			}
			else{
				STK_RightPane1.butReplace.Enabled = false;
				STK_RightPane1.butReplace.Visible = false;
				STK_RightPane1.butDel.Enabled = false;
				STK_RightPane1.butDel.Visible = false;
				if(STK_RightPane1.tboxName.Text != ""){
					STK_RightPane1.butAdd.Enabled = true;
				}
				else{
					STK_RightPane1.butAdd.Enabled = false;
				}
				STK_RightPane1.butAdd.Visible = true;

				// Import is only ever enabled here, when an Outlook address book exists, and is
				// never disabled by this method.
				if(CApplication.ThisApp.IsOutlookAddressBookExists){
					STK_RightPane1.butImport.Enabled = true;
				}
				STK_RightPane1.butImport.Visible = true;
			}
		}

		private bool IsValidEmail(string strIn){
			return Regex.IsMatch(strIn, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
		}

		private void procEdit_Exited(object sender, System.EventArgs e) {
			// nEditFlag picks what happens when the editing process ends. Any value other than 1
			// to 4 does nothing.
			if(nEditFlag == 1){
				EditArtApply();
			}
			else if(nEditFlag == 2){
				XmlDocument xmd = new XmlDocument();
				xmd.Load(procMessFile);
				// A "1" in the message file marks a local change. It is reset to "0" and saved so
				// the same flag is not seen on the next exit.
				if(xmd.DocumentElement.InnerText == "1"){
					bLocalChanged = true;
					xmd.DocumentElement.InnerText = "0";
					xmd.Save(procMessFile);
				}
				EditArtApply();
			}
			else if(nEditFlag == 3){
				DateTime finalCrea = File.GetLastWriteTime(destLocal);
				// Only a local copy written after localCreat is offered for keeping. An untouched
				// copy, or one the user declines, is deleted before EditArtApply runs.
				if(DateTime.Compare(finalCrea, localCreat) > 0){
					DialogResult dr = MessageBox.Show("You created a modified version of the artifact,\r\nWill you want to keep it?" ,
										"New Artifact Version",  
										MessageBoxButtons.YesNo,
										MessageBoxIcon.Question);
					if(dr == DialogResult.No){
						File.Delete(destLocal);
					}
					else{
						bLocalChanged = true;
					}
				}
				else{
					File.Delete(destLocal);
				}
				EditArtApply();
			}
			else if(nEditFlag == 4){bEditing = false;}
		}

		private void menuItem3_Click(object sender, System.EventArgs e) {
			string path = treeView1.SelectedNode.FullPath;
			// Deletes the project-tree node that is currently selected, passing its full path and
			// text.
			DeleteProj(path, treeView1.SelectedNode.Text, 1, false);
		}

		private void menuItem4_Click(object sender, System.EventArgs e) {
			prItemProps();
		}

		private void prItemProps(){
			string path = treeView1.SelectedNode.FullPath;
			string txt = treeView1.SelectedNode.Text;
			string ppRoot = CApplication.ThisApp.Config.ProjectRoot;
			// The levels below the project root give the kind of node, from 1 for Country to 7 for
			// Artifact. At level 6 the node is a Sub-Phase when folders exist below it on disk.
			// The search picks the first level whose name equals the node text, so a
			// repeated folder name maps to its shallower level.
			string result = path.Replace(ppRoot, "");
			// Example: with root "C:\PPMO" and path "C:\PPMO\France\Acme", levs is ["", "France",
			// "Acme"], and the text "Acme" gives j=2, Company. Text that matches no segment leaves
			// j at levs.Length, and that count is then mapped like a level.
			string type = "PPMO Projects Root";
			if(result != ""){
				string[] levs = result.Split('\\');
				int j = 0;
				for(; j < levs.Length; j++) {
					if(txt == levs[j]){
						break;
					}
				}

				switch(j){
				case 1:
					type = "Country";
					break;
				case 2:
					type = "Company";
					break;
				case 3:
					type = "Project Type";
					break;
				case 4:
					type = "Project Folder";
					break;
				case 5:
					type = "Phase/Local Folder";
					break;
				case 6:
					// The node path is used directly as a disk path here and below.
					if(Directory.GetDirectories(path).Length > 0){
						type = "Sub-Phase/Category";
					}
					else{
						type = "Artifact";
					}
					break;
				case 7:
					type = "Artifact";
					break;
				default:
					type = "PPMO Projects Root";
					break;
				}
			}

			ProjItemProps prIPr = new ProjItemProps();
			prIPr.tboxName.Text = txt;
			prIPr.labType.Text = type;
			prIPr.labLoc.Text = path;
			prIPr.labCreate.Text = Directory.GetCreationTime(path).ToString();

			string[] fold;
			fold = Directory.GetDirectories(path);
			// The folder count is shown when subfolders exist. Files are counted only when there
			// are no subfolders, and a zero count leaves both labels as they are.
			if(fold.Length > 0){
				prIPr.labFold.Text = fold.Length.ToString();
			}
			else{
				string[] fils;
				fils = Directory.GetFiles(path);
				if(fils.Length > 0){
					prIPr.labFiles.Text = fils.Length.ToString();
				}
			}

			prIPr.ShowDialog();
		}

		private void treeView1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			if(e.Button == MouseButtons.Right){
				// Shows the project-tree menu at the mouse point. The selected node is not changed
				// here.
				contextMenu2.Show(treeView1,new Point(e.X, e.Y));
			}
		}

		private void treeProjItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			if(e.Button == MouseButtons.Right){
				try{
					// The first two top-level nodes, and any "Click to " placeholder, get no menu.
					// If there is no selected node or fewer than two roots, the exception is
					// swallowed.
					if(treeProjItems.SelectedNode == treeProjItems.Nodes[0] || 
						treeProjItems.SelectedNode == treeProjItems.Nodes[1]){
						return;
					}

					string txt = treeProjItems.SelectedNode.Text;
					if(txt.IndexOf("Click to ") >= 0){
						return;
					}

					contextMenu3.Show(treeProjItems,new Point(e.X, e.Y));
				}
				catch{
				}
			}
		}

		private void menuItem5_Click(object sender, System.EventArgs e) {
			try{
				// Locates the same item in treeView1 by its lowercased text, parent and
				// grandparent, using empty strings where a level is absent. It then selects that
				// node and deletes it; any failure along the way is ignored.
				string txt = treeProjItems.SelectedNode.Text.ToLower();
				string parent = "";
				try{
					parent = treeProjItems.SelectedNode.Parent.Text.ToLower();
				}
				catch{}
				string parent2 = "";
				try{
					parent2 = treeProjItems.SelectedNode.Parent.Parent.Text.ToLower();
				}
				catch{}

				treeView1.SelectedNode = FindTreeNode1(treeView1.Nodes[0], txt, parent, parent2);
				string path = treeView1.SelectedNode.FullPath;
				DeleteProj(path, treeView1.SelectedNode.Text, 1, false);
			}
			catch{}
		}
	}
}
