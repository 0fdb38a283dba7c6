// Stand-in for the test framework's design-time types: the base class of a test's code, the
// coded step attribute, the data row, and the running of a test file (.aii), which the test runner
// stand-in and ExecuteTest share.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design.Execution;

namespace ArtOfTest.WebAii.Design
{
    [AttributeUsage(AttributeTargets.Method)]
    public class CodedStepAttribute : Attribute
    {
        public CodedStepAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; }
    }

    /// <summary>The class behind a test file; the runner gives it the browser and the current row.</summary>
    public class BaseWebAiiTest
    {
        public Manager Manager { get; internal set; }

        public TestData Data { get; internal set; }

        /// <summary>
        /// Runs another test file, relative to the project folder, with the same row and browser;
        /// its failure reaches the caller as an exception.
        /// </summary>
        public void ExecuteTest(string testPath)
        {
            TestFile.Run(GetType().Assembly, testPath, Data, Manager);
        }
    }
}

namespace ArtOfTest.WebAii.Design.Execution
{
    /// <summary>One row of the data source: a column that the data lacks reads as null.</summary>
    public class TestData
    {
        readonly IDictionary<string, string> _row;

        public TestData(IDictionary<string, string> row)
        {
            _row = row;
        }

        public object this[string column] => _row.TryGetValue(column, out string value) ? value : null;
    }

    /// <summary>
    /// A test file holds one step a line: the name of a coded step of the class named like the file,
    /// or a recorded step: Navigate address, Click Page.Element, SetText Page.Element value,
    /// SelectByText Page.Element value; $(COLUMN) in a value is the row's value.
    /// </summary>
    public static class TestFile
    {
        /// <summary>
        /// Runs the file, found beside the assembly that holds its class, over one row. Prints each
        /// step's result and throws at the first step that fails.
        /// </summary>
        public static void Run(Assembly assembly, string testPath, TestData data, Manager manager)
        {
            string file = Path.Combine(Path.GetDirectoryName(assembly.Location), testPath.Replace('\\', '/'));
            string className = Path.GetFileNameWithoutExtension(file);
            Type type = assembly.GetTypes().Single(t => t.Name == className && typeof(BaseWebAiiTest).IsAssignableFrom(t));
            var test = (BaseWebAiiTest)Activator.CreateInstance(type);
            test.Manager = manager;
            test.Data = data;

            foreach (string step in File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0))
            {
                try
                {
                    RunStep(test, step);
                    Console.WriteLine("PASS  " + className + ": " + Describe(test, step));
                }
                catch (Exception e)
                {
                    Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                    Console.WriteLine("FAIL  " + className + ": " + Describe(test, step) + ": " + cause.Message);
                    throw new Exception(className + " failed at '" + step + "': " + cause.Message, cause);
                }
            }
        }

        static string Describe(BaseWebAiiTest test, string step)
        {
            var codedStep = test.GetType().GetMethod(step)?.GetCustomAttribute<CodedStepAttribute>();
            return codedStep == null ? step : step + " (" + codedStep.Description + ")";
        }

        static void RunStep(BaseWebAiiTest test, string step)
        {
            string[] words = step.Split(' ', 3);
            if (words.Length == 1)
            {
                MethodInfo method = test.GetType().GetMethod(step);
                if (method?.GetCustomAttribute<CodedStepAttribute>() == null)
                {
                    throw new ArgumentException("No coded step '" + step + "'");
                }
                method.Invoke(test, null);
                return;
            }
            if (words[0] == "Navigate")
            {
                test.Manager.ActiveBrowser.NavigateTo(words[1]);
                return;
            }
            HtmlControl control = Control(test, words[1]);
            string value = words.Length > 2 ? Regex.Replace(words[2], @"\$\((\w+)\)", m => (string)test.Data[m.Groups[1].Value] ?? "") : null;
            switch (words[0])
            {
                case "Click":
                    control.Click();
                    break;
                case "SetText":
                    control.GetType().GetProperty("Text").SetValue(control, value);
                    break;
                case "SelectByText":
                    ((HtmlSelect)control).SelectByText(value, true);
                    break;
                default:
                    throw new ArgumentException("Unknown step '" + step + "'");
            }
        }

        /// <summary>Page.Element: a property of the test's Pages, then a property of that page.</summary>
        static HtmlControl Control(BaseWebAiiTest test, string name)
        {
            object target = test.GetType().GetProperty("Pages").GetValue(test);
            foreach (string property in name.Split('.'))
            {
                target = target.GetType().GetProperty(property).GetValue(target);
            }
            return (HtmlControl)target;
        }
    }
}
