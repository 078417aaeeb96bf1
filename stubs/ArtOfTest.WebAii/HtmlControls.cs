// Stand-in for the framework's HTML control wrappers, over AngleSharp elements.
using AngleSharp.Dom;
using AngleSharp.Html.Dom;

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    /// <summary>
    /// Wraps an AngleSharp element; HtmlInputText reads and writes the input element's Value.
    /// </summary>
    public class HtmlControl
    {
        public IElement Element { get; internal set; }

        public string TextContent
        {
            get { return Element.TextContent; }
        }
    }

    public class HtmlAnchor : HtmlControl
    {
    }

    public class HtmlInputText : HtmlControl
    {
        public string Value
        {
            get { return ((IHtmlInputElement)Element).Value; }
            set { ((IHtmlInputElement)Element).Value = value; }
        }
    }
}
