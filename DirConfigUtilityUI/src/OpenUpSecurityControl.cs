/*
 * A wizard step that asks whether only administrators or all users get access, and reports the
 * answer to a host through OkEvent and CancelEvent. The host sets NetworkScopeActive to choose
 * between the network and local wording, and reads LockDown or OpenUp to get the choice. Both
 * properties read and write the same two radio buttons, so one is always the complement of the
 * other. The host calls btnGo_Click and btnCancel_Click directly to confirm or cancel the step.
 */
#region
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
#endregion
namespace DirConfigUtilityUI
{
    public class OpenUpSecurityControl : System.Windows.Forms.UserControl
    {
        #region Class members
        protected System.Windows.Forms.Label lblHelp;
        protected System.Windows.Forms.Button btnGo;
        protected System.Windows.Forms.Button btnCancel;
        protected System.Windows.Forms.RadioButton radioAdminOnly;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblSubTitle;
        private System.Windows.Forms.Label lblOnlyAdminHelp;
        private System.Windows.Forms.Label lblAllUsersHelp;
        protected System.Windows.Forms.RadioButton radioAllUsers; 
        #region Event members
        /// <summary>
        /// Backing delegate for OkEvent, and null while nobody is subscribed, which is why
        /// FireOkEvent checks it before invoking.
        /// </summary>
        protected event System.EventHandler m_OkEvent;
        /// <summary>
        /// Expose this event, that raised when the step is confirmed
        /// </summary>
        public event System.EventHandler OkEvent
        {
            add
            {
                // Add a new event to the multicast event
                m_OkEvent += value;
            }
            remove
            {
                // Remove an event from the multicast event
                m_OkEvent -= value;
            }
        }
        /// <summary>
        /// Raises OkEvent with this control as sender; with no subscribers it does nothing.
        /// </summary>
        public void FireOkEvent()
        {
            // If someone is listening for the event, then notify them
            if (m_OkEvent != null)
                m_OkEvent(this, EventArgs.Empty);
        }
        protected event System.EventHandler m_CancelEvent;
        /// <summary>
        /// Expose this event, that raised when cancelling is confirmed
        /// </summary>
        public event System.EventHandler CancelEvent
        {
            add
            {
                // Add a new event to the multicast event
                m_CancelEvent += value;
            }
            remove
            {
                // Remove an event from the multicast event
                m_CancelEvent -= value;
            }
        }
        /// <summary>
        /// Same pattern as FireOkEvent, for CancelEvent.
        /// </summary>
        public void FireCancelEvent()
        {
            // If someone is listening for the event, then notify them
            if (m_CancelEvent != null)
                m_CancelEvent(this, EventArgs.Empty);
        }
        #endregion
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// String table used at run time for the captions, the scope-dependent label texts and the
        /// cancel prompt. The per-type manager inside InitializeComponent supplies only layout and
        /// designer values.
        /// </summary>
        public System.Resources.ResourceManager m_resources = null;
        /// <summary>
        /// Starts true, so the network wording is used unless the host sets NetworkScopeActive to
        /// false.
        /// </summary>
        protected bool m_bNetworkScopeIsActive = true;
        #endregion
        public OpenUpSecurityControl()
        {
            // Initialize the container
            InitializeComponent();
            // Created after InitializeComponent, so the labels exist and the NetworkScopeActive
            // setter can be used straight after construction.
            m_resources = new System.Resources.ResourceManager( 
                                                                "DirConfigUtilityUI.ConfigUtilUIResource", 
                                                                System.Reflection.Assembly.GetExecutingAssembly());
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OpenUpSecurityControl));
            this.lblHelp = new System.Windows.Forms.Label();
            this.btnGo = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.radioAdminOnly = new System.Windows.Forms.RadioButton();
            this.radioAllUsers = new System.Windows.Forms.RadioButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.lblOnlyAdminHelp = new System.Windows.Forms.Label();
            this.lblAllUsersHelp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHelp
            // 
            this.lblHelp.AccessibleDescription = resources.GetString("lblHelp.AccessibleDescription");
            this.lblHelp.AccessibleName = resources.GetString("lblHelp.AccessibleName");
            this.lblHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHelp.Anchor")));
            this.lblHelp.AutoSize = ((bool)(resources.GetObject("lblHelp.AutoSize")));
            this.lblHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHelp.Dock")));
            this.lblHelp.Enabled = ((bool)(resources.GetObject("lblHelp.Enabled")));
            this.lblHelp.Font = ((System.Drawing.Font)(resources.GetObject("lblHelp.Font")));
            this.lblHelp.Image = ((System.Drawing.Image)(resources.GetObject("lblHelp.Image")));
            this.lblHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHelp.ImageAlign")));
            this.lblHelp.ImageIndex = ((int)(resources.GetObject("lblHelp.ImageIndex")));
            this.lblHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHelp.ImeMode")));
            this.lblHelp.Location = ((System.Drawing.Point)(resources.GetObject("lblHelp.Location")));
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHelp.RightToLeft")));
            this.lblHelp.Size = ((System.Drawing.Size)(resources.GetObject("lblHelp.Size")));
            this.lblHelp.TabIndex = ((int)(resources.GetObject("lblHelp.TabIndex")));
            this.lblHelp.Text = resources.GetString("lblHelp.Text");
            this.lblHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHelp.TextAlign")));
            this.lblHelp.Visible = ((bool)(resources.GetObject("lblHelp.Visible")));
            // 
            // btnGo
            // 
            this.btnGo.AccessibleDescription = resources.GetString("btnGo.AccessibleDescription");
            this.btnGo.AccessibleName = resources.GetString("btnGo.AccessibleName");
            this.btnGo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnGo.Anchor")));
            this.btnGo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGo.BackgroundImage")));
            this.btnGo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnGo.Dock")));
            this.btnGo.Enabled = ((bool)(resources.GetObject("btnGo.Enabled")));
            this.btnGo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnGo.FlatStyle")));
            this.btnGo.Font = ((System.Drawing.Font)(resources.GetObject("btnGo.Font")));
            this.btnGo.Image = ((System.Drawing.Image)(resources.GetObject("btnGo.Image")));
            this.btnGo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGo.ImageAlign")));
            this.btnGo.ImageIndex = ((int)(resources.GetObject("btnGo.ImageIndex")));
            this.btnGo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnGo.ImeMode")));
            this.btnGo.Location = ((System.Drawing.Point)(resources.GetObject("btnGo.Location")));
            this.btnGo.Name = "btnGo";
            this.btnGo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnGo.RightToLeft")));
            this.btnGo.Size = ((System.Drawing.Size)(resources.GetObject("btnGo.Size")));
            this.btnGo.TabIndex = ((int)(resources.GetObject("btnGo.TabIndex")));
            this.btnGo.Text = resources.GetString("btnGo.Text");
            this.btnGo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGo.TextAlign")));
            this.btnGo.Visible = ((bool)(resources.GetObject("btnGo.Visible")));
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
            this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
            this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
            this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
            this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
            this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
            this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
            this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
            this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
            this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
            this.btnCancel.Text = resources.GetString("btnCancel.Text");
            this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
            this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
            // 
            // radioAdminOnly
            // 
            this.radioAdminOnly.AccessibleDescription = resources.GetString("radioAdminOnly.AccessibleDescription");
            this.radioAdminOnly.AccessibleName = resources.GetString("radioAdminOnly.AccessibleName");
            this.radioAdminOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioAdminOnly.Anchor")));
            this.radioAdminOnly.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioAdminOnly.Appearance")));
            this.radioAdminOnly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioAdminOnly.BackgroundImage")));
            this.radioAdminOnly.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioAdminOnly.CheckAlign")));
            this.radioAdminOnly.Checked = true;
            this.radioAdminOnly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioAdminOnly.Dock")));
            this.radioAdminOnly.Enabled = ((bool)(resources.GetObject("radioAdminOnly.Enabled")));
            this.radioAdminOnly.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioAdminOnly.FlatStyle")));
            this.radioAdminOnly.Font = ((System.Drawing.Font)(resources.GetObject("radioAdminOnly.Font")));
            this.radioAdminOnly.Image = ((System.Drawing.Image)(resources.GetObject("radioAdminOnly.Image")));
            this.radioAdminOnly.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioAdminOnly.ImageAlign")));
            this.radioAdminOnly.ImageIndex = ((int)(resources.GetObject("radioAdminOnly.ImageIndex")));
            this.radioAdminOnly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioAdminOnly.ImeMode")));
            this.radioAdminOnly.Location = ((System.Drawing.Point)(resources.GetObject("radioAdminOnly.Location")));
            this.radioAdminOnly.Name = "radioAdminOnly";
            this.radioAdminOnly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioAdminOnly.RightToLeft")));
            this.radioAdminOnly.Size = ((System.Drawing.Size)(resources.GetObject("radioAdminOnly.Size")));
            this.radioAdminOnly.TabIndex = ((int)(resources.GetObject("radioAdminOnly.TabIndex")));
            this.radioAdminOnly.TabStop = true;
            this.radioAdminOnly.Text = resources.GetString("radioAdminOnly.Text");
            this.radioAdminOnly.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioAdminOnly.TextAlign")));
            this.radioAdminOnly.Visible = ((bool)(resources.GetObject("radioAdminOnly.Visible")));
            // 
            // radioAllUsers
            // 
            this.radioAllUsers.AccessibleDescription = resources.GetString("radioAllUsers.AccessibleDescription");
            this.radioAllUsers.AccessibleName = resources.GetString("radioAllUsers.AccessibleName");
            this.radioAllUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioAllUsers.Anchor")));
            this.radioAllUsers.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioAllUsers.Appearance")));
            this.radioAllUsers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioAllUsers.BackgroundImage")));
            this.radioAllUsers.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioAllUsers.CheckAlign")));
            this.radioAllUsers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioAllUsers.Dock")));
            this.radioAllUsers.Enabled = ((bool)(resources.GetObject("radioAllUsers.Enabled")));
            this.radioAllUsers.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioAllUsers.FlatStyle")));
            this.radioAllUsers.Font = ((System.Drawing.Font)(resources.GetObject("radioAllUsers.Font")));
            this.radioAllUsers.Image = ((System.Drawing.Image)(resources.GetObject("radioAllUsers.Image")));
            this.radioAllUsers.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioAllUsers.ImageAlign")));
            this.radioAllUsers.ImageIndex = ((int)(resources.GetObject("radioAllUsers.ImageIndex")));
            this.radioAllUsers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioAllUsers.ImeMode")));
            this.radioAllUsers.Location = ((System.Drawing.Point)(resources.GetObject("radioAllUsers.Location")));
            this.radioAllUsers.Name = "radioAllUsers";
            this.radioAllUsers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioAllUsers.RightToLeft")));
            this.radioAllUsers.Size = ((System.Drawing.Size)(resources.GetObject("radioAllUsers.Size")));
            this.radioAllUsers.TabIndex = ((int)(resources.GetObject("radioAllUsers.TabIndex")));
            this.radioAllUsers.Text = resources.GetString("radioAllUsers.Text");
            this.radioAllUsers.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioAllUsers.TextAlign")));
            this.radioAllUsers.Visible = ((bool)(resources.GetObject("radioAllUsers.Visible")));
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
            // lblSubTitle
            // 
            this.lblSubTitle.AccessibleDescription = resources.GetString("lblSubTitle.AccessibleDescription");
            this.lblSubTitle.AccessibleName = resources.GetString("lblSubTitle.AccessibleName");
            this.lblSubTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSubTitle.Anchor")));
            this.lblSubTitle.AutoSize = ((bool)(resources.GetObject("lblSubTitle.AutoSize")));
            this.lblSubTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSubTitle.Dock")));
            this.lblSubTitle.Enabled = ((bool)(resources.GetObject("lblSubTitle.Enabled")));
            this.lblSubTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblSubTitle.Font")));
            this.lblSubTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblSubTitle.Image")));
            this.lblSubTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSubTitle.ImageAlign")));
            this.lblSubTitle.ImageIndex = ((int)(resources.GetObject("lblSubTitle.ImageIndex")));
            this.lblSubTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSubTitle.ImeMode")));
            this.lblSubTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblSubTitle.Location")));
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSubTitle.RightToLeft")));
            this.lblSubTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblSubTitle.Size")));
            this.lblSubTitle.TabIndex = ((int)(resources.GetObject("lblSubTitle.TabIndex")));
            this.lblSubTitle.Text = resources.GetString("lblSubTitle.Text");
            this.lblSubTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSubTitle.TextAlign")));
            this.lblSubTitle.Visible = ((bool)(resources.GetObject("lblSubTitle.Visible")));
            this.lblSubTitle.Click += new System.EventHandler(this.lblSubTitle_Click);
            // 
            // lblOnlyAdminHelp
            // 
            this.lblOnlyAdminHelp.AccessibleDescription = resources.GetString("lblOnlyAdminHelp.AccessibleDescription");
            this.lblOnlyAdminHelp.AccessibleName = resources.GetString("lblOnlyAdminHelp.AccessibleName");
            this.lblOnlyAdminHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblOnlyAdminHelp.Anchor")));
            this.lblOnlyAdminHelp.AutoSize = ((bool)(resources.GetObject("lblOnlyAdminHelp.AutoSize")));
            this.lblOnlyAdminHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblOnlyAdminHelp.Dock")));
            this.lblOnlyAdminHelp.Enabled = ((bool)(resources.GetObject("lblOnlyAdminHelp.Enabled")));
            this.lblOnlyAdminHelp.Font = ((System.Drawing.Font)(resources.GetObject("lblOnlyAdminHelp.Font")));
            this.lblOnlyAdminHelp.Image = ((System.Drawing.Image)(resources.GetObject("lblOnlyAdminHelp.Image")));
            this.lblOnlyAdminHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOnlyAdminHelp.ImageAlign")));
            this.lblOnlyAdminHelp.ImageIndex = ((int)(resources.GetObject("lblOnlyAdminHelp.ImageIndex")));
            this.lblOnlyAdminHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblOnlyAdminHelp.ImeMode")));
            this.lblOnlyAdminHelp.Location = ((System.Drawing.Point)(resources.GetObject("lblOnlyAdminHelp.Location")));
            this.lblOnlyAdminHelp.Name = "lblOnlyAdminHelp";
            this.lblOnlyAdminHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblOnlyAdminHelp.RightToLeft")));
            this.lblOnlyAdminHelp.Size = ((System.Drawing.Size)(resources.GetObject("lblOnlyAdminHelp.Size")));
            this.lblOnlyAdminHelp.TabIndex = ((int)(resources.GetObject("lblOnlyAdminHelp.TabIndex")));
            this.lblOnlyAdminHelp.Text = resources.GetString("lblOnlyAdminHelp.Text");
            this.lblOnlyAdminHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOnlyAdminHelp.TextAlign")));
            this.lblOnlyAdminHelp.Visible = ((bool)(resources.GetObject("lblOnlyAdminHelp.Visible")));
            // 
            // lblAllUsersHelp
            // 
            this.lblAllUsersHelp.AccessibleDescription = resources.GetString("lblAllUsersHelp.AccessibleDescription");
            this.lblAllUsersHelp.AccessibleName = resources.GetString("lblAllUsersHelp.AccessibleName");
            this.lblAllUsersHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAllUsersHelp.Anchor")));
            this.lblAllUsersHelp.AutoSize = ((bool)(resources.GetObject("lblAllUsersHelp.AutoSize")));
            this.lblAllUsersHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAllUsersHelp.Dock")));
            this.lblAllUsersHelp.Enabled = ((bool)(resources.GetObject("lblAllUsersHelp.Enabled")));
            this.lblAllUsersHelp.Font = ((System.Drawing.Font)(resources.GetObject("lblAllUsersHelp.Font")));
            this.lblAllUsersHelp.Image = ((System.Drawing.Image)(resources.GetObject("lblAllUsersHelp.Image")));
            this.lblAllUsersHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAllUsersHelp.ImageAlign")));
            this.lblAllUsersHelp.ImageIndex = ((int)(resources.GetObject("lblAllUsersHelp.ImageIndex")));
            this.lblAllUsersHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAllUsersHelp.ImeMode")));
            this.lblAllUsersHelp.Location = ((System.Drawing.Point)(resources.GetObject("lblAllUsersHelp.Location")));
            this.lblAllUsersHelp.Name = "lblAllUsersHelp";
            this.lblAllUsersHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAllUsersHelp.RightToLeft")));
            this.lblAllUsersHelp.Size = ((System.Drawing.Size)(resources.GetObject("lblAllUsersHelp.Size")));
            this.lblAllUsersHelp.TabIndex = ((int)(resources.GetObject("lblAllUsersHelp.TabIndex")));
            this.lblAllUsersHelp.Text = resources.GetString("lblAllUsersHelp.Text");
            this.lblAllUsersHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAllUsersHelp.TextAlign")));
            this.lblAllUsersHelp.Visible = ((bool)(resources.GetObject("lblAllUsersHelp.Visible")));
            // 
            // OpenUpSecurityControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.lblAllUsersHelp);
            this.Controls.Add(this.lblOnlyAdminHelp);
            this.Controls.Add(this.lblSubTitle);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.radioAllUsers);
            this.Controls.Add(this.radioAdminOnly);
            this.Controls.Add(this.lblHelp);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "OpenUpSecurityControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Load += new System.EventHandler(this.OpenClosedSecurity_Load);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Confirms the step at once, with no prompt.
        /// </summary>
        public void btnGo_Click()
        {
            FireOkEvent();
        }
        public void btnCancel_Click()
        {
            // The prompt text comes from the run-time table, and the caption is this.Text as set
            // in the Load handler.
            String szText = m_resources.GetString("IDS_CANCEL_CONFIRMATION");
            DialogResult dlg = MessageBox.Show(szText, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only a Yes answer raises CancelEvent. On No, nothing is raised and the step stays as
            // it is.
            if( dlg == DialogResult.Yes)
            {
                    FireCancelEvent();
            }
        }
        /// <summary>
        /// Runs when the control is first loaded and applies the wording for the stored scope flag.
        /// lblTitle is set only here, not by the NetworkScopeActive setter.
        /// </summary>
        private void OpenClosedSecurity_Load(object sender, System.EventArgs e)
        {
            lblTitle.Enabled = true;
            lblTitle.Show();
            // Becomes the caption of the cancel confirmation box.
            this.Text = m_resources.GetString("IDS_FTD_CONFIG_UTILITY_TITLE");
            if( m_bNetworkScopeIsActive == true)
            {
                lblTitle.Text = m_resources.GetString("IDS_SET_PERMISSION_FOR_GLOBAL_STEP_DESC");
                lblHelp.Text = m_resources.GetString("IDS_SCOPE_SEC_HELP_TEXT");
                lblSubTitle.Text = m_resources.GetString("IDS_SECURITY_SUB_TITLE");
                lblOnlyAdminHelp.Text = m_resources.GetString("IDS_ONLY_ADMINISTRATORS_HELP");
                lblAllUsersHelp.Text = m_resources.GetString("IDS_ALL_USERS_HELP");
            }
            else
            {
                lblTitle.Text = m_resources.GetString("IDS_SET_PERMISSION_FOR_LOCAL_STEP_DESC");
                lblHelp.Text = m_resources.GetString("IDS_SCOPE_SEC_LOCAL_HELP_TEXT");
                lblSubTitle.Text = m_resources.GetString("IDS_SECURITY_LOCAL_SUB_TITLE");
                lblOnlyAdminHelp.Text = m_resources.GetString("IDS_ONLY_ADMINISTRATORS_LOCAL_HELP");
                lblAllUsersHelp.Text = m_resources.GetString("IDS_ALL_USERS_LOCAL_HELP");
            }
        }

        private void lblSubTitle_Click(object sender, System.EventArgs e)
        {
        
        }

        /// <summary>
        /// True when the administrators-only option is selected, which is the default because
        /// InitializeComponent checks it. Setting either value also sets the other radio button, so
        /// exactly one stays checked. For example, LockDown = false checks radioAllUsers, and
        /// OpenUp then reads true.
        /// </summary>
        public bool LockDown
        {
            get
            {
                return radioAdminOnly.Checked;
            }
            set
            {
                radioAdminOnly.Checked = value;
                if( value == true )
                    radioAllUsers.Checked = false;
                else
                    radioAllUsers.Checked = true;
            }
        }
        /// <summary>
        /// Mirror of LockDown: setting true selects all users and clears administrators-only, and
        /// setting false does the reverse.
        /// </summary>
        public bool OpenUp
        {
            get
            {
                return radioAllUsers.Checked;
            }
            set
            {
                radioAllUsers.Checked = value;
                if( value == true )
                    radioAdminOnly.Checked = false;
                else
                    radioAdminOnly.Checked = true;

            }
        }
        /// <summary>
        /// Write-only. It stores the flag so a later Load uses the same wording, and it also
        /// rewrites the four help and subtitle labels immediately. This lets the wording change
        /// even after the control is already shown.
        /// </summary>
        public bool NetworkScopeActive
        {
            set
            {
                m_bNetworkScopeIsActive = value;
                if( m_bNetworkScopeIsActive == true)
                {
                    lblHelp.Text = m_resources.GetString("IDS_SCOPE_SEC_HELP_TEXT");
                    lblSubTitle.Text = m_resources.GetString("IDS_SECURITY_SUB_TITLE");
                    lblOnlyAdminHelp.Text = m_resources.GetString("IDS_ONLY_ADMINISTRATORS_HELP");
                    lblAllUsersHelp.Text = m_resources.GetString("IDS_ALL_USERS_HELP");
                }
                else
                {
                    lblHelp.Text = m_resources.GetString("IDS_SCOPE_SEC_LOCAL_HELP_TEXT");
                    lblSubTitle.Text = m_resources.GetString("IDS_SECURITY_LOCAL_SUB_TITLE");
                    lblOnlyAdminHelp.Text = m_resources.GetString("IDS_ONLY_ADMINISTRATORS_LOCAL_HELP");
                    lblAllUsersHelp.Text = m_resources.GetString("IDS_ALL_USERS_LOCAL_HELP");
                }
            }
        }
    }
}
