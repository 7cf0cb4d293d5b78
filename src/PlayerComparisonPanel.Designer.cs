sealed partial class PlayerComparisonPanel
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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.lbKick_Accuracy = new System.Windows.Forms.Label();
        this.lbKick_Distance = new System.Windows.Forms.Label();
        this.lbEndurance = new System.Windows.Forms.Label();
        this.lbRun_Blocking = new System.Windows.Forms.Label();
        this.lbPass_Blocking = new System.Windows.Forms.Label();
        this.lbHands = new System.Windows.Forms.Label();
        this.lbSpeed = new System.Windows.Forms.Label();
        this.lbTackling = new System.Windows.Forms.Label();
        this.lbAccuracy = new System.Windows.Forms.Label();
        this.lbIntelligence = new System.Windows.Forms.Label();
        this.lbArm = new System.Windows.Forms.Label();
        this.lbAgility = new System.Windows.Forms.Label();
        this.lbStrength = new System.Windows.Forms.Label();
        this.lbRating = new System.Windows.Forms.Label();
        this.lbRatings = new System.Windows.Forms.Label();
        this.lbRatingRunBlocking = new System.Windows.Forms.Label();
        this.lbRatingKickAccuracy = new System.Windows.Forms.Label();
        this.lbRatingKickDistance = new System.Windows.Forms.Label();
        this.lbRatingEndurance = new System.Windows.Forms.Label();
        this.lbRatingTackling = new System.Windows.Forms.Label();
        this.lbRatingPassBlocking = new System.Windows.Forms.Label();
        this.lbRatingArm = new System.Windows.Forms.Label();
        this.lbRatingStrength = new System.Windows.Forms.Label();
        this.lbRatingAgility = new System.Windows.Forms.Label();
        this.lbRatingSpeed = new System.Windows.Forms.Label();
        this.lbRatingHands = new System.Windows.Forms.Label();
        this.lbRatingIntelligence = new System.Windows.Forms.Label();
        this.lbRatingAccuracy = new System.Windows.Forms.Label();
        this.lbKick_Accuracy2 = new System.Windows.Forms.Label();
        this.lbKick_Distance2 = new System.Windows.Forms.Label();
        this.lbEndurance2 = new System.Windows.Forms.Label();
        this.lbRun_Blocking2 = new System.Windows.Forms.Label();
        this.lbPass_Blocking2 = new System.Windows.Forms.Label();
        this.lbHands2 = new System.Windows.Forms.Label();
        this.lbSpeed2 = new System.Windows.Forms.Label();
        this.lbTackling2 = new System.Windows.Forms.Label();
        this.lbAccuracy2 = new System.Windows.Forms.Label();
        this.lbIntelligence2 = new System.Windows.Forms.Label();
        this.lbArm2 = new System.Windows.Forms.Label();
        this.lbAgility2 = new System.Windows.Forms.Label();
        this.lbStrength2 = new System.Windows.Forms.Label();
        this.lbRating2 = new System.Windows.Forms.Label();
        this.lbResign = new System.Windows.Forms.Label();
        this.pbPlayerPicture = new System.Windows.Forms.PictureBox();
        this.lbDrafted = new System.Windows.Forms.Label();
        this.lbContract = new System.Windows.Forms.Label();
        this.lbAge = new System.Windows.Forms.Label();
        this.lbCol = new System.Windows.Forms.Label();
        this.lbExp = new System.Windows.Forms.Label();
        this.lbWt = new System.Windows.Forms.Label();
        this.lbHt = new System.Windows.Forms.Label();
        this.lbPlayer1 = new System.Windows.Forms.Label();
        this.lbResign2 = new System.Windows.Forms.Label();
        this.pbPlayerPicture2 = new System.Windows.Forms.PictureBox();
        this.lbDrafted2 = new System.Windows.Forms.Label();
        this.lbContract2 = new System.Windows.Forms.Label();
        this.lbAge2 = new System.Windows.Forms.Label();
        this.lbCol2 = new System.Windows.Forms.Label();
        this.lbExp2 = new System.Windows.Forms.Label();
        this.lbWt2 = new System.Windows.Forms.Label();
        this.lbHt2 = new System.Windows.Forms.Label();
        this.lbPlayer2 = new System.Windows.Forms.Label();
        this.cbPlayer1 = new System.Windows.Forms.ComboBox();
        this.lbHeader1 = new System.Windows.Forms.Label();
        this.lbHeader2 = new System.Windows.Forms.Label();
        this.cbPlayer2 = new System.Windows.Forms.ComboBox();
        this.lbTeam1 = new System.Windows.Forms.Label();
        this.lbTeam2 = new System.Windows.Forms.Label();
        this.pbLogo1 = new System.Windows.Forms.PictureBox();
        this.pbLogo2 = new System.Windows.Forms.PictureBox();
        this.cbTeam1 = new System.Windows.Forms.ComboBox();
        this.cbTeam2 = new System.Windows.Forms.ComboBox();
        this.cbPosition1 = new System.Windows.Forms.ComboBox();
        this.cbPosition2 = new System.Windows.Forms.ComboBox();
        this.wbPlayer2 = new NavigationBrowser(this.components);
        this.wbPlayer1 = new NavigationBrowser(this.components);
        this.pbRatingRtng2 = new RatingBar();
        this.pbRatingKorP2 = new RatingBar();
        this.pbRatingKicA2 = new RatingBar();
        this.pbRatingKicP2 = new RatingBar();
        this.pbRatingKorA2 = new RatingBar();
        this.pbRatingTakl2 = new RatingBar();
        this.pbRatingPasP2 = new RatingBar();
        this.pbRatingAccu2 = new RatingBar();
        this.pbRatingIntl2 = new RatingBar();
        this.pbRatingHans2 = new RatingBar();
        this.pbRatingSpee2 = new RatingBar();
        this.pbRatingArmS2 = new RatingBar();
        this.pbRatingAgil2 = new RatingBar();
        this.pbRatingStre2 = new RatingBar();
        this.pbRatingRtng = new RatingBar();
        this.pbRatingKorP = new RatingBar();
        this.pbRatingKicA = new RatingBar();
        this.pbRatingKicP = new RatingBar();
        this.pbRatingKorA = new RatingBar();
        this.pbRatingTakl = new RatingBar();
        this.pbRatingPasP = new RatingBar();
        this.pbRatingAccu = new RatingBar();
        this.pbRatingIntl = new RatingBar();
        this.pbRatingHans = new RatingBar();
        this.pbRatingSpee = new RatingBar();
        this.pbRatingArmS = new RatingBar();
        this.pbRatingAgil = new RatingBar();
        this.pbRatingStre = new RatingBar();
        ((System.ComponentModel.ISupportInitialize)(this.pbPlayerPicture)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbPlayerPicture2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo2)).BeginInit();
        this.SuspendLayout();
        // 
        // lbKick_Accuracy
        // 
        this.lbKick_Accuracy.BackColor = System.Drawing.Color.White;
        this.lbKick_Accuracy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbKick_Accuracy.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbKick_Accuracy.ForeColor = System.Drawing.Color.Black;
        this.lbKick_Accuracy.Location = new System.Drawing.Point(311, 403);
        this.lbKick_Accuracy.Name = StringTable.efe(805509175);
        this.lbKick_Accuracy.Size = new System.Drawing.Size(39, 20);
        this.lbKick_Accuracy.TabIndex = 180;
        this.lbKick_Accuracy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbKick_Distance
        // 
        this.lbKick_Distance.BackColor = System.Drawing.Color.White;
        this.lbKick_Distance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbKick_Distance.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbKick_Distance.ForeColor = System.Drawing.Color.Black;
        this.lbKick_Distance.Location = new System.Drawing.Point(311, 377);
        this.lbKick_Distance.Name = StringTable.efe(805509138);
        this.lbKick_Distance.Size = new System.Drawing.Size(39, 20);
        this.lbKick_Distance.TabIndex = 179;
        this.lbKick_Distance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbEndurance
        // 
        this.lbEndurance.BackColor = System.Drawing.Color.White;
        this.lbEndurance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbEndurance.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbEndurance.ForeColor = System.Drawing.Color.Black;
        this.lbEndurance.Location = new System.Drawing.Point(311, 351);
        this.lbEndurance.Name = StringTable.efe(805509233);
        this.lbEndurance.Size = new System.Drawing.Size(39, 20);
        this.lbEndurance.TabIndex = 178;
        this.lbEndurance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRun_Blocking
        // 
        this.lbRun_Blocking.BackColor = System.Drawing.Color.White;
        this.lbRun_Blocking.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbRun_Blocking.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRun_Blocking.ForeColor = System.Drawing.Color.Black;
        this.lbRun_Blocking.Location = new System.Drawing.Point(311, 325);
        this.lbRun_Blocking.Name = StringTable.efe(805509211);
        this.lbRun_Blocking.Size = new System.Drawing.Size(39, 20);
        this.lbRun_Blocking.TabIndex = 177;
        this.lbRun_Blocking.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbPass_Blocking
        // 
        this.lbPass_Blocking.BackColor = System.Drawing.Color.White;
        this.lbPass_Blocking.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbPass_Blocking.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbPass_Blocking.ForeColor = System.Drawing.Color.Black;
        this.lbPass_Blocking.Location = new System.Drawing.Point(311, 299);
        this.lbPass_Blocking.Name = StringTable.efe(805509186);
        this.lbPass_Blocking.Size = new System.Drawing.Size(39, 20);
        this.lbPass_Blocking.TabIndex = 176;
        this.lbPass_Blocking.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbHands
        // 
        this.lbHands.BackColor = System.Drawing.Color.White;
        this.lbHands.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbHands.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbHands.ForeColor = System.Drawing.Color.Black;
        this.lbHands.Location = new System.Drawing.Point(311, 273);
        this.lbHands.Name = StringTable.efe(805510049);
        this.lbHands.Size = new System.Drawing.Size(39, 20);
        this.lbHands.TabIndex = 175;
        this.lbHands.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbSpeed
        // 
        this.lbSpeed.BackColor = System.Drawing.Color.White;
        this.lbSpeed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbSpeed.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbSpeed.ForeColor = System.Drawing.Color.Black;
        this.lbSpeed.Location = new System.Drawing.Point(311, 247);
        this.lbSpeed.Name = StringTable.efe(805510039);
        this.lbSpeed.Size = new System.Drawing.Size(39, 20);
        this.lbSpeed.TabIndex = 174;
        this.lbSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbTackling
        // 
        this.lbTackling.BackColor = System.Drawing.Color.White;
        this.lbTackling.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbTackling.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbTackling.ForeColor = System.Drawing.Color.Black;
        this.lbTackling.Location = new System.Drawing.Point(311, 221);
        this.lbTackling.Name = StringTable.efe(805510141);
        this.lbTackling.Size = new System.Drawing.Size(39, 20);
        this.lbTackling.TabIndex = 173;
        this.lbTackling.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbAccuracy
        // 
        this.lbAccuracy.BackColor = System.Drawing.Color.White;
        this.lbAccuracy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbAccuracy.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbAccuracy.ForeColor = System.Drawing.Color.Black;
        this.lbAccuracy.Location = new System.Drawing.Point(311, 197);
        this.lbAccuracy.Name = StringTable.efe(805510116);
        this.lbAccuracy.Size = new System.Drawing.Size(39, 20);
        this.lbAccuracy.TabIndex = 172;
        this.lbAccuracy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbIntelligence
        // 
        this.lbIntelligence.BackColor = System.Drawing.Color.White;
        this.lbIntelligence.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbIntelligence.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbIntelligence.ForeColor = System.Drawing.Color.Black;
        this.lbIntelligence.Location = new System.Drawing.Point(311, 173);
        this.lbIntelligence.Name = StringTable.efe(805510095);
        this.lbIntelligence.Size = new System.Drawing.Size(39, 20);
        this.lbIntelligence.TabIndex = 171;
        this.lbIntelligence.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbArm
        // 
        this.lbArm.BackColor = System.Drawing.Color.White;
        this.lbArm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbArm.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbArm.ForeColor = System.Drawing.Color.Black;
        this.lbArm.Location = new System.Drawing.Point(311, 149);
        this.lbArm.Name = StringTable.efe(805509930);
        this.lbArm.Size = new System.Drawing.Size(39, 20);
        this.lbArm.TabIndex = 170;
        this.lbArm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbAgility
        // 
        this.lbAgility.BackColor = System.Drawing.Color.White;
        this.lbAgility.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbAgility.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbAgility.ForeColor = System.Drawing.Color.Black;
        this.lbAgility.Location = new System.Drawing.Point(311, 125);
        this.lbAgility.Name = StringTable.efe(805509918);
        this.lbAgility.Size = new System.Drawing.Size(39, 20);
        this.lbAgility.TabIndex = 169;
        this.lbAgility.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbStrength
        // 
        this.lbStrength.BackColor = System.Drawing.Color.White;
        this.lbStrength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbStrength.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbStrength.ForeColor = System.Drawing.Color.Black;
        this.lbStrength.Location = new System.Drawing.Point(311, 101);
        this.lbStrength.Name = StringTable.efe(805509894);
        this.lbStrength.Size = new System.Drawing.Size(39, 20);
        this.lbStrength.TabIndex = 168;
        this.lbStrength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRating
        // 
        this.lbRating.BackColor = System.Drawing.Color.White;
        this.lbRating.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbRating.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRating.ForeColor = System.Drawing.Color.Black;
        this.lbRating.Location = new System.Drawing.Point(311, 75);
        this.lbRating.Name = StringTable.efe(805509985);
        this.lbRating.Size = new System.Drawing.Size(39, 20);
        this.lbRating.TabIndex = 167;
        this.lbRating.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRatings
        // 
        this.lbRatings.BackColor = System.Drawing.Color.Transparent;
        this.lbRatings.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRatings.ForeColor = System.Drawing.Color.White;
        this.lbRatings.Location = new System.Drawing.Point(438, 75);
        this.lbRatings.Name = StringTable.efe(805509961);
        this.lbRatings.Size = new System.Drawing.Size(107, 20);
        this.lbRatings.TabIndex = 166;
        this.lbRatings.Text = StringTable.efe(805509959);
        this.lbRatings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRatingRunBlocking
        // 
        this.lbRatingRunBlocking.BackColor = System.Drawing.Color.Transparent;
        this.lbRatingRunBlocking.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRatingRunBlocking.ForeColor = System.Drawing.Color.White;
        this.lbRatingRunBlocking.Location = new System.Drawing.Point(438, 325);
        this.lbRatingRunBlocking.Name = StringTable.efe(805509813);
        this.lbRatingRunBlocking.Size = new System.Drawing.Size(107, 20);
        this.lbRatingRunBlocking.TabIndex = 164;
        this.lbRatingRunBlocking.Text = StringTable.efe(805503582);
        this.lbRatingRunBlocking.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRatingKickAccuracy
        // 
        this.lbRatingKickAccuracy.BackColor = System.Drawing.Color.Transparent;
        this.lbRatingKickAccuracy.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRatingKickAccuracy.ForeColor = System.Drawing.Color.White;
        this.lbRatingKickAccuracy.Location = new System.Drawing.Point(438, 403);
        this.lbRatingKickAccuracy.Name = StringTable.efe(805503004);
        this.lbRatingKickAccuracy.Size = new System.Drawing.Size(107, 20);
        this.lbRatingKickAccuracy.TabIndex = 162;
        this.lbRatingKickAccuracy.Text = StringTable.efe(805506321);
        this.lbRatingKickAccuracy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRatingKickDistance
        // 
        this.lbRatingKickDistance.BackColor = System.Drawing.Color.Transparent;
        this.lbRatingKickDistance.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRatingKickDistance.ForeColor = System.Drawing.Color.White;
        this.lbRatingKickDistance.Location = new System.Drawing.Point(438, 377);
        this.lbRatingKickDistance.Name = StringTable.efe(805509795);
        this.lbRatingKickDistance.Size = new System.Drawing.Size(107, 20);
        this.lbRatingKickDistance.TabIndex = 161;
        this.lbRatingKickDistance.Text = StringTable.efe(805506497);
        this.lbRatingKickDistance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRatingEndurance
        // 
        this.lbRatingEndurance.BackColor = System.Drawing.Color.Transparent;
        this.lbRatingEndurance.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRatingEndurance.ForeColor = System.Drawing.Color.White;
        this.lbRatingEndurance.Location = new System.Drawing.Point(438, 351);
        this.lbRatingEndurance.Name = StringTable.efe(805509790);
        this.lbRatingEndurance.Size = new System.Drawing.Size(107, 20);
        this.lbRatingEndurance.TabIndex = 160;
        this.lbRatingEndurance.Text = StringTable.efe(805506554);
        this.lbRatingEndurance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRatingTackling
        // 
        this.lbRatingTackling.BackColor = System.Drawing.Color.Transparent;
        this.lbRatingTackling.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRatingTackling.ForeColor = System.Drawing.Color.White;
        this.lbRatingTackling.Location = new System.Drawing.Point(438, 221);
        this.lbRatingTackling.Name = StringTable.efe(805509773);
        this.lbRatingTackling.Size = new System.Drawing.Size(107, 20);
        this.lbRatingTackling.TabIndex = 159;
        this.lbRatingTackling.Text = StringTable.efe(805506450);
        this.lbRatingTackling.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRatingPassBlocking
        // 
        this.lbRatingPassBlocking.BackColor = System.Drawing.Color.Transparent;
        this.lbRatingPassBlocking.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRatingPassBlocking.ForeColor = System.Drawing.Color.White;
        this.lbRatingPassBlocking.Location = new System.Drawing.Point(438, 299);
        this.lbRatingPassBlocking.Name = StringTable.efe(805509880);
        this.lbRatingPassBlocking.Size = new System.Drawing.Size(107, 20);
        this.lbRatingPassBlocking.TabIndex = 158;
        this.lbRatingPassBlocking.Text = StringTable.efe(805506478);
        this.lbRatingPassBlocking.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRatingArm
        // 
        this.lbRatingArm.BackColor = System.Drawing.Color.Transparent;
        this.lbRatingArm.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRatingArm.ForeColor = System.Drawing.Color.White;
        this.lbRatingArm.Location = new System.Drawing.Point(438, 149);
        this.lbRatingArm.Name = StringTable.efe(805508761);
        this.lbRatingArm.Size = new System.Drawing.Size(107, 20);
        this.lbRatingArm.TabIndex = 153;
        this.lbRatingArm.Text = StringTable.efe(805503730);
        this.lbRatingArm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRatingStrength
        // 
        this.lbRatingStrength.BackColor = System.Drawing.Color.Transparent;
        this.lbRatingStrength.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRatingStrength.ForeColor = System.Drawing.Color.White;
        this.lbRatingStrength.Location = new System.Drawing.Point(438, 101);
        this.lbRatingStrength.Name = StringTable.efe(805509879);
        this.lbRatingStrength.Size = new System.Drawing.Size(107, 20);
        this.lbRatingStrength.TabIndex = 151;
        this.lbRatingStrength.Text = StringTable.efe(805503653);
        this.lbRatingStrength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRatingAgility
        // 
        this.lbRatingAgility.BackColor = System.Drawing.Color.Transparent;
        this.lbRatingAgility.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRatingAgility.ForeColor = System.Drawing.Color.White;
        this.lbRatingAgility.Location = new System.Drawing.Point(438, 125);
        this.lbRatingAgility.Name = StringTable.efe(805509858);
        this.lbRatingAgility.Size = new System.Drawing.Size(107, 20);
        this.lbRatingAgility.TabIndex = 152;
        this.lbRatingAgility.Text = StringTable.efe(805503629);
        this.lbRatingAgility.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRatingSpeed
        // 
        this.lbRatingSpeed.BackColor = System.Drawing.Color.Transparent;
        this.lbRatingSpeed.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRatingSpeed.ForeColor = System.Drawing.Color.White;
        this.lbRatingSpeed.Location = new System.Drawing.Point(438, 247);
        this.lbRatingSpeed.Name = StringTable.efe(805509841);
        this.lbRatingSpeed.Size = new System.Drawing.Size(107, 20);
        this.lbRatingSpeed.TabIndex = 154;
        this.lbRatingSpeed.Text = StringTable.efe(805503695);
        this.lbRatingSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRatingHands
        // 
        this.lbRatingHands.BackColor = System.Drawing.Color.Transparent;
        this.lbRatingHands.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRatingHands.ForeColor = System.Drawing.Color.White;
        this.lbRatingHands.Location = new System.Drawing.Point(438, 273);
        this.lbRatingHands.Name = StringTable.efe(805509836);
        this.lbRatingHands.Size = new System.Drawing.Size(107, 20);
        this.lbRatingHands.TabIndex = 155;
        this.lbRatingHands.Text = StringTable.efe(805503518);
        this.lbRatingHands.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRatingIntelligence
        // 
        this.lbRatingIntelligence.BackColor = System.Drawing.Color.Transparent;
        this.lbRatingIntelligence.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRatingIntelligence.ForeColor = System.Drawing.Color.White;
        this.lbRatingIntelligence.Location = new System.Drawing.Point(438, 173);
        this.lbRatingIntelligence.Name = StringTable.efe(805509690);
        this.lbRatingIntelligence.Size = new System.Drawing.Size(107, 20);
        this.lbRatingIntelligence.TabIndex = 156;
        this.lbRatingIntelligence.Text = StringTable.efe(805503538);
        this.lbRatingIntelligence.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRatingAccuracy
        // 
        this.lbRatingAccuracy.BackColor = System.Drawing.Color.Transparent;
        this.lbRatingAccuracy.Font = new System.Drawing.Font(StringTable.efe(805504744), 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRatingAccuracy.ForeColor = System.Drawing.Color.White;
        this.lbRatingAccuracy.Location = new System.Drawing.Point(438, 197);
        this.lbRatingAccuracy.Name = StringTable.efe(805509672);
        this.lbRatingAccuracy.Size = new System.Drawing.Size(107, 20);
        this.lbRatingAccuracy.TabIndex = 157;
        this.lbRatingAccuracy.Text = StringTable.efe(805503719);
        this.lbRatingAccuracy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbKick_Accuracy2
        // 
        this.lbKick_Accuracy2.BackColor = System.Drawing.Color.White;
        this.lbKick_Accuracy2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbKick_Accuracy2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbKick_Accuracy2.ForeColor = System.Drawing.Color.Black;
        this.lbKick_Accuracy2.Location = new System.Drawing.Point(633, 403);
        this.lbKick_Accuracy2.Name = StringTable.efe(805509670);
        this.lbKick_Accuracy2.Size = new System.Drawing.Size(39, 20);
        this.lbKick_Accuracy2.TabIndex = 208;
        this.lbKick_Accuracy2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbKick_Distance2
        // 
        this.lbKick_Distance2.BackColor = System.Drawing.Color.White;
        this.lbKick_Distance2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbKick_Distance2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbKick_Distance2.ForeColor = System.Drawing.Color.Black;
        this.lbKick_Distance2.Location = new System.Drawing.Point(633, 377);
        this.lbKick_Distance2.Name = StringTable.efe(805509647);
        this.lbKick_Distance2.Size = new System.Drawing.Size(39, 20);
        this.lbKick_Distance2.TabIndex = 207;
        this.lbKick_Distance2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbEndurance2
        // 
        this.lbEndurance2.BackColor = System.Drawing.Color.White;
        this.lbEndurance2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbEndurance2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbEndurance2.ForeColor = System.Drawing.Color.Black;
        this.lbEndurance2.Location = new System.Drawing.Point(633, 351);
        this.lbEndurance2.Name = StringTable.efe(805509748);
        this.lbEndurance2.Size = new System.Drawing.Size(39, 20);
        this.lbEndurance2.TabIndex = 206;
        this.lbEndurance2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRun_Blocking2
        // 
        this.lbRun_Blocking2.BackColor = System.Drawing.Color.White;
        this.lbRun_Blocking2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbRun_Blocking2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRun_Blocking2.ForeColor = System.Drawing.Color.Black;
        this.lbRun_Blocking2.Location = new System.Drawing.Point(633, 325);
        this.lbRun_Blocking2.Name = StringTable.efe(805509720);
        this.lbRun_Blocking2.Size = new System.Drawing.Size(39, 20);
        this.lbRun_Blocking2.TabIndex = 205;
        this.lbRun_Blocking2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbPass_Blocking2
        // 
        this.lbPass_Blocking2.BackColor = System.Drawing.Color.White;
        this.lbPass_Blocking2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbPass_Blocking2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbPass_Blocking2.ForeColor = System.Drawing.Color.Black;
        this.lbPass_Blocking2.Location = new System.Drawing.Point(633, 299);
        this.lbPass_Blocking2.Name = StringTable.efe(805509710);
        this.lbPass_Blocking2.Size = new System.Drawing.Size(39, 20);
        this.lbPass_Blocking2.TabIndex = 204;
        this.lbPass_Blocking2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbHands2
        // 
        this.lbHands2.BackColor = System.Drawing.Color.White;
        this.lbHands2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbHands2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbHands2.ForeColor = System.Drawing.Color.Black;
        this.lbHands2.Location = new System.Drawing.Point(633, 273);
        this.lbHands2.Name = StringTable.efe(805512631);
        this.lbHands2.Size = new System.Drawing.Size(39, 20);
        this.lbHands2.TabIndex = 203;
        this.lbHands2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbSpeed2
        // 
        this.lbSpeed2.BackColor = System.Drawing.Color.White;
        this.lbSpeed2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbSpeed2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbSpeed2.ForeColor = System.Drawing.Color.Black;
        this.lbSpeed2.Location = new System.Drawing.Point(633, 247);
        this.lbSpeed2.Name = StringTable.efe(805512615);
        this.lbSpeed2.Size = new System.Drawing.Size(39, 20);
        this.lbSpeed2.TabIndex = 202;
        this.lbSpeed2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbTackling2
        // 
        this.lbTackling2.BackColor = System.Drawing.Color.White;
        this.lbTackling2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbTackling2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbTackling2.ForeColor = System.Drawing.Color.Black;
        this.lbTackling2.Location = new System.Drawing.Point(633, 221);
        this.lbTackling2.Name = StringTable.efe(805512599);
        this.lbTackling2.Size = new System.Drawing.Size(39, 20);
        this.lbTackling2.TabIndex = 201;
        this.lbTackling2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbAccuracy2
        // 
        this.lbAccuracy2.BackColor = System.Drawing.Color.White;
        this.lbAccuracy2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbAccuracy2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbAccuracy2.ForeColor = System.Drawing.Color.Black;
        this.lbAccuracy2.Location = new System.Drawing.Point(633, 197);
        this.lbAccuracy2.Name = StringTable.efe(805512696);
        this.lbAccuracy2.Size = new System.Drawing.Size(39, 20);
        this.lbAccuracy2.TabIndex = 200;
        this.lbAccuracy2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbIntelligence2
        // 
        this.lbIntelligence2.BackColor = System.Drawing.Color.White;
        this.lbIntelligence2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbIntelligence2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbIntelligence2.ForeColor = System.Drawing.Color.Black;
        this.lbIntelligence2.Location = new System.Drawing.Point(633, 173);
        this.lbIntelligence2.Name = StringTable.efe(805512685);
        this.lbIntelligence2.Size = new System.Drawing.Size(39, 20);
        this.lbIntelligence2.TabIndex = 199;
        this.lbIntelligence2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbArm2
        // 
        this.lbArm2.BackColor = System.Drawing.Color.White;
        this.lbArm2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbArm2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbArm2.ForeColor = System.Drawing.Color.Black;
        this.lbArm2.Location = new System.Drawing.Point(633, 149);
        this.lbArm2.Name = StringTable.efe(805512667);
        this.lbArm2.Size = new System.Drawing.Size(39, 20);
        this.lbArm2.TabIndex = 198;
        this.lbArm2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbAgility2
        // 
        this.lbAgility2.BackColor = System.Drawing.Color.White;
        this.lbAgility2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbAgility2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbAgility2.ForeColor = System.Drawing.Color.Black;
        this.lbAgility2.Location = new System.Drawing.Point(633, 125);
        this.lbAgility2.Name = StringTable.efe(805512649);
        this.lbAgility2.Size = new System.Drawing.Size(39, 20);
        this.lbAgility2.TabIndex = 197;
        this.lbAgility2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbStrength2
        // 
        this.lbStrength2.BackColor = System.Drawing.Color.White;
        this.lbStrength2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbStrength2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbStrength2.ForeColor = System.Drawing.Color.Black;
        this.lbStrength2.Location = new System.Drawing.Point(633, 101);
        this.lbStrength2.Name = StringTable.efe(805512507);
        this.lbStrength2.Size = new System.Drawing.Size(39, 20);
        this.lbStrength2.TabIndex = 196;
        this.lbStrength2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbRating2
        // 
        this.lbRating2.BackColor = System.Drawing.Color.White;
        this.lbRating2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbRating2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbRating2.ForeColor = System.Drawing.Color.Black;
        this.lbRating2.Location = new System.Drawing.Point(633, 75);
        this.lbRating2.Name = StringTable.efe(805512492);
        this.lbRating2.Size = new System.Drawing.Size(39, 20);
        this.lbRating2.TabIndex = 195;
        this.lbRating2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbResign
        // 
        this.lbResign.BackColor = System.Drawing.Color.Transparent;
        this.lbResign.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbResign.ForeColor = System.Drawing.Color.White;
        this.lbResign.Location = new System.Drawing.Point(11, 325);
        this.lbResign.Name = StringTable.efe(805512478);
        this.lbResign.Size = new System.Drawing.Size(269, 18);
        this.lbResign.TabIndex = 218;
        this.lbResign.Text = StringTable.efe(805512451);
        // 
        // pbPlayerPicture
        // 
        this.pbPlayerPicture.Image = ImageResources.ImageResource16();
        this.pbPlayerPicture.Location = new System.Drawing.Point(14, 104);
        this.pbPlayerPicture.Name = StringTable.efe(805512562);
        this.pbPlayerPicture.Size = new System.Drawing.Size(65, 90);
        this.pbPlayerPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbPlayerPicture.TabIndex = 217;
        this.pbPlayerPicture.TabStop = false;
        // 
        // lbDrafted
        // 
        this.lbDrafted.BackColor = System.Drawing.Color.Transparent;
        this.lbDrafted.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbDrafted.ForeColor = System.Drawing.Color.White;
        this.lbDrafted.Location = new System.Drawing.Point(11, 349);
        this.lbDrafted.Name = StringTable.efe(805512551);
        this.lbDrafted.Size = new System.Drawing.Size(269, 18);
        this.lbDrafted.TabIndex = 216;
        this.lbDrafted.Text = StringTable.efe(805512535);
        // 
        // lbContract
        // 
        this.lbContract.BackColor = System.Drawing.Color.Transparent;
        this.lbContract.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbContract.ForeColor = System.Drawing.Color.White;
        this.lbContract.Location = new System.Drawing.Point(11, 301);
        this.lbContract.Name = StringTable.efe(805512519);
        this.lbContract.Size = new System.Drawing.Size(269, 18);
        this.lbContract.TabIndex = 213;
        this.lbContract.Text = StringTable.efe(805512372);
        // 
        // lbAge
        // 
        this.lbAge.BackColor = System.Drawing.Color.Transparent;
        this.lbAge.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbAge.ForeColor = System.Drawing.Color.White;
        this.lbAge.Location = new System.Drawing.Point(116, 213);
        this.lbAge.Name = StringTable.efe(805503748);
        this.lbAge.Size = new System.Drawing.Size(70, 18);
        this.lbAge.TabIndex = 214;
        this.lbAge.Text = StringTable.efe(805512348);
        // 
        // lbCol
        // 
        this.lbCol.BackColor = System.Drawing.Color.Transparent;
        this.lbCol.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbCol.ForeColor = System.Drawing.Color.White;
        this.lbCol.Location = new System.Drawing.Point(11, 277);
        this.lbCol.Name = StringTable.efe(805512329);
        this.lbCol.Size = new System.Drawing.Size(269, 18);
        this.lbCol.TabIndex = 212;
        this.lbCol.Text = StringTable.efe(805512327);
        // 
        // lbExp
        // 
        this.lbExp.BackColor = System.Drawing.Color.Transparent;
        this.lbExp.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbExp.ForeColor = System.Drawing.Color.White;
        this.lbExp.Location = new System.Drawing.Point(116, 245);
        this.lbExp.Name = StringTable.efe(805512436);
        this.lbExp.Size = new System.Drawing.Size(70, 18);
        this.lbExp.TabIndex = 215;
        this.lbExp.Text = StringTable.efe(805512423);
        // 
        // lbWt
        // 
        this.lbWt.BackColor = System.Drawing.Color.Transparent;
        this.lbWt.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbWt.ForeColor = System.Drawing.Color.White;
        this.lbWt.Location = new System.Drawing.Point(11, 245);
        this.lbWt.Name = StringTable.efe(805512400);
        this.lbWt.Size = new System.Drawing.Size(99, 18);
        this.lbWt.TabIndex = 211;
        this.lbWt.Text = StringTable.efe(805512399);
        // 
        // lbHt
        // 
        this.lbHt.BackColor = System.Drawing.Color.Transparent;
        this.lbHt.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbHt.ForeColor = System.Drawing.Color.White;
        this.lbHt.Location = new System.Drawing.Point(11, 213);
        this.lbHt.Name = StringTable.efe(805512249);
        this.lbHt.Size = new System.Drawing.Size(99, 18);
        this.lbHt.TabIndex = 210;
        this.lbHt.Text = StringTable.efe(805512243);
        // 
        // lbPlayer1
        // 
        this.lbPlayer1.BackColor = System.Drawing.Color.White;
        this.lbPlayer1.Font = new System.Drawing.Font(StringTable.efe(805504744), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbPlayer1.ForeColor = System.Drawing.Color.Black;
        this.lbPlayer1.Location = new System.Drawing.Point(11, 76);
        this.lbPlayer1.Name = StringTable.efe(805512237);
        this.lbPlayer1.Size = new System.Drawing.Size(271, 19);
        this.lbPlayer1.TabIndex = 209;
        this.lbPlayer1.Text = StringTable.efe(805512220);
        this.lbPlayer1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbResign2
        // 
        this.lbResign2.BackColor = System.Drawing.Color.Transparent;
        this.lbResign2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbResign2.ForeColor = System.Drawing.Color.White;
        this.lbResign2.Location = new System.Drawing.Point(688, 325);
        this.lbResign2.Name = StringTable.efe(805512198);
        this.lbResign2.Size = new System.Drawing.Size(269, 18);
        this.lbResign2.TabIndex = 228;
        this.lbResign2.Text = StringTable.efe(805512451);
        // 
        // pbPlayerPicture2
        // 
        this.pbPlayerPicture2.Image = ImageResources.ImageResource16();
        this.pbPlayerPicture2.Location = new System.Drawing.Point(691, 104);
        this.pbPlayerPicture2.Name = StringTable.efe(805512289);
        this.pbPlayerPicture2.Size = new System.Drawing.Size(65, 90);
        this.pbPlayerPicture2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbPlayerPicture2.TabIndex = 227;
        this.pbPlayerPicture2.TabStop = false;
        // 
        // lbDrafted2
        // 
        this.lbDrafted2.BackColor = System.Drawing.Color.Transparent;
        this.lbDrafted2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbDrafted2.ForeColor = System.Drawing.Color.White;
        this.lbDrafted2.Location = new System.Drawing.Point(688, 349);
        this.lbDrafted2.Name = StringTable.efe(805512274);
        this.lbDrafted2.Size = new System.Drawing.Size(269, 18);
        this.lbDrafted2.TabIndex = 226;
        this.lbDrafted2.Text = StringTable.efe(805512535);
        // 
        // lbContract2
        // 
        this.lbContract2.BackColor = System.Drawing.Color.Transparent;
        this.lbContract2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbContract2.ForeColor = System.Drawing.Color.White;
        this.lbContract2.Location = new System.Drawing.Point(688, 301);
        this.lbContract2.Name = StringTable.efe(805512259);
        this.lbContract2.Size = new System.Drawing.Size(269, 18);
        this.lbContract2.TabIndex = 223;
        this.lbContract2.Text = StringTable.efe(805512372);
        // 
        // lbAge2
        // 
        this.lbAge2.BackColor = System.Drawing.Color.Transparent;
        this.lbAge2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbAge2.ForeColor = System.Drawing.Color.White;
        this.lbAge2.Location = new System.Drawing.Point(793, 213);
        this.lbAge2.Name = StringTable.efe(805513128);
        this.lbAge2.Size = new System.Drawing.Size(70, 18);
        this.lbAge2.TabIndex = 224;
        this.lbAge2.Text = StringTable.efe(805512348);
        // 
        // lbCol2
        // 
        this.lbCol2.BackColor = System.Drawing.Color.Transparent;
        this.lbCol2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbCol2.ForeColor = System.Drawing.Color.White;
        this.lbCol2.Location = new System.Drawing.Point(688, 277);
        this.lbCol2.Name = StringTable.efe(805513125);
        this.lbCol2.Size = new System.Drawing.Size(269, 18);
        this.lbCol2.TabIndex = 222;
        this.lbCol2.Text = StringTable.efe(805512327);
        // 
        // lbExp2
        // 
        this.lbExp2.BackColor = System.Drawing.Color.Transparent;
        this.lbExp2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbExp2.ForeColor = System.Drawing.Color.White;
        this.lbExp2.Location = new System.Drawing.Point(793, 245);
        this.lbExp2.Name = StringTable.efe(805513106);
        this.lbExp2.Size = new System.Drawing.Size(70, 18);
        this.lbExp2.TabIndex = 225;
        this.lbExp2.Text = StringTable.efe(805512423);
        // 
        // lbWt2
        // 
        this.lbWt2.BackColor = System.Drawing.Color.Transparent;
        this.lbWt2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbWt2.ForeColor = System.Drawing.Color.White;
        this.lbWt2.Location = new System.Drawing.Point(688, 245);
        this.lbWt2.Name = StringTable.efe(805513092);
        this.lbWt2.Size = new System.Drawing.Size(99, 18);
        this.lbWt2.TabIndex = 221;
        this.lbWt2.Text = StringTable.efe(805512399);
        // 
        // lbHt2
        // 
        this.lbHt2.BackColor = System.Drawing.Color.Transparent;
        this.lbHt2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbHt2.ForeColor = System.Drawing.Color.White;
        this.lbHt2.Location = new System.Drawing.Point(688, 213);
        this.lbHt2.Name = StringTable.efe(805513201);
        this.lbHt2.Size = new System.Drawing.Size(99, 18);
        this.lbHt2.TabIndex = 220;
        this.lbHt2.Text = StringTable.efe(805512243);
        // 
        // lbPlayer2
        // 
        this.lbPlayer2.BackColor = System.Drawing.Color.White;
        this.lbPlayer2.Font = new System.Drawing.Font(StringTable.efe(805504744), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbPlayer2.ForeColor = System.Drawing.Color.Black;
        this.lbPlayer2.Location = new System.Drawing.Point(691, 75);
        this.lbPlayer2.Name = StringTable.efe(805513194);
        this.lbPlayer2.Size = new System.Drawing.Size(271, 19);
        this.lbPlayer2.TabIndex = 219;
        this.lbPlayer2.Text = StringTable.efe(805512220);
        this.lbPlayer2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // cbPlayer1
        // 
        this.cbPlayer1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cbPlayer1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cbPlayer1.Font = new System.Drawing.Font(StringTable.efe(805513180), 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cbPlayer1.FormattingEnabled = true;
        this.cbPlayer1.Location = new System.Drawing.Point(241, 29);
        this.cbPlayer1.Name = StringTable.efe(805513160);
        this.cbPlayer1.Size = new System.Drawing.Size(187, 24);
        this.cbPlayer1.TabIndex = 229;
        this.cbPlayer1.SelectedIndexChanged += new System.EventHandler(this.OnCbPlayer1Changed);
        // 
        // lbHeader1
        // 
        this.lbHeader1.BackColor = System.Drawing.Color.Transparent;
        this.lbHeader1.Font = new System.Drawing.Font(StringTable.efe(805504744), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbHeader1.ForeColor = System.Drawing.Color.White;
        this.lbHeader1.Location = new System.Drawing.Point(9, 7);
        this.lbHeader1.Name = StringTable.efe(805513019);
        this.lbHeader1.Size = new System.Drawing.Size(250, 19);
        this.lbHeader1.TabIndex = 230;
        this.lbHeader1.Text = StringTable.efe(805513001);
        // 
        // lbHeader2
        // 
        this.lbHeader2.BackColor = System.Drawing.Color.Transparent;
        this.lbHeader2.Font = new System.Drawing.Font(StringTable.efe(805504744), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbHeader2.ForeColor = System.Drawing.Color.White;
        this.lbHeader2.Location = new System.Drawing.Point(543, 7);
        this.lbHeader2.Name = StringTable.efe(805512988);
        this.lbHeader2.Size = new System.Drawing.Size(250, 19);
        this.lbHeader2.TabIndex = 232;
        this.lbHeader2.Text = StringTable.efe(805513001);
        // 
        // cbPlayer2
        // 
        this.cbPlayer2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cbPlayer2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cbPlayer2.Font = new System.Drawing.Font(StringTable.efe(805513180), 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cbPlayer2.FormattingEnabled = true;
        this.cbPlayer2.Location = new System.Drawing.Point(775, 29);
        this.cbPlayer2.Name = StringTable.efe(805512970);
        this.cbPlayer2.Size = new System.Drawing.Size(187, 24);
        this.cbPlayer2.TabIndex = 231;
        this.cbPlayer2.SelectedIndexChanged += new System.EventHandler(this.OnCbPlayer2Changed);
        // 
        // lbTeam1
        // 
        this.lbTeam1.BackColor = System.Drawing.Color.Transparent;
        this.lbTeam1.Font = new System.Drawing.Font(StringTable.efe(805504744), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbTeam1.ForeColor = System.Drawing.Color.White;
        this.lbTeam1.Location = new System.Drawing.Point(100, 104);
        this.lbTeam1.Name = StringTable.efe(805504742);
        this.lbTeam1.Size = new System.Drawing.Size(176, 19);
        this.lbTeam1.TabIndex = 233;
        this.lbTeam1.Text = StringTable.efe(805504724);
        // 
        // lbTeam2
        // 
        this.lbTeam2.BackColor = System.Drawing.Color.Transparent;
        this.lbTeam2.Font = new System.Drawing.Font(StringTable.efe(805504744), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbTeam2.ForeColor = System.Drawing.Color.White;
        this.lbTeam2.Location = new System.Drawing.Point(777, 104);
        this.lbTeam2.Name = StringTable.efe(805513085);
        this.lbTeam2.Size = new System.Drawing.Size(176, 19);
        this.lbTeam2.TabIndex = 234;
        this.lbTeam2.Text = StringTable.efe(805504724);
        // 
        // pbLogo1
        // 
        this.pbLogo1.BackColor = System.Drawing.Color.White;
        this.pbLogo1.Location = new System.Drawing.Point(85, 134);
        this.pbLogo1.Name = StringTable.efe(805513066);
        this.pbLogo1.Size = new System.Drawing.Size(60, 60);
        this.pbLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbLogo1.TabIndex = 241;
        this.pbLogo1.TabStop = false;
        // 
        // pbLogo2
        // 
        this.pbLogo2.BackColor = System.Drawing.Color.White;
        this.pbLogo2.Location = new System.Drawing.Point(762, 134);
        this.pbLogo2.Name = StringTable.efe(805513055);
        this.pbLogo2.Size = new System.Drawing.Size(60, 60);
        this.pbLogo2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbLogo2.TabIndex = 242;
        this.pbLogo2.TabStop = false;
        // 
        // cbTeam1
        // 
        this.cbTeam1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cbTeam1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cbTeam1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbTeam1.Font = new System.Drawing.Font(StringTable.efe(805513180), 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cbTeam1.FormattingEnabled = true;
        this.cbTeam1.Location = new System.Drawing.Point(69, 29);
        this.cbTeam1.Name = StringTable.efe(805513024);
        this.cbTeam1.Size = new System.Drawing.Size(166, 24);
        this.cbTeam1.TabIndex = 243;
        this.cbTeam1.SelectedIndexChanged += new System.EventHandler(this.OnCbTeam1Changed);
        // 
        // cbTeam2
        // 
        this.cbTeam2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.cbTeam2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cbTeam2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbTeam2.Font = new System.Drawing.Font(StringTable.efe(805513180), 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cbTeam2.FormattingEnabled = true;
        this.cbTeam2.Location = new System.Drawing.Point(603, 29);
        this.cbTeam2.Name = StringTable.efe(805512887);
        this.cbTeam2.Size = new System.Drawing.Size(166, 24);
        this.cbTeam2.TabIndex = 244;
        this.cbTeam2.SelectedIndexChanged += new System.EventHandler(this.OnCbTeam2Changed);
        // 
        // cbPosition1
        // 
        this.cbPosition1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbPosition1.Font = new System.Drawing.Font(StringTable.efe(805513180), 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cbPosition1.FormattingEnabled = true;
        this.cbPosition1.Location = new System.Drawing.Point(12, 29);
        this.cbPosition1.Name = StringTable.efe(805512858);
        this.cbPosition1.Size = new System.Drawing.Size(51, 24);
        this.cbPosition1.TabIndex = 245;
        this.cbPosition1.SelectedIndexChanged += new System.EventHandler(this.OnCbPosition1Changed);
        // 
        // cbPosition2
        // 
        this.cbPosition2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbPosition2.Font = new System.Drawing.Font(StringTable.efe(805513180), 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cbPosition2.FormattingEnabled = true;
        this.cbPosition2.Location = new System.Drawing.Point(546, 29);
        this.cbPosition2.Name = StringTable.efe(805512847);
        this.cbPosition2.Size = new System.Drawing.Size(51, 24);
        this.cbPosition2.TabIndex = 246;
        this.cbPosition2.SelectedIndexChanged += new System.EventHandler(this.OnCbPosition2Changed);
        // 
        // wbPlayer2
        // 
        this.wbPlayer2.SetPendingHtml(null);
        this.wbPlayer2.Location = new System.Drawing.Point(504, 438);
        this.wbPlayer2.MinimumSize = new System.Drawing.Size(20, 20);
        this.wbPlayer2.Name = StringTable.efe(805512944);
        this.wbPlayer2.ScriptErrorsSuppressed = true;
        this.wbPlayer2.Size = new System.Drawing.Size(465, 215);
        this.wbPlayer2.TabIndex = 236;
        this.wbPlayer2.WebBrowserShortcutsEnabled = false;
        // 
        // wbPlayer1
        // 
        this.wbPlayer1.SetPendingHtml(null);
        this.wbPlayer1.Location = new System.Drawing.Point(12, 438);
        this.wbPlayer1.MinimumSize = new System.Drawing.Size(20, 20);
        this.wbPlayer1.Name = StringTable.efe(805506075);
        this.wbPlayer1.ScriptErrorsSuppressed = true;
        this.wbPlayer1.Size = new System.Drawing.Size(465, 215);
        this.wbPlayer1.TabIndex = 235;
        this.wbPlayer1.WebBrowserShortcutsEnabled = false;
        // 
        // pbRatingRtng2
        // 
        this.pbRatingRtng2.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingRtng2.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingRtng2.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingRtng2.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingRtng2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingRtng2.ForeColor = System.Drawing.Color.Black;
        this.pbRatingRtng2.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingRtng2.Location = new System.Drawing.Point(551, 75);
        this.pbRatingRtng2.Name = StringTable.efe(805512930);
        this.pbRatingRtng2.SetValue(50);
        this.pbRatingRtng2.SetMaximum(100);
        this.pbRatingRtng2.SetMinimum(0);
        this.pbRatingRtng2.Size = new System.Drawing.Size(76, 20);
        this.pbRatingRtng2.SetBarPadding(((byte)(0)));
        this.pbRatingRtng2.SetStepCount(((byte)(10)));
        this.pbRatingRtng2.TabIndex = 194;
        // 
        // pbRatingKorP2
        // 
        this.pbRatingKorP2.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingKorP2.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingKorP2.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingKorP2.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingKorP2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingKorP2.ForeColor = System.Drawing.Color.Black;
        this.pbRatingKorP2.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingKorP2.Location = new System.Drawing.Point(551, 325);
        this.pbRatingKorP2.Name = StringTable.efe(805512905);
        this.pbRatingKorP2.SetValue(50);
        this.pbRatingKorP2.SetMaximum(100);
        this.pbRatingKorP2.SetMinimum(0);
        this.pbRatingKorP2.Size = new System.Drawing.Size(76, 20);
        this.pbRatingKorP2.SetBarPadding(((byte)(0)));
        this.pbRatingKorP2.SetStepCount(((byte)(10)));
        this.pbRatingKorP2.TabIndex = 193;
        // 
        // pbRatingKicA2
        // 
        this.pbRatingKicA2.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingKicA2.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingKicA2.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingKicA2.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingKicA2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingKicA2.ForeColor = System.Drawing.Color.Black;
        this.pbRatingKicA2.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingKicA2.Location = new System.Drawing.Point(551, 403);
        this.pbRatingKicA2.Name = StringTable.efe(805512762);
        this.pbRatingKicA2.SetValue(50);
        this.pbRatingKicA2.SetMaximum(100);
        this.pbRatingKicA2.SetMinimum(0);
        this.pbRatingKicA2.Size = new System.Drawing.Size(76, 20);
        this.pbRatingKicA2.SetBarPadding(((byte)(0)));
        this.pbRatingKicA2.SetStepCount(((byte)(10)));
        this.pbRatingKicA2.TabIndex = 192;
        // 
        // pbRatingKicP2
        // 
        this.pbRatingKicP2.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingKicP2.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingKicP2.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingKicP2.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingKicP2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingKicP2.ForeColor = System.Drawing.Color.Black;
        this.pbRatingKicP2.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingKicP2.Location = new System.Drawing.Point(551, 377);
        this.pbRatingKicP2.Name = StringTable.efe(805512750);
        this.pbRatingKicP2.SetValue(50);
        this.pbRatingKicP2.SetMaximum(100);
        this.pbRatingKicP2.SetMinimum(0);
        this.pbRatingKicP2.Size = new System.Drawing.Size(76, 20);
        this.pbRatingKicP2.SetBarPadding(((byte)(0)));
        this.pbRatingKicP2.SetStepCount(((byte)(10)));
        this.pbRatingKicP2.TabIndex = 191;
        // 
        // pbRatingKorA2
        // 
        this.pbRatingKorA2.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingKorA2.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingKorA2.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingKorA2.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingKorA2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingKorA2.ForeColor = System.Drawing.Color.Black;
        this.pbRatingKorA2.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingKorA2.Location = new System.Drawing.Point(551, 351);
        this.pbRatingKorA2.Name = StringTable.efe(805512722);
        this.pbRatingKorA2.SetValue(50);
        this.pbRatingKorA2.SetMaximum(100);
        this.pbRatingKorA2.SetMinimum(0);
        this.pbRatingKorA2.Size = new System.Drawing.Size(76, 20);
        this.pbRatingKorA2.SetBarPadding(((byte)(0)));
        this.pbRatingKorA2.SetStepCount(((byte)(10)));
        this.pbRatingKorA2.TabIndex = 190;
        // 
        // pbRatingTakl2
        // 
        this.pbRatingTakl2.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingTakl2.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingTakl2.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingTakl2.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingTakl2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingTakl2.ForeColor = System.Drawing.Color.Black;
        this.pbRatingTakl2.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingTakl2.Location = new System.Drawing.Point(551, 221);
        this.pbRatingTakl2.Name = StringTable.efe(805512709);
        this.pbRatingTakl2.SetValue(50);
        this.pbRatingTakl2.SetMaximum(100);
        this.pbRatingTakl2.SetMinimum(0);
        this.pbRatingTakl2.Size = new System.Drawing.Size(76, 20);
        this.pbRatingTakl2.SetBarPadding(((byte)(0)));
        this.pbRatingTakl2.SetStepCount(((byte)(10)));
        this.pbRatingTakl2.TabIndex = 189;
        // 
        // pbRatingPasP2
        // 
        this.pbRatingPasP2.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingPasP2.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingPasP2.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingPasP2.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingPasP2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingPasP2.ForeColor = System.Drawing.Color.Black;
        this.pbRatingPasP2.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingPasP2.Location = new System.Drawing.Point(551, 299);
        this.pbRatingPasP2.Name = StringTable.efe(805512821);
        this.pbRatingPasP2.SetValue(50);
        this.pbRatingPasP2.SetMaximum(100);
        this.pbRatingPasP2.SetMinimum(0);
        this.pbRatingPasP2.Size = new System.Drawing.Size(76, 20);
        this.pbRatingPasP2.SetBarPadding(((byte)(0)));
        this.pbRatingPasP2.SetStepCount(((byte)(10)));
        this.pbRatingPasP2.TabIndex = 188;
        // 
        // pbRatingAccu2
        // 
        this.pbRatingAccu2.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingAccu2.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingAccu2.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingAccu2.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingAccu2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingAccu2.ForeColor = System.Drawing.Color.Black;
        this.pbRatingAccu2.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingAccu2.Location = new System.Drawing.Point(551, 197);
        this.pbRatingAccu2.Name = StringTable.efe(805512793);
        this.pbRatingAccu2.SetValue(50);
        this.pbRatingAccu2.SetMaximum(100);
        this.pbRatingAccu2.SetMinimum(0);
        this.pbRatingAccu2.Size = new System.Drawing.Size(76, 20);
        this.pbRatingAccu2.SetBarPadding(((byte)(0)));
        this.pbRatingAccu2.SetStepCount(((byte)(10)));
        this.pbRatingAccu2.TabIndex = 187;
        // 
        // pbRatingIntl2
        // 
        this.pbRatingIntl2.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingIntl2.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingIntl2.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingIntl2.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingIntl2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingIntl2.ForeColor = System.Drawing.Color.Black;
        this.pbRatingIntl2.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingIntl2.Location = new System.Drawing.Point(551, 173);
        this.pbRatingIntl2.Name = StringTable.efe(805512777);
        this.pbRatingIntl2.SetValue(50);
        this.pbRatingIntl2.SetMaximum(100);
        this.pbRatingIntl2.SetMinimum(0);
        this.pbRatingIntl2.Size = new System.Drawing.Size(76, 20);
        this.pbRatingIntl2.SetBarPadding(((byte)(0)));
        this.pbRatingIntl2.SetStepCount(((byte)(10)));
        this.pbRatingIntl2.TabIndex = 186;
        // 
        // pbRatingHans2
        // 
        this.pbRatingHans2.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingHans2.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingHans2.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingHans2.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingHans2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingHans2.ForeColor = System.Drawing.Color.Black;
        this.pbRatingHans2.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingHans2.Location = new System.Drawing.Point(551, 273);
        this.pbRatingHans2.Name = StringTable.efe(805511613);
        this.pbRatingHans2.SetValue(50);
        this.pbRatingHans2.SetMaximum(100);
        this.pbRatingHans2.SetMinimum(0);
        this.pbRatingHans2.Size = new System.Drawing.Size(76, 20);
        this.pbRatingHans2.SetBarPadding(((byte)(0)));
        this.pbRatingHans2.SetStepCount(((byte)(10)));
        this.pbRatingHans2.TabIndex = 185;
        // 
        // pbRatingSpee2
        // 
        this.pbRatingSpee2.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingSpee2.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingSpee2.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingSpee2.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingSpee2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingSpee2.ForeColor = System.Drawing.Color.Black;
        this.pbRatingSpee2.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingSpee2.Location = new System.Drawing.Point(551, 247);
        this.pbRatingSpee2.Name = StringTable.efe(805511592);
        this.pbRatingSpee2.SetValue(50);
        this.pbRatingSpee2.SetMaximum(100);
        this.pbRatingSpee2.SetMinimum(0);
        this.pbRatingSpee2.Size = new System.Drawing.Size(76, 20);
        this.pbRatingSpee2.SetBarPadding(((byte)(0)));
        this.pbRatingSpee2.SetStepCount(((byte)(10)));
        this.pbRatingSpee2.TabIndex = 184;
        // 
        // pbRatingArmS2
        // 
        this.pbRatingArmS2.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingArmS2.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingArmS2.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingArmS2.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingArmS2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingArmS2.ForeColor = System.Drawing.Color.Black;
        this.pbRatingArmS2.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingArmS2.Location = new System.Drawing.Point(551, 149);
        this.pbRatingArmS2.Name = StringTable.efe(805511591);
        this.pbRatingArmS2.SetValue(50);
        this.pbRatingArmS2.SetMaximum(100);
        this.pbRatingArmS2.SetMinimum(0);
        this.pbRatingArmS2.Size = new System.Drawing.Size(76, 20);
        this.pbRatingArmS2.SetBarPadding(((byte)(0)));
        this.pbRatingArmS2.SetStepCount(((byte)(10)));
        this.pbRatingArmS2.TabIndex = 183;
        // 
        // pbRatingAgil2
        // 
        this.pbRatingAgil2.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingAgil2.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingAgil2.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingAgil2.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingAgil2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingAgil2.ForeColor = System.Drawing.Color.Black;
        this.pbRatingAgil2.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingAgil2.Location = new System.Drawing.Point(551, 125);
        this.pbRatingAgil2.Name = StringTable.efe(805511568);
        this.pbRatingAgil2.SetValue(50);
        this.pbRatingAgil2.SetMaximum(100);
        this.pbRatingAgil2.SetMinimum(0);
        this.pbRatingAgil2.Size = new System.Drawing.Size(76, 20);
        this.pbRatingAgil2.SetBarPadding(((byte)(0)));
        this.pbRatingAgil2.SetStepCount(((byte)(10)));
        this.pbRatingAgil2.TabIndex = 182;
        // 
        // pbRatingStre2
        // 
        this.pbRatingStre2.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingStre2.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingStre2.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingStre2.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingStre2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingStre2.ForeColor = System.Drawing.Color.Black;
        this.pbRatingStre2.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingStre2.Location = new System.Drawing.Point(551, 101);
        this.pbRatingStre2.Name = StringTable.efe(805511553);
        this.pbRatingStre2.SetValue(50);
        this.pbRatingStre2.SetMaximum(100);
        this.pbRatingStre2.SetMinimum(0);
        this.pbRatingStre2.Size = new System.Drawing.Size(76, 20);
        this.pbRatingStre2.SetBarPadding(((byte)(0)));
        this.pbRatingStre2.SetStepCount(((byte)(10)));
        this.pbRatingStre2.TabIndex = 181;
        // 
        // pbRatingRtng
        // 
        this.pbRatingRtng.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingRtng.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingRtng.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingRtng.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingRtng.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingRtng.ForeColor = System.Drawing.Color.Black;
        this.pbRatingRtng.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingRtng.Location = new System.Drawing.Point(356, 75);
        this.pbRatingRtng.Name = StringTable.efe(805511665);
        this.pbRatingRtng.SetValue(50);
        this.pbRatingRtng.SetMaximum(100);
        this.pbRatingRtng.SetMinimum(0);
        this.pbRatingRtng.Size = new System.Drawing.Size(76, 20);
        this.pbRatingRtng.SetBarPadding(((byte)(0)));
        this.pbRatingRtng.SetStepCount(((byte)(10)));
        this.pbRatingRtng.TabIndex = 165;
        // 
        // pbRatingKorP
        // 
        this.pbRatingKorP.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingKorP.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingKorP.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingKorP.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingKorP.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingKorP.ForeColor = System.Drawing.Color.Black;
        this.pbRatingKorP.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingKorP.Location = new System.Drawing.Point(356, 325);
        this.pbRatingKorP.Name = StringTable.efe(805503493);
        this.pbRatingKorP.SetValue(50);
        this.pbRatingKorP.SetMaximum(100);
        this.pbRatingKorP.SetMinimum(0);
        this.pbRatingKorP.Size = new System.Drawing.Size(76, 20);
        this.pbRatingKorP.SetBarPadding(((byte)(0)));
        this.pbRatingKorP.SetStepCount(((byte)(10)));
        this.pbRatingKorP.TabIndex = 163;
        // 
        // pbRatingKicA
        // 
        this.pbRatingKicA.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingKicA.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingKicA.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingKicA.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingKicA.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingKicA.ForeColor = System.Drawing.Color.Black;
        this.pbRatingKicA.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingKicA.Location = new System.Drawing.Point(356, 403);
        this.pbRatingKicA.Name = StringTable.efe(805506357);
        this.pbRatingKicA.SetValue(50);
        this.pbRatingKicA.SetMaximum(100);
        this.pbRatingKicA.SetMinimum(0);
        this.pbRatingKicA.Size = new System.Drawing.Size(76, 20);
        this.pbRatingKicA.SetBarPadding(((byte)(0)));
        this.pbRatingKicA.SetStepCount(((byte)(10)));
        this.pbRatingKicA.TabIndex = 150;
        // 
        // pbRatingKicP
        // 
        this.pbRatingKicP.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingKicP.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingKicP.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingKicP.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingKicP.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingKicP.ForeColor = System.Drawing.Color.Black;
        this.pbRatingKicP.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingKicP.Location = new System.Drawing.Point(356, 377);
        this.pbRatingKicP.Name = StringTable.efe(805506533);
        this.pbRatingKicP.SetValue(50);
        this.pbRatingKicP.SetMaximum(100);
        this.pbRatingKicP.SetMinimum(0);
        this.pbRatingKicP.Size = new System.Drawing.Size(76, 20);
        this.pbRatingKicP.SetBarPadding(((byte)(0)));
        this.pbRatingKicP.SetStepCount(((byte)(10)));
        this.pbRatingKicP.TabIndex = 149;
        // 
        // pbRatingKorA
        // 
        this.pbRatingKorA.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingKorA.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingKorA.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingKorA.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingKorA.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingKorA.ForeColor = System.Drawing.Color.Black;
        this.pbRatingKorA.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingKorA.Location = new System.Drawing.Point(356, 351);
        this.pbRatingKorA.Name = StringTable.efe(805506554);
        this.pbRatingKorA.SetValue(50);
        this.pbRatingKorA.SetMaximum(100);
        this.pbRatingKorA.SetMinimum(0);
        this.pbRatingKorA.Size = new System.Drawing.Size(76, 20);
        this.pbRatingKorA.SetBarPadding(((byte)(0)));
        this.pbRatingKorA.SetStepCount(((byte)(10)));
        this.pbRatingKorA.TabIndex = 148;
        // 
        // pbRatingTakl
        // 
        this.pbRatingTakl.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingTakl.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingTakl.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingTakl.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingTakl.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingTakl.ForeColor = System.Drawing.Color.Black;
        this.pbRatingTakl.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingTakl.Location = new System.Drawing.Point(356, 221);
        this.pbRatingTakl.Name = StringTable.efe(805506450);
        this.pbRatingTakl.SetValue(50);
        this.pbRatingTakl.SetMaximum(100);
        this.pbRatingTakl.SetMinimum(0);
        this.pbRatingTakl.Size = new System.Drawing.Size(76, 20);
        this.pbRatingTakl.SetBarPadding(((byte)(0)));
        this.pbRatingTakl.SetStepCount(((byte)(10)));
        this.pbRatingTakl.TabIndex = 147;
        // 
        // pbRatingPasP
        // 
        this.pbRatingPasP.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingPasP.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingPasP.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingPasP.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingPasP.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingPasP.ForeColor = System.Drawing.Color.Black;
        this.pbRatingPasP.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingPasP.Location = new System.Drawing.Point(356, 299);
        this.pbRatingPasP.Name = StringTable.efe(805503555);
        this.pbRatingPasP.SetValue(50);
        this.pbRatingPasP.SetMaximum(100);
        this.pbRatingPasP.SetMinimum(0);
        this.pbRatingPasP.Size = new System.Drawing.Size(76, 20);
        this.pbRatingPasP.SetBarPadding(((byte)(0)));
        this.pbRatingPasP.SetStepCount(((byte)(10)));
        this.pbRatingPasP.TabIndex = 146;
        // 
        // pbRatingAccu
        // 
        this.pbRatingAccu.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingAccu.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingAccu.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingAccu.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingAccu.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingAccu.ForeColor = System.Drawing.Color.Black;
        this.pbRatingAccu.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingAccu.Location = new System.Drawing.Point(356, 197);
        this.pbRatingAccu.Name = StringTable.efe(805503719);
        this.pbRatingAccu.SetValue(50);
        this.pbRatingAccu.SetMaximum(100);
        this.pbRatingAccu.SetMinimum(0);
        this.pbRatingAccu.Size = new System.Drawing.Size(76, 20);
        this.pbRatingAccu.SetBarPadding(((byte)(0)));
        this.pbRatingAccu.SetStepCount(((byte)(10)));
        this.pbRatingAccu.TabIndex = 145;
        // 
        // pbRatingIntl
        // 
        this.pbRatingIntl.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingIntl.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingIntl.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingIntl.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingIntl.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingIntl.ForeColor = System.Drawing.Color.Black;
        this.pbRatingIntl.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingIntl.Location = new System.Drawing.Point(356, 173);
        this.pbRatingIntl.Name = StringTable.efe(805503538);
        this.pbRatingIntl.SetValue(50);
        this.pbRatingIntl.SetMaximum(100);
        this.pbRatingIntl.SetMinimum(0);
        this.pbRatingIntl.Size = new System.Drawing.Size(76, 20);
        this.pbRatingIntl.SetBarPadding(((byte)(0)));
        this.pbRatingIntl.SetStepCount(((byte)(10)));
        this.pbRatingIntl.TabIndex = 144;
        // 
        // pbRatingHans
        // 
        this.pbRatingHans.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingHans.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingHans.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingHans.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingHans.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingHans.ForeColor = System.Drawing.Color.Black;
        this.pbRatingHans.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingHans.Location = new System.Drawing.Point(356, 273);
        this.pbRatingHans.Name = StringTable.efe(805503518);
        this.pbRatingHans.SetValue(50);
        this.pbRatingHans.SetMaximum(100);
        this.pbRatingHans.SetMinimum(0);
        this.pbRatingHans.Size = new System.Drawing.Size(76, 20);
        this.pbRatingHans.SetBarPadding(((byte)(0)));
        this.pbRatingHans.SetStepCount(((byte)(10)));
        this.pbRatingHans.TabIndex = 143;
        // 
        // pbRatingSpee
        // 
        this.pbRatingSpee.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingSpee.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingSpee.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingSpee.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingSpee.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingSpee.ForeColor = System.Drawing.Color.Black;
        this.pbRatingSpee.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingSpee.Location = new System.Drawing.Point(356, 247);
        this.pbRatingSpee.Name = StringTable.efe(805503695);
        this.pbRatingSpee.SetValue(50);
        this.pbRatingSpee.SetMaximum(100);
        this.pbRatingSpee.SetMinimum(0);
        this.pbRatingSpee.Size = new System.Drawing.Size(76, 20);
        this.pbRatingSpee.SetBarPadding(((byte)(0)));
        this.pbRatingSpee.SetStepCount(((byte)(10)));
        this.pbRatingSpee.TabIndex = 142;
        // 
        // pbRatingArmS
        // 
        this.pbRatingArmS.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingArmS.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingArmS.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingArmS.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingArmS.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingArmS.ForeColor = System.Drawing.Color.Black;
        this.pbRatingArmS.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingArmS.Location = new System.Drawing.Point(356, 149);
        this.pbRatingArmS.Name = StringTable.efe(805503730);
        this.pbRatingArmS.SetValue(50);
        this.pbRatingArmS.SetMaximum(100);
        this.pbRatingArmS.SetMinimum(0);
        this.pbRatingArmS.Size = new System.Drawing.Size(76, 20);
        this.pbRatingArmS.SetBarPadding(((byte)(0)));
        this.pbRatingArmS.SetStepCount(((byte)(10)));
        this.pbRatingArmS.TabIndex = 141;
        // 
        // pbRatingAgil
        // 
        this.pbRatingAgil.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingAgil.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingAgil.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingAgil.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingAgil.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingAgil.ForeColor = System.Drawing.Color.Black;
        this.pbRatingAgil.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingAgil.Location = new System.Drawing.Point(356, 125);
        this.pbRatingAgil.Name = StringTable.efe(805503629);
        this.pbRatingAgil.SetValue(50);
        this.pbRatingAgil.SetMaximum(100);
        this.pbRatingAgil.SetMinimum(0);
        this.pbRatingAgil.Size = new System.Drawing.Size(76, 20);
        this.pbRatingAgil.SetBarPadding(((byte)(0)));
        this.pbRatingAgil.SetStepCount(((byte)(10)));
        this.pbRatingAgil.TabIndex = 140;
        // 
        // pbRatingStre
        // 
        this.pbRatingStre.SetBorderColor(System.Drawing.Color.Black);
        this.pbRatingStre.SetBarStartColor(System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(46)))), ((int)(((byte)(5))))));
        this.pbRatingStre.SetBarEndColor(System.Drawing.Color.Lime);
        this.pbRatingStre.SetLabelColor(System.Drawing.Color.Black);
        this.pbRatingStre.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pbRatingStre.ForeColor = System.Drawing.Color.Black;
        this.pbRatingStre.SetLabelStyle(BarLabelStyle.None);
        this.pbRatingStre.Location = new System.Drawing.Point(356, 101);
        this.pbRatingStre.Name = StringTable.efe(805503653);
        this.pbRatingStre.SetValue(50);
        this.pbRatingStre.SetMaximum(100);
        this.pbRatingStre.SetMinimum(0);
        this.pbRatingStre.Size = new System.Drawing.Size(76, 20);
        this.pbRatingStre.SetBarPadding(((byte)(0)));
        this.pbRatingStre.SetStepCount(((byte)(10)));
        this.pbRatingStre.TabIndex = 139;
        // 
        // PlayerComparisonPanel
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackgroundImage = ImageResources.FormBackgroundImage();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.Controls.Add(this.cbPosition2);
        this.Controls.Add(this.cbPosition1);
        this.Controls.Add(this.cbTeam2);
        this.Controls.Add(this.cbTeam1);
        this.Controls.Add(this.pbLogo2);
        this.Controls.Add(this.pbLogo1);
        this.Controls.Add(this.wbPlayer2);
        this.Controls.Add(this.wbPlayer1);
        this.Controls.Add(this.lbTeam2);
        this.Controls.Add(this.lbTeam1);
        this.Controls.Add(this.lbHeader2);
        this.Controls.Add(this.cbPlayer2);
        this.Controls.Add(this.lbHeader1);
        this.Controls.Add(this.cbPlayer1);
        this.Controls.Add(this.lbResign2);
        this.Controls.Add(this.pbPlayerPicture2);
        this.Controls.Add(this.lbDrafted2);
        this.Controls.Add(this.lbContract2);
        this.Controls.Add(this.lbAge2);
        this.Controls.Add(this.lbCol2);
        this.Controls.Add(this.lbExp2);
        this.Controls.Add(this.lbWt2);
        this.Controls.Add(this.lbHt2);
        this.Controls.Add(this.lbPlayer2);
        this.Controls.Add(this.lbResign);
        this.Controls.Add(this.pbPlayerPicture);
        this.Controls.Add(this.lbDrafted);
        this.Controls.Add(this.lbContract);
        this.Controls.Add(this.lbAge);
        this.Controls.Add(this.lbCol);
        this.Controls.Add(this.lbExp);
        this.Controls.Add(this.lbWt);
        this.Controls.Add(this.lbHt);
        this.Controls.Add(this.lbPlayer1);
        this.Controls.Add(this.lbKick_Accuracy2);
        this.Controls.Add(this.lbKick_Distance2);
        this.Controls.Add(this.lbEndurance2);
        this.Controls.Add(this.lbRun_Blocking2);
        this.Controls.Add(this.lbPass_Blocking2);
        this.Controls.Add(this.lbHands2);
        this.Controls.Add(this.lbSpeed2);
        this.Controls.Add(this.lbTackling2);
        this.Controls.Add(this.lbAccuracy2);
        this.Controls.Add(this.lbIntelligence2);
        this.Controls.Add(this.lbArm2);
        this.Controls.Add(this.lbAgility2);
        this.Controls.Add(this.lbStrength2);
        this.Controls.Add(this.lbRating2);
        this.Controls.Add(this.pbRatingRtng2);
        this.Controls.Add(this.pbRatingKorP2);
        this.Controls.Add(this.pbRatingKicA2);
        this.Controls.Add(this.pbRatingKicP2);
        this.Controls.Add(this.pbRatingKorA2);
        this.Controls.Add(this.pbRatingTakl2);
        this.Controls.Add(this.pbRatingPasP2);
        this.Controls.Add(this.pbRatingAccu2);
        this.Controls.Add(this.pbRatingIntl2);
        this.Controls.Add(this.pbRatingHans2);
        this.Controls.Add(this.pbRatingSpee2);
        this.Controls.Add(this.pbRatingArmS2);
        this.Controls.Add(this.pbRatingAgil2);
        this.Controls.Add(this.pbRatingStre2);
        this.Controls.Add(this.lbKick_Accuracy);
        this.Controls.Add(this.lbKick_Distance);
        this.Controls.Add(this.lbEndurance);
        this.Controls.Add(this.lbRun_Blocking);
        this.Controls.Add(this.lbPass_Blocking);
        this.Controls.Add(this.lbHands);
        this.Controls.Add(this.lbSpeed);
        this.Controls.Add(this.lbTackling);
        this.Controls.Add(this.lbAccuracy);
        this.Controls.Add(this.lbIntelligence);
        this.Controls.Add(this.lbArm);
        this.Controls.Add(this.lbAgility);
        this.Controls.Add(this.lbStrength);
        this.Controls.Add(this.lbRating);
        this.Controls.Add(this.lbRatings);
        this.Controls.Add(this.pbRatingRtng);
        this.Controls.Add(this.lbRatingRunBlocking);
        this.Controls.Add(this.pbRatingKorP);
        this.Controls.Add(this.lbRatingKickAccuracy);
        this.Controls.Add(this.lbRatingKickDistance);
        this.Controls.Add(this.lbRatingEndurance);
        this.Controls.Add(this.lbRatingTackling);
        this.Controls.Add(this.lbRatingPassBlocking);
        this.Controls.Add(this.lbRatingArm);
        this.Controls.Add(this.lbRatingStrength);
        this.Controls.Add(this.lbRatingAgility);
        this.Controls.Add(this.lbRatingSpeed);
        this.Controls.Add(this.lbRatingHands);
        this.Controls.Add(this.lbRatingIntelligence);
        this.Controls.Add(this.lbRatingAccuracy);
        this.Controls.Add(this.pbRatingKicA);
        this.Controls.Add(this.pbRatingKicP);
        this.Controls.Add(this.pbRatingKorA);
        this.Controls.Add(this.pbRatingTakl);
        this.Controls.Add(this.pbRatingPasP);
        this.Controls.Add(this.pbRatingAccu);
        this.Controls.Add(this.pbRatingIntl);
        this.Controls.Add(this.pbRatingHans);
        this.Controls.Add(this.pbRatingSpee);
        this.Controls.Add(this.pbRatingArmS);
        this.Controls.Add(this.pbRatingAgil);
        this.Controls.Add(this.pbRatingStre);
        this.DoubleBuffered = true;
        this.ForeColor = System.Drawing.Color.White;
        this.Name = StringTable.efe(805511653);
        this.Size = new System.Drawing.Size(980, 704);
        this.Load += new System.EventHandler(this.OnMain_Load);
        ((System.ComponentModel.ISupportInitialize)(this.pbPlayerPicture)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbPlayerPicture2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo2)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label lbKick_Accuracy;
    private System.Windows.Forms.Label lbKick_Distance;
    private System.Windows.Forms.Label lbEndurance;
    private System.Windows.Forms.Label lbRun_Blocking;
    private System.Windows.Forms.Label lbPass_Blocking;
    private System.Windows.Forms.Label lbHands;
    private System.Windows.Forms.Label lbSpeed;
    private System.Windows.Forms.Label lbTackling;
    private System.Windows.Forms.Label lbAccuracy;
    private System.Windows.Forms.Label lbIntelligence;
    private System.Windows.Forms.Label lbArm;
    private System.Windows.Forms.Label lbAgility;
    private System.Windows.Forms.Label lbStrength;
    private System.Windows.Forms.Label lbRating;
    private System.Windows.Forms.Label lbRatings;
    private RatingBar pbRatingRtng;
    private System.Windows.Forms.Label lbRatingRunBlocking;
    private RatingBar pbRatingKorP;
    private System.Windows.Forms.Label lbRatingKickAccuracy;
    private System.Windows.Forms.Label lbRatingKickDistance;
    private System.Windows.Forms.Label lbRatingEndurance;
    private System.Windows.Forms.Label lbRatingTackling;
    private System.Windows.Forms.Label lbRatingPassBlocking;
    private System.Windows.Forms.Label lbRatingArm;
    private System.Windows.Forms.Label lbRatingStrength;
    private System.Windows.Forms.Label lbRatingAgility;
    private System.Windows.Forms.Label lbRatingSpeed;
    private System.Windows.Forms.Label lbRatingHands;
    private System.Windows.Forms.Label lbRatingIntelligence;
    private System.Windows.Forms.Label lbRatingAccuracy;
    private RatingBar pbRatingKicA;
    private RatingBar pbRatingKicP;
    private RatingBar pbRatingKorA;
    private RatingBar pbRatingTakl;
    private RatingBar pbRatingPasP;
    private RatingBar pbRatingAccu;
    private RatingBar pbRatingIntl;
    private RatingBar pbRatingHans;
    private RatingBar pbRatingSpee;
    private RatingBar pbRatingArmS;
    private RatingBar pbRatingAgil;
    private RatingBar pbRatingStre;
    private RatingBar pbRatingRtng2;
    private RatingBar pbRatingKorP2;
    private RatingBar pbRatingKicA2;
    private RatingBar pbRatingKicP2;
    private RatingBar pbRatingKorA2;
    private RatingBar pbRatingTakl2;
    private RatingBar pbRatingPasP2;
    private RatingBar pbRatingAccu2;
    private RatingBar pbRatingIntl2;
    private RatingBar pbRatingHans2;
    private RatingBar pbRatingSpee2;
    private RatingBar pbRatingArmS2;
    private RatingBar pbRatingAgil2;
    private RatingBar pbRatingStre2;
    private System.Windows.Forms.Label lbKick_Accuracy2;
    private System.Windows.Forms.Label lbKick_Distance2;
    private System.Windows.Forms.Label lbEndurance2;
    private System.Windows.Forms.Label lbRun_Blocking2;
    private System.Windows.Forms.Label lbPass_Blocking2;
    private System.Windows.Forms.Label lbHands2;
    private System.Windows.Forms.Label lbSpeed2;
    private System.Windows.Forms.Label lbTackling2;
    private System.Windows.Forms.Label lbAccuracy2;
    private System.Windows.Forms.Label lbIntelligence2;
    private System.Windows.Forms.Label lbArm2;
    private System.Windows.Forms.Label lbAgility2;
    private System.Windows.Forms.Label lbStrength2;
    private System.Windows.Forms.Label lbRating2;
    private System.Windows.Forms.Label lbResign;
    private System.Windows.Forms.PictureBox pbPlayerPicture;
    private System.Windows.Forms.Label lbDrafted;
    private System.Windows.Forms.Label lbContract;
    private System.Windows.Forms.Label lbAge;
    private System.Windows.Forms.Label lbCol;
    private System.Windows.Forms.Label lbExp;
    private System.Windows.Forms.Label lbWt;
    private System.Windows.Forms.Label lbHt;
    private System.Windows.Forms.Label lbPlayer1;
    private System.Windows.Forms.Label lbResign2;
    private System.Windows.Forms.PictureBox pbPlayerPicture2;
    private System.Windows.Forms.Label lbDrafted2;
    private System.Windows.Forms.Label lbContract2;
    private System.Windows.Forms.Label lbAge2;
    private System.Windows.Forms.Label lbCol2;
    private System.Windows.Forms.Label lbExp2;
    private System.Windows.Forms.Label lbWt2;
    private System.Windows.Forms.Label lbHt2;
    private System.Windows.Forms.Label lbPlayer2;
    private System.Windows.Forms.ComboBox cbPlayer1;
    private System.Windows.Forms.Label lbHeader1;
    private System.Windows.Forms.Label lbHeader2;
    private System.Windows.Forms.ComboBox cbPlayer2;
    private System.Windows.Forms.Label lbTeam1;
    private System.Windows.Forms.Label lbTeam2;
    private NavigationBrowser wbPlayer1;
    private NavigationBrowser wbPlayer2;
    private System.Windows.Forms.PictureBox pbLogo1;
    private System.Windows.Forms.PictureBox pbLogo2;
    private System.Windows.Forms.ComboBox cbTeam1;
    private System.Windows.Forms.ComboBox cbTeam2;
    private System.Windows.Forms.ComboBox cbPosition1;
    private System.Windows.Forms.ComboBox cbPosition2;
}
