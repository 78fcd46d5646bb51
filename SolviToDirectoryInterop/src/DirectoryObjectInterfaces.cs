/*
 * Declares the COM interfaces of the directory objects by their interface IDs: a run of empty ones
 * that only tell an object's kind, and IFTDGroupManagement, which changes a group's membership.
 * Each one is ComImport and IUnknown-based. The runtime reaches an object through QueryInterface
 * for the given GUID and calls its methods through vtable slots that follow IUnknown's three. None
 * of them holds state; the state lives in the COM object behind the runtime callable wrapper. No
 * method sets PreserveSig, so a failing HRESULT comes back as an exception rather than a return
 * value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolviTo.Directory.Interop
{
    /// <summary>
    /// The interfaces below name the kind of an object. Their coclasses show no members of them
    /// and no caller uses one, so they declare none: callers reach these objects through their
    /// other interfaces (IADs, IADsContainer, IADsPropertyList and the like).
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("051E2700-DDD4-4EE0-83D1-43CC07AB16AC")]
    public interface IFTDActionGroups
    {
    }

    /// <summary>
    /// Casting a wrapped directory object to an empty interface like this one runs QueryInterface
    /// for its GUID. A successful cast shows the object is of that kind. A failed cast throws
    /// InvalidCastException, while the as operator yields null, so a kind check can use either
    /// form.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("CBF5897F-6C79-4404-83B4-B9FA383E207C")]
    public interface IFTDAuditPolicies
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("169ECD2F-91F4-4E63-8A98-69D77F29D0E0")]
    public interface IFTDComputer
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("437AB856-29E6-4C2F-B816-17A48AF3F4D3")]
    public interface IFTDComputerGroup
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("1C7B39FF-094C-4B87-9858-34EADE99B32F")]
    public interface IFTDComputersAndGroups
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("FCBEA282-76EA-4D13-82FF-95A6172F125E")]
    public interface IFTDFeatureSecurity
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("21F92751-A3FF-4648-98A1-C93DDD25EC8B")]
    public interface IFTDPolicies
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("31B7D099-E480-439C-A6DA-488D88DD729F")]
    public interface IFTDPolicyGroup
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("B466FE0F-ACDD-451D-925E-F9B6B0751B11")]
    public interface IFTDProductPolicies
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("8985FC50-CCFB-4638-A775-18474CD766E5")]
    public interface IFTDProductPolicy
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("843F64B6-B413-423B-A373-26274E04F037")]
    public interface IFTDSecurityPolicies
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("BFFC5ACE-0195-4BE9-8E62-CE2C8BECE4E5")]
    public interface IFTDSignatureTemplate
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("3CFA7799-54C0-4222-8CDE-C6148AE73C99")]
    public interface IFTDSignatureTemplates
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("E26F4AC0-2E3C-40F6-861B-8C3A4FC55627")]
    public interface IFTDSystem
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("D6933121-C31B-4EE0-8946-9D4E2577B932")]
    public interface IFTDSystemPolicies
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("13A1798F-D379-4C27-8AFF-AE1FC063971D")]
    public interface IFTDTopology
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("9C751596-6177-43AF-94AE-B5E083E77D5B")]
    public interface IFTDUser
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("54E529A7-E97C-4986-A8C9-E0894D84F2CB")]
    public interface IFTDUserGroup
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("750E946F-55DF-416C-B550-B0B748CF938D")]
    public interface IFTDUserGroups
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("8BA86558-8385-4162-BB83-BD3F27ACB9C4")]
    public interface IFTDUsersAndGroups
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("EA711A82-E69D-4FEC-90AE-73048B25E105")]
    public interface IFTUserActionGroup
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("4A51A3E4-9CDF-4233-BB0C-69B81F493439")]
    public interface IRnaArea
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("CEF64C66-0F37-4EDC-9A87-44C06CCBCCCF")]
    public interface IRnaDistributedProject
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("904788B9-AAED-497F-9705-A1E509ED854D")]
    public interface IRnaGenericContainer
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("1126EE92-CB8F-4102-B92D-1EBDE0D7FF02")]
    public interface IRnaPropertyState
    {
    }

    /// <summary>
    /// The two schema interfaces follow the same rule: each carries only its GUID. Changing that
    /// GUID would make a kind test against it fail even though the object underneath is unchanged.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("7DBF2961-7AD9-40C6-8613-7BA021EF893E")]
    public interface IFTDClassSchemaDOM
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DC1D814B-C10E-4A9E-95B5-4BB16BB5192E")]
    public interface IFTDSchemaDOM
    {
    }

    /// <summary>
    /// Adds and removes members of a storage group; the group's own members come through
    /// IFTDGroup.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("E6AAB458-5946-449B-AB18-D0FC9A361BFF")]
    public interface IFTDGroupManagement
    {
        /// <summary>
        /// Add takes the first slot after IUnknown's three and Remove takes the next, so their
        /// order must stay as declared; swapping them would make each call run the other native
        /// method. The argument goes across as a raw IUnknown pointer, so any COM object, or a
        /// managed object wrapped for COM, can be passed, and the group object decides whether to
        /// accept it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.IUnknown)] object pUnkADs);

        /// <summary>
        /// Remove takes the same kind of argument as Add. If the native side rejects the object or
        /// returns any failing HRESULT, the caller gets a COMException, not a status value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.IUnknown)] object pIUnkADs);
    }
}
