/*
 * Tests for the open project's stakeholder pane and its import from an address-book file. Open
 * sets the active project directly and selects a fresh "Stakeholders" node, which shows the pane.
 * Add fills the pane's three text boxes and clicks Add. The two Rows overloads turn the list view
 * and the saved XML into the same "name|role|email" strings, so what is shown can be compared with
 * what is kept. OnDialog is shared with the other test classes for answering modal forms.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using PMO_GUI;
using Xunit;

namespace Tests
{
	// The open project's stakeholder list, shown by the project tree's "Stakeholders" node
	// (the node that opening a project, projItems, puts at the tree's top), kept in
	// stakeholder_list.xml.
	public class StakeholderTests
	{
		/// <summary>
		/// Written with slashes for Path.Combine; Open turns the slashes into backslashes for
		/// Form1.actProj.
		/// </summary>
		const string Proj = "DE/Acme/Audit/Alpha";

		/// <summary>Answers the next open form of the given type (Mono's MessageBox is a Form).</summary>
		public static void OnDialog(string type, Action<Form> answer)
		{
			// This is a WinForms timer, so its ticks run on the UI thread, including inside a
			// modal dialog's message loop. That lets it answer a box while the call that opened
			// the box is still blocked. Forms are matched by simple type name, so library-internal
			// types such as MessageBoxForm can be targeted.
			Timer t = new Timer();
			t.Interval = 200;
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.GetType().Name == type)
					{
						// The timer is stopped before answering, so the same form is not answered
						// twice and a form opened by answer is not taken by this timer.
						t.Stop();
						answer(f);
						return;
					}
			};
			t.Start();
		}

		// The project as opening it leaves it, and its "Stakeholders" node selected.
		static STK_RightPane Open(Form1 w)
		{
			// Form1.actProj is static and is set without going through OpenProj.
			Form1.actProj = Proj.Replace('/', '\\');
			TreeView items = Gui.Get<TreeView>(w, "treeProjItems");
			items.SelectedNode = items.Nodes.Add("Stakeholders");
			return Gui.Get<STK_RightPane>(w, "STK_RightPane1");
		}

		static void Add(STK_RightPane pane, string name, string role, string email)
		{
			pane.tboxName.Text = name;
			pane.tboxJobTitle.Text = role;
			pane.tboxEmail.Text = email;
			pane.butAdd.PerformClick();
		}

		static string[] Rows(ListView list)
		{
			string[] rows = new string[list.Items.Count];
			for (int i = 0; i < rows.Length; i++)
				rows[i] = list.Items[i].Text + "|" + list.Items[i].SubItems[1].Text + "|" + list.Items[i].SubItems[2].Text;
			return rows;
		}

		static string[] Rows(string file)
		{
			DataSet ds = new DataSet();
			ds.ReadXml(file);
			// ReadXml infers a table from the repeated STK elements; each element becomes one row
			// with Name, Project_Role and Email columns.
			DataRowCollection r = ds.Tables["STK"].Rows;
			string[] rows = new string[r.Count];
			for (int i = 0; i < rows.Length; i++)
				rows[i] = r[i]["Name"] + "|" + r[i]["Project_Role"] + "|" + r[i]["Email"];
			return rows;
		}

		[Fact]
		public void AddReplaceDeleteKeepTheFileAsThePaneShowsIt()
		{
			string root = Gui.NewRoot(Proj);
			string file = Path.Combine(root, Proj, "stakeholder_list.xml");
			Gui.WriteConfig(root);
			// With no contacts file set, the pane's import button is expected to be disabled.
			Environment.SetEnvironmentVariable("PMO_OUTLOOK_CONTACTS", null);
			string[] first = null, shown = null;
			string message = null;
			Gui.RunMain(w =>
			{
				STK_RightPane pane = Open(w);
				ListView list = Gui.Get<STKControl>(w, "stkControl1").listSTK;
				// Right after opening, the file already holds one STK row with all three fields
				// empty ("||").
				first = Rows(file);
				Assert.False(pane.butImport.Enabled);

				Add(pane, "Ann", "PM", "ann@acme.com");
				Add(pane, "Bob", "QA", "bob@acme.com");
				// Ann is replaced with the role Sponsor, then Bob is deleted, which leaves a
				// single row.
				list.Items[0].Selected = true;
				pane.tboxJobTitle.Text = "Sponsor";
				pane.butReplace.PerformClick();
				list.Items[1].Selected = true;
				pane.butDel.PerformClick();

				// The timer is armed before Add, because the click raises a modal box for the
				// address "cy@acme", which the pane rejects. After the box, Cy is not in the list.
				OnDialog("MessageBoxForm", f =>
				{
					message = Gui.Get<string>(f, "msgbox_text");
					f.DialogResult = DialogResult.OK;
				});
				Add(pane, "Cy", "Dev", "cy@acme");
				shown = Rows(list);
			});
			Assert.Equal(new string[] { "||" }, first);
			Assert.Equal("Invalid Email Address Format!\r\n Please, retry!", message);
			Assert.Equal(new string[] { "Ann|Sponsor|ann@acme.com" }, shown);
			// The file must match the list row for row after every edit.
			Assert.Equal(shown, Rows(file));
		}

		// The address book may hold a distribution list among the contacts; it is no contact.
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ImportAddsTheCheckedContactsNotPresentYet(bool distList)
		{
			string root = Gui.NewRoot(Proj);
			string contacts = Path.Combine(root, "contacts.txt");
			// The contacts file has tab-separated fields, and only the first three are listed. The
			// second line is either a distribution-list entry or blank, and neither becomes a row,
			// so three contacts are listed either way.
			File.WriteAllLines(contacts, new string[] {
				"Ann\tBoss\tboss@acme.com",
				distList ? "DistList:Team" : "",
				"Dan\tDev\tdan@acme.com\tIT\tAcme\t1\t2\t3\tMain St 1",
				"Eve\tOps\teve@acme.com" });
			Gui.WriteConfig(root);
			Environment.SetEnvironmentVariable("PMO_OUTLOOK_CONTACTS", contacts);
			string[] listed = null, shown = null;
			try
			{
				Gui.RunMain(w =>
				{
					STK_RightPane pane = Open(w);
					STKControl stk = Gui.Get<STKControl>(w, "stkControl1");
					Add(pane, "Ann", "PM", "ann@acme.com");
					pane.butImport.PerformClick();
					listed = Rows(stk.listSTK);
					// Checks Ann from the address book and Dan. Ann is already a stakeholder by
					// name, even with another role and email, so only Dan is added and Ann keeps
					// PM and her own address.
					stk.listSTK.Items[0].Checked = true;
					stk.listSTK.Items[1].Checked = true;
					stk.butImport.PerformClick();
					shown = Rows(stk.listSTK);
				});
			}
			finally
			{
				// Cleared even when RunMain throws, so later tests do not pick up this contacts
				// file.
				Environment.SetEnvironmentVariable("PMO_OUTLOOK_CONTACTS", null);
			}
			Assert.Equal(new string[] { "Ann|Boss|boss@acme.com", "Dan|Dev|dan@acme.com", "Eve|Ops|eve@acme.com" }, listed);
			Assert.Equal(new string[] { "Ann|PM|ann@acme.com", "Dan|Dev|dan@acme.com" }, shown);
			Assert.Equal(shown, Rows(Path.Combine(root, Proj, "stakeholder_list.xml")));
		}
	}
}
