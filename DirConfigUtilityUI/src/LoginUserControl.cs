/*
 * A user control collects a login name and password, with a confirmation field for new accounts,
 * and shows read-only check boxes describing an administrators group. The host sets CreateUser,
 * PswMinLen and NetworkScopeActive, and each setter re-runs UpdateTexts to refresh the title, the
 * description and the confirmation field's visibility. btnGo_Click validates through CheckFields
 * and raises OkEvent only on success, after which the host reads Login and Password.
 * btnCancel_Click asks for confirmation and raises CancelEvent on Yes. The constructor loads the
 * string resources before UpdateTexts first reads them.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace DirConfigUtilityUI
{
	/// <summary>
	/// Wizard step that signs in an administrator of the directory (CreateUser false) or names a
	/// new one (CreateUser true). The wizard presses Go through btnGo_Click; OkEvent is raised only
	/// when the fields pass their checks, otherwise the reason is shown under the fields.
	/// </summary>
	public class LoginUserControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblLogin;
		private System.Windows.Forms.TextBox txtLogin;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblConfirm;
		private System.Windows.Forms.TextBox txtConfirm;
		private System.Windows.Forms.Label lblError;
		private System.Windows.Forms.GroupBox grpAdministrators;
		private System.Windows.Forms.CheckBox chkWindowsAdministrators;
		private System.Windows.Forms.CheckBox chkUsers;
		private System.Windows.Forms.CheckBox chkWindowsUsers;
		private System.Windows.Forms.CheckBox chkGroups;
		private System.Windows.Forms.CheckBox chkWindowsGroups;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Backing delegate for OkEvent. It is null until a handler is added, which FireOkEvent
		/// checks before invoking it.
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
		/// When false, CheckFields skips the length and confirmation checks and UpdateTexts hides
		/// the confirmation field.
		/// </summary>
		private bool m_bCreateUser = false;
		/// <summary>
		/// Picks the title resource in UpdateTexts. It starts as true, so the global title shows
		/// until the host sets NetworkScopeActive.
		/// </summary>
		private bool m_bNetworkScopeActive = true;
		/// <summary>
		/// Checked only for a new account; stays 0 (no minimum) until the wizard sets it.
		/// </summary>
		private int m_nPswMinLen = 0;

		public LoginUserControl()
		{
			InitializeComponent();
			// Created after InitializeComponent and before UpdateTexts, because UpdateTexts writes
			// to the labels and reads strings from this manager.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LoginUserControl));
			this.lblTitle = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblLogin = new System.Windows.Forms.Label();
			this.txtLogin = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblConfirm = new System.Windows.Forms.Label();
			this.txtConfirm = new System.Windows.Forms.TextBox();
			this.lblError = new System.Windows.Forms.Label();
			this.grpAdministrators = new System.Windows.Forms.GroupBox();
			this.chkWindowsAdministrators = new System.Windows.Forms.CheckBox();
			this.chkUsers = new System.Windows.Forms.CheckBox();
			this.chkWindowsUsers = new System.Windows.Forms.CheckBox();
			this.chkGroups = new System.Windows.Forms.CheckBox();
			this.chkWindowsGroups = new System.Windows.Forms.CheckBox();
			this.grpAdministrators.SuspendLayout();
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
			// lblLogin
			// 
			this.lblLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLogin.Anchor")));
			this.lblLogin.Location = ((System.Drawing.Point)(resources.GetObject("lblLogin.Location")));
			this.lblLogin.Name = "lblLogin";
			this.lblLogin.Size = ((System.Drawing.Size)(resources.GetObject("lblLogin.Size")));
			this.lblLogin.TabIndex = ((int)(resources.GetObject("lblLogin.TabIndex")));
			this.lblLogin.Text = resources.GetString("lblLogin.Text");
			// 
			// txtLogin
			// 
			this.txtLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtLogin.Anchor")));
			this.txtLogin.Location = ((System.Drawing.Point)(resources.GetObject("txtLogin.Location")));
			this.txtLogin.Name = "txtLogin";
			this.txtLogin.Size = ((System.Drawing.Size)(resources.GetObject("txtLogin.Size")));
			this.txtLogin.TabIndex = ((int)(resources.GetObject("txtLogin.TabIndex")));
			this.txtLogin.Text = resources.GetString("txtLogin.Text");
			// 
			// lblPassword
			// 
			this.lblPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPassword.Anchor")));
			this.lblPassword.Location = ((System.Drawing.Point)(resources.GetObject("lblPassword.Location")));
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = ((System.Drawing.Size)(resources.GetObject("lblPassword.Size")));
			this.lblPassword.TabIndex = ((int)(resources.GetObject("lblPassword.TabIndex")));
			this.lblPassword.Text = resources.GetString("lblPassword.Text");
			// 
			// txtPassword
			// 
			this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPassword.Anchor")));
			this.txtPassword.Location = ((System.Drawing.Point)(resources.GetObject("txtPassword.Location")));
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = ((System.Drawing.Size)(resources.GetObject("txtPassword.Size")));
			this.txtPassword.TabIndex = ((int)(resources.GetObject("txtPassword.TabIndex")));
			this.txtPassword.Text = resources.GetString("txtPassword.Text");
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
			// grpAdministrators
			// 
			this.grpAdministrators.Controls.Add(this.chkWindowsAdministrators);
			this.grpAdministrators.Controls.Add(this.chkUsers);
			this.grpAdministrators.Controls.Add(this.chkWindowsUsers);
			this.grpAdministrators.Controls.Add(this.chkGroups);
			this.grpAdministrators.Controls.Add(this.chkWindowsGroups);
			this.grpAdministrators.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpAdministrators.Anchor")));
			this.grpAdministrators.Location = ((System.Drawing.Point)(resources.GetObject("grpAdministrators.Location")));
			this.grpAdministrators.Name = "grpAdministrators";
			this.grpAdministrators.Size = ((System.Drawing.Size)(resources.GetObject("grpAdministrators.Size")));
			this.grpAdministrators.TabIndex = ((int)(resources.GetObject("grpAdministrators.TabIndex")));
			this.grpAdministrators.Text = resources.GetString("grpAdministrators.Text");
			// 
			// chkWindowsAdministrators
			// 
			this.chkWindowsAdministrators.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkWindowsAdministrators.Anchor")));
			this.chkWindowsAdministrators.AutoCheck = false;
			this.chkWindowsAdministrators.Location = ((System.Drawing.Point)(resources.GetObject("chkWindowsAdministrators.Location")));
			this.chkWindowsAdministrators.Name = "chkWindowsAdministrators";
			this.chkWindowsAdministrators.Size = ((System.Drawing.Size)(resources.GetObject("chkWindowsAdministrators.Size")));
			this.chkWindowsAdministrators.TabIndex = ((int)(resources.GetObject("chkWindowsAdministrators.TabIndex")));
			this.chkWindowsAdministrators.Text = resources.GetString("chkWindowsAdministrators.Text");
			// 
			// chkUsers
			// 
			this.chkUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkUsers.Anchor")));
			this.chkUsers.AutoCheck = false;
			this.chkUsers.Location = ((System.Drawing.Point)(resources.GetObject("chkUsers.Location")));
			this.chkUsers.Name = "chkUsers";
			this.chkUsers.Size = ((System.Drawing.Size)(resources.GetObject("chkUsers.Size")));
			this.chkUsers.TabIndex = ((int)(resources.GetObject("chkUsers.TabIndex")));
			this.chkUsers.Text = resources.GetString("chkUsers.Text");
			// 
			// chkWindowsUsers
			// 
			this.chkWindowsUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkWindowsUsers.Anchor")));
			this.chkWindowsUsers.AutoCheck = false;
			this.chkWindowsUsers.Location = ((System.Drawing.Point)(resources.GetObject("chkWindowsUsers.Location")));
			this.chkWindowsUsers.Name = "chkWindowsUsers";
			this.chkWindowsUsers.Size = ((System.Drawing.Size)(resources.GetObject("chkWindowsUsers.Size")));
			this.chkWindowsUsers.TabIndex = ((int)(resources.GetObject("chkWindowsUsers.TabIndex")));
			this.chkWindowsUsers.Text = resources.GetString("chkWindowsUsers.Text");
			// 
			// chkGroups
			// 
			this.chkGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkGroups.Anchor")));
			this.chkGroups.AutoCheck = false;
			this.chkGroups.Location = ((System.Drawing.Point)(resources.GetObject("chkGroups.Location")));
			this.chkGroups.Name = "chkGroups";
			this.chkGroups.Size = ((System.Drawing.Size)(resources.GetObject("chkGroups.Size")));
			this.chkGroups.TabIndex = ((int)(resources.GetObject("chkGroups.TabIndex")));
			this.chkGroups.Text = resources.GetString("chkGroups.Text");
			// 
			// chkWindowsGroups
			// 
			this.chkWindowsGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkWindowsGroups.Anchor")));
			this.chkWindowsGroups.AutoCheck = false;
			this.chkWindowsGroups.Location = ((System.Drawing.Point)(resources.GetObject("chkWindowsGroups.Location")));
			this.chkWindowsGroups.Name = "chkWindowsGroups";
			this.chkWindowsGroups.Size = ((System.Drawing.Size)(resources.GetObject("chkWindowsGroups.Size")));
			this.chkWindowsGroups.TabIndex = ((int)(resources.GetObject("chkWindowsGroups.TabIndex")));
			this.chkWindowsGroups.Text = resources.GetString("chkWindowsGroups.Text");
			// 
			// LoginUserControl
			// 
			this.Controls.Add(this.grpAdministrators);
			this.Controls.Add(this.lblError);
			this.Controls.Add(this.txtConfirm);
			this.Controls.Add(this.lblConfirm);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtLogin);
			this.Controls.Add(this.lblLogin);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblTitle);
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Name = "LoginUserControl";
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.grpAdministrators.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The title follows the scope; the description and the confirmation field follow
		/// CreateUser, and the description names the minimum password length.
		/// </summary>
		private void UpdateTexts()
		{
			lblTitle.Text = m_resources.GetString(m_bNetworkScopeActive ? "IDS_LOG_ON_USER_TO_GLOBAL_STEP_DESC"
																		: "IDS_LOG_ON_USER_TO_LOCAL_STEP_DESC");
			// Only the create-user text takes an argument. For example, with CreateUser true and
			// PswMinLen 8, it is formatted with 8, while the sign-in text is used as it is.
			if (m_bCreateUser)
				lblDescription.Text = String.Format(m_resources.GetString("IDS_CREATE_USER_DESC"), m_nPswMinLen);
			else
				lblDescription.Text = m_resources.GetString("IDS_LOG_ON_USER_DESC");
			// Hiding the confirmation when signing in matches CheckFields, which compares against
			// txtConfirm only when m_bCreateUser is set.
			lblConfirm.Visible = m_bCreateUser;
			txtConfirm.Visible = m_bCreateUser;
		}

		/// <summary>
		/// Shows the first failed check under the fields and puts the caret in its field. A name
		/// and a password are always needed; a new account's password must also reach PswMinLen
		/// and match its confirmation.
		/// </summary>
		private bool CheckFields()
		{
			string	strError = null;
			Control	oField = null;
			// Trimming means a name made only of spaces counts as empty. The password is not
			// trimmed, and Login still returns the untrimmed text.
			if (0 == txtLogin.Text.Trim().Length)
			{
				strError = m_resources.GetString("IDS_ERROR_EMPTY_LOGIN");
				oField = txtLogin;
			}
			else if (0 == txtPassword.Text.Length)
			{
				strError = m_resources.GetString("IDS_ERROR_EMPTY_PASSWORD");
				oField = txtPassword;
			}
			else if (m_bCreateUser && txtPassword.Text.Length < m_nPswMinLen)
			{
				strError = String.Format(m_resources.GetString("IDS_ERROR_PASSWORD_TOO_SHORT"), m_nPswMinLen);
				oField = txtPassword;
			}
			else if (m_bCreateUser && txtPassword.Text != txtConfirm.Text)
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
		public void btnGo_Click()
		{
			// broadcast the fact that the user wants to proceed, once the fields are valid
			if (CheckFields())
				FireOkEvent();
		}

		///////////////////////////////////////////
		//
		public void btnCancel_Click()
		{
			// If the user answers No, nothing changes and no event is raised.
			string strMsg = m_resources.GetString("IDS_CANCEL_CONFIRMATION");
			string strTitle = m_resources.GetString("IDS_FTD_CONFIG_UTILITY_TITLE");

			DialogResult dr = MessageBox.Show(strMsg, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (dr == DialogResult.Yes)
			{
				FireCancelEvent();
			}
		}

		/// <summary>
		/// Shows which kinds of members the directory's Administrators group holds (in the order
		/// of FTDConfigurationClass.AdminGroupContents), so the user knows which account can sign in.
		/// </summary>
		public void SetFTAdministratorsContents(bool bIsWindowsAdminMember,
												bool bFTUserMembers,
												bool bWindowsUserMembers,
												bool bFTGroupMembers,
												bool bWindowsGroupMembers)
		{
			// AutoCheck is false on these boxes, so clicking does not toggle them. In this code
			// their state changes only through this method.
			chkWindowsAdministrators.Checked	= bIsWindowsAdminMember;
			chkUsers.Checked					= bFTUserMembers;
			chkWindowsUsers.Checked				= bWindowsUserMembers;
			chkGroups.Checked					= bFTGroupMembers;
			chkWindowsGroups.Checked			= bWindowsGroupMembers;
		}

		public void SetUserNameControlFocus()
		{
			txtLogin.Focus();
		}

		/// <summary>
		/// True: a new administrator account is named here, with a confirmed password.
		/// </summary>
		public bool CreateUser
		{
			get {return m_bCreateUser;}
			set
			{
				// Switching the mode re-runs UpdateTexts, which shows or hides the confirmation
				// field. Text already typed in that field is not cleared.
				m_bCreateUser = value;
				UpdateTexts();
			}
		}

		public string Login
		{
			get {return txtLogin.Text;}
			set {txtLogin.Text = value;}
		}

		public string Password
		{
			// Read-only, and returned untrimmed. It has passed CheckFields only when read after
			// OkEvent.
			get {return txtPassword.Text;}
		}

		public int PswMinLen
		{
			get {return m_nPswMinLen;}
			set
			{
				// Re-formatting keeps the minimum shown in the create-user description equal to
				// the one CheckFields enforces.
				m_nPswMinLen = value;
				UpdateTexts();
			}
		}

		public bool NetworkScopeActive
		{
			set
			{
				// Write-only. Setting it re-runs UpdateTexts so the title switches between the
				// global and local resource.
				m_bNetworkScopeActive = value;
				UpdateTexts();
			}
		}
	}
}
