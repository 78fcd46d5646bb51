/*
 * Drives a change-password control by typing into its text boxes, which it finds by name, and by
 * calling btnGo_Click directly. It then checks whether OkEvent fired and what the control kept or
 * showed.
 */
using DirConfigUtilityUI;
using Xunit;

namespace Program.Tests
{
	/// <summary>
	/// The wizard's change-password screen, pressed as the wizard's Next button presses it.
	/// </summary>
	public class DirConfigUtilityUITests
	{
		static ChangePasswordControl ChangePassword(string strNew, string strConfirm, out int nOk)
		{
			ChangePasswordControl oCtl = new ChangePasswordControl();
			oCtl.UserName = "Administrator";
			oCtl.OldPassword = "expired1";
			// The short-password test expects this minimum of six to come back in lblError's
			// message.
			oCtl.PswMinLen = 6;
			oCtl.NetworkScope = false;
			int nFired = 0;
			// Counting raises, rather than setting a flag, lets the good-password test require
			// exactly one.
			oCtl.OkEvent += delegate { nFired++; };
			oCtl.Controls.Find("txtNewPassword", true)[0].Text = strNew;
			oCtl.Controls.Find("txtConfirm", true)[0].Text = strConfirm;
			oCtl.btnGo_Click();
			nOk = nFired;
			return oCtl;
		}

		[Fact]
		public void GoodNewPasswordRaisesOk()
		{
			ChangePasswordControl oCtl = ChangePassword("secret12", "secret12", out int nOk);
			Assert.Equal(1, nOk);
			Assert.Equal("secret12", oCtl.NewPassword);
		}

		[Fact]
		public void PasswordShorterThanMinimumIsRefused()
		{
			ChangePasswordControl oCtl = ChangePassword("abc", "abc", out int nOk);
			Assert.Equal(0, nOk);
			Assert.Equal("The password must be at least 6 characters long.", oCtl.Controls.Find("lblError", true)[0].Text);
		}
	}
}
