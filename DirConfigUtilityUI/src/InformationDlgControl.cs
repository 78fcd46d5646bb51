/*
 * A user control showing a title and a description for one step of a configuration sequence.
 * Setting ConfigStep picks the texts: when ShowCustomErrorText is true the title is hidden and
 * ErrorDescription replaces the step text; otherwise resource strings for that step fill the
 * labels. For the security step, NetworkScopeActive chooses between network and local texts.
 * ShowCustomErrorText, ErrorDescription and NetworkScopeActive only store values, so they must be
 * set before ConfigStep for the labels to reflect them.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace DirConfigUtilityUI
{
	/// <summary>
	/// InformationDlgControl: Control to handle informational user control
	/// </summary>
	public class InformationDlgControl : UserControl
	{
		public InformationDlgControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_resources = new ResourceManager("DirConfigUtilityUI.ConfigUtilUIResource", Assembly.GetExecutingAssembly());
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


		public FtdConfigStepEnum	ConfigStep
		{
			get
			{
				return m_FtdConfigStep;
			}
			set
			{
				m_FtdConfigStep = value;
				// Batches the label changes; ResumeLayout(false) at the end does not force an
				// immediate layout pass.
				this.SuspendLayout();

				// Set the string according to the condition
				string  strDescription;
				// Informational message only in case of the following two steps.
				if (FtdConfigStepEnum.enSwitchToLocal == m_FtdConfigStep)
				{
					if (true == m_bIsNonStandardErrorDesc)
					{
						lblTitle.Visible = false;
						Descriptionlabel.Text = m_strErrorDescription;
					}
					else
					{
						lblTitle.Visible = true;
						Descriptionlabel.Text = m_resources.GetString("IDS_SWITCH_COMPUTER_TO_LOCAL_STEP");
						lblTitle.Text = m_resources.GetString("IDS_CONNECT_TO_LOCAL_DIR_TITLE");
					}
				}
				else if (FtdConfigStepEnum.enCreateComputer == m_FtdConfigStep)
				{
					if (true == m_bIsNonStandardErrorDesc)
					{
						lblTitle.Visible = false;
						Descriptionlabel.Text = m_strErrorDescription;
					}
					else
					{
						lblTitle.Visible = true;
						Descriptionlabel.Text = m_resources.GetString("IDS_ADD_COMPUTER_STEP");
						lblTitle.Text = m_resources.GetString("IDS_ADD_COMPUTER_STEP_TITLE");
					}
				}
				// Step Back through message box
				else if (FtdConfigStepEnum.enSwitchBack == m_FtdConfigStep)
				{
					if (true == m_bIsNonStandardErrorDesc)
					{
						lblTitle.Visible = false;
						Descriptionlabel.Text = m_strErrorDescription;
					}
					else
					{
						// Unlike the other steps, switch-back keeps the title hidden even with its
						// standard description.
						lblTitle.Visible = false;
						strDescription = m_resources.GetString("IDS_SWITCH_COMPUTER_TO_ORIGINAL_STEP");
					
						Descriptionlabel.Text = strDescription;
					}

				}
				// Add remote computer for switching to local
				else if (FtdConfigStepEnum.enCreateComputerForLocal == m_FtdConfigStep)
				{
					if (true == m_bIsNonStandardErrorDesc)
					{
						lblTitle.Visible = false;
						Descriptionlabel.Text = m_strErrorDescription;
					}
					else
					{
						lblTitle.Visible = true;
						Descriptionlabel.Text = m_resources.GetString("IDS_ADD_COMPUTER_LOCAL_STEP");
						lblTitle.Text = m_resources.GetString("IDS_ADD_COMPUTER_LOCAL_STEP_TITLE");
					}
				}
				// Final step to open up security through user permission
				// Let the caller know about configure
				else if (FtdConfigStepEnum.enAskToOpenUpSecurity == m_FtdConfigStep)
				{
					if (true == m_bIsNonStandardErrorDesc)
					{
						lblTitle.Visible = false;
						Descriptionlabel.Text = m_strErrorDescription;
					}
					else
					{
						lblTitle.Visible = true;
						// The field starts as true, so the network texts show unless
						// NetworkScopeActive has been set to false.
						if (true == m_bNetworkScopeActive)
						{
							Descriptionlabel.Text = m_resources.GetString("IDS_CONFIG_SECURITY_SETTINGS_DESC");
							lblTitle.Text = m_resources.GetString("IDS_SET_PERMISSION_FOR_GLOBAL_STEP_DESC");
						}
						else
						{
							Descriptionlabel.Text = m_resources.GetString("IDS_CONFIG_SECURITY_SETTINGS_LOCAL_DESC");
							lblTitle.Text = m_resources.GetString("IDS_SET_PERMISSION_FOR_LOCAL_STEP_DESC");
						}										   
					}					
				}
				// Steps without a branch here, such as enOverview, leave both labels unchanged.
				this.ResumeLayout(false);
			}
		}
		

		#region properties
		public bool	ShowCustomErrorText
		{
			get
			{
				return m_bIsNonStandardErrorDesc;
			}
			set
			{
				m_bIsNonStandardErrorDesc = value;
			}
		}

		public string	ErrorDescription
		{
			get
			{
				return m_strErrorDescription;
			}
			set
			{
				m_strErrorDescription = value;
			}
		}		

		public bool NetworkScopeActive
		{			
			set
			{
				m_bNetworkScopeActive = value;
                // Makes the title visible at once, though the title text only changes on the next
                // ConfigStep assignment.
                this.lblTitle.Visible = true;
			}
		}
		#endregion

		#region Code generated by the Windows Form Designer
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Descriptionlabel = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// Descriptionlabel
			// 
			this.Descriptionlabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.Descriptionlabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Descriptionlabel.Location = new System.Drawing.Point(16, 72);
			this.Descriptionlabel.Name = "Descriptionlabel";
			this.Descriptionlabel.Size = new System.Drawing.Size(556, 372);
			this.Descriptionlabel.TabIndex = 0;
			this.Descriptionlabel.Text = "Descriptionlabel";
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(0, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(580, 32);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "lblTitle";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblTitle.Visible = false;

			//
			// groupBox3
			//
			this.groupBox3.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(8, 48);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(560, 3);
			this.groupBox3.TabIndex = 22;
			this.groupBox3.TabStop = false;
			// 
			// InformationDlgControl
			// 
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.Descriptionlabel);
			this.Name = "InformationDlgControl";
			this.Size = new System.Drawing.Size(584, 480);
			this.ResumeLayout(false);

		}
		#endregion

		private Label Descriptionlabel;
		private Label lblTitle;
		private GroupBox groupBox3;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private ResourceManager m_resources = null;
		/// <summary>
		/// The setter has no branch for enOverview, and the designer starts the title hidden, so
		/// the labels keep their designer texts until another step is assigned.
		/// </summary>
		protected FtdConfigStepEnum	m_FtdConfigStep = FtdConfigStepEnum.enOverview;
		protected string			m_strErrorDescription = null;
		/// <summary>
		/// When true, each handled step shows m_strErrorDescription in the description label and
		/// hides the title.
		/// </summary>
		protected bool				m_bIsNonStandardErrorDesc = false;
		bool						m_bNetworkScopeActive = true;

	}
}
