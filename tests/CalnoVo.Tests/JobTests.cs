using System.Linq;
using ArtOfTest.Common;
using CalnoVo.Utility;
using Xunit;

namespace CalnoVo.Tests
{
    /// <summary>One test a job, each running its test file the way the runner does.</summary>
    [Collection("Suite")]
    public class JobTests
    {
        readonly Suite _suite;

        public JobTests(Suite suite)
        {
            _suite = suite;
        }

        [Fact]
        public void BarCodePrinterUpdateDeleteList_DeletesOnlyTheTestPrinter()
        {
            // Two CSV lines: the header "Run" and one data row "1".
            var (failed, output) = _suite.Run("Administration/BarCodePrinterUpdateDeleteList.aii", "Run", "1");

            Assert.True(failed == 0, output);
            // Both names are checked because the test printer's name must be deleted while the
            // similar "Testing" name survives; "QUARARIA Testing Printer" does not contain
            // "QUARARIA Test Printer", so the checks do not overlap.
            _suite.Manager.ActiveBrowser.NavigateTo("http://localhost/quararia/Reachback/PrinterList.aspx");
            string list = _suite.Pages.QUARARIAPrinterList.Bar_Code_Printer_List_Table.InnerText;
            Assert.DoesNotContain("QUARARIA Test Printer", list);
            Assert.Contains("QUARARIA Testing Printer", list);

            // The page's own delete link for that printer, on a printer of that name added again.
            RuleTests.Execute("insert into dbo.printer (name) values (@name)", "QUARARIA Test Printer");
            // The row was inserted behind the browser's back, so the list must be reloaded before
            // its delete link exists.
            _suite.Manager.ActiveBrowser.Refresh();
            _suite.Pages.QUARARIAPrinterList.Delete_Link_for_QUARARIA_Test_Printer.Click();
            // Yes submits the hidden delete form; Click returns after the reloaded list has
            // loaded, so the assertions below read the new page.
            _suite.Pages.QUARARIAPrinterList.Yes_Button.Click();
            _suite.Pages.QUARARIAPrinterList.Bar_Code_Printer_List_Table.AssertContent().InnerText(StringCompareType.NotContain, "QUARARIA Test Printer");
            _suite.Pages.QUARARIAPrinterList.Bar_Code_Printer_List_Table.AssertContent().InnerText(StringCompareType.Contains, "QUARARIA Testing Printer");
        }

        [Fact]
        public void RetroCreate_WithAdpe_AnswersTheCciPromptAndRecordsTheNumber()
        {
            string[] row = Suite.RetroRow();
            // row[1] is the data line, and index 5 is NOMENCLATURE, the sixth column RetroRow
            // adds, which holds a fresh GUID and so singles out this run's request.
            string nomenclature = row[1].Split(',')[5];
            int before = Suite.RetrogradeNumbers().Length;

            var (failed, output) = _suite.Run("Retrograde/Retro_Create.aii", row);

            Assert.True(failed == 0, output);
            string[] added = Suite.RetrogradeNumbers().Skip(before).ToArray();
            // Fields of an appended line: 0 is the order id used in the detail URL, 1 the
            // retrograde number, 2 the nomenclature.
            string[] line = Assert.Single(added).Split(',');
            Assert.Equal(nomenclature, line[2]);
            _suite.Manager.ActiveBrowser.NavigateTo(Suite.Detail + line[0]);
            Assert.Equal("Retrograde Request #" + line[1], _suite.Pages.RetrogradeDetailConfirmation.Retrograde_Number.InnerText);
            // InnerText strips tags but keeps entities, so label and value are joined by the
            // literal "&nbsp;".
            _suite.Pages.RetrogradeDetailConfirmation.Validation_Status_Table.AssertContent().InnerText(StringCompareType.Contains, "ADPE:&nbsp;Yes");
            _suite.Pages.RetrogradeDetailConfirmation.Identifiers_Table.AssertContent().InnerText(StringCompareType.Contains, "SN1002");
        }

        [Fact]
        public void RunRetrogradeTests_CreatesTheRequestAsTheRowsContactThenRevertsTheNames()
        {
            string[] row = Suite.RetroRow(("First", "Harold"), ("Last", "Holder"), ("Scampi", "555-0142"), ("Email", "harold.holder@mydomain.example"));
            int before = Suite.RetrogradeNumbers().Length;

            // ProcessStep 1 with a Username column, followed by Retro_Create's own columns, runs
            // the create as that user.
            var (failed, output) = _suite.Run("Retrograde/RunRetrogradeTests.aii", "ProcessStep,Username," + row[0], "1," + Suite.Holder + "," + row[1]);

            Assert.True(failed == 0, output);
            string[] line = Assert.Single(Suite.RetrogradeNumbers().Skip(before)).Split(',');
            _suite.Manager.ActiveBrowser.NavigateTo(Suite.Detail + line[0]);
            _suite.Pages.RetrogradeDetailConfirmation.Base_Information_Table.AssertContent().InnerText(StringCompareType.Contains,
                "Point of Contact:&nbsp;Harold Holder555-0142harold.holder@mydomain.example");
            var contacts = new ChangeUserRoles();
            // UpdateContactUserName(x, x) is true only when exactly one contact has x, so these
            // prove both names were restored and the parked "_quarariaTest" name is gone.
            Assert.True(contacts.UpdateContactUserName(Suite.SignedInUser, Suite.SignedInUser));
            Assert.True(contacts.UpdateContactUserName(Suite.Holder, Suite.Holder));
            Assert.False(contacts.UpdateContactUserName(Suite.SignedInUser + "_quarariaTest", Suite.SignedInUser));
        }

        [Fact]
        public void RunRetrogradeTests_CreateThatFails_FailsTheProcessStep()
        {
            string[] row = Suite.RetroRow(("First", "Wrong"));

            // The changed First column makes Retro_Create fail, and that failure must fail the
            // outer row and be reported under RunRetrogradeTests' coded step.
            var (failed, output) = _suite.Run("Retrograde/RunRetrogradeTests.aii", "ProcessStep," + row[0], "1," + row[1]);

            Assert.Equal(1, failed);
            Assert.Contains("FAIL  RunRetrogradeTests: RetrogradeProcessing_CodedStep", output);
            Assert.Contains("Retro_Create failed at 'Retro_Create_CodedStep12'", output);
        }
    }
}
