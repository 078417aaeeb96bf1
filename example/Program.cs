using System;
using System.IO;
using System.Reflection;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;
using AutomatedTestProject;

namespace Example
{
    /// <summary>
    /// Does the test runner's part: opens the search page of the site in the folder given as the
    /// first argument, runs the coded steps of SetDateViaCode and reads the pages back.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var manager = new Manager();
            manager.LaunchNewBrowser();
            manager.ActiveBrowser.NavigateTo(Path.Combine(args[0], "search.html"));

            var test = new SetDateViaCode();
            foreach (MethodInfo step in typeof(SetDateViaCode).GetMethods())
            {
                if (step.GetCustomAttribute<CodedStepAttribute>() != null)
                    step.Invoke(test, null);
            }
            Console.WriteLine("Check-in: " + test.Pages.HotelsBookDirectAnd.CheckInDateText.Value);
            Console.WriteLine("Check-out: " + test.Pages.HotelsBookDirectAnd.CheckOutDateText.Value);
            Console.WriteLine("Suggestion: " + test.Pages.HotelsBookDirectAnd0.DenverLink.TextContent);

            manager.ActiveBrowser.NavigateTo(Path.Combine(args[0], "hotels.html"));
            Console.WriteLine("Heading: " + test.Pages.BestwesternComTheWorldS.x12DenverH2Tag.TextContent);
        }
    }
}
