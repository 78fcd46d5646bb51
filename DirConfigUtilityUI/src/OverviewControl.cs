/*
 * Hosts the wizard's opening page, where two check boxes choose local and network configuration.
 * Each box's CheckedChanged handler copies its state into a private flag. It then raises
 * DisableNextEvent when both flags are false and EnableNextEvent otherwise, so the host can gate
 * its Next button; two read-only properties expose the same flags. The host drives navigation by
 * calling btnGo_Click, which raises OkEvent, or btnCancel_Click, which raises CancelEvent after a
 * Yes answer to a confirmation box. The help button asks a native helper for a help file path and
 * opens one topic in it.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

////////////////////////////////////////////////////////////////////////
//
//	This file is the main user control.  The OverviewControl class
//	represents the default area of the Configuration Utility 
//	wizard interface.
//
////////////////////////////////////////////////////////////////////////

namespace DirConfigUtilityUI
{
	/// <summary>
	/// Summary description for OverviewControl.
	/// </summary>
	public class OverviewControl : System.Windows.Forms.UserControl
	{
		//////////////////////////////////////////////////////////////////////
		// PInvoke functions imported from Rsutil.dll
		//////////////////////////////////////////////////////////////////////
		[System.Runtime.InteropServices.DllImport("rsutil.dll", 
			 EntryPoint="FTHelpFilePath",ExactSpelling=true,CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern int FTHelpFilePath (string strRootFilename, 
												 out string strResult, 
												 string strFileExt); // eg ".chm"
		
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblGeneralDescription;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblNetworkBold;
		private System.Windows.Forms.Label lblLocalScopeInfo;
		private System.Windows.Forms.Label lblLocalBold;
		private System.Windows.Forms.CheckBox chkNetworkConfig;
		private System.Windows.Forms.CheckBox chkLocalConf;
		private System.Windows.Forms.Label lblSelectionIntro;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Each public event below wraps one of these private delegate fields with explicit
		/// add/remove accessors, so the matching Fire method can test the field for null and invoke
		/// it directly; a null field means nobody subscribed and the Fire call does nothing.
		/// </summary>
		private System.EventHandler m_OkEvent;
		private System.EventHandler m_CancelEvent;

		public event System.EventHandler OkEvent
		{
			add {m_OkEvent += value;}
			remove {m_OkEvent -= value;}
		}

		public void FireOkEvent()
		{
			if (null != m_OkEvent)
				m_OkEvent(this, System.EventArgs.Empty);									
		}

		public event System.EventHandler CancelEvent
		{
			add {m_CancelEvent += value;}
			remove {m_CancelEvent -= value;}
		}

		public void FireCancelEvent()
		{
			if (null != m_CancelEvent)
				m_CancelEvent(this, System.EventArgs.Empty);									
		}

		// raise an event so the wizard form can disable the next button on our wizard.
		private System.EventHandler m_DisableNextEvent;
		public event System.EventHandler DisableNextEvent
		{
			add {m_DisableNextEvent += value;}
			remove {m_DisableNextEvent -= value;}
		}

		/// <summary>
		/// Called by both check box handlers whenever neither configuration type is selected.
		/// </summary>
		public void FireDisableNext()
		{
			if (null != m_DisableNextEvent)
				m_DisableNextEvent(this, System.EventArgs.Empty);									
		}

		// raise an event so the wizard form can enable the next button on our wizard.
		private System.EventHandler m_EnableNextEvent;
		public event System.EventHandler EnableNextEvent
		{
			add {m_EnableNextEvent += value;}
			remove {m_EnableNextEvent -= value;}
		}

		public void FireEnableNext()
		{
			if (null != m_EnableNextEvent)
				m_EnableNextEvent(this, System.EventArgs.Empty);									
		}

		private System.Windows.Forms.Label lblScopesInfo;
		private System.Windows.Forms.Button HelpRequired;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		// resource file for all strings
		private System.Resources.ResourceManager m_resources = null;
		// default behavior is local configuration as we don't want to change existing DNS Clients
		private bool m_bNetworkSelected = false;
		/// <summary>
		/// Starts true to match chkLocalConf, which ExtraInitialization checks during construction;
		/// the network flag starts false to match the unchecked network box.
		/// </summary>
		private bool m_bLocalSelected = true;
		
		/// <summary>
		/// The order matters: InitializeComponent builds the controls, the string resource manager
		/// is created, then ExtraInitialization checks the local box, which runs
		/// chkLocalConf_CheckedChanged before any host can have subscribed, so that first
		/// EnableNextEvent reaches nobody.
		/// </summary>
		public OverviewControl()
		{
			// required by environment
			InitializeComponent();
			// get a handle to the assembly resource files
			m_resources = new System.Resources.ResourceManager("DirConfigUtilityUI.ConfigUtilUIResource",
																System.Reflection.Assembly.GetExecutingAssembly());
			// perform the Control's extra initialization steps
			ExtraInitialization();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OverviewControl));
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblGeneralDescription = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblNetworkBold = new System.Windows.Forms.Label();
			this.lblLocalScopeInfo = new System.Windows.Forms.Label();
			this.lblLocalBold = new System.Windows.Forms.Label();
			this.chkNetworkConfig = new System.Windows.Forms.CheckBox();
			this.chkLocalConf = new System.Windows.Forms.CheckBox();
			this.lblSelectionIntro = new System.Windows.Forms.Label();
			this.lblScopesInfo = new System.Windows.Forms.Label();
			this.HelpRequired = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AccessibleDescription = resources.GetString("lblTitle.AccessibleDescription");
			this.lblTitle.AccessibleName = resources.GetString("lblTitle.AccessibleName");
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTitle.Anchor")));
			this.lblTitle.AutoSize = ((bool)(resources.GetObject("lblTitle.AutoSize")));
			this.lblTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTitle.Dock")));
			this.lblTitle.Enabled = ((bool)(resources.GetObject("lblTitle.Enabled")));
			this.lblTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblTitle.Font")));
			this.lblTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblTitle.Image")));
			this.lblTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.ImageAlign")));
			this.lblTitle.ImageIndex = ((int)(resources.GetObject("lblTitle.ImageIndex")));
			this.lblTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTitle.ImeMode")));
			this.lblTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblTitle.Location")));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTitle.RightToLeft")));
			this.lblTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblTitle.Size")));
			this.lblTitle.TabIndex = ((int)(resources.GetObject("lblTitle.TabIndex")));
			this.lblTitle.Text = resources.GetString("lblTitle.Text");
			this.lblTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.TextAlign")));
			this.lblTitle.Visible = ((bool)(resources.GetObject("lblTitle.Visible")));
			this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
			// 
			// lblGeneralDescription
			// 
			this.lblGeneralDescription.AccessibleDescription = resources.GetString("lblGeneralDescription.AccessibleDescription");
			this.lblGeneralDescription.AccessibleName = resources.GetString("lblGeneralDescription.AccessibleName");
			this.lblGeneralDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblGeneralDescription.Anchor")));
			this.lblGeneralDescription.AutoSize = ((bool)(resources.GetObject("lblGeneralDescription.AutoSize")));
			this.lblGeneralDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblGeneralDescription.Dock")));
			this.lblGeneralDescription.Enabled = ((bool)(resources.GetObject("lblGeneralDescription.Enabled")));
			this.lblGeneralDescription.Font = ((System.Drawing.Font)(resources.GetObject("lblGeneralDescription.Font")));
			this.lblGeneralDescription.Image = ((System.Drawing.Image)(resources.GetObject("lblGeneralDescription.Image")));
			this.lblGeneralDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblGeneralDescription.ImageAlign")));
			this.lblGeneralDescription.ImageIndex = ((int)(resources.GetObject("lblGeneralDescription.ImageIndex")));
			this.lblGeneralDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblGeneralDescription.ImeMode")));
			this.lblGeneralDescription.Location = ((System.Drawing.Point)(resources.GetObject("lblGeneralDescription.Location")));
			this.lblGeneralDescription.Name = "lblGeneralDescription";
			this.lblGeneralDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblGeneralDescription.RightToLeft")));
			this.lblGeneralDescription.Size = ((System.Drawing.Size)(resources.GetObject("lblGeneralDescription.Size")));
			this.lblGeneralDescription.TabIndex = ((int)(resources.GetObject("lblGeneralDescription.TabIndex")));
			this.lblGeneralDescription.Text = resources.GetString("lblGeneralDescription.Text");
			this.lblGeneralDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblGeneralDescription.TextAlign")));
			this.lblGeneralDescription.Visible = ((bool)(resources.GetObject("lblGeneralDescription.Visible")));
			this.lblGeneralDescription.Click += new System.EventHandler(this.lblGeneralDescription_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
			this.groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
			this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
			this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
			this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
			this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
			this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
			this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
			this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
			this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = resources.GetString("groupBox2.Text");
			this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
			// 
			// lblNetworkBold
			// 
			this.lblNetworkBold.AccessibleDescription = resources.GetString("lblNetworkBold.AccessibleDescription");
			this.lblNetworkBold.AccessibleName = resources.GetString("lblNetworkBold.AccessibleName");
			this.lblNetworkBold.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNetworkBold.Anchor")));
			this.lblNetworkBold.AutoSize = ((bool)(resources.GetObject("lblNetworkBold.AutoSize")));
			this.lblNetworkBold.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNetworkBold.Dock")));
			this.lblNetworkBold.Enabled = ((bool)(resources.GetObject("lblNetworkBold.Enabled")));
			this.lblNetworkBold.Font = ((System.Drawing.Font)(resources.GetObject("lblNetworkBold.Font")));
			this.lblNetworkBold.Image = ((System.Drawing.Image)(resources.GetObject("lblNetworkBold.Image")));
			this.lblNetworkBold.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNetworkBold.ImageAlign")));
			this.lblNetworkBold.ImageIndex = ((int)(resources.GetObject("lblNetworkBold.ImageIndex")));
			this.lblNetworkBold.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNetworkBold.ImeMode")));
			this.lblNetworkBold.Location = ((System.Drawing.Point)(resources.GetObject("lblNetworkBold.Location")));
			this.lblNetworkBold.Name = "lblNetworkBold";
			this.lblNetworkBold.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNetworkBold.RightToLeft")));
			this.lblNetworkBold.Size = ((System.Drawing.Size)(resources.GetObject("lblNetworkBold.Size")));
			this.lblNetworkBold.TabIndex = ((int)(resources.GetObject("lblNetworkBold.TabIndex")));
			this.lblNetworkBold.Text = resources.GetString("lblNetworkBold.Text");
			this.lblNetworkBold.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNetworkBold.TextAlign")));
			this.lblNetworkBold.Visible = ((bool)(resources.GetObject("lblNetworkBold.Visible")));
			// 
			// lblLocalScopeInfo
			// 
			this.lblLocalScopeInfo.AccessibleDescription = resources.GetString("lblLocalScopeInfo.AccessibleDescription");
			this.lblLocalScopeInfo.AccessibleName = resources.GetString("lblLocalScopeInfo.AccessibleName");
			this.lblLocalScopeInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLocalScopeInfo.Anchor")));
			this.lblLocalScopeInfo.AutoSize = ((bool)(resources.GetObject("lblLocalScopeInfo.AutoSize")));
			this.lblLocalScopeInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLocalScopeInfo.Dock")));
			this.lblLocalScopeInfo.Enabled = ((bool)(resources.GetObject("lblLocalScopeInfo.Enabled")));
			this.lblLocalScopeInfo.Font = ((System.Drawing.Font)(resources.GetObject("lblLocalScopeInfo.Font")));
			this.lblLocalScopeInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblLocalScopeInfo.Image")));
			this.lblLocalScopeInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLocalScopeInfo.ImageAlign")));
			this.lblLocalScopeInfo.ImageIndex = ((int)(resources.GetObject("lblLocalScopeInfo.ImageIndex")));
			this.lblLocalScopeInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLocalScopeInfo.ImeMode")));
			this.lblLocalScopeInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblLocalScopeInfo.Location")));
			this.lblLocalScopeInfo.Name = "lblLocalScopeInfo";
			this.lblLocalScopeInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLocalScopeInfo.RightToLeft")));
			this.lblLocalScopeInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblLocalScopeInfo.Size")));
			this.lblLocalScopeInfo.TabIndex = ((int)(resources.GetObject("lblLocalScopeInfo.TabIndex")));
			this.lblLocalScopeInfo.Text = resources.GetString("lblLocalScopeInfo.Text");
			this.lblLocalScopeInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLocalScopeInfo.TextAlign")));
			this.lblLocalScopeInfo.Visible = ((bool)(resources.GetObject("lblLocalScopeInfo.Visible")));
			this.lblLocalScopeInfo.Click += new System.EventHandler(this.lblLocalScopeInfo_Click);
			// 
			// lblLocalBold
			// 
			this.lblLocalBold.AccessibleDescription = resources.GetString("lblLocalBold.AccessibleDescription");
			this.lblLocalBold.AccessibleName = resources.GetString("lblLocalBold.AccessibleName");
			this.lblLocalBold.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLocalBold.Anchor")));
			this.lblLocalBold.AutoSize = ((bool)(resources.GetObject("lblLocalBold.AutoSize")));
			this.lblLocalBold.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLocalBold.Dock")));
			this.lblLocalBold.Enabled = ((bool)(resources.GetObject("lblLocalBold.Enabled")));
			this.lblLocalBold.Font = ((System.Drawing.Font)(resources.GetObject("lblLocalBold.Font")));
			this.lblLocalBold.Image = ((System.Drawing.Image)(resources.GetObject("lblLocalBold.Image")));
			this.lblLocalBold.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLocalBold.ImageAlign")));
			this.lblLocalBold.ImageIndex = ((int)(resources.GetObject("lblLocalBold.ImageIndex")));
			this.lblLocalBold.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLocalBold.ImeMode")));
			this.lblLocalBold.Location = ((System.Drawing.Point)(resources.GetObject("lblLocalBold.Location")));
			this.lblLocalBold.Name = "lblLocalBold";
			this.lblLocalBold.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLocalBold.RightToLeft")));
			this.lblLocalBold.Size = ((System.Drawing.Size)(resources.GetObject("lblLocalBold.Size")));
			this.lblLocalBold.TabIndex = ((int)(resources.GetObject("lblLocalBold.TabIndex")));
			this.lblLocalBold.Text = resources.GetString("lblLocalBold.Text");
			this.lblLocalBold.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLocalBold.TextAlign")));
			this.lblLocalBold.Visible = ((bool)(resources.GetObject("lblLocalBold.Visible")));
			// 
			// chkNetworkConfig
			// 
			this.chkNetworkConfig.AccessibleDescription = resources.GetString("chkNetworkConfig.AccessibleDescription");
			this.chkNetworkConfig.AccessibleName = resources.GetString("chkNetworkConfig.AccessibleName");
			this.chkNetworkConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkNetworkConfig.Anchor")));
			this.chkNetworkConfig.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkNetworkConfig.Appearance")));
			this.chkNetworkConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkNetworkConfig.BackgroundImage")));
			this.chkNetworkConfig.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkNetworkConfig.CheckAlign")));
			this.chkNetworkConfig.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkNetworkConfig.Dock")));
			this.chkNetworkConfig.Enabled = ((bool)(resources.GetObject("chkNetworkConfig.Enabled")));
			this.chkNetworkConfig.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkNetworkConfig.FlatStyle")));
			this.chkNetworkConfig.Font = ((System.Drawing.Font)(resources.GetObject("chkNetworkConfig.Font")));
			this.chkNetworkConfig.Image = ((System.Drawing.Image)(resources.GetObject("chkNetworkConfig.Image")));
			this.chkNetworkConfig.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkNetworkConfig.ImageAlign")));
			this.chkNetworkConfig.ImageIndex = ((int)(resources.GetObject("chkNetworkConfig.ImageIndex")));
			this.chkNetworkConfig.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkNetworkConfig.ImeMode")));
			this.chkNetworkConfig.Location = ((System.Drawing.Point)(resources.GetObject("chkNetworkConfig.Location")));
			this.chkNetworkConfig.Name = "chkNetworkConfig";
			this.chkNetworkConfig.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkNetworkConfig.RightToLeft")));
			this.chkNetworkConfig.Size = ((System.Drawing.Size)(resources.GetObject("chkNetworkConfig.Size")));
			this.chkNetworkConfig.TabIndex = ((int)(resources.GetObject("chkNetworkConfig.TabIndex")));
			this.chkNetworkConfig.Text = resources.GetString("chkNetworkConfig.Text");
			this.chkNetworkConfig.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkNetworkConfig.TextAlign")));
			this.chkNetworkConfig.Visible = ((bool)(resources.GetObject("chkNetworkConfig.Visible")));
			this.chkNetworkConfig.CheckedChanged += new System.EventHandler(this.chkNetworkConfig_CheckedChanged);
			// 
			// chkLocalConf
			// 
			this.chkLocalConf.AccessibleDescription = resources.GetString("chkLocalConf.AccessibleDescription");
			this.chkLocalConf.AccessibleName = resources.GetString("chkLocalConf.AccessibleName");
			this.chkLocalConf.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkLocalConf.Anchor")));
			this.chkLocalConf.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkLocalConf.Appearance")));
			this.chkLocalConf.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkLocalConf.BackgroundImage")));
			this.chkLocalConf.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkLocalConf.CheckAlign")));
			this.chkLocalConf.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkLocalConf.Dock")));
			this.chkLocalConf.Enabled = ((bool)(resources.GetObject("chkLocalConf.Enabled")));
			this.chkLocalConf.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkLocalConf.FlatStyle")));
			this.chkLocalConf.Font = ((System.Drawing.Font)(resources.GetObject("chkLocalConf.Font")));
			this.chkLocalConf.Image = ((System.Drawing.Image)(resources.GetObject("chkLocalConf.Image")));
			this.chkLocalConf.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkLocalConf.ImageAlign")));
			this.chkLocalConf.ImageIndex = ((int)(resources.GetObject("chkLocalConf.ImageIndex")));
			this.chkLocalConf.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkLocalConf.ImeMode")));
			this.chkLocalConf.Location = ((System.Drawing.Point)(resources.GetObject("chkLocalConf.Location")));
			this.chkLocalConf.Name = "chkLocalConf";
			this.chkLocalConf.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkLocalConf.RightToLeft")));
			this.chkLocalConf.Size = ((System.Drawing.Size)(resources.GetObject("chkLocalConf.Size")));
			this.chkLocalConf.TabIndex = ((int)(resources.GetObject("chkLocalConf.TabIndex")));
			this.chkLocalConf.Text = resources.GetString("chkLocalConf.Text");
			this.chkLocalConf.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkLocalConf.TextAlign")));
			this.chkLocalConf.Visible = ((bool)(resources.GetObject("chkLocalConf.Visible")));
			this.chkLocalConf.CheckedChanged += new System.EventHandler(this.chkLocalConf_CheckedChanged);
			// 
			// lblSelectionIntro
			// 
			this.lblSelectionIntro.AccessibleDescription = resources.GetString("lblSelectionIntro.AccessibleDescription");
			this.lblSelectionIntro.AccessibleName = resources.GetString("lblSelectionIntro.AccessibleName");
			this.lblSelectionIntro.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSelectionIntro.Anchor")));
			this.lblSelectionIntro.AutoSize = ((bool)(resources.GetObject("lblSelectionIntro.AutoSize")));
			this.lblSelectionIntro.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSelectionIntro.Dock")));
			this.lblSelectionIntro.Enabled = ((bool)(resources.GetObject("lblSelectionIntro.Enabled")));
			this.lblSelectionIntro.Font = ((System.Drawing.Font)(resources.GetObject("lblSelectionIntro.Font")));
			this.lblSelectionIntro.Image = ((System.Drawing.Image)(resources.GetObject("lblSelectionIntro.Image")));
			this.lblSelectionIntro.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSelectionIntro.ImageAlign")));
			this.lblSelectionIntro.ImageIndex = ((int)(resources.GetObject("lblSelectionIntro.ImageIndex")));
			this.lblSelectionIntro.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSelectionIntro.ImeMode")));
			this.lblSelectionIntro.Location = ((System.Drawing.Point)(resources.GetObject("lblSelectionIntro.Location")));
			this.lblSelectionIntro.Name = "lblSelectionIntro";
			this.lblSelectionIntro.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSelectionIntro.RightToLeft")));
			this.lblSelectionIntro.Size = ((System.Drawing.Size)(resources.GetObject("lblSelectionIntro.Size")));
			this.lblSelectionIntro.TabIndex = ((int)(resources.GetObject("lblSelectionIntro.TabIndex")));
			this.lblSelectionIntro.Text = resources.GetString("lblSelectionIntro.Text");
			this.lblSelectionIntro.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSelectionIntro.TextAlign")));
			this.lblSelectionIntro.Visible = ((bool)(resources.GetObject("lblSelectionIntro.Visible")));
			// 
			// lblScopesInfo
			// 
			this.lblScopesInfo.AccessibleDescription = resources.GetString("lblScopesInfo.AccessibleDescription");
			this.lblScopesInfo.AccessibleName = resources.GetString("lblScopesInfo.AccessibleName");
			this.lblScopesInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblScopesInfo.Anchor")));
			this.lblScopesInfo.AutoSize = ((bool)(resources.GetObject("lblScopesInfo.AutoSize")));
			this.lblScopesInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblScopesInfo.Dock")));
			this.lblScopesInfo.Enabled = ((bool)(resources.GetObject("lblScopesInfo.Enabled")));
			this.lblScopesInfo.Font = ((System.Drawing.Font)(resources.GetObject("lblScopesInfo.Font")));
			this.lblScopesInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblScopesInfo.Image")));
			this.lblScopesInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblScopesInfo.ImageAlign")));
			this.lblScopesInfo.ImageIndex = ((int)(resources.GetObject("lblScopesInfo.ImageIndex")));
			this.lblScopesInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblScopesInfo.ImeMode")));
			this.lblScopesInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblScopesInfo.Location")));
			this.lblScopesInfo.Name = "lblScopesInfo";
			this.lblScopesInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblScopesInfo.RightToLeft")));
			this.lblScopesInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblScopesInfo.Size")));
			this.lblScopesInfo.TabIndex = ((int)(resources.GetObject("lblScopesInfo.TabIndex")));
			this.lblScopesInfo.Text = resources.GetString("lblScopesInfo.Text");
			this.lblScopesInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblScopesInfo.TextAlign")));
			this.lblScopesInfo.Visible = ((bool)(resources.GetObject("lblScopesInfo.Visible")));
			// 
			// HelpRequired
			// 
			this.HelpRequired.AccessibleDescription = resources.GetString("HelpRequired.AccessibleDescription");
			this.HelpRequired.AccessibleName = resources.GetString("HelpRequired.AccessibleName");
			this.HelpRequired.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("HelpRequired.Anchor")));
			this.HelpRequired.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HelpRequired.BackgroundImage")));
			this.HelpRequired.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("HelpRequired.Dock")));
			this.HelpRequired.Enabled = ((bool)(resources.GetObject("HelpRequired.Enabled")));
			this.HelpRequired.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("HelpRequired.FlatStyle")));
			this.HelpRequired.Font = ((System.Drawing.Font)(resources.GetObject("HelpRequired.Font")));
			this.HelpRequired.Image = ((System.Drawing.Image)(resources.GetObject("HelpRequired.Image")));
			this.HelpRequired.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HelpRequired.ImageAlign")));
			this.HelpRequired.ImageIndex = ((int)(resources.GetObject("HelpRequired.ImageIndex")));
			this.HelpRequired.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("HelpRequired.ImeMode")));
			this.HelpRequired.Location = ((System.Drawing.Point)(resources.GetObject("HelpRequired.Location")));
			this.HelpRequired.Name = "HelpRequired";
			this.HelpRequired.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("HelpRequired.RightToLeft")));
			this.HelpRequired.Size = ((System.Drawing.Size)(resources.GetObject("HelpRequired.Size")));
			this.HelpRequired.TabIndex = ((int)(resources.GetObject("HelpRequired.TabIndex")));
			this.HelpRequired.Text = resources.GetString("HelpRequired.Text");
			this.HelpRequired.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HelpRequired.TextAlign")));
			this.HelpRequired.Visible = ((bool)(resources.GetObject("HelpRequired.Visible")));
			this.HelpRequired.Click += new System.EventHandler(this.HelpRequired_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// OverviewControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.HelpRequired);
			this.Controls.Add(this.lblSelectionIntro);
			this.Controls.Add(this.chkLocalConf);
			this.Controls.Add(this.chkNetworkConfig);
			this.Controls.Add(this.lblLocalBold);
			this.Controls.Add(this.lblLocalScopeInfo);
			this.Controls.Add(this.lblNetworkBold);
			this.Controls.Add(this.lblScopesInfo);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.lblGeneralDescription);
			this.Controls.Add(this.lblTitle);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OverviewControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		#endregion

		///////////////////////////////////////////
		// perform the Control's extra initialization steps
		private void ExtraInitialization()
		{
			// Any exception while setting the default is written to trace output and rethrown with
			// its stack intact, so construction fails instead of leaving the control half set up.
			try
			{
				chkLocalConf.Checked = true;
			}
			catch (System.Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e.Message);
				throw;
			}
		} // end ExtraInitialization()

		///////////////////////////////////////////
		//
		private void chkNetworkConfig_CheckedChanged(object sender, System.EventArgs e)
		{
			// Worked case: with both boxes checked, unchecking local leaves network true and
			// EnableNextEvent fires; unchecking network next makes both flags false and
			// DisableNextEvent fires.
			if (true == chkNetworkConfig.Checked)
			{
				m_bNetworkSelected = true;
			}
			else // CheckBox is unchecked
			{
				m_bNetworkSelected = false; // not checked
			}
			// if both config types are unchecked, disable the next button on our wizard
			if (false == (m_bNetworkSelected || m_bLocalSelected))
			{
				FireDisableNext();
			}
			else // at least one config type is checked - enable the next button
				FireEnableNext(); 
		} // chkNetworkConfig_CheckedChanged()

		///////////////////////////////////////////
		//
		private void chkLocalConf_CheckedChanged(object sender, System.EventArgs e)
		{
			// Mirrors the network handler; each handler updates only its own flag but tests both,
			// so the Next decision always reflects the latest state of both boxes.
			if (true == chkLocalConf.Checked)
			{
				m_bLocalSelected = true;
			}
			else // CheckBox is unchecked
			{
				m_bLocalSelected = false; // not checked
			}
			// if both config types are unchecked, disable the next button on our wizard
			if (false == (m_bNetworkSelected || m_bLocalSelected))
			{
				FireDisableNext();
			}
			else // at least one config type is checked - enable the next button
				FireEnableNext();
		} // chkLocalConf_CheckedChanged()

		///////////////////////////////////////////
		//
		public void btnGo_Click()
		{
			// broadcast the fact that the user wants to proceed to the next wizard page
			FireOkEvent();
		}

		///////////////////////////////////////////
		//
		public void btnCancel_Click()
		{
			// These strings come from the ConfigUtilUIResource file through m_resources, not from
			// the per-control resources read in InitializeComponent.
			string strMsg = m_resources.GetString("IDS_CANCEL_CONFIRMATION");
			string strTitle = m_resources.GetString("IDS_FTD_CONFIG_UTILITY_TITLE");

			// Only a Yes answer raises CancelEvent; a No answer leaves the page as it is and
			// raises nothing.
			DialogResult dr = MessageBox.Show(strMsg, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (dr == DialogResult.Yes)
			{
				// broadcast the fact that the user wants to cancel the wizard
				FireCancelEvent();
			}
		} // btnCancel_Click()

		private void lblTitle_Click(object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// Topic passed to Help.ShowHelp to choose the page opened inside the help file.
		/// </summary>
		private static string IDH_which_directories = "IDH_which_directories.htm";

		private void HelpRequired_Click(object sender, System.EventArgs e)
		{
			string strHelpFilePath;
			// The native call fills strHelpFilePath from a root name and an extension; only the
			// returned path decides what happens next, and a null path leaves the click with no
			// effect.
			int error = FTHelpFilePath("FTDConfigWiz", out strHelpFilePath, ".chm"); 
			if (null != strHelpFilePath)
				Help.ShowHelp(this, strHelpFilePath, IDH_which_directories);
		}

		private void lblLocalScopeInfo_Click(object sender, System.EventArgs e)
		{

		}

		private void lblGeneralDescription_Click(object sender, System.EventArgs e)
		{
		
		}

		///////////////////////////////////////////
		//
		public bool NetworkConfiguration
		{
			// Both properties report the flags last set by the CheckedChanged handlers; both can
			// be true at once, because the two check boxes are independent rather than exclusive.
			get {return m_bNetworkSelected;}	
		}
		public bool LocalConfiguration
		{
			get {return m_bLocalSelected;}	
		}
	}
}
