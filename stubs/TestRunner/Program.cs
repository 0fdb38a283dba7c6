// Stand-in for the studio's test runner: creates the browser, loads a test file, binds each row of
// a CSV data file, runs the steps in order, prints the log and each step's result, and exits
// non-zero when a row failed.
using System;
using System.IO;
using System.Linq;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design.Execution;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: dotnet run --project stubs/TestRunner -- <test file, relative to src> <data.csv>");
            return 2;
        }
        using var manager = new Manager();
        return Run(manager, args[0], args[1]) == 0 ? 0 : 1;
    }

    /// <summary>
    /// Runs the test file once a row of the data file, whose first line names the columns; a row
    /// ends at its first failing step. Returns how many rows failed.
    /// </summary>
    public static int Run(Manager manager, string testFile, string dataFile)
    {
        string[] lines = File.ReadAllLines(dataFile).Where(l => l.Length > 0).ToArray();
        string[] columns = lines[0].Split(',');
        int failed = 0;
        for (int i = 1; i < lines.Length; i++)
        {
            var row = columns.Zip(lines[i].Split(',')).ToDictionary(c => c.First, c => c.Second);
            Console.WriteLine("Row " + i + ": " + testFile);
            try
            {
                TestFile.Run(typeof(CalnoVo.Pages).Assembly, testFile, new TestData(row), manager);
                Console.WriteLine("Row " + i + " passed");
            }
            catch (Exception e)
            {
                failed++;
                Console.WriteLine("Row " + i + " failed: " + e.Message);
            }
        }
        Console.WriteLine("rows passed " + (lines.Length - 1 - failed) + ", rows failed " + failed);
        return failed;
    }
}
