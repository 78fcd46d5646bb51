using System;
using System.Runtime.InteropServices;

namespace FTDActionGroupCtrl
{
    /// <summary>
    /// The action group dialog as its COM callers see it (dual, for early- and late-bound callers).
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("01A99D15-9420-4764-805B-3C62AC7328EA")]
    public interface INetDialogActionGroup
    {
        /// <summary>
        /// Shows the dialog modally at (x, y): a new action group when ActionGroupName is empty,
        /// else the properties of that group.
        /// </summary>
        void Show([In] string scopeCLSID, [In] string sAppName, [In] int x, [In] int y, [In] string ActionGroupName);
    }
}
