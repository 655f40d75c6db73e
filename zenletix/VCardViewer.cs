/*
 * Shows a parsed vCard file on five tab pages (General, Name, Home, Work, Note) and lets the user
 * change the photo and the email list in place. The constructor builds every control in code and
 * then blanks them. The host then calls Open, which records the path, parses the file into
 * m_pVCard and hands that card to LoadCard. LoadCard copies the card's values into the controls
 * through the FindPhoneNumber, GetPhoneNumber and FindAddress lookups. Each email list row keeps
 * in its Tag the EmailAddress of m_pVCard that it shows, so the add, remove and set-default
 * handlers change the card and the list together. Only Open is overridden from the base viewer, so
 * every Supports flag stays false and nothing reads the other boxes or the photo back into the
 * card.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LumiSoft.Net.Mime.vCard;

using ObmeNex.Views.Core;
using System.Diagnostics;
using Strings = AltaNo.Transit.Strings;

/// <summary>
/// VCard viewer.
/// </summary>
[ExtensionsGroupName("VCard Files")]
[SupportedExtensions("VCF")]
internal sealed class VCardViewer : ObmeNex.Views.Core.Viewer
{
    #region class VCardViewer

    #region Controls

    /// <summary>
    /// Disposed in Dispose when it is set. The controls built in BuildPages are not placed in it;
    /// they are released through the control tree instead.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Holds the five pages in a fixed order, so TabPages[0] to [4] are General, Name, Home, Work
    /// and Note, and BuildPages fills each page by that index.
    /// </summary>
    private TabControl tabControl;
    /// <summary>
    /// A 32-pixel icon at the top left of the General page. Every page repeats the same icon,
    /// header and separator layout at the same coordinates.
    /// </summary>
    private PictureBox generalIcon;
    private Label generalHeader;
    /// <summary>
    /// A GroupBox only 3 pixels high, drawn as a horizontal rule under the page header.
    /// </summary>
    private GroupBox generalLine;
    /// <summary>
    /// Shows card.Photo when the card has one, otherwise a placeholder image whose Tag is
    /// "Missing". StretchImage squeezes any picture into 100 by 120 pixels.
    /// </summary>
    private PictureBox photoBox;
    /// <summary>
    /// Holds the "Change" and "Clear" photo buttons. OnPhotoToolStripItemClicked tells them apart
    /// by item Name, not by position.
    /// </summary>
    private ToolStrip photoToolStrip;
    private Label generalNameLabel;
    /// <summary>
    /// Read-only copy of the card's formatted name. The General page shows values in labels, while
    /// the other pages use editable boxes.
    /// </summary>
    private Label generalNameValue;
    private Label generalEmailLabel;
    /// <summary>
    /// Its Text is the preferred address, or the first one when none is preferred, and clicking it
    /// launches that text after "mailto:".
    /// </summary>
    private LinkLabel generalEmailLink;
    private Label generalHomePhoneLabel;
    private Label generalHomePhoneValue;
    private Label generalPagerLabel;
    private Label generalPagerValue;
    private Label generalMobileLabel;
    private Label generalMobileValue;
    private Label generalHomePageLabel;
    /// <summary>
    /// Shares OnUrlLinkClicked with generalWorkPageLink; the handler reads the Text of whichever
    /// label raised the click.
    /// </summary>
    private LinkLabel generalHomePageLink;
    private Label generalWorkPhoneLabel;
    private Label generalWorkPhoneValue;
    private Label generalWorkFaxLabel;
    private Label generalWorkFaxValue;
    private Label generalJobTitleLabel;
    private Label generalJobTitleValue;
    private Label generalDepartmentLabel;
    private Label generalDepartmentValue;
    private Label generalUnitLabel;
    private Label generalUnitValue;
    private Label generalCompanyLabel;
    private Label generalCompanyValue;
    private Label generalWorkPageLabel;
    private LinkLabel generalWorkPageLink;
    private PictureBox nameIcon;
    private Label nameHeader;
    private GroupBox nameLine;
    private Label firstNameLabel;
    private TextBox firstNameBox;
    private Label middleNameLabel;
    private TextBox middleNameBox;
    private Label lastNameLabel;
    private TextBox lastNameBox;
    private Label prefixLabel;
    private TextBox prefixBox;
    private Label formattedNameLabel;
    /// <summary>
    /// OnNameChanged fills it with name orderings. LoadCard then sets its Text to the card's
    /// formatted name, which need not be one of those items.
    /// </summary>
    private ComboBox formattedNameCombo;
    private Label nicknameLabel;
    private TextBox nicknameBox;
    private Label birthDateLabel;
    /// <summary>
    /// Uses a check box because a DateTimePicker always holds some date; unchecked here means the
    /// card has no birth date.
    /// </summary>
    private DateTimePicker birthDatePicker;
    private Label emailLabel;
    private TextBox emailBox;
    /// <summary>
    /// Each item's Tag is the EmailAddress it shows. Its Text is the address, with " [*]" appended
    /// when that address carries the Preferred flag.
    /// </summary>
    private ListView emailList;
    /// <summary>
    /// Adds the text of emailBox as a new address to both m_pVCard and emailList.
    /// </summary>
    private Button addEmailButton;
    /// <summary>
    /// Enabled only while emailList has a selection; it removes the first selected address from
    /// card and list.
    /// </summary>
    private Button removeEmailButton;
    /// <summary>
    /// Enabled only while emailList has a selection; it moves the Preferred flag to the first
    /// selected address.
    /// </summary>
    private Button defaultEmailButton;
    private PictureBox homeIcon;
    private Label homeHeader;
    private GroupBox homeLine;
    private Label homeStreetLabel;
    /// <summary>
    /// Multiline and 50 pixels high, so a street address can span several lines.
    /// </summary>
    private TextBox homeStreetBox;
    private Label homePhoneLabel;
    private TextBox homePhoneBox;
    private Label homeFaxLabel;
    private TextBox homeFaxBox;
    private Label homeCityLabel;
    private TextBox homeCityBox;
    private Label homeMobileLabel;
    private TextBox homeMobileBox;
    private Label homeRegionLabel;
    private TextBox homeRegionBox;
    private Label homePostalCodeLabel;
    private TextBox homePostalCodeBox;
    private Label homeCountryLabel;
    private TextBox homeCountryBox;
    private Label homePageLabel;
    private TextBox homePageBox;
    private PictureBox workIcon;
    private Label workHeader;
    private GroupBox workLine;
    private Label workCompanyLabel;
    private TextBox workCompanyBox;
    private Label workTitleLabel;
    private TextBox workTitleBox;
    private Label workStreetLabel;
    private TextBox workStreetBox;
    private Label workDepartmentLabel;
    private TextBox workDepartmentBox;
    private Label workUnitLabel;
    private TextBox workUnitBox;
    private Label workCityLabel;
    private TextBox workCityBox;
    private Label workPhoneLabel;
    private TextBox workPhoneBox;
    private Label workRegionLabel;
    private TextBox workRegionBox;
    private Label workFaxLabel;
    private TextBox workFaxBox;
    private Label workPostalCodeLabel;
    private TextBox workPostalCodeBox;
    private Label workPagerLabel;
    private TextBox workPagerBox;
    private Label workCountryLabel;
    private TextBox workCountryBox;
    private Label workPageLabel;
    private TextBox workPageBox;
    private PictureBox noteIcon;
    private Label noteHeader;
    private GroupBox noteLine;
    private Label noteLabel;
    /// <summary>
    /// Multiline box that holds the whole NoteText of the card.
    /// </summary>
    private TextBox noteBox;
    #endregion Controls

    /// <summary>
    /// Holds parsed VCard file.
    /// </summary>
    private vCard m_pVCard = null;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public VCardViewer()
    {
        // Must be called, creates viewer gui.
        InitializeComponent();
        // Creates every control and must run before ClearCard, which sets text on those fields and
        // would throw NullReferenceException while they are still null.
        BuildPages();
        // Puts the placeholder photo and empty values in place, so the viewer shows a blank card
        // before Open is called.
        ClearCard();

        // VCF parser.
        m_pVCard = new vCard();
    }
    /// <summary>
    /// Cleans up any depencies.
    /// </summary>
    /// <param name="disposeresources"></param>
    protected override void Dispose(bool disposeresources)
    {
        // Disposes components only on an explicit Dispose (disposeresources true) and only when it
        // is set. On the finalizer path, managed objects are left alone.
        if((disposeresources) && (this.components != null))
        {
            this.components.Dispose();
        }
        // Base disposal also disposes the child controls: tabControl and everything BuildPages
        // added to its pages.
        base.Dispose(disposeresources);
    }
    #region Methods

    /// <summary>
    /// Gives the base viewer's Appearance, which its getter creates on first use, a black fore
    /// colour. SuspendLayout and ResumeLayout(false) batch these changes without forcing a layout
    /// pass.
    /// </summary>
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Appearance.ForeColor = System.Drawing.Color.Black;
        this.Appearance.Options.UseForeColor = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.Name = "VCardViewer";
        this.ResumeLayout(false);
    }
    /// <summary>
    /// Browses and loads VCard file.
    /// </summary>
    /// <param name="file">File name with path.</param>
    public override void Open(string file)
    {
        // Records the path first, so FilePath is already set even if parsing then fails.
        base.Open(file);

        // Create VCard object and parse file.
        m_pVCard = new vCard();
        // A fresh card replaces the previous one, so email edits made on the last card are
        // dropped. If Parse throws, m_pVCard is already the new empty card and LoadCard is never
        // reached, so the controls keep showing the previous card.
        m_pVCard.Parse(file);

        // Load VCard info to info tab.
        LoadCard(m_pVCard);
    }
    /// <summary>
    /// Builds viewer TAB pages and controls, this must be called in viewer constructor.
    /// </summary>
    private void BuildPages()
    {
        #region General

        #region TabPage

        // Builds all five pages in code. The pages are created by title first, then each control
        // gets a fixed pixel size and location, and only at the end are the controls added to
        // their page by index.
        tabControl = new TabControl();
        tabControl.Size = new Size(485,350);
        // Fill docking sizes the tab control to the viewer, so the Size and Location set around
        // this line are overridden once it is docked.
        tabControl.Dock = DockStyle.Fill;
        tabControl.Location = new Point(5,5);
        // Tab titles come from ObmeNex.Views.Core.Strings. The field captions below use the
        // Strings alias, which names AltaNo.Transit.Strings.
        tabControl.TabPages.Add(ObmeNex.Views.Core.Strings.General);
        tabControl.TabPages.Add(ObmeNex.Views.Core.Strings.Name);
        tabControl.TabPages.Add(ObmeNex.Views.Core.Strings.Home);
        tabControl.TabPages.Add(ObmeNex.Views.Core.Strings.Work);
        tabControl.TabPages.Add(ObmeNex.Views.Core.Strings.Note);

        // The tab control is the viewer's only direct child; every other control lives on one of
        // its pages.
        this.Controls.Add(tabControl);

        #region General page

        // Each page header has the same layout: a 32-pixel icon at (10,10), a 300-pixel label
        // beside it at x 45, and a separator at y 50.
        generalIcon = new PictureBox();
        generalIcon.Size = new Size(32,32);
        generalIcon.Location = new Point(10,10);
        // Icons are loaded by resource name and converted to bitmaps, because PictureBox shows an
        // Image, not an Icon.
        generalIcon.Image = ResourceLoader.LoadIcon("Views.Contact.General.png").ToBitmap();

        generalHeader = new Label();
        generalHeader.Size = new Size(300,32);
        generalHeader.Location = new Point(45,10);
        generalHeader.TextAlign = ContentAlignment.MiddleLeft;
        generalHeader.Text = "General information";

        generalLine = new GroupBox();
        generalLine.Size = new Size(465,3);
        generalLine.Location = new Point(5,50);

        // The photo sits on the right of the General page, spanning y 60 to 180, with its toolbar
        // directly below.
        photoBox = new PictureBox();
        photoBox.Size = new Size(100,120);
        photoBox.Location = new Point(365,60);
        photoBox.SizeMode = PictureBoxSizeMode.StretchImage;

        #region Toolbuttons strip

        // Toolstrips
        photoToolStrip = new ToolStrip();
        // Placed at y 180, the row where the 120-pixel photo above ends.
        photoToolStrip.Size = new Size(100,20);
        photoToolStrip.Location = new Point(365,180);
        // Without docking, the strip stays at its Location instead of snapping to an edge of the
        // page.
        photoToolStrip.Dock = DockStyle.None;
        // Takes the viewer's back colour so the strip blends into the page around the photo.
        photoToolStrip.BackColor = this.BackColor;
        photoToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        // Professional rendering with the grip hidden keeps the strip looking like two plain
        // buttons.
        photoToolStrip.RenderMode = ToolStripRenderMode.Professional;

        // Browse photo toolbutton
        photoToolStrip.Items.Add(new ToolStripButton(String.Empty,ResourceLoader.LoadIcon("Views.Common.Open.png").ToBitmap(),null,"Change"));
        // Clear image toolbutton
        photoToolStrip.Items.Add(new ToolStripButton(String.Empty,ResourceLoader.LoadIcon("Views.Common.Clear.png").ToBitmap(),null,"Clear"));
        // CLick event
        photoToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(OnPhotoToolStripItemClicked);

        #endregion

        // General page rows pair a right-aligned 150-pixel caption at x 0 with a 300-pixel value
        // at x 155. There is one row every 20 pixels, from y 60 down to y 300.
        generalNameLabel = new Label();
        generalNameLabel.Size = new Size(150,20);
        generalNameLabel.Location = new Point(0,60);
        generalNameLabel.TextAlign = ContentAlignment.MiddleRight;
        // The Strings alias names AltaNo.Transit.Strings, so the captions come from that class and
        // not from the tab-title strings.
        generalNameLabel.Text = Strings.FormattedName;

        // Value labels stay empty until LoadCard fills them, and ClearCard resets each one to
        // string.Empty.
        generalNameValue = new Label();
        generalNameValue.Size = new Size(300,20);
        generalNameValue.Location = new Point(155,60);
        generalNameValue.TextAlign = ContentAlignment.MiddleLeft;

        generalEmailLabel = new Label();
        generalEmailLabel.Size = new Size(150,20);
        generalEmailLabel.Location = new Point(0,80);
        generalEmailLabel.TextAlign = ContentAlignment.MiddleRight;
        generalEmailLabel.Text = Strings.EmailAddress;

        generalEmailLink = new LinkLabel();
        generalEmailLink.Size = new Size(300,20);
        generalEmailLink.Location = new Point(155,80);
        generalEmailLink.TextAlign = ContentAlignment.MiddleLeft;
        // Only the email link is wired to the mailto handler; the two website links use
        // OnUrlLinkClicked.
        generalEmailLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnEmailLinkClicked);

        generalHomePhoneLabel = new Label();
        generalHomePhoneLabel.Size = new Size(150,20);
        generalHomePhoneLabel.Location = new Point(0,100);
        generalHomePhoneLabel.TextAlign = ContentAlignment.MiddleRight;
        generalHomePhoneLabel.Text = Strings.HomeNumber;

        generalHomePhoneValue = new Label();
        generalHomePhoneValue.Size = new Size(300,20);
        generalHomePhoneValue.Location = new Point(155,100);
        generalHomePhoneValue.TextAlign = ContentAlignment.MiddleLeft;

        generalPagerLabel = new Label();
        generalPagerLabel.Size = new Size(150,20);
        generalPagerLabel.Location = new Point(0,120);
        generalPagerLabel.TextAlign = ContentAlignment.MiddleRight;
        generalPagerLabel.Text = Strings.Pager;

        generalPagerValue = new Label();
        generalPagerValue.Size = new Size(300,20);
        generalPagerValue.Location = new Point(155,120);
        generalPagerValue.TextAlign = ContentAlignment.MiddleLeft;

        generalMobileLabel = new Label();
        generalMobileLabel.Size = new Size(150,20);
        generalMobileLabel.Location = new Point(0,140);
        generalMobileLabel.TextAlign = ContentAlignment.MiddleRight;
        generalMobileLabel.Text = Strings.MobileNumber;

        generalMobileValue = new Label();
        generalMobileValue.Size = new Size(300,20);
        generalMobileValue.Location = new Point(155,140);
        generalMobileValue.TextAlign = ContentAlignment.MiddleLeft;

        generalHomePageLabel = new Label();
        generalHomePageLabel.Size = new Size(150,20);
        generalHomePageLabel.Location = new Point(0,160);
        generalHomePageLabel.TextAlign = ContentAlignment.MiddleRight;
        generalHomePageLabel.Text = Strings.WebSite;

        generalHomePageLink = new LinkLabel();
        generalHomePageLink.Size = new Size(300,20);
        generalHomePageLink.Location = new Point(155,160);
        generalHomePageLink.TextAlign = ContentAlignment.MiddleLeft;
        // The home and work website links share this handler, which reads the clicked label's own
        // Text.
        generalHomePageLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnUrlLinkClicked);

        generalWorkPhoneLabel = new Label();
        generalWorkPhoneLabel.Size = new Size(150,20);
        generalWorkPhoneLabel.Location = new Point(0,180);
        generalWorkPhoneLabel.TextAlign = ContentAlignment.MiddleRight;
        generalWorkPhoneLabel.Text = Strings.WorkNumber;

        generalWorkPhoneValue = new Label();
        generalWorkPhoneValue.Size = new Size(300,20);
        generalWorkPhoneValue.Location = new Point(155,180);
        generalWorkPhoneValue.TextAlign = ContentAlignment.MiddleLeft;

        generalWorkFaxLabel = new Label();
        generalWorkFaxLabel.Size = new Size(150,20);
        generalWorkFaxLabel.Location = new Point(0,200);
        generalWorkFaxLabel.TextAlign = ContentAlignment.MiddleRight;
        generalWorkFaxLabel.Text = Strings.Fax;

        generalWorkFaxValue = new Label();
        generalWorkFaxValue.Size = new Size(300,20);
        generalWorkFaxValue.Location = new Point(155,200);
        generalWorkFaxValue.TextAlign = ContentAlignment.MiddleLeft;

        generalJobTitleLabel = new Label();
        generalJobTitleLabel.Size = new Size(150,20);
        generalJobTitleLabel.Location = new Point(0,220);
        generalJobTitleLabel.TextAlign = ContentAlignment.MiddleRight;
        generalJobTitleLabel.Text = Strings.Occupation;

        generalJobTitleValue = new Label();
        generalJobTitleValue.Size = new Size(300,20);
        generalJobTitleValue.Location = new Point(155,220);
        generalJobTitleValue.TextAlign = ContentAlignment.MiddleLeft;

        generalDepartmentLabel = new Label();
        generalDepartmentLabel.Size = new Size(150,20);
        generalDepartmentLabel.Location = new Point(0,240);
        generalDepartmentLabel.TextAlign = ContentAlignment.MiddleRight;
        generalDepartmentLabel.Text = Strings.Department;

        generalDepartmentValue = new Label();
        generalDepartmentValue.Size = new Size(300,20);
        generalDepartmentValue.Location = new Point(155,240);
        generalDepartmentValue.TextAlign = ContentAlignment.MiddleLeft;

        generalUnitLabel = new Label();
        generalUnitLabel.Size = new Size(150,20);
        generalUnitLabel.Location = new Point(0,260);
        generalUnitLabel.TextAlign = ContentAlignment.MiddleRight;
        generalUnitLabel.Text = Strings.Unit;

        generalUnitValue = new Label();
        generalUnitValue.Size = new Size(300,20);
        generalUnitValue.Location = new Point(155,260);
        generalUnitValue.TextAlign = ContentAlignment.MiddleLeft;

        generalCompanyLabel = new Label();
        generalCompanyLabel.Size = new Size(150,20);
        generalCompanyLabel.Location = new Point(0,280);
        generalCompanyLabel.TextAlign = ContentAlignment.MiddleRight;
        // Organization caption; its value is the first ';' part of the card's ORG text.
        generalCompanyLabel.Text = Strings.Organization; 

        generalCompanyValue = new Label();
        generalCompanyValue.Size = new Size(300,20);
        generalCompanyValue.Location = new Point(155,280);
        generalCompanyValue.TextAlign = ContentAlignment.MiddleLeft;

        generalWorkPageLabel = new Label();
        generalWorkPageLabel.Size = new Size(150,20);
        generalWorkPageLabel.Location = new Point(0,300);
        generalWorkPageLabel.TextAlign = ContentAlignment.MiddleRight;
        // Same caption as the home website row, because both rows show a website: this one holds
        // WorkURL.
        generalWorkPageLabel.Text = Strings.WebSite;

        generalWorkPageLink = new LinkLabel();
        generalWorkPageLink.Size = new Size(300,20);
        generalWorkPageLink.Location = new Point(155,300);
        generalWorkPageLink.TextAlign = ContentAlignment.MiddleLeft;
        generalWorkPageLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnUrlLinkClicked);
        
        #endregion

        #region Name page

        // Name page header; it uses the same icon, label and separator layout as the General page.
        nameIcon = new PictureBox();
        nameIcon.Size = new Size(32,32);
        nameIcon.Location = new Point(10,10);
        nameIcon.Image = ResourceLoader.LoadIcon("Views.Contact.Name.png").ToBitmap();

        nameHeader = new Label();
        nameHeader.Size = new Size(300,32);
        nameHeader.Location = new Point(45,10);
        nameHeader.TextAlign = ContentAlignment.MiddleLeft;
        nameHeader.Text = "Name";

        nameLine = new GroupBox();
        nameLine.Size = new Size(465,3);
        nameLine.Location = new Point(5,50);                     

        // Name page rows are 25 pixels apart: first, middle and last name share y 60, and prefix
        // and formatted name share y 85.
        firstNameLabel = new Label();
        firstNameLabel.Size = new Size(70,20);
        firstNameLabel.Location = new Point(0,60);
        firstNameLabel.TextAlign = ContentAlignment.MiddleRight;
        firstNameLabel.Text = Strings.FirstName;

        firstNameBox = new TextBox();
        firstNameBox.Size = new Size(70,20);
        firstNameBox.Location = new Point(75,60);            
        // The first, middle and last name boxes all raise OnNameChanged, so the formatted-name
        // choices follow every change. The prefix and nickname boxes have no such handler.
        firstNameBox.TextChanged += new EventHandler(OnNameChanged);

        middleNameLabel = new Label();
        middleNameLabel.Size = new Size(70,20);
        middleNameLabel.Location = new Point(150,60);
        middleNameLabel.TextAlign = ContentAlignment.MiddleRight;
        middleNameLabel.Text = Strings.MiddleName;

        middleNameBox = new TextBox();
        middleNameBox.Size = new Size(70,20);
        middleNameBox.Location = new Point(225,60);
        middleNameBox.TextChanged += new EventHandler(OnNameChanged);

        lastNameLabel = new Label();
        lastNameLabel.Size = new Size(70,20);
        lastNameLabel.Location = new Point(300,60);
        lastNameLabel.TextAlign = ContentAlignment.MiddleRight;
        lastNameLabel.Text = Strings.LastName;

        // Created between the last-name label and box. Creation order does not matter, because
        // controls are only added to the page at the end of BuildPages.
        formattedNameCombo = new ComboBox();
        formattedNameCombo.Size = new Size(240,20);
        formattedNameCombo.Location = new Point(225,85);

        lastNameBox = new TextBox();
        lastNameBox.Size = new Size(90,20);
        lastNameBox.Location = new Point(375,60);
        lastNameBox.TextChanged += new EventHandler(OnNameChanged);

        prefixLabel = new Label();
        prefixLabel.Size = new Size(70,20);
        prefixLabel.Location = new Point(0,85);
        prefixLabel.TextAlign = ContentAlignment.MiddleRight;
        prefixLabel.Text = Strings.Prefix;

        prefixBox = new TextBox();
        prefixBox.Size = new Size(70,20);
        prefixBox.Location = new Point(75,85);

        formattedNameLabel = new Label();
        formattedNameLabel.Size = new Size(70,20);
        formattedNameLabel.Location = new Point(150,85);
        formattedNameLabel.TextAlign = ContentAlignment.MiddleRight;
        formattedNameLabel.Text = Strings.FormattedName;

        nicknameLabel = new Label();
        nicknameLabel.Size = new Size(70,20);
        nicknameLabel.Location = new Point(0,110);
        nicknameLabel.TextAlign = ContentAlignment.MiddleRight;
        nicknameLabel.Text = Strings.Nickname;

        nicknameBox = new TextBox();
        nicknameBox.Size = new Size(70,20);
        nicknameBox.Location = new Point(75,110);

        birthDateLabel = new Label();
        birthDateLabel.Size = new Size(70,20);
        birthDateLabel.Location = new Point(0,135);
        birthDateLabel.TextAlign = ContentAlignment.MiddleRight;
        birthDateLabel.Text = Strings.BirthDate;

        birthDatePicker = new DateTimePicker();
        birthDatePicker.Size = new Size(100,20);
        birthDatePicker.Location = new Point(75,135);
        birthDatePicker.Format = DateTimePickerFormat.Short;
        // ShowCheckBox lets the picker mean "no date". Checked starts false, and only LoadCard
        // sets it true, when the card has a birth date.
        birthDatePicker.ShowCheckBox = true;
        birthDatePicker.Checked = false;

        emailLabel = new Label();
        emailLabel.Size = new Size(70,20);
        emailLabel.Location = new Point(0,165);
        emailLabel.TextAlign = ContentAlignment.MiddleRight;
        emailLabel.Text = Strings.EmailAddress;

        emailBox = new TextBox();
        emailBox.Size = new Size(300,20);
        emailBox.Location = new Point(75,165);

        // A single image at index 0, used by every email item.
        ImageList emailImages = new ImageList();
        emailImages.Images.Add(ResourceLoader.LoadIcon("Views.Contact.Mail.Tiny.png"));

        // Emails List View            
        emailList = new ListView();
        emailList.Size = new Size(300,100);
        emailList.Location = new Point(75,190);
        emailList.View = View.SmallIcon;
        // Keeps the selected address highlighted while focus moves to the Remove or Set-as-default
        // button.
        emailList.HideSelection = false;
        emailList.FullRowSelect = true;
        emailList.SmallImageList = emailImages;
        emailList.Font = new Font(emailList.Font,FontStyle.Bold);
        emailList.Columns.Add(Strings.EmailAddresses, 280);
        // Selection changes switch the Remove and Set-as-default buttons on and off.
        emailList.SelectedIndexChanged += new EventHandler(OnEmailSelectionChanged);

        // Add
        addEmailButton = new Button();
        addEmailButton.Size = new Size(90,20);
        addEmailButton.Location = new Point(385,165);
        addEmailButton.Text = Strings.Add;
        addEmailButton.Click += new EventHandler(OnAddEmail);

        // Remove
        removeEmailButton = new Button();
        removeEmailButton.Size = new Size(90,20);
        removeEmailButton.Location = new Point(385,190);
        // Starts disabled because nothing is selected yet; OnEmailSelectionChanged enables it.
        removeEmailButton.Enabled = false;
        removeEmailButton.Text = Strings.Remove;
        removeEmailButton.Click += new EventHandler(OnRemoveEmail);

        defaultEmailButton = new Button();
        defaultEmailButton.Size = new Size(90,20);
        defaultEmailButton.Location = new Point(385,215);
        // Starts disabled for the same reason as the Remove button.
        defaultEmailButton.Enabled = false;
        defaultEmailButton.Text = Strings.SetAsDefault;
        defaultEmailButton.Click += new EventHandler(OnSetDefaultEmail);            
        
        #endregion

        #region Home

        homeIcon = new PictureBox();
        homeIcon.Size = new Size(32,32);
        homeIcon.Location = new Point(10,10);
        homeIcon.Image = ResourceLoader.LoadIcon("Views.Contact.Home.png").ToBitmap();

        homeHeader = new Label();
        homeHeader.Size = new Size(300,32);
        homeHeader.Location = new Point(45,10);
        homeHeader.TextAlign = ContentAlignment.MiddleLeft;
        homeHeader.Text = "Home";

        homeLine = new GroupBox();
        homeLine.Size = new Size(465,3);
        homeLine.Location = new Point(5,50);                     

        homeStreetLabel = new Label();
        homeStreetLabel.Size = new Size(100,20);
        homeStreetLabel.Location = new Point(0,60);
        homeStreetLabel.TextAlign = ContentAlignment.MiddleRight;
        homeStreetLabel.Text = "Street";

        homeStreetBox = new TextBox();
        // Multiline and 50 pixels high (y 60 to 110), so the city row starts lower, at y 115, to
        // leave room.
        homeStreetBox.Size = new Size(130,50);
        homeStreetBox.Location = new Point(105,60);
        homeStreetBox.Multiline = true;

        homePhoneLabel = new Label();
        homePhoneLabel.Size = new Size(70,20);
        homePhoneLabel.Location = new Point(240,60);
        homePhoneLabel.TextAlign = ContentAlignment.MiddleRight;
        homePhoneLabel.Text = Strings.Telephone;

        homePhoneBox = new TextBox();
        homePhoneBox.Size = new Size(150,20);
        homePhoneBox.Location = new Point(315,60);

        homeFaxLabel = new Label();
        homeFaxLabel.Size = new Size(70,20);
        homeFaxLabel.Location = new Point(240,85);
        homeFaxLabel.TextAlign = ContentAlignment.MiddleRight;
        homeFaxLabel.Text = Strings.Fax;

        homeFaxBox = new TextBox();
        homeFaxBox.Size = new Size(150,20);
        homeFaxBox.Location = new Point(315,85);

        homeCityLabel = new Label();
        homeCityLabel.Size = new Size(100,20);
        homeCityLabel.Location = new Point(0,115);
        homeCityLabel.TextAlign = ContentAlignment.MiddleRight;
        homeCityLabel.Text = "City";

        homeCityBox = new TextBox();
        homeCityBox.Size = new Size(130,20);
        homeCityBox.Location = new Point(105,115);

        homeMobileLabel = new Label();
        homeMobileLabel.Size = new Size(70,20);
        homeMobileLabel.Location = new Point(240,115);
        homeMobileLabel.TextAlign = ContentAlignment.MiddleRight;
        homeMobileLabel.Text = Strings.MobileNumber;

        homeMobileBox = new TextBox();
        homeMobileBox.Size = new Size(150,20);
        homeMobileBox.Location = new Point(315,115);

        homeRegionLabel = new Label();
        homeRegionLabel.Size = new Size(100,20);
        homeRegionLabel.Location = new Point(0,140);
        homeRegionLabel.TextAlign = ContentAlignment.MiddleRight;
        homeRegionLabel.Text = "Region";

        homeRegionBox = new TextBox();
        homeRegionBox.Size = new Size(130,20);
        homeRegionBox.Location = new Point(105,140);

        homePostalCodeLabel = new Label();
        homePostalCodeLabel.Size = new Size(100,20);
        homePostalCodeLabel.Location = new Point(0,165);
        homePostalCodeLabel.TextAlign = ContentAlignment.MiddleRight;
        homePostalCodeLabel.Text = Strings.PostalCode;

        homePostalCodeBox = new TextBox();
        homePostalCodeBox.Size = new Size(130,20);
        homePostalCodeBox.Location = new Point(105,165);

        homeCountryLabel = new Label();
        homeCountryLabel.Size = new Size(100,20);
        homeCountryLabel.Location = new Point(0,190);
        homeCountryLabel.TextAlign = ContentAlignment.MiddleRight;
        homeCountryLabel.Text = "Country";

        homeCountryBox = new TextBox();
        homeCountryBox.Size = new Size(130,20);
        homeCountryBox.Location = new Point(105,190);

        homePageLabel = new Label();
        homePageLabel.Size = new Size(100,20);
        // The website row sits at y 225, a wider gap below the country row at y 190, and its box
        // spans most of the page width.
        homePageLabel.Location = new Point(0,225);
        homePageLabel.TextAlign = ContentAlignment.MiddleRight;
        homePageLabel.Text = Strings.WebSite;

        homePageBox = new TextBox();
        homePageBox.Size = new Size(360,20);
        homePageBox.Location = new Point(105,225);

        #endregion

        #region Work

        workIcon = new PictureBox();
        workIcon.Size = new Size(32,32);
        workIcon.Location = new Point(10,10);
        workIcon.Image = ResourceLoader.LoadIcon("Views.Contact.Work.png").ToBitmap();

        workHeader = new Label();
        workHeader.Size = new Size(300,32);
        workHeader.Location = new Point(45,10);
        workHeader.TextAlign = ContentAlignment.MiddleLeft;
        workHeader.Text = "Work";

        workLine = new GroupBox();
        workLine.Size = new Size(465,3);
        workLine.Location = new Point(5,50);                     

        workCompanyLabel = new Label();
        workCompanyLabel.Size = new Size(100,20);
        workCompanyLabel.Location = new Point(0,60);
        workCompanyLabel.TextAlign = ContentAlignment.MiddleRight;
        workCompanyLabel.Text = Strings.Organization;

        workCompanyBox = new TextBox();
        workCompanyBox.Size = new Size(130,20);
        workCompanyBox.Location = new Point(105,60);

        workTitleLabel = new Label();
        workTitleLabel.Size = new Size(70,20);
        workTitleLabel.Location = new Point(240,60);
        workTitleLabel.TextAlign = ContentAlignment.MiddleRight;
        workTitleLabel.Text = Strings.Occupation;

        workTitleBox = new TextBox();
        workTitleBox.Size = new Size(130,20);
        workTitleBox.Location = new Point(331,60);

        workStreetLabel = new Label();
        workStreetLabel.Size = new Size(100,20);
        workStreetLabel.Location = new Point(0,85);
        workStreetLabel.TextAlign = ContentAlignment.MiddleRight;
        workStreetLabel.Text = Strings.Address;

        workStreetBox = new TextBox();
        // Multiline like the home street box; it spans y 85 to 135, and the city row starts at y
        // 140.
        workStreetBox.Size = new Size(130,50);
        workStreetBox.Location = new Point(105,85);
        workStreetBox.Multiline = true;

        workDepartmentLabel = new Label();
        workDepartmentLabel.Size = new Size(70,20);
        workDepartmentLabel.Location = new Point(240,85);
        workDepartmentLabel.TextAlign = ContentAlignment.MiddleRight;
        workDepartmentLabel.Text = Strings.Department;

        workDepartmentBox = new TextBox();
        workDepartmentBox.Size = new Size(130,20);
        workDepartmentBox.Location = new Point(331,85);

        workUnitLabel = new Label();
        workUnitLabel.Size = new Size(70,20);
        workUnitLabel.Location = new Point(240,110);
        workUnitLabel.TextAlign = ContentAlignment.MiddleRight;
        workUnitLabel.Text = Strings.Unit;

        workUnitBox = new TextBox();
        workUnitBox.Size = new Size(130,20);
        workUnitBox.Location = new Point(331,110);

        workCityLabel = new Label();
        workCityLabel.Size = new Size(100,20);
        workCityLabel.Location = new Point(0,140);
        workCityLabel.TextAlign = ContentAlignment.MiddleRight;
        workCityLabel.Text = Strings.City;

        workCityBox = new TextBox();
        workCityBox.Size = new Size(130,20);
        workCityBox.Location = new Point(105,140);

        workPhoneLabel = new Label();
        workPhoneLabel.Size = new Size(70,20);
        workPhoneLabel.Location = new Point(240,140);
        workPhoneLabel.TextAlign = ContentAlignment.MiddleRight;
        workPhoneLabel.Text = Strings.Telephone;

        workPhoneBox = new TextBox();
        workPhoneBox.Size = new Size(130,20);
        workPhoneBox.Location = new Point(331,140);

        workRegionLabel = new Label();
        workRegionLabel.Size = new Size(100,20);
        workRegionLabel.Location = new Point(0,165);
        workRegionLabel.TextAlign = ContentAlignment.MiddleRight;
        workRegionLabel.Text = Strings.Region;

        workRegionBox = new TextBox();
        workRegionBox.Size = new Size(130,20);
        workRegionBox.Location = new Point(105,165);

        workFaxLabel = new Label();
        workFaxLabel.Size = new Size(70,20);
        workFaxLabel.Location = new Point(240,165);
        workFaxLabel.TextAlign = ContentAlignment.MiddleRight;
        workFaxLabel.Text = Strings.Fax;

        workFaxBox = new TextBox();
        workFaxBox.Size = new Size(130,20);
        workFaxBox.Location = new Point(331,165);

        workPostalCodeLabel = new Label();
        workPostalCodeLabel.Size = new Size(100,20);
        workPostalCodeLabel.Location = new Point(0,190);
        workPostalCodeLabel.TextAlign = ContentAlignment.MiddleRight;
        workPostalCodeLabel.Text = Strings.PostalCode;

        workPostalCodeBox = new TextBox();
        workPostalCodeBox.Size = new Size(130,20);
        workPostalCodeBox.Location = new Point(105,190);

        workPagerLabel = new Label();
        workPagerLabel.Size = new Size(70,20);
        workPagerLabel.Location = new Point(240,190);
        workPagerLabel.TextAlign = ContentAlignment.MiddleRight;
        workPagerLabel.Text = Strings.Pager;

        workPagerBox = new TextBox();
        workPagerBox.Size = new Size(130,20);
        workPagerBox.Location = new Point(331,190);

        workCountryLabel = new Label();
        workCountryLabel.Size = new Size(100,20);
        workCountryLabel.Location = new Point(0,215);
        workCountryLabel.TextAlign = ContentAlignment.MiddleRight;
        workCountryLabel.Text = Strings.Country;

        workCountryBox = new TextBox();
        workCountryBox.Size = new Size(130,20);
        workCountryBox.Location = new Point(105,215);

        workPageLabel = new Label();
        workPageLabel.Size = new Size(100,20);
        workPageLabel.Location = new Point(0,250);
        workPageLabel.TextAlign = ContentAlignment.MiddleRight;
        workPageLabel.Text = Strings.WebSite;

        workPageBox = new TextBox();
        workPageBox.Size = new Size(355,20);
        workPageBox.Location = new Point(105,250);                        

        #endregion

        #region Note

        noteIcon = new PictureBox();
        noteIcon.Size = new Size(32,32);
        noteIcon.Location = new Point(10,10);
        noteIcon.Image = ResourceLoader.LoadIcon("Views.Contact.Name.png").ToBitmap();

        noteHeader = new Label();
        noteHeader.Size = new Size(300,32);
        noteHeader.Location = new Point(45,10);
        noteHeader.TextAlign = ContentAlignment.MiddleLeft;
        noteHeader.Text = "Notes";

        noteLine = new GroupBox();
        noteLine.Size = new Size(465,3);
        noteLine.Location = new Point(5,50); 

        noteLabel = new Label();
        noteLabel.Size = new Size(150,20);
        noteLabel.Location = new Point(2,60);
        noteLabel.TextAlign = ContentAlignment.MiddleLeft;
        noteLabel.Text = Strings.GeneralNotes;

        noteBox = new TextBox();
        // The note box fills most of the Note page below its caption, at 465 by 220 pixels.
        noteBox.Size = new Size(465,220);
        noteBox.Location = new Point(5,80);
        noteBox.Multiline = true;
    
        #endregion

        // Controls are added to pages by index (0 General, 1 Name, 2 Home, 3 Work, 4 Note), which
        // must match the order of the TabPages.Add calls above. Reordering those calls would move
        // these controls onto other pages.
        tabControl.TabPages[0].Controls.Add(generalIcon);
        tabControl.TabPages[0].Controls.Add(generalHeader);
        tabControl.TabPages[0].Controls.Add(generalLine);
        tabControl.TabPages[0].Controls.Add(photoBox);
        tabControl.TabPages[0].Controls.Add(photoToolStrip);
        tabControl.TabPages[0].Controls.Add(generalNameLabel);
        tabControl.TabPages[0].Controls.Add(generalNameValue);
        tabControl.TabPages[0].Controls.Add(generalEmailLabel);
        tabControl.TabPages[0].Controls.Add(generalEmailLink);
        tabControl.TabPages[0].Controls.Add(generalHomePhoneLabel);
        tabControl.TabPages[0].Controls.Add(generalHomePhoneValue);
        tabControl.TabPages[0].Controls.Add(generalPagerLabel);
        tabControl.TabPages[0].Controls.Add(generalPagerValue);
        tabControl.TabPages[0].Controls.Add(generalMobileLabel);
        tabControl.TabPages[0].Controls.Add(generalMobileValue);
        tabControl.TabPages[0].Controls.Add(generalHomePageLabel);
        tabControl.TabPages[0].Controls.Add(generalHomePageLink);
        tabControl.TabPages[0].Controls.Add(generalWorkPhoneLabel);
        tabControl.TabPages[0].Controls.Add(generalWorkPhoneValue);
        tabControl.TabPages[0].Controls.Add(generalWorkFaxLabel);
        tabControl.TabPages[0].Controls.Add(generalWorkFaxValue);
        tabControl.TabPages[0].Controls.Add(generalJobTitleLabel);
        tabControl.TabPages[0].Controls.Add(generalJobTitleValue);
        tabControl.TabPages[0].Controls.Add(generalDepartmentLabel);
        tabControl.TabPages[0].Controls.Add(generalDepartmentValue);
        tabControl.TabPages[0].Controls.Add(generalUnitLabel);
        tabControl.TabPages[0].Controls.Add(generalUnitValue);
        tabControl.TabPages[0].Controls.Add(generalCompanyLabel);
        tabControl.TabPages[0].Controls.Add(generalCompanyValue);
        tabControl.TabPages[0].Controls.Add(generalWorkPageLabel);
        tabControl.TabPages[0].Controls.Add(generalWorkPageLink);
        // Name page: the name parts, formatted name, nickname, birth date and the email editor.
        tabControl.TabPages[1].Controls.Add(nameIcon);
        tabControl.TabPages[1].Controls.Add(nameHeader);
        tabControl.TabPages[1].Controls.Add(nameLine);
        tabControl.TabPages[1].Controls.Add(firstNameLabel);
        tabControl.TabPages[1].Controls.Add(firstNameBox);
        tabControl.TabPages[1].Controls.Add(middleNameLabel);
        tabControl.TabPages[1].Controls.Add(middleNameBox);
        tabControl.TabPages[1].Controls.Add(lastNameLabel);
        tabControl.TabPages[1].Controls.Add(lastNameBox);
        tabControl.TabPages[1].Controls.Add(prefixLabel);
        tabControl.TabPages[1].Controls.Add(prefixBox);
        tabControl.TabPages[1].Controls.Add(formattedNameLabel);
        tabControl.TabPages[1].Controls.Add(formattedNameCombo);
        tabControl.TabPages[1].Controls.Add(nicknameLabel);
        tabControl.TabPages[1].Controls.Add(nicknameBox);
        tabControl.TabPages[1].Controls.Add(birthDateLabel);
        tabControl.TabPages[1].Controls.Add(birthDatePicker);
        tabControl.TabPages[1].Controls.Add(emailLabel);
        tabControl.TabPages[1].Controls.Add(emailBox);
        tabControl.TabPages[1].Controls.Add(emailList);
        tabControl.TabPages[1].Controls.Add(addEmailButton);
        tabControl.TabPages[1].Controls.Add(removeEmailButton);
        tabControl.TabPages[1].Controls.Add(defaultEmailButton);
        // Home page: the home address, phones and website.
        tabControl.TabPages[2].Controls.Add(homeIcon);
        tabControl.TabPages[2].Controls.Add(homeHeader);
        tabControl.TabPages[2].Controls.Add(homeLine);
        tabControl.TabPages[2].Controls.Add(homeStreetLabel);
        tabControl.TabPages[2].Controls.Add(homeStreetBox);
        tabControl.TabPages[2].Controls.Add(homePhoneLabel);
        tabControl.TabPages[2].Controls.Add(homePhoneBox);
        tabControl.TabPages[2].Controls.Add(homeFaxLabel);
        tabControl.TabPages[2].Controls.Add(homeFaxBox);
        tabControl.TabPages[2].Controls.Add(homeCityLabel);
        tabControl.TabPages[2].Controls.Add(homeCityBox);
        tabControl.TabPages[2].Controls.Add(homeMobileLabel);
        tabControl.TabPages[2].Controls.Add(homeMobileBox);
        tabControl.TabPages[2].Controls.Add(homeRegionLabel);
        tabControl.TabPages[2].Controls.Add(homeRegionBox);
        tabControl.TabPages[2].Controls.Add(homePostalCodeLabel);
        tabControl.TabPages[2].Controls.Add(homePostalCodeBox);
        tabControl.TabPages[2].Controls.Add(homeCountryLabel);
        tabControl.TabPages[2].Controls.Add(homeCountryBox);
        tabControl.TabPages[2].Controls.Add(homePageLabel);
        tabControl.TabPages[2].Controls.Add(homePageBox);
        // Work page: organization parts, title, work address, phones and website.
        tabControl.TabPages[3].Controls.Add(workIcon);
        tabControl.TabPages[3].Controls.Add(workHeader);
        tabControl.TabPages[3].Controls.Add(workLine);
        tabControl.TabPages[3].Controls.Add(workCompanyLabel);
        tabControl.TabPages[3].Controls.Add(workCompanyBox);
        tabControl.TabPages[3].Controls.Add(workTitleLabel);
        tabControl.TabPages[3].Controls.Add(workTitleBox);
        tabControl.TabPages[3].Controls.Add(workStreetLabel);
        tabControl.TabPages[3].Controls.Add(workStreetBox);
        tabControl.TabPages[3].Controls.Add(workDepartmentLabel);
        tabControl.TabPages[3].Controls.Add(workDepartmentBox);
        tabControl.TabPages[3].Controls.Add(workUnitLabel);
        tabControl.TabPages[3].Controls.Add(workUnitBox);
        tabControl.TabPages[3].Controls.Add(workCityLabel);
        tabControl.TabPages[3].Controls.Add(workCityBox);
        tabControl.TabPages[3].Controls.Add(workPhoneLabel);
        tabControl.TabPages[3].Controls.Add(workPhoneBox);
        tabControl.TabPages[3].Controls.Add(workRegionLabel);
        tabControl.TabPages[3].Controls.Add(workRegionBox);
        tabControl.TabPages[3].Controls.Add(workFaxLabel);
        tabControl.TabPages[3].Controls.Add(workFaxBox);
        tabControl.TabPages[3].Controls.Add(workPostalCodeLabel);
        tabControl.TabPages[3].Controls.Add(workPostalCodeBox);
        tabControl.TabPages[3].Controls.Add(workPagerLabel);
        tabControl.TabPages[3].Controls.Add(workPagerBox);
        tabControl.TabPages[3].Controls.Add(workCountryLabel);
        tabControl.TabPages[3].Controls.Add(workCountryBox);
        tabControl.TabPages[3].Controls.Add(workPageLabel);
        tabControl.TabPages[3].Controls.Add(workPageBox);
        // Note page: a caption and the multiline note box.
        tabControl.TabPages[4].Controls.Add(noteIcon);
        tabControl.TabPages[4].Controls.Add(noteHeader);
        tabControl.TabPages[4].Controls.Add(noteLine);
        tabControl.TabPages[4].Controls.Add(noteLabel);
        tabControl.TabPages[4].Controls.Add(noteBox);

        #endregion            
        
        #endregion
    }

    /// <summary>
    /// Link label click event.
    /// </summary>
    private void OnEmailLinkClicked(object sender,LinkLabelLinkClickedEventArgs e)
    {
        // Launches the shown address, prefixed with "mailto:", through the shell, so the system's
        // default mail handler opens it.
        Process.Start("mailto:" + ((LinkLabel)sender).Text);
    }
    /// <summary>
    /// Link label click event.
    /// </summary>
    private void OnUrlLinkClicked(object sender,LinkLabelLinkClickedEventArgs e)
    {
        // The URL is the clicked label's Text, which LoadCard copies from HomeURL or WorkURL.
        string url = ((LinkLabel)sender).Text;
        Uri uri;
        if(!Uri.TryCreate(url,UriKind.Absolute,out uri))
        {
            // If this second attempt also fails, uri stays null and the check below launches
            // nothing. An empty label ends this way.
            Uri.TryCreate("http://" + url,UriKind.Absolute,out uri);
        }
        // Only http and https are launched. Text that parses with another scheme, such as mailto:
        // or a Windows file path, is ignored.
        if(uri != null && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
        {
            // AbsoluteUri is the normalized string handed to the shell, which opens it in the
            // default browser.
            Process.Start(uri.AbsoluteUri);
        }
    }
    /// <summary>
    /// ToolStrip buttons click handler.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>        
    private void OnPhotoToolStripItemClicked(object sender,ToolStripItemClickedEventArgs e)
    {
        // "Change" photo
        if(e.ClickedItem.Name == "Change")
        {
            // The file filter string comes from AltaNo.Transit.Strings.FilesDescJpg.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = AltaNo.Transit.Strings.FilesDescJpg;
            if(dlg.ShowDialog(this) == DialogResult.OK)
            {                    
                // The chosen image replaces only the shown photo; m_pVCard's photo is left as it
                // was.
                photoBox.Image = Image.FromFile(dlg.FileName);
            }
        }
        // "Clear" photo
        else if(e.ClickedItem.Name == "Clear")
        {
            // The same placeholder ClearCard uses, tagged "Missing" so it can be told apart from a
            // real photo.
            Image ima = ResourceLoader.LoadImage("Views.Contact.MissingPhoto.png");
            ima.Tag = "Missing";
            photoBox.Image = ima;                
        }
    }
    /// <summary>
    /// Updates formatted name choices.
    /// </summary>       
    private void OnNameChanged(object sender,EventArgs e)
    {
        // Rebuilds the three choices from scratch on every change, so no old combination stays in
        // the list.
        formattedNameCombo.Items.Clear();
        // With first F, middle M and last L, the items are "F M L" and "L F M". Empty parts still
        // keep their separating spaces.
        formattedNameCombo.Items.Add(firstNameBox.Text + " " + middleNameBox.Text + " " + lastNameBox.Text);
        formattedNameCombo.Items.Add(lastNameBox.Text + " " + firstNameBox.Text + " " + middleNameBox.Text);
        // nicknameBox has no TextChanged handler, so this item holds the nickname as it stood at
        // the last name edit.
        formattedNameCombo.Items.Add(nicknameBox.Text);
        // Selecting the first item also puts it into the combo's text, replacing whatever was
        // typed there.
        formattedNameCombo.SelectedIndex = 0;  
    }
    /// <summary>
    /// Updates emails buttons state.
    /// </summary>        
    private void OnEmailSelectionChanged(object sender,EventArgs e)
    {
        // Both buttons act on the first selected item, so they are enabled exactly when at least
        // one item is selected.
        if(emailList.SelectedItems.Count > 0)
        {
            removeEmailButton.Enabled = true;
            defaultEmailButton.Enabled = true;
        }
        else
        {
            removeEmailButton.Enabled = false;
            defaultEmailButton.Enabled = false;
        }
    }
    /// <summary>
    /// New email address "Add" event.
    /// </summary>        
    private void OnAddEmail(object sender,EventArgs e)
    {
        // Only a box that is exactly empty is rejected, so text of spaces is added. The same
        // address can be added more than once, each time as a separate EmailAddress.
        if(emailBox.Text == string.Empty)
        {
            return;
        }

        // Add email to VCard.
        EmailAddress email = m_pVCard.EmailAddresses.Add(EmailAddressType_enum.Internet,emailBox.Text);
   
        // The item shows the typed text and, through its Tag, the new EmailAddress that the remove
        // and default handlers later change. The entry box is not cleared afterwards.
        ListViewItem item = new ListViewItem(emailBox.Text);
        item.ImageIndex = 0;
        item.Tag = email;
        emailList.Items.Add(item);            
    }
    /// <summary>
    /// Email addresses list remove button "Remove" event.
    /// </summary>        
    private void OnRemoveEmail(object sender,EventArgs e)
    {
        // Only the first selected item is removed, even when several are selected.
        if(emailList.SelectedItems.Count > 0)
        {
            // Remove email from VCard.
            EmailAddress email = (EmailAddress)emailList.SelectedItems[0].Tag;
            // The card's entry is found through the Tag and removed before the list item, which
            // keeps list and card in step.
            m_pVCard.EmailAddresses.Remove(email);

            emailList.SelectedItems[0].Remove();
        }        
    }
    /// <summary>
    /// Sets selected email address as default.
    /// </summary>        
    private void OnSetDefaultEmail(object sender,EventArgs e)
    {
        // Does nothing without a selection; the button is normally disabled then anyway.
        if(emailList.SelectedItems.Count > 0)
        {
            // Make current default false
            foreach(ListViewItem item in emailList.Items)
            {
                // Clears Preferred on every listed address, not just the old default, and restores
                // each plain address as the text so no " [*]" marker is left behind.
                EmailAddress email = (EmailAddress)item.Tag;
                email.EmailType &= ~EmailAddressType_enum.Preferred;
                item.Text = email.Email;
            }

            ((EmailAddress)emailList.SelectedItems[0].Tag).EmailType |= EmailAddressType_enum.Preferred;
            // With three addresses and the second selected, all three lose Preferred, then only
            // the second gets it back and shows " [*]".
            emailList.SelectedItems[0].Text += " [*]";
        }
    }
    /// <summary>
    /// Applies VCard object info to Info tab.
    /// </summary>
    /// <param name="card">VCard.</param>
    private void LoadCard(vCard card)
    {
        // Clean info
        ClearCard();

        // Photo
        if(card.Photo != null)
        {
            // ClearCard has already set the placeholder, so it stays when the card has no photo.
            photoBox.Image = card.Photo;
        }
        // Display name
        if(card.FormattedName != null)
        {
            // A null FormattedName leaves the label empty, as ClearCard left it.
            generalNameValue.Text = card.FormattedName;
        }
        // Prefered email address
        if(card.EmailAddresses.Count > 0)
        {
            // Starts from the first address and switches to the first one flagged Preferred. With
            // A (Internet) and B (Internet | Preferred), the link shows B.
            string email = card.EmailAddresses[0].Email;
            foreach(EmailAddress address in card.EmailAddresses)
            {
                if((address.EmailType & EmailAddressType_enum.Preferred) != 0)
                {
                    email = address.Email;
                    break;
                }
            }
            
            generalEmailLink.Text = email;
        }          
        // A number must carry both Home and Voice to match (see FindPhoneNumber). GetPhoneNumber
        // gives string.Empty when nothing matches, so these labels never get null.
        generalHomePhoneValue.Text = GetPhoneNumber(card.PhoneNumbers,PhoneNumberType_enum.Home | PhoneNumberType_enum.Voice);
        generalPagerValue.Text = GetPhoneNumber(card.PhoneNumbers,PhoneNumberType_enum.Pager);
        // Cellular alone is asked for, so any mobile number qualifies whatever its home or work
        // flags.
        generalMobileValue.Text = GetPhoneNumber(card.PhoneNumbers,PhoneNumberType_enum.Cellular);
        if(card.HomeURL != null)
        {
            generalHomePageLink.Text = card.HomeURL;
        }
        generalWorkPhoneValue.Text = GetPhoneNumber(card.PhoneNumbers,PhoneNumberType_enum.Work | PhoneNumberType_enum.Voice);
        // Work and Fax together pick the work fax; a number tagged only Fax does not match.
        generalWorkFaxValue.Text = GetPhoneNumber(card.PhoneNumbers,PhoneNumberType_enum.Work | PhoneNumberType_enum.Fax);
        if(card.Title != null)
        {
            generalJobTitleValue.Text = card.Title;
        }
        if(card.Organization != null)
        {
            // ORG is split at ';'. "Co;Dept;Unit" gives company Co, department Dept and unit Unit,
            // while "Co" alone fills only the company and the other two stay empty from ClearCard.
            string[] organiz = card.Organization.Split(new char[]{';'});
            if(organiz.Length >= 2)
            {
                generalDepartmentValue.Text = organiz[1];
            }
            if(organiz.Length >= 3)
            {
                generalUnitValue.Text = organiz[2];
            }
            // Split always returns at least one element, so the company is always set, to an empty
            // string when ORG is empty.
            if(organiz.Length >= 1)
            {
                generalCompanyValue.Text = organiz[0];
            }                
        }
        if(card.WorkURL != null)
        {
            generalWorkPageLink.Text = card.WorkURL;
        }
        #region General name page

        if(card.Name != null)
        {
            // Each of these three assignments raises OnNameChanged when the text changes, which
            // refills formattedNameCombo and selects its first item.
            this.firstNameBox.Text = card.Name.FirstName;
            this.middleNameBox.Text = card.Name.AdditionalNames;
            this.lastNameBox.Text = card.Name.LastName;
            this.prefixBox.Text = card.Name.HonorificPerfix;
            // Runs after the name boxes are filled. If it ran before, OnNameChanged would
            // overwrite the card's formatted name with the first generated item.
            this.formattedNameCombo.Text = card.FormattedName;
        }
        if(card.NickName != null)
        {
            this.nicknameBox.Text = card.NickName;
        }
        // DateTime.MinValue is treated as no birth date. Any other value is shown and the check
        // box is ticked.
        if(card.BirthDate != DateTime.MinValue)
        {
            birthDatePicker.Value = card.BirthDate;
            birthDatePicker.Checked = true;
        }
        // Emails
        foreach(EmailAddress email in card.EmailAddresses)
        {
            // The items share the card's EmailAddress objects. The card is m_pVCard when called
            // from Open, so later list edits change that card.
            ListViewItem i = new ListViewItem(email.Email);
            i.ImageIndex = 0;
            i.Tag = email;
            // The Preferred flag is marked with the same " [*]" suffix that OnSetDefaultEmail
            // writes.
            if((email.EmailType & EmailAddressType_enum.Preferred) != 0)
            {
                i.Text += " [*]";
            }
            emailList.Items.Add(i);
        }

        #endregion

        #region Home page

        // The Home address is looked up once and reused for each field below. Without one, all
        // those boxes keep the empty text from ClearCard.
        DeliveryAddress delivery = FindAddress(card.Addresses,DeliveryAddressType_enum.Home);
        if(delivery != null)
        {
            homeStreetBox.Text = delivery.Street;
        }
        // Same lookup as the General page's home phone, so both show the same number.
        homePhoneBox.Text = GetPhoneNumber(card.PhoneNumbers,PhoneNumberType_enum.Home | PhoneNumberType_enum.Voice);
        homeFaxBox.Text = GetPhoneNumber(card.PhoneNumbers,PhoneNumberType_enum.Home | PhoneNumberType_enum.Fax);
        if(delivery != null)
        {
            homeCityBox.Text = delivery.Locality;
        }
        // The same Cellular lookup as the General page, so the mobile number appears in both
        // places.
        homeMobileBox.Text = GetPhoneNumber(card.PhoneNumbers,PhoneNumberType_enum.Cellular);
        if(delivery != null)
        {
            homeRegionBox.Text = delivery.Region;
        }
        if(delivery != null)
        {
            homePostalCodeBox.Text = delivery.PostalCode;
        }
        if(delivery != null)
        {
            homeCountryBox.Text = delivery.Country;
        }
        if(card.HomeURL != null)
        {
            homePageBox.Text = card.HomeURL;
        }

        #endregion

        #region Work page

        // Looked up once for all work address fields, like the home address above.
        DeliveryAddress workDelivery = FindAddress(card.Addresses,DeliveryAddressType_enum.Work);
        if(card.Organization != null)
        {
            // The first ';' part of ORG, as for generalCompanyValue.
            this.workCompanyBox.Text = (card.Organization.Split(new char[]{';'}))[0];
        }
        if(card.Title != null)
        {
            workTitleBox.Text = card.Title;
        }
        if(workDelivery != null)
        {
            workStreetBox.Text = workDelivery.Street;
        }
        // ORG is split once for the length check and again for the value; both calls give the same
        // array.
        if(card.Organization != null && card.Organization.Split(new char[]{';'}).Length >= 2)
        {
            workDepartmentBox.Text = (card.Organization.Split(new char[]{';'}))[1];
        }
        if(card.Organization != null && card.Organization.Split(new char[]{';'}).Length >= 3)
        {
            workUnitBox.Text = (card.Organization.Split(new char[]{';'}))[2];
        }
        if(workDelivery != null)
        {
            workCityBox.Text = workDelivery.Locality;
        }
        workPhoneBox.Text = GetPhoneNumber(card.PhoneNumbers,PhoneNumberType_enum.Work | PhoneNumberType_enum.Voice);
        if(workDelivery != null)
        {
            workRegionBox.Text = workDelivery.Region;
        }            
        workFaxBox.Text = GetPhoneNumber(card.PhoneNumbers,PhoneNumberType_enum.Work | PhoneNumberType_enum.Fax);
        if(workDelivery != null)
        {
            workPostalCodeBox.Text = workDelivery.PostalCode;
        }
        // Pager is asked for without a Work flag, so this is the same number the General page
        // shows.
        workPagerBox.Text = GetPhoneNumber(card.PhoneNumbers,PhoneNumberType_enum.Pager);
        if(workDelivery != null)
        {
            workCountryBox.Text = workDelivery.Country;
        }
        if(card.WorkURL != null)
        {
            workPageBox.Text = card.WorkURL;
        }

        #endregion

        #region Note page

        // Afterwards the email buttons are reset by calling OnEmailSelectionChanged with null
        // arguments, which it never reads. Nothing is selected in the refilled list, so both
        // buttons end disabled.
        if(card.NoteText != null)
        {
            noteBox.Text = card.NoteText;                
        }

        #endregion

        // Reset email buttons state.
        OnEmailSelectionChanged(null,null);
    }
    /// <summary>
    /// Clears VCard info.
    /// </summary>
    private void ClearCard()
    {
        // A new placeholder is loaded on each call, and the "Missing" tag marks it as not a real
        // photo.
        Image ima = ResourceLoader.LoadImage("Views.Contact.MissingPhoto.png");
        ima.Tag = "Missing";
        photoBox.Image = ima;
        generalNameValue.Text = string.Empty;
        generalEmailLink.Text = string.Empty;
        generalHomePhoneValue.Text = string.Empty;
        generalPagerValue.Text = string.Empty;
        generalMobileValue.Text = string.Empty;
        generalHomePageLink.Text = string.Empty;
        generalWorkPhoneValue.Text = string.Empty;
        generalWorkFaxValue.Text = string.Empty;
        generalJobTitleValue.Text = string.Empty;
        generalDepartmentValue.Text = string.Empty;
        generalUnitValue.Text = string.Empty;
        generalCompanyValue.Text = string.Empty;
        generalWorkPageLink.Text = string.Empty;

        this.firstNameBox.Text = string.Empty;
        this.middleNameBox.Text = string.Empty;
        this.lastNameBox.Text = string.Empty;
        this.prefixBox.Text = string.Empty;
        // Clearing the name boxes may raise OnNameChanged, which refills the combo's items.
        // Setting Text here afterwards empties the shown text, but the item list stays.
        this.formattedNameCombo.Text = string.Empty;
        this.nicknameBox.Text = string.Empty;
        // Resets to today and unchecked, so a blank card shows no birth date.
        birthDatePicker.Value = DateTime.Today;
        birthDatePicker.Checked = false;
        emailBox.Text = string.Empty;
        // Removing all items drops the links to the previous card's EmailAddress objects.
        emailList.Items.Clear();

        homeStreetBox.Text = string.Empty;
        homePhoneBox.Text = string.Empty;
        homeFaxBox.Text = string.Empty;
        homeCityBox.Text = string.Empty;
        homeMobileBox.Text = string.Empty;
        homeRegionBox.Text = string.Empty;
        homePostalCodeBox.Text = string.Empty;
        homeCountryBox.Text = string.Empty;
        homePageBox.Text = string.Empty;

        workCompanyBox.Text = string.Empty;
        workTitleBox.Text = string.Empty;
        workStreetBox.Text = string.Empty;
        workDepartmentBox.Text = string.Empty;
        workUnitBox.Text = string.Empty;
        workCityBox.Text = string.Empty;
        workPhoneBox.Text = string.Empty;
        workRegionBox.Text = string.Empty;
        workFaxBox.Text = string.Empty;
        workPostalCodeBox.Text = string.Empty;
        workPagerBox.Text = string.Empty;
        workCountryBox.Text = string.Empty;
        workPageBox.Text = string.Empty;

        noteBox.Text = string.Empty;
    }
    /// <summary>
    /// Gets phone number value of specified type. If not found returns string.Empty.
    /// </summary>
    /// <param name="numbers">Numbers collection.</param>
    /// <param name="type">Number type.</param>
    /// <returns></returns>
    private string GetPhoneNumber(PhoneNumberCollection numbers,PhoneNumberType_enum type)
    {
        // Turns FindPhoneNumber's null for "no match" into string.Empty, so callers can assign the
        // result straight to Text.
        PhoneNumber number = FindPhoneNumber(numbers,type);
        if(number != null)
        {
            return number.Number;
        }
        else
        {
            return string.Empty;
        }
    }
    /// <summary>
    /// Gets phone number with specified flags combination. If not found returns null.
    /// </summary>
    /// <param name="numbers">Numbers collection.</param>
    /// <param name="type">Number flags.</param>
    /// <returns></returns>
    /// <remarks>If preffered not found, then number with closest flags returned.</remarks>
    private PhoneNumber FindPhoneNumber(PhoneNumberCollection numbers,PhoneNumberType_enum type)
    {
        // Holds the last matching number that is not flagged Preferred.
        PhoneNumber closest = null;

        foreach(PhoneNumber number in numbers)
        {
            // Every requested flag must be present, and extra flags are allowed. Asking for Work |
            // Voice matches Work | Voice | Fax but not a number tagged only Work.
            if((number.NumberType & type) == type)
            {
                // The first matching number flagged Preferred is returned at once.
                if((number.NumberType & PhoneNumberType_enum.Preferred) != 0)
                {
                    return number;
                }
                else{
                    // Later matches overwrite earlier ones, so without a preferred match the last
                    // match in card order is returned, and null when none matches.
                    closest = number;                        
                }
            }
        }

        return closest;
    }
    /// <summary>
    /// Gets delivery address with specified flags combination. If not found returns null.
    /// </summary>
    /// <param name="addresses">Delivery addresses collection.</param>
    /// <param name="type">Delivery address type.</param>
    /// <returns></returns>
    private DeliveryAddress FindAddress(DeliveryAddressCollection addresses,DeliveryAddressType_enum type)
    {
        // Holds the last matching address that is not flagged Preferred.
        DeliveryAddress closest = null;

        foreach(DeliveryAddress address in addresses)
        {
            // Any shared flag is enough here, unlike FindPhoneNumber, which needs all flags. For
            // the single flags Home and Work that LoadCard passes, both rules pick the same
            // addresses.
            if((address.AddressType & type) != 0)
            {
                if((address.AddressType & DeliveryAddressType_enum.Preferred) != 0)
                {
                    // The first matching address flagged Preferred is returned at once.
                    return address;
                }
                else
                {
                    // As with phone numbers, the last non-preferred match is kept, and null is
                    // returned when no address has the flag.
                    closest = address;
                }
            }
        }

        return closest;
    }

    #endregion Methods

    #endregion class VCardViewer
}
