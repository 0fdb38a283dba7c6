/*
 * Tests of the branches and error paths behind the jobs: the create without ADPE or identifiers, a
 * check that stops a row at its first mismatch, a process step that only logs, failed contact
 * renames, and the count rule of UpdateContactUserName. They share the Suite fixture and
 * collection with JobTests. Renames that a test makes are restored inside the same test so that
 * later tests find the contacts as before.
 */
using System.Data.SqlClient;
using System.Linq;
using ArtOfTest.Common;
using CalnoVo.Utility;
using Xunit;

namespace CalnoVo.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    [Collection("Suite")]
    public class RuleTests
    {
        readonly Suite _suite;

        public RuleTests(Suite suite)
        {
            _suite = suite;
        }

        [Fact]
        public void RetroCreate_WithoutAdpeAndIdentifiersNotRequired_SkipsTheCciPromptAndTheIdentifiers()
        {
            int before = Suite.RetrogradeNumbers().Length;

            // ADPE off skips the CCI prompt, identifiers-not-required means the typed IDENT1 must
            // not be saved, and NON_PBO marks the request non-postable.
            var (failed, output) = _suite.Run("Retrograde/Retro_Create.aii",
                Suite.RetroRow(("ADPE", "false"), ("IDENT_NOT_REQ", "true"), ("NON_PBO", "true"), ("IDENT1", "NOTTYPED1")));

            Assert.True(failed == 0, output);
            string[] line = Assert.Single(Suite.RetrogradeNumbers().Skip(before)).Split(',');
            _suite.Manager.ActiveBrowser.NavigateTo(Suite.Detail + line[0]);
            var page = _suite.Pages.RetrogradeDetailConfirmation;
            page.Validation_Status_Table.AssertContent().InnerText(StringCompareType.Contains, "ADPE:&nbsp;No");
            page.Validation_Status_Table.AssertContent().InnerText(StringCompareType.Contains, "Postable:&nbsp;Non Postable");
            // NotContain passes when the typed identifier is absent, proving it was dropped.
            page.Identifiers_Table.AssertContent().InnerText(StringCompareType.NotContain, "NOTTYPED1");
        }

        [Fact]
        public void RetroCreate_CheckThatDiffersFromThePage_FailsTheRowAtThatStep()
        {
            // The page fills the POC first name from the signed-in contact ("Test"), so a row that
            // expects "Wrong" fails that check.
            var (failed, output) = _suite.Run("Retrograde/Retro_Create.aii", Suite.RetroRow(("First", "Wrong")));

            Assert.Equal(1, failed);
            Assert.Contains("FAIL  Retro_Create: Retro_Create_CodedStep12", output);
            Assert.Contains("Expected: 'Wrong' Actual: 'Test'", output);
            // Step 13 not appearing shows the row stops at its first failed step.
            Assert.DoesNotContain("Retro_Create_CodedStep13", output);
        }

        [Fact]
        public void RunRetrogradeTests_OtherProcessStepWithoutUsername_OnlyLogs()
        {
            int before = Suite.RetrogradeNumbers().Length;

            // ProcessStep 2 with no Username column: this only logs, and each username step
            // reports the missing data instead of renaming.
            var (failed, output) = _suite.Run("Retrograde/RunRetrogradeTests.aii", "ProcessStep", "2");

            Assert.True(failed == 0, output);
            Assert.Contains("Initial Validation", output);
            Assert.DoesNotContain("Create Retrograde Requests", output);
            Assert.Contains("ChangeUserContact_CodedStep Data 'Username' is NULL", output);
            Assert.Contains("RevertLoggedInUser_CodedStep Data 'Username' is NULL", output);
            // No line appended means nothing was created.
            Assert.Equal(before, Suite.RetrogradeNumbers().Length);
            // The signed-in name still belongs to exactly one contact, so nothing was renamed.
            Assert.True(new ChangeUserRoles().UpdateContactUserName(Suite.SignedInUser, Suite.SignedInUser));
        }

        [Fact]
        public void RunRetrogradeTests_SignedInNameAlreadyParked_LogsEachFailedRename()
        {
            var contacts = new ChangeUserRoles();
            // Parking the signed-in contact under the "_quarariaTest" name leaves no contact with
            // the signed-in name, so both renames the runner tries must fail and only be logged.
            Assert.True(contacts.UpdateContactUserName(Suite.SignedInUser, Suite.SignedInUser + "_quarariaTest"));
            try
            {
                var (failed, output) = _suite.Run("Retrograde/RunRetrogradeTests.aii", "ProcessStep,Username", "3," + Suite.Holder);

                Assert.True(failed == 0, output);
                Assert.Contains("ChangeUserContact_CodedStep Error Updating UserName from loggedInUserName: '" + Suite.SignedInUser + "' to: '" + Suite.SignedInUser + "_quarariaTest'", output);
                Assert.Contains("RevertLoggedInUser_CodedStep Error Updating UserName from loggedInUserName: '" + Suite.SignedInUser + "' to data: '" + Suite.Holder + "'", output);
                // The holder's name still maps to exactly one contact, so the revert did not touch
                // it.
                Assert.True(contacts.UpdateContactUserName(Suite.Holder, Suite.Holder));
            }
            finally
            {
                // Runs even when an assertion fails, so later tests find the signed-in contact
                // again.
                Assert.True(contacts.UpdateContactUserName(Suite.SignedInUser + "_quarariaTest", Suite.SignedInUser));
            }
        }

        [Fact]
        public void UpdateContactUserName_IsFalseUnlessExactlyOneContactHadTheName()
        {
            var contacts = new ChangeUserRoles();
            Assert.False(contacts.UpdateContactUserName(@"quararia8\nobody", "renamed"));

            // Two contacts with one name: the rename changes two rows, not exactly one, so it
            // gives false.
            Assert.Equal(2, Execute("insert into dbo.contact (username) values (@name), (@name)", "duplicate"));
            Assert.False(contacts.UpdateContactUserName("duplicate", "duplicate.renamed"));
            // The count of 2 shows both rows now carry the new name; this delete also removes
            // them.
            Assert.Equal(2, Execute("delete from dbo.contact where username = @name", "duplicate.renamed"));
        }

        internal static int Execute(string sql, string name)
        {
            using var connection = new SqlConnection(QUARARIA_TestBase.GetDatabaseConnectionString());
            connection.Open();
            using var command = new SqlCommand(sql, connection);
            command.Parameters.AddWithValue("@name", name);
            return command.ExecuteNonQuery();
        }
    }
}
