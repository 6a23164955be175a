/*
 * Reads user accounts from the [User] table and checks a login against it. ValidateLogin looks for
 * exactly one row whose user name and password both match case-sensitively. On a match it opens a
 * second connection to stamp LastLogin with the current local time before returning true. GetUsers
 * returns every account, password column included.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace SponsorSkilte
{
    public class User
    {
        /// <summary>
        /// Same connection string entry as Contract, read once when this type is first used.
        /// </summary>
        static string myConn = ConfigurationManager.ConnectionStrings["NORDATROSkilteDB"].ConnectionString;

        const string SelectQuery = "Select * from [User]";
        /// <summary>
        /// Both comparisons use a case-sensitive, accent-sensitive collation, so "Admin" does not
        /// match "admin".
        /// </summary>
        const string WhereUsernamePasswordQuery = "Select * from [User] where UserName=@UserName COLLATE SQL_Latin1_General_CP1_CS_AS AND Password=@Password COLLATE SQL_Latin1_General_CP1_CS_AS";
        /// <summary>
        /// UserName and Password are rewritten with the values just read, so in effect only
        /// LastLogin changes.
        /// </summary>
        const string UpdateQuery = "Update [User] set UserName=@UserName, Password=@Password, LastLogin=@LastLogin where Id=@Id";

        public Guid Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public DateTime LastLogin { get; set; }

        public List<User> GetUsers()
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(SelectQuery, con))
                {
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dt);
                    }
                }
            }
            var res = new List<User>();
            foreach (DataRow dr in dt.Rows)
            {
                // A direct cast is used for LastLogin, so a NULL in that column throws
                // InvalidCastException rather than giving a default date.
                var user = new User
                {
                    Id = Guid.Parse(dr[0].ToString()),
                    UserName = dr[1].ToString(),
                    Password = dr[2].ToString(),
                    LastLogin = (DateTime)dr[3]
                };
                res.Add(user);
            }
            return res;
        }

        public bool ValidateLogin(string username, string password)
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(WhereUsernamePasswordQuery, con))
                {
                    cmd.Parameters.AddWithValue("@UserName", username);
                    cmd.Parameters.AddWithValue("@Password", password);
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dt);
                    }
                }
            }
            // Zero rows or more than one row both count as a failed login, and nothing is updated.
            if (dt.Rows.Count == 1)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    var user = new User
                    {
                        Id = Guid.Parse(dr[0].ToString()),
                        UserName = dr[1].ToString(),
                        Password = dr[2].ToString(),
                        LastLogin = (DateTime)dr[3]
                    };
                    // The first connection is already closed here, so the update runs on a new
                    // one; an exception from it escapes instead of making the method return false.
                    using (SqlConnection con = new SqlConnection(myConn))
                    {
                        con.Open();
                        using (SqlCommand cmd = new SqlCommand(UpdateQuery, con))
                        {
                            cmd.Parameters.AddWithValue("@Id", user.Id);
                            cmd.Parameters.AddWithValue("@UserName", user.UserName);
                            cmd.Parameters.AddWithValue("@Password", user.Password);
                            // DateTime.Now is the local time of the machine running this code, not
                            // UTC.
                            cmd.Parameters.AddWithValue("@LastLogin", DateTime.Now);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    return true;
                }
            }
            return false;
        }
    }
}
