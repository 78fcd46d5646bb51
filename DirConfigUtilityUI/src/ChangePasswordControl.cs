/*
 * A user control collects an old password, a new password and its confirmation for an account name
 * that is shown read-only, and reports the result to its host through two events. The host calls
 * btnGo_Click, which runs CheckFields and raises OkEvent only when no check fails; btnCancel_Click
 * asks for confirmation and raises CancelEvent on Yes. Setting PswMinLen or NetworkScope re-runs
 * UpdateTexts, so the description always shows the current scope and minimum length. The
 * constructor loads the string resources before the first UpdateTexts call, which reads from them.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace DirConfigUtilityUI
{
	/// <summary>
	/// Wizard step that changes the expired password of the account signed in on the login step.
	/// The wizard presses Go through btnGo_Click; OkEvent is raised only when the new password
	/// passes its checks, and the wizard then reads NewPassword.
	/// </summary>
	public class ChangePasswordControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblOldPassword;
		private System.Windows.Forms.TextBox txtOldPassword;
		private System.Windows.Forms.Label lblNewPassword;
		private System.Windows.Forms.TextBox txtNewPassword;
		private System.Windows.Forms.Label lblConfirm;
		private System.Windows.Forms.TextBox txtConfirm;
		private System.Windows.Forms.Label lblError;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Backing delegate for OkEvent. It is null until a handler is added, so FireOkEvent checks
		/// for null before invoking it.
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

		// resource file for all strings
		private System.Resources.ResourceManager m_resources = null;
		/// <summary>
		/// Picks which description resource UpdateTexts formats. It starts as true, so the network
		/// text shows until the host sets NetworkScope.
		/// </summary>
		private bool m_bNetworkScope = true;
		/// <summary>
		/// With 0 the length check in CheckFields can never fail, because a length is never below
		/// 0, so only the empty-field check applies.
		/// </summary>
		private int m_nPswMinLen = 0;

		public ChangePasswordControl()
		{
			InitializeComponent();
			// The manager must exist before UpdateTexts below, which reads from it.
			// InitializeComponent must run first because UpdateTexts writes to lblDescription.
			m_resources = new System.Resources.ResourceManager("DirConfigUtilityUI.ConfigUtilUIResource",
																System.Reflection.Assembly.GetExecutingAssembly());
			UpdateTexts();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChangePasswordControl));
			this.lblTitle = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblOldPassword = new System.Windows.Forms.Label();
			this.txtOldPassword = new System.Windows.Forms.TextBox();
			this.lblNewPassword = new System.Windows.Forms.Label();
			this.txtNewPassword = new System.Windows.Forms.TextBox();
			this.lblConfirm = new System.Windows.Forms.Label();
			this.txtConfirm = new System.Windows.Forms.TextBox();
			this.lblError = new System.Windows.Forms.Label();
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
			// lblDescription
			// 
			this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDescription.Anchor")));
			this.lblDescription.Location = ((System.Drawing.Point)(resources.GetObject("lblDescription.Location")));
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = ((System.Drawing.Size)(resources.GetObject("lblDescription.Size")));
			this.lblDescription.TabIndex = ((int)(resources.GetObject("lblDescription.TabIndex")));
			this.lblDescription.Text = resources.GetString("lblDescription.Text");
			// 
			// lblUserName
			// 
			this.lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUserName.Anchor")));
			this.lblUserName.Location = ((System.Drawing.Point)(resources.GetObject("lblUserName.Location")));
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = ((System.Drawing.Size)(resources.GetObject("lblUserName.Size")));
			this.lblUserName.TabIndex = ((int)(resources.GetObject("lblUserName.TabIndex")));
			this.lblUserName.Text = resources.GetString("lblUserName.Text");
			// 
			// txtUserName
			// 
			this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtUserName.Anchor")));
			this.txtUserName.Location = ((System.Drawing.Point)(resources.GetObject("txtUserName.Location")));
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.ReadOnly = true;
			this.txtUserName.Size = ((System.Drawing.Size)(resources.GetObject("txtUserName.Size")));
			this.txtUserName.TabIndex = ((int)(resources.GetObject("txtUserName.TabIndex")));
			this.txtUserName.Text = resources.GetString("txtUserName.Text");
			// 
			// lblOldPassword
			// 
			this.lblOldPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblOldPassword.Anchor")));
			this.lblOldPassword.Location = ((System.Drawing.Point)(resources.GetObject("lblOldPassword.Location")));
			this.lblOldPassword.Name = "lblOldPassword";
			this.lblOldPassword.Size = ((System.Drawing.Size)(resources.GetObject("lblOldPassword.Size")));
			this.lblOldPassword.TabIndex = ((int)(resources.GetObject("lblOldPassword.TabIndex")));
			this.lblOldPassword.Text = resources.GetString("lblOldPassword.Text");
			// 
			// txtOldPassword
			// 
			this.txtOldPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtOldPassword.Anchor")));
			this.txtOldPassword.Location = ((System.Drawing.Point)(resources.GetObject("txtOldPassword.Location")));
			this.txtOldPassword.Name = "txtOldPassword";
			this.txtOldPassword.PasswordChar = '*';
			this.txtOldPassword.Size = ((System.Drawing.Size)(resources.GetObject("txtOldPassword.Size")));
			this.txtOldPassword.TabIndex = ((int)(resources.GetObject("txtOldPassword.TabIndex")));
			this.txtOldPassword.Text = resources.GetString("txtOldPassword.Text");
			// 
			// lblNewPassword
			// 
			this.lblNewPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNewPassword.Anchor")));
			this.lblNewPassword.Location = ((System.Drawing.Point)(resources.GetObject("lblNewPassword.Location")));
			this.lblNewPassword.Name = "lblNewPassword";
			this.lblNewPassword.Size = ((System.Drawing.Size)(resources.GetObject("lblNewPassword.Size")));
			this.lblNewPassword.TabIndex = ((int)(resources.GetObject("lblNewPassword.TabIndex")));
			this.lblNewPassword.Text = resources.GetString("lblNewPassword.Text");
			// 
			// txtNewPassword
			// 
			this.txtNewPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtNewPassword.Anchor")));
			this.txtNewPassword.Location = ((System.Drawing.Point)(resources.GetObject("txtNewPassword.Location")));
			this.txtNewPassword.Name = "txtNewPassword";
			this.txtNewPassword.PasswordChar = '*';
			this.txtNewPassword.Size = ((System.Drawing.Size)(resources.GetObject("txtNewPassword.Size")));
			this.txtNewPassword.TabIndex = ((int)(resources.GetObject("txtNewPassword.TabIndex")));
			this.txtNewPassword.Text = resources.GetString("txtNewPassword.Text");
			// 
			// lblConfirm
			// 
			this.lblConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblConfirm.Anchor")));
			this.lblConfirm.Location = ((System.Drawing.Point)(resources.GetObject("lblConfirm.Location")));
			this.lblConfirm.Name = "lblConfirm";
			this.lblConfirm.Size = ((System.Drawing.Size)(resources.GetObject("lblConfirm.Size")));
			this.lblConfirm.TabIndex = ((int)(resources.GetObject("lblConfirm.TabIndex")));
			this.lblConfirm.Text = resources.GetString("lblConfirm.Text");
			// 
			// txtConfirm
			// 
			this.txtConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtConfirm.Anchor")));
			this.txtConfirm.Location = ((System.Drawing.Point)(resources.GetObject("txtConfirm.Location")));
			this.txtConfirm.Name = "txtConfirm";
			this.txtConfirm.PasswordChar = '*';
			this.txtConfirm.Size = ((System.Drawing.Size)(resources.GetObject("txtConfirm.Size")));
			this.txtConfirm.TabIndex = ((int)(resources.GetObject("txtConfirm.TabIndex")));
			this.txtConfirm.Text = resources.GetString("txtConfirm.Text");
			// 
			// lblError
			// 
			this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblError.Anchor")));
			this.lblError.ForeColor = System.Drawing.Color.Red;
			this.lblError.Location = ((System.Drawing.Point)(resources.GetObject("lblError.Location")));
			this.lblError.Name = "lblError";
			this.lblError.Size = ((System.Drawing.Size)(resources.GetObject("lblError.Size")));
			this.lblError.TabIndex = ((int)(resources.GetObject("lblError.TabIndex")));
			this.lblError.Text = resources.GetString("lblError.Text");
			// 
			// ChangePasswordControl
			// 
			this.Controls.Add(this.lblError);
			this.Controls.Add(this.txtConfirm);
			this.Controls.Add(this.lblConfirm);
			this.Controls.Add(this.txtNewPassword);
			this.Controls.Add(this.lblNewPassword);
			this.Controls.Add(this.txtOldPassword);
			this.Controls.Add(this.lblOldPassword);
			this.Controls.Add(this.txtUserName);
			this.Controls.Add(this.lblUserName);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblTitle);
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Name = "ChangePasswordControl";
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		#endregion

		private void UpdateTexts()
		{
			// The minimum length is passed as the only format argument. For example, with
			// NetworkScope false and PswMinLen 8, the local description is formatted with 8.
			lblDescription.Text = String.Format(m_resources.GetString(m_bNetworkScope ? "IDS_CHANGE_PASSWORD_NETWORK_DESC"
																						: "IDS_CHANGE_PASSWORD_LOCAL_DESC"), m_nPswMinLen);
		}

		/// <summary>
		/// Shows the first failed check under the fields and puts the caret in its field: the old
		/// password is needed, and the new one must reach PswMinLen and match its confirmation.
		/// </summary>
		private bool CheckFields()
		{
			// Both values stay null when every check passes. Only the first failing branch sets
			// them, so at most one message is shown.
			string	strError = null;
			Control	oField = null;
			if (0 == txtOldPassword.Text.Length)
			{
				strError = m_resources.GetString("IDS_ERROR_EMPTY_PASSWORD");
				oField = txtOldPassword;
			}
			else if (0 == txtNewPassword.Text.Length)
			{
				strError = m_resources.GetString("IDS_ERROR_EMPTY_PASSWORD");
				oField = txtNewPassword;
			}
			else if (txtNewPassword.Text.Length < m_nPswMinLen)
			{
				strError = String.Format(m_resources.GetString("IDS_ERROR_PASSWORD_TOO_SHORT"), m_nPswMinLen);
				oField = txtNewPassword;
			}
			else if (txtNewPassword.Text != txtConfirm.Text)
			{
				strError = m_resources.GetString("IDS_ERROR_PASSWORDS_NOT_MATCHED");
				oField = txtConfirm;
			}
			// Clearing the label on success removes a message left over from an earlier failed
			// attempt.
			lblError.Text = (null == strError) ? String.Empty : strError;
			if (null != oField)
				oField.Focus();
			return (null == strError);
		}

		///////////////////////////////////////////
		//
		public virtual void btnGo_Click()
		{
			// broadcast the fact that the user wants to proceed, once the new password is valid
			if (CheckFields())
				FireOkEvent();
		}

		///////////////////////////////////////////
		//
		public virtual void btnCancel_Click()
		{
			// If the user answers No, the step stays as it is and no event is raised.
			string strMsg = m_resources.GetString("IDS_CANCEL_CONFIRMATION");
			string strTitle = m_resources.GetString("IDS_FTD_CONFIG_UTILITY_TITLE");

			DialogResult dr = MessageBox.Show(strMsg, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (dr == DialogResult.Yes)
			{
				FireCancelEvent();
			}
		}

		public void SetUserNameControlFocus()
		{
			txtUserName.Focus();
		}

		public virtual string UserName
		{
			get {return txtUserName.Text;}
			set {txtUserName.Text = value;}
		}

		public virtual string OldPassword
		{
			get {return txtOldPassword.Text;}
			set {txtOldPassword.Text = value;}
		}

		/// <summary>
		/// Read-only. It returns the raw text at any time, but that text has passed CheckFields
		/// only when it is read after OkEvent.
		/// </summary>
		public string NewPassword
		{
			get {return txtNewPassword.Text;}
		}

		public int PswMinLen
		{
			get {return m_nPswMinLen;}
			set
			{
				// Re-formatting the description keeps the displayed minimum equal to the one
				// CheckFields enforces.
				m_nPswMinLen = value;
				UpdateTexts();
			}
		}

		/// <summary>
		/// True for the network directory's account, false for the local one's.
		/// </summary>
		public bool NetworkScope
		{
			set
			{
				m_bNetworkScope = value;
				UpdateTexts();
			}
		}
	}
}
