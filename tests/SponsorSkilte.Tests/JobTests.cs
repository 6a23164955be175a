/*
 * Runs the SponsorSkilte program against a live database in two ways: some tests call the model
 * classes (User, Area, Spot, Contract) directly and check what they return, and others build the
 * main form, log in through its controls and read the state of named controls. Find and LogInd
 * give the form tests their controls and a logged-in window, and NyKontrakt builds a contract with
 * a unique name. Many tests leave their rows in the database, so each test makes its own Guid ids
 * and names and checks only for those, not for exact counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SponsorSkilte.Tests
{
    // Runs against the SQL Server stand-in that ./test.sh starts, with the user from Brugere.sql.
    public class JobTests
    {
        /// <summary>
        /// Searches child controls at every depth and takes the first match. A name that matches
        /// nothing throws an index error rather than returning null.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Shows the form before clicking, then logs in as the user "tester" with the given
        /// password. The form comes back in whatever state the login left it, whether the login
        /// succeeded or failed.
        /// </summary>
        private static SponsorSkilte LogInd(string password)
        {
            var form = new SponsorSkilte();
            form.Show();
            var bruger = Find<ComboBox>(form, "cmbBruger");
            bruger.SelectedIndex = bruger.FindStringExact("tester");
            Find<TextBox>(form, "txtAdgangskode").Text = password;
            Find<Button>(form, "btnLogInd").PerformClick();
            return form;
        }

        /// <summary>
        /// The Guid in the name keeps each call's contract apart from the rows earlier runs left
        /// behind. Created follows the current culture's date format.
        /// </summary>
        private static Contract NyKontrakt(bool venteposition, bool signDown)
        {
            return new Contract { Id = Guid.NewGuid(), Created = DateTime.Now.ToString(), Navn = "Sponsor " + Guid.NewGuid(), PeriodFrom = "2026-01-01", PeriodTo = "2026-12-31", Venteposition = venteposition, Hal = "Hal 1", Placering = "3", SignDown = signDown, Note = "" };
        }

        [Fact]
        public void Start_ConnectsAndOpensMainWindow()
        {
            var output = new StringWriter();
            Console.SetOut(output);
            Form opened = null;
            EventHandler close = null;
            // The handler removes itself before doing anything else, so it runs only on the first
            // idle, once the message loop has started. Closing the first open form then ends the
            // loop, and Invoke returns.
            close = (s, e) => { Application.Idle -= close; opened = Application.OpenForms[0]; opened.Close(); };
            Application.Idle += close;
            // The entry point is called with no arguments. The test depends on it printing the
            // connection message and opening a SponsorSkilte window.
            typeof(SponsorSkilte).Assembly.EntryPoint.Invoke(null, null);
            Assert.Contains("Connected to SQL Server Database!", output.ToString());
            Assert.IsType<SponsorSkilte>(opened);
        }

        [Fact]
        public void LogInd_UnlocksTheWindowOnlyOnAMatch()
        {
            // The password differs from the right one only in its first letter, so this checks
            // that the login compares passwords case-sensitively and keeps the tabs locked on a
            // mismatch.
            using (var form = LogInd("hemmelig1"))
            {
                Assert.False(Find<TabControl>(form, "tabControl").Enabled);
                Assert.Equal("Forkert brugernavn eller adgangskode.", Find<Label>(form, "lblStatus").Text);
            }
            using (var form = LogInd("Hemmelig1"))
            {
                Assert.True(Find<TabControl>(form, "tabControl").Enabled);
            }
        }

        [Fact]
        public void ValidateLogin_IsCaseSensitiveAndStampsLastLogin()
        {
            var user = new User();
            var before = user.GetUsers().Single(u => u.UserName == "tester").LastLogin;
            // One failure has the user name in the wrong case and the other has the password in
            // the wrong case. Neither may count as a login, which the unchanged LastLogin then
            // confirms.
            Assert.False(user.ValidateLogin("Tester", "Hemmelig1"));
            Assert.False(user.ValidateLogin("tester", "HEMMELIG1"));
            Assert.Equal(before, user.GetUsers().Single(u => u.UserName == "tester").LastLogin);
            Assert.True(user.ValidateLogin("tester", "Hemmelig1"));
            Assert.True(user.GetUsers().Single(u => u.UserName == "tester").LastLogin > before);
        }

        [Fact]
        public void Haller_CreateRenameDelete()
        {
            var area = new Area();
            // The Guid suffix keeps the hall name unique, so GetArea by name can find only this
            // row after the rename.
            var hal = new Area { Id = Guid.NewGuid(), Halnavn = "Hal " + Guid.NewGuid() };
            Assert.True(area.InsertArea(hal));
            hal.Halnavn += " Nord";
            Assert.True(area.UpdateArea(hal));
            Assert.Equal(hal.Id, area.GetArea(hal.Halnavn).Id);
            Assert.True(area.DeleteArea(hal));
            Assert.Null(area.GetAreaById(hal.Id));
        }

        [Fact]
        public void Haller_AreSortedByNameAndAnEmptyNameIsRefused()
        {
            var area = new Area();
            // These two names are not unique and are never deleted, so every run adds two more
            // halls; the test checks only the order.
            area.InsertArea(new Area { Id = Guid.NewGuid(), Halnavn = "Ørestad" });
            area.InsertArea(new Area { Id = Guid.NewGuid(), Halnavn = "Aabyhøj" });
            var navne = area.GetAreas().Select(a => a.Halnavn).ToList();
            // OrderBy uses the default string comparer, which compares by the current culture, so
            // the expected order follows the culture the tests run under.
            Assert.Equal(navne.OrderBy(n => n), navne);

            using (var form = LogInd("Hemmelig1"))
            {
                Find<TabControl>(form, "tabControl").SelectedIndex = 1;
                // Tab 1 holds the hall fields. An empty name must be refused with the validation
                // message, and the hall list must stay exactly as it was before the click.
                Find<TextBox>(form, "txtHalnavn").Text = "";
                Find<Button>(form, "btnOpretHal").PerformClick();
                Assert.Equal("The Halnavn field is required.", Find<Label>(form, "lblStatus").Text);
                Assert.Equal(navne, area.GetAreas().Select(a => a.Halnavn));
            }
        }

        [Fact]
        public void Pladser_CreateChangeDelete()
        {
            var spot = new Spot();
            // The spot points at a hall Guid with no Area row behind it, and the test expects the
            // insert to succeed all the same.
            var plads = new Spot { Id = Guid.NewGuid(), Placering = 3, Beskrivelse = "Ved døren", Hal = Guid.NewGuid() };
            Assert.True(spot.InsertSpot(plads));
            plads.Placering = 4;
            Assert.True(spot.UpdateSpot(plads));
            Assert.Equal(4, spot.GetSpotById(plads.Id).Placering);
            Assert.Contains(spot.GetSpots(), s => s.Id == plads.Id);
            Assert.True(spot.DeleteSpot(plads));
            // Only this spot used the new hall Guid, so once it is deleted the hall has no spots
            // at all.
            Assert.Empty(spot.GetSpotByHal(plads.Hal));
        }

        [Fact]
        public void GetSpotByCustomer_FindsOnlyThatCustomersSpots_AndNoCustomerIsNull()
        {
            var spot = new Spot();
            // The three spots share one new hall: one belongs to kunde, one has no customer, and
            // one belongs to some other customer. Only the spot with Placering 1 may come back for
            // kunde, and the spot without a customer must read back with a null Kunde.
            Guid hal = Guid.NewGuid(), kunde = Guid.NewGuid();
            spot.InsertSpot(new Spot { Id = Guid.NewGuid(), Placering = 1, Beskrivelse = "a", Hal = hal, Kunde = kunde });
            spot.InsertSpot(new Spot { Id = Guid.NewGuid(), Placering = 2, Beskrivelse = "b", Hal = hal });
            spot.InsertSpot(new Spot { Id = Guid.NewGuid(), Placering = 3, Beskrivelse = "c", Hal = hal, Kunde = Guid.NewGuid() });
            Assert.Equal(1, Assert.Single(spot.GetSpotByCustomer(kunde)).Placering);
            Assert.Null(spot.GetSpotByHal(hal).Single(s => s.Placering == 2).Kunde);
        }

        [Fact]
        public void Kontrakter_CreateEditAndShowWithSpots()
        {
            var contract = new Contract();
            var kontrakt = NyKontrakt(false, false);
            Assert.True(contract.InsertContract(kontrakt));
            kontrakt.Navn += " A/S";
            kontrakt.Betalt = true;
            kontrakt.Bank_faktura_relation = "FI 71";
            kontrakt.Note = "Ring i maj";
            Assert.True(contract.UpdateContract(kontrakt));
            // Only Id, Created and Navn are set, so the insert and the update must both accept a
            // contract whose optional fields are left empty.
            var udenValgfrie = new Contract { Id = Guid.NewGuid(), Created = DateTime.Now.ToString(), Navn = "Uden note" };
            Assert.True(contract.InsertContract(udenValgfrie));
            Assert.True(contract.UpdateContract(udenValgfrie));
            var hal = new Area { Id = Guid.NewGuid(), Halnavn = "Hal " + Guid.NewGuid() };
            new Area().InsertArea(hal);
            // The spot links to the contract through Kunde, and that link is what puts "hall name,
            // plads 7" into the contract's spot list on the form.
            new Spot().InsertSpot(new Spot { Id = Guid.NewGuid(), Placering = 7, Beskrivelse = "Mål", Hal = hal.Id, Kunde = kontrakt.Id });

            using (var form = LogInd("Hemmelig1"))
            {
                var liste = Find<ListBox>(form, "lstKontrakter");
                // The index is looked up in the list's own data source. If the contract were
                // missing, FindIndex would give -1, nothing would be selected, and the asserts
                // below would fail.
                liste.SelectedIndex = ((List<Contract>)liste.DataSource).FindIndex(k => k.Id == kontrakt.Id);
                Assert.Equal(kontrakt.Navn, Find<TextBox>(form, "txtNavn").Text);
                Assert.Equal("FI 71", Find<TextBox>(form, "txtBankFakturaRelation").Text);
                Assert.Equal("Ring i maj", Find<TextBox>(form, "txtNote").Text);
                Assert.True(Find<CheckBox>(form, "chkBetalt").Checked);
                Assert.Equal(hal.Halnavn + ", plads 7", Find<ListBox>(form, "lstKontraktPladser").Items[0]);
            }
        }

        [Fact]
        public void Lister_LeaveOutTheRightContracts()
        {
            var contract = new Contract();
            // The first contract is on the waiting list, and the second is signed down.
            var venter = NyKontrakt(true, false);
            var nede = NyKontrakt(false, true);
            contract.InsertContract(venter);
            contract.InsertContract(nede);
            var venteliste = contract.GetWaitingContract();
            Assert.Contains(venteliste, k => k.Id == venter.Id);
            Assert.DoesNotContain(venteliste, k => k.Id == nede.Id);
            var ikkeNede = contract.GetActiveContractsAndNotDown();
            Assert.Contains(ikkeNede, k => k.Id == venter.Id);
            Assert.DoesNotContain(ikkeNede, k => k.Id == nede.Id);
            // Looked up by id, a waiting contract does not count as active, while a contract that
            // is signed down but not waiting does.
            Assert.Null(contract.GetActiveContractById(venter.Id));
            Assert.Equal(nede.Id, contract.GetActiveContractById(nede.Id).Id);
        }

        [Fact]
        public void Dokumenter_ComeBackByteForByte()
        {
            var contract = new Contract();
            var kontrakt = NyKontrakt(false, false);
            contract.InsertContract(kontrakt);
            // A fixed seed gives the same bytes on every run. Both documents are larger than one
            // 4088-byte packet body, so each is split across several packets on its way to the
            // database and on its way back.
            var random = new Random(1);
            kontrakt.Kontrakt = new byte[20000];
            kontrakt.Faktura = new byte[9000];
            random.NextBytes(kontrakt.Kontrakt);
            random.NextBytes(kontrakt.Faktura);
            kontrakt.KontraktFilnavn = "kontrakt.pdf";
            kontrakt.FakturaFilnavn = "faktura.pdf";
            Assert.True(contract.UpdateContractWithContractNote(kontrakt));
            Assert.True(contract.UpdateContractWithInvoice(kontrakt));
            var læst = contract.GetContractById(kontrakt.Id);
            Assert.Equal(kontrakt.Kontrakt, læst.Kontrakt);
            Assert.Equal("kontrakt.pdf", læst.KontraktFilnavn);
            Assert.Equal(kontrakt.Faktura, læst.Faktura);
            Assert.Equal("faktura.pdf", læst.FakturaFilnavn);
        }
    }
}
