using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using FTDPropertyGridControl;
using ServerStandIns;
using ServerStandIns.Directory;
using SolviTo.ActiveDS.Interop;
using Xunit;

namespace Program.Tests
{
	/// <summary>
	/// The property grid control (011) as its host drives it: handed the directory's schema, a
	/// scope's id and an object's path, edited through its grid, applied.
	/// </summary>
	public class PropertyGridTests
	{
		const string GLOBAL_SCOPE_ID = "{C6D98580-B516-493A-B44B-BFA6554F26E5}";

		static PropertyControl Control(string strPath, string strSeed = "StandInData.xml")
		{
			// The job writes into the directory: the stand-ins start afresh from their seed.
			StandInData.Path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strSeed);
			PropertyControl oControl = new PropertyControl();
			oControl.FTDSchema = DirectoryServer.Schema;
			oControl.ScopeId = GLOBAL_SCOPE_ID;
			// The missing-object test expects its error box while this method runs, so loading
			// happens once these properties are set, not later.
			oControl.FTDPath = strPath;
			return oControl;
		}

		/// <summary>
		/// Runs the action, answering each message box it shows; gives back their captions.
		/// </summary>
		static List<string> Answering(Action action)
		{
			List<string> listCaptions = new List<string>();
			using (Timer oTimer = new Timer())
			{
				// A WinForms Timer ticks only through this thread's message loop, so it fires
				// while the action pumps messages, for example inside a modal message box.
				oTimer.Interval = 100;
				oTimer.Tick += delegate
				{
					// ToList takes a snapshot, so closing a form can't change the collection being
					// walked.
					foreach (Form oBox in Application.OpenForms.Cast<Form>().ToList())
					{
						listCaptions.Add(oBox.Text);
						oBox.Close();
					}
				};
				oTimer.Start();
				action();
			}
			return listCaptions;
		}

		[Fact]
		public void AppliedValueIsWhatTheDirectoryHolds()
		{
			PropertyControl oControl = null;
			Assert.Empty(Answering(() => oControl = Control("RNA://$Global/Plant")));
			object oEntry = oControl.Controls.OfType<PropertyGrid>().Single().SelectedObject;
			PropertyDescriptorCollection oProperties = TypeDescriptor.GetProperties(oEntry);
			Assert.True(oProperties["Revision"].IsReadOnly);

			oProperties["Description"].SetValue(oEntry, "Bottling site");
			Assert.Equal(0, oControl.OnApply());
			Assert.Equal("Bottling site", ((IADs)DirectoryServer.Bind("RNA://$Global/Plant")).Get("Description"));
		}

		[Fact]
		public void PropertyWithNoTypeIsShownAndOneWithNoValueStaysUnset()
		{
			XmlDocument oSeed = new XmlDocument();
			oSeed.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInData.xml"));
			((XmlElement)oSeed.SelectSingleNode("//Schema/Class[@Name='RnaArea']/Property[@Name='Description']")).RemoveAttribute("ValueType");
			XmlNode oEnabled = oSeed.SelectSingleNode("//Object[@Name='Plant']/Property[@Name='Enabled']");
			oEnabled.ParentNode.RemoveChild(oEnabled);
			string strSeed = Path.Combine(Path.GetTempPath(), "PropertyGridTests-StandInData.xml");
			oSeed.Save(strSeed);

			PropertyControl oControl = null;
			Assert.Empty(Answering(() => oControl = Control("RNA://$Global/Plant", strSeed)));
			object oEntry = oControl.Controls.OfType<PropertyGrid>().Single().SelectedObject;
			TypeDescriptor.GetProperties(oEntry)["Description"].SetValue(oEntry, "Bottling site");
			Assert.Equal(0, oControl.OnApply());
			// Get throws here if Enabled holds no value, which shows that Apply did not write one.
			Assert.Throws<COMException>(() => ((IADs)DirectoryServer.Bind("RNA://$Global/Plant")).Get("Enabled"));
		}

		[Fact]
		public void PathOfNoObjectShowsTheErrorAndApplyFails()
		{
			PropertyControl oControl = null;
			Assert.Single(Answering(() => oControl = Control("RNA://$Global/Nowhere")));

			int hr = 0;
			// Applying against the missing object must raise exactly one box, captioned Property
			// Error, and return the failure code checked next.
			Assert.Equal(new[] { "Property Error" }, Answering(() => hr = oControl.OnApply()));
			Assert.Equal(unchecked((int)0x80004005), hr);
		}
	}
}
