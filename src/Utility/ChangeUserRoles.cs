/*
 * Renames a contact's username in the test database and reports whether exactly one row changed.
 * UpdateContactUserName builds a parameterized update and passes it to ExecuteQuery, which opens a
 * new connection per call and returns the affected-row count.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Controls.HtmlControls;


namespace CalnoVo.Utility
{
    public class ChangeUserRoles
    {
        //Declaration
        string connectionString;
        SqlConnection connection;
        
        //Constructor
        public ChangeUserRoles() { }

        int ExecuteQuery(string query, params SqlParameter[] parameters)
        {
            int count = 0;
            this.connectionString = QUARARIA_TestBase.GetDatabaseConnectionString();

            using (this.connection = new SqlConnection(this.connectionString))
            {
                this.connection.Open();

                using (SqlCommand command = new SqlCommand(query, this.connection))
                {
                    // An explicit null array is skipped; a call with no extra arguments passes an
                    // empty array instead.
                    if (parameters != null)
                    {
                        command.Parameters.AddRange(parameters);
                    }
                    count = command.ExecuteNonQuery();
                }
            }
            return count;
        }


        public bool UpdateContactUserName(string originalUserName,string newUserName)
        {
            bool returnValue = true;
            string query = "update dbo.contact set username=@newUserName where username=@originalUserName";
            // Null names become empty strings, so a null original matches rows whose username is
            // empty.
            int count=ExecuteQuery(query,
                new SqlParameter("@newUserName", newUserName ?? string.Empty),
                new SqlParameter("@originalUserName", originalUserName ?? string.Empty));
            // Several matching rows are all updated but still yield false, as do zero matches.
            if (count != 1)
            {
                returnValue = false;
            }
            return returnValue;
            
        }

       
        
    }
}
