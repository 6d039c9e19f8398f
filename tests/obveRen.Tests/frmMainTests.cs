using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using obveRen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace obveRen.Tests
{
	// Drives frmMain through its own controls against the service stand-in, started on a free port over
	// a bots folder of two bots; every MessageBox is read and closed by a timer.
	public class frmMainTests : IDisposable
	{
		private String botsFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private int port = FreePort();
		private Process service;
		private frmMain frm;
		private List<String> messages = new List<String>();
		private System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();

		public frmMainTests()
		{
			AddBot("botA");
			AddBot("botB");
			ProcessStartInfo start = new ProcessStartInfo("mono", "BotService.exe \"" + botsFolder + "\" " + port);
			start.UseShellExecute = false;
			start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
			service = Process.Start(start);
			for(int tries = 0; ; tries++)
			{
				try
				{
					new TcpClient("localhost", port).Close();
					break;
				}
				catch(SocketException)
				{
					if(tries == 100)
						throw;
					Thread.Sleep(100);
				}
			}
			frm = new frmMain();
			frm.Show();
			closer.Interval = 50;
			closer.Tick += new EventHandler(closer_Tick);
			closer.Start();
		}

		public void Dispose()
		{
			closer.Stop();
			foreach(Form form in Application.OpenForms.Cast<Form>().ToArray())
				form.Dispose();
			service.Kill();
			service.WaitForExit();
			Directory.Delete(botsFolder, true);
		}

		private static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int free = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return free;
		}

		private void AddBot(String name)
		{
			Directory.CreateDirectory(Path.Combine(botsFolder, name));
			File.WriteAllText(Path.Combine(botsFolder, name, name + ".cs"), "");
		}

		private void closer_Tick(object sender, EventArgs e)
		{
			foreach(Form form in Application.OpenForms.Cast<Form>().ToArray())
				if(form.GetType().Name == "MessageBoxForm")
				{
					messages.Add((String)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
					form.Close();
				}
		}

		private static T Get<T>(Object owner, String name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		private void Click(String button)
		{
			Get<Button>(frm, button).PerformClick();
		}

		private void ToolBarClick(String text)
		{
			ToolBar toolBar = Get<ToolBar>(frm, "toolBar1");
			ToolBarButton button = toolBar.Buttons.Cast<ToolBarButton>().First(b => b.Text == text);
			typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(toolBar, new Object[] { new ToolBarButtonClickEventArgs(button) });
		}

		private frmConnection Connect(int toPort)
		{
			Get<MenuItem>(frm, "mnitmConnect").PerformClick();
			frmConnection dialog = Application.OpenForms.OfType<frmConnection>().Last();
			Get<TextBox>(dialog, "txtPort").Text = toPort.ToString();
			Get<Button>(dialog, "btnConnect").PerformClick();
			return dialog;
		}

		private void Raw(String command)
		{
			Get<TextBox>(frm, "txtRaw").Text = command;
			Click("btnRaw");
		}

		private TreeNode Select(String text)
		{
			TreeView trwBots = Get<TreeView>(frm, "trwBots");
			TreeNode root = trwBots.Nodes[0];
			TreeNode node = root.Text == text ? root : root.Nodes.Cast<TreeNode>().SelectMany(n => new TreeNode[] { n }.Concat(n.Nodes.Cast<TreeNode>())).FirstOrDefault(n => n.Text == text);
			if(node != null)
				trwBots.SelectedNode = node;
			return node;
		}

		private String Label(String name)
		{
			return Get<Label>(frm, name).Text;
		}

		[Fact]
		public void StartShowsTheFileMenuAndTheToolbarImages()
		{
			Assert.Equal(new String[] { "C&onnect", "&Disconnect", "-", "&New bot", "-", "&Exit" }, frm.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().Select(m => m.Text));
			ToolBar toolBar = Get<ToolBar>(frm, "toolBar1");
			Assert.Equal(3, toolBar.ImageList.Images.Count);
		}

		[Fact]
		public void ConnectListsTheBotsWithTheirFiles()
		{
			Connect(port);
			Assert.Equal("dorlaRia IRC Bot Manager  -  connected to localhost:" + port, frm.stbMain.Text);
			Assert.Equal("botA.cs", Select("botA").Nodes.Cast<TreeNode>().Single().Text);
			Assert.Equal("botB.cs", Select("botB").Nodes.Cast<TreeNode>().Single().Text);
			Assert.Empty(messages);
			ToolBarClick("Connect");
			Assert.Single(Application.OpenForms.OfType<frmConnection>());
		}

		[Fact]
		public void RefreshBotListShowsANewBot()
		{
			Connect(port);
			AddBot("botC");
			Select("dorlaRia IRC Bots");
			Click("btnRefreshBots");
			Assert.Equal("botC.cs", Select("botC").Nodes.Cast<TreeNode>().Single().Text);
		}

		[Fact]
		public void SelectingANodeShowsItsTab()
		{
			Connect(port);
			TabControl tabMain = Get<TabControl>(frm, "tabMain");
			Select("botA");
			Assert.Same(Get<TabPage>(frm, "tbpBotProp"), tabMain.TabPages.Cast<TabPage>().Single());
			Assert.Equal("The bot is NOT LOADED", Label("lblLoad"));
			Assert.Equal("The bot is NOT CONNECTED", Label("lblConn"));
			Select("botA.cs");
			Assert.Same(Get<TabPage>(frm, "tbpFileProp"), tabMain.TabPages.Cast<TabPage>().Single());
			Select("dorlaRia IRC Bots");
			Assert.Same(Get<TabPage>(frm, "tbpServProp"), tabMain.TabPages.Cast<TabPage>().Single());
		}

		[Fact]
		public void LoadUnloadAndRefreshShowTheLoadState()
		{
			Connect(port);
			Select("botA");
			Click("btnLoad");
			Assert.Equal("The bot is LOADED", Label("lblLoad"));
			Click("btnUnLoad");
			Assert.Equal("The bot is NOT LOADED", Label("lblLoad"));
			Raw("LOAD:botA");
			Click("btnLoadRefresh");
			Assert.Equal("The bot is LOADED", Label("lblLoad"));
		}

		[Fact]
		public void ConnectDisconnectAndRefreshShowTheConnectionState()
		{
			Connect(port);
			Select("botA");
			Click("btnLoad");
			Click("btnConnect");
			Assert.Equal("The bot is CONNECTED", Label("lblConn"));
			Click("btnDisconnect");
			Assert.Equal("The bot is NOT CONNECTED", Label("lblConn"));
			Raw("CONNECT:botA");
			Click("btnConnRefresh");
			Assert.Equal("The bot is CONNECTED", Label("lblConn"));
			Click("btnUnLoad");
			Assert.Equal("The bot is NOT CONNECTED", Label("lblConn"));
		}

		[Fact]
		public void RawCommandShowsTheServiceReply()
		{
			Connect(port);
			Raw("LOAD:botB");
			Raw("CLOSE");
			Select("botA");
			Assert.Equal(new String[] { "RESPONSE: OK", "RAW COMMAND ERROR: The service closed the connection", "NON CONNECTED" }, messages);
		}

		[Fact]
		public void DisconnectFromTheServiceAndConnectAgain()
		{
			Connect(port);
			Get<MenuItem>(frm, "mnitmDisconnect").PerformClick();
			Assert.Equal("dorlaRia IRC Bot Manager  -  not connected", frm.stbMain.Text);
			Select("botA");
			Connect(port);
			Assert.StartsWith("dorlaRia IRC Bot Manager  -  connected to", frm.stbMain.Text);
			ToolBarClick("Disconnect");
			Assert.Equal("dorlaRia IRC Bot Manager  -  not connected", frm.stbMain.Text);
			Select("botA");
			Connect(port);
			Assert.NotNull(Select("botB"));
			Assert.Equal(new String[] { "NON CONNECTED", "NON CONNECTED" }, messages);
		}

		[Fact]
		public void ErrorsAreShownAndTheLabelsKeepTheTrueState()
		{
			Raw("ISLOADED:botA");
			Assert.Equal(new String[] { "NOT CONNECTED!!" }, messages);
			frmConnection dialog = Connect(FreePort());
			Assert.StartsWith("ERROR Connecting: ", messages.Last());
			Assert.True(dialog.Visible);
			dialog.Close();
			Connect(port);
			Get<TreeView>(frm, "trwBots").Nodes[0].Nodes.Add("ghost");
			Select("ghost");
			Click("btnLoad");
			Assert.Equal("ERROR: No such bot: ghost", messages.Last());
			Assert.Equal("The bot is NOT LOADED", Label("lblLoad"));
			Select("botA");
			Click("btnConnect");
			Assert.Equal("ERROR: The bot botA is not loaded", messages.Last());
			Assert.Equal("The bot is NOT CONNECTED", Label("lblConn"));
			Assert.Equal(4, messages.Count);
		}
	}
}
