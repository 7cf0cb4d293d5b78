/*
 * Windows Forms dialog that edits one team of the current league. On Load it copies the team's
 * fields, colours and override logos into the controls. The Change button checks the input, writes
 * it back to the team, saves the league and refreshes the owner's team menu. The team is never
 * cached: GetTeam looks it up by the stored id on every access, so each handler acts on whatever
 * object the league holds at that moment. Colour picks are kept only as the background colour of a
 * read-only text box, which SaveTeam reads later. Logo buttons assign their resized images to the
 * team at once, before Change is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PFS;

public sealed class TeamEditorForm2 : DraggableForm {
    private System.ComponentModel.Container components;
    private System.Windows.Forms.TextBox txtOnlinePassword;
    private System.Windows.Forms.Label lblPassword;
    private System.Windows.Forms.TextBox txtAIM;
    private System.Windows.Forms.TextBox txtEmail;
    private System.Windows.Forms.TextBox txtOwnerNames;
    private System.Windows.Forms.Label lblMessangers;
    private System.Windows.Forms.Label lblEmail;
    private System.Windows.Forms.Label lblOwners;
    private System.Windows.Forms.Button btnChangeTeamInfo;
    private System.Windows.Forms.CheckBox chkComputerControlled;
    private System.Windows.Forms.Label lblHumanControlled;
    private System.Windows.Forms.TextBox txtAbbrv;
    private System.Windows.Forms.Label lblTeamName;
    private System.Windows.Forms.TextBox txtTeamName;
    private System.Windows.Forms.Label lblTeamMascot;
    private System.Windows.Forms.TextBox txtTeamMascot;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.ColorDialog colorDialog1;
    private System.Windows.Forms.Button btnTeamColor;
    private System.Windows.Forms.Button btnTeamColor2;
    private System.Windows.Forms.TextBox textBox2;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.PictureBox pbTeamLogo;
    private System.Windows.Forms.PictureBox pbTeamLogoSmall;
    private System.Windows.Forms.Button btnTeamLogo;
    private System.Windows.Forms.Button btnTeamLogoSmall;
    private System.Windows.Forms.TextBox txtHC;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.PictureBox pbTeamLogoEZ;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.ComboBox ddlField;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Button btnTeamLogoMF;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label label9;
    /// <summary>
    /// Id passed to GetTeamById on every lookup; it is fixed for the life of the form, so one
    /// instance edits exactly one team.
    /// </summary>
    private readonly int _leagueTeamID;

    public TeamEditorForm2(int teamId) {
        InitializeComponent();
        // Double buffering together with user painting limits flicker when the form repaints over
        // its background image.
        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        SetStyle(ControlStyles.UserPaint, true);
        _leagueTeamID = teamId;
        // Must run after InitializeComponent, which sets the base title "Team Information - " that
        // FixTitle extends with the team name; a second call would append the name again.
        FixTitle();
    }

    /// <summary>
    /// Looks the team up afresh on each call instead of holding a reference.
    /// </summary>
    public Team GetTeam() {
        return SessionState.CurrentLeague.GetTeamById(_leagueTeamID);
    }

    private void FixTitle() {
        this.Text = this.Text + GetTeam().TeamName;
    }

    /// <summary>
    /// Copies team state into the controls; it runs on Load and again after a successful save, so
    /// the form shows what was stored.
    /// </summary>
    private void LoadTeam() {
        chkComputerControlled.Checked = GetTeam().CPURun;
        txtHC.Text = GetTeam().HeadCoach;
        txtAbbrv.Text = GetTeam().Abbreviation;
        // The mapping is crossed: txtTeamMascot shows City and txtTeamName shows Mascot. SaveTeam
        // writes them back the same crossed way, so the two places must be changed together.
        txtTeamMascot.Text = GetTeam().City;
        txtTeamName.Text = GetTeam().Mascot;
        txtOwnerNames.Text = GetTeam().TeamOwner;
        txtAIM.Text = GetTeam().TeamAIM;
        txtEmail.Text = GetTeam().TeamEmail;
        // Name, mascot, abbreviation and the CPU flag can be edited only while the league is
        // unlocked; owner, contact, coach, colours and logos stay editable.
        txtAbbrv.Enabled = txtTeamMascot.Enabled = txtTeamName.Enabled = chkComputerControlled.Enabled = SessionState.CurrentLeague.IsUnlocked();
        // The text box background holds the colour and its text shows the HTML form; ToHtml gives
        // a hex code such as #FF0000, or the name for a named colour.
        textBox1.BackColor = GetTeam().TeamColor;
        textBox1.Text = System.Drawing.ColorTranslator.ToHtml(GetTeam().TeamColor);
        textBox2.BackColor = GetTeam().TeamAlternateColor;
        textBox2.Text = System.Drawing.ColorTranslator.ToHtml(GetTeam().TeamAlternateColor);

        pbTeamLogo.Image = GetTeam().OverrideTeamLogo;
        pbTeamLogoSmall.Image = GetTeam().OverrideTeamLogoSmall;
        pbTeamLogoEZ.Image = GetTeam().OverrideTeamLogoEndzone;
        pictureBox1.Image = GetTeam().OverrideTeamLogoMidfield;
        // SelectedItem matches by string equality, so only a FieldType of exactly "Grass" or
        // "Turf" selects an entry.
        ddlField.SelectedItem = GetTeam().FieldType;
        // Career leagues only hide the CPU flag and password controls; they still exist, and
        // SaveTeam still reads the checkbox value loaded above.
        if (SessionState.CurrentLeague.GetLeagueType() == PFS.Enums.LeagueType.Career) {
            lblHumanControlled.Visible = chkComputerControlled.Visible = false;
            lblPassword.Visible = txtOnlinePassword.Visible = false;
        }
    }

    protected override void Dispose(bool disposing) {
        // The designer container is released only on an explicit dispose; the base form then frees
        // its child controls.
        if (disposing) {
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.txtOnlinePassword = new System.Windows.Forms.TextBox();
        this.lblPassword = new System.Windows.Forms.Label();
        this.txtAIM = new System.Windows.Forms.TextBox();
        this.txtEmail = new System.Windows.Forms.TextBox();
        this.txtOwnerNames = new System.Windows.Forms.TextBox();
        this.lblMessangers = new System.Windows.Forms.Label();
        this.lblEmail = new System.Windows.Forms.Label();
        this.lblOwners = new System.Windows.Forms.Label();
        this.btnChangeTeamInfo = new System.Windows.Forms.Button();
        this.chkComputerControlled = new System.Windows.Forms.CheckBox();
        this.lblHumanControlled = new System.Windows.Forms.Label();
        this.txtAbbrv = new System.Windows.Forms.TextBox();
        this.lblTeamName = new System.Windows.Forms.Label();
        this.txtTeamName = new System.Windows.Forms.TextBox();
        this.lblTeamMascot = new System.Windows.Forms.Label();
        this.txtTeamMascot = new System.Windows.Forms.TextBox();
        this.label8 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.colorDialog1 = new System.Windows.Forms.ColorDialog();
        this.btnTeamColor = new System.Windows.Forms.Button();
        this.btnTeamColor2 = new System.Windows.Forms.Button();
        this.textBox2 = new System.Windows.Forms.TextBox();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.pbTeamLogo = new System.Windows.Forms.PictureBox();
        this.pbTeamLogoSmall = new System.Windows.Forms.PictureBox();
        this.btnTeamLogo = new System.Windows.Forms.Button();
        this.btnTeamLogoSmall = new System.Windows.Forms.Button();
        this.txtHC = new System.Windows.Forms.TextBox();
        this.label4 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.pbTeamLogoEZ = new System.Windows.Forms.PictureBox();
        this.button1 = new System.Windows.Forms.Button();
        this.ddlField = new System.Windows.Forms.ComboBox();
        this.label7 = new System.Windows.Forms.Label();
        this.button2 = new System.Windows.Forms.Button();
        this.btnTeamLogoMF = new System.Windows.Forms.Button();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.label9 = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.pbTeamLogo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbTeamLogoSmall)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbTeamLogoEZ)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // txtOnlinePassword
        // 
        this.txtOnlinePassword.Location = new System.Drawing.Point(167, 241);
        this.txtOnlinePassword.Name = "txtOnlinePassword";
        this.txtOnlinePassword.PasswordChar = '*';
        this.txtOnlinePassword.Size = new System.Drawing.Size(204, 21);
        this.txtOnlinePassword.TabIndex = 7;
        this.txtOnlinePassword.UseSystemPasswordChar = true;
        // 
        // lblPassword
        // 
        this.lblPassword.AutoSize = true;
        this.lblPassword.BackColor = System.Drawing.Color.Transparent;
        this.lblPassword.ForeColor = System.Drawing.Color.White;
        this.lblPassword.Location = new System.Drawing.Point(13, 244);
        this.lblPassword.Name = "lblPassword";
        this.lblPassword.Size = new System.Drawing.Size(101, 13);
        this.lblPassword.TabIndex = 175;
        this.lblPassword.Text = "Online Password";
        // 
        // txtAIM
        // 
        this.txtAIM.Location = new System.Drawing.Point(167, 208);
        this.txtAIM.Name = "txtAIM";
        this.txtAIM.Size = new System.Drawing.Size(204, 21);
        this.txtAIM.TabIndex = 6;
        // 
        // txtEmail
        // 
        this.txtEmail.Location = new System.Drawing.Point(167, 174);
        this.txtEmail.Name = "txtEmail";
        this.txtEmail.Size = new System.Drawing.Size(204, 21);
        this.txtEmail.TabIndex = 5;
        // 
        // txtOwnerNames
        // 
        this.txtOwnerNames.Location = new System.Drawing.Point(167, 140);
        this.txtOwnerNames.Name = "txtOwnerNames";
        this.txtOwnerNames.Size = new System.Drawing.Size(204, 21);
        this.txtOwnerNames.TabIndex = 4;
        // 
        // lblMessangers
        // 
        this.lblMessangers.AutoSize = true;
        this.lblMessangers.BackColor = System.Drawing.Color.Transparent;
        this.lblMessangers.ForeColor = System.Drawing.Color.White;
        this.lblMessangers.Location = new System.Drawing.Point(13, 211);
        this.lblMessangers.Name = "lblMessangers";
        this.lblMessangers.Size = new System.Drawing.Size(69, 13);
        this.lblMessangers.TabIndex = 174;
        this.lblMessangers.Text = "Messangers";
        // 
        // lblEmail
        // 
        this.lblEmail.AutoSize = true;
        this.lblEmail.BackColor = System.Drawing.Color.Transparent;
        this.lblEmail.ForeColor = System.Drawing.Color.White;
        this.lblEmail.Location = new System.Drawing.Point(13, 177);
        this.lblEmail.Name = "lblEmail";
        this.lblEmail.Size = new System.Drawing.Size(78, 13);
        this.lblEmail.TabIndex = 173;
        this.lblEmail.Text = "Email Address";
        // 
        // lblOwners
        // 
        this.lblOwners.AutoSize = true;
        this.lblOwners.BackColor = System.Drawing.Color.Transparent;
        this.lblOwners.ForeColor = System.Drawing.Color.White;
        this.lblOwners.Location = new System.Drawing.Point(13, 143);
        this.lblOwners.Name = "lblOwners";
        this.lblOwners.Size = new System.Drawing.Size(84, 13);
        this.lblOwners.TabIndex = 172;
        this.lblOwners.Text = "Owners Names";
        // 
        // btnChangeTeamInfo
        // 
        this.btnChangeTeamInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnChangeTeamInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnChangeTeamInfo.Location = new System.Drawing.Point(298, 409);
        this.btnChangeTeamInfo.Name = "btnChangeTeamInfo";
        this.btnChangeTeamInfo.Size = new System.Drawing.Size(73, 23);
        this.btnChangeTeamInfo.TabIndex = 8;
        this.btnChangeTeamInfo.Text = "Change";
        this.btnChangeTeamInfo.UseVisualStyleBackColor = false;
        this.btnChangeTeamInfo.Click += new System.EventHandler(this.btnChangeTeamInfo_Click);
        // 
        // chkComputerControlled
        // 
        this.chkComputerControlled.AutoSize = true;
        this.chkComputerControlled.BackColor = System.Drawing.Color.Transparent;
        this.chkComputerControlled.Location = new System.Drawing.Point(167, 8);
        this.chkComputerControlled.Name = "chkComputerControlled";
        this.chkComputerControlled.Size = new System.Drawing.Size(15, 14);
        this.chkComputerControlled.TabIndex = 0;
        this.chkComputerControlled.UseVisualStyleBackColor = false;
        // 
        // lblHumanControlled
        // 
        this.lblHumanControlled.AutoSize = true;
        this.lblHumanControlled.BackColor = System.Drawing.Color.Transparent;
        this.lblHumanControlled.ForeColor = System.Drawing.Color.White;
        this.lblHumanControlled.Location = new System.Drawing.Point(12, 9);
        this.lblHumanControlled.Name = "lblHumanControlled";
        this.lblHumanControlled.Size = new System.Drawing.Size(100, 13);
        this.lblHumanControlled.TabIndex = 171;
        this.lblHumanControlled.Text = "Computer Controlled";
        // 
        // txtAbbrv
        // 
        this.txtAbbrv.Location = new System.Drawing.Point(167, 106);
        this.txtAbbrv.Name = "txtAbbrv";
        this.txtAbbrv.Size = new System.Drawing.Size(204, 21);
        this.txtAbbrv.TabIndex = 3;
        // 
        // lblTeamName
        // 
        this.lblTeamName.AutoSize = true;
        this.lblTeamName.BackColor = System.Drawing.Color.Transparent;
        this.lblTeamName.ForeColor = System.Drawing.Color.White;
        this.lblTeamName.Location = new System.Drawing.Point(12, 109);
        this.lblTeamName.Name = "lblTeamName";
        this.lblTeamName.Size = new System.Drawing.Size(119, 13);
        this.lblTeamName.TabIndex = 170;
        this.lblTeamName.Text = "Team Abbrviation / Tag";
        // 
        // txtTeamName
        // 
        this.txtTeamName.Location = new System.Drawing.Point(167, 72);
        this.txtTeamName.Name = "txtTeamName";
        this.txtTeamName.Size = new System.Drawing.Size(204, 21);
        this.txtTeamName.TabIndex = 2;
        // 
        // lblTeamMascot
        // 
        this.lblTeamMascot.AutoSize = true;
        this.lblTeamMascot.BackColor = System.Drawing.Color.Transparent;
        this.lblTeamMascot.ForeColor = System.Drawing.Color.White;
        this.lblTeamMascot.Location = new System.Drawing.Point(12, 75);
        this.lblTeamMascot.Name = "lblTeamMascot";
        this.lblTeamMascot.Size = new System.Drawing.Size(86, 13);
        this.lblTeamMascot.TabIndex = 169;
        this.lblTeamMascot.Text = "Team Mascot(s)";
        // 
        // txtTeamMascot
        // 
        this.txtTeamMascot.Location = new System.Drawing.Point(167, 38);
        this.txtTeamMascot.Name = "txtTeamMascot";
        this.txtTeamMascot.Size = new System.Drawing.Size(204, 21);
        this.txtTeamMascot.TabIndex = 1;
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.BackColor = System.Drawing.Color.Transparent;
        this.label8.ForeColor = System.Drawing.Color.White;
        this.label8.Location = new System.Drawing.Point(12, 41);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(70, 13);
        this.label8.TabIndex = 168;
        this.label8.Text = "Team Name";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.ForeColor = System.Drawing.Color.White;
        this.label1.Location = new System.Drawing.Point(13, 277);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(78, 13);
        this.label1.TabIndex = 176;
        this.label1.Text = "Primary Colors";
        // 
        // textBox1
        // 
        this.textBox1.Location = new System.Drawing.Point(256, 274);
        this.textBox1.Name = "textBox1";
        this.textBox1.ReadOnly = true;
        this.textBox1.Size = new System.Drawing.Size(115, 21);
        this.textBox1.TabIndex = 177;
        // 
        // colorDialog1
        // 
        this.colorDialog1.AnyColor = true;
        this.colorDialog1.SolidColorOnly = true;
        // 
        // btnTeamColor
        // 
        this.btnTeamColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnTeamColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnTeamColor.Location = new System.Drawing.Point(167, 275);
        this.btnTeamColor.Name = "btnTeamColor";
        this.btnTeamColor.Size = new System.Drawing.Size(73, 23);
        this.btnTeamColor.TabIndex = 178;
        this.btnTeamColor.Text = "Change";
        this.btnTeamColor.UseVisualStyleBackColor = false;
        this.btnTeamColor.Click += new System.EventHandler(this.btnTeamColor_Click);
        // 
        // btnTeamColor2
        // 
        this.btnTeamColor2.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnTeamColor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnTeamColor2.Location = new System.Drawing.Point(167, 304);
        this.btnTeamColor2.Name = "btnTeamColor2";
        this.btnTeamColor2.Size = new System.Drawing.Size(73, 23);
        this.btnTeamColor2.TabIndex = 181;
        this.btnTeamColor2.Text = "Change";
        this.btnTeamColor2.UseVisualStyleBackColor = false;
        this.btnTeamColor2.Click += new System.EventHandler(this.btnTeamColor2_Click);
        // 
        // textBox2
        // 
        this.textBox2.Location = new System.Drawing.Point(256, 303);
        this.textBox2.Name = "textBox2";
        this.textBox2.ReadOnly = true;
        this.textBox2.Size = new System.Drawing.Size(115, 21);
        this.textBox2.TabIndex = 180;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.BackColor = System.Drawing.Color.Transparent;
        this.label2.ForeColor = System.Drawing.Color.White;
        this.label2.Location = new System.Drawing.Point(13, 306);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(97, 13);
        this.label2.TabIndex = 179;
        this.label2.Text = "Secondary Colors";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.BackColor = System.Drawing.Color.Transparent;
        this.label3.ForeColor = System.Drawing.Color.White;
        this.label3.Location = new System.Drawing.Point(399, 7);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(80, 13);
        this.label3.TabIndex = 182;
        this.label3.Text = "Team Logo (in)";
        // 
        // pbTeamLogo
        // 
        this.pbTeamLogo.BackColor = System.Drawing.Color.White;
        this.pbTeamLogo.Location = new System.Drawing.Point(402, 37);
        this.pbTeamLogo.Name = "pbTeamLogo";
        this.pbTeamLogo.Size = new System.Drawing.Size(100, 100);
        this.pbTeamLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbTeamLogo.TabIndex = 185;
        this.pbTeamLogo.TabStop = false;
        // 
        // pbTeamLogoSmall
        // 
        this.pbTeamLogoSmall.BackColor = System.Drawing.Color.White;
        this.pbTeamLogoSmall.Location = new System.Drawing.Point(438, 191);
        this.pbTeamLogoSmall.Name = "pbTeamLogoSmall";
        this.pbTeamLogoSmall.Size = new System.Drawing.Size(25, 25);
        this.pbTeamLogoSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbTeamLogoSmall.TabIndex = 186;
        this.pbTeamLogoSmall.TabStop = false;
        // 
        // btnTeamLogo
        // 
        this.btnTeamLogo.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnTeamLogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnTeamLogo.Location = new System.Drawing.Point(416, 143);
        this.btnTeamLogo.Name = "btnTeamLogo";
        this.btnTeamLogo.Size = new System.Drawing.Size(73, 23);
        this.btnTeamLogo.TabIndex = 188;
        this.btnTeamLogo.Text = "Change";
        this.btnTeamLogo.UseVisualStyleBackColor = false;
        this.btnTeamLogo.Click += new System.EventHandler(this.btnTeamLogo_Click);
        // 
        // btnTeamLogoSmall
        // 
        this.btnTeamLogoSmall.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnTeamLogoSmall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnTeamLogoSmall.Location = new System.Drawing.Point(414, 225);
        this.btnTeamLogoSmall.Name = "btnTeamLogoSmall";
        this.btnTeamLogoSmall.Size = new System.Drawing.Size(73, 23);
        this.btnTeamLogoSmall.TabIndex = 189;
        this.btnTeamLogoSmall.Text = "Change";
        this.btnTeamLogoSmall.UseVisualStyleBackColor = false;
        this.btnTeamLogoSmall.Click += new System.EventHandler(this.btnTeamLogoSmall_Click);
        // 
        // txtHC
        // 
        this.txtHC.Location = new System.Drawing.Point(167, 336);
        this.txtHC.Name = "txtHC";
        this.txtHC.Size = new System.Drawing.Size(204, 21);
        this.txtHC.TabIndex = 190;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.BackColor = System.Drawing.Color.Transparent;
        this.label4.ForeColor = System.Drawing.Color.White;
        this.label4.Location = new System.Drawing.Point(13, 339);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(116, 13);
        this.label4.TabIndex = 191;
        this.label4.Text = "Head Coach (Display)";
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.BackColor = System.Drawing.Color.Transparent;
        this.label6.ForeColor = System.Drawing.Color.White;
        this.label6.Location = new System.Drawing.Point(539, 8);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(81, 13);
        this.label6.TabIndex = 192;
        this.label6.Text = "Endzone (540p)";
        // 
        // pbTeamLogoEZ
        // 
        this.pbTeamLogoEZ.BackColor = System.Drawing.Color.White;
        this.pbTeamLogoEZ.Location = new System.Drawing.Point(647, 12);
        this.pbTeamLogoEZ.Name = "pbTeamLogoEZ";
        this.pbTeamLogoEZ.Size = new System.Drawing.Size(46, 270);
        this.pbTeamLogoEZ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbTeamLogoEZ.TabIndex = 193;
        this.pbTeamLogoEZ.TabStop = false;
        // 
        // button1
        // 
        this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button1.Location = new System.Drawing.Point(631, 288);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(73, 23);
        this.button1.TabIndex = 194;
        this.button1.Text = "Change";
        this.button1.UseVisualStyleBackColor = false;
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // ddlField
        // 
        this.ddlField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ddlField.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ddlField.Items.AddRange(new object[] {
            "Grass",
            "Turf"});
        this.ddlField.Location = new System.Drawing.Point(167, 371);
        this.ddlField.Name = "ddlField";
        this.ddlField.Size = new System.Drawing.Size(204, 20);
        this.ddlField.TabIndex = 195;
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.BackColor = System.Drawing.Color.Transparent;
        this.label7.ForeColor = System.Drawing.Color.White;
        this.label7.Location = new System.Drawing.Point(13, 372);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(69, 13);
        this.label7.TabIndex = 196;
        this.label7.Text = "Field/Surface";
        // 
        // button2
        // 
        this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button2.Location = new System.Drawing.Point(631, 317);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(73, 23);
        this.button2.TabIndex = 197;
        this.button2.Text = "Remove";
        this.button2.UseVisualStyleBackColor = false;
        this.button2.Click += new System.EventHandler(this.button2_Click);
        // 
        // btnTeamLogoMF
        // 
        this.btnTeamLogoMF.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnTeamLogoMF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnTeamLogoMF.Location = new System.Drawing.Point(416, 405);
        this.btnTeamLogoMF.Name = "btnTeamLogoMF";
        this.btnTeamLogoMF.Size = new System.Drawing.Size(73, 23);
        this.btnTeamLogoMF.TabIndex = 200;
        this.btnTeamLogoMF.Text = "Change";
        this.btnTeamLogoMF.UseVisualStyleBackColor = false;
        this.btnTeamLogoMF.Click += new System.EventHandler(this.btnTeamLogoMF_Click);
        // 
        // pictureBox1
        // 
        this.pictureBox1.BackColor = System.Drawing.Color.White;
        this.pictureBox1.Location = new System.Drawing.Point(402, 299);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(100, 100);
        this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox1.TabIndex = 199;
        this.pictureBox1.TabStop = false;
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.BackColor = System.Drawing.Color.Transparent;
        this.label9.ForeColor = System.Drawing.Color.White;
        this.label9.Location = new System.Drawing.Point(399, 269);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(86, 13);
        this.label9.TabIndex = 198;
        this.label9.Text = "Midfield (Small)";
        // 
        // TeamEditorForm2
        // 
        this.AcceptButton = this.btnChangeTeamInfo;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.BackgroundImage = ImageResources.FormBackgroundImage();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.ClientSize = new System.Drawing.Size(733, 456);
        this.Controls.Add(this.btnTeamLogoMF);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.label9);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.ddlField);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.pbTeamLogoEZ);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.txtHC);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.btnTeamLogoSmall);
        this.Controls.Add(this.btnTeamLogo);
        this.Controls.Add(this.pbTeamLogoSmall);
        this.Controls.Add(this.pbTeamLogo);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.btnTeamColor2);
        this.Controls.Add(this.textBox2);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.btnTeamColor);
        this.Controls.Add(this.textBox1);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.txtOnlinePassword);
        this.Controls.Add(this.lblPassword);
        this.Controls.Add(this.txtAIM);
        this.Controls.Add(this.txtEmail);
        this.Controls.Add(this.txtOwnerNames);
        this.Controls.Add(this.lblMessangers);
        this.Controls.Add(this.lblEmail);
        this.Controls.Add(this.lblOwners);
        this.Controls.Add(this.btnChangeTeamInfo);
        this.Controls.Add(this.chkComputerControlled);
        this.Controls.Add(this.lblHumanControlled);
        this.Controls.Add(this.txtAbbrv);
        this.Controls.Add(this.lblTeamName);
        this.Controls.Add(this.txtTeamName);
        this.Controls.Add(this.lblTeamMascot);
        this.Controls.Add(this.txtTeamMascot);
        this.Controls.Add(this.label8);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "TeamInfoForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Team Information - ";
        this.Load += new System.EventHandler(this.TeamInfoForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.pbTeamLogo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbTeamLogoSmall)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbTeamLogoEZ)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// Returns true only when the checks pass and the league is saved. Every other path shows a
    /// message box and returns false, leaving the team's text fields unchanged, though logos
    /// already set by the logo buttons remain on it.
    /// </summary>
    private bool SaveTeam() {
        Team team = GetTeam();
        // Edits are allowed when this team is logged in or the league is unlocked; otherwise the
        // team counts as claimed by someone else.
        if (team.LoggedIn || SessionState.CurrentLeague.IsUnlocked()) {
            // A human-run team in an online league needs a password, either typed now or already
            // stored. Example: CPU box unchecked, box empty, nothing stored gives an error; the
            // same with a stored password passes and keeps the stored one.
            if (!chkComputerControlled.Checked && txtOnlinePassword.Text.Length == 0 &&
                SessionState.CurrentLeague.GetLeagueType() == PFS.Enums.LeagueType.Online && team.TeamPassword.Length == 0) {
                MessageBox.Show("Error: You must set an online password");
                return false;
            }

            // Checked after the password rule, so a missing password is reported first.
            if (txtTeamName.Text.Length == 0 || txtTeamMascot.Text.Length == 0 || txtAbbrv.Text.Length == 0) {
                MessageBox.Show("Error: Name, Mascot and Abbreviation are required");
                return false;
            }

            team.CPURun = chkComputerControlled.Checked;
            team.Abbreviation = txtAbbrv.Text;
            team.City = txtTeamMascot.Text;
            team.Mascot = txtTeamName.Text;
            team.TeamOwner = txtOwnerNames.Text;
            team.TeamEmail = txtEmail.Text;
            team.TeamAIM = txtAIM.Text;
            team.HeadCoach = txtHC.Text;
           // An empty box leaves the stored password as it is, so this form cannot clear a
           // password.
           if (this.txtOnlinePassword.Text.Length > 0) {
                team.TeamPassword = this.txtOnlinePassword.Text;
            }
            // Colours come from the text box backgrounds set by LoadTeam or the colour buttons.
            team.TeamColor = textBox1.BackColor;
            team.TeamAlternateColor = textBox2.BackColor;
            // With no entry selected, the previous field type is kept.
            team.FieldType = ddlField.SelectedItem != null ? ddlField.SelectedItem.ToString() : team.FieldType;

            // Writes the main override logo as the team id plus .png in the league's pictures
            // folder and deletes any .gif or .jpg with the same id, leaving one file for that
            // logo. Errors are swallowed so the league save below still runs.
            try {
                if (team.OverrideTeamLogo != null) {
                    string equipmentimgpath = Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), team.TeamID + ".png");
                    // The logo is copied into a new Bitmap for the write, and the using block
                    // releases that copy as soon as the file is saved.
                    using (Bitmap val4 = new Bitmap(team.OverrideTeamLogo)) {
                        val4.Save(equipmentimgpath, System.Drawing.Imaging.ImageFormat.Png);
                    }
                    if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), team.TeamID + ".gif"))) {
                        File.Delete(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), team.TeamID + ".gif"));
                    }
                    if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), team.TeamID + ".jpg"))) {
                        File.Delete(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), team.TeamID + ".jpg"));
                    }
                }
            } catch { 
            }

            // Same pattern for the small logo: saved as id_32.png, with any id_24.png and
            // id_16.png deleted. Endzone and midfield overrides are not written to files in this
            // method.
            try {
                if (team.OverrideTeamLogoSmall != null) {
                    string equipmentimgpath = Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), team.TeamID + "_32.png");
                    using (Bitmap val4 = new Bitmap(team.OverrideTeamLogoSmall)) {
                        val4.Save(equipmentimgpath, System.Drawing.Imaging.ImageFormat.Png);
                    }
                    if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), team.TeamID + "_24.png"))) {
                        File.Delete(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), team.TeamID + "_24.png"));
                    }
                    if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), team.TeamID + "_16.png"))) {
                        File.Delete(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), team.TeamID + "_16.png"));
                    }
                }
            } catch { 
            }


            // The league is saved first, then the owning main form rebuilds its team menu. Owner
            // must be set and its form must be a Pro_Football_Simulator for the cast to succeed.
            SessionState.CurrentLeague.Save();
            ((Pro_Football_Simulator)Owner.FindForm()).LoadTeamMenu();

            // Reloads the controls from the saved team, which also reapplies the lock and career
            // rules.
            LoadTeam();
            MessageBox.Show("Success: Team Information has been updated");
            return true;
        } else {
            MessageBox.Show("Error: This team is claimed by another user. If this is your team, please login");
        }
        return false;
    }

    /// <summary>
    /// The dialog closes only after a successful save; on failure it stays open with the user's
    /// input intact.
    /// </summary>
    private void btnChangeTeamInfo_Click(object sender, System.EventArgs e) {
        if (SaveTeam()) {
            this.Close();
        }
    }

    /// <summary>
    /// Cancel keeps the current colour; an empty colour falls back to black. The secondary colour
    /// handler uses white instead.
    /// </summary>
    private void btnTeamColor_Click(object sender, System.EventArgs e) {
        if (colorDialog1.ShowDialog(this) != DialogResult.OK) {
            return;
        }
        if (!colorDialog1.Color.IsEmpty) {
          textBox1.BackColor = colorDialog1.Color;
          textBox1.Text = System.Drawing.ColorTranslator.ToHtml(colorDialog1.Color);
        } else {
          textBox1.BackColor = System.Drawing.Color.Black;
          textBox1.Text = System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.Black);
        }
        colorDialog1.Dispose();
    }
    
    /// <summary>
    /// Shares colorDialog1 with the primary colour button, so the dialog opens at whichever colour
    /// was last chosen.
    /// </summary>
    private void btnTeamColor2_Click(object sender, System.EventArgs e) {
        if (colorDialog1.ShowDialog(this) != DialogResult.OK) {
            return;
        }
        if (!colorDialog1.Color.IsEmpty) {
          textBox2.BackColor = colorDialog1.Color;
          textBox2.Text = System.Drawing.ColorTranslator.ToHtml(colorDialog1.Color);
        } else {
          textBox2.BackColor = System.Drawing.Color.White;
          textBox2.Text = System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.White);
        }

        colorDialog1.Dispose();
    }

    /// <summary>
    /// Loads a picture, scales it to 100 by 100 and stores it on the team at once; it reaches disk
    /// only when SaveTeam runs.
    /// </summary>
    private void btnTeamLogo_Click(object sender, System.EventArgs e) {
        FileDialog prompt = new OpenFileDialog();
        prompt.Filter = "Image Files|*.bmp;*.gif;*.ico;*.jpeg;*.jpg;*.png;*.tif;*.tiff;*.wmf";
        prompt.DefaultExt = ".jpg";
        prompt.CheckFileExists = true;
        prompt.AddExtension = true;
        if (prompt.ShowDialog(this) != DialogResult.Cancel) {
            try {
                // The filter offers bmp, ico, tif and other types, but only names ending in .png,
                // .jpg or .gif, in any case, go on; any other pick is dropped without a message.
                if (!(
                    prompt.FileName.EndsWith(".png", StringComparison.InvariantCultureIgnoreCase) ||
                    prompt.FileName.EndsWith(".jpg", StringComparison.InvariantCultureIgnoreCase) ||
                    prompt.FileName.EndsWith(".gif", StringComparison.InvariantCultureIgnoreCase))) {
                    return;
                }

                string logoPath = prompt.FileName;
                if (File.Exists(logoPath)) {
                    Team team = GetTeam();
                    // A file that cannot be decoded throws here and is ignored by the empty catch,
                    // so the old logo stays.
                    System.Drawing.Bitmap original = new System.Drawing.Bitmap(logoPath);
                    team.OverrideTeamLogo = GameDataUtilities.ResizeBitmap(original, 100, 100);
                    pbTeamLogo.Image = team.OverrideTeamLogo;
                }
            } catch { 
            }
        }
        prompt.Dispose();
    }

    /// <summary>
    /// Same flow as btnTeamLogo_Click, but scaled to 25 by 25 for the small logo and its 25 by 25
    /// preview.
    /// </summary>
    private void btnTeamLogoSmall_Click(object sender, System.EventArgs e) {
        FileDialog prompt = new OpenFileDialog();
        prompt.Filter = "Image Files|*.bmp;*.gif;*.ico;*.jpeg;*.jpg;*.png;*.tif;*.tiff;*.wmf";
        prompt.DefaultExt = ".jpg";
        prompt.CheckFileExists = true;
        prompt.AddExtension = true;
        if (prompt.ShowDialog(this) != DialogResult.Cancel) {
            try {
                if (!(
                    prompt.FileName.EndsWith(".png", StringComparison.InvariantCultureIgnoreCase) ||
                    prompt.FileName.EndsWith(".jpg", StringComparison.InvariantCultureIgnoreCase) ||
                    prompt.FileName.EndsWith(".gif", StringComparison.InvariantCultureIgnoreCase))) {
                    return;
                }

                string logoPath = prompt.FileName;
                if (File.Exists(logoPath)) {
                    Team team = GetTeam();
                    System.Drawing.Bitmap original = new System.Drawing.Bitmap(logoPath);
                    team.OverrideTeamLogoSmall = GameDataUtilities.ResizeBitmap(original, 25, 25);
                    pbTeamLogoSmall.Image = team.OverrideTeamLogoSmall;
                }
            } catch { 
            }
        }
        prompt.Dispose();
    }

    /// <summary>
    /// Fills the controls when the form loads, after the constructor has set the id and title.
    /// </summary>
    private void TeamInfoForm_Load(object sender, System.EventArgs e) {
        LoadTeam();
    }

    /// <summary>
    /// Endzone image: scaled to 92 by 540, which the 46 by 270 preview shows at exactly half size.
    /// </summary>
    private void button1_Click(object sender, System.EventArgs e) {
        FileDialog prompt = new OpenFileDialog();
        prompt.Filter = "Image Files|*.bmp;*.gif;*.ico;*.jpeg;*.jpg;*.png;*.tif;*.tiff;*.wmf";
        prompt.DefaultExt = ".jpg";
        prompt.CheckFileExists = true;
        prompt.AddExtension = true;
        if (prompt.ShowDialog(this) != DialogResult.Cancel) {
            try {
                if (!(
                    prompt.FileName.EndsWith(".png", StringComparison.InvariantCultureIgnoreCase) ||
                    prompt.FileName.EndsWith(".jpg", StringComparison.InvariantCultureIgnoreCase) ||
                    prompt.FileName.EndsWith(".gif", StringComparison.InvariantCultureIgnoreCase))) {
                    return;
                }

                string logoPath = prompt.FileName;
                if (File.Exists(logoPath)) {
                    Team team = GetTeam();
                    System.Drawing.Bitmap original = new System.Drawing.Bitmap(logoPath);
                    team.OverrideTeamLogoEndzone = GameDataUtilities.ResizeBitmap(original, 92, 540);
                    pbTeamLogoEZ.Image = team.OverrideTeamLogoEndzone;
                }
            } catch { 
            }
        }
        prompt.Dispose();
    }

    /// <summary>
    /// Clears only the endzone override and blanks its preview; the other logos have no remove
    /// button.
    /// </summary>
    private void button2_Click(object sender, System.EventArgs e) {
        Team team = GetTeam();
        team.OverrideTeamLogoEndzone = null;
        pbTeamLogoEZ.Image = team.OverrideTeamLogoEndzone;
    }

    /// <summary>
    /// Midfield image: scaled to 100 by 100 and shown in pictureBox1, following the same flow as
    /// the other logo buttons.
    /// </summary>
    private void btnTeamLogoMF_Click(object sender, System.EventArgs e) {
        FileDialog prompt = new OpenFileDialog();
        prompt.Filter = "Image Files|*.bmp;*.gif;*.ico;*.jpeg;*.jpg;*.png;*.tif;*.tiff;*.wmf";
        prompt.DefaultExt = ".jpg";
        prompt.CheckFileExists = true;
        prompt.AddExtension = true;
        if (prompt.ShowDialog(this) != DialogResult.Cancel) {
            try {
                if (!(
                    prompt.FileName.EndsWith(".png", StringComparison.InvariantCultureIgnoreCase) ||
                    prompt.FileName.EndsWith(".jpg", StringComparison.InvariantCultureIgnoreCase) ||
                    prompt.FileName.EndsWith(".gif", StringComparison.InvariantCultureIgnoreCase))) {
                    return;
                }

                string logoPath = prompt.FileName;
                if (File.Exists(logoPath)) {
                    Team team = GetTeam();
                    System.Drawing.Bitmap original = new System.Drawing.Bitmap(logoPath);
                    team.OverrideTeamLogoMidfield = GameDataUtilities.ResizeBitmap(original, 100, 100);
                    pictureBox1.Image = team.OverrideTeamLogoMidfield;
                }
            } catch { 
            }
        }
        prompt.Dispose();
    }
}
