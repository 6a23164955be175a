/*
 * Maps rows of the Contract table in the SQL Server database named by the NORDATROSkilteDB
 * connection string to Contract objects, and writes them back. Each read method opens its own
 * connection and fills a DataTable through a SqlDataAdapter. It then closes the connection and
 * only after that turns each row into a new Contract by column position, so the table's columns
 * must sit at indexes 0 to 15 in the order the mapping expects. Each write method sends one
 * parameterized statement and counts success as at least one affected row. None of the data
 * methods read the properties of the instance they are called on, so a caller creates any Contract
 * just to reach them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.ComponentModel.DataAnnotations;

namespace SponsorSkilte
{
    /// <summary>
    /// Holds one contract's fields and also carries every query and update method for the Contract
    /// table.
    /// </summary>
    public class Contract
    {
        /// <summary>
        /// Read once, when the class is first used, and shared by every instance; if the config has
        /// no NORDATROSkilteDB entry the indexer yields null, the type fails to initialize and no
        /// member of Contract can be used.
        /// </summary>
        static string myConn = ConfigurationManager.ConnectionStrings["NORDATROSkilteDB"].ConnectionString;

        /// <summary>
        /// Uses Select *, so the index-based mapping in the read methods depends on the table's
        /// column order rather than on column names.
        /// </summary>
        const string SelectQuery = "Select * from Contract";
        const string WhereIdQuery = "Select * from Contract where Id=@Id";
        /// <summary>
        /// Combines an Id match with a Venteposition match; GetActiveContractById binds false here,
        /// so a contract that is on hold is not found through it.
        /// </summary>
        const string WhereIdWaitQuery = "Select * from Contract where Id=@Id AND Venteposition=@Venteposition";
        const string WhereSignDownQuery = "Select * from Contract where SignDown=@SignDown";
        const string WhereWaitingQuery = "Select * from Contract where Venteposition=@Venteposition";
        /// <summary>
        /// Leaves out Kontrakt, KontraktFilnavn, Faktura and FakturaFilnavn, so a new row gets
        /// whatever the table supplies for them; the files can be written later through the two
        /// file-updating statements below.
        /// </summary>
        const string InsertQuery = "Insert Into Contract(Id, Created, Navn, PeriodFrom, PeriodTo, Venteposition, Hal, Placering, Bank_faktura_relation, Betalt, SignDown, Note) Values (@Id, @Created, @Navn, @PeriodFrom, @PeriodTo, @Venteposition, @Hal, @Placering, @Bank_faktura_relation, @Betalt, @SignDown, @Note)";
        /// <summary>
        /// Rewrites every column except Id and the four file columns, so a stored contract or
        /// invoice file survives an ordinary edit.
        /// </summary>
        const string UpdateQuery = "Update Contract set Created=@Created, Navn=@Navn, PeriodFrom=@PeriodFrom, PeriodTo=@PeriodTo, Venteposition=@Venteposition, Hal=@Hal, Placering=@Placering, Bank_faktura_relation=@Bank_faktura_relation, Betalt=@Betalt, SignDown=@SignDown, Note=@Note where Id=@Id";
        /// <summary>
        /// Same as UpdateQuery plus Faktura and FakturaFilnavn; the contract file columns are still
        /// left untouched.
        /// </summary>
        const string UpdateWithInvoiceQuery = "Update Contract set Created=@Created, Navn=@Navn, PeriodFrom=@PeriodFrom, PeriodTo=@PeriodTo, Venteposition=@Venteposition, Hal=@Hal, Placering=@Placering, Faktura=@Faktura, FakturaFilnavn=@FakturaFilnavn, Bank_faktura_relation=@Bank_faktura_relation, Betalt=@Betalt, SignDown=@SignDown, Note=@Note where Id=@Id";
        /// <summary>
        /// Same as UpdateQuery plus Kontrakt and KontraktFilnavn; the invoice file columns are left
        /// untouched.
        /// </summary>
        const string UpdateWithContractQuery = "Update Contract set Created=@Created, Navn=@Navn, PeriodFrom=@PeriodFrom, PeriodTo=@PeriodTo, Venteposition=@Venteposition, Hal=@Hal, Placering=@Placering, Kontrakt=@Kontrakt, KontraktFilnavn=@KontraktFilnavn, Bank_faktura_relation=@Bank_faktura_relation, Betalt=@Betalt, SignDown=@SignDown, Note=@Note where Id=@Id";
        const string DeleteQuery = "Delete from Contract where Id=@Id";

        /// <summary>
        /// Id on this contract
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// When was the contract created
        /// </summary>
        public string Created { get; set; }
        /// <summary>
        /// Navn on the sponsor for the contract
        /// </summary>
        [Required]
        public string Navn { get; set; }
        /// <summary>
        /// The periode that the contract is active
        /// </summary>
        public string PeriodFrom { get; set; }
        /// <summary>
        /// The periode that the contract is active
        /// </summary>
        public string PeriodTo { get; set; }
        /// <summary>
        /// True if the contract is on hold
        /// </summary>
        public bool Venteposition { get; set; }
        /// <summary>
        /// The halls that this contract is printed to.
        /// </summary>
        public string Hal { get; set; }
        /// <summary>
        /// The placements on the hals that this contract is printed to
        /// </summary>
        public string Placering { get; set; }
        /// <summary>
        /// The actual contract as a byteArray
        /// </summary>
        public byte[] Kontrakt { get; set; }
        /// <summary>
        /// The filname of the actual contract
        /// </summary>
        public string KontraktFilnavn { get; set; }
        /// <summary>
        /// The actual invoice as a byteArray
        /// </summary>
        public byte[] Faktura { get; set; }
        /// <summary>
        /// The filname of the actual invoice
        /// </summary>
        public string FakturaFilnavn { get; set; }
        /// <summary>
        /// The bankfaktura relation of the invoice
        /// </summary>
        public string Bank_faktura_relation { get; set; }
        /// <summary>
        /// True if the contract is paid
        /// </summary>
        public bool Betalt { get; set; }
        /// <summary>
        /// True if the sign is taken down
        /// </summary>
        public bool SignDown { get; set; }
        /// <summary>
        /// Note for the contract
        /// </summary>
        public string Note { get; set; }
        /// <summary>
        /// Returns all the contracts that are not down from the MS SQL server
        /// </summary>
        /// <returns></returns>
        public List<Contract> GetAvailableContractsAndNotDown()
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(WhereSignDownQuery, con))
                {
                    // Binds false, so only rows whose sign is still up come back; no other column
                    // is filtered, so contracts on hold and unpaid ones are included.
                    cmd.Parameters.AddWithValue("@SignDown", false);
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        // Fill runs the select and loads every matching row, binary file columns
                        // included, into memory at once.
                        da.Fill(dt);
                    }
                }
            }
            var returnValue = new List<Contract>();
            foreach (DataRow dr in dt.Rows)
            {
                // A bit column arrives as a bool whose ToString is "True" or "False", which
                // bool.Parse turns back. A NULL in columns 5, 13 or 14 becomes an empty string,
                // and bool.Parse then throws FormatException. In the file columns a NULL likewise
                // gives an empty string and maps to null, while a byte array gives its non-empty
                // type name, so the cast to byte[] runs. A blank Bank_faktura_relation maps to
                // null.
                var contract = new Contract
                {
                    Id = Guid.Parse(dr[0].ToString()),
                    Created = dr[1].ToString(),
                    Navn = dr[2].ToString(),
                    PeriodFrom = dr[3].ToString(),
                    PeriodTo = dr[4].ToString(),
                    Venteposition = bool.Parse(dr[5].ToString()),
                    Hal = dr[6].ToString(),
                    Placering = dr[7].ToString(),

                    Kontrakt = !string.IsNullOrWhiteSpace(dr[8].ToString()) ? (byte[])dr[8] : null,
                    KontraktFilnavn = dr[9].ToString(),
                    Faktura = !string.IsNullOrWhiteSpace(dr[10].ToString()) ? (byte[])dr[10] : null,
                    FakturaFilnavn = dr[11].ToString(),
                    Bank_faktura_relation = !string.IsNullOrWhiteSpace(dr[12].ToString()) ? dr[12].ToString() : null,
                    Betalt = bool.Parse(dr[13].ToString()),
                    SignDown = bool.Parse(dr[14].ToString()),
                    Note = dr[15].ToString()
                };
                returnValue.Add(contract);
            }

            // An empty list, not null, when no row matches.
            return returnValue;
        }

        /// <summary>
        /// Returns all the contracts that are not down from the MS SQL server
        /// </summary>
        /// <returns></returns>
        public List<Contract> GetActiveContractsAndNotDown()
        {
            // Runs the same query, parameter and mapping as GetAvailableContractsAndNotDown, so
            // both return the same rows for the same table state.
            DataTable dt = new DataTable();
            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(WhereSignDownQuery, con))
                {
                    cmd.Parameters.AddWithValue("@SignDown", false);
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dt);
                    }
                }
            }
            var returnValue = new List<Contract>();
            foreach (DataRow dr in dt.Rows)
            {
                // Same positional mapping as above, with the same FormatException on a NULL flag
                // column.
                var contract = new Contract
                {
                    Id = Guid.Parse(dr[0].ToString()),
                    Created = dr[1].ToString(),
                    Navn = dr[2].ToString(),
                    PeriodFrom = dr[3].ToString(),
                    PeriodTo = dr[4].ToString(),
                    Venteposition = bool.Parse(dr[5].ToString()),
                    Hal = dr[6].ToString(),
                    Placering = dr[7].ToString(),

                    Kontrakt = !string.IsNullOrWhiteSpace(dr[8].ToString()) ? (byte[])dr[8] : null,
                    KontraktFilnavn = dr[9].ToString(),
                    Faktura = !string.IsNullOrWhiteSpace(dr[10].ToString()) ? (byte[])dr[10] : null,
                    FakturaFilnavn = dr[11].ToString(),
                    Bank_faktura_relation = !string.IsNullOrWhiteSpace(dr[12].ToString()) ? dr[12].ToString() : null,
                    Betalt = bool.Parse(dr[13].ToString()),
                    SignDown = bool.Parse(dr[14].ToString()),
                    Note = dr[15].ToString()
                };
                returnValue.Add(contract);
            }

            return returnValue;
        }

        /// <summary>
        /// Returns all the contracts from the MS SQL server, or only the waiting ones unless returnAllContracts is set
        /// </summary>
        /// <returns></returns>
        public List<Contract> GetNonCancelledContracts(bool returnAllContracts = false)
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                // No parameter is bound: the whole table is read, and any narrowing happens in
                // memory in the loop below.
                using (SqlCommand cmd = new SqlCommand(SelectQuery, con))
                {
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dt);
                    }
                }
            }
            var returnValue = new List<Contract>();
            foreach (DataRow dr in dt.Rows)
            {
                var contract = new Contract
                {
                    Id = Guid.Parse(dr[0].ToString()),
                    Created = dr[1].ToString(),
                    Navn = dr[2].ToString(),
                    PeriodFrom = dr[3].ToString(),
                    PeriodTo = dr[4].ToString(),
                    Venteposition = bool.Parse(dr[5].ToString()),
                    Hal = dr[6].ToString(),
                    Placering = dr[7].ToString(),

                    Kontrakt = !string.IsNullOrWhiteSpace(dr[8].ToString()) ? (byte[])dr[8] : null,
                    KontraktFilnavn = dr[9].ToString(),
                    Faktura = !string.IsNullOrWhiteSpace(dr[10].ToString()) ? (byte[])dr[10] : null,
                    FakturaFilnavn = dr[11].ToString(),
                    Bank_faktura_relation = !string.IsNullOrWhiteSpace(dr[12].ToString()) ? dr[12].ToString() : null,
                    Betalt = bool.Parse(dr[13].ToString()),
                    SignDown = bool.Parse(dr[14].ToString()),
                    Note = dr[15].ToString()
                };
                // With returnAllContracts true every row is kept; with the default false only rows
                // whose Venteposition is true survive, so for three rows flagged true, false, true
                // the result holds the first and the third.
                if (returnAllContracts)
                {
                    returnValue.Add(contract);
                }
                else
                {
                    if (contract.Venteposition)
                    {
                        returnValue.Add(contract);
                    }
                }
            }

            return returnValue;
        }
        
        /// <summary>
        /// Looks up one contract by Id with no filter on SignDown or Venteposition.
        /// </summary>
        public Contract GetContractById(Guid id)
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(WhereIdQuery, con))
                {
                    // A Guid argument is sent as a uniqueidentifier parameter.
                    cmd.Parameters.AddWithValue("@Id", id);
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dt);
                    }
                }
            }
            // The body returns on the first row, so at most one contract is mapped; if several
            // rows shared an Id, the first one Fill loaded would be returned.
            foreach (DataRow dr in dt.Rows)
            {
                var contract = new Contract
                {
                    Id = Guid.Parse(dr[0].ToString()),
                    Created = dr[1].ToString(),
                    Navn = dr[2].ToString(),
                    PeriodFrom = dr[3].ToString(),
                    PeriodTo = dr[4].ToString(),
                    Venteposition = bool.Parse(dr[5].ToString()),
                    Hal = dr[6].ToString(),
                    Placering = dr[7].ToString(),

                    Kontrakt = !string.IsNullOrWhiteSpace(dr[8].ToString()) ? (byte[])dr[8] : null,
                    KontraktFilnavn = dr[9].ToString(),
                    Faktura = !string.IsNullOrWhiteSpace(dr[10].ToString()) ? (byte[])dr[10] : null,
                    FakturaFilnavn = dr[11].ToString(),
                    Bank_faktura_relation = !string.IsNullOrWhiteSpace(dr[12].ToString()) ? dr[12].ToString() : null,
                    Betalt = bool.Parse(dr[13].ToString()),
                    SignDown = bool.Parse(dr[14].ToString()),
                    Note = dr[15].ToString()
                };
                return contract;
            }
            // Reached only when the select found no row, so callers must check for null.
            return null;
        }

        /// <summary>
        /// Returns every contract on hold, whatever its SignDown or Betalt value.
        /// </summary>
        public List<Contract> GetWaitingContract()
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(WhereWaitingQuery, con))
                {
                    // Binds true, giving the same rows that GetNonCancelledContracts keeps by
                    // default, but filtered in SQL rather than after mapping.
                    cmd.Parameters.AddWithValue("@Venteposition", true);
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dt);
                    }
                }
            }
            var returnValue = new List<Contract>();
            foreach (DataRow dr in dt.Rows)
            {
                var contract = new Contract
                {
                    Id = Guid.Parse(dr[0].ToString()),
                    Created = dr[1].ToString(),
                    Navn = dr[2].ToString(),
                    PeriodFrom = dr[3].ToString(),
                    PeriodTo = dr[4].ToString(),
                    Venteposition = bool.Parse(dr[5].ToString()),
                    Hal = dr[6].ToString(),
                    Placering = dr[7].ToString(),

                    Kontrakt = !string.IsNullOrWhiteSpace(dr[8].ToString()) ? (byte[])dr[8] : null,
                    KontraktFilnavn = dr[9].ToString(),
                    Faktura = !string.IsNullOrWhiteSpace(dr[10].ToString()) ? (byte[])dr[10] : null,
                    FakturaFilnavn = dr[11].ToString(),
                    Bank_faktura_relation = !string.IsNullOrWhiteSpace(dr[12].ToString()) ? dr[12].ToString() : null,
                    Betalt = bool.Parse(dr[13].ToString()),
                    SignDown = bool.Parse(dr[14].ToString()),
                    Note = dr[15].ToString()
                };
                returnValue.Add(contract);
            }
            // An empty list when nothing is on hold.
            return returnValue;
        }

        /// <summary>
        /// Looks up one contract by Id only if it is not on hold; a row with Venteposition true
        /// yields null, just as a missing Id does.
        /// </summary>
        public Contract GetActiveContractById(Guid id)
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(WhereIdWaitQuery, con))
                {
                    cmd.Parameters.AddWithValue("@Id", id);
                    cmd.Parameters.AddWithValue("@Venteposition", false);
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dt);
                    }
                }
            }
            foreach (DataRow dr in dt.Rows)
            {
                var contract = new Contract
                {
                    Id = Guid.Parse(dr[0].ToString()),
                    Created = dr[1].ToString(),
                    Navn = dr[2].ToString(),
                    PeriodFrom = dr[3].ToString(),
                    PeriodTo = dr[4].ToString(),
                    Venteposition = bool.Parse(dr[5].ToString()),
                    Hal = dr[6].ToString(),
                    Placering = dr[7].ToString(),

                    Kontrakt = !string.IsNullOrWhiteSpace(dr[8].ToString()) ? (byte[])dr[8] : null,
                    KontraktFilnavn = dr[9].ToString(),
                    Faktura = !string.IsNullOrWhiteSpace(dr[10].ToString()) ? (byte[])dr[10] : null,
                    FakturaFilnavn = dr[11].ToString(),
                    Bank_faktura_relation = !string.IsNullOrWhiteSpace(dr[12].ToString()) ? dr[12].ToString() : null,
                    Betalt = bool.Parse(dr[13].ToString()),
                    SignDown = bool.Parse(dr[14].ToString()),
                    Note = dr[15].ToString()
                };
                // As in GetContractById, the first matching row is returned.
                return contract;
            }
            // Null covers both a missing Id and a contract that is on hold; the two cases cannot
            // be told apart here.
            return null;
        }

        /// <summary>
        /// Returns true when the row was written; a statement the server rejects raises
        /// SqlException from ExecuteNonQuery rather than returning false.
        /// </summary>
        public bool InsertContract(Contract contract)
        {
            int rowAffected;
            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(InsertQuery, con))
                {
                    // The Id is taken from the caller; nothing here generates one.
                    cmd.Parameters.AddWithValue("@Id", contract.Id);
                    cmd.Parameters.AddWithValue("@Created", contract.Created);
                    cmd.Parameters.AddWithValue("@Navn", contract.Navn);
                    // Optional text columns map a null property to DBNull.Value so the column is
                    // stored as NULL.
                    cmd.Parameters.AddWithValue("@PeriodFrom", (object)contract.PeriodFrom ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@PeriodTo", (object)contract.PeriodTo ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Venteposition", contract.Venteposition);
                    cmd.Parameters.AddWithValue("@Hal", (object)contract.Hal ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Placering", (object)contract.Placering ?? DBNull.Value);
                    // A null, empty or whitespace Bank_faktura_relation is stored as an empty
                    // string, never as NULL; the read methods turn that empty string back into
                    // null, so a null value comes back as null.
                    cmd.Parameters.AddWithValue("@Bank_faktura_relation", !string.IsNullOrWhiteSpace(contract.Bank_faktura_relation) ? contract.Bank_faktura_relation : "");
                    cmd.Parameters.AddWithValue("@Betalt", contract.Betalt);
                    cmd.Parameters.AddWithValue("@SignDown", contract.SignDown);
                    cmd.Parameters.AddWithValue("@Note", (object)contract.Note ?? DBNull.Value);

                    rowAffected = cmd.ExecuteNonQuery();
                }
            }
            // ExecuteNonQuery returns the number of inserted rows, so this single-row insert gives
            // 1 and true.
            return rowAffected > 0;
        }

        /// <summary>
        /// Overwrites every editable non-file column of the row with this Id from the object, so
        /// fields the caller left null are written as NULL (or an empty string for
        /// Bank_faktura_relation).
        /// </summary>
        public bool UpdateContract(Contract contract)
        {
            int rowAffected;
            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                // UpdateQuery keeps the stored contract and invoice files.
                using (SqlCommand cmd = new SqlCommand(UpdateQuery, con))
                {
                    cmd.Parameters.AddWithValue("@Id", contract.Id);
                    cmd.Parameters.AddWithValue("@Created", contract.Created);
                    cmd.Parameters.AddWithValue("@Navn", contract.Navn);
                    cmd.Parameters.AddWithValue("@PeriodFrom", (object)contract.PeriodFrom ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@PeriodTo", (object)contract.PeriodTo ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Venteposition", contract.Venteposition);
                    cmd.Parameters.AddWithValue("@Hal", (object)contract.Hal ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Placering", (object)contract.Placering ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Bank_faktura_relation", !string.IsNullOrWhiteSpace(contract.Bank_faktura_relation) ? contract.Bank_faktura_relation : "");
                    cmd.Parameters.AddWithValue("@Betalt", contract.Betalt);
                    cmd.Parameters.AddWithValue("@SignDown", contract.SignDown);
                    cmd.Parameters.AddWithValue("@Note", (object)contract.Note ?? DBNull.Value);

                    rowAffected = cmd.ExecuteNonQuery();
                }
            }
            // False when no row has this Id, since zero rows are then affected.
            return rowAffected > 0;
        }

        public bool UpdateContractWithInvoice(Contract contract)
        {
            int rowAffected;
            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                // UpdateWithInvoiceQuery also writes Faktura and FakturaFilnavn from this object,
                // while the contract file stays as stored.
                using (SqlCommand cmd = new SqlCommand(UpdateWithInvoiceQuery, con))
                {
                    cmd.Parameters.AddWithValue("@Id", contract.Id);
                    cmd.Parameters.AddWithValue("@Created", contract.Created);
                    cmd.Parameters.AddWithValue("@Navn", contract.Navn);
                    cmd.Parameters.AddWithValue("@PeriodFrom", (object)contract.PeriodFrom ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@PeriodTo", (object)contract.PeriodTo ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Venteposition", contract.Venteposition);
                    cmd.Parameters.AddWithValue("@Hal", (object)contract.Hal ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Placering", (object)contract.Placering ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Faktura", contract.Faktura);
                    cmd.Parameters.AddWithValue("@FakturaFilnavn", contract.FakturaFilnavn);
                    cmd.Parameters.AddWithValue("@Bank_faktura_relation", !string.IsNullOrWhiteSpace(contract.Bank_faktura_relation) ? contract.Bank_faktura_relation : "");
                    cmd.Parameters.AddWithValue("@Betalt", contract.Betalt);
                    cmd.Parameters.AddWithValue("@SignDown", contract.SignDown);
                    cmd.Parameters.AddWithValue("@Note", (object)contract.Note ?? DBNull.Value);

                    rowAffected = cmd.ExecuteNonQuery();
                }
            }
            // Same return rule as UpdateContract: false when no row has this Id.
            return rowAffected > 0;
        }

        /// <summary>
        /// Like UpdateContractWithInvoice but for the contract file: Kontrakt and KontraktFilnavn
        /// are written and the invoice columns are kept.
        /// </summary>
        public bool UpdateContractWithContractNote(Contract contract)
        {
            int rowAffected;
            using (SqlConnection con = new SqlConnection(myConn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(UpdateWithContractQuery, con))
                {
                    cmd.Parameters.AddWithValue("@Id", contract.Id);
                    cmd.Parameters.AddWithValue("@Created", contract.Created);
                    cmd.Parameters.AddWithValue("@Navn", contract.Navn);
                    cmd.Parameters.AddWithValue("@PeriodFrom", (object)contract.PeriodFrom ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@PeriodTo", (object)contract.PeriodTo ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Venteposition", contract.Venteposition);
                    cmd.Parameters.AddWithValue("@Hal", (object)contract.Hal ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Placering", (object)contract.Placering ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Kontrakt", contract.Kontrakt);
                    cmd.Parameters.AddWithValue("@KontraktFilnavn", contract.KontraktFilnavn);
                    cmd.Parameters.AddWithValue("@Bank_faktura_relation", !string.IsNullOrWhiteSpace(contract.Bank_faktura_relation) ? contract.Bank_faktura_relation : "");
                    cmd.Parameters.AddWithValue("@Betalt", contract.Betalt);
                    cmd.Parameters.AddWithValue("@SignDown", contract.SignDown);
                    cmd.Parameters.AddWithValue("@Note", (object)contract.Note ?? DBNull.Value);

                    rowAffected = cmd.ExecuteNonQuery();
                }
            }
            return rowAffected > 0;
        }
    }
}
