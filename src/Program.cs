using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SponsorSkilte
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            string connectionString = "Data Source=203.0.113.10;Initial Catalog=NORDATRO_Skilte;Persist Security Info=True;User ID=<db-user>;Password=<db-password>";
            SqlConnection connection = new SqlConnection(connectionString);

            try
            {
                connection.Open();
                System.Console.WriteLine("Connected to SQL Server Database!");

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new SponsorSkilte());
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine("Error: " + ex.Message);
            }
            finally
            {
                connection.Close();
            }
        }
    }
}
