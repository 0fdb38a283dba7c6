/*
 * Static helpers for UI tests: fixed account, data-file, path and database settings, two run flags
 * that always return true, and a parser that turns a comma-separated string of integers into a
 * nullable int array.
 */
using System;

using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.Controls.HtmlControls;


namespace CalnoVo.Utility
{
    public static class QUARARIA_TestBase
    {
        public const string RetrogradeNumbersDataFile = "RetrogradeNumbers.csv";
        public const string ReachbackNumbersDataFile = "ReachbackNumbers.csv";

        public static string GetUserName()
        {
            return @"quararia8\test.user";
        }
        public static string GetUserEmail()
        {
            return "test.user@mydomain.example";
        }
        public static string GetDataPath()
        {
            return @"C:\projects\dev\TelveNex\QUARARIA_UI_Tests\v2.0.10\QUARARIA_UI_Tests\QUARARIA_UI_Tests\Data";
        }

        public static string GetDatabaseConnectionString()
        {
            return "Data Source=localhost\\QUARARIA;Initial Catalog=quararia;Persist Security Info=True;User ID=sa;Password=<password>";
        }

        /// <summary>
        /// Fixed to true; there is no path that returns false.
        /// </summary>
        public static bool RunAllRoles()
        {
            return true;
        }

        public static bool RunInteractiveTests()
        {
            return true;
        }

        public static void ChangeBasicRole(int userId, int newRoleId)
        {
        }

        public static void RemoveAllAssignedBuyerAssociations(int userId)
        {
        }

        public static void RemoveAllHandReceiptAssociations(int userId)
        {
        }

        public static void AddHandReceiptAssociation(int userId, int handReceiptId)
        {
        }

        public static void AddAssignedBusinessAssociation(int userId, int handReceiptId)
        {
        }

        /// <summary>
        /// Every slot of a returned array is filled, so the nullable element type never holds null
        /// here.
        /// </summary>
        public static int?[] commaStringToArray(string strComma)
        {
            string[] astrSplit;
            int?[] aiInt = null;
            // Null and empty input skip parsing, so the method returns null rather than an empty
            // array.
            if ((strComma != null) && (strComma.Length > 0))
            {
                // Split string by commas
                astrSplit = strComma.Split(',');

                // Allocate int array to size of string array
                aiInt = new int?[astrSplit.Length];

                for (int i = 0; i < astrSplit.Length; i++)
                {
                     // int.Parse tolerates surrounding spaces, so "3, 7" yields {3, 7}; an empty
                     // piece, as in "1,,2", throws FormatException, and out-of-range numbers throw
                     // OverflowException.
                     aiInt[i] = int.Parse(astrSplit[i]);
                }
            }

            return aiInt;
        }        
    }
}
