/*
 * Sets up and runs the desktop application. Main builds one CApplication, which registers itself
 * as the static instance, creates the main window, and loads settings from a folder under the
 * user's application data. It then starts a background thread that probes Outlook's contacts while
 * the window's message loop runs. Other code reaches shared state through ThisApp, and
 * IsOutlookAddressBookExists blocks until the probe has written its flags. Commands run through
 * Execute, which sends any exception to the error-dialog overloads. When the window closes, its
 * position and size are saved back to the config.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using _Application = Microsoft.Office.Interop.Outlook._Application;
using Application = System.Windows.Forms.Application;
using Exception = System.Exception;
using NETXP.Library;
using PMO_GUI.ObjectModel.Commands;
using System.IO;
using System.Security.Cryptography;
using LicenceService;
using System.Web.Services.Protocols;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;

namespace PMO_GUI
{
	public class CApplication
	{
		// main window
		protected Form1			mainWindow;

		// outlook check
		protected bool	        bOutlokExists;
		protected bool			bOutlokAddressBookExists;

        protected TrialLock     trialLock = new TrialLock();

        protected Config		config;

        private Thread outlookExistenseCheck;

		/// <summary>
		/// Application constructor
		/// </summary>
		public CApplication()
		{
			// theApp is set before anything else, so ThisApp returns this instance to Main and to
			// any code reached later.
			theApp = this;

			// main window
			mainWindow = new Form1();

            // config
            string configDir = Environment.GetFolderPath(
                Environment.SpecialFolder.ApplicationData)
                + Path.DirectorySeparatorChar
                + GetType().Assembly.GetName().Name;
            // The folder is created first so the config path points into an existing directory.
            if (!Directory.Exists(configDir))
                Directory.CreateDirectory(configDir);

            // такое название является стандартным для процедуры разворачивания .APPSETTINGS
            string configPath = configDir
                + Path.DirectorySeparatorChar
                + GetType().Assembly.GetName().Name
                + ".config";

            // For an assembly named X, the path is <ApplicationData>\X\X.config.
            config = new Config(configPath);
    
            // bind to main window events
            mainWindow.Load += new EventHandler(mainWindow_Load);
            mainWindow.Closing += new System.ComponentModel.CancelEventHandler(mainWindow_Closing);

            // Starting Outlook can be slow, so the probe runs on its own thread and the window is
            // not held up; the thread is joined only in IsOutlookAddressBookExists.
            outlookExistenseCheck = new Thread(CheckOutlookAddressBookExistense);

            outlookExistenseCheck.Start();
		}

		public void Execute(Command c)
		{
			try
			{
                c.Execute();
			}
			catch(Exception ex)
			{
				ShowError(ex);
			}
		}

		public void ShowError(Exception ex)
		{
            ShowError(ex, null);
		}

        /// <summary>
        /// Only the first inner exception's message is appended, on a new line; deeper nested
        /// exceptions are not shown.
        /// </summary>
        public void ShowError(Exception ex, Form parent)
        {
            string message = ex.Message;
            if (ex.InnerException != null)
                message += "\r\n" + ex.InnerException.Message;

            ShowError(message, parent);
        }

		public void ShowError(string message)
		{
            ShowError(message, null);
		}
        public void ShowError(string message, Form parent)
        {
            // A null parent falls back to the main window, so the dialog is always owned by a
            // form.
            if (parent == null)
                parent = WndMain;

            MessageBox.Show(
                parent,
                message, 
                "Error",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error
                );
        }

		/// <summary>
		/// Show splash screen about new available version 
		/// </summary>
        public void ShowSplash()
		{
            const string url = "http://splash.example/splashpmo.php";

            System.Net.WebClient client = new System.Net.WebClient();
            System.Collections.Specialized.NameValueCollection postData =
                new System.Collections.Specialized.NameValueCollection();
            postData.Add("news", "splash");
            // The single pair news=splash goes out as a query string on the GET request made by
            // DownloadData.
            client.QueryString = postData;
            try
            {
                byte[] response = client.DownloadData(url);
                string result = System.Text.Encoding.ASCII.GetString(response);

                // The reply is pipe-separated: field 0 is ignored, field 1 is the version and
                // field 2 is the text. For "x|2.1|notes", labVers shows "2.1" and rtBox shows
                // "notes"; with fewer than three fields nothing is shown.
                string[] results = result.Split('|');
                if (results.Length > 2)
                {
                    splash splashWin = new splash();
                    splashWin.labDate.Text = DateTime.Now.ToString();
                    splashWin.labVers.Text = results[1];
                    splashWin.rtBox.Text = results[2];
                    splashWin.ShowDialog(WndMain);
                }
            }
            catch
            {
            }
            client.Dispose();


        }



	    [STAThread]
	    static void Main() 
	    {

            CApplication app = new CApplication();

            Application.Run(ThisApp.WndMain);
        }

		/// <summary>
		/// Main window
		/// </summary>
		public Form1 WndMain
		{
		    get { return mainWindow; }
		}

		public bool IsOutlookAddressBookExists
		{
			get
			{
                // Once the thread has ended, Join returns at once, so later reads do not wait.
                outlookExistenseCheck.Join();       //ждем когда поток завершится
				return bOutlokAddressBookExists;
			}
		}

		public Config Config
		{
			get { return config; }
		}

        public TrialLock TrialLock
        {
            get { return trialLock; }
        }

		/// <summary>
		/// Application object
		/// </summary>
		static protected CApplication theApp;
		public static CApplication ThisApp
		{
		    get { return theApp; }
		}

		/// <summary>
		/// Check outlok installation : bOutlokAddressBookExists is result
		/// </summary>
		protected void CheckOutlookAddressBookExistense()
		{
			// Both flags start false. bOutlokExists becomes true only after Outlook is created,
			// and the address-book flag only if the default contacts folder holds at least one
			// item; an exception leaves whatever was already set.
			bOutlokExists            = false;
			bOutlokAddressBookExists = false;

			try
			{
                _Application outlookApp = new Microsoft.Office.Interop.Outlook.Application();
				bOutlokExists = true;

				NameSpace ns				  
					= outlookApp.GetNamespace("MAPI");
				MAPIFolder mapiFolder		  
					= ns.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
                Items items					  
					= mapiFolder.Items;
				if(items.Count > 0)
					bOutlokAddressBookExists = true;
			}
			catch(Exception)
			{}
		}

        private void mainWindow_Load(object sender, EventArgs e)
        {
        }

        private void mainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Bounds are saved only on close, so the next start can read them from the same file.
            config.Top = mainWindow.Top;
            config.Left = mainWindow.Left;
            config.Width = mainWindow.Width;
            config.Height = mainWindow.Height;
            config.Save();
        }

    }
}
