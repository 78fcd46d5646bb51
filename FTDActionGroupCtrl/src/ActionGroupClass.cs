/*
 * Implements INetDialogActionGroup by building an ActionCtrl from the caller's arguments and
 * showing it modally, returning quietly if it cannot be built.
 */
using System;

namespace FTDActionGroupCtrl
{
    [System.Runtime.InteropServices.Guid("37867624-921D-3C75-8DFA-501BAD6623E6")]
    public class ActionGroupClass : INetDialogActionGroup
    {
        public ActionGroupClass()
        {
        }

        public void Show(string scopeCLSID, string sAppName, int x, int y, string ActionGroupName)
        {
            ActionCtrl oForm = null;

            // Any exception from the constructor is swallowed, so the caller gets neither an error
            // nor a dialog.
            try
            {
                oForm = new ActionCtrl(scopeCLSID, sAppName, x, y, ActionGroupName);
            }
            catch
            {
                if (oForm != null)
                {
                    oForm.Dispose();
                }

                return;
            }

            // Blocks until the dialog closes, then disposes it.
            oForm.ShowDialog();
            oForm.Dispose();
            oForm = null;
        }
    }
}
