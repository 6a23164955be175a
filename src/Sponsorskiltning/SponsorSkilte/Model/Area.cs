/*
 * Maps the Area table to objects and back through ADO.NET, with one Area instance serving both as
 * a record (Id, Halnavn) and as the gateway whose methods read or change the table. Each method
 * opens and disposes its own connection from the shared static connection string, so calls hold no
 * state and need no order. Reads fill a DataTable and copy columns 0 and 1 into new Area objects.
 * Writes run a parameterized statement and report whether any row was affected.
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
    public class Area
    {
        private const string SelectAllQuery = "Select * from Area";
        private const string WhereIdQuery = "Select * from Area where Id=@Id";
        private const string WhereHalnavnQuery = "Select * from Area where Halnavn=@Halnavn";
        private const string InsertQuery = "Insert Into Area(Id,Halnavn) Values (@Id, @Halnavn)";
        private const string UpdateQuery = "Update Area set Halnavn=@Halnavn where Id=@Id";
        private const string DeleteQuery = "Delete from Area where Id=@Id";

        /// <summary>
        /// Read once, when the class is first used; every method builds a fresh SqlConnection from
        /// this string, so the config file must hold the NORDATROSkilteDB entry before any Area
        /// member is touched.
        /// </summary>
        private static string myConn = ConfigurationManager.ConnectionStrings["NORDATROSkilteDB"].ConnectionString;

        public Guid Id { get; set; }

        [Required]
        public string Halnavn { get; set; }

        /// <summary>
        /// Sorts by Halnavn in memory with the default string comparer, so the SQL needs no ORDER
        /// BY; an empty table yields an empty list, not null.
        /// </summary>
        public List<Area> GetAreas()
        {
            DataTable dataTable = new DataTable();

            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(SelectAllQuery, con))
                {
                    using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(dataTable);
                    }
                }
            }

            List<Area> areas = new List<Area>();
            foreach (DataRow row in dataTable.Rows)
            {
                Area area = new Area();
                // Columns are read by position because the query is Select *, so this relies on
                // the table listing Id first and Halnavn second; a value in column 0 that is not a
                // Guid makes Guid.Parse throw.
                area.Id = Guid.Parse(row[0].ToString());
                area.Halnavn = row[1].ToString();
                areas.Add(area);
            }

            return areas.OrderBy(x => x.Halnavn).ToList();
        }

        /// <summary>
        /// Returns the first matching row as a new Area, or null when no row has this Id.
        /// </summary>
        public Area GetAreaById(Guid areaId)
        {
            DataTable dataTable = new DataTable();

            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(WhereIdQuery, con))
                {
                    using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                    {
                        // Adding the parameter after the adapter is built still works, because the
                        // adapter holds this same command object and only executes it inside Fill.
                        cmd.Parameters.AddWithValue("@Id", areaId);
                        adapter.Fill(dataTable);
                    }
                }
            }

            foreach (DataRow row in dataTable.Rows)
            {
                Area hal = new Area();
                hal.Id = Guid.Parse(row[0].ToString());
                hal.Halnavn = row[1].ToString();
                return hal;
            }

            return null;
        }

        /// <summary>
        /// Looks up by name; if several rows share it, only the first row the database returns is
        /// used, and null comes back when none match.
        /// </summary>
        public Area GetArea(string navn)
        {
            DataTable dataTable = new DataTable();

            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(WhereHalnavnQuery, con))
                {
                    using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                    {
                        cmd.Parameters.AddWithValue("@Halnavn", navn);
                        adapter.Fill(dataTable);
                    }
                }
            }

            foreach (DataRow row in dataTable.Rows)
            {
                Area hal = new Area();
                hal.Id = Guid.Parse(row[0].ToString());
                hal.Halnavn = row[1].ToString();
                return hal;
            }

            return null;
        }

        /// <summary>
        /// The caller must set Id, since the statement inserts it as given; true means
        /// ExecuteNonQuery reported at least one affected row.
        /// </summary>
        public bool InsertArea(Area hal)
        {
            int insertResult;

            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(InsertQuery, con))
                {
                    cmd.Parameters.AddWithValue("@Id", hal.Id);
                    cmd.Parameters.AddWithValue("@Halnavn", hal.Halnavn);
                    insertResult = cmd.ExecuteNonQuery();
                }
            }

            return insertResult > 0;
        }

        /// <summary>
        /// Matches on hal.Id and overwrites Halnavn; false means no row had that Id.
        /// </summary>
        public bool UpdateArea(Area hal)
        {
            int updateResult;

            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(UpdateQuery, con))
                {
                    cmd.Parameters.AddWithValue("@Id", hal.Id);
                    cmd.Parameters.AddWithValue("@Halnavn", hal.Halnavn);
                    updateResult = cmd.ExecuteNonQuery();
                }
            }

            return updateResult > 0;
        }

        /// <summary>
        /// Only hal.Id is read, so an Area holding just the Id is enough to delete its row.
        /// </summary>
        public bool DeleteArea(Area hal)
        {
            int deleteResult;

            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(DeleteQuery, con))
                {
                    cmd.Parameters.AddWithValue("@Id", hal.Id);
                    deleteResult = cmd.ExecuteNonQuery();
                }
            }

            return deleteResult > 0;
        }
    }
}
