/*
 * Exposes a fixed set of configurations, Debug and Release, and a single Win32 platform to Visual
 * Studio. Each query follows the same two-call pattern. With a null output array only the count is
 * returned; otherwise up to celt entries are filled in and the number written goes to actual[0].
 */
using System;
using System.Diagnostics;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Project;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextManager.Interop;
using MisaBex.UnrealScriptPackage.ProjectFactory;

namespace MisaBex.UnrealScriptPackage.Project
{
	public class UnrealScriptConfigProvider : ConfigProvider
	{
		private UnrealScriptProjectNode projectNode;
		private string[] unrealScriptConfigList = new string[] { "Debug", "Release" };

		public UnrealScriptConfigProvider(UnrealScriptProjectNode projectNode) : base(projectNode)
		{
			this.projectNode = projectNode;
		}

		/// <summary>
		/// Example: celt 1 with a names array gives names[0] "Debug" and actual[0] 1. A null names
		/// array gives actual[0] 2.
		/// </summary>
		public override int GetCfgNames(uint celt, string[] names, uint[] actual)
		{
			int count = 0;

			string[] supportedConfigurations = this.unrealScriptConfigList;

			if (names != null)
			{
				foreach (string configName in supportedConfigurations)
				{
					names[count++] = configName;
					if (count == celt)
						break;
				}
			}
			else
			{
				count = supportedConfigurations.Length;
			}

			if (actual != null)
				actual[0] = (uint)count;

			return VSConstants.S_OK;
		}

		public override int GetCfgs(uint celt, IVsCfg[] a, uint[] actual, uint[] flags)
		{
			if (flags != null)
				flags[0] = 0;

			int count = 0;
			string[] supportedConfigurations =  this.unrealScriptConfigList;

			if (a != null)
			{
				foreach (string configName in supportedConfigurations)
				{
					// The configuration objects come from the base class, which creates them
					// through CreateProjectConfiguration.
					a[count] = this.GetProjectConfiguration(configName);
					count++;
					if (count == celt)
						break;
				}
			}
			else
			{
				count = supportedConfigurations.Length;
			}


			if (actual != null)
				actual[0] = (uint)count;

			return VSConstants.S_OK;
		}

		public override int GetPlatformNames(uint celt, string[] names, uint[] actual)
		{
			string[] platforms = new string[1] { "Win32"};
			return GetPlatforms(celt, names, actual, platforms);
		}

		public override int GetSupportedPlatformNames(uint celt, string[] names, uint[] actual)
		{
			string[] platforms = new string[1] { "Win32"};
			return GetPlatforms(celt, names, actual, platforms);
		}

		/// <summary>
		/// Each configuration is an UnrealScriptProjectConfig bound to this project node.
		/// </summary>
		protected override ProjectConfig CreateProjectConfiguration(string configName)
		{
			return new UnrealScriptProjectConfig(projectNode, configName);
		}

		private static int GetPlatforms(uint celt, string[] names, uint[] actual, string[] platforms)
		{
			Debug.Assert(platforms != null, "The plaforms array should never be null");

			if (names == null)
			{
				// A count query needs an actual array to answer into; without one an
				// ArgumentException is thrown.
				if (actual == null || actual.Length == 0)
					throw (new ArgumentException("actual"));
				else
				{
					actual[0] = (uint)platforms.Length;
					return VSConstants.S_OK;
				}
			}

			if (celt == 0)
			{
				if (actual != null && actual.Length != 0)
					actual[0] = (uint)platforms.Length;

				return VSConstants.S_OK;
			}

			uint count = 0;
			// Copying is limited by the length of the names array as well as by the number of
			// platforms.
			for (int i = 0; i < platforms.Length && names.Length > count; ++i)
			{
				names[count] = platforms[i];
				++count;
			}

			if (actual != null && actual.Length != 0) actual[0] = count;
			// Example: celt 2 with a two-slot names array copies only "Win32", sets actual[0] to 1
			// and returns S_FALSE.
			if (celt > count)
				return VSConstants.S_FALSE;
			return VSConstants.S_OK;
		}
	}
}
