using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;
//For Action
using SolviTo.Security.Interop; 
 
namespace FTDActionGroupCtrl
{
  /// <summary>
  /// Modal Dialog for creating, editing an ActionGroup. See .NET System.Windows.Forms.Form class for more details.
  /// </summary>
  internal class ActionCtrl : System.Windows.Forms.Form
  {
    private const string FTS_SOLVITO_ACTION_PROV_CLSID = "{C83467EB-B9F9-4C87-9FEA-57062FA21F05}";
    private SolviTo.Security.Interop.IRNASecurity iRNASec = null;
    private SolviTo.Security.Interop.IRNASecurityProviders iProviders = null;
    private SolviTo.Security.Interop.IRNASecurityActionProvider iActionProvider = null;
    private SolviTo.Security.Interop.IRNASecurityActionGroupManagement iRNASecurityActionGroup = null;
    private ResourceManager m_resourceManager = new ResourceManager(typeof(ActionCtrl));
    private Point m_InitialFormPosition = new Point(0,0);
    private string m_ActionGroupName = "";
    private Button OKButton;
    private Button CnclButton;
    private ImageList imageList1;
    private System.ComponentModel.IContainer components;
    private bool m_bProperties = false; //caller wants Action Group properties
    private string m_sAppName = "";
    private string m_scopeCLSID = "";
    private Button btnApply;
    private Button btnSrcDst;
    private TreeViewMS treeViewSource;
    private TreeViewMS treeViewDestination;
    private Label labelName;
    private Button btnDstSrc;
    private Label labelSource;
    private Label labelDestination;
    private TextBox textBoxActionGroup;
    private Button btnHelp;

    //To store All actions and its members.
    private Hashtable SystemSource = new Hashtable(new CaseInsensitiveHashCodeProvider(), 
                                                   new CaseInsensitiveComparer());

    /// <summary>
    /// Performs initialization of the newly instantiated object. Instantiated by the application calling the control.
    /// Display a Dialog to Create or Edit ActionGroup
    /// </summary>
    /// <param name="scopeCLSID">Security scope Id</param>
    /// <param name="sAppName">Application name</param>
    /// <param name="x">X-coordinate of the upper-left corner of the Form</param>
    /// <param name="y">Y-coordinate of the upper-left corner of the Form</param>
    /// <param name="ActionGroupName">Action Group Name</param>
    public ActionCtrl(string scopeCLSID,
                      string sAppName,
                      int x, 
                      int y, 
                      string ActionGroupName)
    {
      // Required for Windows Form Designer support
      InitializeComponent();

      m_InitialFormPosition.X = x;
      m_InitialFormPosition.Y = y;
      m_scopeCLSID = scopeCLSID;
      m_sAppName = sAppName;

      //check whether user want to create ActionGroup or its properties
      if (ActionGroupName.Length == 0)
      {
        //working in new Action Group mode
        this.Text = m_resourceManager.GetString("IDS_NEWACTIONGROUP");
        btnApply.Enabled = false;
      }
      else
      {
        m_bProperties = true;
        m_ActionGroupName = ActionGroupName;
        //show the name; it cannot be changed
        textBoxActionGroup.Text = ActionGroupName;
        textBoxActionGroup.Enabled = false;
        this.Text = m_resourceManager.GetString("IDS_PROPERTIESOF") + ActionGroupName;

        //hide the new button and move Cancel and OK into its place
        btnApply.Visible = false;
        // The OK and Cancel buttons take the slots of the hidden Apply button and Cancel, so no
        // gap is left beside Help.
        Point pnt = btnApply.Location;
        Point pnt2 = CnclButton.Location;
        CnclButton.Location = new Point(pnt.X, pnt.Y);
        OKButton.Location = new Point(pnt2.X, pnt2.Y);        
      }
         
      // to make sure that the form is opened on the right place // on VB side
      this.StartPosition = FormStartPosition.Manual;
      // The position is set after StartPosition is Manual; otherwise Windows would place the form
      // itself.
      this.DesktopLocation = new Point(x, y);

      try
      {
        //Initialize ActionProv
        InitializeCOM();

        //Initialize Available System Actions
        InitializeTree();
        if(m_bProperties)
        {
          InitializeActionGroup();
        }
      }
      catch(Exception exp)
      {
        MessageBoxButtons mbutton = MessageBoxButtons.OK;
        MessageBox.Show(this, exp.Message, m_sAppName, mbutton, MessageBoxIcon.Error);
        // The error is shown with this form as owner and then rethrown, so the caller never
        // receives a half-initialized dialog.
        Dispose();
        throw new Exception(exp.Message);
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // COM objects are released in reverse order of acquisition before the base dispose, whether
      // or not disposing is true.
      if(iRNASecurityActionGroup != null)
      {
        if(Marshal.IsComObject(iRNASecurityActionGroup)) Marshal.ReleaseComObject(iRNASecurityActionGroup);
        iRNASecurityActionGroup = null;
      }

      if(iActionProvider != null)
      {
        if(Marshal.IsComObject(iActionProvider)) Marshal.ReleaseComObject(iActionProvider);
        iActionProvider = null;
      }

      if(iProviders != null)
      {
        if(Marshal.IsComObject(iProviders)) Marshal.ReleaseComObject(iProviders);
        iProviders = null;
      }
              
      if(iRNASec != null)
      {
        if(Marshal.IsComObject(iRNASec)) Marshal.ReleaseComObject(iRNASec);
        iRNASec = null;
      }

      SystemSource.Clear();

      treeViewSource.Dispose();
      treeViewDestination.Dispose();

      if (disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// This method is called from the constructor to initialize the form.
    /// Modified by the Windows Form Designer.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ActionCtrl));
      this.OKButton = new System.Windows.Forms.Button();
      this.CnclButton = new System.Windows.Forms.Button();
      this.treeViewSource = new FTDActionGroupCtrl.TreeViewMS();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.treeViewDestination = new FTDActionGroupCtrl.TreeViewMS();
      this.labelName = new System.Windows.Forms.Label();
      this.textBoxActionGroup = new System.Windows.Forms.TextBox();
      this.btnSrcDst = new System.Windows.Forms.Button();
      this.btnDstSrc = new System.Windows.Forms.Button();
      this.labelSource = new System.Windows.Forms.Label();
      this.labelDestination = new System.Windows.Forms.Label();
      this.btnApply = new System.Windows.Forms.Button();
      this.btnHelp = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // OKButton
      // 
      this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.OKButton.Location = new System.Drawing.Point(192, 360);
      this.OKButton.Name = "OKButton";
      this.OKButton.Size = new System.Drawing.Size(80, 25);
      this.OKButton.TabIndex = 5;
      this.OKButton.Text = this.m_resourceManager.GetString("IDS_OK");
      this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
      // 
      // CnclButton
      // 
      this.CnclButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.CnclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.CnclButton.Location = new System.Drawing.Point(280, 360);
      this.CnclButton.Name = "CnclButton";
      this.CnclButton.Size = new System.Drawing.Size(80, 25);
      this.CnclButton.TabIndex = 6;
      this.CnclButton.Text = this.m_resourceManager.GetString("IDS_CANCEL");
      // 
      // treeViewSource
      // 
      this.treeViewSource.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.treeViewSource.ImageList = this.imageList1;
      this.treeViewSource.Location = new System.Drawing.Point(16, 60);
      this.treeViewSource.Name = "treeViewSource";
      this.treeViewSource.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                                                                               new System.Windows.Forms.TreeNode(this.m_resourceManager.GetString("IDS_SYSTEMACTIONS"))});
      this.treeViewSource.Size = new System.Drawing.Size(224, 288);
      this.treeViewSource.Sorted = true;
      this.treeViewSource.TabIndex = 1;
      this.treeViewSource.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseUp);
      // 
      // imageList1
      // 
      this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // treeViewDestination
      // 
      this.treeViewDestination.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.treeViewDestination.ImageList = this.imageList1;
      this.treeViewDestination.Location = new System.Drawing.Point(312, 60);
      this.treeViewDestination.Name = "treeViewDestination";
      this.treeViewDestination.Size = new System.Drawing.Size(224, 288);
      this.treeViewDestination.Sorted = true;
      this.treeViewDestination.TabIndex = 3;
      this.treeViewDestination.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseUp);
      // 
      // labelName
      // 
      this.labelName.Location = new System.Drawing.Point(16, 8);
      this.labelName.Name = "labelName";
      this.labelName.Size = new System.Drawing.Size(48, 20);
      this.labelName.TabIndex = 9;
      this.labelName.Text = this.m_resourceManager.GetString("IDS_NAME");
      // 
      // textBoxActionGroup
      // 
      this.textBoxActionGroup.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                  | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxActionGroup.Location = new System.Drawing.Point(72, 8);
      this.textBoxActionGroup.MaxLength = 256;
      this.textBoxActionGroup.Name = "textBoxActionGroup";
      this.textBoxActionGroup.Size = new System.Drawing.Size(464, 20);
      this.textBoxActionGroup.TabIndex = 0;
      this.textBoxActionGroup.Text = "";
      this.textBoxActionGroup.TextChanged += new System.EventHandler(this.textBoxActionGroup_TextChanged);
      // 
      // btnSrcDst
      // 
      this.btnSrcDst.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.btnSrcDst.Location = new System.Drawing.Point(256, 144);
      this.btnSrcDst.Name = "btnSrcDst";
      this.btnSrcDst.Size = new System.Drawing.Size(40, 32);
      this.btnSrcDst.TabIndex = 2;
      this.btnSrcDst.Text = ">>";
      this.btnSrcDst.Click += new System.EventHandler(this.btnSrcDst_Click);
      // 
      // btnDstSrc
      // 
      this.btnDstSrc.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.btnDstSrc.Location = new System.Drawing.Point(256, 192);
      this.btnDstSrc.Name = "btnDstSrc";
      this.btnDstSrc.Size = new System.Drawing.Size(40, 32);
      this.btnDstSrc.TabIndex = 4;
      this.btnDstSrc.Text = "<<";
      this.btnDstSrc.Click += new System.EventHandler(this.btnDstSrc_Click);
      // 
      // labelSource
      // 
      this.labelSource.Location = new System.Drawing.Point(16, 36);
      this.labelSource.Name = "labelSource";
      this.labelSource.Size = new System.Drawing.Size(224, 20);
      this.labelSource.TabIndex = 10;
      this.labelSource.Text = this.m_resourceManager.GetString("IDS_AVAILACTIONSANDGROUPS");
      // 
      // labelDestination
      // 
      this.labelDestination.Location = new System.Drawing.Point(312, 36);
      this.labelDestination.Name = "labelDestination";
      this.labelDestination.Size = new System.Drawing.Size(224, 20);
      this.labelDestination.TabIndex = 11;
      this.labelDestination.Text = this.m_resourceManager.GetString("IDS_SELECTEDACTIONSANDGROUPS");
      // 
      // btnApply
      // 
      this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnApply.Location = new System.Drawing.Point(368, 360);
      this.btnApply.Name = "btnApply";
      this.btnApply.Size = new System.Drawing.Size(80, 25);
      this.btnApply.TabIndex = 7;
      this.btnApply.Text = this.m_resourceManager.GetString("IDS_NEW"); 
      this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
      // 
      // btnHelp
      // 
      this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnHelp.Location = new System.Drawing.Point(456, 360);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(80, 25);
      this.btnHelp.TabIndex = 8;
      this.btnHelp.Text = this.m_resourceManager.GetString("IDS_HELP");
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // ActionCtrl
      // 
      this.AcceptButton = this.OKButton;
      this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      this.AutoScale = false;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.CancelButton = this.CnclButton;
      this.ClientSize = new System.Drawing.Size(552, 398);
      this.Controls.Add(this.btnHelp);
      this.Controls.Add(this.btnApply);
      this.Controls.Add(this.labelDestination);
      this.Controls.Add(this.labelSource);
      this.Controls.Add(this.btnDstSrc);
      this.Controls.Add(this.btnSrcDst);
      this.Controls.Add(this.textBoxActionGroup);
      this.Controls.Add(this.labelName);
      this.Controls.Add(this.treeViewDestination);
      this.Controls.Add(this.treeViewSource);
      this.Controls.Add(this.CnclButton);
      this.Controls.Add(this.OKButton);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ActionCtrl";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Resize += new System.EventHandler(this.ActionCtrl_Resize);
      this.ResumeLayout(false);
    }
    
    /// <summary>
    /// Initialize Action COM class
    /// 
    /// </summary>
    private void InitializeCOM()
    {
      // A nonzero return means the security server for this scope could not be created; nothing
      // else is set up.
      int iRet = RnaCreateSecurity(m_scopeCLSID, out iRNASec);
      if(iRet != 0)
      {
        throw new Exception("Error to initialize RNASecurity Server");
      }
      try
      {
        //query for IRNASecurityProviders interface
        iProviders = (IRNASecurityProviders)iRNASec;

        //query for IRNASecurityActionProvider interface
        Guid actionProvGuid = new Guid(FTS_SOLVITO_ACTION_PROV_CLSID);
        // The action provider is looked up by the fixed class id; if it is null, the group
        // management interface stays null and the tree is left with only its root.
        iActionProvider = iProviders.GetActionProviderFromClassID(actionProvGuid);

        if( iActionProvider != null)
        {
          iRNASecurityActionGroup = (IRNASecurityActionGroupManagement)iActionProvider;
        }
      }
      catch (COMException comExp)
      {
        // Partly acquired COM objects are released here because the constructor rethrows and the
        // form is never disposed by the caller.
        if(iActionProvider != null)
        {
          Marshal.ReleaseComObject(iActionProvider);
          iActionProvider = null;
        }

        if(iRNASec != null)
        {
          Marshal.ReleaseComObject(iRNASec);
          iRNASec = null;
        }

        throw new Exception(comExp.Message);
      }
      catch (Exception exp)
      {
        if(iActionProvider != null)
        {
          Marshal.ReleaseComObject(iActionProvider);
          iActionProvider = null;
        }

        if(iRNASec != null)
        {
          Marshal.ReleaseComObject(iRNASec);
          iRNASec = null;
        }

        throw new Exception(exp.Message);
      }
      
    }
    
    /// <summary>
    /// Initialize System Actions and Members Tree
    /// </summary>
    private void InitializeTree()
    {
      SystemSource.Clear();
      try
      {
        if(iRNASecurityActionGroup != null)
        {
          //To get all available System Action Group 
          string[] SysTypes = iRNASecurityActionGroup.GetSystemActionGroupNames();
          int count = SysTypes.Length;
          for(int i =0; i<count; i++)
          {
            //filter out the System Action Group Types which is not interest
            if(false == SysTypes[i].EndsWith(m_resourceManager.GetString("IDS_SECURITYCODE")))
            {
              //Add to the Available System Actions TreeView
              TreeNode tNode = this.treeViewSource.Nodes[0].Nodes.Add(SysTypes[i]);
              tNode.ImageIndex = 0;
              tNode.SelectedImageIndex = 0;

              //Get all available action in the System Action Group
              RNASecurityActionInfo[] actions = iRNASecurityActionGroup.GetActionsFromGroup(SysTypes[i]);
              // The group name is the key, and the comparer ignores case; a repeated name throws
              // from Add and aborts the whole tree load.
              SystemSource.Add(SysTypes[i], actions);

              int nValues = actions.Length;
              for(int j = 0; j < nValues; j++)
              {
                //filter out the system Grpoup
                if(actions[j].nActionId != 0)
                {
                  //add the Action Member in the Available System Actions TreeView
                  string strName = actions[j].bstrActionName;
                  // Names arrive as "Group\Action"; everything up to and including the first
                  // backslash is dropped. With no backslash, IndexOf gives -1 and Remove(0, 0)
                  // leaves the name unchanged.
                  int index = strName.IndexOf("\\");
                  strName = strName.Remove(0, index+1);

                  TreeNode tmpNode = tNode.Nodes.Add(strName); 
                  tmpNode.ImageIndex = 2;
                  tmpNode.SelectedImageIndex = 2;
                }
              }
              
            }
          }
        }
        this.treeViewSource.Nodes[0].Expand();
      }
      catch (COMException comExp)
      {
        throw new Exception(comExp.Message);
      }
      catch (Exception exp)
      {
        throw new Exception(exp.Message);
      }
    }
   
    /// <summary>
    /// Loads the members of the Action Group being edited into the Destination tree.
    /// </summary>
    private void InitializeActionGroup()
    {
      //To get action members in the input Action Group
      try
      {
        RNASecurityActionInfo[] actions = iRNASecurityActionGroup.GetActionsFromGroup(m_ActionGroupName);
        int nValues = actions.Length;
        for(int i = 0; i < nValues; i++)
        {
          //filter out the Action Group
          if(actions[i].nActionId != 0 ||
            m_ActionGroupName != actions[i].bstrActionName)
          {
            //get the Action name and split it 
            string strName = actions[i].bstrActionName;
            int index = strName.IndexOf("\\");
            string strParentName = string.Empty;
            string strChildName = string.Empty;

            if(index < 0)
            {
              strParentName = strName;
            }
            else
            {
              strParentName = strName.Substring(0, index);
              strChildName = strName.Remove(0, index+1);
            }
            bool bFound = false;
            TreeNode destParentNode = null;
            
            //search to the Destination Action Member TreeNodes for the Parent of 
            //the action member is been inserted.
            foreach (TreeNode destNode in this.treeViewDestination.Nodes[0].Nodes)
            {
              if(destNode.Text == strParentName)
              {
                bFound = true;
                destParentNode = destNode;
                break;
              }
            }
            if(!bFound)
            {
              //if the parent is the system group then reamove the system actiongroup from source // and move it to destination
              if(actions[i].nActionId == 0)
              {
                foreach(TreeNode tNode in this.treeViewSource.Nodes[0].Nodes )
                {
                  if(tNode.Text == strParentName)
                  {
                    TreeNode tmpNode = tNode;
                    tNode.Remove();
                    this.treeViewDestination.Nodes[0].Nodes.Add(tmpNode);
                    break;
                  }
                }
              }

              else
              {
                //if not
                //create the child node in the Destination Action Member TreeView
                destParentNode = this.treeViewDestination.Nodes[0].Nodes.Add(strParentName);
                destParentNode.ImageIndex = 0;
                destParentNode.SelectedImageIndex = 0;
              }
            }

            //Add the child node in the Destination Action Member TreeView
            AddChildNodeToTree(strChildName, strParentName, destParentNode);

            //Delete Empty nodes from Source TreeNode
            //because Empty nodes have been copied to Destination TreeViewt
            bool bLoop;
            // Removing a node while enumerating the collection would invalidate the enumerator, so
            // each pass removes one empty parent and restarts until a pass removes none.
            do
            {
              bLoop = false;
              foreach(TreeNode tNode in this.treeViewSource.Nodes[0].Nodes)
              {
                if(tNode.Nodes.Count == 0)
                {
                  tNode.Remove();
                  bLoop = true;
                  break;
                }
              }
            }
            while(bLoop);
            this.treeViewDestination.Nodes[0].Expand();
          }
        }
      }
      catch (COMException comExp)
      {
        throw new Exception(comExp.Message);
      }
      
      catch (Exception exp)
      {
        throw new Exception(exp.Message);
      }
    }

    /// <summary>
    /// Add child node to parent node
    /// </summary>
    /// <param name="child" type="string">
    ///     <para>
    ///       Action Name
    ///     </para>
    /// </param>
    /// <param name="parent" type="string">
    ///     <para>
    ///       Parent node name
    ///     </para>
    /// </param>
    /// <param name="destParentNode" type="TreeNode">
    ///     <para>
    ///       parent node object
    ///     </para>
    /// </param>
    private void AddChildNodeToTree(string child, string parent, TreeNode destParentNode)
    {
      if(child != string.Empty)
      {
        foreach(TreeNode srcParentNode in this.treeViewSource.Nodes[0].Nodes)
        {
          //if match the parent
          if(srcParentNode.Text == parent)
          {
            foreach(TreeNode srcChildNode in srcParentNode.Nodes)
            {
              if(srcChildNode.Text == child)
              {
                TreeNode cNode = srcChildNode;
                srcChildNode.Remove();
                destParentNode.Nodes.Add(cNode);
                break;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Adjust Dialog for the new window size
    /// </summary>
    private void ActionCtrl_Resize(object sender, System.EventArgs e)
    {
      // Each tree gets half of the width left after the 8-pixel frame and a 64 plus 40 pixel
      // middle band; at a 560 wide form that is (552-104)/2 = 224.
      int w = this.Size.Width - 8;
      int width = (w - 64 - 40)/2;
      this.treeViewSource.Width = width;
      Point pnt;
      pnt = new Point();

      // The destination starts after the source width plus the 40-wide button column and 48 pixels
      // of margins, which is 312 at the default size.
      pnt.X = width + 40 + 48;
      Point pnt2 = treeViewDestination.Location;
      pnt.Y = pnt2.Y;
      this.treeViewDestination.Location = pnt;
      this.treeViewDestination.Width = width;

      //Labels
      pnt.Y = this.labelDestination.Location.Y;
      this.labelDestination.Location = pnt;
      this.Refresh();
    }

    /// <summary>
    /// Click on >> button moves selected children in Source tree to Destination tree.
    /// </summary>
    private void btnSrcDst_Click(object sender, System.EventArgs e)
    {
      try
      {
        // With an empty name, any partly built destination is discarded and the source tree is
        // rebuilt from the directory before the user is told a name is needed.
        if(textBoxActionGroup.Text == "")
        {
          if(this.treeViewDestination.Nodes.Count != 0)
          {
            this.treeViewSource.Nodes[0].Nodes.Clear();
            InitializeTree();
            this.treeViewDestination.Nodes.Clear();
          }
          MessageBoxButtons mbutton = MessageBoxButtons.OK;
          MessageBox.Show(this, 
                          m_resourceManager.GetString("IDS_NO_ACTIONNAME"),
                          m_sAppName,
                          mbutton, 
                          MessageBoxIcon.Information);
          return;
        }

        if(this.treeViewDestination.Nodes.Count != 0)
        {
          //check whether the user has edited the name in the textbox
          if(this.treeViewDestination.Nodes[0].Text != textBoxActionGroup.Text)
          {
            this.treeViewDestination.Nodes[0].Text = textBoxActionGroup.Text;
          }
        }
        else
        {
          //add the new action group in the treeViewDestination
          this.treeViewDestination.Nodes.Add(textBoxActionGroup.Text);
          this.treeViewDestination.Nodes[0].ImageIndex = 1;
          this.treeViewDestination.Nodes[0].SelectedImageIndex = 1;
        }

        //get the Selected Action Names from treeViewSource
        ArrayList SelNodes = this.treeViewSource.SelectedNodes;
        ArrayList SelNames = new ArrayList();
        foreach(TreeNode tNode in SelNodes)
        {
          //Do not Add the top most source node Available actions
          if(tNode.Text == this.treeViewSource.Nodes[0].Text)
          {
            // Selecting the root ends the whole move, so nothing selected alongside it is moved
            // either.
            return;
          }
          
          string strParent = tNode.Text;
          TreeNode parentNode = tNode;
          // This builds "Parent\Child" by prefixing ancestor texts until the system actions root
          // is reached, so a selected group yields just its own name.
          while(parentNode.Parent.Text != m_resourceManager.GetString("IDS_SYSTEMACTIONS"))
          {
            strParent = strParent.Insert(0, (parentNode.Parent.Text + "\\"));
            parentNode = parentNode.Parent;
          }
          SelNames.Add(strParent);
        }

        //clear tree Source selection collection and handle
        this.treeViewSource.SelectedNodes = new ArrayList();
        this.treeViewSource.SelectedNode = null;

        //move selected items in Destination
        this.AddToDestination(SelNames);

        //delete empty nodes
        bool bLoop;
        // Each pass removes one empty parent and restarts, since the collection cannot be changed
        // during the foreach.
        do
        {
          bLoop = false;
          foreach(TreeNode tNode in this.treeViewSource.Nodes[0].Nodes)
          {
            if(tNode.Nodes.Count == 0)
            {
              tNode.Remove();
              bLoop = true;
              break;
            }
          }
        }
        while(bLoop);
      }
      catch(Exception exp)
      {
        MessageBoxButtons mbutton = MessageBoxButtons.OK;
        MessageBox.Show(this, exp.Message, m_sAppName, mbutton, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Moves the action members from sources tree view to destination tree view
    /// </summary>
    /// <param name="SelNames" type="System.Collections.ArrayList">
    ///     <para>
    ///       Collection of the selected action members, to be added in the destinations tree view
    ///     </para>
    /// </param>
    private void AddToDestination(ArrayList SelNames)
    {
      for(int i = 0; i<SelNames.Count; i++)
      {
        string strName = (string)SelNames[i];
        int index = strName.IndexOf("\\");
        string strParentName = string.Empty;
        string strChildName = string.Empty;

        //check for the Parent node
        if(index < 0)
        {
          //added to Parent node
          strParentName = strName;
        }
        else
        {
          //else goto its corresponding parent node
          strParentName = strName.Substring(0, index);
          strChildName = strName.Remove(0, index+1);
        }
        bool bFound = false;
        TreeNode newNode = null;
        //search in destination nodes for the parent
        foreach(TreeNode tNode in this.treeViewDestination.Nodes[0].Nodes)
        {
          if(tNode.Text == strParentName)
          {
            bFound = true;
            newNode = tNode;
            break;
          }
        }

        //if not found create the parent node
        if(!bFound)
        {
          //move the parent node from source to destination
          if(strChildName == string.Empty)
          {
            foreach(TreeNode tNode in this.treeViewSource.Nodes[0].Nodes)
            {
              if(tNode.Text == strParentName)
              {
                TreeNode tmpNode = tNode;
                tNode.Remove();
                this.treeViewDestination.Nodes[0].Nodes.Add(tmpNode);
                break;
              }
            }
          }

          //create the parent node
          else
          {
            newNode = this.treeViewDestination.Nodes[0].Nodes.Add(strParentName);
            newNode.ImageIndex = 0;
            newNode.SelectedImageIndex = 0;
          }
        }
        else
        {
          //move with all children
          if(strChildName == string.Empty)
          {
            foreach(TreeNode tNode in this.treeViewSource.Nodes[0].Nodes)
            {
              if(tNode.Text == strParentName)
              {
                foreach(TreeNode tChild in tNode.Nodes)
                {
                  TreeNode parentTemp = newNode.Nodes.Add(tChild.Text);
                  parentTemp.ImageIndex = 2;
                  parentTemp.SelectedImageIndex = 2;
                }
                tNode.Remove();
                break;
              }
            }
          }
        }

        //move single child
        if(strChildName != string.Empty)
        {
          foreach(TreeNode tNode in this.treeViewSource.Nodes[0].Nodes)
          {
            if(tNode.Text == strParentName)
            {
              foreach(TreeNode tChild in tNode.Nodes)
              {
                if(tChild.Text == strChildName)
                {
                  TreeNode tmpNode = tChild;
                  tChild.Remove();
                  newNode.Nodes.Add(tmpNode);
                  
                  //expand the destination child node
                  newNode.Expand();
                  break;
                }
              }
            }
          }
        }
        this.treeViewDestination.Nodes[0].Expand();
      }
    }

    /// <summary>
    /// Handles the event when text in textBoxActionGroup is changed.
    /// </summary>
    private void textBoxActionGroup_TextChanged(object sender, System.EventArgs e)
    {
      if(this.treeViewDestination.Nodes.Count != 0)
      {
        if(textBoxActionGroup.Text.Length != 0)
        {
          if(this.treeViewDestination.Nodes[0].Text != textBoxActionGroup.Text)
          {
            this.treeViewDestination.Nodes[0].Text = textBoxActionGroup.Text;
          }
          btnApply.Enabled = true;
        }
        else
        {
          // Clearing the name discards the whole selection: the source tree is rebuilt and the
          // destination emptied.
          this.treeViewSource.Nodes[0].Nodes.Clear();
          InitializeTree();
          this.treeViewDestination.Nodes.Clear();
          btnApply.Enabled = false;
        }
      }

      else
      {
        // The first typed character creates the destination root, which always carries the group
        // name.
        this.treeViewDestination.Nodes.Add(textBoxActionGroup.Text);
        this.treeViewDestination.Nodes[0].ImageIndex = 1;
        this.treeViewDestination.Nodes[0].SelectedImageIndex = 1;
        btnApply.Enabled = true;
      }
    }

    /// <summary>
    /// MouseUp Event CallBack for both treeViewSource and treeViewDestination
    /// This will deselect the SelectedNodes/blue color if clicked on blank area.
    /// </summary>
    private void treeView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      TreeViewMS tTreeViewSource = (TreeViewMS)sender;
      if(e.Button == MouseButtons.Left)
      {
        TreeNode tNode = tTreeViewSource.GetNodeAt(e.X, e.Y);
        if(tNode != null)
        {
          Rectangle rect = tNode.Bounds;
          //don't apply to the check box
          if(e.X > rect.Right || e.X < rect.Left - 20)
          {
            tTreeViewSource.SelectedNodes = new ArrayList();
            tTreeViewSource.SelectedNode = null;
          }
        }
        else
        {
          tTreeViewSource.SelectedNodes = new ArrayList();
          tTreeViewSource.SelectedNode = null;
        }
        // A node that is both focused and in the multi-selection loses focus, so that the focus
        // marker does not stay on it.
        if((tTreeViewSource.SelectedNode != null) &&(tTreeViewSource.SelectedNodes.Contains(tNode)))
        {
          tTreeViewSource.SelectedNode = null;
        }
      }
    }

    /// <summary>
    /// Click on << button moves selected children from Destination 
    /// tree to Source tree.
    /// </summary>
    private void btnDstSrc_Click(object sender, System.EventArgs e)
    {
      try
      {
        if(this.treeViewDestination.Nodes.Count  == 0)
          return;

        //get the selected node name exclude the action group name
        ArrayList SelNodes = this.treeViewDestination.SelectedNodes;
        ArrayList SelNames = new ArrayList();
        bool bGroupRootSelected = false;

        foreach(TreeNode tNode in SelNodes)
        {
          //the Action group cannot be removed from Destination tree
          if(tNode.FullPath == textBoxActionGroup.Text)
          {
            bGroupRootSelected = true;
            break;
          }
          string strParent = tNode.Text;
          TreeNode parentNode = tNode;
          // The path is built up to the root, whose text is the group name, giving "Parent\Child"
          // or just "Parent".
          while(parentNode.Parent.Text != textBoxActionGroup.Text)
          {
            strParent = strParent.Insert(0, (parentNode.Parent.Text + "\\"));
            parentNode = parentNode.Parent;
          }
          SelNames.Add(strParent);
        }

        if(bGroupRootSelected == true)
        {
          return;
        }

        //clear selection collection and handle
        this.treeViewDestination.SelectedNodes = new ArrayList();
        this.treeViewDestination.SelectedNode = null;
        
        //move the selected items to Source Actions
        this.AddToSource(SelNames);

        //delete empty Destination Nodes
        bool bLoop;
        // Each pass removes one empty destination parent and restarts, since the collection cannot
        // be changed during the foreach.
        do
        {
          bLoop = false;
          foreach(TreeNode tNode in this.treeViewDestination.Nodes[0].Nodes)
          {
            if(tNode.Nodes.Count == 0)
            {
              tNode.Remove();
              bLoop = true;
              break;
            }
          }
        }
        while(bLoop);
      }
      catch(Exception exp)
      {
        MessageBoxButtons mbutton = MessageBoxButtons.OK;
        MessageBox.Show(this, exp.Message, m_sAppName, mbutton, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Moves the action members from destinations tree view to source tree view
    /// </summary>
    /// <param name="SelNames" type="System.Collections.ArrayList">
    ///     <para>
    ///       Collection of the selected action members, to be added in the sources tree view
    ///     </para>
    /// </param>
    private void AddToSource(ArrayList SelNames)
    {
      for(int i = 0; i<SelNames.Count;i++)
      {
        string strName = (string)SelNames[i];
        int index = strName.IndexOf("\\");
        string strParentName = string.Empty;
        string strChildName = string.Empty;

        //check for the Parent node
        if(index < 0)
        {
          //the action member is the parent
          strParentName = strName;
        }
        else
        {
          //else goto its corresponding parent node
          strParentName = strName.Substring(0, index);
          strChildName = strName.Remove(0, index+1);
        }
        bool bFound = false;
        TreeNode newNode = null;
        //search for the parent node in the source
        foreach(TreeNode tNode in this.treeViewSource.Nodes[0].Nodes)
        {
          if(tNode.Text == strParentName)
          {
            bFound = true;
            newNode = tNode;
            break;
          }
        }

        //if Not found create it 
        if(!bFound)
        {
          //move the parent node
          if(strChildName == string.Empty)
          {
            foreach(TreeNode tNode in this.treeViewDestination.Nodes[0].Nodes)
            {
              if(tNode.Text == strParentName)
              {
                TreeNode tmpNode = tNode;
                tNode.Remove();
                this.treeViewSource.Nodes[0].Nodes.Add(tmpNode);
                break;
              }
            }
          }

          //create the parent node
          else
          {
            //create the parent node
            newNode = this.treeViewSource.Nodes[0].Nodes.Add(strParentName);
            newNode.ImageIndex = 0;
            newNode.SelectedImageIndex = 0;
          }
        }
        else
        {
          // The parent already exists in the source, so children are copied in as new nodes and
          // the destination parent is dropped.
          if(strChildName == string.Empty)
          {
            foreach(TreeNode tNode in this.treeViewDestination.Nodes[0].Nodes)
            {
              if(tNode.Text == strParentName)
              {
                foreach(TreeNode tChild in tNode.Nodes)
                {
                  TreeNode parentTemp = newNode.Nodes.Add(tChild.Text);
                  parentTemp.ImageIndex = 2;
                  parentTemp.SelectedImageIndex = 2;
                }
                tNode.Remove();
                break;
              }
            }
          }
        }

        //move a single child from destination
        if(strChildName != string.Empty)
        {
          foreach(TreeNode tNode in this.treeViewDestination.Nodes[0].Nodes)
          {
            if(tNode.Text == strParentName)
            {
              foreach(TreeNode tChild in tNode.Nodes)
              {
                if(tChild.Text == strChildName)
                {
                  TreeNode tmpNode = tChild;
                  tChild.Remove();
                  newNode.Nodes.Add(tmpNode);
                  
                  //expand the Source Node
                  newNode.Expand();
                  break;
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Click on Apply Button
    /// </summary>
    private void btnApply_Click(object sender, System.EventArgs e)
    {
      try
      {
        // The textbox is cleared only after a successful save, and clearing it resets both trees
        // through the TextChanged handler, ready for the next group.
        SaveActionGroup();

        //clear the textbox for next new ActionGroup
        textBoxActionGroup.Text = "";
      }

      catch (Exception exp)
      {
        MessageBoxButtons mbutton = MessageBoxButtons.OK;
        MessageBox.Show(this, exp.Message, m_sAppName, mbutton, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Called to save the created/Modified Action Group
    /// </summary>
    private void SaveActionGroup()
    {
      try
      {
        // With no destination root, no name was ever entered: nothing is saved and the user is told.
        if(this.treeViewDestination.Nodes.Count == 0)
        {
          throw new Exception(m_resourceManager.GetString("IDS_NO_ACTIONNAME"));
        }
        
        ArrayList members = new ArrayList();
        //For each parent node in Destination
        foreach(TreeNode destParentNode in this.treeViewDestination.Nodes[0].Nodes)
        {
          // SystemSource holds only groups that InitializeTree kept; a destination parent whose
          // text is not a key there shows no members, so the edited group's own actions of that
          // system group are kept as they are.
          RNASecurityActionInfo[] CopyActs = (RNASecurityActionInfo[])SystemSource[destParentNode.Text];
          if(CopyActs == null)
          {
            CopyActs = iRNASecurityActionGroup.GetActionsFromGroup(m_ActionGroupName);
            for(int k = 0; k < CopyActs.Length; k++)
            {
              if(CopyActs[k].bstrActionName.StartsWith(destParentNode.Text + "\\"))
              {
                CopyAction(ref CopyActs[k], ref members);
              }
            }
            continue;
          }
          // When every member of a system group is selected (the group's entries include one extra
          // entry for the group itself, so the count is children plus one), only the group's own
          // entry is saved instead of each child.
          if((CopyActs.Length == (destParentNode.Nodes.Count + 1)))
          {
            int nIndex = this.Find(ref CopyActs, destParentNode.Text);
            if(nIndex >=0 && nIndex < CopyActs.Length)
            {
              CopyAction(ref CopyActs[nIndex], ref members);
            }
          }
          else
          {
            //For each child node in Destination
            foreach(TreeNode destChildNode in destParentNode.Nodes)
            {
              string strName = destParentNode.Text + "\\" + destChildNode.Text;
              int nIndex = this.Find(ref CopyActs, strName);

              //Search its Action ID from original system Action Group
              if(nIndex >=0 && nIndex < CopyActs.Length)
              {
                //Found in original system Action Group and copy to Member Array
                CopyAction(ref CopyActs[nIndex], ref members);
              }
            }
          }
        }
        int i = 0;
        FTSecurityActionInfo[] sysActions = new FTSecurityActionInfo[members.Count];
        foreach(object val in members)
        {
          //Copy Action List from Members
          sysActions.SetValue((FTSecurityActionInfo)val, i);
          i++;
        }
        members.Clear();

        //Call COM API before Apply  
        if(m_bProperties == false)
        {
          //create a new action group
          if(sysActions.Length == 0)
          {
            iRNASecurityActionGroup.CreateActionGroup(treeViewDestination.Nodes[0].Text);
          }
          else
          {
            string actionGroupName = treeViewDestination.Nodes[0].Text;
            iRNASecurityActionGroup.CreateActionGroup(actionGroupName);
            iRNASecurityActionGroup.SetActionsInGroup(actionGroupName, sysActions);
          }
        }
        else
        {
          //when properties
          string strName = treeViewDestination.Nodes[0].Text;
          // In properties mode, an empty destination means every member was moved back, so the
          // current members are read from the directory and removed one by one rather than saved
          // as an empty set.
          if(treeViewDestination.Nodes[0].Nodes.Count == 0)
          {
            //to remove the system actiongroup and from the actiongroup to the destination tree
            RNASecurityActionInfo[] oActions = iRNASecurityActionGroup.GetActionsFromGroup(strName);
            int nActionValues = oActions.Length;
            // A single entry is only the group itself, so there is nothing to remove.
            if(nActionValues == 1)
              return;

            // The array is sized for every entry but one, on the assumption that exactly one entry
            // is the group itself; with 5 entries, 4 slots are filled.
            FTSecurityActionInfo[] actions = new FTSecurityActionInfo[nActionValues - 1];
            int j = 0;
            for(int k = 0; k < nActionValues; k++)
            {
              // filter out the Group
              if(oActions[k].nActionId != 0 ||
                  strName != oActions[k].bstrActionName )
              {
                FTSecurityActionInfo action = new FTSecurityActionInfo();
                action.bstrActionProvCLSID = oActions[k].bstrActionProvCLSID;
                action.bstrResourceCLSID = oActions[k].bstrResourceCLSID;
                action.nActionId = oActions[k].nActionId;
                actions.SetValue(action, j);
                j++;
              }
            }

            // finally remove the ActionGroup members
            iRNASecurityActionGroup.RemoveActionsFromActionGroup(strName, actions);
          }
          // save the modified  Action Group
          else 
          {
            iRNASecurityActionGroup.SetActionsInGroup(strName, sysActions);
          }
        }
      }
      //handle the COMException
      catch (COMException COMexp)
      {
        throw new Exception((COMexp.Message));
      }
      // handle any other exception
      catch (Exception exp)
      {
        throw new Exception(exp.Message);
      }
    }
        
    /// <summary>
    /// find the index for the specific name in the collecton
    /// </summary>
    /// <param name="sysGroup" type="Array">
    ///     <para>
    ///       collection of action
    ///     </para>
    /// </param>
    /// <param name="name" type="string">
    ///     <para>
    ///       action name
    ///     </para>
    /// </param>
    private int Find(ref RNASecurityActionInfo[] sysGroup, string name)
    {
      int index = -1;
      for(int i = 0; i<sysGroup.Length; i++)
      {
        if(sysGroup[i].bstrActionName == name)
        {
          index = i;
          break;
        }
      }
      return index;
    }

    /// <summary>
    /// returns the information about the action
    /// </summary>
    /// <param name="rnaInfo" type="byref RNASecurityActionInfo structure">
    ///     <para>
    ///       contain information about the action to be added
    ///     </para>
    /// </param>
    /// <param name="members" type="byref ArrayList">
    ///     <para>
    ///       store action info 
    ///     </para>
    /// </param>
    private void CopyAction(ref RNASecurityActionInfo rnaInfo, ref ArrayList members)
    {
      FTSecurityActionInfo action = new FTSecurityActionInfo();
      action.bstrActionProvCLSID = rnaInfo.bstrActionProvCLSID;
      action.bstrResourceCLSID = rnaInfo.bstrResourceCLSID;
      action.nActionId = rnaInfo.nActionId;
      members.Add(action);
    }

    /// <summary>
    /// Click on OK button
    /// </summary>
    private void OKButton_Click(object sender, System.EventArgs e)
    {
      try
      {
        SaveActionGroup();
        // The dialog closes only if the save did not throw; on failure it stays open with the
        // selection intact.
        this.Close();
      }
      catch (Exception exp)
      {
        MessageBoxButtons mbutton = MessageBoxButtons.OK;
        MessageBox.Show(this, exp.Message, m_sAppName, mbutton, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Call the Action Help file
    /// </summary>
    private void btnHelp_Click(object sender, System.EventArgs e)
    {
      string context;
      context = "IDH_New_Action_Group.htm";
      // The help topic depends on the mode: new group or properties.
      if (true == m_bProperties) 
        context = "IDH_Action_Group_Properties_dialog.htm";
       
      string strFilePath;
      // A nonzero return means no help file path was found; an empty path shows nothing.
      int iRet = FTHelpFilePath("FTSecurity", out strFilePath, ".chm");
      if (iRet != 0) 
      {
        MessageBoxButtons mbutton = MessageBoxButtons.OK;
        MessageBox.Show(this, m_resourceManager.GetString("IDS_NO_HELP"), m_sAppName, mbutton, MessageBoxIcon.Error);
        return;
      }

      if (strFilePath.Length !=0)
      {
        Help.ShowHelp(this, strFilePath, context);
      }
    }

    // Creates the security server object for the given scope
    [DllImport("RnaDirClientUtil.dll", CharSet=CharSet.Unicode, SetLastError=false, ExactSpelling=false, EntryPoint="RnaCreateSecurity")]
    private static extern int RnaCreateSecurity([MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID,
                                                out SolviTo.Security.Interop.IRNASecurity oIRnaSecurity);

    // This function creates HELP file name using HELP file name list from RSCustodian.chm
    [DllImport("rsutil.dll", CharSet=CharSet.Unicode, SetLastError=false, ExactSpelling=true, EntryPoint="FTHelpFilePath")]
    public static extern int FTHelpFilePath([MarshalAs(UnmanagedType.BStr)] string strRootFilename, 
                                            [MarshalAs(UnmanagedType.BStr)] out string strResult,
                                            [MarshalAs(UnmanagedType.BStr)] string strFileExt);

  }
}
