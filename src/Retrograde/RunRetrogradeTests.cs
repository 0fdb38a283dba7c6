using System;
using ArtOfTest.WebAii;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.Common;
using ArtOfTest.WebAii.TestTemplates;
using CalnoVo.Utility;

namespace CalnoVo.Retrograde
{
    /// <summary>
    /// Data-driven steps for return-request (retrograde) processing, plus steps that swap the
    /// logged-in tester's contact user name and put it back.
    /// </summary>
    public class RunRetrogradeTests : BaseWebAiiTest
    {
        private Pages _pages = null;
        public Pages Pages 
        {
            get 
            {
                if (_pages == null)
                {
                    _pages = new Pages(Manager.Current);
                }
                return _pages;
            }
        }

        ChangeUserRoles changeUser = new ChangeUserRoles();
        /// <summary>
        /// Read once when the test object is built, so both the change and revert steps rename the
        /// same user.
        /// </summary>
        string loggedInUserName = QUARARIA_TestBase.GetUserName(); 

        #region Coded Steps

        [CodedStep(@"Create and Process Retrograde Requests")]
        public void RetrogradeProcessing_CodedStep() 
        {
            #region Variable Declarations
            // Throws if the data row has no ProcessStep or if its value does not convert to an
            // int.
            int processStep = (int)Convert.ChangeType(Data["ProcessStep"], typeof(int));

            #endregion

            Manager.Log.WriteLine(LogType.Debug, "Process Step:  '" + processStep + "'");

            switch (processStep)
            {
                case 1:
                    Manager.Log.WriteLine(LogType.Debug, "Create Retrograde Requests");
                    try
                    {
                        // A failure of the called test is logged and fails this step as well.
                        ExecuteTest("Retrograde\\Retro_Create.aii");
                    }
                    catch (Exception ex)
                    {
                        Manager.Log.WriteLine(LogType.Debug, ex.ToString());
                        throw;
                    }
                    finally
                    {
                        Manager.Log.WriteLine(LogType.Debug, "IN FINALLY");
                    }
                    break;
                // Steps 2 to 4 only write a log line, and steps 5 to 9 and any other value do
                // nothing.
                case 2:
                    Manager.Log.WriteLine(LogType.Debug, "Initial Validation");
                    break;
                case 3:
                    Manager.Log.WriteLine(LogType.Debug, "Losing Hand Receipt Holder Responds to Validation: Need Customer Input");
                    break;
                case 4:
                    Manager.Log.WriteLine(LogType.Debug, "Final Validation after Losing Hand Receipt Holder Responds to Need Customer Input");
                    break;
                case 5:
                    break;
                case 6:
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    break;
            }

        }

        [CodedStep(@"Change Contact of Logged In User")]
        public void ChangeUserContact_CodedStep() 
        {
            bool result = true;
            // With no Username in the data row, nothing is renamed and the step only logs.
            if (Data["Username"] != null) 
            {                

                // Change to Test User, Check for Test User not Data["Username"], as multiple concurrent tests can
                // log into this, so, if there are two tests... if one Reverts the User while the other is still running,
                // this test would blow up.
                result = changeUser.UpdateContactUserName(loggedInUserName, loggedInUserName + "_quarariaTest");
                // The second rename runs only if the first succeeded. This keeps two contacts from
                // holding the logged-in name at once.
                if (result)
                {
                    // The data user's contact now takes the logged-in name, so the tester acts as
                    // that contact.
                    result = changeUser.UpdateContactUserName(Data["Username"].ToString(), loggedInUserName);
                    if (!result)
                    {
                        Manager.Log.WriteLine(LogType.Information, "RetrogradeProcessingTest.ChangeUserContact_CodedStep Error Updating UserName from data: '" + Data["Username"].ToString() + "' to loggedInUserName: '" + loggedInUserName + "'");
                        // Moves the parked contact back to the logged-in name and fails the step, so
                        // the test does not go on as the wrong contact.
                        changeUser.UpdateContactUserName(loggedInUserName + "_quarariaTest", loggedInUserName);
                        throw new Exception("Error Updating UserName from data: '" + Data["Username"].ToString() + "'");
                    }
                }
                else
                {
                    Manager.Log.WriteLine(LogType.Information, "RetrogradeProcessingTest.ChangeUserContact_CodedStep Error Updating UserName from loggedInUserName: '" + loggedInUserName + "' to: '" + loggedInUserName + "_quarariaTest'");
                }
            }
            else
            {
                this.Manager.Log.WriteLine(LogType.Information, "RetrogradeProcessingTest.ChangeUserContact_CodedStep Data 'Username' is NULL");
            }
            
        }

        /// <summary>
        /// Undoes ChangeUserContact_CodedStep in reverse order. It expects that step to have run
        /// with the same Username.
        /// </summary>
        [CodedStep(@"Revert Logged In User")]
        public void RevertLoggedInUser_CodedStep() 
        {
            bool result = true;

            if (Data["Username"] != null) 
            {
                // Change Back to Original Test User, Check for Test User not Data["Username"], as multiple concurrent tests can
                // log into this, so, if there are two tests... if one Reverts the User while the other is still running,
                // this test would blow up.
                result = changeUser.UpdateContactUserName(loggedInUserName, Data["Username"].ToString());
                // The parked '_quarariaTest' name is moved back only after the data user's name is
                // restored, so the logged-in name is never used twice.
                if (result)
                {
                    result = changeUser.UpdateContactUserName(loggedInUserName + "_quarariaTest", loggedInUserName);
                    if (!result)
                    {
                        Manager.Log.WriteLine(LogType.Information, "RetrogradeProcessingTest.RevertLoggedInUser_CodedStep Error Updating UserName from: '" + loggedInUserName + "_quarariaTest' to loggedInUserName: '" + loggedInUserName + "'");
                    }
                }
                else
                {
                    Manager.Log.WriteLine(LogType.Information, "RetrogradeProcessingTest.RevertLoggedInUser_CodedStep Error Updating UserName from loggedInUserName: '" + loggedInUserName + "' to data: '" + Data["Username"].ToString() + "'");
                }
            }
            else
            {
                this.Manager.Log.WriteLine(LogType.Information, "RetrogradeProcessingTest.RevertLoggedInUser_CodedStep Data 'Username' is NULL");
            }
            
        }

        #endregion
    }
}
