/*
 * Provides a fixed-size Windows Forms login dialog for a Revit add-in, built on the UIApplication
 * passed to its constructor. On load it fills the three text boxes from Utils.UserCredentials,
 * replaces every caption with text from Utils.LangResource, and attaches hover and Enter-key
 * handlers. A login sends the typed values to sCredentialsOk and, depending on the result, saves
 * them and enables two ribbon buttons, or disables those buttons and shows the error. Logging out
 * clears the stored values and disables the same buttons, while the link buttons open URLs read
 * from a new BimProperties each time.
 */
namespace CALVOTRO.Forms
{
       public class Login : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared by vSetStateMenuItems, which walks its ribbon panels, and by every handler that
        /// builds a BimProperties from its Application property.
        /// </summary>
        private Autodesk.Revit.UI.UIApplication _oApp;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button oButLogin;
        private System.Windows.Forms.Button oButLogoutTest;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox oTxtKlantnummer;
        private System.Windows.Forms.TextBox oTxtGebruikersnaam;
        private System.Windows.Forms.TextBox oTxtWachtwoord;
        private System.Windows.Forms.Label oLabKlantnummer;
        private System.Windows.Forms.Label oLabGebruikersnaam;
        private System.Windows.Forms.Label oLabWachtwoord;
        private System.Windows.Forms.PictureBox oBackgroundWhite;
        private System.Windows.Forms.PictureBox oBackgroundImg;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel oLinkWachtwoordVergeten;
        private System.Windows.Forms.Label oLabTitleLeft;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label oLabTitleRight;
        private System.Windows.Forms.TextBox oLabelMulti1;
        private System.Windows.Forms.Button oButKlantWorden;
        private System.Windows.Forms.Button oButUwVoordelen;
        private System.Windows.Forms.TextBox oLabelMulti2;
        private System.Windows.Forms.Button oButLogout;

        /// <summary>
        /// InitializeComponent runs before _oApp is set, which is harmless because no designer code
        /// reads it and every handler that does can only fire after construction.
        /// </summary>
        public Login(Autodesk.Revit.UI.UIApplication oApp)
        {
            this.InitializeComponent();
            this._oApp = oApp;
        }

        /// <summary>
        /// The Load handler overwrites the designer's default captions with LangResource text, so a
        /// changed caption has to change under its key rather than in InitializeComponent.
        /// </summary>
        private void Login_Load(object sender, System.EventArgs e)
        {
            this.oTxtKlantnummer.Text = Utils.UserCredentials.sGetKlantnummer();
            this.oTxtGebruikersnaam.Text = Utils.UserCredentials.sGetGebruikersnaam();
            this.oTxtWachtwoord.Text = Utils.UserCredentials.sGetWachtwoord();

            this.oLabKlantnummer.Text = Utils.LangResource.sGetText("Login_LabelKlantnummer");
            this.oLabGebruikersnaam.Text = Utils.LangResource.sGetText("Login_LabelGebruikersnaam");
            this.oLabWachtwoord.Text = Utils.LangResource.sGetText("Login_LabelWachtwoord");
            this.oButLogin.Text = Utils.LangResource.sGetText("Login_ButtonLogin");
            this.oButLogoutTest.Text = Utils.LangResource.sGetText("Login_ButtonLogout");
            this.oButLogout.Text = Utils.LangResource.sGetText("Login_ButtonLogout");

            this.Text = Utils.LangResource.sGetText("Login_SchermTitel");


            this.oButKlantWorden.Text = Utils.LangResource.sGetText("Login_ButtonKlantWorden");
            this.oButUwVoordelen.Text = Utils.LangResource.sGetText("Login_ButtonUwVoordeel");
            this.oLabelMulti1.Text = Utils.LangResource.sGetText("Login_MeerInfoText1");
            this.oLabelMulti2.Text = Utils.LangResource.sGetText("Login_MeerInfoText2");
            this.oLabTitleLeft.Text = Utils.LangResource.sGetText("Login_TitelInloggen");
            this.oLabTitleRight.Text = Utils.LangResource.sGetText("Login_TitelMeerInfo");
            this.oLinkWachtwoordVergeten.Text = Utils.LangResource.sGetText("Login_ButtonWachtwoordVergeten");

            // The three green buttons share one pair of hover handlers and the orange button has
            // its own pair; every handler casts sender to Button, so only Buttons may be attached.
            this.oButLogin.MouseEnter += this.oGreenBut_MouseEnter;
            this.oButLogin.MouseLeave += this.oGreenBut_MouseLeave;

            this.oButLogout.MouseEnter += this.oGreenBut_MouseEnter;
            this.oButLogout.MouseLeave += this.oGreenBut_MouseLeave;

            this.oButUwVoordelen.MouseEnter += this.oGreenBut_MouseEnter;
            this.oButUwVoordelen.MouseLeave += this.oGreenBut_MouseLeave;

            this.oButKlantWorden.MouseEnter += this.oOrangeBut_MouseEnter;
            this.oButKlantWorden.MouseLeave += this.oOrangeBut_MouseLeave;

            // Only the password box reacts to Enter, so Enter in the other two boxes does not
            // start a login.
            this.oTxtWachtwoord.KeyPress += this.vCheckEnterPressed;
        }

        private void vCheckEnterPressed(object oSender, System.Windows.Forms.KeyPressEventArgs oEvent)
        {
            // 13 is the carriage-return character that the Enter key produces in KeyPress.
            if (oEvent.KeyChar == (char)13)
                this.vLogin();
        }
        private void oButLogin_Click(object oSender, System.EventArgs oEvent)
        {
            this.vLogin();
        }

        /// <summary>
        /// Does the same as oButLogout_Click, and the designer wires it to oButLogoutTest: clear
        /// the stored credentials, empty the three boxes, then disable the ribbon buttons.
        /// </summary>
        private void oButClear_Click(object oSender, System.EventArgs oEvent)
        {
            Utils.UserCredentials.vClearLoginCredentials();
            this.oTxtGebruikersnaam.Text = string.Empty;
            this.oTxtKlantnummer.Text = string.Empty;
            this.oTxtWachtwoord.Text = string.Empty;
            this.vSetStateMenuItems(false);
        }

        private void oButLogout_Click(object oSender, System.EventArgs oEvent)
        {
            Utils.UserCredentials.vClearLoginCredentials();
            this.oTxtGebruikersnaam.Text = string.Empty;
            this.oTxtKlantnummer.Text = string.Empty;
            this.oTxtWachtwoord.Text = string.Empty;
            this.vSetStateMenuItems(false);
        }

        /// <summary>
        /// Each link handler builds a fresh BimProperties and opens the returned URL with
        /// Process.Start, and an empty string means nothing is opened.
        /// </summary>
        private void oLinkWachtwoordVergeten_LinkClicked(object oSender, System.Windows.Forms.LinkLabelLinkClickedEventArgs oEvent)
        {
            Utils.BimProperties oBimProperties = new Utils.BimProperties(this._oApp.Application);
            string sUrl = oBimProperties.GetTUWachtwoordVergetenURL();
            if (sUrl != "")
                System.Diagnostics.Process.Start(sUrl);
        }

        private void oButUwVoordelen_Click(object oSender, System.EventArgs oEvent)
        {
            Utils.BimProperties oBimProperties = new Utils.BimProperties(this._oApp.Application);
            string sUrl = oBimProperties.GetTUVoordelenURL();
            if (sUrl != "")
                System.Diagnostics.Process.Start(sUrl);
        }

        private void oButKlantWorden_Click(object oSender, System.EventArgs oEvent)
        {
            Utils.BimProperties oBimProperties = new Utils.BimProperties(this._oApp.Application);
            string sUrl = oBimProperties.GetCalvoTroKlantwordenURL();
            if (sUrl != "")
                System.Diagnostics.Process.Start(sUrl);
        }

        private void button1_Click(object oSender, System.EventArgs oEvent)
        {
            // Shows the three values UserCredentials currently holds, one per line, in a single
            // message box.
            System.Windows.Forms.MessageBox.Show(
                "Klantnummer(" + Utils.UserCredentials.sGetKlantnummer() + ")\n" +
                "Gebruikersnaam(" + Utils.UserCredentials.sGetGebruikersnaam() + ")\n" +
                "Wachtwoord(" + Utils.UserCredentials.sGetWachtwoord() + ")"
                );
        }


        //Mouse events
        private void oGreenBut_MouseLeave(object sender, System.EventArgs e)
        { ((System.Windows.Forms.Button)sender).BackgroundImage = Properties.Resources._00_green; }

        /// <summary>
        /// Enter swaps in the _01 image, and Leave restores the _00 image that the designer gave
        /// each of these buttons at start, so a button returns to its resting look.
        /// </summary>
        private void oGreenBut_MouseEnter(object sender, System.EventArgs e)
        { ((System.Windows.Forms.Button)sender).BackgroundImage = Properties.Resources._01_green; }

        private void oOrangeBut_MouseLeave(object sender, System.EventArgs e)
        { ((System.Windows.Forms.Button)sender).BackgroundImage = Properties.Resources._00_orange; }

        /// <summary>
        /// Same scheme as the green pair, applied to the orange button oButKlantWorden.
        /// </summary>
        private void oOrangeBut_MouseEnter(object sender, System.EventArgs e)
        { ((System.Windows.Forms.Button)sender).BackgroundImage = Properties.Resources._01_orange; }



        /// <summary>
        /// Only the buttons DALDANEXButSelectie and DALDANEXButUpdater, inside the pulldown TUDropdown
        /// on the ribbon panel that CreateMenu names 387C1B8F-295F-4E77-8991-2843E90EC2DB, are
        /// switched. If the panel or pulldown is not found, nothing changes and no error is raised.
        /// </summary>
        private void vSetStateMenuItems(bool bActive)
        {

            // A lookup by name on every call, so nothing about the ribbon is cached between a
            // login and a logout.
            foreach (Autodesk.Revit.UI.RibbonPanel oRibbonPanel in this._oApp.GetRibbonPanels())
            {
                if (oRibbonPanel.Name == "387C1B8F-295F-4E77-8991-2843E90EC2DB")
                {
                    foreach (Autodesk.Revit.UI.RibbonItem oRibbonItem in oRibbonPanel.GetItems())
                    {
                        if (oRibbonItem.Name == "TUDropdown")
                        {
                            // Casts TUDropdown to PulldownButton and each of its children to
                            // PushButton, and a child of any other type throws
                            // InvalidCastException here.
                            foreach (Autodesk.Revit.UI.PushButton oRibbonButton in ((Autodesk.Revit.UI.PulldownButton)oRibbonItem).GetItems())
                            {
                                if (oRibbonButton.Name == "DALDANEXButSelectie" || oRibbonButton.Name == "DALDANEXButUpdater")
                                {
                                    // Enabling and disabling go through this same assignment, so
                                    // both buttons always end up in the same state.
                                    oRibbonButton.Enabled = bActive;
                                }
                            }
                            // Stops after the first item named TUDropdown, so any later item with
                            // that name is not examined.
                            break;
                        }
                    }
                    // Only the first panel with that name is handled.
                    break;
                }
            }
        }
        /// <summary>
        /// Runs the whole login synchronously on the UI thread, and oButLogin is disabled until the
        /// end so the button cannot start another attempt while this one is running.
        /// </summary>
        private void vLogin()
        {
            this.oButLogin.Enabled = false;
            string sKlantnummer = this.oTxtKlantnummer.Text;
            string sGebruikersnaam = this.oTxtGebruikersnaam.Text;
            string sWachtwoord = this.oTxtWachtwoord.Text;
            Utils.BimProperties oBimProperties = new Utils.BimProperties(this._oApp.Application);


            // An empty string means the check succeeded, and any other value is the text shown to
            // the user as the error.
            string sResultLogin = Utils.UserCredentials.sCredentialsOk(sKlantnummer, sGebruikersnaam, sWachtwoord, oBimProperties);

            if (sResultLogin == "")
            {
                // Only the success branch stores credentials, so a failed attempt leaves whatever
                // was stored before untouched.
                Utils.UserCredentials.vSaveLoginCredentials(sKlantnummer, sGebruikersnaam, sWachtwoord);
                vSetStateMenuItems(true);
                System.Windows.Forms.MessageBox.Show(
                    Utils.LangResource.sGetText("Login_UBentIngelogd"),
                    Utils.LangResource.sGetText("Alg_InfoSchermTitel"),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                // Closes the dialog only after the user dismisses the confirmation box.
                this.Close();
            }
            else
            {
                // A failed attempt also disables the ribbon buttons, even when an earlier login
                // had enabled them.
                vSetStateMenuItems(false);
                System.Windows.Forms.MessageBox.Show(
                    sResultLogin,
                    Utils.LangResource.sGetText("Alg_ErrorSchermTitel"),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }

            // Reached on both branches, so the button is re-enabled whether the login succeeded or
            // not.
            this.oButLogin.Enabled = true;
        }

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only
            // base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.oButLogoutTest = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.oButUwVoordelen = new System.Windows.Forms.Button();
            this.oButKlantWorden = new System.Windows.Forms.Button();
            this.oLabelMulti2 = new System.Windows.Forms.TextBox();
            this.oLabelMulti1 = new System.Windows.Forms.TextBox();
            this.oLabTitleRight = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.oTxtWachtwoord = new System.Windows.Forms.TextBox();
            this.oTxtGebruikersnaam = new System.Windows.Forms.TextBox();
            this.oTxtKlantnummer = new System.Windows.Forms.TextBox();
            this.oLinkWachtwoordVergeten = new System.Windows.Forms.LinkLabel();
            this.oLabTitleLeft = new System.Windows.Forms.Label();
            this.oLabKlantnummer = new System.Windows.Forms.Label();
            this.oLabWachtwoord = new System.Windows.Forms.Label();
            this.oButLogin = new System.Windows.Forms.Button();
            this.oLabGebruikersnaam = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.oBackgroundWhite = new System.Windows.Forms.PictureBox();
            this.oBackgroundImg = new System.Windows.Forms.PictureBox();
            this.oButLogout = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBackgroundWhite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBackgroundImg)).BeginInit();
            this.SuspendLayout();
            // 
            // oButLogoutTest
            // 
            this.oButLogoutTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.oButLogoutTest.Location = new System.Drawing.Point(404, 396);
            this.oButLogoutTest.Name = "oButLogoutTest";
            this.oButLogoutTest.Size = new System.Drawing.Size(75, 23);
            this.oButLogoutTest.TabIndex = 2;
            this.oButLogoutTest.Text = "Uitloggen";
            this.oButLogoutTest.UseVisualStyleBackColor = true;
            this.oButLogoutTest.Visible = false;
            this.oButLogoutTest.Click += new System.EventHandler(this.oButClear_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Location = new System.Drawing.Point(310, 396);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "test";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Controls.Add(this.oButUwVoordelen);
            this.panel2.Controls.Add(this.oButKlantWorden);
            this.panel2.Controls.Add(this.oLabelMulti2);
            this.panel2.Controls.Add(this.oLabelMulti1);
            this.panel2.Controls.Add(this.oLabTitleRight);
            this.panel2.Location = new System.Drawing.Point(425, 45);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(285, 260);
            this.panel2.TabIndex = 14;
            // 
            // oButUwVoordelen
            // 
            this.oButUwVoordelen.BackColor = System.Drawing.Color.Transparent;
            this.oButUwVoordelen.BackgroundImage = global::CALVOTRO.Properties.Resources._00_green;
            this.oButUwVoordelen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.oButUwVoordelen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.oButUwVoordelen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oButUwVoordelen.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oButUwVoordelen.ForeColor = System.Drawing.Color.White;
            this.oButUwVoordelen.Location = new System.Drawing.Point(18, 113);
            this.oButUwVoordelen.Margin = new System.Windows.Forms.Padding(0);
            this.oButUwVoordelen.Name = "oButUwVoordelen";
            this.oButUwVoordelen.Size = new System.Drawing.Size(251, 28);
            this.oButUwVoordelen.TabIndex = 11;
            this.oButUwVoordelen.Text = "Uw voordelen";
            this.oButUwVoordelen.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.oButUwVoordelen.UseVisualStyleBackColor = false;
            this.oButUwVoordelen.Click += new System.EventHandler(this.oButUwVoordelen_Click);
            // 
            // oButKlantWorden
            // 
            this.oButKlantWorden.BackColor = System.Drawing.Color.Transparent;
            this.oButKlantWorden.BackgroundImage = global::CALVOTRO.Properties.Resources._00_orange;
            this.oButKlantWorden.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.oButKlantWorden.Cursor = System.Windows.Forms.Cursors.Hand;
            this.oButKlantWorden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oButKlantWorden.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oButKlantWorden.ForeColor = System.Drawing.Color.White;
            this.oButKlantWorden.Location = new System.Drawing.Point(18, 190);
            this.oButKlantWorden.Margin = new System.Windows.Forms.Padding(0);
            this.oButKlantWorden.Name = "oButKlantWorden";
            this.oButKlantWorden.Size = new System.Drawing.Size(251, 28);
            this.oButKlantWorden.TabIndex = 12;
            this.oButKlantWorden.Text = "Klant worden";
            this.oButKlantWorden.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.oButKlantWorden.UseVisualStyleBackColor = false;
            this.oButKlantWorden.Click += new System.EventHandler(this.oButKlantWorden_Click);
            // 
            // oLabelMulti2
            // 
            this.oLabelMulti2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.oLabelMulti2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oLabelMulti2.Location = new System.Drawing.Point(18, 157);
            this.oLabelMulti2.Multiline = true;
            this.oLabelMulti2.Name = "oLabelMulti2";
            this.oLabelMulti2.ReadOnly = true;
            this.oLabelMulti2.Size = new System.Drawing.Size(251, 29);
            this.oLabelMulti2.TabIndex = 13;
            this.oLabelMulti2.Text = "of meld u direct aan!";
            this.oLabelMulti2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // oLabelMulti1
            // 
            this.oLabelMulti1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.oLabelMulti1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oLabelMulti1.Location = new System.Drawing.Point(18, 52);
            this.oLabelMulti1.Multiline = true;
            this.oLabelMulti1.Name = "oLabelMulti1";
            this.oLabelMulti1.ReadOnly = true;
            this.oLabelMulti1.Size = new System.Drawing.Size(251, 58);
            this.oLabelMulti1.TabIndex = 10;
            this.oLabelMulti1.Text = "Voorbeeldgroothandel kan vele voordelen voor u realiseren. Meer informatie?";
            this.oLabelMulti1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // oLabTitleRight
            // 
            this.oLabTitleRight.AutoSize = true;
            this.oLabTitleRight.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oLabTitleRight.Location = new System.Drawing.Point(14, 9);
            this.oLabTitleRight.Name = "oLabTitleRight";
            this.oLabTitleRight.Size = new System.Drawing.Size(147, 24);
            this.oLabTitleRight.TabIndex = 8;
            this.oLabTitleRight.Text = "Klant worden?";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.Controls.Add(this.oTxtWachtwoord);
            this.panel1.Controls.Add(this.oTxtGebruikersnaam);
            this.panel1.Controls.Add(this.oTxtKlantnummer);
            this.panel1.Controls.Add(this.oLinkWachtwoordVergeten);
            this.panel1.Controls.Add(this.oLabTitleLeft);
            this.panel1.Controls.Add(this.oLabKlantnummer);
            this.panel1.Controls.Add(this.oLabWachtwoord);
            this.panel1.Controls.Add(this.oButLogin);
            this.panel1.Controls.Add(this.oLabGebruikersnaam);
            this.panel1.Location = new System.Drawing.Point(75, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(285, 260);
            this.panel1.TabIndex = 13;
            // 
            // oTxtWachtwoord
            // 
            this.oTxtWachtwoord.Location = new System.Drawing.Point(17, 153);
            this.oTxtWachtwoord.Name = "oTxtWachtwoord";
            this.oTxtWachtwoord.PasswordChar = '*';
            this.oTxtWachtwoord.Size = new System.Drawing.Size(249, 20);
            this.oTxtWachtwoord.TabIndex = 6;
            // 
            // oTxtGebruikersnaam
            // 
            this.oTxtGebruikersnaam.Location = new System.Drawing.Point(17, 111);
            this.oTxtGebruikersnaam.Name = "oTxtGebruikersnaam";
            this.oTxtGebruikersnaam.Size = new System.Drawing.Size(249, 20);
            this.oTxtGebruikersnaam.TabIndex = 5;
            // 
            // oTxtKlantnummer
            // 
            this.oTxtKlantnummer.Location = new System.Drawing.Point(17, 68);
            this.oTxtKlantnummer.Name = "oTxtKlantnummer";
            this.oTxtKlantnummer.Size = new System.Drawing.Size(249, 20);
            this.oTxtKlantnummer.TabIndex = 4;
            // 
            // oLinkWachtwoordVergeten
            // 
            this.oLinkWachtwoordVergeten.AutoSize = true;
            this.oLinkWachtwoordVergeten.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oLinkWachtwoordVergeten.ForeColor = System.Drawing.Color.White;
            this.oLinkWachtwoordVergeten.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(71)))), ((int)(((byte)(22)))));
            this.oLinkWachtwoordVergeten.Location = new System.Drawing.Point(17, 227);
            this.oLinkWachtwoordVergeten.Name = "oLinkWachtwoordVergeten";
            this.oLinkWachtwoordVergeten.Size = new System.Drawing.Size(177, 16);
            this.oLinkWachtwoordVergeten.TabIndex = 10;
            this.oLinkWachtwoordVergeten.TabStop = true;
            this.oLinkWachtwoordVergeten.Text = "Wachtwoord vergeten?";
            this.oLinkWachtwoordVergeten.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.oLinkWachtwoordVergeten_LinkClicked);
            // 
            // oLabTitleLeft
            // 
            this.oLabTitleLeft.AutoSize = true;
            this.oLabTitleLeft.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oLabTitleLeft.Location = new System.Drawing.Point(13, 9);
            this.oLabTitleLeft.Name = "oLabTitleLeft";
            this.oLabTitleLeft.Size = new System.Drawing.Size(253, 24);
            this.oLabTitleLeft.TabIndex = 0;
            this.oLabTitleLeft.Text = "Inloggen Voorbeeldgroothandel";
            // 
            // oLabKlantnummer
            // 
            this.oLabKlantnummer.AutoSize = true;
            this.oLabKlantnummer.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oLabKlantnummer.Location = new System.Drawing.Point(14, 52);
            this.oLabKlantnummer.Name = "oLabKlantnummer";
            this.oLabKlantnummer.Size = new System.Drawing.Size(92, 16);
            this.oLabKlantnummer.TabIndex = 7;
            this.oLabKlantnummer.Text = "Klantnummer";
            // 
            // oLabWachtwoord
            // 
            this.oLabWachtwoord.AutoSize = true;
            this.oLabWachtwoord.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oLabWachtwoord.Location = new System.Drawing.Point(14, 137);
            this.oLabWachtwoord.Name = "oLabWachtwoord";
            this.oLabWachtwoord.Size = new System.Drawing.Size(90, 16);
            this.oLabWachtwoord.TabIndex = 9;
            this.oLabWachtwoord.Text = "Wachtwoord";
            // 
            // oButLogin
            // 
            this.oButLogin.BackColor = System.Drawing.Color.Transparent;
            this.oButLogin.BackgroundImage = global::CALVOTRO.Properties.Resources._00_green;
            this.oButLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.oButLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.oButLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oButLogin.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oButLogin.ForeColor = System.Drawing.Color.White;
            this.oButLogin.Location = new System.Drawing.Point(15, 190);
            this.oButLogin.Margin = new System.Windows.Forms.Padding(0);
            this.oButLogin.Name = "oButLogin";
            this.oButLogin.Size = new System.Drawing.Size(251, 28);
            this.oButLogin.TabIndex = 0;
            this.oButLogin.Text = "Login";
            this.oButLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.oButLogin.UseVisualStyleBackColor = false;
            this.oButLogin.Click += new System.EventHandler(this.oButLogin_Click);
            // 
            // oLabGebruikersnaam
            // 
            this.oLabGebruikersnaam.AutoSize = true;
            this.oLabGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oLabGebruikersnaam.Location = new System.Drawing.Point(14, 95);
            this.oLabGebruikersnaam.Name = "oLabGebruikersnaam";
            this.oLabGebruikersnaam.Size = new System.Drawing.Size(111, 16);
            this.oLabGebruikersnaam.TabIndex = 8;
            this.oLabGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = global::CALVOTRO.Properties.Resources._00_TU_Logo_180x34;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(30, 389);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(192, 40);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // oBackgroundWhite
            // 
            this.oBackgroundWhite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.oBackgroundWhite.BackColor = System.Drawing.Color.Transparent;
            this.oBackgroundWhite.BackgroundImage = global::CALVOTRO.Properties.Resources._00_white_50_trans;
            this.oBackgroundWhite.Image = global::CALVOTRO.Properties.Resources._00_white_70_trans;
            this.oBackgroundWhite.Location = new System.Drawing.Point(-3, 371);
            this.oBackgroundWhite.Name = "oBackgroundWhite";
            this.oBackgroundWhite.Size = new System.Drawing.Size(790, 71);
            this.oBackgroundWhite.TabIndex = 10;
            this.oBackgroundWhite.TabStop = false;
            // 
            // oBackgroundImg
            // 
            this.oBackgroundImg.BackColor = System.Drawing.Color.Transparent;
            this.oBackgroundImg.BackgroundImage = global::CALVOTRO.Properties.Resources._00_back_01;
            this.oBackgroundImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.oBackgroundImg.Image = global::CALVOTRO.Properties.Resources._00_back_01;
            this.oBackgroundImg.Location = new System.Drawing.Point(0, 0);
            this.oBackgroundImg.Margin = new System.Windows.Forms.Padding(0);
            this.oBackgroundImg.Name = "oBackgroundImg";
            this.oBackgroundImg.Size = new System.Drawing.Size(795, 444);
            this.oBackgroundImg.TabIndex = 11;
            this.oBackgroundImg.TabStop = false;
            // 
            // oButLogout
            // 
            this.oButLogout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.oButLogout.BackColor = System.Drawing.Color.Transparent;
            this.oButLogout.BackgroundImage = global::CALVOTRO.Properties.Resources._00_green;
            this.oButLogout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.oButLogout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.oButLogout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oButLogout.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oButLogout.ForeColor = System.Drawing.Color.White;
            this.oButLogout.Location = new System.Drawing.Point(500, 391);
            this.oButLogout.Margin = new System.Windows.Forms.Padding(0);
            this.oButLogout.Name = "oButLogout";
            this.oButLogout.Size = new System.Drawing.Size(251, 28);
            this.oButLogout.TabIndex = 11;
            this.oButLogout.Text = "Uitloggen";
            this.oButLogout.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.oButLogout.UseVisualStyleBackColor = false;
            this.oButLogout.Click += new System.EventHandler(this.oButLogout_Click);
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 441);
            this.Controls.Add(this.oButLogout);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.oButLogoutTest);
            this.Controls.Add(this.oBackgroundWhite);
            this.Controls.Add(this.oBackgroundImg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 480);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 480);
            this.Name = "Login";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Login";
            this.Load += new System.EventHandler(this.Login_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBackgroundWhite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBackgroundImg)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
