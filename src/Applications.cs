/*
 * Keeps the test Manager passed to its constructor in a private field, the same way the page
 * container does, so application-level helpers can reach the running test.
 */
using ArtOfTest.WebAii.Win32;
using ArtOfTest.WebAii.Win32.UIA;
using ArtOfTest.WebAii.Controls.Wpf;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts;
using ArtOfTest.Common.UnitTesting;
using ArtOfTest.WebAii.Core;

namespace AutomatedTestProject
{
	public class Applications
	{
		#region Fields (1)

        private Manager _manager;

		#endregion Fields

		#region Constructors (1)

		public Applications(Manager manager)
		{
			_manager = manager;
		}

		#endregion Constructors

	}
}
