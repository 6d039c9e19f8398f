using System;
using System.Windows.Forms;
using System.Net.Sockets;

namespace obveRen
{
	public class frmConnection : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblHost;
		private System.Windows.Forms.TextBox txtHost;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.TextBox txtPort;
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.Button btnCancel;

		private frmMain fMain = null;

		public frmConnection(frmMain fMain)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.fMain = fMain;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblHost = new System.Windows.Forms.Label();
			this.txtHost = new System.Windows.Forms.TextBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.btnConnect = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblHost
			// 
			this.lblHost.Location = new System.Drawing.Point(8, 12);
			this.lblHost.Name = "lblHost";
			this.lblHost.Size = new System.Drawing.Size(48, 16);
			this.lblHost.TabIndex = 0;
			this.lblHost.Text = "Host:";
			// 
			// txtHost
			// 
			this.txtHost.Location = new System.Drawing.Point(56, 8);
			this.txtHost.Name = "txtHost";
			this.txtHost.Size = new System.Drawing.Size(216, 20);
			this.txtHost.TabIndex = 1;
			this.txtHost.Text = "localhost";
			// 
			// lblPort
			// 
			this.lblPort.Location = new System.Drawing.Point(8, 44);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(48, 16);
			this.lblPort.TabIndex = 2;
			this.lblPort.Text = "Port:";
			// 
			// txtPort
			// 
			this.txtPort.Location = new System.Drawing.Point(56, 40);
			this.txtPort.Name = "txtPort";
			this.txtPort.Size = new System.Drawing.Size(64, 20);
			this.txtPort.TabIndex = 3;
			this.txtPort.Text = "6670";
			// 
			// btnConnect
			// 
			this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConnect.Location = new System.Drawing.Point(56, 72);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(104, 28);
			this.btnConnect.TabIndex = 4;
			this.btnConnect.Text = "Connect";
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(168, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(104, 28);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmConnection
			// 
			this.AcceptButton = this.btnConnect;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(282, 109);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnCancel,
																		  this.btnConnect,
																		  this.txtPort,
																		  this.lblPort,
																		  this.txtHost,
																		  this.lblHost});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmConnection";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Connect to the dorlaRia IRC Bot Service";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			try
			{
				fMain.tcpMService = new TcpClient(txtHost.Text, Int32.Parse(txtPort.Text));
				fMain.tcpMStream = fMain.tcpMService.GetStream();
				fMain.stbMain.Text = "dorlaRia IRC Bot Manager  -  connected to " + txtHost.Text + ":" + txtPort.Text;
				fMain.refreshTrwBots();
				this.Close();
			}
			catch(Exception error)
			{
				MessageBox.Show(this, "ERROR Connecting: " + error.Message);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
