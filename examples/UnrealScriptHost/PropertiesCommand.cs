using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.OLE.Interop;
using MisaBex.UnrealScriptPackage.ProjectFactory;
using MisaBex.UnrealScriptPackage.PropertyPages;

namespace UnrealScriptHost
{
	/// <summary>
	/// properties &lt;project.udkproj&gt;: the project's Debug property page in a property frame, as
	/// the shell shows it: the frame is the page's site, hands it the project's node, activates it
	/// in its window and shows it; Apply, enabled while the page is dirty, applies it. The project's
	/// additional command line arguments are printed when the frame closes. It needs a display
	/// (xvfb-run).
	/// </summary>
	public class PropertiesCommand : Form, IPropertyPageSite
	{
		private readonly DebugPropertyPage page = new DebugPropertyPage();
		private readonly Button apply = new Button { Text = "Apply", Dock = DockStyle.Bottom, Enabled = false };

		public static int Run(string[] args)
		{
			var project = new PackageHost().Open(args[1]);
			using (var frame = new PropertiesCommand(project))
				Application.Run(frame);
			Console.WriteLine("AdditionalCommandLineArguments: " + project.GetProjectProperty("AdditionalCommandLineArguments"));
			return 0;
		}

		private PropertiesCommand(UnrealScriptProjectNode project)
		{
			var info = new PROPPAGEINFO[1];
			this.page.GetPageInfo(info);
			this.Text = info[0].pszTitle;
			this.ClientSize = new Size(480, 240);
			this.Controls.Add(this.apply);
			this.apply.Click += (sender, e) => this.page.Apply();
			this.FormClosed += (sender, e) => this.page.Deactivate();

			this.page.SetPageSite(this);
			this.page.SetObjects(1, new object[] { project });
			this.page.Activate(this.Handle, new[] { new RECT { right = 480, bottom = 240 - this.apply.Height } }, 0);
			this.page.Show(5); // SW_SHOW
		}

		public void OnStatusChange(uint dwFlags)
		{
			this.apply.Enabled = (dwFlags & (uint)PROPPAGESTATUS.PROPPAGESTATUS_DIRTY) != 0;
		}

		public void GetLocaleID(out uint pLocaleID)
		{
			pLocaleID = (uint)System.Globalization.CultureInfo.CurrentUICulture.LCID;
		}

		public void GetPageContainer(out object ppunk)
		{
			ppunk = null;
		}

		public int TranslateAccelerator(MSG[] pMsg)
		{
			return VSConstants.S_FALSE;
		}
	}
}
