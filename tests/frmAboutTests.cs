using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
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
				// No using block here, because the assertion below checks that closing the
				// modeless dialog disposed it.
				frmAbout about = new frmAbout("mylib");
				about.Show();
				if (key == Keys.None)
					((Button)about.Controls["cmdOK"]).PerformClick();
				else
					typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(about, new object[] { key });
				Assert.True(about.IsDisposed, key + " left the dialog open");
			}
		}

		// Under Mono, Process.Start of a web address first runs the address as a program relative to the
		// working directory: a script at that path stands in for the browser and records that it ran.
		// This changes the working directory, which is why these cases stay in this class.
		[Theory]
		[InlineData("picBanner", "http://www.gallavio.example")]
		[InlineData("linkHome", "http://www.gallavio.example")]
		[InlineData("linkDoc", "http://www.gallavio.example/mylib/doc.asp")]
		[InlineData("linkSupport", "http://www.gallavio.example/support")]
		public void EachLinkOpensItsPage(string controlName, string page)
		{
			string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string browser = Path.Combine(directory, page.Replace("//", "/"));
			string opened = Path.Combine(directory, "opened");
			Directory.CreateDirectory(Path.GetDirectoryName(browser));
			File.WriteAllText(browser, "#!/bin/sh\necho \"$0\" > '" + opened + "'\n");
			Process.Start("chmod", "+x \"" + browser + "\"").WaitForExit();
			string workingDirectory = Environment.CurrentDirectory;
			Environment.CurrentDirectory = directory;
			try
			{
				using (frmAbout about = new frmAbout("mylib"))
				{
					Control control = about.Controls[controlName];
					if (control is LinkLabel link)
						Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
					else
						Raise(control, "OnClick", EventArgs.Empty);
				}
				// Process.Start returns before the script runs, so this polls up to 100 times 100
				// ms, about ten seconds, for the marker file.
				for (int wait = 0; wait < 100 && !File.Exists(opened); wait++)
					Thread.Sleep(100);
				Assert.True(File.Exists(opened), controlName + " did not open " + page);
			}
			finally
			{
				Environment.CurrentDirectory = workingDirectory;
				Directory.Delete(directory, true);
			}
		}

		private static void Raise(Control control, string method, EventArgs e)
		{
			// The handler is chosen by the exact runtime type of e, such as
			// LinkLabelLinkClickedEventArgs for OnLinkClicked.
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}
	}
}
