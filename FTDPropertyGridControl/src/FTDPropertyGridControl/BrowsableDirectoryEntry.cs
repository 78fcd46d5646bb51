/*
 * Shows a directory object's schema-defined properties in a property grid and writes edits back to
 * the directory. The constructor opens a DirectoryEntry at the given path and gets the class
 * schema for the entry's schema class name. It walks that schema's property definitions one at a
 * time and builds one descriptor for each, picking a subclass by the definition's ValueType
 * attribute. Each descriptor reads its starting value through IADs.Get and keeps an original and a
 * current value; accepted edits are reported to the owning PropertyControl. OnApply later Puts the
 * changed, writable values and commits them with one SetInfo. The ICustomTypeDescriptor members
 * make the grid see that descriptor list instead of this class's own reflected members.
 */
using System;
using System.ComponentModel;
using System.DirectoryServices;
using System.Resources;
using System.Reflection;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections;
using System.Runtime.InteropServices;

namespace FTDPropertyGridControl
{
    /// <summary>
    /// Wrapper class around System.DirectoryServices.DirectoryEntry
    /// Provides browsable property list of objects exposed by
    /// System.DirectoryServices.DirectoryEntry class.
    /// </summary>
    internal class BrowsableDirectoryEntry : ICustomTypeDescriptor
    {
        #region Constructors
        /// <summary>
        /// Any exception here is shown in a message box rather than thrown. The object can then be
        /// left with a null DirObj, a null PropertyDescriptors list or a partly filled list, and
        /// later members must cope with that.
        /// </summary>
        public BrowsableDirectoryEntry(string Path, SolviTo.Directory.Interop.IFTDSchema iDocSchema, PropertyControl parent)
        {
            try
            {
                // DirObj must be set before any descriptor is built, because each descriptor's
                // constructor copies the parent's DirObj and reads values through its
                // NativeObject.
                DirObj = new System.DirectoryServices.DirectoryEntry(Path);
                // The schema class name picks which class schema drives the grid. Properties the
                // entry holds but the schema does not define get no row.
                oClassSchema = iDocSchema.GetClassSchema(DirObj.SchemaClassName);

                Parent = parent;

                System.DirectoryServices.PropertyCollection PropertyDescs = DirObj.Properties;
                // The capacity, the entry's own property count plus two, is only a sizing hint. It
                // does not limit how many schema properties are added.
                PropertyDescriptors = new ArrayList( 2+PropertyDescs.Count);

                SolviTo.Directory.Interop.IEnumFTDProperties oEnum =
                    (SolviTo.Directory.Interop.IEnumFTDProperties)oClassSchema._NewEnumFTDProperties;
                // One-element buffer: Next is asked for one definition per call, and nFetched says
                // whether one came back. A value of 0 ends the loop.
                SolviTo.Directory.Interop.FTDProperty[] prop = new SolviTo.Directory.Interop.FTDProperty[1];
                uint nFetched;

                oEnum.Next( 1, prop, out nFetched);
                WriteablePropertyDescriptor pd = null;
                while (nFetched > 0)
                {
                    IFTDPropertyWrapper propSchema = new IFTDPropertyWrapper(prop[ 0]);
                    if( propSchema != null)
                    {
                        // The schema's "Name" attribute becomes the descriptor's Name. That name
                        // is used for IADs.Get and Put, and by FindProperty.
                        string name = propSchema.get_Attribute(DefaultPropertyName);
                        string type = propSchema.get_Attribute("ValueType");
                        string readonlyAttrib = propSchema.get_Attribute("ReadOnly");
                        string hidden = propSchema.get_Attribute("Hidden");
                        // A resource string for the category wins; the plain schema attribute is
                        // only a fallback. If both are null, the row keeps the empty category
                        // below.
                        string category = propSchema.get_ResourceStringExt("Category");
                        if( category == null)
                        {
                            category = propSchema.get_Attribute("Category");
                        }

                        // Defaults are writable, browsable and an empty category. Slots 0, 1 and 2
                        // are replaced by index below, so their order must stay as it is.
                        Attribute[] att = new Attribute[]{ ReadOnlyAttribute.No,
                                                             BrowsableAttribute.Yes,
                                                             new FTDCategories("")};

                        // The test is case-insensitive, so "true" and "True" both make the row
                        // read-only. Any other text, such as "1" or "yes", leaves it writable.
                        // Hidden follows the same rule.
                        if((readonlyAttrib != null) && ("TRUE" == readonlyAttrib.ToUpper()))
                        {
                            att[0] = ReadOnlyAttribute.Yes;
                        }
                        if((hidden != null) && ("TRUE" == hidden.ToUpper()))
                        {
                            att[1] = BrowsableAttribute.No;
                        }
                        if( category != null)
                        {
                            att[2] = new FTDCategories(category);
                        }

                        // A schema property with no ValueType attribute makes type null here. It is
                        // then handled like an unknown type by the default case.
                        switch( type == null ? "" : type.ToUpper())
                        {
                            // VT_I2 and VT_BOOL get subclasses with their own converter and
                            // editor. VT_UNKNOWN gets the security descriptor row. VT_BSTR, VT_I4
                            // and other types use the base descriptor.
                            case "VT_BSTR" :
                                pd = new WriteablePropertyDescriptor(this, propSchema, att, name,
                                                        null, System.Type.GetType("string"));
                                break;
                            case "VT_I2" :
                                pd = new VTI2PropertyDescriptor(this, propSchema, att, name, null);
                                break;
                            case "VT_I4" :
                                pd = new WriteablePropertyDescriptor(this, propSchema, att, name,
                                                        null, System.Type.GetType("System.Int32"));
                                break;
                            case "VT_BOOL":
                                pd = new VTBOOLPropertyDescriptor(this, propSchema, att, name, null);
                                break;
                            case "VT_UNKNOWN":
                                pd = new SecurityDescPropertyDescriptor(this, propSchema, att, name, null);
                                break;
                            default:
                                // With no explicit type, PropertyType comes from the runtime type
                                // of the value read, or is string when nothing was read.
                                pd = new WriteablePropertyDescriptor(this, propSchema, att, name, null, null);
                                break;
                        }
                        if (pd != null)
                            PropertyDescriptors.Add(pd);
                    }

                    // Fetch the next definition. A call that fetches nothing sets nFetched to 0
                    // and ends the loop.
                    oEnum.Next(1, prop, out nFetched);
                }
                // The enumerator's COM reference is released at once instead of waiting for the
                // finalizer.
                if (Marshal.IsComObject(oEnum)) Marshal.ReleaseComObject(oEnum);
                oEnum = null;
            }
            catch( COMException ce)
            {
                // One specific COM error code is reported through the "SecurityErr" message, with
                // the COM text in brackets. Every other COM error goes to a plain message box.
                if( ce.ErrorCode == unchecked(-2147184639))
                {
                    ErrorReport.DisplayEx("SecurityErr", "(" + ce.Message + ")");
                }
                else
                {
                    MessageBox.Show( ce.Message);
                }
            }

            catch( Exception e)
            {
                MessageBox.Show( e.Message);
            }

        }
        #endregion

        /// <summary>
        /// Base descriptor for one directory property. Edits only change m_CurrentValue in memory
        /// until OnApply Puts it. Subclasses replace m_Type, the converter, the editor and SetValue
        /// to handle their value type.
        /// </summary>
        private class WriteablePropertyDescriptor : System.ComponentModel.PropertyDescriptor
        {
            #region Protected Data
            protected BrowsableDirectoryEntry m_Parent;
            protected DirectoryEntry m_DirObj;
            protected IFTDPropertyWrapper m_Schema;
            protected string m_Name;
            protected object m_CurrentValue;
            /// <summary>
            /// Snapshot compared against the current value by ShouldSerializeValue and
            /// CanResetValue. It is moved forward after a successful Put.
            /// </summary>
            protected object m_OriginalValue;
            /// <summary>
            /// A null value makes PropertyType fall back to string.
            /// </summary>
            protected Type m_Type;
            protected bool m_ReadOnly;
            protected string m_Description;
            protected string m_DisplayName;
            /// <summary>
            /// Kept separately from the base class's copy; IsReadOnly reads it.
            /// </summary>
            protected AttributeCollection m_Attributes;
            #endregion
            #region Constructors
            public WriteablePropertyDescriptor(BrowsableDirectoryEntry parent, IFTDPropertyWrapper schema, Attribute[] attributes, string name, object currentValue, Type type) :
                base(name, attributes)
            {
                m_Parent = parent;
                m_DirObj = m_Parent.DirObj;
                m_Schema = schema;
                m_Name = name;
                m_Attributes = new AttributeCollection(attributes);

                if( m_Schema != null)
                {
                    // The display name and description each try a resource string first, then the
                    // raw schema attribute. Only the display name falls back further, to the
                    // property name.
                    m_DisplayName = m_Schema.get_ResourceStringExt("DisplayName");
                    if( m_DisplayName == null)
                    {
                        m_DisplayName = m_Schema.get_Attribute("DisplayName");
                    }
                    m_Description = m_Schema.get_ResourceStringExt("Description");
                    if( m_Description == null)
                    {
                        m_Description = m_Schema.get_Attribute("Description");
                    }
                }

                // When no value is passed in (every call in this file passes null), the value is
                // read live from the directory object through IADs.Get. Any failure of that read
                // is swallowed and leaves the current value null.
                if (currentValue == null)
                {
                    try
                    {
                        SolviTo.ActiveDS.Interop.IADs pADs = (SolviTo.ActiveDS.Interop.IADs)m_DirObj.NativeObject;
                        m_CurrentValue = pADs.Get(Name);
                    }
                    catch
                    {
                    }
                }
                else
                    m_CurrentValue = currentValue;

                // The original and current values start equal, so a freshly built row reports no
                // change.
                m_OriginalValue = m_CurrentValue;

                if (m_DisplayName == null)
                    m_DisplayName = m_Name;


                // m_Type is still null in this base constructor. So a value that was read decides
                // the type by its runtime type, and the type argument is used only when nothing
                // was read. Subclasses set m_Type again after this.
                if ((m_Type == null) && (null != m_CurrentValue))
                    m_Type = m_CurrentValue.GetType();
                else if (null != type)
                    m_Type = type;
            }
            #endregion

            #region IDisposable Members
            /// <summary>
            /// Only the schema wrapper is disposed here. The DirectoryEntry is shared with the
            /// parent, and the parent's Dispose disposes it.
            /// </summary>
            public void Dispose( bool bDisposing)
            {
                if(bDisposing)
                {
                    if( m_Schema != null)
                    {
                        m_Schema.Dispose( bDisposing);
                        m_Schema = null;
                    }
                }
            }
            #endregion

            #region Implementation of abstract members of PropertyDescriptor

            /// <summary>
            /// Puts the edited value into the property cache of the directory object. The parent's
            /// SetInfo commits it. A failed Put is passed on to the caller, and the original value
            /// is then not advanced.
            /// </summary>
            public void OnApply()
            {
                // The value is Put under the descriptor's Name into the same native object that
                // the parent's SetInfo later commits.
                SolviTo.ActiveDS.Interop.IADs pADs = (SolviTo.ActiveDS.Interop.IADs)m_DirObj.NativeObject;
                pADs.Put(Name, m_CurrentValue);
                // This runs before the parent's SetInfo, so the original value reflects what was
                // Put, not what was committed.
                m_OriginalValue = m_CurrentValue;
            }

            public override string DisplayName
            {
                get
                {
                    return m_DisplayName;
                }
            }

            public override string Description
            {
                get
                {
                    return m_Description;
                }
            }

            public override Type ComponentType
            {
                get
                {
                    // Reports the DirectoryEntry's runtime type, not BrowsableDirectoryEntry, even
                    // though the grid's owner object is the wrapper.
                    return m_DirObj.GetType();
                }
            }

            public override bool IsReadOnly
            {
                get
                {
                    // Follows the schema's ReadOnly attribute through slot 0 of the attribute
                    // array built in the outer constructor.
                    return m_Attributes.Matches(ReadOnlyAttribute.Yes);
                }
            }

            /// <summary>
            /// Returns false when nothing was read at first, and true when only the current value
            /// is null. Otherwise it compares by Equals; for example, original 5 and current 7 give
            /// true.
            /// </summary>
            public override bool CanResetValue(object component)
            {
                if (m_OriginalValue == null)
                    return false;

                if (m_CurrentValue == null)
                    return true;

                return !GetValue(component).Equals(m_OriginalValue);
            }

            public override object GetValue(object component)
            {
                return m_CurrentValue;
            }

            public override void ResetValue(object component)
            {
                // Goes through SetValue, so a reset also notifies the parent of a change. It does
                // nothing when the original value is null.
                SetValue(component, m_OriginalValue);
            }

            public override void SetValue(object component, object value)
            {
                try
                {
                    // A null never replaces the current value. Any non-null value is stored as it
                    // is, with no conversion, and the parent is told of the change.
                    if (value != null)
                    {
                        m_CurrentValue = value;
                        m_Parent.InformParentOfChange(true);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Returns false when both values are null, and true when the current value is null or
            /// differs from the original. OnApply uses this to choose which values to Put; for
            /// example, original "abc" with current "abc" gives false, so no Put.
            /// </summary>
            public override bool ShouldSerializeValue(object component)
            {
                object val = GetValue(component);

                if ((m_OriginalValue == null) && (val == null))
                {
                    return false;
                }
                else
                {
                    return ((val == null) || !val.Equals(m_OriginalValue));
                }
            }

            /// <summary>
            /// GetEditor Implementation. Returns the default editor
            /// registered for the given editor base type.
            /// </summary>
            /// <param name="editorBaseType"></param>
            /// <returns></returns>
            public override object GetEditor( Type editorBaseType )
            {
                // Passes the descriptor object itself to TypeDescriptor, so the editor is looked
                // up for the descriptor's own type, not for PropertyType.
                return TypeDescriptor.GetEditor(this, editorBaseType, true);
            }

            public override System.Type PropertyType
            {
                get
                {
                    if (null != m_Type)
                        return m_Type;

                    // Rows with no known type are shown and edited as text.
                    return typeof(string);
                }
            }
            #endregion

        }
        /// <summary>
        /// Category attribute built from the schema's category text, so that the grid groups rows
        /// by it.
        /// </summary>
        public class FTDCategories : CategoryAttribute
        {
            public FTDCategories(string  Name) : base( Name)        
            {
            }
        }

        #region DirObject Public Properties
        public System.DirectoryServices.DirectoryEntry DirObj
        {
            get {return dirObj;}
            set {dirObj = value;}
        }
        private const string DefaultPropertyName = "Name";
        #endregion

        /// <summary>
        /// Forwards the parent control's ScopeId. The security descriptor editor receives it
        /// through Init.
        /// </summary>
        public string Scope
        {
            get { return Parent.ScopeId; }
        }

        #region Private Data
        private System.DirectoryServices.DirectoryEntry dirObj;
        private SolviTo.Directory.Interop.FTDClassSchema oClassSchema;
        /// <summary>
        /// Null until the constructor gets past reading the entry's property count.
        /// </summary>
        private System.Collections.ArrayList PropertyDescriptors;
        private PropertyControl Parent;
        #endregion

        #region public Methods

        /// <summary>
        /// Releases the entry, then the class schema's COM reference, then each descriptor's schema
        /// wrapper. PropertyDescriptors may be null after a failed constructor, and the resulting
        /// exception is caught here.
        /// </summary>
        public void Dispose( bool disposing)
        {
            if( disposing)
            {
                if( dirObj != null)
                {
                    dirObj.Dispose();
                    dirObj = null;
                }
                if( oClassSchema != null)
                {
                    if (Marshal.IsComObject(oClassSchema)) Marshal.ReleaseComObject( oClassSchema);
                    oClassSchema = null;
                }
                try
                {
                    if( PropertyDescriptors.Count > 0)
                    {
                        foreach( object item in PropertyDescriptors)
                        {
                            // Every element is a WriteablePropertyDescriptor or a subclass of it,
                            // so each one is disposed.
                            WriteablePropertyDescriptor pd = item as WriteablePropertyDescriptor;
                            if( pd != null)
                            {
                                pd.Dispose( disposing);
                            }
                        }
                        PropertyDescriptors.Clear();
                    }
                }
                catch( Exception)
                {
                }
            }
        }

        /// <summary>
        /// Searches array of PropertyDescriptors for PropertyDescriptor
        /// whose name matches given string.
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        private WriteablePropertyDescriptor FindProperty( string Name)
        {
            // Linear search by exact, case-sensitive name. The first match wins if names repeat,
            // and a null name gives null. GetDefaultProperty uses it with "Name".
            if (null != Name)
            {
                foreach( WriteablePropertyDescriptor PropertyDescriptor in PropertyDescriptors)
                {
                    if (PropertyDescriptor.Name == Name)
                    {
                        return PropertyDescriptor;
                    }
                }
            }
            return null;
         }

        /// <summary>
        /// Descriptors call this on each accepted edit, and it is forwarded to the owning
        /// PropertyControl.
        /// </summary>
        private void InformParentOfChange( bool changed)
        {
            Parent.InformParentOfChange( changed);
        }

        /// <summary>
        /// Returns 0 on success, the COM HRESULT on a COM failure, or E_FAIL (0x80004005) on any
        /// other failure. Each writable descriptor whose value changed is Put first, then one
        /// SetInfo commits all of them together.
        /// </summary>
        public int OnApply()
        {
            int error = 0;
            try
            {
                // A null list after a failed constructor makes this loop throw, which ends in the
                // generic catch below.
                foreach (WriteablePropertyDescriptor pd in this.PropertyDescriptors)
                {
                    // Read-only rows are never Put, even if their value changed.
                    if (!pd.IsReadOnly && pd.ShouldSerializeValue(this))
                        pd.OnApply();
                }
                SolviTo.ActiveDS.Interop.IADs p;
                p = (SolviTo.ActiveDS.Interop.IADs) this.dirObj.NativeObject;
                // SetInfo runs even when no descriptor was Put, so a commit is attempted on every
                // apply.
                p.SetInfo();
            }
            catch (COMException ce)
            {
                error = ce.ErrorCode;
                // Known COM codes map to specific messages. The HRESULT itself is still returned
                // to the caller.
                if (ce.ErrorCode == SolviTo.Directory.Interop.FTDConstants.RNA_E_ACCESSDENIED)
                {
                    ErrorReport.Display("SecurityErr");
                }
                else if (ce.ErrorCode == SolviTo.Directory.Interop.FTDConstants.RNA_E_MULTIPLEXORINREADONLYMODE)
                {
                    ErrorReport.Display("SaveErr ReadOnly");
                }
                else
                {
                    ErrorReport.Display("SaveErr");
                }
            }
            catch
            {
                error = unchecked((int)0x80004005);
                ErrorReport.Display("SaveErr");
            }

            return error;
        }
        #endregion

        #region PropertyDescriptor Types

        #region VTBOOLPropertyDescriptor Type
        /// <summary>
        /// Boolean row shown with true and false texts taken from the schema, with a two-item
        /// drop-down editor.
        /// </summary>
        private class VTBOOLPropertyDescriptor : WriteablePropertyDescriptor
        {
            #region VTBOOLPropertyEditor Type
            /// <summary>
            /// Drop-down list with the true text in row 0 and the false text in row 1.
            /// </summary>
            private class VTBOOLPropertyEditor : UITypeEditor
            {
                #region Protected Data
                private IWindowsFormsEditorService EditSvc;
                private string m_True;
                private string m_False;
                #endregion
                /// <summary>
                /// GetEditor calls this with both texts before returning the editor.
                /// </summary>
                public void Init(string sTrue, string sFalse ) { m_True = sTrue; m_False = sFalse; }
                public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
                {
                    // A drop-down is offered only when the grid supplies an instance.
                    if (context != null && context.Instance != null)
                    {
                        return UITypeEditorEditStyle.DropDown;
                    }
                    return base.GetEditStyle(context);
                }
                public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
                {
                    ListBox ctrl = null;
                    try
                    {
                        if (context != null && context.Instance != null && provider != null)
                        {
                            // The service is kept in a field so that ValueChanged can close the
                            // drop-down.
                            EditSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                            if (EditSvc != null)
                            {
                                ctrl = new ListBox();
                                ctrl.BeginUpdate();
                                ctrl.Items.Add(m_True);
                                ctrl.Items.Add(m_False);
                                ctrl.Height = ctrl.PreferredHeight;
                                ctrl.EndUpdate();
                                int Pos = 0;
                                try
                                {
                                    // A value that is not a bool, such as null, leaves Pos at 0,
                                    // so the true text starts selected.
                                    bool bValue = (bool) value;
                                    Pos = bValue ? 0 : 1;
                                }
                                catch
                                {
                                }
                                ctrl.SelectedIndex = Pos;
                                // The handler is attached after the initial selection is set, so
                                // setting that selection does not trigger it.
                                ctrl.SelectedIndexChanged += new EventHandler(ValueChanged);
                                // Blocks until the drop-down closes, either from a click through
                                // ValueChanged or from the grid.
                                EditSvc.DropDownControl(ctrl);
                                // The selected text, a string and not a bool, goes to SetValue.
                                // Its bool cast fails, so the converter turns the text into a
                                // bool. The null returned afterwards is ignored by the
                                // descriptor's SetValue, so the value stored here stands.
                                context.PropertyDescriptor.SetValue(null, ctrl.SelectedItem);
                                return null;
                            }
                        }
                        return base.EditValue(context, provider, value);
                    }
                    finally
                    {
                        if (ctrl != null)
                        {
                            ctrl.Dispose();
                        }
                        if (EditSvc != null)
                        {
                            EditSvc = null;
                        }
                    }
                }
                private void ValueChanged(object sender, EventArgs e)
                {
                    if (EditSvc != null)
                        EditSvc.CloseDropDown();
                }
            }
            #endregion
            #region VTBOOLPropertyDescriptor Types
            /// <summary>
            /// Converts between bool and the schema's texts. Note the constructor takes the false
            /// text before the true text.
            /// </summary>
            public class VTBOOLTypeConverter : TypeConverter
            {
                #region Protected Data
                private string m_FalseText;
                private string m_TrueText;
                #endregion
                public VTBOOLTypeConverter(string falseText, string trueText)
                {
                    m_FalseText = falseText;
                    m_TrueText = trueText;
                }
                public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
                {
                    object ret = null;
                    // A bool passes through. A string is matched by substring, true text first, so
                    // text containing both texts gives true. For example, with "Yes" and "No",
                    // "No" gives false.
                    if (value is bool)
                    {
                        ret = (bool)value;
                    }
                    else if ((value is string) && (m_TrueText != null) && (m_FalseText != null))
                    {
                        string str = (string)value;
                        str.Trim();
                        if (-1 != str.IndexOf(m_TrueText))
                        {
                            ret = true;
                        }
                        else if (-1 != str.IndexOf(m_FalseText))
                        {
                            ret = false;
                        }
                    }
                    // Base TypeConverter.ConvertFrom throws here, so Convert.ToBoolean decides.
                    // "True" and "False" parse, a nonzero number gives true, and null gives false,
                    // so an unread property starts as false.
                    if (ret == null)
                    {
                        try
                        {
                            ret = base.ConvertFrom(context, culture, value);
                        }

                        catch
                        {
                            try
                            {
                                ret = Convert.ToBoolean(value);
                            }
                            catch
                            {
                            }
                        }
                    }
                    return ret;
                }
                /// <summary>
                /// The base result, for string the value's ToString, is replaced by the true or
                /// false text when both are set, whatever destinationType is. A value that is not a
                /// bool keeps the base result.
                /// </summary>
                public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
                {
                    object ret = null;
                    try
                    {
                        ret = base.ConvertTo(context, culture, value, destinationType);
                        if ((m_TrueText != null) && (m_FalseText != null))
                        {
                            bool bVal = (bool)value;
                            if (bVal)
                            {
                                ret = m_TrueText;
                            }
                            else
                            {
                                ret = m_FalseText;
                            }
                        }
                    }
                    catch
                    {
                    }
                    return ret;
                }
            }
            #endregion

            #region Protected Data
            /// <summary>
            /// These defaults are replaced in the constructor by schema values, which may be null.
            /// When either is null, the converter skips text mapping and GetEditor falls back to
            /// the base editor.
            /// </summary>
            private string m_TrueText = "True";
            private string m_FalseText = "False";
            #endregion

            #region Constructors
            public VTBOOLPropertyDescriptor(BrowsableDirectoryEntry parent, IFTDPropertyWrapper schema,
                                            Attribute[] attributes, string name,
                                            object currentValue) :
                    base(parent, schema, attributes, name, currentValue, null)
            {
                // Overrides the type chosen by the base constructor, so the row is always bool.
                m_Type = typeof( bool );
                m_FalseText = schema.get_Attribute("FalseText");
                m_TrueText = m_Schema.get_ResourceStringExt("TrueText");
                if( m_TrueText == null)
                {
                    m_TrueText = m_Schema.get_Attribute("TrueText");
                }
                m_FalseText = m_Schema.get_ResourceStringExt("FalseText");
                if( m_FalseText == null)
                {
                    m_FalseText = m_Schema.get_Attribute("FalseText");
                }
                // The value read is normalized to a bool through the converter. The original is
                // taken again so the conversion itself is not seen as a change.
                m_CurrentValue = Converter.ConvertFrom(m_CurrentValue);
                m_OriginalValue = m_CurrentValue;
            }
            #endregion
            #region PropertyDescriptor Overrides
            public override object GetEditor( Type editorBaseType )
            {
                VTBOOLPropertyEditor e = null;
                // The custom drop-down is used only when both texts are known.
                if ((m_TrueText != null) && (m_FalseText != null))
                {
                    e = new VTBOOLPropertyEditor();
                    if (e != null)
                    {
                        e.Init( m_TrueText, m_FalseText);
                        return e;
                    }
                }

                return base.GetEditor(editorBaseType);
            }

            public override TypeConverter Converter 
            { 
                get
                {
                        // A new converter is built on each call from the current texts.
                        return new VTBOOLTypeConverter(m_FalseText, m_TrueText);
                }
            }

            /// <summary>
            /// A bool is stored directly. Anything else goes through the converter, and a null
            /// result is ignored without notifying the parent.
            /// </summary>
            public override void SetValue(object component, object value)
            {
                if (value == null)
                    return;

                try
                {
                    bool val = (bool)value;
                    m_CurrentValue = value;
                    m_Parent.InformParentOfChange(true);
                }
                catch
                {
                    try
                    {
                        object val = Converter.ConvertFrom(value);
                        if (val != null)
                        {
                            m_CurrentValue = val;
                            m_Parent.InformParentOfChange(true);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            #endregion
        }
        #endregion
        #region VTI2PropertyDescriptor Type
        /// <summary>
        /// 16-bit integer row with an optional Min and Max range and singular and plural unit texts
        /// from the schema.
        /// </summary>
        private class VTI2PropertyDescriptor : WriteablePropertyDescriptor
        {
            #region VTI2PropertyEditor
            /// <summary>
            /// Drop-down NumericUpDown limited to the schema's range. GetEditor hands it out only
            /// when a range was parsed.
            /// </summary>
            private class VTI2PropertyEditor : UITypeEditor
            {

                #region Protected Data
                private int m_Min;
                private int m_Max;
                private IWindowsFormsEditorService EditSvc;
                #endregion
                public void Init(int min, int max) { m_Min = min; m_Max = max; }
                public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
                {
                    if (context != null && context.Instance != null)
                    {
                        return UITypeEditorEditStyle.DropDown;
                    }
                    return base.GetEditStyle(context);
                }
                public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
                {
                    NumericUpDown ctrl = null;
                    try
                    {
                        if (context != null && context.Instance != null && provider != null)
                        {
                            EditSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                            if (EditSvc != null)
                            {
                                ctrl = new NumericUpDown();
                                ctrl.Maximum = m_Max;
                                ctrl.Minimum = m_Min;
                                // A value that is not Int16 starts the control at the minimum.
                                if (value is Int16)
                                {
                                    ctrl.Value = (Int16)value;
                                }
                                else
                                {
                                    ctrl.Value = m_Min;
                                }
                                EditSvc.DropDownControl(ctrl);
                                // ctrl.Value is a decimal. The descriptor's SetValue fails its
                                // Int16 check and unboxing, then the converter's Convert.ToInt16
                                // turns it into Int16, clamps it and stores it.
                                context.PropertyDescriptor.SetValue(null, ctrl.Value);
                                return null;
                            }
                        }
                        return base.EditValue(context, provider, value);
                    }
                    finally
                    {
                        if (ctrl != null)
                        {
                            ctrl.Dispose();
                        }
                        if (EditSvc != null)
                        {
                            EditSvc = null;
                        }
                    }
                }
            }
            #endregion
            /// <summary>
            /// Parses and formats Int16 values with an optional unit suffix and clamps them to the
            /// row's range.
            /// </summary>
            public class VTI2TypeConverter : TypeConverter
            {
                #region Protected Member Data
                private string m_Unit;
                private string m_Units;
                private Int16 m_Max = Int16.MaxValue;
                private Int16 m_Min = Int16.MinValue;
                #endregion
                public VTI2TypeConverter(string unit, string units, Int16 min, Int16 max)
                {
                    m_Unit = unit;
                    m_Units = units;
                    // If only one unit text is given, both singular and plural use it. If both are
                    // null, both stay null and no suffix handling applies.
                    if( m_Unit == null)
                    {
                        m_Unit = m_Units;
                    }
                    else if( m_Units == null)
                    {
                        m_Units = m_Unit;
                    }
                    m_Max = max;
                    m_Min = min;

                }

                /// <summary>
                /// Strings are trimmed and the plural suffix is tried before the singular. Replace
                /// removes every occurrence, not only the end. For example, with "day" and "days",
                /// "3 days" becomes "3 ", and Convert.ToInt16 then yields 3.
                /// </summary>
                public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
                {
                    object ret = null;
                    if (value is Int16)
                    {
                        ret = (Int16)value;
                    }
                    else
                    {
                        try
                        {
                            if( value is string)
                            {
                                string tmp = (string)value;
                                tmp = tmp.Trim();
                                if( m_Units != null && tmp.EndsWith(m_Units))
                                {
                                    tmp = tmp.Replace(m_Units, "");
                                }
                                else if( m_Unit != null && tmp.EndsWith(m_Unit))
                                {
                                    tmp = tmp.Replace(m_Unit, "");
                                }
                                value = tmp;
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            // Base TypeConverter.ConvertFrom throws here, so Convert.ToInt16 does
                            // the parsing. It gives 0 for null, so an unread property becomes 0
                            // before clamping.
                            ret = base.ConvertFrom(context, culture, value);
                        }
                            
                        catch
                        {
                            try
                            {
                                ret = Convert.ToInt16(value);
                            }
                            catch
                            {
                            }
                        }
                    }
                    try
                    {
                        // Clamps to the range; for example, with Min 1 and Max 10, "25" gives 10
                        // and null gives 0, which becomes 1.
                        if( null != ret && ret is Int16)
                        {
                            Int16 iVal = ( Int16)ret;
                            if( iVal > m_Max)
                            {
                                ret = m_Max;
                            }
                            else if( iVal < m_Min)
                            {
                                ret = m_Min;
                            }
                        }
                    }
                    catch
                    {
                    }
                    return ret;
                }
                /// <summary>
                /// Appends a space and the unit to the base text: 1 gives "1 day" and any other
                /// value gives, for example, "3 days". A null unit leaves only the trailing space.
                /// </summary>
                public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
                {
                    object ret = null;
                    try
                    {
                        ret = base.ConvertTo(context, culture, value, destinationType);
                        if( ret is string)
                        {
                            ret = (string)ret + " ";
                            Int16 One = 1;
                            if( (Int16)value == One)
                            {
                                ret = (string)ret + m_Unit;
                            }
                            else
                            {
                                ret = (string)ret + m_Units;
                            }
                        }
                    }
                    catch
                    {
                    }
                    return ret;
                }
            }

            #region Protected Data
            /// <summary>
            /// Filled from the schema's Unit and Units texts, resource string first. The converter
            /// receives them on each Converter call.
            /// </summary>
            public string m_Units = null;
            public string m_Unit = null;
            /// <summary>
            /// True only when both Min and Max parse as base-10 Int16. For example, a Max of
            /// "40000" overflows, which resets both bounds to the full Int16 range and gives no
            /// custom editor.
            /// </summary>
            private bool m_RangeBound = false;
            private Int16 m_Min = Int16.MinValue;
            private Int16 m_Max = Int16.MaxValue;
            #endregion

            #region Constructors
            public VTI2PropertyDescriptor(BrowsableDirectoryEntry parent, IFTDPropertyWrapper schema,
                                          Attribute[] attributes, string name,
                                          object currentValue) :
                    base(parent, schema, attributes, name, currentValue, null)
            {
                // Fixes the row type as Int16, overriding the base constructor's choice.
                m_Type = System.Type.GetType("System.Int16");

                // initialize the min and max
                string min = schema.get_Attribute("Min");
                string max = schema.get_Attribute("Max");
                if( min != null && max != null)
                {
                    try
                    {
                        m_Min = Convert.ToInt16( min, 10);
                        m_Max = Convert.ToInt16( max, 10);
                        m_RangeBound = true;
                    }
                    catch
                    {
                        m_Min = Int16.MinValue;
                        m_Max = Int16.MaxValue;
                        m_RangeBound = false;
                    }
                }

                // initialize the unit
                m_Unit = m_Schema.get_ResourceStringExt("Unit");
                if( m_Unit == null)
                {
                    m_Unit = m_Schema.get_Attribute("Unit");
                }
                // initialize the units
                m_Units = m_Schema.get_ResourceStringExt("Units");
                if( m_Units == null)
                {
                    m_Units = m_Schema.get_Attribute("Units");
                }
                // Normalizes the value read through the converter, including parsing and clamping,
                // and takes the original again so this is not seen as an edit.
                m_CurrentValue = Converter.ConvertFrom(m_CurrentValue);
                m_OriginalValue = m_CurrentValue;
            }
            #endregion

            #region PropertyDescriptor Overrides
            public override TypeConverter Converter
            { 
                get
                {
                    return new VTI2TypeConverter(m_Unit, m_Units, m_Min, m_Max);
                }
            }

            public override object GetEditor( Type editorBaseType )
            {
                VTI2PropertyEditor e = null;
                if (m_RangeBound)
                {
                    e = new VTI2PropertyEditor();
                    if (e != null)
                    {
                        e.Init(m_Min, m_Max);
                        return e;
                    }
                }

                return base.GetEditor(editorBaseType);
            }

            /// <summary>
            /// Int16 values are stored and reported as they are, without clamping. Other values go
            /// through the converter, which parses, clamps and may return null; a null result is
            /// ignored.
            /// </summary>
            public override void SetValue(object component, object value)
            {
                if (value == null)
                    return;

                try
                {
                    if (value is Int16)
                    {
                        m_CurrentValue = value;
                        m_Parent.InformParentOfChange(true);
                    }
                    else
                    {
                        // Unboxing to Int16 throws for any other boxed type, which sends such
                        // values to the converter in the catch below.
                        Int16 val = (Int16)value;
                        m_CurrentValue = val;
                    }
                }
                catch
                {
                    try
                    {
                        object val = Converter.ConvertFrom(value);
                        if (val != null)
                        {
                            m_CurrentValue = val;
                            m_Parent.InformParentOfChange(true);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            #endregion

        }
        #endregion
        #region SecurityDescriptor Type
        /// <summary>
        /// Row for a security descriptor property. It shows one fixed resource text and edits
        /// through SecurityDescriptorEditor.
        /// </summary>
        private class SecurityDescPropertyDescriptor : WriteablePropertyDescriptor
        {
            #region SecurityDescTypeConverter Type
            public class SecurityDescTypeConverter : TypeConverter
            {
                /// <summary>
                /// Static and created on the first ConvertTo, so all instances share one
                /// ResourceManager.
                /// </summary>
                private static ResourceManager resources = null;

                public SecurityDescTypeConverter()
                {
                }

                public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
                {
                    // Any value passes through unchanged, so whatever the editor returns is stored
                    // as it is.
                    return value;
                }
                public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
                {
                    if (resources == null)
                    {
                        resources = new ResourceManager("FTDPropGridCtrl.Resources.ftdPropGridCtrl", Assembly.GetExecutingAssembly());
                    }
                    // Every value is shown as the same "Configure Security" resource string,
                    // whatever value or destinationType is passed.
                    return resources.GetString("Configure Security");
                }
            }
            #endregion

            #region Constructors
            public SecurityDescPropertyDescriptor(BrowsableDirectoryEntry parent, IFTDPropertyWrapper schema,
                                                  Attribute[] attributes, string name, object currentValue) :
                    base(parent, schema, attributes, name, currentValue, null)
            {
                // The row is typed as object, so that a grid that checks a new value against the
                // type (Mono's) takes the editor's safe array; the converter's text is shown.
                m_Type = typeof(object);
                m_OriginalValue = m_CurrentValue;
            }
            #endregion

            #region PropertyDescriptor Overrides

            public override object GetEditor(Type editorBaseType)
            {
                SecurityDescriptorEditor.SecurityDescriptorEditor e = null;
                // A new editor is built on each call. It is given the parent's Scope, the row's
                // display name, an empty string and the description.
                e = new SecurityDescriptorEditor.SecurityDescriptorEditor();
                if (e != null)
                {
                    e.Init(m_Parent.Scope, m_DisplayName, "", m_Description);
                }

                return e;
            }

            public override TypeConverter Converter 
            { 
                get
                {
                    return new SecurityDescTypeConverter();
                }
            }

            public override void SetValue(object component, object value)
            {
                if (value == null)
                    return;

                // A bool is stored directly. Any other non-null value goes through the
                // pass-through converter and is stored unchanged, with the parent informed.
                try
                {
                    bool val = (bool)value;
                    m_CurrentValue = value;
                    m_Parent.InformParentOfChange(true);
                }
                catch
                {
                    try
                    {
                        object val = Converter.ConvertFrom(value);
                        if (val != null)
                        {
                            m_CurrentValue = val;
                            m_Parent.InformParentOfChange(true);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            #endregion
        }
        #endregion
        #endregion

        #region ICustomTypeDescriptor Members

        /// <summary>
        /// Members other than GetDefaultProperty and GetProperties delegate to TypeDescriptor with
        /// noCustomTypeDesc set to true, so they read this class's reflected metadata instead of
        /// calling back into this implementation.
        /// </summary>
        AttributeCollection System.ComponentModel.ICustomTypeDescriptor.GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        string System.ComponentModel.ICustomTypeDescriptor.GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        string System.ComponentModel.ICustomTypeDescriptor.GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        System.ComponentModel.TypeConverter System.ComponentModel.ICustomTypeDescriptor.GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        System.ComponentModel.EventDescriptor System.ComponentModel.ICustomTypeDescriptor.GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true); ;
        }

        PropertyDescriptor System.ComponentModel.ICustomTypeDescriptor.GetDefaultProperty()
        {
            // The row whose schema Name attribute is "Name" becomes the grid's default property.
            return FindProperty(DefaultPropertyName);
        }

        object System.ComponentModel.ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        System.ComponentModel.EventDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        PropertyDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetProperties()
        {
            // Returns every descriptor, including hidden ones. Filtering by attributes happens
            // only in the overload below.
            return new PropertyDescriptorCollection( (PropertyDescriptor[])PropertyDescriptors.ToArray(typeof(PropertyDescriptor)));
        }

        PropertyDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            ArrayList MatchingProperties = new ArrayList();
            bool match;

            // After a failed constructor the list is null: no properties. (The .NET grid catches the
            // exception of reading them; Mono's grid does not, and would end the host's program.)
            if (PropertyDescriptors == null)
                return new PropertyDescriptorCollection(null);
            foreach (WriteablePropertyDescriptor writeablePropertyDescriptor in PropertyDescriptors)
            {
                match = true;

                // A descriptor is kept only if it matches every requested attribute. For example,
                // a request for BrowsableAttribute.Yes drops rows whose Hidden attribute was TRUE.
                foreach (Attribute Attribute in attributes)
                {
                    if (!writeablePropertyDescriptor.Attributes.Matches(Attribute))
                    {
                        match = false;
                    }
                }

                if (match)
                {
                    MatchingProperties.Add(writeablePropertyDescriptor);
                }
            }

            return new PropertyDescriptorCollection((PropertyDescriptor[])MatchingProperties.ToArray(typeof(PropertyDescriptor)));
        }

        object System.ComponentModel.ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            // The wrapper itself is the owner the grid passes as the component. The descriptors
            // ignore that argument and use their own stored values.
            return this;
        }

        System.ComponentModel.EventDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            // Event lookup by attributes is delegated the same way as the other reflected members.
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        #endregion
    }
}
