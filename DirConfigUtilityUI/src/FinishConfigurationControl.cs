/*
 * A user control shows a title, a description and an extra label whose visibility the host
 * switches through ShowLocalStepIntro. All text and layout come from the designer resources, and
 * the control has no events or checks of its own.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace DirConfigUtilityUI
{
	/// <summary>
	/// Wizard screen shown when the network directory's steps are done, before its policy is
	/// installed; ShowLocalStepIntro tells that the local directory comes next.
	/// </summary>
	public class FinishConfigurationControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblLocalStepIntro;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FinishConfigurationControl()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FinishConfigurationControl));
			this.lblTitle = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblLocalStepIntro = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTitle.Anchor")));
			this.lblTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblTitle.Font")));
			this.lblTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblTitle.Location")));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblTitle.Size")));
			this.lblTitle.TabIndex = ((int)(resources.GetObject("lblTitle.TabIndex")));
			this.lblTitle.Text = resources.GetString("lblTitle.Text");
			this.lblTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.TextAlign")));
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			// 
			// lblDescription
			// 
			this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDescription.Anchor")));
			this.lblDescription.Location = ((System.Drawing.Point)(resources.GetObject("lblDescription.Location")));
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = ((System.Drawing.Size)(resources.GetObject("lblDescription.Size")));
			this.lblDescription.TabIndex = ((int)(resources.GetObject("lblDescription.TabIndex")));
			this.lblDescription.Text = resources.GetString("lblDescription.Text");
			// 
			// lblLocalStepIntro
			// 
			this.lblLocalStepIntro.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLocalStepIntro.Anchor")));
			this.lblLocalStepIntro.Location = ((System.Drawing.Point)(resources.GetObject("lblLocalStepIntro.Location")));
			this.lblLocalStepIntro.Name = "lblLocalStepIntro";
			this.lblLocalStepIntro.Size = ((System.Drawing.Size)(resources.GetObject("lblLocalStepIntro.Size")));
			this.lblLocalStepIntro.TabIndex = ((int)(resources.GetObject("lblLocalStepIntro.TabIndex")));
			this.lblLocalStepIntro.Text = resources.GetString("lblLocalStepIntro.Text");
			// 
			// FinishConfigurationControl
			// 
			this.Controls.Add(this.lblLocalStepIntro);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblTitle);
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Name = "FinishConfigurationControl";
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// No field backs this property; it reads and writes the label's Visible directly. In
		/// Windows Forms the getter returns false while the control itself is not shown, even after
		/// true was set.
		/// </summary>
		public bool ShowLocalStepIntro
		{
			get {return lblLocalStepIntro.Visible;}
			set {lblLocalStepIntro.Visible = value;}
		}
	}
}
