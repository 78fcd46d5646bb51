/*
 * Declares the COM view of the authentication provider, derived from IUnknown with a fixed
 * interface ID. Its methods map a user or computer to an account and list the groups of a user or
 * computer. Others read and write a group's properties through a property bag. Because the
 * interface is IUnknown-based, declaration order fixes the vtable slots, so reordering or
 * inserting members misroutes calls.
 */
using System;
using System.Runtime.InteropServices;

namespace SolviTo.Security.Interop
{
    // IDL Module2.IRNASecurityAuthenticationProvider
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("B9411B3F-83BC-467C-8EAC-5919242FFD8F")]
    [TypeLibType((short) 0x4100)]
    public interface IRNASecurityAuthenticationProviderInternal
    {
        #region IRNASecurityAuthenticationProviderInternal Members

        void GetSolviToAccount(string sToken, string sUser, out string sFTAccount);
        void GetSolviToComputer(string sToken, string sComputer, out string sFTAccount);
        /// <summary>
        /// nIndex is passed by reference, so the native side can both read it and write a new value
        /// back.
        /// </summary>
        void GetUsersGroups(string sToken, string sDomain, string sUser, ref long nIndex, out RNASecurityAccountInfo[] saAccountInfo);
        void GetComputersGroups(string sToken, string sDomain, string sComputer, ref long nIndex, out RNASecurityAccountInfo[] saAccountInfo);
        void GetUserGroupProperties(string bstrScopeCLSID, string bstrGroupName, out IPropertyBag ppIPropBag);
        void SetUserGroupProperties(string bstrScopeCLSID, string bstrGroupName, IPropertyBag pIPropBag);

        /// <summary>
        /// Overload returning a single account info plus a count by reference, in the slot after
        /// SetUserGroupProperties.
        /// </summary>
        void GetComputersGroups(string sToken, string sDomain, string sComputer, ref long nIndex, ref long nAccountInfoCnt, out RNASecurityAccountInfo ppAccountInfo);

        #endregion
    }
}
