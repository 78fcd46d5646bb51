using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using SolviTo.Directory.Interop;
using System.ComponentModel.Design;
using System.Resources;

namespace FTDPropertyGridControl
{
    /// <summary>
    /// COM-visible control addressed by ProgId, with a dual interface so that script hosts can call
    /// it through the DispIds below.
    /// </summary>
    [Guid("6E0E0822-41C9-323A-B62D-4F5E72154E6D")]
    [ProgId("FT.FTDPropertyCtrl")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class PropertyControl : System.Windows.Forms.UserControl
    {
        IFTDSchema	            MySchema = null;
        BrowsableDirectoryEntry MyEntry = null;
        private System.Windows.Forms.PropertyGrid PropertyGrid1;
        private System.ComponentModel.Container components = null;
        string scopeId;
        public PropertyControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.Resize +=new EventHandler(this.On_Resize);
        }

        //On_Resize callback. Resize Property Grid when the User Control resized.
        public void On_Resize(object sender, EventArgs e)
        {
            // Keeps the grid the same size as the control, which SetSplitterRatio depends on when
            // it computes the label width.
            PropertyGrid1.Size = this.Size;            
        }

        [DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        static extern IntPtr GetParent(IntPtr hwnd);

        /// <summary> 
        /// Implement register/unregister functions to add this control as a component for the Web Browser. 
        /// </summary> 
        [DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)] 
        static extern int SendMessage(IntPtr hwnd, int uMsg, int WParam, int LParam); 

      

        /// <summary>
        /// Removes the registry entries that RegisterClass added. The key comes in with a
        /// HKEY_CLASSES_ROOT prefix, which is stripped so it can be opened under ClassesRoot.
        /// </summary>
        [ComUnregisterFunction] 
        public static void UnregisterClass(string key) 
        { 
            StringBuilder sb = new StringBuilder(key); 
            sb.Replace(@"HKEY_CLASSES_ROOT\", ""); 
            RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(sb.ToString(), true); 
            regKey.DeleteSubKey("Control", false); 
            RegistryKey ctrl = regKey.OpenSubKey("InprocServer32", true); 
            regKey.DeleteSubKey("CodeBase", false); 
            regKey.Close(); 
        } 

       

        /// <summary>
        /// Marks the class as an ActiveX control and records CodeBase under InprocServer32 so that
        /// a COM host can find the assembly.
        /// </summary>
        [ComRegisterFunction] 
        public static void RegisterClass(string key) 
        { 
            StringBuilder sb = new StringBuilder(key); 
            sb.Replace(@"HKEY_CLASSES_ROOT\", ""); 
            RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(sb.ToString(), true); 
            RegistryKey ctrl = regKey.CreateSubKey("Control"); 
            ctrl.Close(); 
            RegistryKey inprocServer32 = regKey.OpenSubKey("InprocServer32", true); 
            inprocServer32.SetValue("CodeBase", Assembly.GetExecutingAssembly().CodeBase); 
            inprocServer32.Close(); 
            regKey.Close(); 
        }

        [DispId(294)] 
        public string FTDPath 
        { 
            get { return null; } 
            // Setting a path binds a new entry to the grid and then adjusts the layout. FTDSchema
            // must be set first because the entry is built with the current MySchema. Any failure
            // is ignored and leaves the previous entry in place.
            set
            {
                try
                {
                    MyEntry = new BrowsableDirectoryEntry(value, MySchema, this);
                    PropertyGrid1.SelectedObject = MyEntry;
                    // A ratio of 1.5 on a 272-pixel control gives a label width of 181.
                    SetSplitterRatio(1.5);
                    SetDescriptionLines(5);
                }
                catch (Exception)
                {
                }
            }
        } 

        [DispId(295)] 
        public IFTDSchema FTDSchema 
        { 
            get { return null; }
            set
            {
                MySchema = value;
            }
        }

        /// <summary>
        /// The grid is refreshed only when hr is 0, so a failed apply leaves the values shown as
        /// they were. Calling this before FTDPath has been set throws, because MyEntry is still
        /// null.
        /// </summary>
        [DispId(296)]
        public int OnApply()
        {
            int hr;
            hr = MyEntry.OnApply();
            if (hr == 0)
                PropertyGrid1.Refresh();
            return hr;
        }

        /// <summary>
        /// Lets a COM host free the schema, the entry and the grid explicitly. Exceptions are
        /// swallowed, and the method always returns 0.
        /// </summary>
        [DispId(304)]
        public int DisposeExternal()
        {
            try
            {                
                Dispose(true);
            }
            catch (Exception)
            {
            }
            return 0;        
        }

        [DispId(297)]
        public string ScopeId
        {
            get { return scopeId; }
            set { scopeId = value;}
        }

        // Notify the parent window that the control content has changed.
        public void InformParentOfChange(bool changed)
        {
            // Posts message 1128 to the parent window with this control's handle in WParam. The
            // changed argument is not sent.
            SendMessage(GetParent(this.Handle), 1128, (int)this.Handle, 0);
        }
        
        /// <summary>
        /// Dispose the property grid control.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }

                if (MySchema != null)
                {
                    if (Marshal.IsComObject(MySchema)) Marshal.ReleaseComObject(MySchema);
                    MySchema = null;
                }

                if (MyEntry != null)
                { 
                    MyEntry.Dispose(disposing);
                    MyEntry = null;
                }
            } 
            
            // The base class must run last so that the controls are torn down after the COM
            // references are released.
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PropertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // PropertyGrid1
            // 
            this.PropertyGrid1.CommandsVisibleIfAvailable = true;
            this.PropertyGrid1.LargeButtons = false;
            this.PropertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.PropertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.PropertyGrid1.Name = "propertyGrid1";
            this.PropertyGrid1.Size = new System.Drawing.Size(256, 448);
            this.PropertyGrid1.TabIndex = 0;
            this.PropertyGrid1.Text = "propertyGrid1";
            this.PropertyGrid1.ViewBackColor = System.Drawing.SystemColors.Window;
            this.PropertyGrid1.ViewForeColor = System.Drawing.SystemColors.WindowText;
            this.PropertyGrid1.PropertySort = PropertySort.Categorized;
            // 
            // PropertyControl
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {this.PropertyGrid1});
            this.Name = "PropertyControl";
            this.Size = new System.Drawing.Size(272, 464);
            this.ResumeLayout(false);
        }
        #endregion

        //
        // Set split ratio for the property grid one propbLabel width = Width/dRatio,
        // and another property label
        //

        private void SetSplitterRatio(double dRatio)
        {
            //Get the type info for hte internal PropertyGridView type
	        FieldInfo gridViewField = typeof(PropertyGrid).GetField("gridView", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            // Reflection on private PropertyGrid fields. Each lookup is checked for null so that a
            // framework with other field names simply skips the tweak.
            if (gridViewField != null)
            {
                Type t = gridViewField.FieldType;
                //GetValue from the System.Windows.Form.PropertyGrid to the gridView field (gets the instance of the PropertyGridView control)
                object view = gridViewField.GetValue(PropertyGrid1);
                //Make sure the value of the propertyGirdView object is not null before we proceed
                if (view != null)
                {
                    // Get the labelWidth field from internal PropertyGirdView Control
                    FieldInfo labelWidthField = view.GetType().GetField("labelWidth", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                    int nWidth;
                    if (labelWidthField != null)
                    {
                        // Use Instance of a Property grid view, we can get the width of usercontrol
                        // property grid is anchored at Full.
                        nWidth = (int)(this.Width / dRatio);
                        labelWidthField.SetValue(view, nWidth);
                    }

                    FieldInfo labelRatioField = view.GetType().GetField("labelRatio", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                    if (labelRatioField != null)
                    {
                        labelRatioField.SetValue(view, dRatio);
                    }
                }
            }
        }

        private void SetDescriptionLines(int nLines)
        {
            // Name: SetDescriptionLines - Resize DocComment's control to the designate lines
            nLines += 1;

            // Looking for the DocComment Control - We may have to change this code
            // if .NET change System.Windows.Forms.PropertyGridInternal.DocComment
            Control ctl = PropertyGrid1.ActiveControl;
            while (ctl != null)
            {
                Type t = ctl.GetType();
                // Matching is done by the full type name of an internal framework class, so a
                // rename in that class disables the resize.
                if (t.FullName == "System.Windows.Forms.PropertyGridInternal.DocComment")
                {
                    // The +1 added above is included in nLines, so SetDescriptionLines(5) with a
                    // 13-pixel font gives 13*(6-4)=26 pixels taken from the list and a help area
                    // of 78 pixels.
                    int diff = ctl.Font.Height * (nLines - 4);
                    //
                    // Resize the propertty grid listbox.
                    //                     
                    PropertyGrid1.ActiveControl.Height = PropertyGrid1.ActiveControl.Height - diff;

                    ctl.Location = new Point(0, ctl.Location.Y - diff);
                    // Make the control bigger
                    ctl.Size = new Size(ctl.Size.Width, ctl.Font.Height * nLines);
                    break;
                }
                // Walks the tab order from the active control. The loop ends without change if the
                // help control is never reached.
                ctl = PropertyGrid1.GetNextControl(ctl, true);
            }
        }
    }

    /// <summary>
    /// Helper class to report the errors.
    /// </summary>
    internal class ErrorReport
    {
        /// <summary>
        /// The resource manager is created lazily and shared by both methods. If creation or lookup
        /// fails, the fallback message shows the raw id.
        /// </summary>
        private static System.Resources.ResourceManager resources = null;

        /// <summary>
        /// Displays the error information.
        /// </summary>
        /// <param name="ErrorId"></param>
        public static void Display(string ErrorId)
        {
            try
            {
                if (resources == null)
                {
                    resources = new ResourceManager("FTDPropGridCtrl.Resources.ftdPropGridCtrl", Assembly.GetExecutingAssembly());
                }
                // Get the text...
                String errorString = resources.GetString(ErrorId);
                String caption     = resources.GetString("ErrorTitle");
                // A missing resource string falls back to the id itself, so the user still sees
                // something.
                if (errorString == null)
                {
                    errorString = ErrorId;
                }
                // Show the messagebox
                MessageBox.Show(errorString, caption);
            }
            catch
            {
                MessageBox.Show("Can't load resource file." + ErrorId);
            }
        }

        /// <summary>
        /// Displays the error information and the exception.
        /// </summary>
        /// <param name="ErrorId"></param>
        /// <param name="ErrorEx"></param>
        public static void DisplayEx(string ErrorId, string ErrorEx)
        {
            try
            {
                if (resources == null)
                {
                    resources = new ResourceManager("FTDPropGridCtrl.Resources.ftdPropGridCtrl", Assembly.GetExecutingAssembly());
                }
                // Get the text...
                String errorString = resources.GetString(ErrorId);
                String caption     = resources.GetString("ErrorTitle");
                if (errorString == null)
                {
                    errorString = ErrorId;
                }
                if (ErrorEx != null)
                {
                    // A space separates the localized text from the exception text.
                    errorString += ' ' + ErrorEx;
                }
             
                // Show the messagebox
                MessageBox.Show(errorString, caption);
            }
            catch
            {
                MessageBox.Show("Can't load resource file." + ErrorId);
            }
        }
    }
}
