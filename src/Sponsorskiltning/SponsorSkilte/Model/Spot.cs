/*
 * Maps rows of the Spot table in a SQL Server database to Spot objects and back. Each method opens
 * its own connection from a connection string read once into a static field, runs one
 * parameterized statement, and closes the connection when its using block ends. The read methods
 * fill a DataTable and then convert each row by column position (0 Id, 1 Placering, 2 Beskrivelse,
 * 3 Kunde, 4 Hal), so the table's column order must match that layout. The write methods report
 * success as whether at least one row was affected. The methods share no state other than the
 * connection string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Data.SqlClient;

namespace SponsorSkilte
{
    public class Spot
    {
        private const string SelectQuery = "Select * from Spot";
        private const string WhereHalQuery = "Select * from Spot where Hal=@Hal";
        private const string WhereIdQuery = "Select * from Spot where Id=@Id";
        private const string WhereCustomerQuery = "Select * from Spot where Kunde=@Kunde";
        private const string InsertQuery = "Insert Into Spot(Id,Placering,Beskrivelse,Kunde,Hal) Values (@Id, @Placering, @Beskrivelse, @Kunde, @Hal)";
        private const string UpdateQuery = "Update Spot set Placering=@Placering, Beskrivelse=@Beskrivelse, Kunde=@Kunde, Hal=@Hal where Id=@Id";
        private const string DeleteQuery = "Delete from Spot where Id=@Id";

        /// <summary>
        /// Read once, when the class is first used. If no connection string of this name is
        /// configured, the indexer returns null and this line throws, which surfaces as a
        /// TypeInitializationException on first use of Spot.
        /// </summary>
        private static string myConn = ConfigurationManager.ConnectionStrings["NORDATROSkilteDB"].ConnectionString;

        public Guid Id { get; set; }

        public int Placering { get; set; }

        [Required]
        public string Beskrivelse { get; set; }

        /// <summary>
        /// Nullable because a spot may have no customer. A null value here matches a NULL in the
        /// Kunde column in both reads and writes.
        /// </summary>
        public Guid? Kunde { get; set; }

        public Guid Hal { get; set; }

        public List<Spot> GetSpots()
        {
            // Filled completely before any parsing, so the connection is already closed while rows
            // are converted.
            DataTable dataTable = new DataTable();

            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(SelectQuery, con))
                {
                    using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(dataTable);
                    }
                }
            }

            List<Spot> spots = new List<Spot>();

            foreach (DataRow row in dataTable.Rows)
            {
                Spot spot = new Spot();
                // Values are turned into strings and parsed again, so any column that does not
                // hold a valid Guid or integer makes the whole call throw a FormatException.
                spot.Id = Guid.Parse(row[0].ToString());
                spot.Placering = int.Parse(row[1].ToString());
                spot.Beskrivelse = row[2].ToString();
                // A NULL column comes back as DBNull, whose ToString() is an empty string. In that
                // case Kunde stays null instead of failing in Guid.Parse.
                if (!string.IsNullOrWhiteSpace(row[3].ToString()))
                {
                    spot.Kunde = Guid.Parse(row[3].ToString());
                }
                spot.Hal = Guid.Parse(row[4].ToString());

                spots.Add(spot);
            }

            return spots;
        }

        public List<Spot> GetSpotByHal(Guid hal)
        {
            DataTable dataTable = new DataTable();

            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(WhereHalQuery, con))
                {
                    // Parameterized, so the Guid is sent as a value and never spliced into the SQL
                    // text.
                    cmd.Parameters.AddWithValue("@Hal", hal);
                    using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(dataTable);
                    }
                }
            }

            List<Spot> spots = new List<Spot>();

            foreach (DataRow row in dataTable.Rows)
            {
                Spot spot = new Spot();
                spot.Id = Guid.Parse(row[0].ToString());
                spot.Placering = int.Parse(row[1].ToString());
                spot.Beskrivelse = row[2].ToString();
                if (!string.IsNullOrWhiteSpace(row[3].ToString()))
                {
                    spot.Kunde = Guid.Parse(row[3].ToString());
                }
                spot.Hal = Guid.Parse(row[4].ToString());

                spots.Add(spot);
            }

            return spots;
        }

        public Spot GetSpotById(Guid id)
        {
            DataTable dataTable = new DataTable();

            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(WhereIdQuery, con))
                {
                    cmd.Parameters.AddWithValue("@Id", id);
                    using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(dataTable);
                    }
                }
            }

            // Returns after converting the first row. Because Id is used as the lookup key,
            // normally at most one row matches.
            foreach (DataRow row in dataTable.Rows)
            {
                Spot spot = new Spot();
                spot.Id = Guid.Parse(row[0].ToString());
                spot.Placering = int.Parse(row[1].ToString());
                spot.Beskrivelse = row[2].ToString();
                if (!string.IsNullOrWhiteSpace(row[3].ToString()))
                {
                    spot.Kunde = Guid.Parse(row[3].ToString());
                }
                spot.Hal = Guid.Parse(row[4].ToString());

                return spot;
            }

            // Reached only when no row has this Id, so callers must handle null.
            return null;
        }

        public List<Spot> GetSpotByCustomer(Guid customerId)
        {
            DataTable dataTable = new DataTable();

            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(WhereCustomerQuery, con))
                {
                    cmd.Parameters.AddWithValue("@Kunde", customerId);
                    using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(dataTable);
                    }
                }
            }

            List<Spot> spots = new List<Spot>();

            foreach (DataRow row in dataTable.Rows)
            {
                Spot spot = new Spot();
                spot.Id = Guid.Parse(row[0].ToString());
                spot.Placering = int.Parse(row[1].ToString());
                spot.Beskrivelse = row[2].ToString();
                // No null check is needed. The query compares Kunde with =, and a NULL column
                // never satisfies that, so every returned row has a customer.
                spot.Kunde = Guid.Parse(row[3].ToString());
                spot.Hal = Guid.Parse(row[4].ToString());

                spots.Add(spot);
            }

            return spots;
        }

        public bool InsertSpot(Spot spot)
        {
            int insertResult;

            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(InsertQuery, con))
                {
                    // The caller must set Id before inserting, because the statement takes it from
                    // the object and does not generate one.
                    cmd.Parameters.AddWithValue("@Id", spot.Id);
                    cmd.Parameters.AddWithValue("@Placering", spot.Placering);
                    cmd.Parameters.AddWithValue("@Beskrivelse", spot.Beskrivelse);
                    // The cast to object lets ?? choose between the boxed Guid and DBNull.Value.
                    // DBNull.Value is what sends SQL NULL; a plain null would leave the parameter
                    // without a value.
                    cmd.Parameters.AddWithValue("@Kunde", (object)spot.Kunde ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Hal", spot.Hal);
                    insertResult = cmd.ExecuteNonQuery();
                }
            }

            // ExecuteNonQuery returns the number of affected rows. A successful single-row insert
            // gives 1, so the method returns true.
            return insertResult > 0;
        }

        public bool UpdateSpot(Spot spot)
        {
            int updateResult;

            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(UpdateQuery, con))
                {
                    // Id selects the row and is never changed. All other columns are overwritten
                    // with the object's current values, including Kunde becoming NULL when it is
                    // null.
                    cmd.Parameters.AddWithValue("@Id", spot.Id);
                    cmd.Parameters.AddWithValue("@Placering", spot.Placering);
                    cmd.Parameters.AddWithValue("@Beskrivelse", spot.Beskrivelse);
                    cmd.Parameters.AddWithValue("@Kunde", (object)spot.Kunde ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Hal", spot.Hal);
                    updateResult = cmd.ExecuteNonQuery();
                }
            }

            // Returns false when no row has the given Id, since zero rows were affected.
            return updateResult > 0;
        }

        /// <summary>
        /// Only spot.Id is read. The other properties may hold any values.
        /// </summary>
        public bool DeleteSpot(Spot spot)
        {
            int deleteResult;

            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(DeleteQuery, con))
                {
                    cmd.Parameters.AddWithValue("@Id", spot.Id);
                    deleteResult = cmd.ExecuteNonQuery();
                }
            }

            // False when the row was already gone or never existed.
            return deleteResult > 0;
        }
    }
}
