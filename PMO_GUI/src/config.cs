/*
 * Loads and saves window placement and Global PMO connection settings kept as appSettings/add
 * elements with key and value attributes in an XML file. The constructor starts from an empty
 * configuration when the file is missing, reads each setting with a fallback default, and clamps
 * the window bounds against the screen working area. Save writes each setting back through
 * SetValue, which creates missing add elements by taking the key out of the XPath with a regex,
 * then overwrites the file.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using PMO_GUI.ObjectModel.Projects;

namespace PMO_GUI
{
	public class Config
	{

		private int topDefault = 20;
		private int leftDefault = 20;
		private int widthDefault = 700;
		private int heightDefault = 500;

		private Rectangle workingArea;

		private XmlDocument xmlConfig = new XmlDocument();
		private string configFile;

		private System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"([a-zA-Z0-9\-]+)\[@([a-zA-Z0-9\-]+) *= *'([a-zA-Z0-9\-]+)'\]");

		public int Top;
		public int Left;
		public int Width;
		public int Height;

		public string ProjectRoot { get{ return projectRoot; }}
		public void SetProjectRoot(string s) { projectRoot = s; }

		protected string projectRoot = string.Empty;
		protected string _ProjectRootFolderName = "PMO_Projects";
		public string GPMOServiceUrl = string.Empty;
		public string GPMOUsername = string.Empty;
		public string GPMOPassword = string.Empty;
		public string ClientCertificatePath = string.Empty;
		public int RequestTimeout = 300;
		public string PageZoomLevel = "100";

		public bool GPMOUseSSL;

		public Config(string cf)
		{
			configFile = cf;
			xmlConfig.XmlResolver = null;
			if( !System.IO.File.Exists(configFile))
			{
				xmlConfig.LoadXml("<configuration><appSettings></appSettings></configuration>");
			}
			else
				xmlConfig.Load(configFile);

			workingArea = SystemInformation.WorkingArea;

			// Defaults inset the window by 5% and size it to 90% of the working area; a 1920x1040
			// area at origin gives left 96, top 52, width 1728, height 936.
			topDefault		= workingArea.Top + workingArea.Height / 20;
			leftDefault		= workingArea.Left + workingArea.Width / 20;
			heightDefault	= workingArea.Height - workingArea.Height / 10;
			widthDefault	= workingArea.Width - workingArea.Width / 10;

			Top = GetIntValue( xmlConfig.DocumentElement, "appSettings/add[@key='top']", "value", topDefault);
			Left = GetIntValue( xmlConfig.DocumentElement, "appSettings/add[@key='left']", "value", leftDefault);
			Width =  GetIntValue( xmlConfig.DocumentElement, "appSettings/add[@key='width']", "value", widthDefault);
			Height = GetIntValue( xmlConfig.DocumentElement, "appSettings/add[@key='height']", "value", heightDefault);
		
			// A saved position outside the default range falls back to the default, and oversize
			// dimensions are capped; smaller sizes are kept.
			if( Top < topDefault || Top > topDefault + heightDefault )
				Top = topDefault;
			if( Left < leftDefault || Left > leftDefault + widthDefault )
				Left = leftDefault;
			if( Width > widthDefault ) 
				Width = widthDefault;
			if( Height > heightDefault ) 
				Height = heightDefault;

			string defaultProjectRoot = 
				System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) +
				System.IO.Path.DirectorySeparatorChar + _ProjectRootFolderName;

			projectRoot = (string) GetValue( xmlConfig.DocumentElement, "appSettings/add[@key='projectRoot']", "value", defaultProjectRoot);
			GPMOServiceUrl = (string) GetValue( xmlConfig.DocumentElement, "appSettings/add[@key='gpmoServiceUrl']", "value", string.Empty);
			GPMOUsername = (string) GetValue( xmlConfig.DocumentElement, "appSettings/add[@key='gpmoUsername']", "value", string.Empty);
		
			try {
				// The password is stored as Base64 of its UTF-16 bytes; any decode failure leaves
				// it empty.
				GPMOPassword = System.Text.Encoding.Unicode.GetString(Convert.FromBase64String((string) GetValue( xmlConfig.DocumentElement, "appSettings/add[@key='gpmoPassword']", "value", string.Empty)));
			} catch {
				GPMOPassword = string.Empty;
			}

			// A missing entry leaves this null, and SetValue then skips it on Save.
			ClientCertificatePath = (string) GetValue( xmlConfig.DocumentElement, "appSettings/add[@key='gpmoClientCert']", "value", null);

			// Boolean.Parse accepts only true or false, ignoring case; other text makes the
			// constructor throw.
			GPMOUseSSL = Boolean.Parse((string) GetValue( xmlConfig.DocumentElement, "appSettings/add[@key='gpmoUseSSL']", "value", "false"));
			RequestTimeout = GetIntValue( xmlConfig.DocumentElement, "appSettings/add[@key='gpmoTimeout']", "value", RequestTimeout);

		}

		public void Save()
		{
			SetValue( xmlConfig.DocumentElement, "appSettings/add[@key='top']", "value", Top);
			SetValue( xmlConfig.DocumentElement, "appSettings/add[@key='left']", "value", Left);
			SetValue( xmlConfig.DocumentElement, "appSettings/add[@key='width']", "value", Width);
			SetValue( xmlConfig.DocumentElement, "appSettings/add[@key='height']", "value", Height);
			SetValue( xmlConfig.DocumentElement, "appSettings/add[@key='projectRoot']", "value", projectRoot);
			SetValue( xmlConfig.DocumentElement, "appSettings/add[@key='gpmoServiceUrl']", "value", GPMOServiceUrl);
			SetValue( xmlConfig.DocumentElement, "appSettings/add[@key='gpmoUsername']", "value", GPMOUsername);
			SetValue( xmlConfig.DocumentElement, "appSettings/add[@key='gpmoPassword']", "value", Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(GPMOPassword)));
			SetValue( xmlConfig.DocumentElement, "appSettings/add[@key='gpmoClientCert']", "value", ClientCertificatePath);
			SetValue( xmlConfig.DocumentElement, "appSettings/add[@key='gpmoTimeout']", "value", RequestTimeout);
			SetValue( xmlConfig.DocumentElement, "appSettings/add[@key='gpmoUseSSL']", "value", GPMOUseSSL.ToString());

			xmlConfig.Save( configFile);
		}

		protected void SetValue(XmlNode root, string xPath, string attrName, object Value)
		{
			if( Value == null ) 
				return;

			string[] xp		= xPath.Split('/');
			XmlNode node	= root.SelectSingleNode( xp[0]);
			XmlNode n		= node.SelectSingleNode( xp[1]);
			System.Text.RegularExpressions.Match m = r.Match( xp[1]);
			if( n == null )
			{
				n = node.AppendChild( xmlConfig.CreateElement("add",string.Empty));
				n.Attributes.Append( xmlConfig.CreateAttribute("key")).Value = m.Groups[3].Value;
				n.Attributes.Append( xmlConfig.CreateAttribute("value")).Value = Value.ToString();
			}
			else
			{
				n.Attributes["value"].Value = Value.ToString();
			}

		}

		protected int GetIntValue(XmlNode root, string xPath, string attrName, object defaultValue)
		{
			// defaultValue must be a boxed int. When the setting is absent, GetValue returns that
			// boxed int, the string cast throws, and the catch keeps the default; non-numeric text
			// ends the same way.
			int i = (int) defaultValue;
			try 
			{
				i = int.Parse( (string) GetValue( root, xPath, attrName, defaultValue));
			}
			catch{;}
			return i;
		}

		/// <summary>
		/// Returns the raw text, or defaultValue when the node or attribute is missing; a null or
		/// empty attrName returns the node's inner text instead.
		/// </summary>
		protected object GetValue(XmlNode root, string xPath, string attrName, object defaultValue)
		{

			XmlNode  node = root.SelectSingleNode( xPath);
			if( node == null ) return defaultValue;
			if( attrName == null || attrName == string.Empty ) 
				return node.InnerText;

			XmlAttribute  attr = node.Attributes[ attrName];
			if( attr == null ) 
				return defaultValue;
			return attr.InnerText;
		}

		protected void CalculateDefaultWindowSize()
		{

		}

	}

}
