using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using System.Text;
using SharpDevelop.Gui.Components;

namespace obveRen
{
	public class frmMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList imgList;
		private System.Windows.Forms.MainMenu mainMenu;
		private SharpDevelop.Gui.Components.RichMenuItem menuItem1;
		public System.Windows.Forms.StatusBar stbMain;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.Panel panMain;
		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tbpServProp;
		private System.Windows.Forms.TabPage tbpBotProp;
		private System.Windows.Forms.TabPage tbpFileProp;
		private System.Windows.Forms.Splitter splitMain;
		private System.Windows.Forms.TreeView trwBots;
		private System.Windows.Forms.Button btnRefreshBots;
		private System.Windows.Forms.Label lblRefreshBots;
		private System.Windows.Forms.CheckBox chkEnabled;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panRawCMD;
		private System.Windows.Forms.Label lblRaw;
		private System.Windows.Forms.TextBox txtRaw;
		private System.Windows.Forms.Button btnRaw;
		private System.Windows.Forms.GroupBox grpConnection;
		private System.Windows.Forms.Label lblConn;
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.Button btnDisconnect;
		private System.Windows.Forms.Button btnConnRefresh;
		private System.Windows.Forms.GroupBox grpLoad;
		private System.Windows.Forms.Button btnLoadRefresh;
		private System.Windows.Forms.Button btnUnLoad;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Label lblLoad;
		private SharpDevelop.Gui.Components.RichMenuItem mnitmConnect;
		private SharpDevelop.Gui.Components.RichMenuItem mnitmDisconnect;
		private SharpDevelop.Gui.Components.RichMenuItem mnitmSEP1;
		private SharpDevelop.Gui.Components.RichMenuItem mnitmNewBot;
		private SharpDevelop.Gui.Components.RichMenuItem mnitmSEP2;
		private SharpDevelop.Gui.Components.RichMenuItem mnitmExit;

		public TcpClient tcpMService = null;
		public NetworkStream tcpMStream = null;

		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			tcpMService = new TcpClient();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.imgList = new System.Windows.Forms.ImageList(this.components);
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new SharpDevelop.Gui.Components.RichMenuItem();
			this.mnitmConnect = new SharpDevelop.Gui.Components.RichMenuItem();
			this.mnitmDisconnect = new SharpDevelop.Gui.Components.RichMenuItem();
			this.mnitmSEP1 = new SharpDevelop.Gui.Components.RichMenuItem();
			this.mnitmNewBot = new SharpDevelop.Gui.Components.RichMenuItem();
			this.mnitmSEP2 = new SharpDevelop.Gui.Components.RichMenuItem();
			this.mnitmExit = new SharpDevelop.Gui.Components.RichMenuItem();
			this.stbMain = new System.Windows.Forms.StatusBar();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.panMain = new System.Windows.Forms.Panel();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tbpServProp = new System.Windows.Forms.TabPage();
			this.lblRefreshBots = new System.Windows.Forms.Label();
			this.btnRefreshBots = new System.Windows.Forms.Button();
			this.tbpBotProp = new System.Windows.Forms.TabPage();
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.tbpFileProp = new System.Windows.Forms.TabPage();
			this.splitMain = new System.Windows.Forms.Splitter();
			this.trwBots = new System.Windows.Forms.TreeView();
			this.panRawCMD = new System.Windows.Forms.Panel();
			this.btnRaw = new System.Windows.Forms.Button();
			this.txtRaw = new System.Windows.Forms.TextBox();
			this.lblRaw = new System.Windows.Forms.Label();
			this.grpConnection = new System.Windows.Forms.GroupBox();
			this.lblConn = new System.Windows.Forms.Label();
			this.btnConnect = new System.Windows.Forms.Button();
			this.btnDisconnect = new System.Windows.Forms.Button();
			this.btnConnRefresh = new System.Windows.Forms.Button();
			this.grpLoad = new System.Windows.Forms.GroupBox();
			this.btnLoadRefresh = new System.Windows.Forms.Button();
			this.btnUnLoad = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.lblLoad = new System.Windows.Forms.Label();
			this.panMain.SuspendLayout();
			this.tabMain.SuspendLayout();
			this.tbpServProp.SuspendLayout();
			this.tbpBotProp.SuspendLayout();
			this.panRawCMD.SuspendLayout();
			this.grpConnection.SuspendLayout();
			this.grpLoad.SuspendLayout();
			this.SuspendLayout();
			// 
			// imgList
			// 
			this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imgList.ImageSize = new System.Drawing.Size(32, 32);
			this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
			this.imgList.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																											 this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Description = null;
			this.menuItem1.Icon = null;
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnitmConnect,
																					  this.mnitmDisconnect,
																					  this.mnitmSEP1,
																					  this.mnitmNewBot,
																					  this.mnitmSEP2,
																					  this.mnitmExit});
			this.menuItem1.MenuStyle = SharpDevelop.Gui.Components.IconMenuStyle.VSNet;
			this.menuItem1.OwnerDraw = true;
			this.menuItem1.ShortcutText = "";
			this.menuItem1.Tag = null;
			this.menuItem1.Text = "&File";
			// 
			// mnitmConnect
			// 
			this.mnitmConnect.Description = null;
			this.mnitmConnect.Icon = null;
			this.mnitmConnect.Index = 0;
			this.mnitmConnect.MenuStyle = SharpDevelop.Gui.Components.IconMenuStyle.VSNet;
			this.mnitmConnect.OwnerDraw = true;
			this.mnitmConnect.ShortcutText = "";
			this.mnitmConnect.Tag = null;
			this.mnitmConnect.Text = "C&onnect";
			this.mnitmConnect.Click += new System.EventHandler(this.mnitmConnect_Click);
			// 
			// mnitmDisconnect
			// 
			this.mnitmDisconnect.Description = null;
			this.mnitmDisconnect.Icon = null;
			this.mnitmDisconnect.Index = 1;
			this.mnitmDisconnect.MenuStyle = SharpDevelop.Gui.Components.IconMenuStyle.VSNet;
			this.mnitmDisconnect.OwnerDraw = true;
			this.mnitmDisconnect.ShortcutText = "";
			this.mnitmDisconnect.Tag = null;
			this.mnitmDisconnect.Text = "&Disconnect";
			this.mnitmDisconnect.Click += new System.EventHandler(this.mnitmDisconnect_Click);
			// 
			// mnitmSEP1
			// 
			this.mnitmSEP1.Description = null;
			this.mnitmSEP1.Icon = null;
			this.mnitmSEP1.Index = 2;
			this.mnitmSEP1.MenuStyle = SharpDevelop.Gui.Components.IconMenuStyle.VSNet;
			this.mnitmSEP1.OwnerDraw = true;
			this.mnitmSEP1.ShortcutText = "";
			this.mnitmSEP1.Tag = null;
			this.mnitmSEP1.Text = "-";
			// 
			// mnitmNewBot
			// 
			this.mnitmNewBot.Description = null;
			this.mnitmNewBot.Icon = null;
			this.mnitmNewBot.Index = 3;
			this.mnitmNewBot.MenuStyle = SharpDevelop.Gui.Components.IconMenuStyle.VSNet;
			this.mnitmNewBot.OwnerDraw = true;
			this.mnitmNewBot.ShortcutText = "";
			this.mnitmNewBot.Tag = null;
			this.mnitmNewBot.Text = "&New bot";
			// 
			// mnitmSEP2
			// 
			this.mnitmSEP2.Description = null;
			this.mnitmSEP2.Icon = null;
			this.mnitmSEP2.Index = 4;
			this.mnitmSEP2.MenuStyle = SharpDevelop.Gui.Components.IconMenuStyle.VSNet;
			this.mnitmSEP2.OwnerDraw = true;
			this.mnitmSEP2.ShortcutText = "";
			this.mnitmSEP2.Tag = null;
			this.mnitmSEP2.Text = "-";
			// 
			// mnitmExit
			// 
			this.mnitmExit.Description = null;
			this.mnitmExit.Icon = null;
			this.mnitmExit.Index = 5;
			this.mnitmExit.MenuStyle = SharpDevelop.Gui.Components.IconMenuStyle.VSNet;
			this.mnitmExit.OwnerDraw = true;
			this.mnitmExit.ShortcutText = "";
			this.mnitmExit.Tag = null;
			this.mnitmExit.Text = "&Exit";
			this.mnitmExit.Click += new System.EventHandler(this.mnitmExit_Click);
			// 
			// stbMain
			// 
			this.stbMain.Location = new System.Drawing.Point(0, 419);
			this.stbMain.Name = "stbMain";
			this.stbMain.Size = new System.Drawing.Size(712, 22);
			this.stbMain.TabIndex = 8;
			this.stbMain.Text = "dorlaRia IRC Bot Manager  -  not connected";
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButton1,
																						this.toolBarButton2,
																						this.toolBarButton4,
																						this.toolBarButton3});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imgList;
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(712, 55);
			this.toolBar1.TabIndex = 1;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.ImageIndex = 0;
			this.toolBarButton1.Text = "Connect";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.ImageIndex = 1;
			this.toolBarButton2.Text = "Disconnect";
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.ImageIndex = 2;
			this.toolBarButton3.Text = "New bot";
			// 
			// panMain
			// 
			this.panMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.tabMain,
																				  this.splitMain,
																				  this.trwBots});
			this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panMain.Location = new System.Drawing.Point(0, 55);
			this.panMain.Name = "panMain";
			this.panMain.Size = new System.Drawing.Size(712, 332);
			this.panMain.TabIndex = 10;
			// 
			// tabMain
			// 
			this.tabMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.tbpServProp,
																				  this.tbpBotProp,
																				  this.tbpFileProp});
			this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabMain.ItemSize = new System.Drawing.Size(98, 18);
			this.tabMain.Location = new System.Drawing.Point(224, 0);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(488, 332);
			this.tabMain.TabIndex = 12;
			// 
			// tbpServProp
			// 
			this.tbpServProp.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.lblRefreshBots,
																					  this.btnRefreshBots});
			this.tbpServProp.Location = new System.Drawing.Point(4, 22);
			this.tbpServProp.Name = "tbpServProp";
			this.tbpServProp.Size = new System.Drawing.Size(480, 306);
			this.tbpServProp.TabIndex = 0;
			this.tbpServProp.Text = "Service Properties";
			// 
			// lblRefreshBots
			// 
			this.lblRefreshBots.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblRefreshBots.Location = new System.Drawing.Point(160, 8);
			this.lblRefreshBots.Name = "lblRefreshBots";
			this.lblRefreshBots.Size = new System.Drawing.Size(296, 32);
			this.lblRefreshBots.TabIndex = 2;
			this.lblRefreshBots.Text = "Check if a new bot is installed and, if so, compile and start it.";
			// 
			// btnRefreshBots
			// 
			this.btnRefreshBots.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRefreshBots.Location = new System.Drawing.Point(8, 8);
			this.btnRefreshBots.Name = "btnRefreshBots";
			this.btnRefreshBots.Size = new System.Drawing.Size(136, 32);
			this.btnRefreshBots.TabIndex = 1;
			this.btnRefreshBots.Text = "Refresh Bot List";
			this.btnRefreshBots.Click += new System.EventHandler(this.btnRefreshBots_Click);
			// 
			// tbpBotProp
			// 
			this.tbpBotProp.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.grpLoad,
																					 this.grpConnection,
																					 this.chkEnabled});
			this.tbpBotProp.Location = new System.Drawing.Point(4, 22);
			this.tbpBotProp.Name = "tbpBotProp";
			this.tbpBotProp.Size = new System.Drawing.Size(480, 306);
			this.tbpBotProp.TabIndex = 1;
			this.tbpBotProp.Text = "Bot Properties";
			this.tbpBotProp.Visible = false;
			// 
			// chkEnabled
			// 
			this.chkEnabled.Enabled = false;
			this.chkEnabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnabled.Location = new System.Drawing.Point(16, 16);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.Size = new System.Drawing.Size(448, 16);
			this.chkEnabled.TabIndex = 0;
			this.chkEnabled.Text = "Enabled";
			// 
			// tbpFileProp
			// 
			this.tbpFileProp.Location = new System.Drawing.Point(4, 22);
			this.tbpFileProp.Name = "tbpFileProp";
			this.tbpFileProp.Size = new System.Drawing.Size(480, 306);
			this.tbpFileProp.TabIndex = 2;
			this.tbpFileProp.Text = "CS Script file";
			this.tbpFileProp.Visible = false;
			// 
			// splitMain
			// 
			this.splitMain.Location = new System.Drawing.Point(216, 0);
			this.splitMain.Name = "splitMain";
			this.splitMain.Size = new System.Drawing.Size(8, 332);
			this.splitMain.TabIndex = 11;
			this.splitMain.TabStop = false;
			// 
			// trwBots
			// 
			this.trwBots.Dock = System.Windows.Forms.DockStyle.Left;
			this.trwBots.HotTracking = true;
			this.trwBots.ImageIndex = -1;
			this.trwBots.Name = "trwBots";
			this.trwBots.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																				new System.Windows.Forms.TreeNode("dorlaRia IRC Bots")});
			this.trwBots.SelectedImageIndex = -1;
			this.trwBots.Size = new System.Drawing.Size(216, 332);
			this.trwBots.TabIndex = 8;
			this.trwBots.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trwBots_AfterSelect);
			// 
			// panRawCMD
			// 
			this.panRawCMD.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnRaw,
																					this.txtRaw,
																					this.lblRaw});
			this.panRawCMD.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panRawCMD.Location = new System.Drawing.Point(0, 387);
			this.panRawCMD.Name = "panRawCMD";
			this.panRawCMD.Size = new System.Drawing.Size(712, 32);
			this.panRawCMD.TabIndex = 11;
			// 
			// btnRaw
			// 
			this.btnRaw.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnRaw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRaw.Location = new System.Drawing.Point(656, 8);
			this.btnRaw.Name = "btnRaw";
			this.btnRaw.Size = new System.Drawing.Size(48, 19);
			this.btnRaw.TabIndex = 2;
			this.btnRaw.Text = "SEND";
			this.btnRaw.Click += new System.EventHandler(this.btnRaw_Click);
			// 
			// txtRaw
			// 
			this.txtRaw.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtRaw.Location = new System.Drawing.Point(104, 8);
			this.txtRaw.Name = "txtRaw";
			this.txtRaw.Size = new System.Drawing.Size(536, 20);
			this.txtRaw.TabIndex = 1;
			this.txtRaw.Text = "CMD:OPTION1:OPTION2:OP...";
			this.txtRaw.Enter += new System.EventHandler(this.txtRaw_Enter);
			// 
			// lblRaw
			// 
			this.lblRaw.Location = new System.Drawing.Point(8, 12);
			this.lblRaw.Name = "lblRaw";
			this.lblRaw.Size = new System.Drawing.Size(96, 16);
			this.lblRaw.TabIndex = 0;
			this.lblRaw.Text = "RAW Command:";
			// 
			// grpConnection
			// 
			this.grpConnection.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.btnConnRefresh,
																						this.btnDisconnect,
																						this.btnConnect,
																						this.lblConn});
			this.grpConnection.Location = new System.Drawing.Point(16, 152);
			this.grpConnection.Name = "grpConnection";
			this.grpConnection.Size = new System.Drawing.Size(450, 98);
			this.grpConnection.TabIndex = 1;
			this.grpConnection.TabStop = false;
			this.grpConnection.Text = "Connection";
			// 
			// lblConn
			// 
			this.lblConn.Location = new System.Drawing.Point(16, 24);
			this.lblConn.Name = "lblConn";
			this.lblConn.Size = new System.Drawing.Size(280, 16);
			this.lblConn.TabIndex = 0;
			this.lblConn.Text = "The bot is NOT CONNECTED";
			// 
			// btnConnect
			// 
			this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConnect.Location = new System.Drawing.Point(16, 48);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(129, 33);
			this.btnConnect.TabIndex = 2;
			this.btnConnect.Text = "Connect";
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// btnDisconnect
			// 
			this.btnDisconnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDisconnect.Location = new System.Drawing.Point(160, 48);
			this.btnDisconnect.Name = "btnDisconnect";
			this.btnDisconnect.Size = new System.Drawing.Size(129, 33);
			this.btnDisconnect.TabIndex = 3;
			this.btnDisconnect.Text = "Disconnect";
			this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
			// 
			// btnConnRefresh
			// 
			this.btnConnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConnRefresh.Location = new System.Drawing.Point(304, 48);
			this.btnConnRefresh.Name = "btnConnRefresh";
			this.btnConnRefresh.Size = new System.Drawing.Size(129, 33);
			this.btnConnRefresh.TabIndex = 4;
			this.btnConnRefresh.Text = "Refresh status";
			this.btnConnRefresh.Click += new System.EventHandler(this.btnConnRefresh_Click);
			// 
			// grpLoad
			// 
			this.grpLoad.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.btnLoadRefresh,
																				  this.btnUnLoad,
																				  this.btnLoad,
																				  this.lblLoad});
			this.grpLoad.Location = new System.Drawing.Point(16, 40);
			this.grpLoad.Name = "grpLoad";
			this.grpLoad.Size = new System.Drawing.Size(450, 98);
			this.grpLoad.TabIndex = 2;
			this.grpLoad.TabStop = false;
			this.grpLoad.Text = "Load status";
			// 
			// btnLoadRefresh
			// 
			this.btnLoadRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLoadRefresh.Location = new System.Drawing.Point(304, 48);
			this.btnLoadRefresh.Name = "btnLoadRefresh";
			this.btnLoadRefresh.Size = new System.Drawing.Size(129, 33);
			this.btnLoadRefresh.TabIndex = 4;
			this.btnLoadRefresh.Text = "Refresh status";
			this.btnLoadRefresh.Click += new System.EventHandler(this.btnLoadRefresh_Click);
			// 
			// btnUnLoad
			// 
			this.btnUnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUnLoad.Location = new System.Drawing.Point(160, 48);
			this.btnUnLoad.Name = "btnUnLoad";
			this.btnUnLoad.Size = new System.Drawing.Size(129, 33);
			this.btnUnLoad.TabIndex = 3;
			this.btnUnLoad.Text = "Unload";
			this.btnUnLoad.Click += new System.EventHandler(this.btnUnLoad_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLoad.Location = new System.Drawing.Point(16, 48);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(129, 33);
			this.btnLoad.TabIndex = 2;
			this.btnLoad.Text = "Load";
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// lblLoad
			// 
			this.lblLoad.Location = new System.Drawing.Point(16, 24);
			this.lblLoad.Name = "lblLoad";
			this.lblLoad.Size = new System.Drawing.Size(280, 16);
			this.lblLoad.TabIndex = 0;
			this.lblLoad.Text = "The bot is NOT LOADED";
			// 
			// frmMain
			// 
			this.AcceptButton = this.btnRaw;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(712, 441);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panMain,
																		  this.panRawCMD,
																		  this.stbMain,
																		  this.toolBar1});
			this.Menu = this.mainMenu;
			this.Name = "frmMain";
			this.Text = "dorlaRia IRC Bot Service - Remote manager";
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.panMain.ResumeLayout(false);
			this.tabMain.ResumeLayout(false);
			this.tbpServProp.ResumeLayout(false);
			this.tbpBotProp.ResumeLayout(false);
			this.panRawCMD.ResumeLayout(false);
			this.grpConnection.ResumeLayout(false);
			this.grpLoad.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new frmMain());
		}

		private void frmMain_Load(object sender, System.EventArgs e)
		{

		}

		private void trwBots_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(e.Node.Text == "dorlaRia IRC Bots")
			{
				tabMain.TabPages.Clear();
				tabMain.TabPages.Add(tbpServProp);
				tbpServProp.Focus();
			}
			else if(e.Node.Text.IndexOf(".cs") > 0)
			{
				tabMain.TabPages.Clear();
				tabMain.TabPages.Add(tbpFileProp);
				tbpFileProp.Focus();
			}
			else
			{
				tabMain.TabPages.Clear();
				tabMain.TabPages.Add(tbpBotProp);
				tbpBotProp.Focus();
				refreshBotLoadStatus(e.Node.Text);
				refreshBotConnStatus(e.Node.Text);
			}
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button.Text.Equals("Connect"))
			{
				frmConnection fConn = new frmConnection(this);
				fConn.Show();
			}
			else if(e.Button.Text.Equals("Disconnect"))
			{
				try
				{
					Byte[] cmdBytes = Encoding.ASCII.GetBytes("CLOSE");
					tcpMStream.Write(cmdBytes, 0, cmdBytes.Length);
					tcpMService.Close();
					tcpMStream = null;
					stbMain.Text = "dorlaRia IRC Bot Manager  -  not connected";
				}
				catch(Exception error)
				{
					MessageBox.Show(this, "ERROR Disonnecting: " + error.Message);
				}
			}
			else if(e.Button.Text.Equals("New bot"))
			{
			}
		}

		private void btnRefreshBots_Click(object sender, System.EventArgs e)
		{
			if(tcpMStream != null)
				refreshTrwBots();
		}

		private void txtRaw_Enter(object sender, System.EventArgs e)
		{
			txtRaw.Text = "";
		}

		private void btnRaw_Click(object sender, System.EventArgs e)
		{
			if(tcpMStream != null)
			{
				if(txtRaw.Text.Length > 0)
				{
					try
					{
						Byte[] cmdBytes = Encoding.ASCII.GetBytes(txtRaw.Text + "\r\n");
						tcpMStream.Write(cmdBytes, 0, cmdBytes.Length);
						String instr = sockReadLine();
						String response = "";
						while(instr.ToUpper() != "YES" && instr.ToUpper() != "NO" && instr.ToUpper() != "NOACT" && instr.ToUpper() != "ERR" && instr.ToUpper() != "OK" && instr.ToUpper() != "EOF")
						{
							if(instr.Length > 0)
								response += "\n" + instr;
							instr = sockReadLine();
						}
						response += instr;
						MessageBox.Show(this, "RESPONSE: " + response);
					}
					catch(Exception error)
					{
						MessageBox.Show(this, "RAW COMMAND ERROR: " + error.Message);
					}
				}
			}
			else
				MessageBox.Show(this, "NOT CONNECTED!!");
		}

		private void btnConnRefresh_Click(object sender, System.EventArgs e)
		{
			refreshBotConnStatus(trwBots.SelectedNode.Text);
		}

		private void btnLoadRefresh_Click(object sender, System.EventArgs e)
		{
			refreshBotLoadStatus(trwBots.SelectedNode.Text);
			refreshBotConnStatus(trwBots.SelectedNode.Text);
		}

		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			if(tcpMStream != null)
			{
				Byte[] cmdBytes = Encoding.ASCII.GetBytes("LOAD:" + trwBots.SelectedNode.Text + "\r\n");
				tcpMStream.Write(cmdBytes, 0, cmdBytes.Length);
				String instr = "";
				while(instr.Length <= 1)
				{
					instr = sockReadLine();
					if(instr.Length > 1 && instr.ToUpper() != "OK")
						MessageBox.Show(this, "ERROR: " + instr);
				}
				refreshBotLoadStatus(trwBots.SelectedNode.Text);
				refreshBotConnStatus(trwBots.SelectedNode.Text);
			}
			else
				MessageBox.Show(this, "NON CONNECTED");
		}

		private void btnUnLoad_Click(object sender, System.EventArgs e)
		{
			if(tcpMStream != null)
			{
				Byte[] cmdBytes = Encoding.ASCII.GetBytes("UNLOAD:" + trwBots.SelectedNode.Text + "\r\n");
				tcpMStream.Write(cmdBytes, 0, cmdBytes.Length);
				String instr = "";
				while(instr.Length <= 1)
				{
					instr = sockReadLine();
					if(instr.Length > 1 && instr.ToUpper() != "OK")
						MessageBox.Show(this, "ERROR: " + instr);
				}
				refreshBotLoadStatus(trwBots.SelectedNode.Text);
				refreshBotConnStatus(trwBots.SelectedNode.Text);
			}
			else
				MessageBox.Show(this, "NON CONNECTED");
		}

		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			if(tcpMStream != null)
			{
				Byte[] cmdBytes = Encoding.ASCII.GetBytes("CONNECT:" + trwBots.SelectedNode.Text + "\r\n");
				tcpMStream.Write(cmdBytes, 0, cmdBytes.Length);
				String instr = "";
				while(instr.Length <= 1)
				{
					instr = sockReadLine();
					if(instr.Length > 1 && instr.ToUpper() != "OK")
						MessageBox.Show(this, "ERROR: " + instr);
				}
				refreshBotLoadStatus(trwBots.SelectedNode.Text);
				refreshBotConnStatus(trwBots.SelectedNode.Text);
			}
			else
				MessageBox.Show(this, "NON CONNECTED");
		}

		private void btnDisconnect_Click(object sender, System.EventArgs e)
		{
			if(tcpMStream != null)
			{
				Byte[] cmdBytes = Encoding.ASCII.GetBytes("DISCONNECT:" + trwBots.SelectedNode.Text + "\r\n");
				tcpMStream.Write(cmdBytes, 0, cmdBytes.Length);
				String instr = "";
				while(instr.Length <= 1)
				{
					instr = sockReadLine();
					if(instr.Length > 1 && instr.ToUpper() != "OK")
						MessageBox.Show(this, "ERROR: " + instr);
				}
				refreshBotLoadStatus(trwBots.SelectedNode.Text);
				refreshBotConnStatus(trwBots.SelectedNode.Text);
			}
			else
				MessageBox.Show(this, "NON CONNECTED");
		}

		private void mnitmExit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void mnitmConnect_Click(object sender, System.EventArgs e)
		{
			frmConnection fConn = new frmConnection(this);
			fConn.Show();
		}

		private void mnitmDisconnect_Click(object sender, System.EventArgs e)
		{
			try
			{
				Byte[] cmdBytes = Encoding.ASCII.GetBytes("CLOSE");
				tcpMStream.Write(cmdBytes, 0, cmdBytes.Length);
				tcpMService.Close();
				tcpMStream = null;
				stbMain.Text = "dorlaRia IRC Bot Manager  -  not connected";
			}
			catch(Exception error)
			{
				MessageBox.Show(this, "ERROR Disonnecting: " + error.Message);
			}
		}

		public void refreshTrwBots()
		{
			trwBots.Nodes.Clear();
			TreeNode rootnode = new TreeNode("dorlaRia IRC Bots");
			trwBots.Nodes.Add(rootnode);
			TreeNode subnode = null;
			try
			{
				Byte[] cmdBytes = Encoding.ASCII.GetBytes("GETSUBSTRUCT:\r\n");
				tcpMStream.Write(cmdBytes, 0, cmdBytes.Length);
				String instr = "";
				while(instr.ToUpper() != "EOF")
				{
					instr = sockReadLine();
					if(instr.ToUpper() != "EOF")
					{
						String strpath = Path.GetFileName(instr);
						if(strpath.Length > 0)
						{
							if(strpath.IndexOf(".") >= 0)
								subnode.Nodes.Add(new TreeNode(strpath));
							else
							{
								subnode = new TreeNode(strpath);
								rootnode.Nodes.Add(subnode);
							}
								
						}
					}
				}
			}
			catch(Exception error)
			{
				MessageBox.Show(this, "REFRESH ERROR: " + error.Message);
			}
			trwBots.ExpandAll();
		}

		private void refreshBotConnStatus(String botname)
		{
			if(!chkEnabled.Checked)
				lblConn.Text = "The bot is NOT CONNECTED";
			else if(tcpMStream != null)
			{
				Byte[] cmdBytes = Encoding.ASCII.GetBytes("ISCONNECTED:" + botname + "\r\n");
				tcpMStream.Write(cmdBytes, 0, cmdBytes.Length);
				String instr = "";
				while(instr.Length <= 1)
				{
					instr = sockReadLine();
					if(instr.Length > 1)
						if(instr.ToUpper() == "YES")
							lblConn.Text = "The bot is CONNECTED";
						else if (instr.ToUpper() == "NO")
							lblConn.Text = "The bot is NOT CONNECTED";
						else
							MessageBox.Show(this, "ERROR: " + instr);
				}
			}
			else
				MessageBox.Show(this, "NON CONNECTED");
		}

		private void refreshBotLoadStatus(String botname)
		{
			if(tcpMStream != null)
			{
				Byte[] cmdBytes = Encoding.ASCII.GetBytes("ISLOADED:" + botname + "\r\n");
				tcpMStream.Write(cmdBytes, 0, cmdBytes.Length);
				String instr = "";
				while(instr.Length <= 1)
				{
					instr = sockReadLine();
					if(instr.Length > 1)
						if(instr.ToUpper() == "YES")
						{
							chkEnabled.Checked = true;
							lblLoad.Text = "The bot is LOADED";
						}
						else if (instr.ToUpper() == "NO")
						{
							chkEnabled.Checked = false;
							lblLoad.Text = "The bot is NOT LOADED";
						}
						else
							MessageBox.Show(this, "ERROR: " + instr);
				}
			}
			else
				MessageBox.Show(this, "NON CONNECTED");
		}

		private String sockReadLine()
		{
			Byte[] nextChar = new Byte[1];
			String resp = "";
			if(tcpMStream.Read(nextChar, 0, nextChar.Length) == 0)
			{
				tcpMStream = null;
				throw new IOException("The service closed the connection");
			}
			while((nextChar[0] != '\r') && (nextChar[0] != '\n'))
			{
				if(nextChar[0] == 0)
					return resp;
				resp += Encoding.ASCII.GetString(nextChar);
				if(tcpMStream.Read(nextChar, 0, nextChar.Length) == 0)
				{
					tcpMStream = null;
					throw new IOException("The service closed the connection");
				}
			}
			if(resp.Length > 1)
				return resp;
			return "";
		}
	}
}
