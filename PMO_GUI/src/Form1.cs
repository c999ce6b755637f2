/*
 * Holds the state for the main window: dozens of private fields that carry selections, project
 * details, artifact settings and file names between event handlers, plus public static fields that
 * other classes can read or set without a Form1 reference. Field initializers run before the
 * constructor body, so every default below is in place before InitializeComponent builds the
 * controls declared in the designer half of the class. The static fields belong to the type, not
 * to a window, so every Form1 instance reads and overwrites the same values.
 */
namespace PMO_GUI {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using System.Xml;
    using System.Timers;
    using System.Web;
    using Outlook = Microsoft.Office.Interop.Outlook;
    using Word = Microsoft.Office.Interop.Word;
    using Excel = Microsoft.Office.Interop.Excel;
    
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form {
        /// <summary>
        /// A single Random shared through the type; creating several instances in quick succession
        /// can give them the same time-based seed and therefore identical sequences.
        /// </summary>
        public static Random randm = new Random();

        private String MyDocPath = "";
        private string methFile = "";

        public static string globalPMOFile;
        private string distrList = "";
        private string atendList = "";
        private string meetingData = "";

        private string strAud = "Yes";

        public static string PMBFile;
        public static string globPMOAuthFile;

        private string strArtName = "";
        private string strMaskEx = "";
        private string strRuleEx = "";
        private string strTemplEnt = "";
        private string strMaskEnt = "";
        private string strRuleEnt = "";
        /// <summary>
        /// Version values are kept as strings starting at "0", so any arithmetic on them needs
        /// parsing first; strMajorVers and strVers start the same way.
        /// </summary>
        private string strVer = "0";
        private string strMajorVers = "0";
        private string strTemplEx = "";
        private string strExMask = "";
        private string strEdAud = "Yes";
        private string strExTempl = "";
        private string strExReq = "";
        private string strNam = "";
        private string strEntMask = "";
        private string strEntReq = "";
        private string strEntTempl = "";
        private string strVers = "0";
        private string strPred = "";
        private string selectedProj = "";
        private string stkPath = "";
        private string atendPath = "";
        /// <summary>
        /// No initializer, so WordProc stays null until code assigns a list; using it before then
        /// throws NullReferenceException.
        /// </summary>
        private ArrayList WordProc;

        /// <summary>
        /// Two sets of event source and log names are held side by side: this _old set and the set
        /// that follows, which differ only in their text.
        /// </summary>
        private string evSrc0_old = "xappLocalPMODemoMit0";
        private string evSrc_old = "LocalPMOMDemo";
        private string eventLogName_old = "PMOLog";

        private string evSrc0 = "xappLocalPMDemoMit";
        private string evSrc = "LocalPMDemo";
        private string eventLogName = "PMLog";
        private int demoAvert = 1;
        private int demoTime = 30;
        
        public static string actProj;

        private string colScheme = "Classic";

        private bool bLocalFold = false;
        private bool bLocalChanged = false;

        private int ngrpMax = 10;
        /// <summary>
        /// Both currInd and selIndex start at -1, a value no zero-based list or array index can
        /// take.
        /// </summary>
        private int currInd = -1;
        public static string pstday;
        public static string pstmon;
        public static string pstyear;
        public static string pstTime;
        private string selName = "";
        private int selIndex = -1;
        public static string pstvers;
        public static string pstcompCode;
        public static string pstprojCode;
        private string curDrive;
        private string curDir;
        public static string selectedFolder;
        private string projectPath;
        private string strListProj;
        private int nMetMax = 0;
        private System.Drawing.Icon bookIcon;
        private System.Drawing.Icon downlIcon;
        private System.Drawing.Icon upldIcon;
        private int nArtSaves = 0;
        /// <summary>
        /// docArt and docArtRoot start null, so any access to them must come after a document has
        /// been loaded or created and assigned.
        /// </summary>
        private XmlDocument docArt;
        private XmlNode docArtRoot;
        private int nArtifact;
        private int nStep = 0;
        private int nTasks = 5;
        private int currOption = 0;
        private string strLastMask = "";
        private string strLastRule = "";
        private string strLastAudit = "";
        private string strLastTempl = "";
        private string selLevel;
        private string oldMask = "";
        private string oldTempl = "";
        private string oldPathXML = "";
        private string oldArtFile = "";
        private string projCode = "";
        private string compCode = "";
        private string projManagerName = "";
        private string projDept = "";
        private string projOwner = "";
        private string projType = "";
        private string projCountry = "";
        private string projCompany = "";
        private string artifDate = "";
        /// <summary>
        /// Starts at 30, the same value as demoTime.
        /// </summary>
        private int dayRemain = 30;
        private string editArtifPath = "";

        private int nReplVers = 0;
        private string outxml_svc = "";
        /// <summary>
        /// defOutxml and defArtXML hold bare file names that begin with an underscore; artifXMLFile
        /// is the same name as defArtXML without that underscore.
        /// </summary>
        private string defOutxml = "_xmlMethod.xml";
        private string artifXMLFile = "artifXML.xml";
        private string defArtXML = "_artifXML.xml";
        private string currAction = "";
        private bool bCreating = false;
        private System.Windows.Forms.TreeNode selArtif;
        private NETXP.Controls.Bars.ListBarItem selListBarItem;
        private NETXP.Controls.Bars.ListBarGroup selListBarGroup;
        private bool bAud = false;
        private System.Windows.Forms.TreeNode selArtNode;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Data.DataSet dsn;
        private System.Data.DataSet dsSTK;
        private int barHeight;
        private string procMessFile = "";
        private NETXP.Controls.Bars.CommandBarControlItem xpBut;
        private int nartGrp;
        private int nartGrpMin;
        private System.Windows.Forms.ListViewItem selListItem;
        private string destLocal = "";
        private DateTime localCreat;
        private bool bEditing = false;
        private int nEditFlag;
        /// <summary>
        /// callb_oldArt, artpaths and artnames have no initializers, so they stay null until some
        /// code assigns a list, and every instance shares whatever list is assigned.
        /// </summary>
        public static ArrayList callb_oldArt;
        /// <summary>
        /// Fixed at 30 slots: valid indexes run from 0 to 29, so callb_arts_Index, which starts at
        /// 0, must stay below 30 or writes through it throw IndexOutOfRangeException.
        /// </summary>
        public static string[] callb_arts = new string[30];
        public static int callb_wdList_Count;
        public static int callb_arts_Count;
        public static int callb_wdList_Index = 0;
        public static int callb_arts_Index = 0;
        public static string callb_artdoc;
        public static string callb_artpat;
        public static string callb_sard;
        public static string callb_extn;
        public static bool callb_bart;
        public static bool callb_b1;
        public static bool callb_b2;
        public static string[] callb_fr;
        public static string callb_locProjs;
        public static ArrayList artpaths;
        public static ArrayList artnames;
        private string oldLocMask = "";

        /// <summary>
        /// The field initializers above have already run when this body starts, so the controls
        /// created by InitializeComponent meet the default values rather than nulls for the
        /// initialized strings.
        /// </summary>
        public Form1() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
    }
}
