// Stand-in for the framework's page template and coded-step types that the runner loads.
using System;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;

namespace ArtOfTest.WebAii.TestTemplates
{
    /// <summary>
    /// Page objects find controls through Find by clause strings; the url argument is unused.
    /// </summary>
    public class HtmlPage
    {
        private readonly Find _find;

        public HtmlPage(string url, Find find)
        {
            _find = find;
        }

        public T Get<T>(string[] clauses) where T : HtmlControl, new()
        {
            return _find.ByExpression<T>(new HtmlFindExpression(clauses));
        }
    }
}

namespace ArtOfTest.WebAii.Design
{
    public class BaseWebAiiTest
    {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class CodedStepAttribute : Attribute
    {
        public string Description { get; }

        public CodedStepAttribute(string description)
        {
            Description = description;
        }
    }
}
