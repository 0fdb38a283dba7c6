// Stand-in for the test framework: log levels, string comparisons and the assertion failure.
using System;

namespace ArtOfTest.Common
{
    public enum LogType { Debug, Information, Failure }

    public enum StringCompareType { Exact, Contains, NotContain }
}

namespace ArtOfTest.Common.UnitTesting
{
    /// <summary>Thrown by a failed assertion; the step that made it fails.</summary>
    public class AssertException : Exception
    {
        public AssertException(string message) : base(message) { }
    }
}
