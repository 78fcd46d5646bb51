/*
 * Shows, for the network and the local directory, whether each was configured, or a
 * caller-supplied error text in place of both lines. Every property setter stores its value and
 * then calls UpdateSummary, which rebuilds the labels' visibility and text from the stored fields.
 * While SuspendSummaryLayout is true these rebuilds are skipped and WinForms layout is suspended.
 * Setting it back to false rebuilds the text once and resumes layout.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace DirConfigUtilityUI
{
	/// <summary>
	/// Last wizard step: what became of each directory (scope). With ShowCustomErrorText the
	/// caller's ErrorDescription is shown instead. Set SuspendSummaryLayout while setting several
	/// properties; the text is built once when it is set back to false.
	/// </summary>
	public class SummaryControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblNetworkBold;
		private System.Windows.Forms.Label lblNetworkSummary;
		private System.Windows.Forms.Label lblLocalBold;
		private System.Windows.Forms.Label lblLocalSummary;
		private System.Windows.Forms.Label lblErrorDescription;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		// resource file for all strings
		private System.Resources.ResourceManager m_resources = null;
		private bool m_bSuspendSummaryLayout = false;
		private bool m_bResetCaseIsActive = false;
		private bool m_bNetworkConfigured = false;
		private bool m_bLocalConfigured = false;
		/// <summary>
		/// Null or this computer's name means the network directory's server is this computer.
		/// </summary>
		private string m_strDirectoryServerMachine = null;
		private bool m_bIsNonStandardErrorDesc = false;
		private string m_strErrorDescription = null;

		public SummaryControl()
		{
			InitializeComponent();
			// The manager must exist before the UpdateSummary call below, which reads its strings;
			// all flags start false, so both lines first read as not configured.
			m_resources = new System.Resources.ResourceManager("DirConfigUtilityUI.ConfigUtilUIResource",
																System.Reflection.Assembly.GetExecutingAssembly());
			UpdateSummary();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SummaryControl));
			this.lblTitle = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblNetworkBold = new System.Windows.Forms.Label();
			this.lblNetworkSummary = new System.Windows.Forms.Label();
			this.lblLocalBold = new System.Windows.Forms.Label();
			this.lblLocalSummary = new System.Windows.Forms.Label();
			this.lblErrorDescription = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTitle.Anchor")));
			this.lblTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblTitle.Font")));
			this.lblTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblTitle.Location")));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblTitle.Size")));
			this.lblTitle.TabIndex = ((int)(resources.GetObject("lblTitle.TabIndex")));
			this.lblTitle.Text = resources.GetString("lblTitle.Text");
			this.lblTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.TextAlign")));
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			// 
			// lblNetworkBold
			// 
			this.lblNetworkBold.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNetworkBold.Anchor")));
			this.lblNetworkBold.Font = ((System.Drawing.Font)(resources.GetObject("lblNetworkBold.Font")));
			this.lblNetworkBold.Location = ((System.Drawing.Point)(resources.GetObject("lblNetworkBold.Location")));
			this.lblNetworkBold.Name = "lblNetworkBold";
			this.lblNetworkBold.Size = ((System.Drawing.Size)(resources.GetObject("lblNetworkBold.Size")));
			this.lblNetworkBold.TabIndex = ((int)(resources.GetObject("lblNetworkBold.TabIndex")));
			this.lblNetworkBold.Text = resources.GetString("lblNetworkBold.Text");
			// 
			// lblNetworkSummary
			// 
			this.lblNetworkSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNetworkSummary.Anchor")));
			this.lblNetworkSummary.Location = ((System.Drawing.Point)(resources.GetObject("lblNetworkSummary.Location")));
			this.lblNetworkSummary.Name = "lblNetworkSummary";
			this.lblNetworkSummary.Size = ((System.Drawing.Size)(resources.GetObject("lblNetworkSummary.Size")));
			this.lblNetworkSummary.TabIndex = ((int)(resources.GetObject("lblNetworkSummary.TabIndex")));
			this.lblNetworkSummary.Text = resources.GetString("lblNetworkSummary.Text");
			// 
			// lblLocalBold
			// 
			this.lblLocalBold.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLocalBold.Anchor")));
			this.lblLocalBold.Font = ((System.Drawing.Font)(resources.GetObject("lblLocalBold.Font")));
			this.lblLocalBold.Location = ((System.Drawing.Point)(resources.GetObject("lblLocalBold.Location")));
			this.lblLocalBold.Name = "lblLocalBold";
			this.lblLocalBold.Size = ((System.Drawing.Size)(resources.GetObject("lblLocalBold.Size")));
			this.lblLocalBold.TabIndex = ((int)(resources.GetObject("lblLocalBold.TabIndex")));
			this.lblLocalBold.Text = resources.GetString("lblLocalBold.Text");
			// 
			// lblLocalSummary
			// 
			this.lblLocalSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLocalSummary.Anchor")));
			this.lblLocalSummary.Location = ((System.Drawing.Point)(resources.GetObject("lblLocalSummary.Location")));
			this.lblLocalSummary.Name = "lblLocalSummary";
			this.lblLocalSummary.Size = ((System.Drawing.Size)(resources.GetObject("lblLocalSummary.Size")));
			this.lblLocalSummary.TabIndex = ((int)(resources.GetObject("lblLocalSummary.TabIndex")));
			this.lblLocalSummary.Text = resources.GetString("lblLocalSummary.Text");
			// 
			// lblErrorDescription
			// 
			this.lblErrorDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblErrorDescription.Anchor")));
			this.lblErrorDescription.Location = ((System.Drawing.Point)(resources.GetObject("lblErrorDescription.Location")));
			this.lblErrorDescription.Name = "lblErrorDescription";
			this.lblErrorDescription.Size = ((System.Drawing.Size)(resources.GetObject("lblErrorDescription.Size")));
			this.lblErrorDescription.TabIndex = ((int)(resources.GetObject("lblErrorDescription.TabIndex")));
			this.lblErrorDescription.Text = resources.GetString("lblErrorDescription.Text");
			// 
			// SummaryControl
			// 
			this.Controls.Add(this.lblErrorDescription);
			this.Controls.Add(this.lblLocalSummary);
			this.Controls.Add(this.lblLocalBold);
			this.Controls.Add(this.lblNetworkSummary);
			this.Controls.Add(this.lblNetworkBold);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblTitle);
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Name = "SummaryControl";
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Builds each scope's line: configured (for the network directory, with its server) or
		/// not configured. In the reset case nothing counts as configured.
		/// </summary>
		private void UpdateSummary()
		{
			// While suspended, setters only store their fields; the labels catch up when
			// suspension ends.
			if (m_bSuspendSummaryLayout)
				return;

			// In custom-error mode the four scope labels are hidden and the method returns before
			// reading any resource string.
			lblErrorDescription.Visible = m_bIsNonStandardErrorDesc;
			lblNetworkBold.Visible		= !m_bIsNonStandardErrorDesc;
			lblNetworkSummary.Visible	= !m_bIsNonStandardErrorDesc;
			lblLocalBold.Visible		= !m_bIsNonStandardErrorDesc;
			lblLocalSummary.Visible		= !m_bIsNonStandardErrorDesc;
			if (m_bIsNonStandardErrorDesc)
			{
				lblErrorDescription.Text = m_strErrorDescription;
				return;
			}

			string strConfigured	= m_resources.GetString("IDS_SUCCESS_CONFIG_INFO");
			string strNotConfigured	= m_resources.GetString("IDS_SUMMARY_NOT_CONFIGURED_STEP_DESC");
			if (m_bNetworkConfigured && !m_bResetCaseIsActive)
			{
				string strLocation;
				// The comparisons ignore case: with MachineName "PC1", the values "pc1" and
				// "LOCALHOST" both take the local-location text, while "srv01" is inserted into
				// the remote-location format.
				if (null == m_strDirectoryServerMachine || 0 == m_strDirectoryServerMachine.Length
					|| 0 == String.Compare(m_strDirectoryServerMachine, Environment.MachineName, true)
					|| 0 == String.Compare(m_strDirectoryServerMachine, "localhost", true))
				{
					strLocation = m_resources.GetString("IDS_SUCCESS_CONFIG_NETWORK_LOCALHOST_LOCATION");
				}
				else
				{
					strLocation = String.Format(m_resources.GetString("IDS_SUCCESS_CONFIG_NETWORK_REMOTE_LOCATION"), m_strDirectoryServerMachine);
				}
				// The network line is the configured text, a newline, then the location placed
				// into the server-location format.
				lblNetworkSummary.Text = strConfigured + "\n" + String.Format(m_resources.GetString("IDS_SUCCESS_CONFIG_INFO_SERVER_LOCATION"), strLocation);
			}
			else
			{
				lblNetworkSummary.Text = strNotConfigured;
			}
			// The reset flag overrides LocalConfigured here but leaves it stored, so clearing the
			// reset brings the earlier line back.
			lblLocalSummary.Text = (m_bLocalConfigured && !m_bResetCaseIsActive) ? strConfigured : strNotConfigured;
		}

		/// <summary>
		/// True holds the layout and the text; false builds the text and lays the screen out.
		/// </summary>
		public bool SuspendSummaryLayout
		{
			set
			{
				// Ignoring a repeated value keeps SuspendLayout and ResumeLayout paired: a second
				// true would add another suspension that nothing resumes.
				if (value == m_bSuspendSummaryLayout)
					return;
				m_bSuspendSummaryLayout = value;
				if (m_bSuspendSummaryLayout)
				{
					this.SuspendLayout();
				}
				else
				{
					UpdateSummary();
					// ResumeLayout(true) runs the layout that was held back, after the new text is
					// in place.
					this.ResumeLayout(true);
				}
			}
		}

		/// <summary>
		/// True when the configuration was reset: no directory is then reported as configured.
		/// </summary>
		public bool ResetCaseIsActive
		{
			get {return m_bResetCaseIsActive;}
			set
			{
				m_bResetCaseIsActive = value;
				UpdateSummary();
			}
		}

		public bool NetworkConfigured
		{
			get {return m_bNetworkConfigured;}
			set
			{
				m_bNetworkConfigured = value;
				UpdateSummary();
			}
		}

		public bool LocalConfigured
		{
			get {return m_bLocalConfigured;}
			set
			{
				m_bLocalConfigured = value;
				UpdateSummary();
			}
		}

		public string DirectoryServerMachine
		{
			get {return m_strDirectoryServerMachine;}
			set
			{
				// Null, an empty string, this machine's name or "localhost" all make the summary
				// report the server as this computer.
				m_strDirectoryServerMachine = value;
				UpdateSummary();
			}
		}

		public bool ShowCustomErrorText
		{
			get {return m_bIsNonStandardErrorDesc;}
			set
			{
				m_bIsNonStandardErrorDesc = value;
				UpdateSummary();
			}
		}

		public string ErrorDescription
		{
			get {return m_strErrorDescription;}
			set
			{
				m_strErrorDescription = value;
				UpdateSummary();
			}
		}
	}
}
