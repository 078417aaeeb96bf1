/*
 * Holds a coded test step that fills the search form's date fields with dates relative to the
 * current day. It creates the Pages container once, lazily, from the current test Manager, and
 * writes both values through the page object's input controls.
 */
using System;
using System.Windows.Forms;
using ArtOfTest.Common.UnitTesting;

using ArtOfTest.Data;
using ArtOfTest.Data.Providers.Excel;


using ArtOfTest.WebAii.Win32;
using ArtOfTest.WebAii.Win32.UIA;
using ArtOfTest.WebAii.Controls.Wpf;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts;
using ArtOfTest.WebAii.Browsers.BrowserExtensions.FireFox;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;


namespace AutomatedTestProject
{
	public class SetDateViaCode : BaseWebAiiTest
	{
		#region Fields (1)

	    private Pages _pages;
        
        #endregion Fields


		#region Properties (1)

        public Pages Pages
        {
            get {
                // The container is built on first use, after the test Manager is running.
                if (_pages == null)
                {
                    _pages = new Pages(Manager.Current);
                }
                return _pages;
            }
        }

		#endregion Properties

		#region Methods (1)
        
		/// <summary>
		/// Sets the check-in and check-out dates relative to today.
		/// </summary>
		[CodedStep("New Coded Step")]
		public void SetDateViaCode_CodedStep()
		{
            // The check-in date is five days from now and the check-out date ten days from now, so
            // the stay is five nights. The d format writes the short date in the current culture.
            // Each line reads HotelsBookDirectAnd again, so each line finds its field through a
            // new page object.
            Pages.HotelsBookDirectAnd.CheckInDateText.Value = DateTime.Now.AddDays(5).ToString("d");
            Pages.HotelsBookDirectAnd.CheckOutDateText.Value = DateTime.Now.AddDays(10).ToString("d");
		}

		#endregion Methods
		}
}
