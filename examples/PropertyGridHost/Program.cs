using System;
using System.DirectoryServices;
using System.Drawing;
using System.Windows.Forms;
using FTDPropertyGridControl;
using ServerStandIns.Directory;
using SolviTo.ActiveDS.Interop;
using SolviTo.Directory.Interop;

namespace PropertyGridHost
{
	/// <summary>
	/// Does a host's part for the property grid control: a form holding PropertyControl, handed
	/// the directory's schema, the scope's id (its IADs.GUID) and an object's path; Apply calls
	/// OnApply and shows and prints what the directory then holds for the object (or OnApply's error).
	/// Usage: PropertyGridHost.exe &lt;scope, e.g. $Local&gt; &lt;object path, e.g. "RNA://$Local/Line 1"&gt;
	/// </summary>
	class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.WriteLine("usage: PropertyGridHost.exe <scope> <object path>");
				return 1;
			}
			Form oForm = new Form();
			oForm.Text = args[1];
			oForm.ClientSize = new Size(420, 560);
			PropertyControl oControl = new PropertyControl();
			oControl.Size = new Size(420, 440);
			Button oApply = new Button();
			oApply.Text = "Apply";
			oApply.Location = new Point(8, 448);
			Label oHeld = new Label();
			oHeld.Location = new Point(96, 448);
			oHeld.Size = new Size(320, 108);
			oForm.Controls.AddRange(new Control[] { oControl, oApply, oHeld });

			oControl.FTDSchema = DirectoryServer.Schema;
			oControl.ScopeId = ((IADs)new DirectoryEntry("RNA://" + args[0]).NativeObject).GUID;
			oForm.Load += delegate { oControl.FTDPath = args[1]; };
			oApply.Click += delegate
			{
				int hr = oControl.OnApply();
				oHeld.Text = (0 == hr) ? Held(args[1]) : String.Format("OnApply() = 0x{0:X8}", hr);
				Console.WriteLine(oHeld.Text);
			};
			Application.Run(oForm);
			return 0;
		}

		/// <summary>
		/// The object's values as a new binding reads them from the directory, one line per
		/// property of its schema class.
		/// </summary>
		static string Held(string strPath)
		{
			IADs oObject = (IADs)DirectoryServer.Bind(strPath);
			IEnumFTDProperties oEnum = (IEnumFTDProperties)DirectoryServer.Schema.GetClassSchema(oObject.Class)._NewEnumFTDProperties;
			FTDProperty[] aProperty = new FTDProperty[1];
			string strHeld = "";
			for (oEnum.Next(1, aProperty, out uint nFetched); nFetched > 0; oEnum.Next(1, aProperty, out nFetched))
			{
				string strName = aProperty[0].get_Attribute("Name");
				object oValue;
				try { oValue = oObject.Get(strName); } catch (Exception) { continue; }
				strHeld += String.Format("{0} = {1}\n", strName, oValue);
			}
			return strHeld;
		}
	}
}
