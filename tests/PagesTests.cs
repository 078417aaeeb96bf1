/*
 * Loads pages from the site folder beside the test binaries into the browser. Checks that the page
 * objects find the intended elements and that each Expressions entry agrees with its property.
 * Also checks that the single coded step fills the check-in and check-out fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;
using AutomatedTestProject;
using Xunit;

namespace AutomatedTestProject.Tests
{
    public class PagesTests
    {
        private readonly Manager _manager = new Manager();

        private Pages Open(string page)
        {
            _manager.LaunchNewBrowser();
            // BaseDirectory is where the test binaries run, so the site pages must sit there under
            // site.
            _manager.ActiveBrowser.NavigateTo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site", page));
            return new Pages(_manager);
        }

        // Each entry of the page's Expressions must find the same element as the property of its name.
        private void AssertExpressionsMatchProperties(object page)
        {
            object expressions = page.GetType().GetProperty("Expressions").GetValue(page);
            foreach (FieldInfo field in expressions.GetType().GetFields())
            {
                var control = (HtmlControl)page.GetType().GetProperty(field.Name).GetValue(page);
                Assert.NotNull(control);
                // ByExpression<HtmlControl> only wraps the element, and Assert.Same compares the
                // DOM nodes by reference. Property and expression must therefore resolve to the
                // very same node of the loaded document, not merely an equal one.
                var found = _manager.ActiveBrowser.Find.ByExpression<HtmlControl>((HtmlFindExpression)field.GetValue(expressions));
                Assert.Same(control.Element, found.Element);
            }
        }

        [Fact]
        public void CodedStepTypesCheckInAndCheckOutDates()
        {
            Open("search.html");
            var test = new SetDateViaCode();
            // Single fails if SetDateViaCode has no coded step or more than one, whereas Program
            // runs every coded step it finds.
            MethodInfo step = typeof(SetDateViaCode).GetMethods().Single(m => m.GetCustomAttribute<CodedStepAttribute>() != null);
            step.Invoke(test, null);

            // The expected text is today plus 5 days and plus 10 days, in the current culture's
            // short date pattern.
            Assert.Equal(DateTime.Now.AddDays(5).ToString("d"), test.Pages.HotelsBookDirectAnd.CheckInDateText.Value);
            Assert.Equal(DateTime.Now.AddDays(10).ToString("d"), test.Pages.HotelsBookDirectAnd.CheckOutDateText.Value);
        }

        [Fact]
        public void SearchPageFindsItsControls()
        {
            var page = Open("search.html").HotelsBookDirectAnd;
            Assert.Equal("hotelLocation", page.HotelLocationText.Element.Id);
            Assert.Equal("searchBtn", page.SearchBtnLink.Element.Id);
            AssertExpressionsMatchProperties(page);
        }

        [Fact]
        public void SuggestionFindsTheDenverLink()
        {
            var page = Open("search.html").HotelsBookDirectAnd0;
            Assert.StartsWith("Denver, Colorad", page.DenverLink.TextContent);
            AssertExpressionsMatchProperties(page);
        }

        [Fact]
        public void HotelListFindsOnlyTheDenverHeading()
        {
            var page = Open("hotels.html").BestwesternComTheWorldS;
            Assert.StartsWith("12Denver, Color", page.x12DenverH2Tag.TextContent);
            AssertExpressionsMatchProperties(page);

            string other = Path.GetTempFileName();
            // This page's only h2 reads 13Denver rather than 12Denver, and the heading must not be
            // found. Its lookup therefore depends on the text and not just on the tag, and
            // ByExpression gives null when nothing matches.
            File.WriteAllText(other, "<h2>13Denver, Colorado Hotels</h2>");
            _manager.ActiveBrowser.NavigateTo(other);
            Assert.Null(new Pages(_manager).BestwesternComTheWorldS.x12DenverH2Tag);
        }
    }
}
