using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;

namespace GallaVio.Library
{
	internal class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.PictureBox picBanner;
		private System.Windows.Forms.PictureBox picLinkBar;
		private System.Windows.Forms.LinkLabel linkHome;
		private System.Windows.Forms.LinkLabel linkDoc;
		private System.Windows.Forms.LinkLabel linkSupport;
		private System.Windows.Forms.Label lblSep1;
		private System.Windows.Forms.Label lblSep2;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.Label lblPath;
		//Other constants
		private const string URL_GallaVio_Home = "http://www.gallavio.example";
		private const string URL_GallaVio_Support = "http://www.gallavio.example/support";
		/// <summary>
		/// Placeholder inside the documentation URL. linkDoc_LinkClicked replaces it with
		/// WebDirectory, so a directory of abc yields a path ending in /abc/doc.asp.
		/// </summary>
		private const string URL_Replace = "[product]";
		private const string URL_GallaVio_Documentation = "http://www.gallavio.example/" + URL_Replace + "/doc.asp";
		//Other
		private string WebDirectory = "";

		/********************************
		 * Constructors / Destructors
		 * *******************************/
		public frmAbout(string productWebDirectory)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//Sets the local copy of the product web directory
			WebDirectory = productWebDirectory;
			// The title is set first because the window caption on the next line is built from
			// lblTitle.Text.
			lblTitle.Text = GetTitle();
			this.Text = "About " + lblTitle.Text;
			lblVersion.Text = "Version " + GetVersion();
			lblPath.Text = "Assembly path: " + GetPath();
			lblCopyright.Text = GetCopyright();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the container is disposed here. The ToolTip was created inside components, so
			// it goes with it.
			if( disposing ) if (components != null) components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAbout));
			this.linkDoc = new System.Windows.Forms.LinkLabel();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.picLinkBar = new System.Windows.Forms.PictureBox();
			this.lblSep2 = new System.Windows.Forms.Label();
			this.lblSep1 = new System.Windows.Forms.Label();
			this.linkHome = new System.Windows.Forms.LinkLabel();
			this.cmdOK = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.lblPath = new System.Windows.Forms.Label();
			this.linkSupport = new System.Windows.Forms.LinkLabel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblNote = new System.Windows.Forms.Label();
			this.picBanner = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// linkDoc
			// 
			this.linkDoc.ActiveLinkColor = System.Drawing.Color.LightGray;
			this.linkDoc.AutoSize = true;
			this.linkDoc.BackColor = System.Drawing.Color.Transparent;
			this.linkDoc.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkDoc.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.linkDoc.Font = new System.Drawing.Font("Trebuchet MS", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkDoc.ForeColor = System.Drawing.Color.White;
			this.linkDoc.Image = ((System.Drawing.Bitmap)(resources.GetObject("linkDoc.Image")));
			this.linkDoc.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkDoc.LinkColor = System.Drawing.Color.White;
			this.linkDoc.Location = new System.Drawing.Point(54, 59);
			this.linkDoc.Name = "linkDoc";
			this.linkDoc.Size = new System.Drawing.Size(84, 13);
			this.linkDoc.TabIndex = 2;
			this.linkDoc.TabStop = true;
			this.linkDoc.Text = "documentation";
			this.toolTip.SetToolTip(this.linkDoc, "View online documentation");
			this.linkDoc.UseMnemonic = false;
			this.linkDoc.VisitedLinkColor = System.Drawing.Color.LightGray;
			this.linkDoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDoc_LinkClicked);
			// 
			// lblCopyright
			// 
			this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
			this.lblCopyright.Font = new System.Drawing.Font("Trebuchet MS", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCopyright.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(83)), ((System.Byte)(133)));
			this.lblCopyright.Location = new System.Drawing.Point(8, 128);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(520, 24);
			this.lblCopyright.TabIndex = 3;
			this.lblCopyright.Text = "Copyright © 2001, John Smith, GallaVio Solutions (All Rights Reserved)";
			// 
			// picLinkBar
			// 
			this.picLinkBar.Image = ((System.Drawing.Bitmap)(resources.GetObject("picLinkBar.Image")));
			this.picLinkBar.Location = new System.Drawing.Point(0, 56);
			this.picLinkBar.Name = "picLinkBar";
			this.picLinkBar.Size = new System.Drawing.Size(554, 24);
			this.picLinkBar.TabIndex = 4;
			this.picLinkBar.TabStop = false;
			// 
			// lblSep2
			// 
			this.lblSep2.AutoSize = true;
			this.lblSep2.Font = new System.Drawing.Font("Trebuchet MS", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSep2.ForeColor = System.Drawing.Color.White;
			this.lblSep2.Image = ((System.Drawing.Bitmap)(resources.GetObject("lblSep2.Image")));
			this.lblSep2.Location = new System.Drawing.Point(142, 57);
			this.lblSep2.Name = "lblSep2";
			this.lblSep2.Size = new System.Drawing.Size(13, 16);
			this.lblSep2.TabIndex = 5;
			this.lblSep2.Text = "|";
			// 
			// lblSep1
			// 
			this.lblSep1.AutoSize = true;
			this.lblSep1.Font = new System.Drawing.Font("Trebuchet MS", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSep1.ForeColor = System.Drawing.Color.White;
			this.lblSep1.Image = ((System.Drawing.Bitmap)(resources.GetObject("lblSep1.Image")));
			this.lblSep1.Location = new System.Drawing.Point(41, 57);
			this.lblSep1.Name = "lblSep1";
			this.lblSep1.Size = new System.Drawing.Size(13, 16);
			this.lblSep1.TabIndex = 5;
			this.lblSep1.Text = "|";
			// 
			// linkHome
			// 
			this.linkHome.ActiveLinkColor = System.Drawing.Color.LightGray;
			this.linkHome.AutoSize = true;
			this.linkHome.BackColor = System.Drawing.Color.Transparent;
			this.linkHome.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkHome.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.linkHome.Font = new System.Drawing.Font("Trebuchet MS", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkHome.ForeColor = System.Drawing.Color.White;
			this.linkHome.Image = ((System.Drawing.Bitmap)(resources.GetObject("linkHome.Image")));
			this.linkHome.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkHome.LinkColor = System.Drawing.Color.White;
			this.linkHome.Location = new System.Drawing.Point(7, 59);
			this.linkHome.Name = "linkHome";
			this.linkHome.Size = new System.Drawing.Size(34, 13);
			this.linkHome.TabIndex = 2;
			this.linkHome.TabStop = true;
			this.linkHome.Text = "home";
			this.toolTip.SetToolTip(this.linkHome, "Visit the GallaVio web site");
			this.linkHome.UseMnemonic = false;
			this.linkHome.VisitedLinkColor = System.Drawing.Color.LightGray;
			this.linkHome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHome_LinkClicked);
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.Location = new System.Drawing.Point(454, 256);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 0;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// lblPath
			// 
			this.lblPath.BackColor = System.Drawing.Color.Transparent;
			this.lblPath.Font = new System.Drawing.Font("Trebuchet MS", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPath.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(83)), ((System.Byte)(133)));
			this.lblPath.Location = new System.Drawing.Point(8, 216);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(520, 32);
			this.lblPath.TabIndex = 3;
			this.lblPath.Text = "Assembly Path";
			this.toolTip.SetToolTip(this.lblPath, "Assembly Location");
			// 
			// linkSupport
			// 
			this.linkSupport.ActiveLinkColor = System.Drawing.Color.LightGray;
			this.linkSupport.AutoSize = true;
			this.linkSupport.BackColor = System.Drawing.Color.Transparent;
			this.linkSupport.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkSupport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.linkSupport.Font = new System.Drawing.Font("Trebuchet MS", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkSupport.ForeColor = System.Drawing.Color.White;
			this.linkSupport.Image = ((System.Drawing.Bitmap)(resources.GetObject("linkSupport.Image")));
			this.linkSupport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkSupport.LinkColor = System.Drawing.Color.White;
			this.linkSupport.Location = new System.Drawing.Point(156, 59);
			this.linkSupport.Name = "linkSupport";
			this.linkSupport.Size = new System.Drawing.Size(45, 13);
			this.linkSupport.TabIndex = 2;
			this.linkSupport.TabStop = true;
			this.linkSupport.Text = "support";
			this.toolTip.SetToolTip(this.linkSupport, "Get online support");
			this.linkSupport.UseMnemonic = false;
			this.linkSupport.VisitedLinkColor = System.Drawing.Color.LightGray;
			this.linkSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSupport_LinkClicked);
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(83)), ((System.Byte)(133)));
			this.lblTitle.Location = new System.Drawing.Point(8, 80);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(42, 19);
			this.lblTitle.TabIndex = 3;
			this.lblTitle.Text = "Title";
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.BackColor = System.Drawing.Color.Transparent;
			this.lblVersion.Font = new System.Drawing.Font("Trebuchet MS", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(83)), ((System.Byte)(133)));
			this.lblVersion.Location = new System.Drawing.Point(24, 104);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(49, 16);
			this.lblVersion.TabIndex = 3;
			this.lblVersion.Text = "Version";
			// 
			// lblNote
			// 
			this.lblNote.BackColor = System.Drawing.Color.Transparent;
			this.lblNote.Font = new System.Drawing.Font("Trebuchet MS", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNote.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(83)), ((System.Byte)(133)));
			this.lblNote.Location = new System.Drawing.Point(8, 152);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(520, 48);
			this.lblNote.TabIndex = 3;
			this.lblNote.Text = "You are permitted to use this component assembly as well as distribute the associ" +
				"ated DLL / EXE files with your application royalty-free, provided you do not alt" +
				"er, reverse-engineer or take personal credit for the component.";
			// 
			// picBanner
			// 
			this.picBanner.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picBanner.Image = ((System.Drawing.Bitmap)(resources.GetObject("picBanner.Image")));
			this.picBanner.Location = new System.Drawing.Point(-16, 0);
			this.picBanner.Name = "picBanner";
			this.picBanner.Size = new System.Drawing.Size(554, 56);
			this.picBanner.TabIndex = 1;
			this.picBanner.TabStop = false;
			this.picBanner.Click += new System.EventHandler(this.picBanner_Click);
			// 
			// frmAbout
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.cmdOK;
			this.ClientSize = new System.Drawing.Size(538, 290);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.lblPath,
																		  this.lblNote,
																		  this.lblVersion,
																		  this.lblTitle,
																		  this.lblSep2,
																		  this.lblSep1,
																		  this.linkSupport,
																		  this.linkDoc,
																		  this.linkHome,
																		  this.lblCopyright,
																		  this.picLinkBar,
																		  this.picBanner,
																		  this.cmdOK});
			this.Font = new System.Drawing.Font("Trebuchet MS", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(83)), ((System.Byte)(133)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About GallaVio";
			this.ResumeLayout(false);

		}
		#endregion

		private string GetPath() 
		{
			return Assembly.GetExecutingAssembly().Location;
		}

		private string GetTitle() 
		{
			Assembly thisAssembly = Assembly.GetExecutingAssembly();
			// The type is looked up by name, case-insensitively and without throwing. If the
			// lookup gives null, no attribute matches and the method falls through to the
			// assembly's simple name.
			Type titleAttrType = System.Type.GetType("System.Reflection.AssemblyTitleAttribute", false, true);
			foreach (Attribute attribute in thisAssembly.GetCustomAttributes(true)) 
			{
				if (titleAttrType == attribute.GetType()) 
				{
					return ((AssemblyTitleAttribute)attribute).Title;
				}
			}
			// Used when the assembly carries no AssemblyTitleAttribute.
			return thisAssembly.GetName().Name;
		}

		private string GetCopyright() 
		{
			Assembly thisAssembly = Assembly.GetExecutingAssembly();
			Type copyrightAttrType = System.Type.GetType("System.Reflection.AssemblyCopyrightAttribute", false, true);
			foreach (Attribute attribute in thisAssembly.GetCustomAttributes(true)) 
			{
				if (copyrightAttrType == attribute.GetType()) 
				{
					return ((AssemblyCopyrightAttribute)attribute).Copyright;
				}
			}
			// Used when no AssemblyCopyrightAttribute is present. It matches the designer's
			// default label text.
			return "Copyright © 2001, John Smith, GallaVio Solutions (All Rights Reserved)";
		}

		private string GetVersion() 
		{
			FileVersionInfo ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
			return ver.FileMajorPart + "." + ver.FileMinorPart + "." + ver.FileBuildPart;
		}

		private void StartBrowser(string url)
		{
		  // The URL is handed to the shell, which opens it with the registered default handler.
		  Process.Start(url);
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// cmdOK is also the AcceptButton and the CancelButton, with DialogResult Cancel, so
			// Enter and Escape close the dialog as well.
			this.Close();
		}

		private void picBanner_Click(object sender, System.EventArgs e)
		{
			StartBrowser(URL_GallaVio_Home);
		}

		private void linkHome_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			StartBrowser(URL_GallaVio_Home);
		}

		private void linkDoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The substitution happens at click time, using the WebDirectory stored by the
			// constructor.
			StartBrowser(URL_GallaVio_Documentation.Replace(URL_Replace, WebDirectory));
		}

		private void linkSupport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			StartBrowser(URL_GallaVio_Support);
		}
	}
}
