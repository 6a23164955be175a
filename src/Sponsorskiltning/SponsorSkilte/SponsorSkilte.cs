/*
 * A Windows Forms screen for managing sponsor contracts, halls and the numbered spots in those
 * halls. It does its reads and writes through one shared helper instance each for users, areas,
 * spots and contracts. Logging in enables the tabs, picks the first contract filter and loads the
 * halls. Creating or saving a contract, hall or spot copies form fields into an object, checks it
 * with Gyldig, calls the helper's write method, and reloads the matching list only when that write
 * returns true. valgtKontrakt holds the contract loaded from the list and is the target for edits
 * and attached files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SponsorSkilte
{
    public partial class SponsorSkilte : Form
    {
        private readonly User user = new User();
        private readonly Area area = new Area();
        private readonly Spot spot = new Spot();
        private readonly Contract contract = new Contract();
        /// <summary>
        /// Set only in lstKontrakter_SelectedIndexChanged from a fresh lookup by Id, and null until
        /// a contract is chosen; the save and attach paths check for null before using it.
        /// </summary>
        private Contract valgtKontrakt;
        /// <summary>
        /// Customer choices for the spot editor: index 0 is an "(ingen)" placeholder whose Id is
        /// left unset, followed by the active contracts not taken down; filled by VisKontrakter.
        /// </summary>
        private List<Contract> kunder;

        public SponsorSkilte()
        {
            InitializeComponent();
            // Login later reads cmbBruger.Text, so whatever name the combo shows is what gets
            // validated.
            cmbBruger.DataSource = user.GetUsers();
        }

        private void btnLogInd_Click(object sender, EventArgs e)
        {
            if (!user.ValidateLogin(cmbBruger.Text, txtAdgangskode.Text))
            {
                lblStatus.Text = "Forkert brugernavn eller adgangskode.";
                return;
            }
            lblStatus.Text = "Logget ind som " + cmbBruger.Text + ".";
            // The tabs stay disabled until a login succeeds.
            tabControl.Enabled = true;
            // Changing SelectedIndex raises cmbListe_SelectedIndexChanged, which runs
            // VisKontrakter and so fills kunder before the spot tab is used.
            cmbListe.SelectedIndex = 0;
            VisHaller();
        }

        // Shows the [Required] messages instead of writing.
        private bool Gyldig(object objekt)
        {
            var fejl = new List<ValidationResult>();
            // Without validateAllProperties set to true, TryValidateObject evaluates only
            // [Required] attributes.
            bool gyldig = Validator.TryValidateObject(objekt, new ValidationContext(objekt), fejl);
            // When validation passes the list is empty, so the status label is cleared.
            lblStatus.Text = string.Join(Environment.NewLine, fejl.Select(f => f.ErrorMessage));
            return gyldig;
        }

        private void VisKontrakter()
        {
            // Fetched once and used both for filter 2 and for the customer list below.
            var ikkeNedtaget = contract.GetActiveContractsAndNotDown();
            // Index 1 shows waiting contracts, 2 shows active ones not taken down, and any other
            // index, including 0, shows non-cancelled ones.
            switch (cmbListe.SelectedIndex)
            {
                case 1: lstKontrakter.DataSource = contract.GetWaitingContract(); break;
                case 2: lstKontrakter.DataSource = ikkeNedtaget; break;
                default: lstKontrakter.DataSource = contract.GetNonCancelledContracts(true); break;
            }
            // The placeholder lets a spot have no customer; lstPladser_SelectedIndexChanged falls
            // back to index 0 when a spot's customer is not found.
            kunder = new List<Contract> { new Contract { Navn = "(ingen)" } };
            kunder.AddRange(ikkeNedtaget);
            cmbKunde.DataSource = kunder;
        }

        private void cmbListe_SelectedIndexChanged(object sender, EventArgs e)
        {
            VisKontrakter();
        }

        private void lstKontrakter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(lstKontrakter.SelectedItem is Contract valgt))
            {
                return;
            }
            // The form edits this freshly loaded object, not the list item, and the save and
            // attach handlers write it back.
            valgtKontrakt = contract.GetContractById(valgt.Id);
            txtNavn.Text = valgtKontrakt.Navn;
            txtPeriodFrom.Text = valgtKontrakt.PeriodFrom;
            txtPeriodTo.Text = valgtKontrakt.PeriodTo;
            txtHal.Text = valgtKontrakt.Hal;
            txtPlacering.Text = valgtKontrakt.Placering;
            txtBankFakturaRelation.Text = valgtKontrakt.Bank_faktura_relation;
            txtNote.Text = valgtKontrakt.Note;
            chkVenteposition.Checked = valgtKontrakt.Venteposition;
            chkBetalt.Checked = valgtKontrakt.Betalt;
            chkSignDown.Checked = valgtKontrakt.SignDown;
            // Each spot is shown as "hall name, plads N"; if the hall lookup returns null, the
            // name becomes empty, giving for example ", plads 3".
            lstKontraktPladser.DataSource = spot.GetSpotByCustomer(valgtKontrakt.Id)
                .Select(s => area.GetAreaById(s.Hal)?.Halnavn + ", plads " + s.Placering).ToList();
        }

        /// <summary>
        /// Copies every editable field into the given object, mirroring the fields filled in
        /// lstKontrakter_SelectedIndexChanged; used for both new and existing contracts.
        /// </summary>
        private void LæsKontrakt(Contract kontrakt)
        {
            kontrakt.Navn = txtNavn.Text;
            kontrakt.PeriodFrom = txtPeriodFrom.Text;
            kontrakt.PeriodTo = txtPeriodTo.Text;
            kontrakt.Hal = txtHal.Text;
            kontrakt.Placering = txtPlacering.Text;
            kontrakt.Bank_faktura_relation = txtBankFakturaRelation.Text;
            kontrakt.Note = txtNote.Text;
            kontrakt.Venteposition = chkVenteposition.Checked;
            kontrakt.Betalt = chkBetalt.Checked;
            kontrakt.SignDown = chkSignDown.Checked;
        }

        private void btnOpretKontrakt_Click(object sender, EventArgs e)
        {
            // Created is stored as text in the current culture's date format.
            var ny = new Contract { Id = Guid.NewGuid(), Created = DateTime.Now.ToString() };
            LæsKontrakt(ny);
            // Short-circuit: nothing is inserted when validation fails.
            if (Gyldig(ny) && contract.InsertContract(ny))
            {
                VisKontrakter();
            }
        }

        private void btnGemKontrakt_Click(object sender, EventArgs e)
        {
            if (valgtKontrakt == null)
            {
                return;
            }
            // Edits valgtKontrakt in place before validating, so values that fail validation still
            // remain in that object.
            LæsKontrakt(valgtKontrakt);
            if (Gyldig(valgtKontrakt) && contract.UpdateContract(valgtKontrakt))
            {
                VisKontrakter();
            }
        }

        private string VælgFil()
        {
            using (var dialog = new OpenFileDialog())
            {
                // Returns null both when no contract is selected (no dialog is shown) and when the
                // dialog is cancelled, so callers need only a null check.
                return valgtKontrakt != null && dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private void btnVedhæftKontrakt_Click(object sender, EventArgs e)
        {
            var fil = VælgFil();
            if (fil != null)
            {
                // The whole file is read into memory and stored through a dedicated update call
                // rather than UpdateContract.
                valgtKontrakt.Kontrakt = File.ReadAllBytes(fil);
                valgtKontrakt.KontraktFilnavn = Path.GetFileName(fil);
                contract.UpdateContractWithContractNote(valgtKontrakt);
            }
        }

        private void btnVedhæftFaktura_Click(object sender, EventArgs e)
        {
            var fil = VælgFil();
            if (fil != null)
            {
                valgtKontrakt.Faktura = File.ReadAllBytes(fil);
                valgtKontrakt.FakturaFilnavn = Path.GetFileName(fil);
                contract.UpdateContractWithInvoice(valgtKontrakt);
            }
        }

        private void GemFil(byte[] indhold, string filnavn)
        {
            // Null when no file is attached or, through the ?. in the callers, when no contract is
            // selected.
            if (indhold == null)
            {
                return;
            }
            // The stored file name is offered as the default name.
            using (var dialog = new SaveFileDialog { FileName = filnavn })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllBytes(dialog.FileName, indhold);
                }
            }
        }

        private void btnGemKontraktFil_Click(object sender, EventArgs e)
        {
            GemFil(valgtKontrakt?.Kontrakt, valgtKontrakt?.KontraktFilnavn);
        }

        private void btnGemFakturaFil_Click(object sender, EventArgs e)
        {
            GemFil(valgtKontrakt?.Faktura, valgtKontrakt?.FakturaFilnavn);
        }

        private void VisHaller()
        {
            var haller = area.GetAreas();
            lstHaller.DataSource = haller;
            // A separate list keeps the combo box and the list box from sharing one binding
            // position, so selecting a hall in one does not move the other.
            cmbPladsHal.DataSource = new List<Area>(haller);
        }

        private void lstHaller_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtHalnavn.Text = (lstHaller.SelectedItem as Area)?.Halnavn;
        }

        private void btnOpretHal_Click(object sender, EventArgs e)
        {
            var hal = new Area { Id = Guid.NewGuid(), Halnavn = txtHalnavn.Text };
            if (Gyldig(hal) && area.InsertArea(hal))
            {
                VisHaller();
            }
        }

        private void btnGemHal_Click(object sender, EventArgs e)
        {
            if (lstHaller.SelectedItem is Area valgt)
            {
                // A new object carrying the selected Id keeps the bound list item unchanged if
                // validation or the update fails.
                var hal = new Area { Id = valgt.Id, Halnavn = txtHalnavn.Text };
                if (Gyldig(hal) && area.UpdateArea(hal))
                {
                    VisHaller();
                }
            }
        }

        private void btnSletHal_Click(object sender, EventArgs e)
        {
            if (lstHaller.SelectedItem is Area valgt && area.DeleteArea(valgt))
            {
                VisHaller();
            }
        }

        private void VisPladser()
        {
            // With no hall selected the spot list keeps its previous contents.
            if (cmbPladsHal.SelectedItem is Area hal)
            {
                lstPladser.DataSource = spot.GetSpotByHal(hal.Id);
            }
        }

        private void cmbPladsHal_SelectedIndexChanged(object sender, EventArgs e)
        {
            VisPladser();
        }

        private void lstPladser_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstPladser.SelectedItem is Spot valgt)
            {
                numPlacering.Value = valgt.Placering;
                txtBeskrivelse.Text = valgt.Beskrivelse;
                // FindIndex gives -1 when the spot has no customer or its contract is not in
                // kunder; Math.Max turns -1 into 0, the "(ingen)" placeholder.
                cmbKunde.SelectedIndex = Math.Max(0, kunder.FindIndex(k => k.Id == valgt.Kunde));
            }
        }

        private void GemPlads(Spot plads, Func<Spot, bool> skriv)
        {
            var kunde = (Contract)cmbKunde.SelectedItem;
            plads.Placering = (int)numPlacering.Value;
            plads.Beskrivelse = txtBeskrivelse.Text;
            // Choosing the placeholder, or nothing, stores no customer.
            plads.Kunde = kunde == null || kunde.Id == Guid.Empty ? (Guid?)null : kunde.Id;
            // skriv is InsertSpot or UpdateSpot, passed in by the calling button.
            if (Gyldig(plads) && skriv(plads))
            {
                VisPladser();
            }
        }

        private void btnOpretPlads_Click(object sender, EventArgs e)
        {
            if (cmbPladsHal.SelectedItem is Area hal)
            {
                // A new spot belongs to the hall chosen in cmbPladsHal.
                GemPlads(new Spot { Id = Guid.NewGuid(), Hal = hal.Id }, spot.InsertSpot);
            }
        }

        private void btnGemPlads_Click(object sender, EventArgs e)
        {
            if (lstPladser.SelectedItem is Spot valgt)
            {
                // Keeps the selected spot's Id and hall; only placement, description and customer
                // come from the form.
                GemPlads(new Spot { Id = valgt.Id, Hal = valgt.Hal }, spot.UpdateSpot);
            }
        }

        private void btnSletPlads_Click(object sender, EventArgs e)
        {
            if (lstPladser.SelectedItem is Spot valgt && spot.DeleteSpot(valgt))
            {
                VisPladser();
            }
        }
    }
}
