// Stand-in for the browser-test framework's core and the runner's browser: the browser reads a
// local HTML file into an AngleSharp DOM; nothing is rendered and no script runs.
using System;
using System.IO;
using System.Linq;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using ArtOfTest.WebAii.Controls.HtmlControls;

namespace ArtOfTest.WebAii.Core
{
    public class Manager
    {
        public static Manager Current { get; private set; }

        public Browser ActiveBrowser { get; private set; }

        public Manager()
        {
            Current = this;
        }

        public void LaunchNewBrowser()
        {
            ActiveBrowser = new Browser();
        }
    }

    public class Browser
    {
        internal IDocument Document { get; private set; }

        public Find Find { get; }

        public Browser()
        {
            Find = new Find(this);
        }

        /// <summary>
        /// Loads the page at the given local path into a DOM.
        /// </summary>
        public void NavigateTo(string url)
        {
            Document = new HtmlParser().ParseDocument(File.ReadAllText(url));
        }
    }

    public class Find
    {
        private readonly Browser _browser;

        internal Find(Browser browser)
        {
            _browser = browser;
        }

        /// <summary>
        /// The first element in document order that matches every clause, or null.
        /// </summary>
        public T ByExpression<T>(HtmlFindExpression expression) where T : HtmlControl, new()
        {
            IElement element = _browser.Document.All.FirstOrDefault(e => expression.Clauses.All(c => Matches(e, c)));
            return element == null ? null : new T { Element = element };
        }

        private static bool Matches(IElement element, string clause)
        {
            int split = clause.IndexOf('=');
            string name = clause.Substring(0, split);
            string value = clause.Substring(split + 1);
            string actual = name.Equals("tagname", StringComparison.OrdinalIgnoreCase) ? element.LocalName
                : name.Equals("TextContent", StringComparison.OrdinalIgnoreCase) ? element.TextContent
                : element.GetAttribute(name);
            if (actual == null)
                return false;
            return value.StartsWith("^") ? actual.StartsWith(value.Substring(1), StringComparison.Ordinal) : actual == value;
        }
    }

    public class HtmlFindExpression
    {
        public string[] Clauses { get; }

        public HtmlFindExpression(params string[] clauses)
        {
            Clauses = clauses;
        }
    }
}
