/*
 * Looks up localized strings by name in the assembly's ConfigUtilUIResource resources through one
 * ResourceManager created in the constructor. GetStepDescription and GetResourceString write any
 * exception's message to Trace before rethrowing it, while GetString lets exceptions pass straight
 * through.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Diagnostics;

namespace DirConfigUtilityUI
{
	/// <summary>
	/// Summary description for ResourceString.
	/// </summary>
	public class ConfigurationResClass
	{
		ResourceManager		m_resources = null;

		public ConfigurationResClass()
		{
			m_resources = new ResourceManager("DirConfigUtilityUI.ConfigUtilUIResource",Assembly.GetExecutingAssembly());
		}

		public string GetString(string strId)
		{
			return m_resources.GetString(strId);
		}

		public string GetStepDescription(string strResource)
		{
			try
			{
				return m_resources.GetString(strResource);
			}
			catch(Exception exp)
			{
				Trace.WriteLine(exp.Message);
				throw exp;
			}
		}


		public string GetResourceString(string strResource)
		{
			try
			{
				return m_resources.GetString(strResource);
			}
			catch(Exception exp)
			{
				Trace.WriteLine(exp.Message);
				throw exp;
			}
		}

	}

}
