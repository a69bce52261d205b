/*
 * Drives a camera download session through the cdAPI calls. On first activation it starts the SDK
 * and lists the attached devices, and depending on the settings checkboxes it can chain connect,
 * transfer, delete, folder display and form close. Transfer and Delete both call Prepare to find
 * the DCIM folder and open an image enumeration, then walk the items one at a time, pumping the
 * message loop so btnCancel can set bCancel between items. Shared flags coordinate the flow:
 * bDoingSomething blocks closing while work runs, bSettingsChanged decides whether closing prompts
 * to save, and m_EventID carries device events from the SDK callback to the timer. Settings move
 * between the controls and a Settings object through SettingsGet and SettingsSet, and transferred
 * file names go into a History list used to skip files already copied.
 */
namespace LorreNix.GetCanon {
    using LorreNix.CanonSDK;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    public class MainForm : Form {
        /// <summary>
        /// Set when the device search fails or finds nothing; btnConnect_Click then searches again
        /// instead of connecting, and a successful search clears it.
        /// </summary>
        private bool bError = false;
        /// <summary>
        /// True between a successful Connect and Disconnect; it chooses what btnConnect does and
        /// whether btnClose disconnects first.
        /// </summary>
        private bool bConnected = false;
        /// <summary>
        /// Raised by Transfer and Delete while they run; MainForm_Closing cancels any close while
        /// it is true.
        /// </summary>
        private bool bDoingSomething = false;
        /// <summary>
        /// Set by btnCancel_Click during the message pumping inside the transfer and delete loops,
        /// which check it after each item and break.
        /// </summary>
        private bool bCancel = false;
        /// <summary>
        /// Device enumeration handle, zeroed after release so FillCameraSelectComboBox releases it
        /// at most once per search.
        /// </summary>
        private uint hEnum;
        /// <summary>
        /// Handle of the opened camera source, used by the volume, lock, event and close calls.
        /// </summary>
        private uint hSource = 0;
        /// <summary>
        /// Makes the SDK start and device search in MainForm_Activated happen on the first
        /// activation only.
        /// </summary>
        private bool bFirstTime = true;
        private bool bDoAuto = true;
        /// <summary>
        /// Registration handle filled in when EventCallBackFunction is registered with the SDK.
        /// </summary>
        private uint m_hFunc;
        /// <summary>
        /// Last event ID written by EventCallBackFunction; timer_Tick reads it and clears it.
        /// </summary>
        private uint m_EventID;
        /// <summary>
        /// Holds the first device found by FillCameraSelectComboBox; ConnectToCamera opens this
        /// entry.
        /// </summary>
        private cdType.cdSourceInfo pSourceInfo;
        /// <summary>
        /// Stays false while the constructor loads settings, so loading chkTransferOnlyNew from
        /// file does not pop the history warning.
        /// </summary>
        private bool bWarnHistory = false;
        private Languages lang = new Languages();
        /// <summary>
        /// File names already transferred; consulted when chkTransferOnlyNew is checked and saved
        /// after each transfer run.
        /// </summary>
        private History alHistory;
        /// <summary>
        /// Switches the owner-drawn status bar panel text to red in statusBar_DrawItem.
        /// </summary>
        public bool NewVersionAvailable = false;
        /// <summary>
        /// Dirty flag for the settings controls, set by chkSettings_Click and cleared on save;
        /// MainForm_Closing checks it to decide whether to prompt.
        /// </summary>
        private bool bSettingsChanged = false;
        /// <summary>
        /// Kept in a field so the delegate handed to native code stays reachable for as long as the
        /// SDK may call it; a local would become eligible for garbage collection.
        /// </summary>
        private cdType.cdEventCallbackFunction cb;
        #region Form Designer generated code
        private IContainer components;
        public StatusBar statusBar;
        public ListBox lstDebug;
        private Button btnConnect;
        private Button btnTransfer;
        private GroupBox gbxConnect;
        private ComboBox cmxConnectCamera;
        private Label lblTransferStatus;
        private ProgressBar pbTransfer;
        private ProgressBar pbTransferImage;
        private Label lblTransferImageStatus;
        private Button btnCancel;
        private GroupBox gbxTransfer;
        private GroupBox gbxDelete;
        private ProgressBar pbDelete;
        private Button btnDeleteAll;
        private GroupBox gbxSettings;
        private CheckBox chkRotate;
        private CheckBox chkDeleteAfter;
        private CheckBox chkShowFolderAfter;
        private Button btnBrowse;
        private TextBox txtDestination;
        private CheckBox chkCloseAfter;
        private CheckBox chkConnectAuto;
        private CheckBox chkTransferAuto;
        private Button btnSettingsSave;
        private Button btnSettings;
        private Button btnClose;
        private FolderBrowserDialog folderBrowserDialog;
        private StatusBarPanel sbpLeft;
        private StatusBarPanel sbpRight;
        private LinkLabel llDestination;
        private System.Windows.Forms.Timer timer;
        private CheckBox chkTransferOnlyNew;
        private CheckBox chkCreateImageSubfolders;
        private CheckBox chkDeleteOriginalAfterRotate;
        private Button btnAbout;
        private Label label1;
        private ComboBox cmxLanguage;
        private CheckBox chkSettings;
        private Button btnClearHistory;
        private Label lblDeleteStatus;
        #endregion

        /// <summary>
        /// Loads settings, history and the version text into the controls; SDK startup waits for
        /// the first Activated event.
        /// </summary>
        public MainForm() {
            InitializeComponent();

            // SettingsSet changes txtDestination.Text and cmxLanguage.SelectedIndex, whose change
            // events are wired to chkSettings_Click, so the dirty flag gets set here and must be
            // cleared on the next line.
            SettingsSet(Settings.LoadFromFile());
            bSettingsChanged = false;

            // Show warnings
            bWarnHistory = true;

            // Show settings at start
            if(!this.chkSettings.Checked)
                this.btnSettings_Click(null, null);

            alHistory = LorreNix.GetCanon.History.LoadFromFile();

            // Version in the status bar
            string sAssemblyVersion = "v" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(2);
            this.statusBar.Panels[1].Text += " " + sAssemblyVersion;

            // UI
            this.cmxLanguage.Items[0] = lang.GetString(36); //"Default";
            this.folderBrowserDialog.Description = lang.GetString(38); //"Select the custom destination folder:";
        }

        /// <summary>
        /// Closes the camera source and shuts down the SDK before disposing components; exceptions
        /// from the native calls are swallowed so disposal still reaches base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing) {
                try {
                    DisconnectFromCamera();
                    FinishSDK();
                } catch { }

                if(components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        /// <summary>
        /// Most properties come from the localized resource file. Beyond layout it wires the
        /// settings controls to chkSettings_Click, starts the 2000 ms timer that polls for device
        /// events, and sets KeyPreview so F5 reaches MainForm_KeyDown.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.sbpLeft = new System.Windows.Forms.StatusBarPanel();
            this.sbpRight = new System.Windows.Forms.StatusBarPanel();
            this.gbxConnect = new System.Windows.Forms.GroupBox();
            this.cmxConnectCamera = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.gbxTransfer = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pbTransferImage = new System.Windows.Forms.ProgressBar();
            this.lblTransferImageStatus = new System.Windows.Forms.Label();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.pbTransfer = new System.Windows.Forms.ProgressBar();
            this.lblTransferStatus = new System.Windows.Forms.Label();
            this.lstDebug = new System.Windows.Forms.ListBox();
            this.gbxDelete = new System.Windows.Forms.GroupBox();
            this.lblDeleteStatus = new System.Windows.Forms.Label();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.pbDelete = new System.Windows.Forms.ProgressBar();
            this.gbxSettings = new System.Windows.Forms.GroupBox();
            this.btnClearHistory = new System.Windows.Forms.Button();
            this.chkSettings = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmxLanguage = new System.Windows.Forms.ComboBox();
            this.chkDeleteOriginalAfterRotate = new System.Windows.Forms.CheckBox();
            this.chkCreateImageSubfolders = new System.Windows.Forms.CheckBox();
            this.llDestination = new System.Windows.Forms.LinkLabel();
            this.chkTransferOnlyNew = new System.Windows.Forms.CheckBox();
            this.chkRotate = new System.Windows.Forms.CheckBox();
            this.chkDeleteAfter = new System.Windows.Forms.CheckBox();
            this.chkShowFolderAfter = new System.Windows.Forms.CheckBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.chkCloseAfter = new System.Windows.Forms.CheckBox();
            this.chkConnectAuto = new System.Windows.Forms.CheckBox();
            this.chkTransferAuto = new System.Windows.Forms.CheckBox();
            this.btnSettingsSave = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.btnAbout = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sbpLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpRight)).BeginInit();
            this.gbxConnect.SuspendLayout();
            this.gbxTransfer.SuspendLayout();
            this.gbxDelete.SuspendLayout();
            this.gbxSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            this.statusBar.AccessibleDescription = resources.GetString("statusBar.AccessibleDescription");
            this.statusBar.AccessibleName = resources.GetString("statusBar.AccessibleName");
            this.statusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("statusBar.Anchor")));
            this.statusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusBar.BackgroundImage")));
            this.statusBar.Cursor = System.Windows.Forms.Cursors.Default;
            this.statusBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("statusBar.Dock")));
            this.statusBar.Enabled = ((bool)(resources.GetObject("statusBar.Enabled")));
            this.statusBar.Font = ((System.Drawing.Font)(resources.GetObject("statusBar.Font")));
            this.statusBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("statusBar.ImeMode")));
            this.statusBar.Location = ((System.Drawing.Point)(resources.GetObject("statusBar.Location")));
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.sbpLeft,
            this.sbpRight});
            this.statusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("statusBar.RightToLeft")));
            this.statusBar.ShowPanels = true;
            this.statusBar.Size = ((System.Drawing.Size)(resources.GetObject("statusBar.Size")));
            this.statusBar.SizingGrip = false;
            this.statusBar.TabIndex = ((int)(resources.GetObject("statusBar.TabIndex")));
            this.statusBar.Text = resources.GetString("statusBar.Text");
            this.statusBar.Visible = ((bool)(resources.GetObject("statusBar.Visible")));
            this.statusBar.DrawItem += new System.Windows.Forms.StatusBarDrawItemEventHandler(this.statusBar_DrawItem);
            // 
            // sbpLeft
            // 
            this.sbpLeft.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("sbpLeft.Alignment")));
            this.sbpLeft.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.sbpLeft.Icon = ((System.Drawing.Icon)(resources.GetObject("sbpLeft.Icon")));
            this.sbpLeft.MinWidth = ((int)(resources.GetObject("sbpLeft.MinWidth")));
            this.sbpLeft.Text = resources.GetString("sbpLeft.Text");
            this.sbpLeft.ToolTipText = resources.GetString("sbpLeft.ToolTipText");
            this.sbpLeft.Width = ((int)(resources.GetObject("sbpLeft.Width")));
            // 
            // sbpRight
            // 
            this.sbpRight.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("sbpRight.Alignment")));
            this.sbpRight.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.sbpRight.Icon = ((System.Drawing.Icon)(resources.GetObject("sbpRight.Icon")));
            this.sbpRight.MinWidth = ((int)(resources.GetObject("sbpRight.MinWidth")));
            this.sbpRight.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            this.sbpRight.Text = resources.GetString("sbpRight.Text");
            this.sbpRight.ToolTipText = resources.GetString("sbpRight.ToolTipText");
            this.sbpRight.Width = ((int)(resources.GetObject("sbpRight.Width")));
            // 
            // gbxConnect
            // 
            this.gbxConnect.AccessibleDescription = resources.GetString("gbxConnect.AccessibleDescription");
            this.gbxConnect.AccessibleName = resources.GetString("gbxConnect.AccessibleName");
            this.gbxConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxConnect.Anchor")));
            this.gbxConnect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxConnect.BackgroundImage")));
            this.gbxConnect.Controls.Add(this.cmxConnectCamera);
            this.gbxConnect.Controls.Add(this.btnConnect);
            this.gbxConnect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxConnect.Dock")));
            this.gbxConnect.Enabled = ((bool)(resources.GetObject("gbxConnect.Enabled")));
            this.gbxConnect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbxConnect.Font = ((System.Drawing.Font)(resources.GetObject("gbxConnect.Font")));
            this.gbxConnect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxConnect.ImeMode")));
            this.gbxConnect.Location = ((System.Drawing.Point)(resources.GetObject("gbxConnect.Location")));
            this.gbxConnect.Name = "gbxConnect";
            this.gbxConnect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxConnect.RightToLeft")));
            this.gbxConnect.Size = ((System.Drawing.Size)(resources.GetObject("gbxConnect.Size")));
            this.gbxConnect.TabIndex = ((int)(resources.GetObject("gbxConnect.TabIndex")));
            this.gbxConnect.TabStop = false;
            this.gbxConnect.Text = resources.GetString("gbxConnect.Text");
            this.gbxConnect.Visible = ((bool)(resources.GetObject("gbxConnect.Visible")));
            // 
            // cmxConnectCamera
            // 
            this.cmxConnectCamera.AccessibleDescription = resources.GetString("cmxConnectCamera.AccessibleDescription");
            this.cmxConnectCamera.AccessibleName = resources.GetString("cmxConnectCamera.AccessibleName");
            this.cmxConnectCamera.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmxConnectCamera.Anchor")));
            this.cmxConnectCamera.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmxConnectCamera.BackgroundImage")));
            this.cmxConnectCamera.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmxConnectCamera.Dock")));
            this.cmxConnectCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmxConnectCamera.Enabled = ((bool)(resources.GetObject("cmxConnectCamera.Enabled")));
            this.cmxConnectCamera.Font = ((System.Drawing.Font)(resources.GetObject("cmxConnectCamera.Font")));
            this.cmxConnectCamera.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmxConnectCamera.ImeMode")));
            this.cmxConnectCamera.IntegralHeight = ((bool)(resources.GetObject("cmxConnectCamera.IntegralHeight")));
            this.cmxConnectCamera.ItemHeight = ((int)(resources.GetObject("cmxConnectCamera.ItemHeight")));
            this.cmxConnectCamera.Location = ((System.Drawing.Point)(resources.GetObject("cmxConnectCamera.Location")));
            this.cmxConnectCamera.MaxDropDownItems = ((int)(resources.GetObject("cmxConnectCamera.MaxDropDownItems")));
            this.cmxConnectCamera.MaxLength = ((int)(resources.GetObject("cmxConnectCamera.MaxLength")));
            this.cmxConnectCamera.Name = "cmxConnectCamera";
            this.cmxConnectCamera.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmxConnectCamera.RightToLeft")));
            this.cmxConnectCamera.Size = ((System.Drawing.Size)(resources.GetObject("cmxConnectCamera.Size")));
            this.cmxConnectCamera.TabIndex = ((int)(resources.GetObject("cmxConnectCamera.TabIndex")));
            this.cmxConnectCamera.Text = resources.GetString("cmxConnectCamera.Text");
            this.cmxConnectCamera.Visible = ((bool)(resources.GetObject("cmxConnectCamera.Visible")));
            this.cmxConnectCamera.SelectedIndexChanged += new System.EventHandler(this.cmxConnectCamera_SelectedIndexChanged);
            // 
            // btnConnect
            // 
            this.btnConnect.AccessibleDescription = resources.GetString("btnConnect.AccessibleDescription");
            this.btnConnect.AccessibleName = resources.GetString("btnConnect.AccessibleName");
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnConnect.Anchor")));
            this.btnConnect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConnect.BackgroundImage")));
            this.btnConnect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnConnect.Dock")));
            this.btnConnect.Enabled = ((bool)(resources.GetObject("btnConnect.Enabled")));
            this.btnConnect.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnConnect.FlatStyle")));
            this.btnConnect.Font = ((System.Drawing.Font)(resources.GetObject("btnConnect.Font")));
            this.btnConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnConnect.Image")));
            this.btnConnect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnConnect.ImageAlign")));
            this.btnConnect.ImageIndex = ((int)(resources.GetObject("btnConnect.ImageIndex")));
            this.btnConnect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnConnect.ImeMode")));
            this.btnConnect.Location = ((System.Drawing.Point)(resources.GetObject("btnConnect.Location")));
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnConnect.RightToLeft")));
            this.btnConnect.Size = ((System.Drawing.Size)(resources.GetObject("btnConnect.Size")));
            this.btnConnect.TabIndex = ((int)(resources.GetObject("btnConnect.TabIndex")));
            this.btnConnect.Text = resources.GetString("btnConnect.Text");
            this.btnConnect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnConnect.TextAlign")));
            this.btnConnect.Visible = ((bool)(resources.GetObject("btnConnect.Visible")));
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // gbxTransfer
            // 
            this.gbxTransfer.AccessibleDescription = resources.GetString("gbxTransfer.AccessibleDescription");
            this.gbxTransfer.AccessibleName = resources.GetString("gbxTransfer.AccessibleName");
            this.gbxTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxTransfer.Anchor")));
            this.gbxTransfer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxTransfer.BackgroundImage")));
            this.gbxTransfer.Controls.Add(this.btnCancel);
            this.gbxTransfer.Controls.Add(this.pbTransferImage);
            this.gbxTransfer.Controls.Add(this.lblTransferImageStatus);
            this.gbxTransfer.Controls.Add(this.btnTransfer);
            this.gbxTransfer.Controls.Add(this.pbTransfer);
            this.gbxTransfer.Controls.Add(this.lblTransferStatus);
            this.gbxTransfer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxTransfer.Dock")));
            this.gbxTransfer.Enabled = ((bool)(resources.GetObject("gbxTransfer.Enabled")));
            this.gbxTransfer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbxTransfer.Font = ((System.Drawing.Font)(resources.GetObject("gbxTransfer.Font")));
            this.gbxTransfer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxTransfer.ImeMode")));
            this.gbxTransfer.Location = ((System.Drawing.Point)(resources.GetObject("gbxTransfer.Location")));
            this.gbxTransfer.Name = "gbxTransfer";
            this.gbxTransfer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxTransfer.RightToLeft")));
            this.gbxTransfer.Size = ((System.Drawing.Size)(resources.GetObject("gbxTransfer.Size")));
            this.gbxTransfer.TabIndex = ((int)(resources.GetObject("gbxTransfer.TabIndex")));
            this.gbxTransfer.TabStop = false;
            this.gbxTransfer.Text = resources.GetString("gbxTransfer.Text");
            this.gbxTransfer.Visible = ((bool)(resources.GetObject("gbxTransfer.Visible")));
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
            this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
            this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
            this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
            this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
            this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
            this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
            this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
            this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
            this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
            this.btnCancel.Text = resources.GetString("btnCancel.Text");
            this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
            this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pbTransferImage
            // 
            this.pbTransferImage.AccessibleDescription = resources.GetString("pbTransferImage.AccessibleDescription");
            this.pbTransferImage.AccessibleName = resources.GetString("pbTransferImage.AccessibleName");
            this.pbTransferImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbTransferImage.Anchor")));
            this.pbTransferImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbTransferImage.BackgroundImage")));
            this.pbTransferImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbTransferImage.Dock")));
            this.pbTransferImage.Enabled = ((bool)(resources.GetObject("pbTransferImage.Enabled")));
            this.pbTransferImage.Font = ((System.Drawing.Font)(resources.GetObject("pbTransferImage.Font")));
            this.pbTransferImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbTransferImage.ImeMode")));
            this.pbTransferImage.Location = ((System.Drawing.Point)(resources.GetObject("pbTransferImage.Location")));
            this.pbTransferImage.Name = "pbTransferImage";
            this.pbTransferImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbTransferImage.RightToLeft")));
            this.pbTransferImage.Size = ((System.Drawing.Size)(resources.GetObject("pbTransferImage.Size")));
            this.pbTransferImage.Step = 1;
            this.pbTransferImage.TabIndex = ((int)(resources.GetObject("pbTransferImage.TabIndex")));
            this.pbTransferImage.Text = resources.GetString("pbTransferImage.Text");
            this.pbTransferImage.Visible = ((bool)(resources.GetObject("pbTransferImage.Visible")));
            // 
            // lblTransferImageStatus
            // 
            this.lblTransferImageStatus.AccessibleDescription = resources.GetString("lblTransferImageStatus.AccessibleDescription");
            this.lblTransferImageStatus.AccessibleName = resources.GetString("lblTransferImageStatus.AccessibleName");
            this.lblTransferImageStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTransferImageStatus.Anchor")));
            this.lblTransferImageStatus.AutoSize = ((bool)(resources.GetObject("lblTransferImageStatus.AutoSize")));
            this.lblTransferImageStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTransferImageStatus.Dock")));
            this.lblTransferImageStatus.Enabled = ((bool)(resources.GetObject("lblTransferImageStatus.Enabled")));
            this.lblTransferImageStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTransferImageStatus.Font = ((System.Drawing.Font)(resources.GetObject("lblTransferImageStatus.Font")));
            this.lblTransferImageStatus.Image = ((System.Drawing.Image)(resources.GetObject("lblTransferImageStatus.Image")));
            this.lblTransferImageStatus.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTransferImageStatus.ImageAlign")));
            this.lblTransferImageStatus.ImageIndex = ((int)(resources.GetObject("lblTransferImageStatus.ImageIndex")));
            this.lblTransferImageStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTransferImageStatus.ImeMode")));
            this.lblTransferImageStatus.Location = ((System.Drawing.Point)(resources.GetObject("lblTransferImageStatus.Location")));
            this.lblTransferImageStatus.Name = "lblTransferImageStatus";
            this.lblTransferImageStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTransferImageStatus.RightToLeft")));
            this.lblTransferImageStatus.Size = ((System.Drawing.Size)(resources.GetObject("lblTransferImageStatus.Size")));
            this.lblTransferImageStatus.TabIndex = ((int)(resources.GetObject("lblTransferImageStatus.TabIndex")));
            this.lblTransferImageStatus.Text = resources.GetString("lblTransferImageStatus.Text");
            this.lblTransferImageStatus.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTransferImageStatus.TextAlign")));
            this.lblTransferImageStatus.Visible = ((bool)(resources.GetObject("lblTransferImageStatus.Visible")));
            // 
            // btnTransfer
            // 
            this.btnTransfer.AccessibleDescription = resources.GetString("btnTransfer.AccessibleDescription");
            this.btnTransfer.AccessibleName = resources.GetString("btnTransfer.AccessibleName");
            this.btnTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnTransfer.Anchor")));
            this.btnTransfer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTransfer.BackgroundImage")));
            this.btnTransfer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnTransfer.Dock")));
            this.btnTransfer.Enabled = ((bool)(resources.GetObject("btnTransfer.Enabled")));
            this.btnTransfer.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnTransfer.FlatStyle")));
            this.btnTransfer.Font = ((System.Drawing.Font)(resources.GetObject("btnTransfer.Font")));
            this.btnTransfer.Image = ((System.Drawing.Image)(resources.GetObject("btnTransfer.Image")));
            this.btnTransfer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTransfer.ImageAlign")));
            this.btnTransfer.ImageIndex = ((int)(resources.GetObject("btnTransfer.ImageIndex")));
            this.btnTransfer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnTransfer.ImeMode")));
            this.btnTransfer.Location = ((System.Drawing.Point)(resources.GetObject("btnTransfer.Location")));
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnTransfer.RightToLeft")));
            this.btnTransfer.Size = ((System.Drawing.Size)(resources.GetObject("btnTransfer.Size")));
            this.btnTransfer.TabIndex = ((int)(resources.GetObject("btnTransfer.TabIndex")));
            this.btnTransfer.Text = resources.GetString("btnTransfer.Text");
            this.btnTransfer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTransfer.TextAlign")));
            this.btnTransfer.Visible = ((bool)(resources.GetObject("btnTransfer.Visible")));
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // pbTransfer
            // 
            this.pbTransfer.AccessibleDescription = resources.GetString("pbTransfer.AccessibleDescription");
            this.pbTransfer.AccessibleName = resources.GetString("pbTransfer.AccessibleName");
            this.pbTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbTransfer.Anchor")));
            this.pbTransfer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbTransfer.BackgroundImage")));
            this.pbTransfer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbTransfer.Dock")));
            this.pbTransfer.Enabled = ((bool)(resources.GetObject("pbTransfer.Enabled")));
            this.pbTransfer.Font = ((System.Drawing.Font)(resources.GetObject("pbTransfer.Font")));
            this.pbTransfer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbTransfer.ImeMode")));
            this.pbTransfer.Location = ((System.Drawing.Point)(resources.GetObject("pbTransfer.Location")));
            this.pbTransfer.Name = "pbTransfer";
            this.pbTransfer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbTransfer.RightToLeft")));
            this.pbTransfer.Size = ((System.Drawing.Size)(resources.GetObject("pbTransfer.Size")));
            this.pbTransfer.TabIndex = ((int)(resources.GetObject("pbTransfer.TabIndex")));
            this.pbTransfer.Text = resources.GetString("pbTransfer.Text");
            this.pbTransfer.Visible = ((bool)(resources.GetObject("pbTransfer.Visible")));
            // 
            // lblTransferStatus
            // 
            this.lblTransferStatus.AccessibleDescription = resources.GetString("lblTransferStatus.AccessibleDescription");
            this.lblTransferStatus.AccessibleName = resources.GetString("lblTransferStatus.AccessibleName");
            this.lblTransferStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTransferStatus.Anchor")));
            this.lblTransferStatus.AutoSize = ((bool)(resources.GetObject("lblTransferStatus.AutoSize")));
            this.lblTransferStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTransferStatus.Dock")));
            this.lblTransferStatus.Enabled = ((bool)(resources.GetObject("lblTransferStatus.Enabled")));
            this.lblTransferStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTransferStatus.Font = ((System.Drawing.Font)(resources.GetObject("lblTransferStatus.Font")));
            this.lblTransferStatus.Image = ((System.Drawing.Image)(resources.GetObject("lblTransferStatus.Image")));
            this.lblTransferStatus.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTransferStatus.ImageAlign")));
            this.lblTransferStatus.ImageIndex = ((int)(resources.GetObject("lblTransferStatus.ImageIndex")));
            this.lblTransferStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTransferStatus.ImeMode")));
            this.lblTransferStatus.Location = ((System.Drawing.Point)(resources.GetObject("lblTransferStatus.Location")));
            this.lblTransferStatus.Name = "lblTransferStatus";
            this.lblTransferStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTransferStatus.RightToLeft")));
            this.lblTransferStatus.Size = ((System.Drawing.Size)(resources.GetObject("lblTransferStatus.Size")));
            this.lblTransferStatus.TabIndex = ((int)(resources.GetObject("lblTransferStatus.TabIndex")));
            this.lblTransferStatus.Text = resources.GetString("lblTransferStatus.Text");
            this.lblTransferStatus.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTransferStatus.TextAlign")));
            this.lblTransferStatus.Visible = ((bool)(resources.GetObject("lblTransferStatus.Visible")));
            // 
            // lstDebug
            // 
            this.lstDebug.AccessibleDescription = resources.GetString("lstDebug.AccessibleDescription");
            this.lstDebug.AccessibleName = resources.GetString("lstDebug.AccessibleName");
            this.lstDebug.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lstDebug.Anchor")));
            this.lstDebug.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lstDebug.BackgroundImage")));
            this.lstDebug.ColumnWidth = ((int)(resources.GetObject("lstDebug.ColumnWidth")));
            this.lstDebug.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lstDebug.Dock")));
            this.lstDebug.Enabled = ((bool)(resources.GetObject("lstDebug.Enabled")));
            this.lstDebug.Font = ((System.Drawing.Font)(resources.GetObject("lstDebug.Font")));
            this.lstDebug.HorizontalExtent = ((int)(resources.GetObject("lstDebug.HorizontalExtent")));
            this.lstDebug.HorizontalScrollbar = ((bool)(resources.GetObject("lstDebug.HorizontalScrollbar")));
            this.lstDebug.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lstDebug.ImeMode")));
            this.lstDebug.IntegralHeight = ((bool)(resources.GetObject("lstDebug.IntegralHeight")));
            this.lstDebug.ItemHeight = ((int)(resources.GetObject("lstDebug.ItemHeight")));
            this.lstDebug.Location = ((System.Drawing.Point)(resources.GetObject("lstDebug.Location")));
            this.lstDebug.Name = "lstDebug";
            this.lstDebug.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lstDebug.RightToLeft")));
            this.lstDebug.ScrollAlwaysVisible = ((bool)(resources.GetObject("lstDebug.ScrollAlwaysVisible")));
            this.lstDebug.Size = ((System.Drawing.Size)(resources.GetObject("lstDebug.Size")));
            this.lstDebug.TabIndex = ((int)(resources.GetObject("lstDebug.TabIndex")));
            this.lstDebug.Visible = ((bool)(resources.GetObject("lstDebug.Visible")));
            // 
            // gbxDelete
            // 
            this.gbxDelete.AccessibleDescription = resources.GetString("gbxDelete.AccessibleDescription");
            this.gbxDelete.AccessibleName = resources.GetString("gbxDelete.AccessibleName");
            this.gbxDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxDelete.Anchor")));
            this.gbxDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxDelete.BackgroundImage")));
            this.gbxDelete.Controls.Add(this.lblDeleteStatus);
            this.gbxDelete.Controls.Add(this.btnDeleteAll);
            this.gbxDelete.Controls.Add(this.pbDelete);
            this.gbxDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxDelete.Dock")));
            this.gbxDelete.Enabled = ((bool)(resources.GetObject("gbxDelete.Enabled")));
            this.gbxDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbxDelete.Font = ((System.Drawing.Font)(resources.GetObject("gbxDelete.Font")));
            this.gbxDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxDelete.ImeMode")));
            this.gbxDelete.Location = ((System.Drawing.Point)(resources.GetObject("gbxDelete.Location")));
            this.gbxDelete.Name = "gbxDelete";
            this.gbxDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxDelete.RightToLeft")));
            this.gbxDelete.Size = ((System.Drawing.Size)(resources.GetObject("gbxDelete.Size")));
            this.gbxDelete.TabIndex = ((int)(resources.GetObject("gbxDelete.TabIndex")));
            this.gbxDelete.TabStop = false;
            this.gbxDelete.Text = resources.GetString("gbxDelete.Text");
            this.gbxDelete.Visible = ((bool)(resources.GetObject("gbxDelete.Visible")));
            // 
            // lblDeleteStatus
            // 
            this.lblDeleteStatus.AccessibleDescription = resources.GetString("lblDeleteStatus.AccessibleDescription");
            this.lblDeleteStatus.AccessibleName = resources.GetString("lblDeleteStatus.AccessibleName");
            this.lblDeleteStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDeleteStatus.Anchor")));
            this.lblDeleteStatus.AutoSize = ((bool)(resources.GetObject("lblDeleteStatus.AutoSize")));
            this.lblDeleteStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDeleteStatus.Dock")));
            this.lblDeleteStatus.Enabled = ((bool)(resources.GetObject("lblDeleteStatus.Enabled")));
            this.lblDeleteStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDeleteStatus.Font = ((System.Drawing.Font)(resources.GetObject("lblDeleteStatus.Font")));
            this.lblDeleteStatus.Image = ((System.Drawing.Image)(resources.GetObject("lblDeleteStatus.Image")));
            this.lblDeleteStatus.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDeleteStatus.ImageAlign")));
            this.lblDeleteStatus.ImageIndex = ((int)(resources.GetObject("lblDeleteStatus.ImageIndex")));
            this.lblDeleteStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDeleteStatus.ImeMode")));
            this.lblDeleteStatus.Location = ((System.Drawing.Point)(resources.GetObject("lblDeleteStatus.Location")));
            this.lblDeleteStatus.Name = "lblDeleteStatus";
            this.lblDeleteStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDeleteStatus.RightToLeft")));
            this.lblDeleteStatus.Size = ((System.Drawing.Size)(resources.GetObject("lblDeleteStatus.Size")));
            this.lblDeleteStatus.TabIndex = ((int)(resources.GetObject("lblDeleteStatus.TabIndex")));
            this.lblDeleteStatus.Text = resources.GetString("lblDeleteStatus.Text");
            this.lblDeleteStatus.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDeleteStatus.TextAlign")));
            this.lblDeleteStatus.Visible = ((bool)(resources.GetObject("lblDeleteStatus.Visible")));
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.AccessibleDescription = resources.GetString("btnDeleteAll.AccessibleDescription");
            this.btnDeleteAll.AccessibleName = resources.GetString("btnDeleteAll.AccessibleName");
            this.btnDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDeleteAll.Anchor")));
            this.btnDeleteAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteAll.BackgroundImage")));
            this.btnDeleteAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDeleteAll.Dock")));
            this.btnDeleteAll.Enabled = ((bool)(resources.GetObject("btnDeleteAll.Enabled")));
            this.btnDeleteAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDeleteAll.FlatStyle")));
            this.btnDeleteAll.Font = ((System.Drawing.Font)(resources.GetObject("btnDeleteAll.Font")));
            this.btnDeleteAll.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteAll.Image")));
            this.btnDeleteAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeleteAll.ImageAlign")));
            this.btnDeleteAll.ImageIndex = ((int)(resources.GetObject("btnDeleteAll.ImageIndex")));
            this.btnDeleteAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDeleteAll.ImeMode")));
            this.btnDeleteAll.Location = ((System.Drawing.Point)(resources.GetObject("btnDeleteAll.Location")));
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDeleteAll.RightToLeft")));
            this.btnDeleteAll.Size = ((System.Drawing.Size)(resources.GetObject("btnDeleteAll.Size")));
            this.btnDeleteAll.TabIndex = ((int)(resources.GetObject("btnDeleteAll.TabIndex")));
            this.btnDeleteAll.Text = resources.GetString("btnDeleteAll.Text");
            this.btnDeleteAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeleteAll.TextAlign")));
            this.btnDeleteAll.Visible = ((bool)(resources.GetObject("btnDeleteAll.Visible")));
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // pbDelete
            // 
            this.pbDelete.AccessibleDescription = resources.GetString("pbDelete.AccessibleDescription");
            this.pbDelete.AccessibleName = resources.GetString("pbDelete.AccessibleName");
            this.pbDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbDelete.Anchor")));
            this.pbDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbDelete.BackgroundImage")));
            this.pbDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbDelete.Dock")));
            this.pbDelete.Enabled = ((bool)(resources.GetObject("pbDelete.Enabled")));
            this.pbDelete.Font = ((System.Drawing.Font)(resources.GetObject("pbDelete.Font")));
            this.pbDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbDelete.ImeMode")));
            this.pbDelete.Location = ((System.Drawing.Point)(resources.GetObject("pbDelete.Location")));
            this.pbDelete.Name = "pbDelete";
            this.pbDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbDelete.RightToLeft")));
            this.pbDelete.Size = ((System.Drawing.Size)(resources.GetObject("pbDelete.Size")));
            this.pbDelete.Step = 1;
            this.pbDelete.TabIndex = ((int)(resources.GetObject("pbDelete.TabIndex")));
            this.pbDelete.Text = resources.GetString("pbDelete.Text");
            this.pbDelete.Visible = ((bool)(resources.GetObject("pbDelete.Visible")));
            // 
            // gbxSettings
            // 
            this.gbxSettings.AccessibleDescription = resources.GetString("gbxSettings.AccessibleDescription");
            this.gbxSettings.AccessibleName = resources.GetString("gbxSettings.AccessibleName");
            this.gbxSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxSettings.Anchor")));
            this.gbxSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxSettings.BackgroundImage")));
            this.gbxSettings.Controls.Add(this.btnClearHistory);
            this.gbxSettings.Controls.Add(this.chkSettings);
            this.gbxSettings.Controls.Add(this.label1);
            this.gbxSettings.Controls.Add(this.cmxLanguage);
            this.gbxSettings.Controls.Add(this.chkDeleteOriginalAfterRotate);
            this.gbxSettings.Controls.Add(this.chkCreateImageSubfolders);
            this.gbxSettings.Controls.Add(this.llDestination);
            this.gbxSettings.Controls.Add(this.chkTransferOnlyNew);
            this.gbxSettings.Controls.Add(this.chkRotate);
            this.gbxSettings.Controls.Add(this.chkDeleteAfter);
            this.gbxSettings.Controls.Add(this.chkShowFolderAfter);
            this.gbxSettings.Controls.Add(this.btnBrowse);
            this.gbxSettings.Controls.Add(this.txtDestination);
            this.gbxSettings.Controls.Add(this.chkCloseAfter);
            this.gbxSettings.Controls.Add(this.chkConnectAuto);
            this.gbxSettings.Controls.Add(this.chkTransferAuto);
            this.gbxSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxSettings.Dock")));
            this.gbxSettings.Enabled = ((bool)(resources.GetObject("gbxSettings.Enabled")));
            this.gbxSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbxSettings.Font = ((System.Drawing.Font)(resources.GetObject("gbxSettings.Font")));
            this.gbxSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxSettings.ImeMode")));
            this.gbxSettings.Location = ((System.Drawing.Point)(resources.GetObject("gbxSettings.Location")));
            this.gbxSettings.Name = "gbxSettings";
            this.gbxSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxSettings.RightToLeft")));
            this.gbxSettings.Size = ((System.Drawing.Size)(resources.GetObject("gbxSettings.Size")));
            this.gbxSettings.TabIndex = ((int)(resources.GetObject("gbxSettings.TabIndex")));
            this.gbxSettings.TabStop = false;
            this.gbxSettings.Text = resources.GetString("gbxSettings.Text");
            this.gbxSettings.Visible = ((bool)(resources.GetObject("gbxSettings.Visible")));
            // 
            // btnClearHistory
            // 
            this.btnClearHistory.AccessibleDescription = resources.GetString("btnClearHistory.AccessibleDescription");
            this.btnClearHistory.AccessibleName = resources.GetString("btnClearHistory.AccessibleName");
            this.btnClearHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnClearHistory.Anchor")));
            this.btnClearHistory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearHistory.BackgroundImage")));
            this.btnClearHistory.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnClearHistory.Dock")));
            this.btnClearHistory.Enabled = ((bool)(resources.GetObject("btnClearHistory.Enabled")));
            this.btnClearHistory.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnClearHistory.FlatStyle")));
            this.btnClearHistory.Font = ((System.Drawing.Font)(resources.GetObject("btnClearHistory.Font")));
            this.btnClearHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnClearHistory.Image")));
            this.btnClearHistory.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClearHistory.ImageAlign")));
            this.btnClearHistory.ImageIndex = ((int)(resources.GetObject("btnClearHistory.ImageIndex")));
            this.btnClearHistory.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnClearHistory.ImeMode")));
            this.btnClearHistory.Location = ((System.Drawing.Point)(resources.GetObject("btnClearHistory.Location")));
            this.btnClearHistory.Name = "btnClearHistory";
            this.btnClearHistory.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnClearHistory.RightToLeft")));
            this.btnClearHistory.Size = ((System.Drawing.Size)(resources.GetObject("btnClearHistory.Size")));
            this.btnClearHistory.TabIndex = ((int)(resources.GetObject("btnClearHistory.TabIndex")));
            this.btnClearHistory.Text = resources.GetString("btnClearHistory.Text");
            this.btnClearHistory.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClearHistory.TextAlign")));
            this.btnClearHistory.Visible = ((bool)(resources.GetObject("btnClearHistory.Visible")));
            this.btnClearHistory.Click += new System.EventHandler(this.btnClearHistory_Click);
            // 
            // chkSettings
            // 
            this.chkSettings.AccessibleDescription = resources.GetString("chkSettings.AccessibleDescription");
            this.chkSettings.AccessibleName = resources.GetString("chkSettings.AccessibleName");
            this.chkSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkSettings.Anchor")));
            this.chkSettings.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkSettings.Appearance")));
            this.chkSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSettings.BackgroundImage")));
            this.chkSettings.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSettings.CheckAlign")));
            this.chkSettings.Checked = true;
            this.chkSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkSettings.Dock")));
            this.chkSettings.Enabled = ((bool)(resources.GetObject("chkSettings.Enabled")));
            this.chkSettings.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkSettings.FlatStyle")));
            this.chkSettings.Font = ((System.Drawing.Font)(resources.GetObject("chkSettings.Font")));
            this.chkSettings.Image = ((System.Drawing.Image)(resources.GetObject("chkSettings.Image")));
            this.chkSettings.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSettings.ImageAlign")));
            this.chkSettings.ImageIndex = ((int)(resources.GetObject("chkSettings.ImageIndex")));
            this.chkSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkSettings.ImeMode")));
            this.chkSettings.Location = ((System.Drawing.Point)(resources.GetObject("chkSettings.Location")));
            this.chkSettings.Name = "chkSettings";
            this.chkSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkSettings.RightToLeft")));
            this.chkSettings.Size = ((System.Drawing.Size)(resources.GetObject("chkSettings.Size")));
            this.chkSettings.TabIndex = ((int)(resources.GetObject("chkSettings.TabIndex")));
            this.chkSettings.Text = resources.GetString("chkSettings.Text");
            this.chkSettings.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSettings.TextAlign")));
            this.chkSettings.Visible = ((bool)(resources.GetObject("chkSettings.Visible")));
            this.chkSettings.Click += new System.EventHandler(this.chkSettings_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
            this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
            this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
            this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
            this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
            this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
            this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
            this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
            this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
            this.label1.Name = "label1";
            this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
            this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
            this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
            this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
            // 
            // cmxLanguage
            // 
            this.cmxLanguage.AccessibleDescription = resources.GetString("cmxLanguage.AccessibleDescription");
            this.cmxLanguage.AccessibleName = resources.GetString("cmxLanguage.AccessibleName");
            this.cmxLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmxLanguage.Anchor")));
            this.cmxLanguage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmxLanguage.BackgroundImage")));
            this.cmxLanguage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmxLanguage.Dock")));
            this.cmxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmxLanguage.Enabled = ((bool)(resources.GetObject("cmxLanguage.Enabled")));
            this.cmxLanguage.Font = ((System.Drawing.Font)(resources.GetObject("cmxLanguage.Font")));
            this.cmxLanguage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmxLanguage.ImeMode")));
            this.cmxLanguage.IntegralHeight = ((bool)(resources.GetObject("cmxLanguage.IntegralHeight")));
            this.cmxLanguage.ItemHeight = ((int)(resources.GetObject("cmxLanguage.ItemHeight")));
            this.cmxLanguage.Items.AddRange(new object[] {
            resources.GetString("cmxLanguage.Items"),
            resources.GetString("cmxLanguage.Items1"),
            resources.GetString("cmxLanguage.Items2"),
            resources.GetString("cmxLanguage.Items3"),
            resources.GetString("cmxLanguage.Items4"),
            resources.GetString("cmxLanguage.Items5"),
            resources.GetString("cmxLanguage.Items6"),
            resources.GetString("cmxLanguage.Items7"),
            resources.GetString("cmxLanguage.Items8"),
            resources.GetString("cmxLanguage.Items9")});
            this.cmxLanguage.Location = ((System.Drawing.Point)(resources.GetObject("cmxLanguage.Location")));
            this.cmxLanguage.MaxDropDownItems = ((int)(resources.GetObject("cmxLanguage.MaxDropDownItems")));
            this.cmxLanguage.MaxLength = ((int)(resources.GetObject("cmxLanguage.MaxLength")));
            this.cmxLanguage.Name = "cmxLanguage";
            this.cmxLanguage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmxLanguage.RightToLeft")));
            this.cmxLanguage.Size = ((System.Drawing.Size)(resources.GetObject("cmxLanguage.Size")));
            this.cmxLanguage.TabIndex = ((int)(resources.GetObject("cmxLanguage.TabIndex")));
            this.cmxLanguage.Text = resources.GetString("cmxLanguage.Text");
            this.cmxLanguage.Visible = ((bool)(resources.GetObject("cmxLanguage.Visible")));
            this.cmxLanguage.SelectedIndexChanged += new System.EventHandler(this.chkSettings_Click);
            this.cmxLanguage.SelectionChangeCommitted += new System.EventHandler(this.cmxLanguage_SelectionChangeCommitted);
            // 
            // chkDeleteOriginalAfterRotate
            // 
            this.chkDeleteOriginalAfterRotate.AccessibleDescription = resources.GetString("chkDeleteOriginalAfterRotate.AccessibleDescription");
            this.chkDeleteOriginalAfterRotate.AccessibleName = resources.GetString("chkDeleteOriginalAfterRotate.AccessibleName");
            this.chkDeleteOriginalAfterRotate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkDeleteOriginalAfterRotate.Anchor")));
            this.chkDeleteOriginalAfterRotate.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkDeleteOriginalAfterRotate.Appearance")));
            this.chkDeleteOriginalAfterRotate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkDeleteOriginalAfterRotate.BackgroundImage")));
            this.chkDeleteOriginalAfterRotate.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDeleteOriginalAfterRotate.CheckAlign")));
            this.chkDeleteOriginalAfterRotate.Checked = true;
            this.chkDeleteOriginalAfterRotate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDeleteOriginalAfterRotate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkDeleteOriginalAfterRotate.Dock")));
            this.chkDeleteOriginalAfterRotate.Enabled = ((bool)(resources.GetObject("chkDeleteOriginalAfterRotate.Enabled")));
            this.chkDeleteOriginalAfterRotate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkDeleteOriginalAfterRotate.FlatStyle")));
            this.chkDeleteOriginalAfterRotate.Font = ((System.Drawing.Font)(resources.GetObject("chkDeleteOriginalAfterRotate.Font")));
            this.chkDeleteOriginalAfterRotate.Image = ((System.Drawing.Image)(resources.GetObject("chkDeleteOriginalAfterRotate.Image")));
            this.chkDeleteOriginalAfterRotate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDeleteOriginalAfterRotate.ImageAlign")));
            this.chkDeleteOriginalAfterRotate.ImageIndex = ((int)(resources.GetObject("chkDeleteOriginalAfterRotate.ImageIndex")));
            this.chkDeleteOriginalAfterRotate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkDeleteOriginalAfterRotate.ImeMode")));
            this.chkDeleteOriginalAfterRotate.Location = ((System.Drawing.Point)(resources.GetObject("chkDeleteOriginalAfterRotate.Location")));
            this.chkDeleteOriginalAfterRotate.Name = "chkDeleteOriginalAfterRotate";
            this.chkDeleteOriginalAfterRotate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkDeleteOriginalAfterRotate.RightToLeft")));
            this.chkDeleteOriginalAfterRotate.Size = ((System.Drawing.Size)(resources.GetObject("chkDeleteOriginalAfterRotate.Size")));
            this.chkDeleteOriginalAfterRotate.TabIndex = ((int)(resources.GetObject("chkDeleteOriginalAfterRotate.TabIndex")));
            this.chkDeleteOriginalAfterRotate.Text = resources.GetString("chkDeleteOriginalAfterRotate.Text");
            this.chkDeleteOriginalAfterRotate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDeleteOriginalAfterRotate.TextAlign")));
            this.chkDeleteOriginalAfterRotate.Visible = ((bool)(resources.GetObject("chkDeleteOriginalAfterRotate.Visible")));
            this.chkDeleteOriginalAfterRotate.Click += new System.EventHandler(this.chkSettings_Click);
            // 
            // chkCreateImageSubfolders
            // 
            this.chkCreateImageSubfolders.AccessibleDescription = resources.GetString("chkCreateImageSubfolders.AccessibleDescription");
            this.chkCreateImageSubfolders.AccessibleName = resources.GetString("chkCreateImageSubfolders.AccessibleName");
            this.chkCreateImageSubfolders.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkCreateImageSubfolders.Anchor")));
            this.chkCreateImageSubfolders.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkCreateImageSubfolders.Appearance")));
            this.chkCreateImageSubfolders.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCreateImageSubfolders.BackgroundImage")));
            this.chkCreateImageSubfolders.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCreateImageSubfolders.CheckAlign")));
            this.chkCreateImageSubfolders.Checked = true;
            this.chkCreateImageSubfolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCreateImageSubfolders.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkCreateImageSubfolders.Dock")));
            this.chkCreateImageSubfolders.Enabled = ((bool)(resources.GetObject("chkCreateImageSubfolders.Enabled")));
            this.chkCreateImageSubfolders.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkCreateImageSubfolders.FlatStyle")));
            this.chkCreateImageSubfolders.Font = ((System.Drawing.Font)(resources.GetObject("chkCreateImageSubfolders.Font")));
            this.chkCreateImageSubfolders.Image = ((System.Drawing.Image)(resources.GetObject("chkCreateImageSubfolders.Image")));
            this.chkCreateImageSubfolders.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCreateImageSubfolders.ImageAlign")));
            this.chkCreateImageSubfolders.ImageIndex = ((int)(resources.GetObject("chkCreateImageSubfolders.ImageIndex")));
            this.chkCreateImageSubfolders.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkCreateImageSubfolders.ImeMode")));
            this.chkCreateImageSubfolders.Location = ((System.Drawing.Point)(resources.GetObject("chkCreateImageSubfolders.Location")));
            this.chkCreateImageSubfolders.Name = "chkCreateImageSubfolders";
            this.chkCreateImageSubfolders.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkCreateImageSubfolders.RightToLeft")));
            this.chkCreateImageSubfolders.Size = ((System.Drawing.Size)(resources.GetObject("chkCreateImageSubfolders.Size")));
            this.chkCreateImageSubfolders.TabIndex = ((int)(resources.GetObject("chkCreateImageSubfolders.TabIndex")));
            this.chkCreateImageSubfolders.Text = resources.GetString("chkCreateImageSubfolders.Text");
            this.chkCreateImageSubfolders.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCreateImageSubfolders.TextAlign")));
            this.chkCreateImageSubfolders.Visible = ((bool)(resources.GetObject("chkCreateImageSubfolders.Visible")));
            this.chkCreateImageSubfolders.Click += new System.EventHandler(this.chkSettings_Click);
            // 
            // llDestination
            // 
            this.llDestination.AccessibleDescription = resources.GetString("llDestination.AccessibleDescription");
            this.llDestination.AccessibleName = resources.GetString("llDestination.AccessibleName");
            this.llDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("llDestination.Anchor")));
            this.llDestination.AutoSize = ((bool)(resources.GetObject("llDestination.AutoSize")));
            this.llDestination.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("llDestination.Dock")));
            this.llDestination.Enabled = ((bool)(resources.GetObject("llDestination.Enabled")));
            this.llDestination.Font = ((System.Drawing.Font)(resources.GetObject("llDestination.Font")));
            this.llDestination.Image = ((System.Drawing.Image)(resources.GetObject("llDestination.Image")));
            this.llDestination.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("llDestination.ImageAlign")));
            this.llDestination.ImageIndex = ((int)(resources.GetObject("llDestination.ImageIndex")));
            this.llDestination.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("llDestination.ImeMode")));
            this.llDestination.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("llDestination.LinkArea")));
            this.llDestination.Location = ((System.Drawing.Point)(resources.GetObject("llDestination.Location")));
            this.llDestination.Name = "llDestination";
            this.llDestination.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("llDestination.RightToLeft")));
            this.llDestination.Size = ((System.Drawing.Size)(resources.GetObject("llDestination.Size")));
            this.llDestination.TabIndex = ((int)(resources.GetObject("llDestination.TabIndex")));
            this.llDestination.TabStop = true;
            this.llDestination.Text = resources.GetString("llDestination.Text");
            this.llDestination.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("llDestination.TextAlign")));
            this.llDestination.Visible = ((bool)(resources.GetObject("llDestination.Visible")));
            this.llDestination.VisitedLinkColor = System.Drawing.Color.Blue;
            this.llDestination.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDestination_LinkClicked);
            // 
            // chkTransferOnlyNew
            // 
            this.chkTransferOnlyNew.AccessibleDescription = resources.GetString("chkTransferOnlyNew.AccessibleDescription");
            this.chkTransferOnlyNew.AccessibleName = resources.GetString("chkTransferOnlyNew.AccessibleName");
            this.chkTransferOnlyNew.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkTransferOnlyNew.Anchor")));
            this.chkTransferOnlyNew.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkTransferOnlyNew.Appearance")));
            this.chkTransferOnlyNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTransferOnlyNew.BackgroundImage")));
            this.chkTransferOnlyNew.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkTransferOnlyNew.CheckAlign")));
            this.chkTransferOnlyNew.Checked = true;
            this.chkTransferOnlyNew.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTransferOnlyNew.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkTransferOnlyNew.Dock")));
            this.chkTransferOnlyNew.Enabled = ((bool)(resources.GetObject("chkTransferOnlyNew.Enabled")));
            this.chkTransferOnlyNew.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkTransferOnlyNew.FlatStyle")));
            this.chkTransferOnlyNew.Font = ((System.Drawing.Font)(resources.GetObject("chkTransferOnlyNew.Font")));
            this.chkTransferOnlyNew.Image = ((System.Drawing.Image)(resources.GetObject("chkTransferOnlyNew.Image")));
            this.chkTransferOnlyNew.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkTransferOnlyNew.ImageAlign")));
            this.chkTransferOnlyNew.ImageIndex = ((int)(resources.GetObject("chkTransferOnlyNew.ImageIndex")));
            this.chkTransferOnlyNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkTransferOnlyNew.ImeMode")));
            this.chkTransferOnlyNew.Location = ((System.Drawing.Point)(resources.GetObject("chkTransferOnlyNew.Location")));
            this.chkTransferOnlyNew.Name = "chkTransferOnlyNew";
            this.chkTransferOnlyNew.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkTransferOnlyNew.RightToLeft")));
            this.chkTransferOnlyNew.Size = ((System.Drawing.Size)(resources.GetObject("chkTransferOnlyNew.Size")));
            this.chkTransferOnlyNew.TabIndex = ((int)(resources.GetObject("chkTransferOnlyNew.TabIndex")));
            this.chkTransferOnlyNew.Text = resources.GetString("chkTransferOnlyNew.Text");
            this.chkTransferOnlyNew.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkTransferOnlyNew.TextAlign")));
            this.chkTransferOnlyNew.Visible = ((bool)(resources.GetObject("chkTransferOnlyNew.Visible")));
            this.chkTransferOnlyNew.Click += new System.EventHandler(this.chkSettings_Click);
            this.chkTransferOnlyNew.CheckedChanged += new System.EventHandler(this.chkTransferOnlyNew_CheckedChanged);
            // 
            // chkRotate
            // 
            this.chkRotate.AccessibleDescription = resources.GetString("chkRotate.AccessibleDescription");
            this.chkRotate.AccessibleName = resources.GetString("chkRotate.AccessibleName");
            this.chkRotate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkRotate.Anchor")));
            this.chkRotate.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkRotate.Appearance")));
            this.chkRotate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRotate.BackgroundImage")));
            this.chkRotate.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRotate.CheckAlign")));
            this.chkRotate.Checked = true;
            this.chkRotate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRotate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkRotate.Dock")));
            this.chkRotate.Enabled = ((bool)(resources.GetObject("chkRotate.Enabled")));
            this.chkRotate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkRotate.FlatStyle")));
            this.chkRotate.Font = ((System.Drawing.Font)(resources.GetObject("chkRotate.Font")));
            this.chkRotate.Image = ((System.Drawing.Image)(resources.GetObject("chkRotate.Image")));
            this.chkRotate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRotate.ImageAlign")));
            this.chkRotate.ImageIndex = ((int)(resources.GetObject("chkRotate.ImageIndex")));
            this.chkRotate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkRotate.ImeMode")));
            this.chkRotate.Location = ((System.Drawing.Point)(resources.GetObject("chkRotate.Location")));
            this.chkRotate.Name = "chkRotate";
            this.chkRotate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkRotate.RightToLeft")));
            this.chkRotate.Size = ((System.Drawing.Size)(resources.GetObject("chkRotate.Size")));
            this.chkRotate.TabIndex = ((int)(resources.GetObject("chkRotate.TabIndex")));
            this.chkRotate.Text = resources.GetString("chkRotate.Text");
            this.chkRotate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRotate.TextAlign")));
            this.chkRotate.Visible = ((bool)(resources.GetObject("chkRotate.Visible")));
            this.chkRotate.Click += new System.EventHandler(this.chkSettings_Click);
            this.chkRotate.CheckedChanged += new System.EventHandler(this.chkRotate_CheckedChanged);
            // 
            // chkDeleteAfter
            // 
            this.chkDeleteAfter.AccessibleDescription = resources.GetString("chkDeleteAfter.AccessibleDescription");
            this.chkDeleteAfter.AccessibleName = resources.GetString("chkDeleteAfter.AccessibleName");
            this.chkDeleteAfter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkDeleteAfter.Anchor")));
            this.chkDeleteAfter.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkDeleteAfter.Appearance")));
            this.chkDeleteAfter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkDeleteAfter.BackgroundImage")));
            this.chkDeleteAfter.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDeleteAfter.CheckAlign")));
            this.chkDeleteAfter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkDeleteAfter.Dock")));
            this.chkDeleteAfter.Enabled = ((bool)(resources.GetObject("chkDeleteAfter.Enabled")));
            this.chkDeleteAfter.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkDeleteAfter.FlatStyle")));
            this.chkDeleteAfter.Font = ((System.Drawing.Font)(resources.GetObject("chkDeleteAfter.Font")));
            this.chkDeleteAfter.Image = ((System.Drawing.Image)(resources.GetObject("chkDeleteAfter.Image")));
            this.chkDeleteAfter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDeleteAfter.ImageAlign")));
            this.chkDeleteAfter.ImageIndex = ((int)(resources.GetObject("chkDeleteAfter.ImageIndex")));
            this.chkDeleteAfter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkDeleteAfter.ImeMode")));
            this.chkDeleteAfter.Location = ((System.Drawing.Point)(resources.GetObject("chkDeleteAfter.Location")));
            this.chkDeleteAfter.Name = "chkDeleteAfter";
            this.chkDeleteAfter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkDeleteAfter.RightToLeft")));
            this.chkDeleteAfter.Size = ((System.Drawing.Size)(resources.GetObject("chkDeleteAfter.Size")));
            this.chkDeleteAfter.TabIndex = ((int)(resources.GetObject("chkDeleteAfter.TabIndex")));
            this.chkDeleteAfter.Text = resources.GetString("chkDeleteAfter.Text");
            this.chkDeleteAfter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDeleteAfter.TextAlign")));
            this.chkDeleteAfter.Visible = ((bool)(resources.GetObject("chkDeleteAfter.Visible")));
            this.chkDeleteAfter.Click += new System.EventHandler(this.chkSettings_Click);
            // 
            // chkShowFolderAfter
            // 
            this.chkShowFolderAfter.AccessibleDescription = resources.GetString("chkShowFolderAfter.AccessibleDescription");
            this.chkShowFolderAfter.AccessibleName = resources.GetString("chkShowFolderAfter.AccessibleName");
            this.chkShowFolderAfter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkShowFolderAfter.Anchor")));
            this.chkShowFolderAfter.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkShowFolderAfter.Appearance")));
            this.chkShowFolderAfter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkShowFolderAfter.BackgroundImage")));
            this.chkShowFolderAfter.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkShowFolderAfter.CheckAlign")));
            this.chkShowFolderAfter.Checked = true;
            this.chkShowFolderAfter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowFolderAfter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkShowFolderAfter.Dock")));
            this.chkShowFolderAfter.Enabled = ((bool)(resources.GetObject("chkShowFolderAfter.Enabled")));
            this.chkShowFolderAfter.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkShowFolderAfter.FlatStyle")));
            this.chkShowFolderAfter.Font = ((System.Drawing.Font)(resources.GetObject("chkShowFolderAfter.Font")));
            this.chkShowFolderAfter.Image = ((System.Drawing.Image)(resources.GetObject("chkShowFolderAfter.Image")));
            this.chkShowFolderAfter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkShowFolderAfter.ImageAlign")));
            this.chkShowFolderAfter.ImageIndex = ((int)(resources.GetObject("chkShowFolderAfter.ImageIndex")));
            this.chkShowFolderAfter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkShowFolderAfter.ImeMode")));
            this.chkShowFolderAfter.Location = ((System.Drawing.Point)(resources.GetObject("chkShowFolderAfter.Location")));
            this.chkShowFolderAfter.Name = "chkShowFolderAfter";
            this.chkShowFolderAfter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkShowFolderAfter.RightToLeft")));
            this.chkShowFolderAfter.Size = ((System.Drawing.Size)(resources.GetObject("chkShowFolderAfter.Size")));
            this.chkShowFolderAfter.TabIndex = ((int)(resources.GetObject("chkShowFolderAfter.TabIndex")));
            this.chkShowFolderAfter.Text = resources.GetString("chkShowFolderAfter.Text");
            this.chkShowFolderAfter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkShowFolderAfter.TextAlign")));
            this.chkShowFolderAfter.Visible = ((bool)(resources.GetObject("chkShowFolderAfter.Visible")));
            this.chkShowFolderAfter.Click += new System.EventHandler(this.chkSettings_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleDescription = resources.GetString("btnBrowse.AccessibleDescription");
            this.btnBrowse.AccessibleName = resources.GetString("btnBrowse.AccessibleName");
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnBrowse.Anchor")));
            this.btnBrowse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.BackgroundImage")));
            this.btnBrowse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnBrowse.Dock")));
            this.btnBrowse.Enabled = ((bool)(resources.GetObject("btnBrowse.Enabled")));
            this.btnBrowse.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnBrowse.FlatStyle")));
            this.btnBrowse.Font = ((System.Drawing.Font)(resources.GetObject("btnBrowse.Font")));
            this.btnBrowse.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowse.Image")));
            this.btnBrowse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBrowse.ImageAlign")));
            this.btnBrowse.ImageIndex = ((int)(resources.GetObject("btnBrowse.ImageIndex")));
            this.btnBrowse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnBrowse.ImeMode")));
            this.btnBrowse.Location = ((System.Drawing.Point)(resources.GetObject("btnBrowse.Location")));
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnBrowse.RightToLeft")));
            this.btnBrowse.Size = ((System.Drawing.Size)(resources.GetObject("btnBrowse.Size")));
            this.btnBrowse.TabIndex = ((int)(resources.GetObject("btnBrowse.TabIndex")));
            this.btnBrowse.Text = resources.GetString("btnBrowse.Text");
            this.btnBrowse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBrowse.TextAlign")));
            this.btnBrowse.Visible = ((bool)(resources.GetObject("btnBrowse.Visible")));
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtDestination
            // 
            this.txtDestination.AccessibleDescription = resources.GetString("txtDestination.AccessibleDescription");
            this.txtDestination.AccessibleName = resources.GetString("txtDestination.AccessibleName");
            this.txtDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtDestination.Anchor")));
            this.txtDestination.AutoSize = ((bool)(resources.GetObject("txtDestination.AutoSize")));
            this.txtDestination.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtDestination.BackgroundImage")));
            this.txtDestination.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtDestination.Dock")));
            this.txtDestination.Enabled = ((bool)(resources.GetObject("txtDestination.Enabled")));
            this.txtDestination.Font = ((System.Drawing.Font)(resources.GetObject("txtDestination.Font")));
            this.txtDestination.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtDestination.ImeMode")));
            this.txtDestination.Location = ((System.Drawing.Point)(resources.GetObject("txtDestination.Location")));
            this.txtDestination.MaxLength = ((int)(resources.GetObject("txtDestination.MaxLength")));
            this.txtDestination.Multiline = ((bool)(resources.GetObject("txtDestination.Multiline")));
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.PasswordChar = ((char)(resources.GetObject("txtDestination.PasswordChar")));
            this.txtDestination.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtDestination.RightToLeft")));
            this.txtDestination.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtDestination.ScrollBars")));
            this.txtDestination.Size = ((System.Drawing.Size)(resources.GetObject("txtDestination.Size")));
            this.txtDestination.TabIndex = ((int)(resources.GetObject("txtDestination.TabIndex")));
            this.txtDestination.Text = resources.GetString("txtDestination.Text");
            this.txtDestination.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtDestination.TextAlign")));
            this.txtDestination.Visible = ((bool)(resources.GetObject("txtDestination.Visible")));
            this.txtDestination.WordWrap = ((bool)(resources.GetObject("txtDestination.WordWrap")));
            this.txtDestination.Validating += new System.ComponentModel.CancelEventHandler(this.txtDestination_Validating);
            this.txtDestination.TextChanged += new System.EventHandler(this.chkSettings_Click);
            // 
            // chkCloseAfter
            // 
            this.chkCloseAfter.AccessibleDescription = resources.GetString("chkCloseAfter.AccessibleDescription");
            this.chkCloseAfter.AccessibleName = resources.GetString("chkCloseAfter.AccessibleName");
            this.chkCloseAfter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkCloseAfter.Anchor")));
            this.chkCloseAfter.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkCloseAfter.Appearance")));
            this.chkCloseAfter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCloseAfter.BackgroundImage")));
            this.chkCloseAfter.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCloseAfter.CheckAlign")));
            this.chkCloseAfter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkCloseAfter.Dock")));
            this.chkCloseAfter.Enabled = ((bool)(resources.GetObject("chkCloseAfter.Enabled")));
            this.chkCloseAfter.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkCloseAfter.FlatStyle")));
            this.chkCloseAfter.Font = ((System.Drawing.Font)(resources.GetObject("chkCloseAfter.Font")));
            this.chkCloseAfter.Image = ((System.Drawing.Image)(resources.GetObject("chkCloseAfter.Image")));
            this.chkCloseAfter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCloseAfter.ImageAlign")));
            this.chkCloseAfter.ImageIndex = ((int)(resources.GetObject("chkCloseAfter.ImageIndex")));
            this.chkCloseAfter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkCloseAfter.ImeMode")));
            this.chkCloseAfter.Location = ((System.Drawing.Point)(resources.GetObject("chkCloseAfter.Location")));
            this.chkCloseAfter.Name = "chkCloseAfter";
            this.chkCloseAfter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkCloseAfter.RightToLeft")));
            this.chkCloseAfter.Size = ((System.Drawing.Size)(resources.GetObject("chkCloseAfter.Size")));
            this.chkCloseAfter.TabIndex = ((int)(resources.GetObject("chkCloseAfter.TabIndex")));
            this.chkCloseAfter.Text = resources.GetString("chkCloseAfter.Text");
            this.chkCloseAfter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCloseAfter.TextAlign")));
            this.chkCloseAfter.Visible = ((bool)(resources.GetObject("chkCloseAfter.Visible")));
            this.chkCloseAfter.Click += new System.EventHandler(this.chkSettings_Click);
            // 
            // chkConnectAuto
            // 
            this.chkConnectAuto.AccessibleDescription = resources.GetString("chkConnectAuto.AccessibleDescription");
            this.chkConnectAuto.AccessibleName = resources.GetString("chkConnectAuto.AccessibleName");
            this.chkConnectAuto.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkConnectAuto.Anchor")));
            this.chkConnectAuto.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkConnectAuto.Appearance")));
            this.chkConnectAuto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkConnectAuto.BackgroundImage")));
            this.chkConnectAuto.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkConnectAuto.CheckAlign")));
            this.chkConnectAuto.Checked = true;
            this.chkConnectAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkConnectAuto.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkConnectAuto.Dock")));
            this.chkConnectAuto.Enabled = ((bool)(resources.GetObject("chkConnectAuto.Enabled")));
            this.chkConnectAuto.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkConnectAuto.FlatStyle")));
            this.chkConnectAuto.Font = ((System.Drawing.Font)(resources.GetObject("chkConnectAuto.Font")));
            this.chkConnectAuto.Image = ((System.Drawing.Image)(resources.GetObject("chkConnectAuto.Image")));
            this.chkConnectAuto.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkConnectAuto.ImageAlign")));
            this.chkConnectAuto.ImageIndex = ((int)(resources.GetObject("chkConnectAuto.ImageIndex")));
            this.chkConnectAuto.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkConnectAuto.ImeMode")));
            this.chkConnectAuto.Location = ((System.Drawing.Point)(resources.GetObject("chkConnectAuto.Location")));
            this.chkConnectAuto.Name = "chkConnectAuto";
            this.chkConnectAuto.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkConnectAuto.RightToLeft")));
            this.chkConnectAuto.Size = ((System.Drawing.Size)(resources.GetObject("chkConnectAuto.Size")));
            this.chkConnectAuto.TabIndex = ((int)(resources.GetObject("chkConnectAuto.TabIndex")));
            this.chkConnectAuto.Text = resources.GetString("chkConnectAuto.Text");
            this.chkConnectAuto.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkConnectAuto.TextAlign")));
            this.chkConnectAuto.Visible = ((bool)(resources.GetObject("chkConnectAuto.Visible")));
            this.chkConnectAuto.Click += new System.EventHandler(this.chkSettings_Click);
            // 
            // chkTransferAuto
            // 
            this.chkTransferAuto.AccessibleDescription = resources.GetString("chkTransferAuto.AccessibleDescription");
            this.chkTransferAuto.AccessibleName = resources.GetString("chkTransferAuto.AccessibleName");
            this.chkTransferAuto.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkTransferAuto.Anchor")));
            this.chkTransferAuto.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkTransferAuto.Appearance")));
            this.chkTransferAuto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTransferAuto.BackgroundImage")));
            this.chkTransferAuto.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkTransferAuto.CheckAlign")));
            this.chkTransferAuto.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkTransferAuto.Dock")));
            this.chkTransferAuto.Enabled = ((bool)(resources.GetObject("chkTransferAuto.Enabled")));
            this.chkTransferAuto.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkTransferAuto.FlatStyle")));
            this.chkTransferAuto.Font = ((System.Drawing.Font)(resources.GetObject("chkTransferAuto.Font")));
            this.chkTransferAuto.Image = ((System.Drawing.Image)(resources.GetObject("chkTransferAuto.Image")));
            this.chkTransferAuto.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkTransferAuto.ImageAlign")));
            this.chkTransferAuto.ImageIndex = ((int)(resources.GetObject("chkTransferAuto.ImageIndex")));
            this.chkTransferAuto.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkTransferAuto.ImeMode")));
            this.chkTransferAuto.Location = ((System.Drawing.Point)(resources.GetObject("chkTransferAuto.Location")));
            this.chkTransferAuto.Name = "chkTransferAuto";
            this.chkTransferAuto.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkTransferAuto.RightToLeft")));
            this.chkTransferAuto.Size = ((System.Drawing.Size)(resources.GetObject("chkTransferAuto.Size")));
            this.chkTransferAuto.TabIndex = ((int)(resources.GetObject("chkTransferAuto.TabIndex")));
            this.chkTransferAuto.Text = resources.GetString("chkTransferAuto.Text");
            this.chkTransferAuto.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkTransferAuto.TextAlign")));
            this.chkTransferAuto.Visible = ((bool)(resources.GetObject("chkTransferAuto.Visible")));
            this.chkTransferAuto.Click += new System.EventHandler(this.chkSettings_Click);
            // 
            // btnSettingsSave
            // 
            this.btnSettingsSave.AccessibleDescription = resources.GetString("btnSettingsSave.AccessibleDescription");
            this.btnSettingsSave.AccessibleName = resources.GetString("btnSettingsSave.AccessibleName");
            this.btnSettingsSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSettingsSave.Anchor")));
            this.btnSettingsSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSettingsSave.BackgroundImage")));
            this.btnSettingsSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSettingsSave.Dock")));
            this.btnSettingsSave.Enabled = ((bool)(resources.GetObject("btnSettingsSave.Enabled")));
            this.btnSettingsSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSettingsSave.FlatStyle")));
            this.btnSettingsSave.Font = ((System.Drawing.Font)(resources.GetObject("btnSettingsSave.Font")));
            this.btnSettingsSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSettingsSave.Image")));
            this.btnSettingsSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSettingsSave.ImageAlign")));
            this.btnSettingsSave.ImageIndex = ((int)(resources.GetObject("btnSettingsSave.ImageIndex")));
            this.btnSettingsSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSettingsSave.ImeMode")));
            this.btnSettingsSave.Location = ((System.Drawing.Point)(resources.GetObject("btnSettingsSave.Location")));
            this.btnSettingsSave.Name = "btnSettingsSave";
            this.btnSettingsSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSettingsSave.RightToLeft")));
            this.btnSettingsSave.Size = ((System.Drawing.Size)(resources.GetObject("btnSettingsSave.Size")));
            this.btnSettingsSave.TabIndex = ((int)(resources.GetObject("btnSettingsSave.TabIndex")));
            this.btnSettingsSave.Text = resources.GetString("btnSettingsSave.Text");
            this.btnSettingsSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSettingsSave.TextAlign")));
            this.btnSettingsSave.Visible = ((bool)(resources.GetObject("btnSettingsSave.Visible")));
            this.btnSettingsSave.Click += new System.EventHandler(this.btnSettingsSave_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.AccessibleDescription = resources.GetString("btnSettings.AccessibleDescription");
            this.btnSettings.AccessibleName = resources.GetString("btnSettings.AccessibleName");
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSettings.Anchor")));
            this.btnSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSettings.BackgroundImage")));
            this.btnSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSettings.Dock")));
            this.btnSettings.Enabled = ((bool)(resources.GetObject("btnSettings.Enabled")));
            this.btnSettings.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSettings.FlatStyle")));
            this.btnSettings.Font = ((System.Drawing.Font)(resources.GetObject("btnSettings.Font")));
            this.btnSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnSettings.Image")));
            this.btnSettings.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSettings.ImageAlign")));
            this.btnSettings.ImageIndex = ((int)(resources.GetObject("btnSettings.ImageIndex")));
            this.btnSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSettings.ImeMode")));
            this.btnSettings.Location = ((System.Drawing.Point)(resources.GetObject("btnSettings.Location")));
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSettings.RightToLeft")));
            this.btnSettings.Size = ((System.Drawing.Size)(resources.GetObject("btnSettings.Size")));
            this.btnSettings.TabIndex = ((int)(resources.GetObject("btnSettings.TabIndex")));
            this.btnSettings.Text = resources.GetString("btnSettings.Text");
            this.btnSettings.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSettings.TextAlign")));
            this.btnSettings.Visible = ((bool)(resources.GetObject("btnSettings.Visible")));
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = resources.GetString("btnClose.AccessibleDescription");
            this.btnClose.AccessibleName = resources.GetString("btnClose.AccessibleName");
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnClose.Anchor")));
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnClose.Dock")));
            this.btnClose.Enabled = ((bool)(resources.GetObject("btnClose.Enabled")));
            this.btnClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnClose.FlatStyle")));
            this.btnClose.Font = ((System.Drawing.Font)(resources.GetObject("btnClose.Font")));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.ImageAlign")));
            this.btnClose.ImageIndex = ((int)(resources.GetObject("btnClose.ImageIndex")));
            this.btnClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnClose.ImeMode")));
            this.btnClose.Location = ((System.Drawing.Point)(resources.GetObject("btnClose.Location")));
            this.btnClose.Name = "btnClose";
            this.btnClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnClose.RightToLeft")));
            this.btnClose.Size = ((System.Drawing.Size)(resources.GetObject("btnClose.Size")));
            this.btnClose.TabIndex = ((int)(resources.GetObject("btnClose.TabIndex")));
            this.btnClose.Text = resources.GetString("btnClose.Text");
            this.btnClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.TextAlign")));
            this.btnClose.Visible = ((bool)(resources.GetObject("btnClose.Visible")));
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = resources.GetString("folderBrowserDialog.Description");
            this.folderBrowserDialog.SelectedPath = resources.GetString("folderBrowserDialog.SelectedPath");
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 2000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // btnAbout
            // 
            this.btnAbout.AccessibleDescription = resources.GetString("btnAbout.AccessibleDescription");
            this.btnAbout.AccessibleName = resources.GetString("btnAbout.AccessibleName");
            this.btnAbout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAbout.Anchor")));
            this.btnAbout.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAbout.BackgroundImage")));
            this.btnAbout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAbout.Dock")));
            this.btnAbout.Enabled = ((bool)(resources.GetObject("btnAbout.Enabled")));
            this.btnAbout.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAbout.FlatStyle")));
            this.btnAbout.Font = ((System.Drawing.Font)(resources.GetObject("btnAbout.Font")));
            this.btnAbout.Image = ((System.Drawing.Image)(resources.GetObject("btnAbout.Image")));
            this.btnAbout.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAbout.ImageAlign")));
            this.btnAbout.ImageIndex = ((int)(resources.GetObject("btnAbout.ImageIndex")));
            this.btnAbout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAbout.ImeMode")));
            this.btnAbout.Location = ((System.Drawing.Point)(resources.GetObject("btnAbout.Location")));
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAbout.RightToLeft")));
            this.btnAbout.Size = ((System.Drawing.Size)(resources.GetObject("btnAbout.Size")));
            this.btnAbout.TabIndex = ((int)(resources.GetObject("btnAbout.TabIndex")));
            this.btnAbout.Text = resources.GetString("btnAbout.Text");
            this.btnAbout.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAbout.TextAlign")));
            this.btnAbout.Visible = ((bool)(resources.GetObject("btnAbout.Visible")));
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // MainForm
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.gbxSettings);
            this.Controls.Add(this.gbxDelete);
            this.Controls.Add(this.gbxTransfer);
            this.Controls.Add(this.gbxConnect);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.lstDebug);
            this.Controls.Add(this.btnSettingsSave);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.KeyPreview = true;
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "MainForm";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.sbpLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpRight)).EndInit();
            this.gbxConnect.ResumeLayout(false);
            this.gbxTransfer.ResumeLayout(false);
            this.gbxDelete.ResumeLayout(false);
            this.gbxSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        // Test for connected cameras in window activated event
        private void MainForm_Activated(object sender, EventArgs e) {
            // Pumps pending messages and pauses briefly so the form can paint before the blocking
            // SDK start and device search.
            Application.DoEvents();
            Thread.Sleep(10);

            // Do this activated routine only once, at first
            if(bFirstTime && bDoAuto) {
                // The device search runs only if the SDK started; bFirstTime is cleared either
                // way, so a failed start is not retried on later activations.
                if(StartSDK())
                    FillCameraSelectComboBox();

                bFirstTime = false;
            }
        }

        /// <summary>
        /// Runs for every close request, including the Close calls made at the end of Transfer and
        /// Delete.
        /// </summary>
        private void MainForm_Closing(object sender, CancelEventArgs e) {
            if(bSettingsChanged) {
                // The default button is No, so pressing Enter discards unsaved settings.
                if(MessageBox.Show(lang.GetString(37), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                    Settings sett = this.SettingsGet();
                    sett.SaveToFile();
                }
            }

            // Transfer and Delete clear the flag before their own Close call, so that call is not
            // blocked here.
            if(bDoingSomething)
                e.Cancel = true;
        }

        /// <summary>
        /// Disconnects first when a camera is open; the close itself may still be cancelled by
        /// MainForm_Closing.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            if(bConnected)
                this.Disconnect();

            this.Close();
        }

        // KeyDown event handler
        private void MainForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // F5 runs the device search again and enables Connect only when at least one camera
            // was found.
            if(e.KeyCode == System.Windows.Forms.Keys.F5) {
                btnConnect.Enabled = this.FillCameraSelectComboBox();
                return;
            }
        }

        // Init SDK
        public bool StartSDK() {
            uint err;
            cdType.cdVersionInfo VersionInfo = new cdType.cdVersionInfo();

            // Requests SDK interface version 7.1; Size must be set from the marshalled struct
            // layout before the call.
            VersionInfo.MajorVersion = 7;
            VersionInfo.MinorVersion = 1;
            VersionInfo.Size = (ushort)Marshal.SizeOf(VersionInfo);

            // On failure StartSDK returns false and MainForm_Activated skips the device search.
            err = cdAPI.CDStartSDK(ref VersionInfo, 0);
            if(err != cdError.cdOK) {
                HandleError("CDStartSDK", err);
                return false;
            }

            cdType.cdVersionInfo SdkInfo = new cdType.cdVersionInfo();
            SdkInfo.Size = 40;
            err = cdAPI.CDGetSDKVersion(ref SdkInfo);
            if(err != cdError.cdOK) {
                HandleError("CDGetSDKVersion", err);
                return false;
            }

            ShowMessage("Drivers initialized.");
            return true;
        }

        // Release SDK
        public bool FinishSDK() {
            // Called from Dispose; a failure is logged and reported as false.
            uint err = cdAPI.CDFinishSDK();
            if(err != cdError.cdOK) {
                HandleError("CDFinishSDK", err);
                return false;
            }

            ShowMessage("Drivers deinitialized.");
            return true;
        }

        // Load list of cameras
        private bool FillCameraSelectComboBox() {
            // Returns true when at least one device was found and the enumeration was released;
            // callers use the result to enable Connect.
            uint err;
            uint devCount = 0;
            // Saved so the button text can be restored if releasing the enumeration fails.
            string btnConnectText = this.btnConnect.Text;

            this.cmxConnectCamera.Items.Clear();

            this.btnConnect.Enabled = false;
            this.btnConnect.Text = lang.GetString(1); // Searching, please wait...";
            this.Cursor = Cursors.WaitCursor;
            // Lets the disabled button and its searching text paint before the blocking
            // enumeration starts.
            Application.DoEvents();

            this.cmxConnectCamera.Items.Clear();

            // Any failure from here on sets bError, so the next Connect click runs the search
            // again.
            err = cdAPI.CDEnumDeviceReset(1, ref hEnum);
            if(err != cdError.cdOK) {
                HandleError("CDEnumDeviceReset", err);
                this.btnConnect.Text = lang.GetString(3); //"Error finding camera!";
                this.btnConnect.Enabled = true;
                this.bError = true;
                this.Cursor = Cursors.Default;
                return false;
            }

            err = cdAPI.CDGetDeviceCount(hEnum, ref devCount);
            if(err != cdError.cdOK) {
                HandleError("CDGetDeviceCount", err);
                this.btnConnect.Text = lang.GetString(3); //"Error finding camera!";
                this.btnConnect.Enabled = true;
                this.bError = true;
                this.Cursor = Cursors.Default;
                return false;
            }

            cdType.cdSourceInfo sourceInfo = new cdType.cdSourceInfo();
            for(int devIndex = 0; devIndex < (int)devCount; devIndex++) {
                err = cdAPI.CDEnumDeviceNext(hEnum, ref sourceInfo);
                if(err == cdError.cdOK) {
                    // Only the first device is stored in pSourceInfo; later devices only appear in
                    // the combo box.
                    if(devIndex == 0)
                        this.pSourceInfo = sourceInfo;

                    this.cmxConnectCamera.Items.Add(sourceInfo.Name);
                } else
                    HandleError("CDEnumDeviceNext", err);
            }

            // With no devices a placeholder entry is added, which keeps the SelectedIndex = 0
            // assignment below valid for an empty search.
            if(devCount == 0) {
                this.cmxConnectCamera.Items.Add(lang.GetString(2)); // "No camera detected...");
                this.btnConnect.Text = lang.GetString(3); // "Error finding camera!";
                this.btnConnect.Enabled = true;
                this.bError = true;
            }

            this.cmxConnectCamera.SelectedIndex = 0;

            // Released once and zeroed; if the release fails, the button goes back to the text it
            // showed before the search.
            if(hEnum != 0) {
                err = cdAPI.CDEnumDeviceRelease(hEnum);
                hEnum = 0;
                if(err != cdError.cdOK) {
                    HandleError("CDEnumDeviceRelease", err);
                    this.btnConnect.Text = btnConnectText;
                    return false;
                }
            }

            if(devCount > 0) {
                this.btnConnect.Text = lang.GetString(4); //"Connect camera";
                this.btnConnect.Enabled = true;
                ShowMessage("Camera found.");
                bError = false;

                // Connect can go on to an automatic transfer, so this call may run a whole
                // download before it returns.
                if(chkConnectAuto.Checked) {
                    if(this.Connect())
                        Application.DoEvents();
                }
                this.Cursor = Cursors.Default;
                return true;
            } else {
                this.Cursor = Cursors.Default;
                return false;
            }
        }

        /// <summary>
        /// One button with three roles chosen by state: after an error it searches again, when
        /// disconnected it connects, and when connected it disconnects.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e) {
            if(bError)
                FillCameraSelectComboBox();
            else if(!bConnected)
                Connect();
            else
                Disconnect();
        }

        private void cmxConnectCamera_SelectedIndexChanged(object sender, EventArgs e) {

        }

        #region connect/disconnect
        // Open selected camera and lock the buttons, open camera source, lock UI
        private bool ConnectToCamera() {
            // Open camera source
            uint err = cdAPI.CDOpenSource(ref pSourceInfo, ref hSource);
            // Opening the source is the only step whose failure stops the connection; callback
            // registration and UI lock results are ignored or only logged, and the method still
            // returns true.
            if(err != cdError.cdOK) {
                HandleError("CDOpenSource", err);
                return false;
            }

            // Register callback function to receive device removal information
            cb = new cdType.cdEventCallbackFunction(this.EventCallBackFunction);
            // Context 0 is passed, and the SDK returns the registration handle in m_hFunc.
            cdAPI.CDRegisterEventCallbackFunction(hSource, cb, 0, ref m_hFunc);

            // CDLockUI is paired with CDUnlockUI in DisconnectFromCamera.
            err = cdAPI.CDLockUI(hSource);
            if(err != cdError.cdOK)
                HandleError("CDLockUI", err);

            ShowMessage("Connected.");
            return true;
        }

        // Unlock UI and close camera source
        private bool DisconnectFromCamera() {
            // An unlock failure is logged and the close still goes ahead; only a failed close
            // makes the disconnect report false.
            uint err = cdAPI.CDUnlockUI(hSource);
            if(err != cdError.cdOK)
                HandleError("CDUnlockUI", err);

            err = cdAPI.CDCloseSource(hSource);
            if(err != cdError.cdOK) {
                HandleError("CDCloseSource", err);
                return false;
            }

            ShowMessage("Disconected.");
            return true;
        }

        // Complete connection process
        private bool Connect() {
            // On success the form enters the connected state: transfer and delete are enabled, and
            // cancel stays disabled until work starts.
            if(ConnectToCamera()) {
                bConnected = true;
                this.btnTransfer.Enabled = true;
                this.btnCancel.Enabled = false;
                this.btnDeleteAll.Enabled = true;
                this.btnConnect.Text = lang.GetString(5);
                // When the settings panel is expanded ("<<") the status text names the selected
                // camera; collapsed, it shows the shorter text.
                if(this.btnSettings.Text == "<<")
                    statusBar.Panels[0].Text = string.Format(lang.GetString(6), this.cmxConnectCamera.Items[this.cmxConnectCamera.SelectedIndex].ToString()); //"Connected to " + this.cmxDevices.Items[this.cmxDevices.SelectedIndex].ToString() + ".";
                else
                    statusBar.Panels[0].Text = lang.GetString(7); //"Camera connected.";

                // The automatic transfer runs synchronously, so Connect returns only after the
                // transfer and anything it chains have finished.
                if(chkTransferAuto.Checked)
                    Transfer();

                return true;
            } else {
                MessageBox.Show(lang.GetString(9), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        // Complete disconnection process
        private void Disconnect() {
            // Connected state is cleared only if the source closed; otherwise the buttons stay as
            // they were and an error box is shown.
            if(this.DisconnectFromCamera()) {
                bConnected = false;
                this.btnTransfer.Enabled = false;
                this.btnCancel.Enabled = false;
                this.btnDeleteAll.Enabled = false;
                this.btnConnect.Text = lang.GetString(4); // "Connect camera";
                statusBar.Panels[0].Text = lang.GetString(8); //"No camera connected.";
            } else {
                MessageBox.Show("Error disconnectiong from camera!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Camera disconnect detection
        public uint EventCallBackFunction(uint EventID, string pData, uint DataSize, uint Context) {
            // Only records the event ID and returns cdOK; the UI reaction happens later in
            // timer_Tick on the form's thread.
            m_EventID = EventID;
            return cdError.cdOK;
        }

        // Camera disconnect detection
        public void timer_Tick(object sender, EventArgs e) {
            // Runs every 2000 ms. Any bit inside cdEVENT_SEVERITY_MASK is handled as a device
            // loss, and m_EventID is cleared first so the next tick does not handle the same event
            // again.
            if((m_EventID & cdEvent.cdEVENT_SEVERITY_MASK) > 0) {
                m_EventID = 0;

                // Unexpected device disconnect
                try {
                    // Exceptions are swallowed because the device may already be gone when its
                    // source is closed.
                    this.Disconnect();
                } catch {
                }

                MessageBox.Show(lang.GetString(10), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Searches for devices again after the message is dismissed, then clears
                // bDoingSomething so an interrupted operation no longer blocks closing.
                this.FillCameraSelectComboBox();
                this.bDoingSomething = false;
            }
        }
        #endregion

        /// <summary>
        /// Opens an image enumeration under the DCIM folder of the camera card and sets both
        /// progress bars to the item count. On success hEnumImage, ImageNum and hItem are filled
        /// for the caller, which must release hEnumImage with CDEnumImageItemRelease; false means
        /// an SDK step failed or no card or DCIM folder was found.
        /// </summary>
        private bool Prepare(ref uint hEnumImage, ref uint ImageNum, ref uint hItem) {
            uint err = cdError.cdOK;
            uint hEnumVolume = 0;
            uint hVolume = 0;
            cdType.cdVolumeInfo VolumeInfo = new cdType.cdVolumeInfo();

            // Enumerate volume
            err = cdAPI.CDEnumVolumeReset(this.hSource, ref hEnumVolume);
            if(err != cdError.cdOK) {
                HandleError("CDEnumVolumeReset", err);
                return false;
            }

            // Identify camera's volume handle
            while(cdAPI.CDEnumVolumeNext(hEnumVolume, ref hVolume) == cdError.cdOK) {
                err = cdAPI.CDGetVolumeInfo(hVolume, ref VolumeInfo);
                if(err != cdError.cdOK) {
                    HandleError("CDGetVolumeInfo", err);
                    return false;
                }

                // Check total space
                if(VolumeInfo.TotalSpace != 0) {
                    // Volumes with zero total space are skipped. FindDCIMFolder zeroes hItem
                    // before each search, so after the loop hItem reflects the last volume
                    // searched and VolumeInfo the last volume visited.
                    err = this.FindDCIMFolder(hVolume, ref hItem);
                    if(err != cdError.cdOK) {
                        HandleError("FindDCIMFolder", err);
                        return false;
                    }
                }
            }

            err = cdAPI.CDEnumVolumeRelease(hEnumVolume);
            hEnumVolume = 0;
            if(err != cdError.cdOK) {
                HandleError("CDEnumVolumeRelease", err);
                return false;
            }

            // Both tests use the state left by the last loop pass: a last volume with no space, or
            // no DCIM folder found, ends the operation.
            if(VolumeInfo.TotalSpace == 0 || hItem == 0) {
                HandleError("No memory card or no folder!", err);
                return false;
            }

            // Enumerate image items in DCIM
            err = cdAPI.CDEnumImageItemReset(hItem, 2, cdType.cdENUM_ALL_ITEM, ref hEnumImage);
            if(err != cdError.cdOK) {
                HandleError("CDEnumItemReset", err);
                return false;
            }

            err = cdAPI.CDGetImageItemCount(hEnumImage, ref ImageNum);
            if(err != cdError.cdOK) {
                HandleError("CDEnumItemReset", err);
                return false;
            }

            // Maximum must fit in an Int16, because Convert.ToInt16 throws OverflowException for
            // counts above 32767.
            this.pbTransfer.Maximum = Convert.ToInt16(ImageNum);
            this.pbDelete.Maximum = Convert.ToInt16(ImageNum);
            return true;
        }

        private void btnTransfer_Click(object sender, System.EventArgs e) {
            Transfer();
        }

        /// <summary>
        /// Only sets a flag; the running loop sees it after the current item is handled, during one
        /// of its message pumps.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e) {
            lblTransferStatus.Text = lang.GetString(11);
            this.btnCancel.Enabled = false;
            this.btnClose.Enabled = true;

            bCancel = true;
        }

        private void Transfer() {
            // Wraps the core transfer with UI locking, a destination check, result messages and
            // the follow-up actions chosen in the settings.
            int iTransferred = 0;

            // Lock
            bDoingSomething = true;
            btnConnect.Enabled = false;
            btnTransfer.Enabled = false;
            btnCancel.Enabled = true;
            btnDeleteAll.Enabled = false;
            btnClose.Enabled = false;

            // Create dir if doesn't exists; a path that can't be created is refused below
            try {
                // Creation failures are swallowed; the Directory.Exists check below decides
                // whether the transfer runs.
                if(!Directory.Exists(txtDestination.Text))
                    Directory.CreateDirectory(txtDestination.Text);
            } catch {
            }

            // A result of 0 without cancel means the card had no items, and a negative result is
            // one of the step failure codes from the inner Transfer.
            if(Directory.Exists(txtDestination.Text)) {
                // Transfer to destination
                iTransferred = this.Transfer(txtDestination.Text, new cdType.cdProgressCallbackFunction(this.ProgressCallbackFunction));

                // No images
                if(iTransferred == 0 && !bCancel)
                    MessageBox.Show(lang.GetString(12), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); //'No images in camera.'

                // Error
                if(iTransferred < 0)
                    MessageBox.Show(lang.GetString(13), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); //'Error transferring images
            } else
                MessageBox.Show(lang.GetString(14), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); // 'Invalid destination'

            // Unlock
            btnConnect.Enabled = true;
            btnTransfer.Enabled = true;
            btnCancel.Enabled = false;
            btnDeleteAll.Enabled = true;
            btnClose.Enabled = true;
            lblTransferImageStatus.Text = "";

            // Return transfer status
            if(iTransferred >= 0) {
                if(!bCancel)
                    lblTransferStatus.Text = string.Format(lang.GetString(15), iTransferred.ToString()); //'Transferred ' + iTransferred.ToString() + ' images.';
                else
                    lblTransferStatus.Text = lang.GetString(16); //'Transfer cancelled!';
            } else
                lblTransferStatus.Text = lang.GetString(17); //Transfer error!

            // Cancel setting
            bool bWasCancelled = bCancel;
            // The copy keeps the cancel outcome for the follow-up checks after bCancel is cleared.
            // Delete, folder display and Close run only after an uncancelled run that moved at
            // least one file, and bDoingSomething is cleared before them so Close is not blocked.
            bCancel = false;

            // history
            this.alHistory.SaveToFile();

            // Unlock
            bDoingSomething = false;

            // Delete images after transfer
            if(!bWasCancelled && chkDeleteAfter.Checked && iTransferred > 0)
                Delete();

            // Show destination folder
            if(!bWasCancelled && chkShowFolderAfter.Checked && iTransferred > 0)
                ShowDestinationFolder();

            // Close form
            if(!bWasCancelled && chkCloseAfter.Checked && iTransferred > 0)
                this.Close();
        }

        // Enumerate image in camera volume and transfer image data
        private int Transfer(string _sDestination, cdType.cdProgressCallbackFunction _callback) {
            // Returns the items walked minus those skipped by history, 0 when the card has no
            // items, or a negative code for the failed step: -1 Prepare, -2 item info, -3 open, -4
            // picture or movie stream, -5 data copy, -6 close, -7 enumeration release. For
            // example, 12 items walked without cancel, 4 of them already in history, returns 12 -
            // 4 = 8.
            uint err = 0;
            uint hEnumImage = 0;
            uint ImageNum = 0;
            uint hItem = 0;
            uint hItemEnum = 0;
            uint hStream = 0;
            int iImage = 1;

            // history
            int iSkippedNum = 0;

            cdType.cdStgMedium StgMedium = new cdType.cdStgMedium();
            cdType.cdItemInfo itemInfo = new cdType.cdItemInfo();

            // Set cancel
            bCancel = false;

            // Get items
            if(!Prepare(ref hEnumImage, ref ImageNum, ref hItem))
                return -1;

            // Exit if no images
            if(ImageNum == 0)
                return 0;

            // Non-image items are counted in iImage as well but are not transferred.
            while(cdAPI.CDEnumImageItemNext(hEnumImage, ref hItemEnum) == cdError.cdOK) {
                err = cdAPI.CDGetItemInfo(hItemEnum, ref itemInfo);
                if(err != cdError.cdOK) {
                    HandleError("CDEnumItemReset", err);
                    return -2;
                }

                // The bar shows items already finished, so the current item (iImage) is not yet
                // counted. Its Maximum was set to the item count in Prepare.
                pbTransfer.Value = (iImage - 1);
                // Below 100 items one format string is used and from 100 on another, so the two
                // counts can be laid out differently.
                if(ImageNum < 100)
                    lblTransferStatus.Text = string.Format(lang.GetString(18), iImage.ToString(), ImageNum.ToString()); //'Transferring image ' + iImage.ToString() + ' of ' + ImageNum.ToString() + '.';
                else
                    lblTransferStatus.Text = string.Format(lang.GetString(19), iImage.ToString(), ImageNum.ToString()); //'Transferring image ' + FormatIZ(iImage.ToString(),3) + ' of ' + ImageNum.ToString() + '.';

                // Image item
                if(itemInfo.Type == cdType.cdITEM_TYPE_IMAGE_ITEM) {
                    // Open the item
                    err = cdAPI.CDOpenImage(hItemEnum);
                    if(err != cdError.cdOK) {
                        HandleError("CDOpenImage", err);
                        return -3;
                    }

                    // Get picture data
                    err = cdAPI.CDGetPicture(hItemEnum, ref hStream);
                    // cdHANDLE_NOT_FOUND from CDGetPicture means there is no picture stream, so
                    // the movie stream is tried instead.
                    if(err != cdError.cdOK) {
                        if(err == cdError.cdHANDLE_NOT_FOUND) {
                            // Get movie data
                            err = cdAPI.CDGetMovie(hItemEnum, ref hStream);
                            if(err != cdError.cdOK) {
                                HandleError("CDGetMovie", err);
                                return -4;
                            }
                        } else {
                            HandleError("CDGetPicture", err);
                            return -4;
                        }
                    }

                    // Release control to the OS
                    Application.DoEvents();
                    // Pumping messages here is what lets a Cancel click set bCancel while the loop
                    // runs.
                    Thread.Sleep(new TimeSpan(0, 0, 0, 0, 1));

                    string _sDestinationPath = _sDestination;

                    // Search date subfolder
                    if(chkCreateImageSubfolders.Checked) {
                        // The subfolder name is the date part of the item time stamp; a stamp of
                        // 86400 lands one day after the 1970-01-01 base, giving "1970-01-02".
                        DateTime dt = this.ConvertToDateTime(itemInfo.TimeStamp);
                        _sDestinationPath = Path.Combine(_sDestinationPath, dt.ToString("yyyy-MM-dd"));
                        if(!Directory.Exists(_sDestinationPath))
                            Directory.CreateDirectory(_sDestinationPath);
                    }

                    // history
                    if(!chkTransferOnlyNew.Checked || this.alHistory.IndexOf(itemInfo.Name) == -1) {
                        // Transfer data to destination folder
                        StgMedium.Type = cdType.cdMEMTYPE_FILE;
                        // The stream is written straight to a file named after the card item
                        // inside the chosen folder, and per-file progress is reported to
                        // ProgressCallbackFunction.
                        StgMedium.u.lpszFileName = Path.Combine(_sDestinationPath, itemInfo.Name);
                        err = cdAPI.CDGetImageData(hStream, ref StgMedium, _callback, 0, 3);
                        if(err != cdError.cdOK) {
                            HandleError("CDGetImageData", err);
                            cdAPI.CDCloseImage(hItemEnum);
                            cdAPI.CDEnumImageItemRelease(hEnumImage);
                            return -5;
                        }

                        // history
                        if(this.alHistory.IndexOf(itemInfo.Name) == -1)
                            this.alHistory.Add(itemInfo.Name);

                        // A sound attachment is saved beside the image with the extension swapped,
                        // e.g. IMG_0001.JPG gives IMG_0001.WAV; failing to get the sound stream is
                        // only logged and the image still counts.
                        if(itemInfo.numSound > 0) {
                            err = cdAPI.CDGetSound(hItemEnum, ref hStream);
                            if(err != cdError.cdOK)
                                HandleError("CDGetSound", err);
                            else {
                                // Transfer audio data to destination folder
                                StgMedium.Type = cdType.cdMEMTYPE_FILE;
                                StgMedium.u.lpszFileName = Path.ChangeExtension(Path.Combine(_sDestinationPath, itemInfo.Name), ".WAV");
                                err = cdAPI.CDGetImageData(hStream, ref StgMedium, _callback, 0, 3);
                                if(err != cdError.cdOK) {
                                    HandleError("CDGetImageData", err);
                                    cdAPI.CDCloseImage(hItemEnum);
                                    cdAPI.CDEnumImageItemRelease(hEnumImage);
                                    return -5;
                                }
                            }
                        }

                        // Get properties
                        uint hEnum = 0;
                        err = cdAPI.CDEnumImageItemPropertyReset(hItemEnum, ref hEnum);

                        // Exif orientation
                        uint _uType = 2;
                        uint _uRotationAngle = 0;
                        // A zero angle, including a read that leaves it unchanged, means no
                        // rotation is done.
                        err = cdAPI.CDGetImageItemProperty(hItemEnum, cdType.cdIMG_PROP_ROTATION_ANGLE, ref _uType, ref _uRotationAngle);

                        if(_uRotationAngle != 0 && chkRotate.Checked) {
                            // The rotated copy gets an _R suffix before the extension, e.g.
                            // IMG_0001.JPG becomes IMG_0001_R.JPG, so the original stays until the
                            // check below.
                            bool bRotated = RotateImage(Path.Combine(_sDestinationPath, itemInfo.Name), Path.Combine(_sDestinationPath, Path.GetFileNameWithoutExtension(itemInfo.Name) + "_R" + Path.GetExtension(itemInfo.Name)), Convert.ToInt16(_uRotationAngle));

                            // The original is deleted only when jpegtran exited with code 0 and
                            // the delete-after-rotate option is on.
                            if(bRotated && chkDeleteOriginalAfterRotate.Checked) {
                                // Delete un-rotated image
                                try {
                                    File.Delete(Path.Combine(_sDestinationPath, itemInfo.Name));
                                } catch {
                                    MessageBox.Show(lang.GetString(9), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); //'Can't delete image from memory card!'
                                }
                            }
                        }

                        // Appends each transferred item's rotation angle to the lstDebug list box.
                        lstDebug.Items.Add(_uRotationAngle.ToString());

                        err = cdAPI.CDEnumImageItemPropertyRelease(hEnum);

                    } else
                        iSkippedNum++;

                    // Close the item
                    err = cdAPI.CDCloseImage(hItemEnum);
                    // Each opened item must be closed before moving on; a close failure stops the
                    // run with -6.
                    if(err != cdError.cdOK) {
                        HandleError("CDCloseImage", err);
                        return -6;
                    }
                }

                // Cancel
                if(bCancel) {
                    // Cancel is checked once per item, after that item has been handled.
                    break;
                }

                iImage++;
            }

            // Transfer progress bar advance to 100%
            pbTransfer.Value = (iImage - 1);
            // Resets the per-file bar so it does not show the last file's progress after the run.
            pbTransferImage.Value = 0;

            // Release enumeration
            err = cdAPI.CDEnumImageItemRelease(hEnumImage);
            if(err != cdError.cdOK) {
                HandleError("CDEnumImageItemRelease", err);
                return -7;
            }

            // History
            return (iImage - 1 - iSkippedNum);
        }

        // Search for DCIM folder on camera memory card
        private uint FindDCIMFolder(uint hVolume, ref uint hRetItem) {
            // Scans the volume's items for one named exactly "DCIM" using a case-sensitive string
            // comparison, and returns its handle in hRetItem or 0 when there is none. The return
            // value is the SDK error code, which is cdOK when only the folder is missing.
            uint err = cdError.cdOK;
            uint hEnum = 0;
            uint hItem = 0;
            cdType.cdItemInfo ItemInfo = new cdType.cdItemInfo();

            // Cleared first so a volume without DCIM reports 0 back to Prepare.
            hRetItem = 0;

            // Enumerate items in the camera volume
            err = cdAPI.CDEnumItemReset(hVolume, 1, ref hEnum);
            if(err != cdError.cdOK) {
                HandleError("CDEnumItemReset", err);
                return err;
            }

            // Identify camera's DCIM folder handle
            while(cdAPI.CDEnumItemNext(hEnum, ref hItem) == cdError.cdOK) {
                err = cdAPI.CDGetItemInfo(hItem, ref ItemInfo);
                if(err != cdError.cdOK) {
                    HandleError("CDGetItemInfo", err);
                    return err;
                }

                if(ItemInfo.Name == "DCIM") {
                    hRetItem = hItem;
                    break;
                }
            }

            // Release enumeration
            err = cdAPI.CDEnumItemRelease(hEnum);
            if(err != cdError.cdOK) {
                HandleError("CDEnumItemRelease", err);
                return err;
            }

            return cdError.cdOK;
        }

        // Determine processing status of CDGetImageData function
        private void ProgressCallbackFunction(uint Progress, ushort cdProgressStatus, uint Context) {
            // Called by the SDK during CDGetImageData with Progress shown as a percent. Status
            // codes 1 to 3 pick a prefix text and any other code shows just the number, e.g.
            // status 2 at 40 shows the progressing text followed by "40%".
            string sProgressStatus = "";

            switch(cdProgressStatus) {
                case 1: sProgressStatus = lang.GetString(20); break; //"Face recognized. ";
                case 2: sProgressStatus = lang.GetString(21); break; //"Progressing. ";
                case 3: sProgressStatus = lang.GetString(22); break; //"Completed. ";
            }

            pbTransferImage.Value = Convert.ToInt16(Progress);
            sProgressStatus = sProgressStatus + Progress.ToString() + "%";
            lblTransferImageStatus.Text = sProgressStatus;

            // Pumps messages only when Progress is a multiple of 3 (0, 3, 6 … 99), so the UI stays
            // responsive without pumping on every call; TimeSpan(20) is 20 ticks, i.e. 2
            // microseconds.
            if(Progress % 3 == 0) {
                Application.DoEvents();
                Thread.Sleep(new TimeSpan(20));
            }
        }

        private void btnDeleteAll_Click(object sender, System.EventArgs e) {
            Delete();
        }

        /// <summary>
        /// Deletes every image item under DCIM after a confirmation, using the same Prepare step as
        /// Transfer. Answering No returns true with nothing touched; false means Prepare, item
        /// info, an invalid-parameter delete or the final release failed.
        /// </summary>
        private bool Delete() {
            uint err = cdError.cdOK;
            uint hEnumImage = 0;
            uint ImageNum = 0;
            uint hRoot = 0;
            uint hItem = 0;
            cdType.cdItemInfo ItemInfo = new cdType.cdItemInfo();
            int iImage = 1;

            // Cleared before the dialog so a Cancel click from an earlier run cannot stop this
            // one.
            bCancel = false;

            // Confirm that should delete...
            if(MessageBox.Show(lang.GetString(23), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                return true;

            // Lock
            bDoingSomething = true;
            btnConnect.Enabled = false;
            btnTransfer.Enabled = false;
            btnDeleteAll.Enabled = false;
            btnCancel.Enabled = true;

            // Get items
            if(!this.Prepare(ref hEnumImage, ref ImageNum, ref hRoot)) {
                btnConnect.Enabled = true;
                btnTransfer.Enabled = true;
                btnDeleteAll.Enabled = true;
                btnCancel.Enabled = false;
                bDoingSomething = false;
                return false;
            }

            // Delete images, but not folders
            while(cdAPI.CDEnumImageItemNext(hEnumImage, ref hItem) == cdError.cdOK) {
                err = cdAPI.CDGetItemInfo(hItem, ref ItemInfo);
                if(err != cdError.cdOK) {
                    HandleError("CDEnumItemReset", err);
                    btnConnect.Enabled = true;
                    btnTransfer.Enabled = true;
                    btnDeleteAll.Enabled = true;
                    btnCancel.Enabled = false;
                    bDoingSomething = false;
                    return false;
                }

                pbDelete.Value = (iImage - 1);
                lblDeleteStatus.Text = string.Format(lang.GetString(24), iImage.ToString(), ImageNum.ToString()); //'Deleting image ' + iImage.ToString() + ' of ' + ImageNum.ToString() + '.';

                lstDebug.Items.Add(ItemInfo.Name + " " + hItem);

                // Image item
                if(ItemInfo.Type == cdType.cdITEM_TYPE_IMAGE_ITEM) {
                    // The delete takes the DCIM handle from Prepare as the parent, together with
                    // the item handle.
                    err = cdAPI.CDDeleteImage(hRoot, hItem);

                    Application.DoEvents();
                    Thread.Sleep(new TimeSpan(0, 0, 0, 0, 1));

                    // Most delete errors are logged and the loop moves to the next item; a
                    // protection violation also warns the user, and only cdINVALID_PARAMETER ends
                    // the whole run.
                    if(err != cdError.cdOK) {
                        HandleError("CDDeleteImage", err);
                        if(err == cdError.cdPROTECTION_VIOLATION)
                            MessageBox.Show(lang.GetString(25), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); //'Folder is locked. Close any open programs that might be using this folder.'

                        if(err == cdError.cdINVALID_PARAMETER) {
                            btnConnect.Enabled = true;
                            btnTransfer.Enabled = true;
                            btnDeleteAll.Enabled = true;
                            btnCancel.Enabled = false;
                            bDoingSomething = false;
                            return false;
                        }
                    }
                }

                // Cancel
                if(bCancel) {
                    break;
                }

                iImage++;
            }

            pbDelete.Value = (iImage - 1);

            // Release enumeration
            err = cdAPI.CDEnumImageItemRelease(hEnumImage);
            if(err != cdError.cdOK) {
                HandleError("CDEnumImageItemRelease", err);
                return false;
            }

            // Unlock
            btnConnect.Enabled = true;
            btnTransfer.Enabled = true;
            btnDeleteAll.Enabled = true;
            btnCancel.Enabled = false;
            //Status
            if(!bCancel)
                lblDeleteStatus.Text = lang.GetString(26); //"All images deleted."
            else
                lblDeleteStatus.Text = lang.GetString(27); //"Deletion cancelled."

            // Cancel setting
            bCancel = false;

            //Unlock
            bDoingSomething = false;

            // Close form
            if(chkCloseAfter.Checked)
                this.Close();

            return true;
        }

        #region External processes
        /// <summary>
        /// Runs jpegtran to write a rotated copy, then jpegexiforient on that copy. The result is
        /// true only if jpegtran started and exited with code 0; the second tool's outcome does not
        /// affect it, and a tool that fails to start shows an error box instead of throwing.
        /// </summary>
        private bool RotateImage(string _sFileNameIn, string _sFileNameOut, int _iDegrees) {
            bool bRotated = false;
            lblTransferImageStatus.Text = lang.GetString(28); // 'Rotating image...';

            // Generate image rotation command
            try {
                Process p1 = new Process();
                p1.StartInfo.FileName = "jpegtran.exe";
                // Paths are quoted so names with spaces survive; _iDegrees comes from the camera's
                // rotation property, e.g. 90 gives "-rotate 90".
                p1.StartInfo.Arguments = "-copy all -rotate " + _iDegrees.ToString() + " \"" + _sFileNameIn + "\" \"" + _sFileNameOut + "\"";
                p1.StartInfo.CreateNoWindow = true;
                p1.StartInfo.UseShellExecute = false;
                p1.Start();
                // Wait for exiting external process
                p1.WaitForExit();
                bRotated = p1.ExitCode == 0;
            } catch {
                MessageBox.Show(lang.GetString(29), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); // "'jpegtran.exe' not found..."
            }

            // Reset orientation in Exif header
            try {
                Process p2 = new Process();
                p2.StartInfo.FileName = "jpegexiforient.exe";
                // This step runs on the output path even when jpegtran failed.
                p2.StartInfo.Arguments = "-1 \"" + _sFileNameOut + "\"";
                p2.StartInfo.CreateNoWindow = true;
                p2.StartInfo.UseShellExecute = false;
                p2.Start();
                // Wait for exiting external process
                p2.WaitForExit();
            } catch {
                MessageBox.Show(lang.GetString(29), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); // "'jpegtran.exe' not found..."
            }

            return bRotated;
        }

        // Show destination folder
        private void ShowDestinationFolder() {
            // UseShellExecute lets the shell open the folder path in its default viewer; an empty
            // path is ignored and a failure shows a message.
            if(this.txtDestination.Text != "") {
                try {
                    Process p = new Process();
                    p.StartInfo.FileName = this.txtDestination.Text;
                    p.StartInfo.Arguments = "";
                    p.StartInfo.CreateNoWindow = false;
                    p.StartInfo.UseShellExecute = true;
                    p.Start();
                } catch {
                    MessageBox.Show(lang.GetString(30), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); // 'Can't open destination folder!'
                }
            }
        }
        #endregion

        #region Messages
        private void HandleError(string _s, uint _err) {
            // Writes the step name and the error code in hex, e.g. 255 becomes FF; Debug.WriteLine
            // only emits output when the DEBUG symbol is defined.
            System.Diagnostics.Debug.WriteLine(" - Error! " + _s + " " + _err.ToString("X"));
        }

        private void ShowMessage(string _sMessage) {
            // Uses the same Debug output channel as HandleError.
            System.Diagnostics.Debug.WriteLine(" * " + _sMessage);
        }
        #endregion

        #region Form settings
        private void btnSettings_Click(object sender, System.EventArgs e) {
            // ">>" means the panel is collapsed. Expanding sets the width to the settings box's
            // right edge plus a margin equal to gbxConnect.Left, e.g. 320 + 250 + 8 = 578;
            // collapsing uses gbxConnect's own edge, e.g. 8 + 300 + 8 = 316.
            if(btnSettings.Text == ">>") {
                this.ClientSize = new Size(this.gbxSettings.Left + this.gbxSettings.Width + this.gbxConnect.Left, this.ClientSize.Height);
                this.btnSettings.Text = "<<";
            } else {
                this.ClientSize = new Size(this.gbxConnect.Left + this.gbxConnect.Width + this.gbxConnect.Left, this.ClientSize.Height);
                this.btnSettings.Text = ">>";
            }
        }

        private void chkTransferOnlyNew_CheckedChanged(object sender, System.EventArgs e) {
            // Warns only after the constructor has enabled warnings and while chkSettings is
            // checked.
            if(chkSettings.Checked && bWarnHistory)
                MessageBox.Show(lang.GetString(39), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); // "History is cleared when settings are closed!"
        }

        /// <summary>
        /// Shared handler for clicks, text changes and language changes on the settings controls;
        /// it only marks them dirty, and saving waits for the save button or the prompt on close.
        /// </summary>
        private void chkSettings_Click(object sender, System.EventArgs e) {
            // Save new settings only on close
            bSettingsChanged = true;
        }

        private void btnSettingsSave_Click(object sender, System.EventArgs e) {
            // Saves the current control state and clears the dirty flag, so closing the form no
            // longer prompts.
            this.SettingsGet().SaveToFile();
            bSettingsChanged = false;
        }

        private void chkRotate_CheckedChanged(object sender, System.EventArgs e) {
            // CheckedChanged also fires when SettingsSet changes the value, which keeps the
            // dependent box's enabled state in line at startup.
            this.chkDeleteOriginalAfterRotate.Enabled = chkRotate.Checked;
        }

        private void btnBrowse_Click(object sender, System.EventArgs e) {
            // The dialog starts at the current text, and the box changes only when the user
            // confirms with OK.
            folderBrowserDialog.SelectedPath = this.txtDestination.Text;
            if(folderBrowserDialog.ShowDialog() == DialogResult.OK)
                this.txtDestination.Text = this.folderBrowserDialog.SelectedPath;
        }

        // Create destination folder if it does not exist
        private void txtDestination_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Runs when focus leaves the box; a path that cannot be created cancels validation, so
            // focus stays in the box until the path is fixed.
            string sDestination = txtDestination.Text;
            try {
                if(!System.IO.Directory.Exists(sDestination))
                    System.IO.Directory.CreateDirectory(sDestination);
            } catch {
                MessageBox.Show(lang.GetString(31), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); // 'Invalid destination path!'
                e.Cancel = true;
            }
        }

        // Open destination folder
        private void llDestination_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            // Opens the folder through Process.Start; any failure, such as an empty or missing
            // path, ends in an error box.
            try {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = txtDestination.Text;
                p.Start();
            } catch {
                MessageBox.Show(lang.GetString(32), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); // 'Can't open destination folder!'
            }
        }

        private void btnClearHistory_Click(object sender, System.EventArgs e) {
            // Clears the in-memory history after confirmation; Transfer saves the history to file
            // at the end of each run.
            if(MessageBox.Show(lang.GetString(40), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                this.alHistory.Clear();
        }
        
        private void cmxLanguage_SelectionChangeCommitted(object sender, System.EventArgs e) {
            // SelectionChangeCommitted fires only for user choices, not for SelectedIndex set by
            // SettingsSet, and the message is fetched in the newly chosen language's culture.
            MessageBox.Show(lang.GetString(35, Languages.GetCurrentCulture(this.cmxLanguage.SelectedIndex)), "GetCanon!", MessageBoxButtons.OK, MessageBoxIcon.Warning); // "The new language will take effect after restart!"
        }

        /// <summary>
        /// Copies each control's state into a new Settings object; SettingsSet is the reverse
        /// mapping, so a new setting needs a line in both.
        /// </summary>
        private Settings SettingsGet() {
            Settings sett = new Settings();
            sett.AutoConnect = this.chkConnectAuto.Checked;
            sett.AutoTransfer = this.chkTransferAuto.Checked;
            sett.Destination = this.txtDestination.Text;
            sett.CreateImagesDateSubfolders = this.chkCreateImageSubfolders.Checked;
            sett.TransferOnlyNew = this.chkTransferOnlyNew.Checked;
            sett.AutoRotate = this.chkRotate.Checked;
            sett.DeleteAfterRotate = this.chkDeleteOriginalAfterRotate.Checked;
            sett.AutoClose = this.chkCloseAfter.Checked;
            sett.DeleteImages = this.chkDeleteAfter.Checked;
            sett.ShowFolder = this.chkShowFolderAfter.Checked;
            sett.ShowSettingsOnStart = this.chkSettings.Checked;
            sett.Language = this.cmxLanguage.SelectedIndex;

            return sett;
        }

        /// <summary>
        /// The stored language must be a valid index into the ten listed entries (0 to 9, or -1),
        /// or the combo box throws ArgumentOutOfRangeException.
        /// </summary>
        private void SettingsSet(Settings _sett) {
            this.chkConnectAuto.Checked = _sett.AutoConnect;
            this.chkTransferAuto.Checked = _sett.AutoTransfer;
            this.txtDestination.Text = _sett.Destination;
            this.chkCreateImageSubfolders.Checked = _sett.CreateImagesDateSubfolders;
            this.chkTransferOnlyNew.Checked = _sett.TransferOnlyNew;
            this.chkRotate.Checked = _sett.AutoRotate;
            this.chkDeleteOriginalAfterRotate.Checked = _sett.DeleteAfterRotate;
            this.chkCloseAfter.Checked = _sett.AutoClose;
            this.chkDeleteAfter.Checked = _sett.DeleteImages;
            this.chkSettings.Checked = _sett.ShowSettingsOnStart;
            this.cmxLanguage.SelectedIndex = _sett.Language;
            this.chkShowFolderAfter.Checked = _sett.ShowFolder;
        }
        #endregion

        private void btnAbout_Click(object sender, System.EventArgs e) {
            AboutForm _AboutForm = new AboutForm();
            // Shown modally, so the main form waits until the dialog closes.
            _AboutForm.ShowDialog();
        }

        private DateTime ConvertToDateTime(uint _uTimeStamp) {
            // Adds the stored seconds to a fixed base instant, e.g. 3600 moves it by one hour;
            // Transfer uses only the date part, for folder names.
            DateTime dt1970 = new DateTime(1970, 1, 1, 1, 0, 3, 0);
            return dt1970.AddSeconds(_uTimeStamp);
        }

        #region Web update
        public void statusBar_Click(object sender, EventArgs e) {
            // Asks first and opens the address through the shell's default handler only on Yes.
            if(MessageBox.Show(this, lang.GetString(41), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.FileName = "http://www.software.example/getcanon";
                p.Start();
            }
        }

        /// <summary>
        /// Owner-draw handler for the right panel, the one with OwnerDraw style. It draws the panel
        /// text centred both ways, in red when NewVersionAvailable is set and otherwise in the
        /// status bar's colour.
        /// </summary>
        private void statusBar_DrawItem(object sender, System.Windows.Forms.StatusBarDrawItemEventArgs sbdevent) {
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;
            Color textColor = NewVersionAvailable ? Color.Red : this.statusBar.ForeColor;
            sbdevent.Graphics.DrawString(sbdevent.Panel.Text,
                this.statusBar.Font,
                new SolidBrush(textColor),
                new RectangleF(sbdevent.Bounds.X, sbdevent.Bounds.Y, sbdevent.Bounds.Width, sbdevent.Bounds.Height),
                format
                );
        }
        #endregion
    }
}
