using System;
using System.Windows.Forms;

namespace GallaVio.Library.Example
{
	/// <summary>
	/// Does a caller's part: shows the library's About dialog for the product web directory given as the first argument.
	/// </summary>
	internal class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			using (frmAbout about = new frmAbout(args[0]))
			{
				about.ShowDialog();
			}
		}
	}
}
