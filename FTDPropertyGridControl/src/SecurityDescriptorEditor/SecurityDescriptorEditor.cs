/*
 * Lets a property grid edit a security descriptor held as a safearray by opening a modal dialog.
 * Init stores the scope id, object name, type and description, and must run before EditValue,
 * because GetScope and EditValue read them. EditValue opens the scope as a DirectoryEntry, turns
 * the incoming value into a descriptor object or creates a new one, shows the dialog through
 * ConfigurePolicy, and converts the result back to a safearray only if the dialog was accepted.
 * Each COM object it acquires is released before it returns on the success path.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Resources;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.DirectoryServices;
using SolviTo.Security.Interop;
using SolviTo.Directory.Interop;


namespace SecurityDescriptorEditor
{    
    [Guid("EF7A0F1D-3B3E-351E-8971-2DC25B931B74")]
    public class SecurityDescriptorEditor : UITypeEditor
    {
        // Various values referenced elsewhere
        private const string RNA_GLOBAL_SCOPE_OBJECTID = "{C6D98580-B516-493A-B44B-BFA6554F26E5}"; 
        private const string RNA_LOCAL_SCOPE_OBJECTID = "{6FE55D78-63C4-4E50-B606-ED644C3959B2}";
        /// <summary>
        /// The class ids go to RnaCreateSecurity when there is no descriptor yet. The global one is
        /// used only when the scope id matches the global object id; any other scope id gets the
        /// local one.
        /// </summary>
        private const string RNA_GLOBAL_SCOPE_CLASSID = "{83529C4F-4349-4C33-8C2A-6D3AD12CC5EC}";
        private const string RNA_LOCAL_SCOPE_CLASSID = "{ECB20E4E-1513-4EB2-8C29-F9D63A12A0CE}";
        /// <summary>
        /// GetScope opens one of these paths when the scope id equals the matching object id.
        /// </summary>
        private const string RNA_GLOBAL_SCOPE_ADSPATH = "RNA://$Global";
        private const string RNA_LOCAL_SCOPE_ADSPATH = "RNA://$Local";

        /// <summary>
        /// These fields are set only by Init and stay null until then.
        /// </summary>
        private string m_strScopeID;
        private string m_strObjectName;
        private string m_strObjectType;
        private string m_strDescription;

        /// <summary>
        /// Returns an HRESULT that EditValue passes to Marshal.ThrowExceptionForHR, so a failure
        /// code becomes an exception caught there.
        /// </summary>
        [DllImport("RnaDirClientUtil.dll", CharSet = CharSet.Unicode)]
        private static extern int RnaCreateSecurity([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string bstrScopeCLSID, out SolviTo.Security.Interop.IRNASecurity oIRnaSecurity);

        public SecurityDescriptorEditor():base()
        {}

        /// <summary>
        /// Only stores the values it is given; nothing is checked against the scope constants here.
        /// </summary>
        public void Init(string strScopeGuid, string objectName, string objectType, string description)
        {
            try
            {
                m_strScopeID = strScopeGuid;
                m_strObjectName = objectName;
                m_strObjectType = objectType;
                m_strDescription = description;
            }
            catch (Exception ex) 
            { 
                ex.ToString(); 
            }

        }

        /// <summary>
        /// Equals here is an exact, case-sensitive match, so an id in any other case or form yields
        /// null. EditValue then fails on oScope.NativeObject and falls into its catch, which keeps
        /// the original value.
        /// </summary>
        public void GetScope(out DirectoryEntry oScope)
        {
            //
            // only Global and Local scope are supported for now
            //
            if(m_strScopeID.Equals(RNA_GLOBAL_SCOPE_OBJECTID))//Global scope
            {
                oScope = new DirectoryEntry(RNA_GLOBAL_SCOPE_ADSPATH);
            }
            else if(m_strScopeID.Equals(RNA_LOCAL_SCOPE_OBJECTID)) //Local scope
            {
                oScope = new DirectoryEntry(RNA_LOCAL_SCOPE_ADSPATH);
            }
            else
                oScope = null;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
        {
            try
            {

                DirectoryEntry oScope = null;
                //
                // get the scope now
                //
                GetScope(out oScope);

                IRnaScopeInternal oScopeInternal = null;
                // The as cast gives null if the native ADSI object does not expose
                // IRnaScopeInternal, and the following calls would then throw into the catch.
                oScopeInternal = oScope.NativeObject as IRnaScopeInternal;

                object obj = null;
                //
                // get the actual security descriptor object
                //
                if(value != null)
                {
                    // A non-null value is taken to be the safearray form of a descriptor and is
                    // turned into a live descriptor object.
                    oScopeInternal.RnaSDSafeArrayToObject(value, out obj);
                }
                else
                {
                    // create security functional COM class 
                    IRNASecurity oIRNASecurity = null;
                    if(m_strScopeID.ToUpper().Equals(RNA_GLOBAL_SCOPE_OBJECTID.ToUpper()))
                        Marshal.ThrowExceptionForHR(RnaCreateSecurity(RNA_GLOBAL_SCOPE_CLASSID, out oIRNASecurity));
                    else
                        Marshal.ThrowExceptionForHR(RnaCreateSecurity(RNA_LOCAL_SCOPE_CLASSID, out oIRNASecurity));

                    // The created descriptor is kept in obj, so the factory object can be released
                    // right away.
                    obj = oIRNASecurity.CreateSecurityDescriptor();
                    if(oIRNASecurity != null)
                    {
                        if (Marshal.IsComObject(oIRNASecurity)) Marshal.ReleaseComObject(oIRNASecurity);
                        oIRNASecurity = null;			
                    }
                }
                IRNASecurityDescriptor oSecurityDescriptor = obj as IRNASecurityDescriptor;



                //
                // show the dialog and allow newly-loaded SD to be returned

                // we are using the IRNASecurityDescriptor.ConfigurePolicy() method and not ConfigurePolicyEx() since we do not
                // need support for seeding ACLs in operate, configure, etc..
                //
                bool dialogResult;
                FTSecurityConfigInfo info = new FTSecurityConfigInfo();
                info.auditInfo.bstrObjectName = m_strObjectName;    
                info.auditInfo.bstrObjectType = m_strObjectType;
                info.saActionFilters = null;
                info.bstrObjDescription = m_strDescription;

                // ConfigurePolicy shows the dialog and returns true only when the user accepts.
                // For example, on cancel oRetObj stays null and the original value is returned.
                dialogResult = oSecurityDescriptor.ConfigurePolicy(m_strScopeID, ref info, m_strObjectName);

                // convert security descriptor to a safearray
                object oRetObj = null;
                if (obj != null)
                {
                    if (dialogResult == true)
                    {
                        // The conversion needs both obj and oScopeInternal, so it runs before
                        // either of them is released below.
                        oScopeInternal.RnaSDObjectToSafeArray(obj, out oRetObj);
                    }
                }

                if(obj != null)
                {
                    if (Marshal.IsComObject(obj)) Marshal.ReleaseComObject(obj);
                    obj = null;			
                }

                if(oSecurityDescriptor != null)
                {
                    if (Marshal.IsComObject(oSecurityDescriptor)) Marshal.ReleaseComObject(oSecurityDescriptor);
                    oSecurityDescriptor = null;	
                }

                if(oScopeInternal != null)
                {
                    if (Marshal.IsComObject(oScopeInternal)) Marshal.ReleaseComObject(oScopeInternal);
                    oScopeInternal = null;	
                }

                if(oScope != null)
                {
                    oScope.Dispose();
                    oScope = null;
                }

                // Returning the original value tells the caller that there is no new value.
                if(dialogResult == false)
                    return value;

                return oRetObj;
            }
            catch(Exception ex) 
            { 
                // Any failure keeps the original value and shows the error. COM objects acquired
                // before the failure are not released on this path.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return value;
            }
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
        {
            // Modal makes the property grid show an ellipsis button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }
    }
}
