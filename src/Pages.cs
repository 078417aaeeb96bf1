/*
 * Describes the web pages a test drives as page objects built over the active browser's Find. Each
 * Pages property creates a new page object for one address on every read. Each page offers the
 * same element locators twice: as reusable HtmlFindExpression fields in its ExpressionDefinitions,
 * and as typed properties that look the element up in the live page when read. A test reads one of
 * these properties, then gets or sets values on the control it returns.
 */
using System.Drawing;

using ArtOfTest.WebAii.Win32;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts;
using ArtOfTest.Common.UnitTesting;

using ArtOfTest.WebAii.TestTemplates;

namespace AutomatedTestProject
{
	public class Pages
	{
		#region Fields (1)

        /// <summary>
        /// Supplies ActiveBrowser, so pages always search whichever browser is active when a
        /// property is read.
        /// </summary>
        private Manager _manager;

		#endregion Fields

		#region Constructors (1)

		public Pages(Manager manager)
		{
			_manager = manager;
		}

		#endregion Constructors

        #region Properties (3)

        /// <summary>
        /// No page object is cached, so two reads give two separate objects that search the page
        /// again.
        /// </summary>
        public HotelsBookDirectAndPage HotelsBookDirectAnd
        {
            get
            {
                return new HotelsBookDirectAndPage("http://www.bestwestern.com/", _manager.ActiveBrowser.Find);
            }
        }

        public HotelsBookDirectAnd0Page HotelsBookDirectAnd0
        {
            get
            {
                return new HotelsBookDirectAnd0Page("http://www.bestwestern.com/#", _manager.ActiveBrowser.Find);
            }
        }

        public BestwesternComTheWorldSPage BestwesternComTheWorldS
        {
            get
            {
                return new BestwesternComTheWorldSPage("http://book.bestwestern.com/bestwestern/selectHotel.do", _manager.ActiveBrowser.Find);
            }
        }

        #endregion Properties

        #region Pages (3)


        /// <summary>
        /// Results page; its single locator finds a heading by how its text starts.
        /// </summary>
        public class BestwesternComTheWorldSPage : HtmlPage
        {
            #region Fields (1)

            /// <summary>
            /// The new modifier hides the base class member of the same name, so code typed as this
            /// page sees these definitions.
            /// </summary>
            public new class ExpressionDefinitions
            {
                #region 12DenverH2Tag 

                /// <summary>
                /// Both conditions must match: the ^ prefix makes the text a starts-with match, and
                /// the tag must be h2.
                /// </summary>
                public HtmlFindExpression x12DenverH2Tag = new HtmlFindExpression(new string[]{
                    "TextContent=^12Denver, Color","tagname=h2"});

                #endregion 12DenverH2Tag 
            }


            /// <summary>
            /// Returns a fresh set of definitions on every read; nothing here stores state.
            /// </summary>
            public new  ExpressionDefinitions Expressions
            {
                get
                {
                    return new ExpressionDefinitions();
                }
            }
            #endregion Fields
            #region Constructors (1)

            public BestwesternComTheWorldSPage(string url, Find find)
                : base(url, find)
            {

            }

            #endregion Constructors

            #region Properties (1)

            /// <summary>
            /// Uses the same conditions as the matching expression field, so a change to one must
            /// be copied to the other.
            /// </summary>
            public HtmlControl x12DenverH2Tag
            {
                get
                {
                    return  this.Get<HtmlControl>(
                        new string[]{
                        "TextContent=^12Denver, Color","tagname=h2"});

                }
            }

            #endregion Properties

        }

        /// <summary>
        /// Page reached through the address ending in a hash; its one locator finds a link by its
        /// opening text.
        /// </summary>
        public class HotelsBookDirectAnd0Page : HtmlPage
        {
            #region Fields (1)

            public new class ExpressionDefinitions
            {
                #region DenverLink 

                /// <summary>
                /// Matches an anchor whose text starts with the given prefix, so text that follows
                /// the prefix does not matter.
                /// </summary>
                public HtmlFindExpression DenverLink = new HtmlFindExpression(new string[]{
                    "TextContent=^Denver, Colorad","tagname=a"});

                #endregion DenverLink 
            }


            public new  ExpressionDefinitions Expressions
            {
                get
                {
                    return new ExpressionDefinitions();
                }
            }
            #endregion Fields
            #region Constructors (1)

            public HotelsBookDirectAnd0Page(string url, Find find)
                : base(url, find)
            {

            }

            #endregion Constructors

            #region Properties (1)

            /// <summary>
            /// Typed as HtmlAnchor so callers can click or read the link without casting.
            /// </summary>
            public HtmlAnchor DenverLink
            {
                get
                {
                    return  this.Get<HtmlAnchor>(
                        new string[]{
                        "TextContent=^Denver, Colorad","tagname=a"});

                }
            }

            #endregion Properties

        }

        /// <summary>
        /// Search form page: the hotel location field, the check-in and check-out date fields, and
        /// the search link.
        /// </summary>
        public class HotelsBookDirectAndPage : HtmlPage
        {
            #region Fields (1)

            public new class ExpressionDefinitions
            {
                #region HotelLocationText 

                /// <summary>
                /// These locators match on element id and tag name, so they keep working when the
                /// visible text changes.
                /// </summary>
                public HtmlFindExpression HotelLocationText = new HtmlFindExpression(new string[]{
                    "id=hotelLocation","tagname=input"});

                #endregion HotelLocationText 
                #region SearchBtnLink 

                public HtmlFindExpression SearchBtnLink = new HtmlFindExpression(new string[]{
                    "id=searchBtn","tagname=a"});

                #endregion SearchBtnLink 
                #region CheckInDateText 

                public HtmlFindExpression CheckInDateText = new HtmlFindExpression(new string[]{
                    "id=checkInDate","tagname=input"});

                #endregion CheckInDateText 
                #region CheckOutDateText 

                public HtmlFindExpression CheckOutDateText = new HtmlFindExpression(new string[]{
                    "id=checkOutDate","tagname=input"});

                #endregion CheckOutDateText 
            }


            /// <summary>
            /// Each read builds new HtmlFindExpression objects for all four fields.
            /// </summary>
            public new  ExpressionDefinitions Expressions
            {
                get
                {
                    return new ExpressionDefinitions();
                }
            }
            #endregion Fields
            #region Constructors (1)

            public HotelsBookDirectAndPage(string url, Find find)
                : base(url, find)
            {

            }

            #endregion Constructors

            #region Properties (4)

            /// <summary>
            /// The Get call runs when the property is read, so the page must already hold the
            /// element at that time.
            /// </summary>
            public HtmlInputText HotelLocationText
            {
                get
                {
                    return  this.Get<HtmlInputText>(
                        new string[]{
                        "id=hotelLocation","tagname=input"});

                }
            }

            /// <summary>
            /// The search control is an anchor, not a button element, so it is returned as
            /// HtmlAnchor.
            /// </summary>
            public HtmlAnchor SearchBtnLink
            {
                get
                {
                    return  this.Get<HtmlAnchor>(
                        new string[]{
                        "id=searchBtn","tagname=a"});

                }
            }

            /// <summary>
            /// Callers set Value on the returned control to fill the date field.
            /// </summary>
            public HtmlInputText CheckInDateText
            {
                get
                {
                    return  this.Get<HtmlInputText>(
                        new string[]{
                        "id=checkInDate","tagname=input"});

                }
            }

            public HtmlInputText CheckOutDateText
            {
                get
                {
                    return  this.Get<HtmlInputText>(
                        new string[]{
                        "id=checkOutDate","tagname=input"});

                }
            }

            #endregion Properties

        }

      
        #endregion Pages
	}
}
