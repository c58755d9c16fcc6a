using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GallaVio.Library.Tests
{
	public class frmAboutTests
	{
		[Fact]
		public void ShowsTheLibrarysTitleVersionPathAndCopyright()
		{
			Assembly library = typeof(frmAbout).Assembly;
			string title = library.GetCustomAttribute<AssemblyTitleAttribute>().Title;
			Version fileVersion = new Version(library.GetCustomAttribute<AssemblyFileVersionAttribute>().Version);
			using (frmAbout about = new frmAbout("mylib"))
			{
				Assert.Equal("About " + title, about.Text);
				Assert.Equal(title, about.Controls["lblTitle"].Text);
				Assert.Equal("Version " + fileVersion.ToString(3), about.Controls["lblVersion"].Text);
				Assert.Equal("Assembly path: " + library.Location, about.Controls["lblPath"].Text);
				Assert.EndsWith("GallaVio.Library.dll", library.Location);
				Assert.Equal(library.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright, about.Controls["lblCopyright"].Text);
			}
		}

		[Fact]
		public void OkEnterAndEscapeEachCloseTheShownDialog()
		{
			foreach (Keys key in new Keys[] { Keys.None, Keys.Enter, Keys.Escape })
			{
				frmAbout about = new frmAbout("mylib");
				about.Show();
				if (key == Keys.None)
					((Button)about.Controls["cmdOK"]).PerformClick();
				else
					typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(about, new object[] { key });
				Assert.True(about.IsDisposed, key + " left the dialog open");
			}
		}
	}
}
