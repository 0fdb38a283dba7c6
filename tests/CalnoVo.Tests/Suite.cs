using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using ArtOfTest.WebAii.Core;
using CalnoVo.Utility;
using Xunit;

namespace CalnoVo.Tests
{
    /// <summary>Starts the QUARARIA stand-in and one browser for the whole run.</summary>
    public sealed class Suite : IDisposable
    {
        public const string SignedInUser = @"quararia8\test.user";
        public const string Holder = @"quararia8\hand.receipt.holder";
        public const string Detail = "http://localhost/quararia/Reachback/RetrogradeRequestDetail.aspx?OrderId=";

        readonly Process _quararia;

        public Suite()
        {
            // The stub's build output is found by swapping the test project's folder for the
            // stub's in the base directory; this only matches paths with forward slashes.
            string quararia = Path.Combine(AppContext.BaseDirectory.Replace("/tests/CalnoVo.Tests/", "/stubs/Quararia/"), "Quararia.dll");
            _quararia = Process.Start("dotnet", quararia);
            using var http = new HttpClient();
            // Polls every 100 ms for at most 300 tries, about 30 seconds, and fails at once if the
            // process has exited.
            for (int i = 0; !Answers(http); i++)
            {
                Assert.True(i < 300 && !_quararia.HasExited, "the QUARARIA stand-in did not start");
                Thread.Sleep(100);
            }
            Manager = new Manager();
        }

        public Manager Manager { get; }

        /// <summary>
        /// A new Pages on each access, all bound to the one Manager.
        /// </summary>
        public Pages Pages => new Pages(Manager);

        static bool Answers(HttpClient http)
        {
            try
            {
                // .Result wraps a refused connection in AggregateException, which counts as not
                // yet answering; an error status gives false without throwing.
                return http.GetAsync("http://localhost/quararia/Reachback/PrinterList.aspx").Result.IsSuccessStatusCode;
            }
            catch (AggregateException)
            {
                return false;
            }
        }

        /// <summary>Runs a test file through the runner on the given CSV lines: rows failed and the output.</summary>
        public (int Failed, string Output) Run(string testFile, params string[] csv)
        {
            string data = Path.GetTempFileName();
            File.WriteAllLines(data, csv);
            TextWriter console = Console.Out;
            var output = new StringWriter();
            // Console is process-wide, so capturing it here relies on the collection running one
            // test at a time.
            Console.SetOut(output);
            try
            {
                return (Program.Run(Manager, testFile, data), output.ToString());
            }
            finally
            {
                // Restored and deleted even when Program.Run throws, so later tests write to the
                // real console.
                Console.SetOut(console);
                File.Delete(data);
            }
        }

        /// <summary>The lines Retro_Create_CodedStep17 has appended, under the name GetDataPath() builds.</summary>
        public static string[] RetrogradeNumbers()
        {
            // Joined with a backslash, so this matches the name GetDataPath() and the data file
            // build together.
            string file = QUARARIA_TestBase.GetDataPath() + @"\" + QUARARIA_TestBase.RetrogradeNumbersDataFile;
            return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
        }

        /// <summary>A header and one row of Retro_Create's columns, as the signed-in user; changes override.</summary>
        public static string[] RetroRow(params (string Column, string Value)[] changes)
        {
            // Values must not contain commas, because the lines are joined with plain commas; the
            // GUID in NOMENCLATURE makes each row's request unique.
            var row = new Dictionary<string, string>
            {
                ["REQ_TYPE"] = "Repair & Return", ["TOO"] = "Seattle", ["LHR"] = "QUARARIA Test Hand Receipt", ["QTY"] = "2",
                ["UI"] = "EA", ["NOMENCLATURE"] = "Radio Set " + Guid.NewGuid().ToString("N"), ["JUSTIFICATION"] = "Unit is redeploying",
                ["REQ_REMARKS"] = "Handle with care", ["EQUIP_PROB"] = "Display flickers", ["IDENT_TYPE"] = "Serial Number",
                ["IDENT_NOT_REQ"] = "false", ["MAKE"] = "Harris", ["MODEL"] = "RF-7800", ["NSN"] = "5820-01-123-4567", ["LIN"] = "R55336",
                ["ADPE"] = "true", ["NON_PBO"] = "false", ["IDENT1"] = "SN1001", ["IDENT2"] = "SN1002", ["IDENT3"] = "", ["IDENT4"] = "",
                ["First"] = "Test", ["Last"] = "User", ["Scampi"] = "555-0100", ["Email"] = "test.user@mydomain.example",
            };
            foreach (var (column, value) in changes)
            {
                // The indexer overrides a default or adds a new column at the end.
                row[column] = value;
            }
            // Keys and Values enumerate the same entries in the same order, so header and row line
            // up.
            return new[] { string.Join(",", row.Keys), string.Join(",", row.Values) };
        }

        public void Dispose()
        {
            Manager.Dispose();
            // Kill(true) also ends child processes of the dotnet host.
            _quararia.Kill(true);
        }
    }

    [CollectionDefinition("Suite")]
    public class SuiteCollection : ICollectionFixture<Suite> { }
}
