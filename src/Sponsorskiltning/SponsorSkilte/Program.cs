/*
 * Starts the Windows Forms application only after a test connection to the NORDATROSkilteDB
 * database opens, and reports any failure on the console and in a message box.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SponsorSkilte
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            string connectionString = ConfigurationManager.ConnectionStrings["NORDATROSkilteDB"].ConnectionString;
            SqlConnection connection = new SqlConnection(connectionString);

            // The connection stays open while the form runs and is closed in finally; exceptions
            // escaping the form's message loop also land in this catch.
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
                MessageBox.Show("Error: " + ex.Message);
            }
            finally
            {
                connection.Close();
            }
        }
    }
}
