// Stand-in for Microsoft Outlook's interop assembly (Microsoft.Office.Interop.Outlook), written
// from this project's callers (PMO_GUI's App.cs, Form1.MenusAndStakeholders.cs) with the members
// they use. The address book is a contacts file named by the environment variable
// PMO_OUTLOOK_CONTACTS: one contact a line, its fields separated by tabs in this order: FullName,
// JobTitle, Email1Address, Department, CompanyName, BusinessTelephoneNumber, HomeTelephoneNumber,
// MobileTelephoneNumber, BusinessAddress (fields left off are empty; blank lines are no contacts).
// A line "DistList:<name>" is a distribution list, which Outlook keeps among the contacts as a
// DistListItem. Without that file Outlook is not installed: creating the application throws the
// COMException of a class that is not registered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	public enum OlDefaultFolders
	{
		olFolderContacts = 10
	}

	public interface _Application
	{
		NameSpace GetNamespace(string Type);
	}

	public class Application : _Application
	{
		string contacts = Environment.GetEnvironmentVariable("PMO_OUTLOOK_CONTACTS");

		public Application()
		{
			if (String.IsNullOrEmpty(contacts) || !File.Exists(contacts))
				throw new COMException("Outlook is not installed: no contacts file named by PMO_OUTLOOK_CONTACTS.",
					unchecked((int)0x80040154));
		}

		// "MAPI" is the only kind there is.
		public NameSpace GetNamespace(string Type)
		{
			return new NameSpace(contacts);
		}
	}

	public class ApplicationClass : Application { }

	public interface _NameSpace
	{
		MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType);
	}

	public class NameSpace : _NameSpace
	{
		string contacts;

		internal NameSpace(string contacts)
		{
			this.contacts = contacts;
		}

		public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
		{
			return new MAPIFolder(contacts);
		}
	}

	public class MAPIFolder
	{
		string file;

		internal MAPIFolder(string file)
		{
			this.file = file;
		}

		// The contacts as the file holds them now.
		public Items Items
		{
			get
			{
				Items items = new Items();
				foreach (string line in File.ReadAllLines(file))
					if (line.Trim() != "")
						items.list.Add(line.StartsWith("DistList:") ? (object) new DistListItem() : new ContactItem(line.Split('\t')));
				return items;
			}
		}
	}

	// Counts from 1, as Outlook's collections do.
	public class Items
	{
		internal List<object> list = new List<object>();

		public int Count => list.Count;
		public object this[object Index] => list[Convert.ToInt32(Index) - 1];
	}

	public interface _ContactItem
	{
		string FullName { get; }
		string JobTitle { get; }
		string Email1Address { get; }
		string Department { get; }
		string CompanyName { get; }
		string BusinessTelephoneNumber { get; }
		string HomeTelephoneNumber { get; }
		string MobileTelephoneNumber { get; }
		string BusinessAddress { get; }
	}

	public class ContactItem : _ContactItem
	{
		string[] fields;

		internal ContactItem(string[] fields)
		{
			this.fields = fields;
		}

		string Field(int i) => i < fields.Length ? fields[i] : "";
		public string FullName => Field(0);
		public string JobTitle => Field(1);
		public string Email1Address => Field(2);
		public string Department => Field(3);
		public string CompanyName => Field(4);
		public string BusinessTelephoneNumber => Field(5);
		public string HomeTelephoneNumber => Field(6);
		public string MobileTelephoneNumber => Field(7);
		public string BusinessAddress => Field(8);
	}

	// An item of the contacts folder that is no contact; none of its members is called.
	public class DistListItem { }
}
