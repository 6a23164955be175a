namespace SponsorSkilte
{
    partial class SponsorSkilte
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBruger = new System.Windows.Forms.Label();
            this.cmbBruger = new System.Windows.Forms.ComboBox();
            this.lblAdgangskode = new System.Windows.Forms.Label();
            this.txtAdgangskode = new System.Windows.Forms.TextBox();
            this.btnLogInd = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabKontrakter = new System.Windows.Forms.TabPage();
            this.tabHaller = new System.Windows.Forms.TabPage();
            this.tabPladser = new System.Windows.Forms.TabPage();
            this.cmbListe = new System.Windows.Forms.ComboBox();
            this.lstKontrakter = new System.Windows.Forms.ListBox();
            this.lblNavn = new System.Windows.Forms.Label();
            this.txtNavn = new System.Windows.Forms.TextBox();
            this.lblPeriodFrom = new System.Windows.Forms.Label();
            this.txtPeriodFrom = new System.Windows.Forms.TextBox();
            this.lblPeriodTo = new System.Windows.Forms.Label();
            this.txtPeriodTo = new System.Windows.Forms.TextBox();
            this.lblHal = new System.Windows.Forms.Label();
            this.txtHal = new System.Windows.Forms.TextBox();
            this.lblPlacering = new System.Windows.Forms.Label();
            this.txtPlacering = new System.Windows.Forms.TextBox();
            this.lblBankFakturaRelation = new System.Windows.Forms.Label();
            this.txtBankFakturaRelation = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.chkVenteposition = new System.Windows.Forms.CheckBox();
            this.chkBetalt = new System.Windows.Forms.CheckBox();
            this.chkSignDown = new System.Windows.Forms.CheckBox();
            this.btnOpretKontrakt = new System.Windows.Forms.Button();
            this.btnGemKontrakt = new System.Windows.Forms.Button();
            this.btnVedhæftKontrakt = new System.Windows.Forms.Button();
            this.btnVedhæftFaktura = new System.Windows.Forms.Button();
            this.btnGemKontraktFil = new System.Windows.Forms.Button();
            this.btnGemFakturaFil = new System.Windows.Forms.Button();
            this.lblKontraktPladser = new System.Windows.Forms.Label();
            this.lstKontraktPladser = new System.Windows.Forms.ListBox();
            this.lstHaller = new System.Windows.Forms.ListBox();
            this.lblHalnavn = new System.Windows.Forms.Label();
            this.txtHalnavn = new System.Windows.Forms.TextBox();
            this.btnOpretHal = new System.Windows.Forms.Button();
            this.btnGemHal = new System.Windows.Forms.Button();
            this.btnSletHal = new System.Windows.Forms.Button();
            this.cmbPladsHal = new System.Windows.Forms.ComboBox();
            this.lstPladser = new System.Windows.Forms.ListBox();
            this.lblPladsPlacering = new System.Windows.Forms.Label();
            this.numPlacering = new System.Windows.Forms.NumericUpDown();
            this.lblBeskrivelse = new System.Windows.Forms.Label();
            this.txtBeskrivelse = new System.Windows.Forms.TextBox();
            this.lblKunde = new System.Windows.Forms.Label();
            this.cmbKunde = new System.Windows.Forms.ComboBox();
            this.btnOpretPlads = new System.Windows.Forms.Button();
            this.btnGemPlads = new System.Windows.Forms.Button();
            this.btnSletPlads = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabKontrakter.SuspendLayout();
            this.tabHaller.SuspendLayout();
            this.tabPladser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPlacering)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBruger
            // 
            this.lblBruger.Location = new System.Drawing.Point(12, 15);
            this.lblBruger.Name = "lblBruger";
            this.lblBruger.Size = new System.Drawing.Size(50, 20);
            this.lblBruger.TabIndex = 0;
            this.lblBruger.Text = "Bruger";
            // 
            // cmbBruger
            // 
            this.cmbBruger.DisplayMember = "UserName";
            this.cmbBruger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBruger.Location = new System.Drawing.Point(70, 12);
            this.cmbBruger.Name = "cmbBruger";
            this.cmbBruger.Size = new System.Drawing.Size(150, 21);
            this.cmbBruger.TabIndex = 1;
            // 
            // lblAdgangskode
            // 
            this.lblAdgangskode.Location = new System.Drawing.Point(235, 15);
            this.lblAdgangskode.Name = "lblAdgangskode";
            this.lblAdgangskode.Size = new System.Drawing.Size(80, 20);
            this.lblAdgangskode.TabIndex = 2;
            this.lblAdgangskode.Text = "Adgangskode";
            // 
            // txtAdgangskode
            // 
            this.txtAdgangskode.Location = new System.Drawing.Point(320, 12);
            this.txtAdgangskode.Name = "txtAdgangskode";
            this.txtAdgangskode.Size = new System.Drawing.Size(120, 20);
            this.txtAdgangskode.TabIndex = 3;
            this.txtAdgangskode.UseSystemPasswordChar = true;
            // 
            // btnLogInd
            // 
            this.btnLogInd.Location = new System.Drawing.Point(450, 10);
            this.btnLogInd.Name = "btnLogInd";
            this.btnLogInd.Size = new System.Drawing.Size(80, 25);
            this.btnLogInd.TabIndex = 4;
            this.btnLogInd.Text = "Log ind";
            this.btnLogInd.Click += new System.EventHandler(this.btnLogInd_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(540, 8);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(240, 40);
            this.lblStatus.TabIndex = 5;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabKontrakter);
            this.tabControl.Controls.Add(this.tabHaller);
            this.tabControl.Controls.Add(this.tabPladser);
            this.tabControl.Enabled = false;
            this.tabControl.Location = new System.Drawing.Point(12, 50);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(770, 480);
            this.tabControl.TabIndex = 6;
            // 
            // tabKontrakter
            // 
            this.tabKontrakter.Controls.Add(this.cmbListe);
            this.tabKontrakter.Controls.Add(this.lstKontrakter);
            this.tabKontrakter.Controls.Add(this.lblNavn);
            this.tabKontrakter.Controls.Add(this.txtNavn);
            this.tabKontrakter.Controls.Add(this.lblPeriodFrom);
            this.tabKontrakter.Controls.Add(this.txtPeriodFrom);
            this.tabKontrakter.Controls.Add(this.lblPeriodTo);
            this.tabKontrakter.Controls.Add(this.txtPeriodTo);
            this.tabKontrakter.Controls.Add(this.lblHal);
            this.tabKontrakter.Controls.Add(this.txtHal);
            this.tabKontrakter.Controls.Add(this.lblPlacering);
            this.tabKontrakter.Controls.Add(this.txtPlacering);
            this.tabKontrakter.Controls.Add(this.lblBankFakturaRelation);
            this.tabKontrakter.Controls.Add(this.txtBankFakturaRelation);
            this.tabKontrakter.Controls.Add(this.lblNote);
            this.tabKontrakter.Controls.Add(this.txtNote);
            this.tabKontrakter.Controls.Add(this.chkVenteposition);
            this.tabKontrakter.Controls.Add(this.chkBetalt);
            this.tabKontrakter.Controls.Add(this.chkSignDown);
            this.tabKontrakter.Controls.Add(this.btnOpretKontrakt);
            this.tabKontrakter.Controls.Add(this.btnGemKontrakt);
            this.tabKontrakter.Controls.Add(this.btnVedhæftKontrakt);
            this.tabKontrakter.Controls.Add(this.btnVedhæftFaktura);
            this.tabKontrakter.Controls.Add(this.btnGemKontraktFil);
            this.tabKontrakter.Controls.Add(this.btnGemFakturaFil);
            this.tabKontrakter.Controls.Add(this.lblKontraktPladser);
            this.tabKontrakter.Controls.Add(this.lstKontraktPladser);
            this.tabKontrakter.Location = new System.Drawing.Point(4, 22);
            this.tabKontrakter.Name = "tabKontrakter";
            this.tabKontrakter.Size = new System.Drawing.Size(762, 454);
            this.tabKontrakter.TabIndex = 0;
            this.tabKontrakter.Text = "Kontrakter";
            // 
            // tabHaller
            // 
            this.tabHaller.Controls.Add(this.lstHaller);
            this.tabHaller.Controls.Add(this.lblHalnavn);
            this.tabHaller.Controls.Add(this.txtHalnavn);
            this.tabHaller.Controls.Add(this.btnOpretHal);
            this.tabHaller.Controls.Add(this.btnGemHal);
            this.tabHaller.Controls.Add(this.btnSletHal);
            this.tabHaller.Location = new System.Drawing.Point(4, 22);
            this.tabHaller.Name = "tabHaller";
            this.tabHaller.Size = new System.Drawing.Size(762, 454);
            this.tabHaller.TabIndex = 1;
            this.tabHaller.Text = "Haller";
            // 
            // tabPladser
            // 
            this.tabPladser.Controls.Add(this.cmbPladsHal);
            this.tabPladser.Controls.Add(this.lstPladser);
            this.tabPladser.Controls.Add(this.lblPladsPlacering);
            this.tabPladser.Controls.Add(this.numPlacering);
            this.tabPladser.Controls.Add(this.lblBeskrivelse);
            this.tabPladser.Controls.Add(this.txtBeskrivelse);
            this.tabPladser.Controls.Add(this.lblKunde);
            this.tabPladser.Controls.Add(this.cmbKunde);
            this.tabPladser.Controls.Add(this.btnOpretPlads);
            this.tabPladser.Controls.Add(this.btnGemPlads);
            this.tabPladser.Controls.Add(this.btnSletPlads);
            this.tabPladser.Location = new System.Drawing.Point(4, 22);
            this.tabPladser.Name = "tabPladser";
            this.tabPladser.Size = new System.Drawing.Size(762, 454);
            this.tabPladser.TabIndex = 2;
            this.tabPladser.Text = "Pladser";
            // 
            // cmbListe
            // 
            this.cmbListe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbListe.Items.AddRange(new object[] {
            "Alle",
            "Venteliste",
            "Ikke nedtaget"});
            this.cmbListe.Location = new System.Drawing.Point(6, 6);
            this.cmbListe.Name = "cmbListe";
            this.cmbListe.Size = new System.Drawing.Size(200, 21);
            this.cmbListe.TabIndex = 0;
            this.cmbListe.SelectedIndexChanged += new System.EventHandler(this.cmbListe_SelectedIndexChanged);
            // 
            // lstKontrakter
            // 
            this.lstKontrakter.DisplayMember = "Navn";
            this.lstKontrakter.Location = new System.Drawing.Point(6, 33);
            this.lstKontrakter.Name = "lstKontrakter";
            this.lstKontrakter.Size = new System.Drawing.Size(200, 407);
            this.lstKontrakter.TabIndex = 1;
            this.lstKontrakter.SelectedIndexChanged += new System.EventHandler(this.lstKontrakter_SelectedIndexChanged);
            // 
            // lblNavn
            // 
            this.lblNavn.Location = new System.Drawing.Point(220, 9);
            this.lblNavn.Name = "lblNavn";
            this.lblNavn.Size = new System.Drawing.Size(125, 20);
            this.lblNavn.TabIndex = 2;
            this.lblNavn.Text = "Navn";
            // 
            // txtNavn
            // 
            this.txtNavn.Location = new System.Drawing.Point(350, 6);
            this.txtNavn.Name = "txtNavn";
            this.txtNavn.Size = new System.Drawing.Size(250, 20);
            this.txtNavn.TabIndex = 3;
            // 
            // lblPeriodFrom
            // 
            this.lblPeriodFrom.Location = new System.Drawing.Point(220, 35);
            this.lblPeriodFrom.Name = "lblPeriodFrom";
            this.lblPeriodFrom.Size = new System.Drawing.Size(125, 20);
            this.lblPeriodFrom.TabIndex = 4;
            this.lblPeriodFrom.Text = "Periode fra";
            // 
            // txtPeriodFrom
            // 
            this.txtPeriodFrom.Location = new System.Drawing.Point(350, 32);
            this.txtPeriodFrom.Name = "txtPeriodFrom";
            this.txtPeriodFrom.Size = new System.Drawing.Size(250, 20);
            this.txtPeriodFrom.TabIndex = 5;
            // 
            // lblPeriodTo
            // 
            this.lblPeriodTo.Location = new System.Drawing.Point(220, 61);
            this.lblPeriodTo.Name = "lblPeriodTo";
            this.lblPeriodTo.Size = new System.Drawing.Size(125, 20);
            this.lblPeriodTo.TabIndex = 6;
            this.lblPeriodTo.Text = "Periode til";
            // 
            // txtPeriodTo
            // 
            this.txtPeriodTo.Location = new System.Drawing.Point(350, 58);
            this.txtPeriodTo.Name = "txtPeriodTo";
            this.txtPeriodTo.Size = new System.Drawing.Size(250, 20);
            this.txtPeriodTo.TabIndex = 7;
            // 
            // lblHal
            // 
            this.lblHal.Location = new System.Drawing.Point(220, 87);
            this.lblHal.Name = "lblHal";
            this.lblHal.Size = new System.Drawing.Size(125, 20);
            this.lblHal.TabIndex = 8;
            this.lblHal.Text = "Hal";
            // 
            // txtHal
            // 
            this.txtHal.Location = new System.Drawing.Point(350, 84);
            this.txtHal.Name = "txtHal";
            this.txtHal.Size = new System.Drawing.Size(250, 20);
            this.txtHal.TabIndex = 9;
            // 
            // lblPlacering
            // 
            this.lblPlacering.Location = new System.Drawing.Point(220, 113);
            this.lblPlacering.Name = "lblPlacering";
            this.lblPlacering.Size = new System.Drawing.Size(125, 20);
            this.lblPlacering.TabIndex = 10;
            this.lblPlacering.Text = "Placering";
            // 
            // txtPlacering
            // 
            this.txtPlacering.Location = new System.Drawing.Point(350, 110);
            this.txtPlacering.Name = "txtPlacering";
            this.txtPlacering.Size = new System.Drawing.Size(250, 20);
            this.txtPlacering.TabIndex = 11;
            // 
            // lblBankFakturaRelation
            // 
            this.lblBankFakturaRelation.Location = new System.Drawing.Point(220, 139);
            this.lblBankFakturaRelation.Name = "lblBankFakturaRelation";
            this.lblBankFakturaRelation.Size = new System.Drawing.Size(125, 20);
            this.lblBankFakturaRelation.TabIndex = 12;
            this.lblBankFakturaRelation.Text = "Bankfaktura-relation";
            // 
            // txtBankFakturaRelation
            // 
            this.txtBankFakturaRelation.Location = new System.Drawing.Point(350, 136);
            this.txtBankFakturaRelation.Name = "txtBankFakturaRelation";
            this.txtBankFakturaRelation.Size = new System.Drawing.Size(250, 20);
            this.txtBankFakturaRelation.TabIndex = 13;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(220, 165);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(125, 20);
            this.lblNote.TabIndex = 14;
            this.lblNote.Text = "Note";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(350, 162);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(250, 60);
            this.txtNote.TabIndex = 15;
            // 
            // chkVenteposition
            // 
            this.chkVenteposition.Location = new System.Drawing.Point(350, 230);
            this.chkVenteposition.Name = "chkVenteposition";
            this.chkVenteposition.Size = new System.Drawing.Size(105, 24);
            this.chkVenteposition.TabIndex = 16;
            this.chkVenteposition.Text = "Venteposition";
            // 
            // chkBetalt
            // 
            this.chkBetalt.Location = new System.Drawing.Point(460, 230);
            this.chkBetalt.Name = "chkBetalt";
            this.chkBetalt.Size = new System.Drawing.Size(105, 24);
            this.chkBetalt.TabIndex = 17;
            this.chkBetalt.Text = "Betalt";
            // 
            // chkSignDown
            // 
            this.chkSignDown.Location = new System.Drawing.Point(570, 230);
            this.chkSignDown.Name = "chkSignDown";
            this.chkSignDown.Size = new System.Drawing.Size(105, 24);
            this.chkSignDown.TabIndex = 18;
            this.chkSignDown.Text = "Skilt nedtaget";
            // 
            // btnOpretKontrakt
            // 
            this.btnOpretKontrakt.Location = new System.Drawing.Point(220, 262);
            this.btnOpretKontrakt.Name = "btnOpretKontrakt";
            this.btnOpretKontrakt.Size = new System.Drawing.Size(100, 25);
            this.btnOpretKontrakt.TabIndex = 19;
            this.btnOpretKontrakt.Text = "Opret";
            this.btnOpretKontrakt.Click += new System.EventHandler(this.btnOpretKontrakt_Click);
            // 
            // btnGemKontrakt
            // 
            this.btnGemKontrakt.Location = new System.Drawing.Point(330, 262);
            this.btnGemKontrakt.Name = "btnGemKontrakt";
            this.btnGemKontrakt.Size = new System.Drawing.Size(100, 25);
            this.btnGemKontrakt.TabIndex = 20;
            this.btnGemKontrakt.Text = "Gem";
            this.btnGemKontrakt.Click += new System.EventHandler(this.btnGemKontrakt_Click);
            // 
            // btnVedhæftKontrakt
            // 
            this.btnVedhæftKontrakt.Location = new System.Drawing.Point(220, 292);
            this.btnVedhæftKontrakt.Name = "btnVedhæftKontrakt";
            this.btnVedhæftKontrakt.Size = new System.Drawing.Size(140, 25);
            this.btnVedhæftKontrakt.TabIndex = 21;
            this.btnVedhæftKontrakt.Text = "Vedhæft kontrakt";
            this.btnVedhæftKontrakt.Click += new System.EventHandler(this.btnVedhæftKontrakt_Click);
            // 
            // btnVedhæftFaktura
            // 
            this.btnVedhæftFaktura.Location = new System.Drawing.Point(370, 292);
            this.btnVedhæftFaktura.Name = "btnVedhæftFaktura";
            this.btnVedhæftFaktura.Size = new System.Drawing.Size(140, 25);
            this.btnVedhæftFaktura.TabIndex = 22;
            this.btnVedhæftFaktura.Text = "Vedhæft faktura";
            this.btnVedhæftFaktura.Click += new System.EventHandler(this.btnVedhæftFaktura_Click);
            // 
            // btnGemKontraktFil
            // 
            this.btnGemKontraktFil.Location = new System.Drawing.Point(220, 322);
            this.btnGemKontraktFil.Name = "btnGemKontraktFil";
            this.btnGemKontraktFil.Size = new System.Drawing.Size(140, 25);
            this.btnGemKontraktFil.TabIndex = 23;
            this.btnGemKontraktFil.Text = "Gem kontraktfil";
            this.btnGemKontraktFil.Click += new System.EventHandler(this.btnGemKontraktFil_Click);
            // 
            // btnGemFakturaFil
            // 
            this.btnGemFakturaFil.Location = new System.Drawing.Point(370, 322);
            this.btnGemFakturaFil.Name = "btnGemFakturaFil";
            this.btnGemFakturaFil.Size = new System.Drawing.Size(140, 25);
            this.btnGemFakturaFil.TabIndex = 24;
            this.btnGemFakturaFil.Text = "Gem fakturafil";
            this.btnGemFakturaFil.Click += new System.EventHandler(this.btnGemFakturaFil_Click);
            // 
            // lblKontraktPladser
            // 
            this.lblKontraktPladser.Location = new System.Drawing.Point(220, 358);
            this.lblKontraktPladser.Name = "lblKontraktPladser";
            this.lblKontraktPladser.Size = new System.Drawing.Size(125, 20);
            this.lblKontraktPladser.TabIndex = 25;
            this.lblKontraktPladser.Text = "Skilte";
            // 
            // lstKontraktPladser
            // 
            this.lstKontraktPladser.Location = new System.Drawing.Point(220, 378);
            this.lstKontraktPladser.Name = "lstKontraktPladser";
            this.lstKontraktPladser.Size = new System.Drawing.Size(380, 69);
            this.lstKontraktPladser.TabIndex = 26;
            // 
            // lstHaller
            // 
            this.lstHaller.DisplayMember = "Halnavn";
            this.lstHaller.Location = new System.Drawing.Point(6, 6);
            this.lstHaller.Name = "lstHaller";
            this.lstHaller.Size = new System.Drawing.Size(200, 433);
            this.lstHaller.TabIndex = 0;
            this.lstHaller.SelectedIndexChanged += new System.EventHandler(this.lstHaller_SelectedIndexChanged);
            // 
            // lblHalnavn
            // 
            this.lblHalnavn.Location = new System.Drawing.Point(220, 9);
            this.lblHalnavn.Name = "lblHalnavn";
            this.lblHalnavn.Size = new System.Drawing.Size(90, 20);
            this.lblHalnavn.TabIndex = 1;
            this.lblHalnavn.Text = "Halnavn";
            // 
            // txtHalnavn
            // 
            this.txtHalnavn.Location = new System.Drawing.Point(320, 6);
            this.txtHalnavn.Name = "txtHalnavn";
            this.txtHalnavn.Size = new System.Drawing.Size(200, 20);
            this.txtHalnavn.TabIndex = 2;
            // 
            // btnOpretHal
            // 
            this.btnOpretHal.Location = new System.Drawing.Point(220, 40);
            this.btnOpretHal.Name = "btnOpretHal";
            this.btnOpretHal.Size = new System.Drawing.Size(90, 25);
            this.btnOpretHal.TabIndex = 3;
            this.btnOpretHal.Text = "Opret";
            this.btnOpretHal.Click += new System.EventHandler(this.btnOpretHal_Click);
            // 
            // btnGemHal
            // 
            this.btnGemHal.Location = new System.Drawing.Point(320, 40);
            this.btnGemHal.Name = "btnGemHal";
            this.btnGemHal.Size = new System.Drawing.Size(90, 25);
            this.btnGemHal.TabIndex = 4;
            this.btnGemHal.Text = "Gem";
            this.btnGemHal.Click += new System.EventHandler(this.btnGemHal_Click);
            // 
            // btnSletHal
            // 
            this.btnSletHal.Location = new System.Drawing.Point(420, 40);
            this.btnSletHal.Name = "btnSletHal";
            this.btnSletHal.Size = new System.Drawing.Size(90, 25);
            this.btnSletHal.TabIndex = 5;
            this.btnSletHal.Text = "Slet";
            this.btnSletHal.Click += new System.EventHandler(this.btnSletHal_Click);
            // 
            // cmbPladsHal
            // 
            this.cmbPladsHal.DisplayMember = "Halnavn";
            this.cmbPladsHal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPladsHal.Location = new System.Drawing.Point(6, 6);
            this.cmbPladsHal.Name = "cmbPladsHal";
            this.cmbPladsHal.Size = new System.Drawing.Size(200, 21);
            this.cmbPladsHal.TabIndex = 0;
            this.cmbPladsHal.SelectedIndexChanged += new System.EventHandler(this.cmbPladsHal_SelectedIndexChanged);
            // 
            // lstPladser
            // 
            this.lstPladser.DisplayMember = "Beskrivelse";
            this.lstPladser.Location = new System.Drawing.Point(6, 33);
            this.lstPladser.Name = "lstPladser";
            this.lstPladser.Size = new System.Drawing.Size(200, 407);
            this.lstPladser.TabIndex = 1;
            this.lstPladser.SelectedIndexChanged += new System.EventHandler(this.lstPladser_SelectedIndexChanged);
            // 
            // lblPladsPlacering
            // 
            this.lblPladsPlacering.Location = new System.Drawing.Point(220, 9);
            this.lblPladsPlacering.Name = "lblPladsPlacering";
            this.lblPladsPlacering.Size = new System.Drawing.Size(90, 20);
            this.lblPladsPlacering.TabIndex = 2;
            this.lblPladsPlacering.Text = "Placering";
            // 
            // numPlacering
            // 
            this.numPlacering.Location = new System.Drawing.Point(320, 6);
            this.numPlacering.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numPlacering.Name = "numPlacering";
            this.numPlacering.Size = new System.Drawing.Size(80, 20);
            this.numPlacering.TabIndex = 3;
            // 
            // lblBeskrivelse
            // 
            this.lblBeskrivelse.Location = new System.Drawing.Point(220, 35);
            this.lblBeskrivelse.Name = "lblBeskrivelse";
            this.lblBeskrivelse.Size = new System.Drawing.Size(90, 20);
            this.lblBeskrivelse.TabIndex = 4;
            this.lblBeskrivelse.Text = "Beskrivelse";
            // 
            // txtBeskrivelse
            // 
            this.txtBeskrivelse.Location = new System.Drawing.Point(320, 32);
            this.txtBeskrivelse.Name = "txtBeskrivelse";
            this.txtBeskrivelse.Size = new System.Drawing.Size(200, 20);
            this.txtBeskrivelse.TabIndex = 5;
            // 
            // lblKunde
            // 
            this.lblKunde.Location = new System.Drawing.Point(220, 61);
            this.lblKunde.Name = "lblKunde";
            this.lblKunde.Size = new System.Drawing.Size(90, 20);
            this.lblKunde.TabIndex = 6;
            this.lblKunde.Text = "Kunde";
            // 
            // cmbKunde
            // 
            this.cmbKunde.DisplayMember = "Navn";
            this.cmbKunde.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKunde.Location = new System.Drawing.Point(320, 58);
            this.cmbKunde.Name = "cmbKunde";
            this.cmbKunde.Size = new System.Drawing.Size(200, 21);
            this.cmbKunde.TabIndex = 7;
            // 
            // btnOpretPlads
            // 
            this.btnOpretPlads.Location = new System.Drawing.Point(220, 90);
            this.btnOpretPlads.Name = "btnOpretPlads";
            this.btnOpretPlads.Size = new System.Drawing.Size(90, 25);
            this.btnOpretPlads.TabIndex = 8;
            this.btnOpretPlads.Text = "Opret";
            this.btnOpretPlads.Click += new System.EventHandler(this.btnOpretPlads_Click);
            // 
            // btnGemPlads
            // 
            this.btnGemPlads.Location = new System.Drawing.Point(320, 90);
            this.btnGemPlads.Name = "btnGemPlads";
            this.btnGemPlads.Size = new System.Drawing.Size(90, 25);
            this.btnGemPlads.TabIndex = 9;
            this.btnGemPlads.Text = "Gem";
            this.btnGemPlads.Click += new System.EventHandler(this.btnGemPlads_Click);
            // 
            // btnSletPlads
            // 
            this.btnSletPlads.Location = new System.Drawing.Point(420, 90);
            this.btnSletPlads.Name = "btnSletPlads";
            this.btnSletPlads.Size = new System.Drawing.Size(90, 25);
            this.btnSletPlads.TabIndex = 10;
            this.btnSletPlads.Text = "Slet";
            this.btnSletPlads.Click += new System.EventHandler(this.btnSletPlads_Click);
            // 
            // SponsorSkilte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 542);
            this.Controls.Add(this.lblBruger);
            this.Controls.Add(this.cmbBruger);
            this.Controls.Add(this.lblAdgangskode);
            this.Controls.Add(this.txtAdgangskode);
            this.Controls.Add(this.btnLogInd);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.tabControl);
            this.Name = "SponsorSkilte";
            this.Text = "SponsorSkilte";
            this.tabControl.ResumeLayout(false);
            this.tabKontrakter.ResumeLayout(false);
            this.tabKontrakter.PerformLayout();
            this.tabHaller.ResumeLayout(false);
            this.tabHaller.PerformLayout();
            this.tabPladser.ResumeLayout(false);
            this.tabPladser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPlacering)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBruger;
        private System.Windows.Forms.ComboBox cmbBruger;
        private System.Windows.Forms.Label lblAdgangskode;
        private System.Windows.Forms.TextBox txtAdgangskode;
        private System.Windows.Forms.Button btnLogInd;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabKontrakter;
        private System.Windows.Forms.TabPage tabHaller;
        private System.Windows.Forms.TabPage tabPladser;
        private System.Windows.Forms.ComboBox cmbListe;
        private System.Windows.Forms.ListBox lstKontrakter;
        private System.Windows.Forms.Label lblNavn;
        private System.Windows.Forms.TextBox txtNavn;
        private System.Windows.Forms.Label lblPeriodFrom;
        private System.Windows.Forms.TextBox txtPeriodFrom;
        private System.Windows.Forms.Label lblPeriodTo;
        private System.Windows.Forms.TextBox txtPeriodTo;
        private System.Windows.Forms.Label lblHal;
        private System.Windows.Forms.TextBox txtHal;
        private System.Windows.Forms.Label lblPlacering;
        private System.Windows.Forms.TextBox txtPlacering;
        private System.Windows.Forms.Label lblBankFakturaRelation;
        private System.Windows.Forms.TextBox txtBankFakturaRelation;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.CheckBox chkVenteposition;
        private System.Windows.Forms.CheckBox chkBetalt;
        private System.Windows.Forms.CheckBox chkSignDown;
        private System.Windows.Forms.Button btnOpretKontrakt;
        private System.Windows.Forms.Button btnGemKontrakt;
        private System.Windows.Forms.Button btnVedhæftKontrakt;
        private System.Windows.Forms.Button btnVedhæftFaktura;
        private System.Windows.Forms.Button btnGemKontraktFil;
        private System.Windows.Forms.Button btnGemFakturaFil;
        private System.Windows.Forms.Label lblKontraktPladser;
        private System.Windows.Forms.ListBox lstKontraktPladser;
        private System.Windows.Forms.ListBox lstHaller;
        private System.Windows.Forms.Label lblHalnavn;
        private System.Windows.Forms.TextBox txtHalnavn;
        private System.Windows.Forms.Button btnOpretHal;
        private System.Windows.Forms.Button btnGemHal;
        private System.Windows.Forms.Button btnSletHal;
        private System.Windows.Forms.ComboBox cmbPladsHal;
        private System.Windows.Forms.ListBox lstPladser;
        private System.Windows.Forms.Label lblPladsPlacering;
        private System.Windows.Forms.NumericUpDown numPlacering;
        private System.Windows.Forms.Label lblBeskrivelse;
        private System.Windows.Forms.TextBox txtBeskrivelse;
        private System.Windows.Forms.Label lblKunde;
        private System.Windows.Forms.ComboBox cmbKunde;
        private System.Windows.Forms.Button btnOpretPlads;
        private System.Windows.Forms.Button btnGemPlads;
        private System.Windows.Forms.Button btnSletPlads;
    }
}
