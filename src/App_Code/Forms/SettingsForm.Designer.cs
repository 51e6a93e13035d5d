namespace LayoutIndicator.App_Code.Forms
{
    partial class SettingsForm
    {
        private MainForm mainForm;

        public SettingsForm(MainForm mainForm)
        {
            this.mainForm = mainForm;
            InitializeComponent();
            refresh();
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.layoutColorsLabel = new System.Windows.Forms.Label();
            this.layoutColorsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.color1button = new System.Windows.Forms.Button();
            this.color2button = new System.Windows.Forms.Button();
            this.color3button = new System.Windows.Forms.Button();
            this.checkModeLabel = new System.Windows.Forms.Label();
            this.checkModePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.checkOnTimerButton = new System.Windows.Forms.RadioButton();
            this.checkOnKeypressButton = new System.Windows.Forms.RadioButton();
            this.checkOnEventsButton = new System.Windows.Forms.RadioButton();
            this.delayLabel = new System.Windows.Forms.Label();
            this.delayBar = new System.Windows.Forms.TrackBar();
            this.checkTypeInfoLabel = new System.Windows.Forms.Label();
            this.isByKeyState = new System.Windows.Forms.CheckBox();
            this.keyStatePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.capsButton = new System.Windows.Forms.CheckBox();
            this.numButton = new System.Windows.Forms.CheckBox();
            this.scrollButton = new System.Windows.Forms.CheckBox();
            this.isBySystray = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.isShowCaretFly = new System.Windows.Forms.CheckBox();
            this.caretTestLabel = new System.Windows.Forms.Label();
            this.caretTestTextBox = new System.Windows.Forms.TextBox();
            this.caretXOffsetLabel = new System.Windows.Forms.Label();
            this.CaretXOffsetBar = new System.Windows.Forms.TrackBar();
            this.caretYOffsetLabel = new System.Windows.Forms.Label();
            this.CaretYOffsetBar = new System.Windows.Forms.TrackBar();
            this.caretSizeLabel = new System.Windows.Forms.Label();
            this.caretSizeBar = new System.Windows.Forms.TrackBar();
            this.caretTransparencyLabel = new System.Windows.Forms.Label();
            this.caretTransparencyBar = new System.Windows.Forms.TrackBar();
            this.caretRefreshRateLabel = new System.Windows.Forms.Label();
            this.caretRefreshRateBar = new System.Windows.Forms.TrackBar();
            this.isShowFlags = new System.Windows.Forms.CheckBox();
            this.flagZoomLabel = new System.Windows.Forms.Label();
            this.flagZoomBar = new System.Windows.Forms.TrackBar();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.isShowFly = new System.Windows.Forms.CheckBox();
            this.screenModePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.screenRectButton = new System.Windows.Forms.RadioButton();
            this.screenLabelButton = new System.Windows.Forms.RadioButton();
            this.rectSizeLabel = new System.Windows.Forms.Label();
            this.rectSizePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.flySizeBar = new System.Windows.Forms.TrackBar();
            this.flySizeValue = new System.Windows.Forms.Label();
            this.flyTrancparencyLabel = new System.Windows.Forms.Label();
            this.flyTrancparencyBar = new System.Windows.Forms.TrackBar();
            this.screenLabelFontLabel = new System.Windows.Forms.Label();
            this.screenChooseFontButton = new System.Windows.Forms.Button();
            this.screenLabelXOffsetLabel = new System.Windows.Forms.Label();
            this.SrceenLabelXOffsetBar = new System.Windows.Forms.TrackBar();
            this.screenLabelYOffsetLabel = new System.Windows.Forms.Label();
            this.SrceenLabelYOffsetBar = new System.Windows.Forms.TrackBar();
            this.isChangeLabelOnCaps = new System.Windows.Forms.CheckBox();
            this.isPaintTaskbar = new System.Windows.Forms.CheckBox();
            this.isUseAero = new System.Windows.Forms.CheckBox();
            this.taskbarDebugLabel = new System.Windows.Forms.Label();
            this.taskbarDebugPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.leftSpin1 = new System.Windows.Forms.NumericUpDown();
            this.leftSpin2 = new System.Windows.Forms.NumericUpDown();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.isShowMPFly = new System.Windows.Forms.CheckBox();
            this.isShowMPLabel = new System.Windows.Forms.CheckBox();
            this.cursorLabelFontLabel = new System.Windows.Forms.Label();
            this.chooseFontButton = new System.Windows.Forms.Button();
            this.isShowMPKeyboardState = new System.Windows.Forms.CheckBox();
            this.MPKeyStatePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.isShowMPCaps = new System.Windows.Forms.CheckBox();
            this.isShowMPNum = new System.Windows.Forms.CheckBox();
            this.isShowMPScroll = new System.Windows.Forms.CheckBox();
            this.MPFlySizeLabel = new System.Windows.Forms.Label();
            this.MPFlySizeBar = new System.Windows.Forms.TrackBar();
            this.MPTransparencyLabel = new System.Windows.Forms.Label();
            this.MPFlyTransparencyBar = new System.Windows.Forms.TrackBar();
            this.MPLabelSizeLabel = new System.Windows.Forms.Label();
            this.MPLabelSizeBar = new System.Windows.Forms.TrackBar();
            this.cursorXOffsetLabel = new System.Windows.Forms.Label();
            this.CursorXOffsetBar = new System.Windows.Forms.TrackBar();
            this.cursorYOffsetLabel = new System.Windows.Forms.Label();
            this.CursorYOffsetBar = new System.Windows.Forms.TrackBar();
            this.isMPDifferentValues = new System.Windows.Forms.CheckBox();
            this.MPLayout1Label = new System.Windows.Forms.Label();
            this.MPLayout1Panel = new System.Windows.Forms.FlowLayoutPanel();
            this.MPIndicatorColor1button = new System.Windows.Forms.Button();
            this.MPLabelColor1button = new System.Windows.Forms.Button();
            this.MPLabelText1 = new System.Windows.Forms.TextBox();
            this.MPLayout2Label = new System.Windows.Forms.Label();
            this.MPLayout2Panel = new System.Windows.Forms.FlowLayoutPanel();
            this.MPIndicatorColor2button = new System.Windows.Forms.Button();
            this.MPLabelColor2button = new System.Windows.Forms.Button();
            this.MPLabelText2 = new System.Windows.Forms.TextBox();
            this.MPLayout3Label = new System.Windows.Forms.Label();
            this.MPLayout3Panel = new System.Windows.Forms.FlowLayoutPanel();
            this.MPIndicatorColor3button = new System.Windows.Forms.Button();
            this.MPLabelColor3button = new System.Windows.Forms.Button();
            this.MPLabelText3 = new System.Windows.Forms.TextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.layoutCommandsLabel = new System.Windows.Forms.Label();
            this.layoutCommandsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.commandButton1 = new System.Windows.Forms.Button();
            this.triggerButton2 = new System.Windows.Forms.Button();
            this.triggerButton3 = new System.Windows.Forms.Button();
            this.caretCommandsLabel = new System.Windows.Forms.Label();
            this.caretCommandsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.caretCommandButton = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.offIfFullScreenCheckBox = new System.Windows.Forms.CheckBox();
            this.exclusionsLabel = new System.Windows.Forms.Label();
            this.exclusionsListBox = new System.Windows.Forms.ListBox();
            this.appNameLabel = new System.Windows.Forms.Label();
            this.appNameEditBox = new System.Windows.Forms.TextBox();
            this.exclusionsButtonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.addNewButton = new System.Windows.Forms.Button();
            this.saveAppNameButton = new System.Windows.Forms.Button();
            this.DeleteAppNameButton = new System.Windows.Forms.Button();
            this.excludePathCheckBox = new System.Windows.Forms.CheckBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.langLabel = new System.Windows.Forms.Label();
            this.langChangeComboBox = new System.Windows.Forms.ComboBox();
            this.settingsFileLabel = new System.Windows.Forms.Label();
            this.settingsFilePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ExportButton = new System.Windows.Forms.Button();
            this.ImportButton = new System.Windows.Forms.Button();
            this.isCheckUpdateOnStart = new System.Windows.Forms.CheckBox();
            this.isWriteLog = new System.Windows.Forms.CheckBox();
            this.registrationLabel = new System.Windows.Forms.Label();
            this.settingsFromRegisterButton = new System.Windows.Forms.Button();
            this.liSiteLabel = new System.Windows.Forms.Label();
            this.donateLabel = new System.Windows.Forms.Label();
            this.galroTraSiteLabel = new System.Windows.Forms.Label();
            this.telegramLabel = new System.Windows.Forms.Label();
            this.telegramAuthorLabel = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.saveSettingsFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openSettingsFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.layoutColorsPanel.SuspendLayout();
            this.checkModePanel.SuspendLayout();
            this.keyStatePanel.SuspendLayout();
            this.screenModePanel.SuspendLayout();
            this.rectSizePanel.SuspendLayout();
            this.taskbarDebugPanel.SuspendLayout();
            this.MPKeyStatePanel.SuspendLayout();
            this.MPLayout1Panel.SuspendLayout();
            this.MPLayout2Panel.SuspendLayout();
            this.MPLayout3Panel.SuspendLayout();
            this.layoutCommandsPanel.SuspendLayout();
            this.caretCommandsPanel.SuspendLayout();
            this.exclusionsButtonsPanel.SuspendLayout();
            this.settingsFilePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaretXOffsetBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaretYOffsetBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.caretSizeBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.caretTransparencyBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.caretRefreshRateBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flagZoomBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flySizeBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyTrancparencyBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SrceenLabelXOffsetBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SrceenLabelYOffsetBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftSpin1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftSpin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MPFlySizeBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MPFlyTransparencyBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MPLabelSizeBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CursorXOffsetBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CursorYOffsetBar)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(720, 520);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(712, 488);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.Controls.Add(this.layoutColorsLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.layoutColorsPanel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkModeLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkModePanel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.delayLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.delayBar, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkTypeInfoLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.isByKeyState, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.keyStatePanel, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.isBySystray, 0, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(8);
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.SetColumnSpan(this.checkTypeInfoLabel, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.isBySystray, 2);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(706, 482);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // layoutColorsLabel
            // 
            this.layoutColorsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.layoutColorsLabel.AutoSize = true;
            this.layoutColorsLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.layoutColorsLabel.Name = "layoutColorsLabel";
            this.layoutColorsLabel.TabIndex = 0;
            this.layoutColorsLabel.Text = "Colours of layouts 1, 2, 3";
            // 
            // layoutColorsPanel
            // 
            this.layoutColorsPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.layoutColorsPanel.AutoSize = true;
            this.layoutColorsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutColorsPanel.Controls.Add(this.color1button);
            this.layoutColorsPanel.Controls.Add(this.color2button);
            this.layoutColorsPanel.Controls.Add(this.color3button);
            this.layoutColorsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.layoutColorsPanel.Name = "layoutColorsPanel";
            this.layoutColorsPanel.TabIndex = 1;
            this.layoutColorsPanel.WrapContents = false;
            // 
            // color1button
            // 
            this.color1button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color1button.Name = "color1button";
            this.color1button.Size = new System.Drawing.Size(44, 28);
            this.color1button.TabIndex = 0;
            this.color1button.UseVisualStyleBackColor = false;
            this.color1button.Click += new System.EventHandler(this.color1button_Click);
            // 
            // color2button
            // 
            this.color2button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color2button.Name = "color2button";
            this.color2button.Size = new System.Drawing.Size(44, 28);
            this.color2button.TabIndex = 1;
            this.color2button.UseVisualStyleBackColor = false;
            this.color2button.Click += new System.EventHandler(this.color2button_Click);
            // 
            // color3button
            // 
            this.color3button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color3button.Name = "color3button";
            this.color3button.Size = new System.Drawing.Size(44, 28);
            this.color3button.TabIndex = 2;
            this.color3button.UseVisualStyleBackColor = false;
            this.color3button.Click += new System.EventHandler(this.color3button_Click);
            // 
            // checkModeLabel
            // 
            this.checkModeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkModeLabel.AutoSize = true;
            this.checkModeLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkModeLabel.Name = "checkModeLabel";
            this.checkModeLabel.TabIndex = 2;
            this.checkModeLabel.Text = "Check the layout";
            // 
            // checkModePanel
            // 
            this.checkModePanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkModePanel.AutoSize = true;
            this.checkModePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkModePanel.Controls.Add(this.checkOnTimerButton);
            this.checkModePanel.Controls.Add(this.checkOnKeypressButton);
            this.checkModePanel.Controls.Add(this.checkOnEventsButton);
            this.checkModePanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.checkModePanel.Margin = new System.Windows.Forms.Padding(0);
            this.checkModePanel.Name = "checkModePanel";
            this.checkModePanel.TabIndex = 3;
            this.checkModePanel.WrapContents = false;
            // 
            // checkOnTimerButton
            // 
            this.checkOnTimerButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkOnTimerButton.AutoSize = true;
            this.checkOnTimerButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkOnTimerButton.Name = "checkOnTimerButton";
            this.checkOnTimerButton.TabIndex = 0;
            this.checkOnTimerButton.Text = "on a timer";
            this.checkOnTimerButton.UseVisualStyleBackColor = true;
            this.checkOnTimerButton.CheckedChanged += new System.EventHandler(this.checkOnTimerButton_CheckedChanged);
            // 
            // checkOnKeypressButton
            // 
            this.checkOnKeypressButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkOnKeypressButton.AutoSize = true;
            this.checkOnKeypressButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkOnKeypressButton.Name = "checkOnKeypressButton";
            this.checkOnKeypressButton.TabIndex = 1;
            this.checkOnKeypressButton.Text = "after a key press";
            this.checkOnKeypressButton.UseVisualStyleBackColor = true;
            this.checkOnKeypressButton.CheckedChanged += new System.EventHandler(this.checkOnKeypressButton_CheckedChanged);
            // 
            // checkOnEventsButton
            // 
            this.checkOnEventsButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkOnEventsButton.AutoSize = true;
            this.checkOnEventsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkOnEventsButton.Name = "checkOnEventsButton";
            this.checkOnEventsButton.TabIndex = 2;
            this.checkOnEventsButton.Text = "on system events";
            this.checkOnEventsButton.UseVisualStyleBackColor = true;
            this.checkOnEventsButton.CheckedChanged += new System.EventHandler(this.checkOnEventsButton_CheckedChanged);
            // 
            // delayLabel
            // 
            this.delayLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.delayLabel.AutoSize = true;
            this.delayLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.delayLabel.Name = "delayLabel";
            this.delayLabel.TabIndex = 4;
            this.delayLabel.Text = "Timer interval, ms";
            // 
            // delayBar
            // 
            this.delayBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.delayBar.AutoSize = false;
            this.delayBar.LargeChange = 100;
            this.delayBar.Maximum = 2000;
            this.delayBar.Minimum = 50;
            this.delayBar.Name = "delayBar";
            this.delayBar.Size = new System.Drawing.Size(300, 30);
            this.delayBar.SmallChange = 50;
            this.delayBar.TabIndex = 5;
            this.delayBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.delayBar.Scroll += new System.EventHandler(this.delayBar_Scroll);
            // 
            // checkTypeInfoLabel
            // 
            this.checkTypeInfoLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkTypeInfoLabel.AutoSize = true;
            this.checkTypeInfoLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkTypeInfoLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.checkTypeInfoLabel.MaximumSize = new System.Drawing.Size(620, 0);
            this.checkTypeInfoLabel.Name = "checkTypeInfoLabel";
            this.checkTypeInfoLabel.TabIndex = 6;
            // 
            // isByKeyState
            // 
            this.isByKeyState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isByKeyState.AutoSize = true;
            this.isByKeyState.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isByKeyState.Name = "isByKeyState";
            this.isByKeyState.TabIndex = 7;
            this.isByKeyState.Text = "By the key state";
            this.isByKeyState.UseVisualStyleBackColor = true;
            this.isByKeyState.CheckedChanged += new System.EventHandler(this.isByKeyState_CheckedChanged);
            // 
            // keyStatePanel
            // 
            this.keyStatePanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.keyStatePanel.AutoSize = true;
            this.keyStatePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.keyStatePanel.Controls.Add(this.capsButton);
            this.keyStatePanel.Controls.Add(this.numButton);
            this.keyStatePanel.Controls.Add(this.scrollButton);
            this.keyStatePanel.Margin = new System.Windows.Forms.Padding(0);
            this.keyStatePanel.Name = "keyStatePanel";
            this.keyStatePanel.TabIndex = 8;
            this.keyStatePanel.WrapContents = false;
            // 
            // capsButton
            // 
            this.capsButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.capsButton.AutoSize = true;
            this.capsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.capsButton.Name = "capsButton";
            this.capsButton.TabIndex = 0;
            this.capsButton.Text = "Caps Lock";
            this.capsButton.UseVisualStyleBackColor = true;
            this.capsButton.CheckedChanged += new System.EventHandler(this.capsButton_CheckedChanged);
            // 
            // numButton
            // 
            this.numButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numButton.AutoSize = true;
            this.numButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.numButton.Name = "numButton";
            this.numButton.TabIndex = 1;
            this.numButton.Text = "Num Lock";
            this.numButton.UseVisualStyleBackColor = true;
            this.numButton.CheckedChanged += new System.EventHandler(this.numButton_CheckedChanged);
            // 
            // scrollButton
            // 
            this.scrollButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.scrollButton.AutoSize = true;
            this.scrollButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.scrollButton.Name = "scrollButton";
            this.scrollButton.TabIndex = 2;
            this.scrollButton.Text = "Scroll Lock";
            this.scrollButton.UseVisualStyleBackColor = true;
            this.scrollButton.CheckedChanged += new System.EventHandler(this.scrollButton_CheckedChanged);
            // 
            // isBySystray
            // 
            this.isBySystray.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isBySystray.AutoSize = true;
            this.isBySystray.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isBySystray.Name = "isBySystray";
            this.isBySystray.TabIndex = 9;
            this.isBySystray.Text = "By the language indicator in the tray";
            this.isBySystray.UseVisualStyleBackColor = true;
            this.isBySystray.CheckedChanged += new System.EventHandler(this.isBySystray_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(712, 488);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Caret";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoScroll = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel2.Controls.Add(this.isShowCaretFly, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.caretTestLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.caretTestTextBox, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.caretXOffsetLabel, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.CaretXOffsetBar, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.caretYOffsetLabel, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.CaretYOffsetBar, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.caretSizeLabel, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.caretSizeBar, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.caretTransparencyLabel, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.caretTransparencyBar, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.caretRefreshRateLabel, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.caretRefreshRateBar, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.isShowFlags, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.flagZoomLabel, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.flagZoomBar, 1, 8);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(8);
            this.tableLayoutPanel2.RowCount = 10;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.SetColumnSpan(this.isShowCaretFly, 2);
            this.tableLayoutPanel2.SetColumnSpan(this.isShowFlags, 2);
            this.tableLayoutPanel2.Size = new System.Drawing.Size(706, 482);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // isShowCaretFly
            // 
            this.isShowCaretFly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isShowCaretFly.AutoSize = true;
            this.isShowCaretFly.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isShowCaretFly.Name = "isShowCaretFly";
            this.isShowCaretFly.TabIndex = 0;
            this.isShowCaretFly.Text = "Show the indicator beside the text cursor";
            this.isShowCaretFly.UseVisualStyleBackColor = true;
            this.isShowCaretFly.CheckedChanged += new System.EventHandler(this.isShowCaretFly_CheckedChanged);
            // 
            // caretTestLabel
            // 
            this.caretTestLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.caretTestLabel.AutoSize = true;
            this.caretTestLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.caretTestLabel.Name = "caretTestLabel";
            this.caretTestLabel.TabIndex = 1;
            this.caretTestLabel.Text = "Try it here";
            // 
            // caretTestTextBox
            // 
            this.caretTestTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.caretTestTextBox.Name = "caretTestTextBox";
            this.caretTestTextBox.Size = new System.Drawing.Size(300, 26);
            this.caretTestTextBox.TabIndex = 2;
            // 
            // caretXOffsetLabel
            // 
            this.caretXOffsetLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.caretXOffsetLabel.AutoSize = true;
            this.caretXOffsetLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.caretXOffsetLabel.Name = "caretXOffsetLabel";
            this.caretXOffsetLabel.TabIndex = 3;
            this.caretXOffsetLabel.Text = "Horizontal offset";
            // 
            // CaretXOffsetBar
            // 
            this.CaretXOffsetBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CaretXOffsetBar.AutoSize = false;
            this.CaretXOffsetBar.LargeChange = 10;
            this.CaretXOffsetBar.Maximum = 100;
            this.CaretXOffsetBar.Minimum = -100;
            this.CaretXOffsetBar.Name = "CaretXOffsetBar";
            this.CaretXOffsetBar.Size = new System.Drawing.Size(300, 30);
            this.CaretXOffsetBar.TabIndex = 4;
            this.CaretXOffsetBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.CaretXOffsetBar.Scroll += new System.EventHandler(this.CaretXOffsetBar_Scroll);
            // 
            // caretYOffsetLabel
            // 
            this.caretYOffsetLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.caretYOffsetLabel.AutoSize = true;
            this.caretYOffsetLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.caretYOffsetLabel.Name = "caretYOffsetLabel";
            this.caretYOffsetLabel.TabIndex = 5;
            this.caretYOffsetLabel.Text = "Vertical offset";
            // 
            // CaretYOffsetBar
            // 
            this.CaretYOffsetBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CaretYOffsetBar.AutoSize = false;
            this.CaretYOffsetBar.LargeChange = 10;
            this.CaretYOffsetBar.Maximum = 100;
            this.CaretYOffsetBar.Minimum = -100;
            this.CaretYOffsetBar.Name = "CaretYOffsetBar";
            this.CaretYOffsetBar.Size = new System.Drawing.Size(300, 30);
            this.CaretYOffsetBar.TabIndex = 6;
            this.CaretYOffsetBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.CaretYOffsetBar.Scroll += new System.EventHandler(this.CaretYOffsetBar_Scroll);
            // 
            // caretSizeLabel
            // 
            this.caretSizeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.caretSizeLabel.AutoSize = true;
            this.caretSizeLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.caretSizeLabel.Name = "caretSizeLabel";
            this.caretSizeLabel.TabIndex = 7;
            this.caretSizeLabel.Text = "Size, px";
            // 
            // caretSizeBar
            // 
            this.caretSizeBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.caretSizeBar.AutoSize = false;
            this.caretSizeBar.LargeChange = 10;
            this.caretSizeBar.Maximum = 100;
            this.caretSizeBar.Minimum = 5;
            this.caretSizeBar.Name = "caretSizeBar";
            this.caretSizeBar.Size = new System.Drawing.Size(300, 30);
            this.caretSizeBar.TabIndex = 8;
            this.caretSizeBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.caretSizeBar.Scroll += new System.EventHandler(this.caretSizeBar_Scroll);
            // 
            // caretTransparencyLabel
            // 
            this.caretTransparencyLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.caretTransparencyLabel.AutoSize = true;
            this.caretTransparencyLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.caretTransparencyLabel.Name = "caretTransparencyLabel";
            this.caretTransparencyLabel.TabIndex = 9;
            this.caretTransparencyLabel.Text = "Transparency, %";
            // 
            // caretTransparencyBar
            // 
            this.caretTransparencyBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.caretTransparencyBar.AutoSize = false;
            this.caretTransparencyBar.LargeChange = 10;
            this.caretTransparencyBar.Maximum = 100;
            this.caretTransparencyBar.Minimum = 0;
            this.caretTransparencyBar.Name = "caretTransparencyBar";
            this.caretTransparencyBar.Size = new System.Drawing.Size(300, 30);
            this.caretTransparencyBar.TabIndex = 10;
            this.caretTransparencyBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.caretTransparencyBar.Scroll += new System.EventHandler(this.caretTransparencyBar_Scroll);
            // 
            // caretRefreshRateLabel
            // 
            this.caretRefreshRateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.caretRefreshRateLabel.AutoSize = true;
            this.caretRefreshRateLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.caretRefreshRateLabel.Name = "caretRefreshRateLabel";
            this.caretRefreshRateLabel.TabIndex = 11;
            this.caretRefreshRateLabel.Text = "Refresh, ms";
            // 
            // caretRefreshRateBar
            // 
            this.caretRefreshRateBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.caretRefreshRateBar.AutoSize = false;
            this.caretRefreshRateBar.LargeChange = 100;
            this.caretRefreshRateBar.Maximum = 1000;
            this.caretRefreshRateBar.Minimum = 20;
            this.caretRefreshRateBar.Name = "caretRefreshRateBar";
            this.caretRefreshRateBar.Size = new System.Drawing.Size(300, 30);
            this.caretRefreshRateBar.SmallChange = 10;
            this.caretRefreshRateBar.TabIndex = 12;
            this.caretRefreshRateBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.caretRefreshRateBar.Scroll += new System.EventHandler(this.caretRefreshRateBar_Scroll);
            // 
            // isShowFlags
            // 
            this.isShowFlags.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isShowFlags.AutoSize = true;
            this.isShowFlags.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isShowFlags.Name = "isShowFlags";
            this.isShowFlags.TabIndex = 13;
            this.isShowFlags.Text = "Flags instead of colours (caret and mouse pointer)";
            this.isShowFlags.UseVisualStyleBackColor = true;
            this.isShowFlags.CheckedChanged += new System.EventHandler(this.isShowFlags_CheckedChanged);
            // 
            // flagZoomLabel
            // 
            this.flagZoomLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flagZoomLabel.AutoSize = true;
            this.flagZoomLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.flagZoomLabel.Name = "flagZoomLabel";
            this.flagZoomLabel.TabIndex = 14;
            this.flagZoomLabel.Text = "Flag size, %";
            // 
            // flagZoomBar
            // 
            this.flagZoomBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.flagZoomBar.AutoSize = false;
            this.flagZoomBar.LargeChange = 10;
            this.flagZoomBar.Maximum = 300;
            this.flagZoomBar.Minimum = 50;
            this.flagZoomBar.Name = "flagZoomBar";
            this.flagZoomBar.Size = new System.Drawing.Size(300, 30);
            this.flagZoomBar.TabIndex = 15;
            this.flagZoomBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.flagZoomBar.Scroll += new System.EventHandler(this.flagZoomBar_Scroll);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tableLayoutPanel3);
            this.tabPage3.Location = new System.Drawing.Point(4, 28);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(712, 488);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Screen and taskbar";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoScroll = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel3.Controls.Add(this.isShowFly, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.screenModePanel, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.rectSizeLabel, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.rectSizePanel, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.flyTrancparencyLabel, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.flyTrancparencyBar, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.screenLabelFontLabel, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.screenChooseFontButton, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.screenLabelXOffsetLabel, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.SrceenLabelXOffsetBar, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.screenLabelYOffsetLabel, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.SrceenLabelYOffsetBar, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.isChangeLabelOnCaps, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.isPaintTaskbar, 0, 7);
            this.tableLayoutPanel3.Controls.Add(this.isUseAero, 1, 7);
            this.tableLayoutPanel3.Controls.Add(this.taskbarDebugLabel, 0, 8);
            this.tableLayoutPanel3.Controls.Add(this.taskbarDebugPanel, 1, 8);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(8);
            this.tableLayoutPanel3.RowCount = 10;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.SetColumnSpan(this.isChangeLabelOnCaps, 2);
            this.tableLayoutPanel3.Size = new System.Drawing.Size(706, 482);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // isShowFly
            // 
            this.isShowFly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isShowFly.AutoSize = true;
            this.isShowFly.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isShowFly.Name = "isShowFly";
            this.isShowFly.TabIndex = 0;
            this.isShowFly.Text = "Show on the screen";
            this.isShowFly.UseVisualStyleBackColor = true;
            this.isShowFly.CheckedChanged += new System.EventHandler(this.isShowFly_CheckedChanged);
            // 
            // screenModePanel
            // 
            this.screenModePanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.screenModePanel.AutoSize = true;
            this.screenModePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.screenModePanel.Controls.Add(this.screenRectButton);
            this.screenModePanel.Controls.Add(this.screenLabelButton);
            this.screenModePanel.Margin = new System.Windows.Forms.Padding(0);
            this.screenModePanel.Name = "screenModePanel";
            this.screenModePanel.TabIndex = 1;
            this.screenModePanel.WrapContents = false;
            // 
            // screenRectButton
            // 
            this.screenRectButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.screenRectButton.AutoSize = true;
            this.screenRectButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.screenRectButton.Name = "screenRectButton";
            this.screenRectButton.TabIndex = 0;
            this.screenRectButton.Text = "rectangle";
            this.screenRectButton.UseVisualStyleBackColor = true;
            this.screenRectButton.CheckedChanged += new System.EventHandler(this.screenRectButton_CheckedChanged);
            // 
            // screenLabelButton
            // 
            this.screenLabelButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.screenLabelButton.AutoSize = true;
            this.screenLabelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.screenLabelButton.Name = "screenLabelButton";
            this.screenLabelButton.TabIndex = 1;
            this.screenLabelButton.Text = "label";
            this.screenLabelButton.UseVisualStyleBackColor = true;
            this.screenLabelButton.CheckedChanged += new System.EventHandler(this.screenLabelButton_CheckedChanged);
            // 
            // rectSizeLabel
            // 
            this.rectSizeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rectSizeLabel.AutoSize = true;
            this.rectSizeLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rectSizeLabel.Name = "rectSizeLabel";
            this.rectSizeLabel.TabIndex = 2;
            this.rectSizeLabel.Text = "Rectangle size, % of the screen";
            // 
            // rectSizePanel
            // 
            this.rectSizePanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rectSizePanel.AutoSize = true;
            this.rectSizePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rectSizePanel.Controls.Add(this.flySizeBar);
            this.rectSizePanel.Controls.Add(this.flySizeValue);
            this.rectSizePanel.Margin = new System.Windows.Forms.Padding(0);
            this.rectSizePanel.Name = "rectSizePanel";
            this.rectSizePanel.TabIndex = 3;
            this.rectSizePanel.WrapContents = false;
            // 
            // flySizeBar
            // 
            this.flySizeBar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flySizeBar.AutoSize = false;
            this.flySizeBar.LargeChange = 10;
            this.flySizeBar.Maximum = 100;
            this.flySizeBar.Minimum = 1;
            this.flySizeBar.Name = "flySizeBar";
            this.flySizeBar.Size = new System.Drawing.Size(250, 30);
            this.flySizeBar.TabIndex = 0;
            this.flySizeBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.flySizeBar.Scroll += new System.EventHandler(this.flySizeBar_Scroll);
            // 
            // flySizeValue
            // 
            this.flySizeValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flySizeValue.AutoSize = true;
            this.flySizeValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.flySizeValue.Name = "flySizeValue";
            this.flySizeValue.TabIndex = 1;
            this.flySizeValue.Text = "10";
            // 
            // flyTrancparencyLabel
            // 
            this.flyTrancparencyLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flyTrancparencyLabel.AutoSize = true;
            this.flyTrancparencyLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.flyTrancparencyLabel.Name = "flyTrancparencyLabel";
            this.flyTrancparencyLabel.TabIndex = 4;
            this.flyTrancparencyLabel.Text = "Transparency, %";
            // 
            // flyTrancparencyBar
            // 
            this.flyTrancparencyBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.flyTrancparencyBar.AutoSize = false;
            this.flyTrancparencyBar.LargeChange = 10;
            this.flyTrancparencyBar.Maximum = 100;
            this.flyTrancparencyBar.Minimum = 0;
            this.flyTrancparencyBar.Name = "flyTrancparencyBar";
            this.flyTrancparencyBar.Size = new System.Drawing.Size(300, 30);
            this.flyTrancparencyBar.TabIndex = 5;
            this.flyTrancparencyBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.flyTrancparencyBar.Scroll += new System.EventHandler(this.flyTrancparencyBar_Scroll);
            // 
            // screenLabelFontLabel
            // 
            this.screenLabelFontLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.screenLabelFontLabel.AutoSize = true;
            this.screenLabelFontLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.screenLabelFontLabel.Name = "screenLabelFontLabel";
            this.screenLabelFontLabel.TabIndex = 6;
            this.screenLabelFontLabel.Text = "Label font";
            // 
            // screenChooseFontButton
            // 
            this.screenChooseFontButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.screenChooseFontButton.AutoSize = true;
            this.screenChooseFontButton.MinimumSize = new System.Drawing.Size(90, 30);
            this.screenChooseFontButton.Name = "screenChooseFontButton";
            this.screenChooseFontButton.TabIndex = 7;
            this.screenChooseFontButton.Text = "Choose…";
            this.screenChooseFontButton.UseVisualStyleBackColor = true;
            this.screenChooseFontButton.Click += new System.EventHandler(this.screenChooseFontButton_Click);
            // 
            // screenLabelXOffsetLabel
            // 
            this.screenLabelXOffsetLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.screenLabelXOffsetLabel.AutoSize = true;
            this.screenLabelXOffsetLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.screenLabelXOffsetLabel.Name = "screenLabelXOffsetLabel";
            this.screenLabelXOffsetLabel.TabIndex = 8;
            this.screenLabelXOffsetLabel.Text = "Label horizontal offset";
            // 
            // SrceenLabelXOffsetBar
            // 
            this.SrceenLabelXOffsetBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.SrceenLabelXOffsetBar.AutoSize = false;
            this.SrceenLabelXOffsetBar.LargeChange = 10;
            this.SrceenLabelXOffsetBar.Maximum = 100;
            this.SrceenLabelXOffsetBar.Minimum = -100;
            this.SrceenLabelXOffsetBar.Name = "SrceenLabelXOffsetBar";
            this.SrceenLabelXOffsetBar.Size = new System.Drawing.Size(300, 30);
            this.SrceenLabelXOffsetBar.TabIndex = 9;
            this.SrceenLabelXOffsetBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SrceenLabelXOffsetBar.Scroll += new System.EventHandler(this.SrceenLabelXOffsetBar_Scroll);
            // 
            // screenLabelYOffsetLabel
            // 
            this.screenLabelYOffsetLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.screenLabelYOffsetLabel.AutoSize = true;
            this.screenLabelYOffsetLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.screenLabelYOffsetLabel.Name = "screenLabelYOffsetLabel";
            this.screenLabelYOffsetLabel.TabIndex = 10;
            this.screenLabelYOffsetLabel.Text = "Label vertical offset";
            // 
            // SrceenLabelYOffsetBar
            // 
            this.SrceenLabelYOffsetBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.SrceenLabelYOffsetBar.AutoSize = false;
            this.SrceenLabelYOffsetBar.LargeChange = 10;
            this.SrceenLabelYOffsetBar.Maximum = 100;
            this.SrceenLabelYOffsetBar.Minimum = -100;
            this.SrceenLabelYOffsetBar.Name = "SrceenLabelYOffsetBar";
            this.SrceenLabelYOffsetBar.Size = new System.Drawing.Size(300, 30);
            this.SrceenLabelYOffsetBar.TabIndex = 11;
            this.SrceenLabelYOffsetBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SrceenLabelYOffsetBar.Scroll += new System.EventHandler(this.SrceenLabelYOffsetBar_Scroll);
            // 
            // isChangeLabelOnCaps
            // 
            this.isChangeLabelOnCaps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isChangeLabelOnCaps.AutoSize = true;
            this.isChangeLabelOnCaps.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isChangeLabelOnCaps.Name = "isChangeLabelOnCaps";
            this.isChangeLabelOnCaps.TabIndex = 12;
            this.isChangeLabelOnCaps.Text = "Capital letters while Caps Lock is on";
            this.isChangeLabelOnCaps.UseVisualStyleBackColor = true;
            this.isChangeLabelOnCaps.CheckedChanged += new System.EventHandler(this.isChangeLabelOnCaps_CheckedChanged);
            // 
            // isPaintTaskbar
            // 
            this.isPaintTaskbar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isPaintTaskbar.AutoSize = true;
            this.isPaintTaskbar.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isPaintTaskbar.Name = "isPaintTaskbar";
            this.isPaintTaskbar.TabIndex = 13;
            this.isPaintTaskbar.Text = "Paint the taskbar";
            this.isPaintTaskbar.UseVisualStyleBackColor = true;
            this.isPaintTaskbar.CheckedChanged += new System.EventHandler(this.isPaintTaskbar_CheckedChanged);
            // 
            // isUseAero
            // 
            this.isUseAero.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isUseAero.AutoSize = true;
            this.isUseAero.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isUseAero.Name = "isUseAero";
            this.isUseAero.TabIndex = 14;
            this.isUseAero.Text = "With the Aero colour";
            this.isUseAero.UseVisualStyleBackColor = true;
            this.isUseAero.CheckedChanged += new System.EventHandler(this.isUseAero_CheckedChanged);
            // 
            // taskbarDebugLabel
            // 
            this.taskbarDebugLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.taskbarDebugLabel.AutoSize = true;
            this.taskbarDebugLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.taskbarDebugLabel.Name = "taskbarDebugLabel";
            this.taskbarDebugLabel.TabIndex = 15;
            this.taskbarDebugLabel.Text = "Taskbars 1, 2 to the log";
            // 
            // taskbarDebugPanel
            // 
            this.taskbarDebugPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.taskbarDebugPanel.AutoSize = true;
            this.taskbarDebugPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.taskbarDebugPanel.Controls.Add(this.leftSpin1);
            this.taskbarDebugPanel.Controls.Add(this.leftSpin2);
            this.taskbarDebugPanel.Margin = new System.Windows.Forms.Padding(0);
            this.taskbarDebugPanel.Name = "taskbarDebugPanel";
            this.taskbarDebugPanel.TabIndex = 16;
            this.taskbarDebugPanel.WrapContents = false;
            // 
            // leftSpin1
            // 
            this.leftSpin1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.leftSpin1.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.leftSpin1.Name = "leftSpin1";
            this.leftSpin1.Size = new System.Drawing.Size(60, 26);
            this.leftSpin1.TabIndex = 0;
            this.leftSpin1.ValueChanged += new System.EventHandler(this.leftSpin1_ValueChanged);
            // 
            // leftSpin2
            // 
            this.leftSpin2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.leftSpin2.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.leftSpin2.Name = "leftSpin2";
            this.leftSpin2.Size = new System.Drawing.Size(60, 26);
            this.leftSpin2.TabIndex = 1;
            this.leftSpin2.ValueChanged += new System.EventHandler(this.leftSpin2_ValueChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.tableLayoutPanel4);
            this.tabPage4.Location = new System.Drawing.Point(4, 28);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(712, 488);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Mouse pointer";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoScroll = true;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel4.Controls.Add(this.isShowMPFly, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.isShowMPLabel, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.cursorLabelFontLabel, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.chooseFontButton, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.isShowMPKeyboardState, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.MPKeyStatePanel, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.MPFlySizeLabel, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.MPFlySizeBar, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.MPTransparencyLabel, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.MPFlyTransparencyBar, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.MPLabelSizeLabel, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.MPLabelSizeBar, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.cursorXOffsetLabel, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.CursorXOffsetBar, 1, 6);
            this.tableLayoutPanel4.Controls.Add(this.cursorYOffsetLabel, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.CursorYOffsetBar, 1, 7);
            this.tableLayoutPanel4.Controls.Add(this.isMPDifferentValues, 0, 8);
            this.tableLayoutPanel4.Controls.Add(this.MPLayout1Label, 0, 9);
            this.tableLayoutPanel4.Controls.Add(this.MPLayout1Panel, 1, 9);
            this.tableLayoutPanel4.Controls.Add(this.MPLayout2Label, 0, 10);
            this.tableLayoutPanel4.Controls.Add(this.MPLayout2Panel, 1, 10);
            this.tableLayoutPanel4.Controls.Add(this.MPLayout3Label, 0, 11);
            this.tableLayoutPanel4.Controls.Add(this.MPLayout3Panel, 1, 11);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.Padding = new System.Windows.Forms.Padding(8);
            this.tableLayoutPanel4.RowCount = 13;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.SetColumnSpan(this.isMPDifferentValues, 2);
            this.tableLayoutPanel4.Size = new System.Drawing.Size(706, 482);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // isShowMPFly
            // 
            this.isShowMPFly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isShowMPFly.AutoSize = true;
            this.isShowMPFly.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isShowMPFly.Name = "isShowMPFly";
            this.isShowMPFly.TabIndex = 0;
            this.isShowMPFly.Text = "Show beside the mouse pointer";
            this.isShowMPFly.UseVisualStyleBackColor = true;
            this.isShowMPFly.CheckedChanged += new System.EventHandler(this.isShowMPFly_CheckedChanged);
            // 
            // isShowMPLabel
            // 
            this.isShowMPLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isShowMPLabel.AutoSize = true;
            this.isShowMPLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isShowMPLabel.Name = "isShowMPLabel";
            this.isShowMPLabel.TabIndex = 1;
            this.isShowMPLabel.Text = "With the layout name";
            this.isShowMPLabel.UseVisualStyleBackColor = true;
            this.isShowMPLabel.CheckedChanged += new System.EventHandler(this.isShowMPLabel_CheckedChanged);
            // 
            // cursorLabelFontLabel
            // 
            this.cursorLabelFontLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cursorLabelFontLabel.AutoSize = true;
            this.cursorLabelFontLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cursorLabelFontLabel.Name = "cursorLabelFontLabel";
            this.cursorLabelFontLabel.TabIndex = 2;
            this.cursorLabelFontLabel.Text = "Name font";
            // 
            // chooseFontButton
            // 
            this.chooseFontButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chooseFontButton.AutoSize = true;
            this.chooseFontButton.MinimumSize = new System.Drawing.Size(90, 30);
            this.chooseFontButton.Name = "chooseFontButton";
            this.chooseFontButton.TabIndex = 3;
            this.chooseFontButton.Text = "Choose…";
            this.chooseFontButton.UseVisualStyleBackColor = true;
            this.chooseFontButton.Click += new System.EventHandler(this.chooseFontButton_Click);
            // 
            // isShowMPKeyboardState
            // 
            this.isShowMPKeyboardState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isShowMPKeyboardState.AutoSize = true;
            this.isShowMPKeyboardState.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isShowMPKeyboardState.Name = "isShowMPKeyboardState";
            this.isShowMPKeyboardState.TabIndex = 4;
            this.isShowMPKeyboardState.Text = "Key state";
            this.isShowMPKeyboardState.UseVisualStyleBackColor = true;
            this.isShowMPKeyboardState.CheckedChanged += new System.EventHandler(this.isShowMPKeyboardState_CheckedChanged);
            // 
            // MPKeyStatePanel
            // 
            this.MPKeyStatePanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MPKeyStatePanel.AutoSize = true;
            this.MPKeyStatePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MPKeyStatePanel.Controls.Add(this.isShowMPCaps);
            this.MPKeyStatePanel.Controls.Add(this.isShowMPNum);
            this.MPKeyStatePanel.Controls.Add(this.isShowMPScroll);
            this.MPKeyStatePanel.Margin = new System.Windows.Forms.Padding(0);
            this.MPKeyStatePanel.Name = "MPKeyStatePanel";
            this.MPKeyStatePanel.TabIndex = 5;
            this.MPKeyStatePanel.WrapContents = false;
            // 
            // isShowMPCaps
            // 
            this.isShowMPCaps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isShowMPCaps.AutoSize = true;
            this.isShowMPCaps.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isShowMPCaps.Name = "isShowMPCaps";
            this.isShowMPCaps.TabIndex = 0;
            this.isShowMPCaps.Text = "Caps Lock";
            this.isShowMPCaps.UseVisualStyleBackColor = true;
            this.isShowMPCaps.CheckedChanged += new System.EventHandler(this.isShowMPCaps_CheckedChanged);
            // 
            // isShowMPNum
            // 
            this.isShowMPNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isShowMPNum.AutoSize = true;
            this.isShowMPNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isShowMPNum.Name = "isShowMPNum";
            this.isShowMPNum.TabIndex = 1;
            this.isShowMPNum.Text = "Num Lock";
            this.isShowMPNum.UseVisualStyleBackColor = true;
            this.isShowMPNum.CheckedChanged += new System.EventHandler(this.isShowMPNum_CheckedChanged);
            // 
            // isShowMPScroll
            // 
            this.isShowMPScroll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isShowMPScroll.AutoSize = true;
            this.isShowMPScroll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isShowMPScroll.Name = "isShowMPScroll";
            this.isShowMPScroll.TabIndex = 2;
            this.isShowMPScroll.Text = "Scroll Lock";
            this.isShowMPScroll.UseVisualStyleBackColor = true;
            this.isShowMPScroll.CheckedChanged += new System.EventHandler(this.isShowMPScroll_CheckedChanged);
            // 
            // MPFlySizeLabel
            // 
            this.MPFlySizeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MPFlySizeLabel.AutoSize = true;
            this.MPFlySizeLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.MPFlySizeLabel.Name = "MPFlySizeLabel";
            this.MPFlySizeLabel.TabIndex = 6;
            this.MPFlySizeLabel.Text = "Size, px";
            // 
            // MPFlySizeBar
            // 
            this.MPFlySizeBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MPFlySizeBar.AutoSize = false;
            this.MPFlySizeBar.LargeChange = 10;
            this.MPFlySizeBar.Maximum = 100;
            this.MPFlySizeBar.Minimum = 5;
            this.MPFlySizeBar.Name = "MPFlySizeBar";
            this.MPFlySizeBar.Size = new System.Drawing.Size(300, 30);
            this.MPFlySizeBar.TabIndex = 7;
            this.MPFlySizeBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.MPFlySizeBar.Scroll += new System.EventHandler(this.MPFlySize_Scroll);
            // 
            // MPTransparencyLabel
            // 
            this.MPTransparencyLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MPTransparencyLabel.AutoSize = true;
            this.MPTransparencyLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.MPTransparencyLabel.Name = "MPTransparencyLabel";
            this.MPTransparencyLabel.TabIndex = 8;
            this.MPTransparencyLabel.Text = "Transparency, %";
            // 
            // MPFlyTransparencyBar
            // 
            this.MPFlyTransparencyBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MPFlyTransparencyBar.AutoSize = false;
            this.MPFlyTransparencyBar.LargeChange = 10;
            this.MPFlyTransparencyBar.Maximum = 100;
            this.MPFlyTransparencyBar.Minimum = 0;
            this.MPFlyTransparencyBar.Name = "MPFlyTransparencyBar";
            this.MPFlyTransparencyBar.Size = new System.Drawing.Size(300, 30);
            this.MPFlyTransparencyBar.TabIndex = 9;
            this.MPFlyTransparencyBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.MPFlyTransparencyBar.Scroll += new System.EventHandler(this.MPFlyTransparency_Scroll);
            // 
            // MPLabelSizeLabel
            // 
            this.MPLabelSizeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MPLabelSizeLabel.AutoSize = true;
            this.MPLabelSizeLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.MPLabelSizeLabel.Name = "MPLabelSizeLabel";
            this.MPLabelSizeLabel.TabIndex = 10;
            this.MPLabelSizeLabel.Text = "Name size, pt";
            // 
            // MPLabelSizeBar
            // 
            this.MPLabelSizeBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MPLabelSizeBar.AutoSize = false;
            this.MPLabelSizeBar.LargeChange = 10;
            this.MPLabelSizeBar.Maximum = 40;
            this.MPLabelSizeBar.Minimum = 6;
            this.MPLabelSizeBar.Name = "MPLabelSizeBar";
            this.MPLabelSizeBar.Size = new System.Drawing.Size(300, 30);
            this.MPLabelSizeBar.TabIndex = 11;
            this.MPLabelSizeBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.MPLabelSizeBar.Scroll += new System.EventHandler(this.MPLabelSizeBar_Scroll);
            // 
            // cursorXOffsetLabel
            // 
            this.cursorXOffsetLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cursorXOffsetLabel.AutoSize = true;
            this.cursorXOffsetLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cursorXOffsetLabel.Name = "cursorXOffsetLabel";
            this.cursorXOffsetLabel.TabIndex = 12;
            this.cursorXOffsetLabel.Text = "Horizontal offset";
            // 
            // CursorXOffsetBar
            // 
            this.CursorXOffsetBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CursorXOffsetBar.AutoSize = false;
            this.CursorXOffsetBar.LargeChange = 10;
            this.CursorXOffsetBar.Maximum = 100;
            this.CursorXOffsetBar.Minimum = -100;
            this.CursorXOffsetBar.Name = "CursorXOffsetBar";
            this.CursorXOffsetBar.Size = new System.Drawing.Size(300, 30);
            this.CursorXOffsetBar.TabIndex = 13;
            this.CursorXOffsetBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.CursorXOffsetBar.Scroll += new System.EventHandler(this.CursorXOffsetBar_Scroll);
            // 
            // cursorYOffsetLabel
            // 
            this.cursorYOffsetLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cursorYOffsetLabel.AutoSize = true;
            this.cursorYOffsetLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cursorYOffsetLabel.Name = "cursorYOffsetLabel";
            this.cursorYOffsetLabel.TabIndex = 14;
            this.cursorYOffsetLabel.Text = "Vertical offset";
            // 
            // CursorYOffsetBar
            // 
            this.CursorYOffsetBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CursorYOffsetBar.AutoSize = false;
            this.CursorYOffsetBar.LargeChange = 10;
            this.CursorYOffsetBar.Maximum = 100;
            this.CursorYOffsetBar.Minimum = -100;
            this.CursorYOffsetBar.Name = "CursorYOffsetBar";
            this.CursorYOffsetBar.Size = new System.Drawing.Size(300, 30);
            this.CursorYOffsetBar.TabIndex = 15;
            this.CursorYOffsetBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.CursorYOffsetBar.Scroll += new System.EventHandler(this.CursorYOffsetBar_Scroll);
            // 
            // isMPDifferentValues
            // 
            this.isMPDifferentValues.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isMPDifferentValues.AutoSize = true;
            this.isMPDifferentValues.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isMPDifferentValues.Name = "isMPDifferentValues";
            this.isMPDifferentValues.TabIndex = 16;
            this.isMPDifferentValues.Text = "Own colours and names (colour, name colour, name):";
            this.isMPDifferentValues.UseVisualStyleBackColor = true;
            this.isMPDifferentValues.CheckedChanged += new System.EventHandler(this.isMPDifferentValues_CheckedChanged);
            // 
            // MPLayout1Label
            // 
            this.MPLayout1Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MPLayout1Label.AutoSize = true;
            this.MPLayout1Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.MPLayout1Label.Name = "MPLayout1Label";
            this.MPLayout1Label.TabIndex = 17;
            this.MPLayout1Label.Text = "Layout 1";
            // 
            // MPLayout1Panel
            // 
            this.MPLayout1Panel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MPLayout1Panel.AutoSize = true;
            this.MPLayout1Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MPLayout1Panel.Controls.Add(this.MPIndicatorColor1button);
            this.MPLayout1Panel.Controls.Add(this.MPLabelColor1button);
            this.MPLayout1Panel.Controls.Add(this.MPLabelText1);
            this.MPLayout1Panel.Margin = new System.Windows.Forms.Padding(0);
            this.MPLayout1Panel.Name = "MPLayout1Panel";
            this.MPLayout1Panel.TabIndex = 18;
            this.MPLayout1Panel.WrapContents = false;
            // 
            // MPIndicatorColor1button
            // 
            this.MPIndicatorColor1button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MPIndicatorColor1button.Name = "MPIndicatorColor1button";
            this.MPIndicatorColor1button.Size = new System.Drawing.Size(44, 28);
            this.MPIndicatorColor1button.TabIndex = 0;
            this.MPIndicatorColor1button.UseVisualStyleBackColor = false;
            this.MPIndicatorColor1button.Click += new System.EventHandler(this.MPIndicatorColor1button_Click);
            // 
            // MPLabelColor1button
            // 
            this.MPLabelColor1button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MPLabelColor1button.Name = "MPLabelColor1button";
            this.MPLabelColor1button.Size = new System.Drawing.Size(44, 28);
            this.MPLabelColor1button.TabIndex = 1;
            this.MPLabelColor1button.UseVisualStyleBackColor = false;
            this.MPLabelColor1button.Click += new System.EventHandler(this.MPLabelColor1button_Click);
            // 
            // MPLabelText1
            // 
            this.MPLabelText1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MPLabelText1.Name = "MPLabelText1";
            this.MPLabelText1.Size = new System.Drawing.Size(120, 26);
            this.MPLabelText1.TabIndex = 2;
            this.MPLabelText1.TextChanged += new System.EventHandler(this.MPLabelText1_TextChanged);
            // 
            // MPLayout2Label
            // 
            this.MPLayout2Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MPLayout2Label.AutoSize = true;
            this.MPLayout2Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.MPLayout2Label.Name = "MPLayout2Label";
            this.MPLayout2Label.TabIndex = 19;
            this.MPLayout2Label.Text = "Layout 2";
            // 
            // MPLayout2Panel
            // 
            this.MPLayout2Panel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MPLayout2Panel.AutoSize = true;
            this.MPLayout2Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MPLayout2Panel.Controls.Add(this.MPIndicatorColor2button);
            this.MPLayout2Panel.Controls.Add(this.MPLabelColor2button);
            this.MPLayout2Panel.Controls.Add(this.MPLabelText2);
            this.MPLayout2Panel.Margin = new System.Windows.Forms.Padding(0);
            this.MPLayout2Panel.Name = "MPLayout2Panel";
            this.MPLayout2Panel.TabIndex = 20;
            this.MPLayout2Panel.WrapContents = false;
            // 
            // MPIndicatorColor2button
            // 
            this.MPIndicatorColor2button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MPIndicatorColor2button.Name = "MPIndicatorColor2button";
            this.MPIndicatorColor2button.Size = new System.Drawing.Size(44, 28);
            this.MPIndicatorColor2button.TabIndex = 0;
            this.MPIndicatorColor2button.UseVisualStyleBackColor = false;
            this.MPIndicatorColor2button.Click += new System.EventHandler(this.MPIndicatorColor2button_Click);
            // 
            // MPLabelColor2button
            // 
            this.MPLabelColor2button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MPLabelColor2button.Name = "MPLabelColor2button";
            this.MPLabelColor2button.Size = new System.Drawing.Size(44, 28);
            this.MPLabelColor2button.TabIndex = 1;
            this.MPLabelColor2button.UseVisualStyleBackColor = false;
            this.MPLabelColor2button.Click += new System.EventHandler(this.MPLabelColor2button_Click);
            // 
            // MPLabelText2
            // 
            this.MPLabelText2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MPLabelText2.Name = "MPLabelText2";
            this.MPLabelText2.Size = new System.Drawing.Size(120, 26);
            this.MPLabelText2.TabIndex = 2;
            this.MPLabelText2.TextChanged += new System.EventHandler(this.MPLabelText2_TextChanged);
            // 
            // MPLayout3Label
            // 
            this.MPLayout3Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MPLayout3Label.AutoSize = true;
            this.MPLayout3Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.MPLayout3Label.Name = "MPLayout3Label";
            this.MPLayout3Label.TabIndex = 21;
            this.MPLayout3Label.Text = "Layout 3";
            // 
            // MPLayout3Panel
            // 
            this.MPLayout3Panel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MPLayout3Panel.AutoSize = true;
            this.MPLayout3Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MPLayout3Panel.Controls.Add(this.MPIndicatorColor3button);
            this.MPLayout3Panel.Controls.Add(this.MPLabelColor3button);
            this.MPLayout3Panel.Controls.Add(this.MPLabelText3);
            this.MPLayout3Panel.Margin = new System.Windows.Forms.Padding(0);
            this.MPLayout3Panel.Name = "MPLayout3Panel";
            this.MPLayout3Panel.TabIndex = 22;
            this.MPLayout3Panel.WrapContents = false;
            // 
            // MPIndicatorColor3button
            // 
            this.MPIndicatorColor3button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MPIndicatorColor3button.Name = "MPIndicatorColor3button";
            this.MPIndicatorColor3button.Size = new System.Drawing.Size(44, 28);
            this.MPIndicatorColor3button.TabIndex = 0;
            this.MPIndicatorColor3button.UseVisualStyleBackColor = false;
            this.MPIndicatorColor3button.Click += new System.EventHandler(this.MPIndicatorColor3button_Click);
            // 
            // MPLabelColor3button
            // 
            this.MPLabelColor3button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MPLabelColor3button.Name = "MPLabelColor3button";
            this.MPLabelColor3button.Size = new System.Drawing.Size(44, 28);
            this.MPLabelColor3button.TabIndex = 1;
            this.MPLabelColor3button.UseVisualStyleBackColor = false;
            this.MPLabelColor3button.Click += new System.EventHandler(this.MPLabelColor3button_Click);
            // 
            // MPLabelText3
            // 
            this.MPLabelText3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MPLabelText3.Name = "MPLabelText3";
            this.MPLabelText3.Size = new System.Drawing.Size(120, 26);
            this.MPLabelText3.TabIndex = 2;
            this.MPLabelText3.TextChanged += new System.EventHandler(this.MPLabelText3_TextChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tableLayoutPanel5);
            this.tabPage5.Location = new System.Drawing.Point(4, 28);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(712, 488);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Commands and exclusions";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoScroll = true;
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel5.Controls.Add(this.layoutCommandsLabel, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.layoutCommandsPanel, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.caretCommandsLabel, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.caretCommandsPanel, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.offIfFullScreenCheckBox, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.exclusionsLabel, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.exclusionsListBox, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.appNameLabel, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.appNameEditBox, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.exclusionsButtonsPanel, 1, 6);
            this.tableLayoutPanel5.Controls.Add(this.excludePathCheckBox, 0, 7);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.Padding = new System.Windows.Forms.Padding(8);
            this.tableLayoutPanel5.RowCount = 9;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.SetColumnSpan(this.offIfFullScreenCheckBox, 2);
            this.tableLayoutPanel5.SetColumnSpan(this.exclusionsLabel, 2);
            this.tableLayoutPanel5.SetColumnSpan(this.exclusionsListBox, 2);
            this.tableLayoutPanel5.SetColumnSpan(this.excludePathCheckBox, 2);
            this.tableLayoutPanel5.Size = new System.Drawing.Size(706, 482);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // layoutCommandsLabel
            // 
            this.layoutCommandsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.layoutCommandsLabel.AutoSize = true;
            this.layoutCommandsLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.layoutCommandsLabel.Name = "layoutCommandsLabel";
            this.layoutCommandsLabel.TabIndex = 0;
            this.layoutCommandsLabel.Text = "Command on a layout switch";
            // 
            // layoutCommandsPanel
            // 
            this.layoutCommandsPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.layoutCommandsPanel.AutoSize = true;
            this.layoutCommandsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutCommandsPanel.Controls.Add(this.commandButton1);
            this.layoutCommandsPanel.Controls.Add(this.triggerButton2);
            this.layoutCommandsPanel.Controls.Add(this.triggerButton3);
            this.layoutCommandsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.layoutCommandsPanel.Name = "layoutCommandsPanel";
            this.layoutCommandsPanel.TabIndex = 1;
            this.layoutCommandsPanel.WrapContents = false;
            // 
            // commandButton1
            // 
            this.commandButton1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandButton1.AutoSize = true;
            this.commandButton1.MinimumSize = new System.Drawing.Size(90, 30);
            this.commandButton1.Name = "commandButton1";
            this.commandButton1.TabIndex = 0;
            this.commandButton1.Text = "Layout 1";
            this.commandButton1.UseVisualStyleBackColor = true;
            this.commandButton1.Click += new System.EventHandler(this.commandButton1_Click);
            // 
            // triggerButton2
            // 
            this.triggerButton2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.triggerButton2.AutoSize = true;
            this.triggerButton2.MinimumSize = new System.Drawing.Size(90, 30);
            this.triggerButton2.Name = "triggerButton2";
            this.triggerButton2.TabIndex = 1;
            this.triggerButton2.Text = "Layout 2";
            this.triggerButton2.UseVisualStyleBackColor = true;
            this.triggerButton2.Click += new System.EventHandler(this.triggerButton2_Click);
            // 
            // triggerButton3
            // 
            this.triggerButton3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.triggerButton3.AutoSize = true;
            this.triggerButton3.MinimumSize = new System.Drawing.Size(90, 30);
            this.triggerButton3.Name = "triggerButton3";
            this.triggerButton3.TabIndex = 2;
            this.triggerButton3.Text = "Layout 3";
            this.triggerButton3.UseVisualStyleBackColor = true;
            this.triggerButton3.Click += new System.EventHandler(this.triggerButton3_Click);
            // 
            // caretCommandsLabel
            // 
            this.caretCommandsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.caretCommandsLabel.AutoSize = true;
            this.caretCommandsLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.caretCommandsLabel.Name = "caretCommandsLabel";
            this.caretCommandsLabel.TabIndex = 2;
            this.caretCommandsLabel.Text = "Command on a click on the caret indicator";
            // 
            // caretCommandsPanel
            // 
            this.caretCommandsPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.caretCommandsPanel.AutoSize = true;
            this.caretCommandsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.caretCommandsPanel.Controls.Add(this.caretCommandButton);
            this.caretCommandsPanel.Controls.Add(this.button2);
            this.caretCommandsPanel.Controls.Add(this.button3);
            this.caretCommandsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.caretCommandsPanel.Name = "caretCommandsPanel";
            this.caretCommandsPanel.TabIndex = 3;
            this.caretCommandsPanel.WrapContents = false;
            // 
            // caretCommandButton
            // 
            this.caretCommandButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.caretCommandButton.AutoSize = true;
            this.caretCommandButton.MinimumSize = new System.Drawing.Size(90, 30);
            this.caretCommandButton.Name = "caretCommandButton";
            this.caretCommandButton.TabIndex = 0;
            this.caretCommandButton.Text = "Left";
            this.caretCommandButton.UseVisualStyleBackColor = true;
            this.caretCommandButton.Click += new System.EventHandler(this.caretCommandButton_Click);
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button2.AutoSize = true;
            this.button2.MinimumSize = new System.Drawing.Size(90, 30);
            this.button2.Name = "button2";
            this.button2.TabIndex = 1;
            this.button2.Text = "Right";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button3.AutoSize = true;
            this.button3.MinimumSize = new System.Drawing.Size(90, 30);
            this.button3.Name = "button3";
            this.button3.TabIndex = 2;
            this.button3.Text = "Wheel";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // offIfFullScreenCheckBox
            // 
            this.offIfFullScreenCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.offIfFullScreenCheckBox.AutoSize = true;
            this.offIfFullScreenCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.offIfFullScreenCheckBox.Name = "offIfFullScreenCheckBox";
            this.offIfFullScreenCheckBox.TabIndex = 4;
            this.offIfFullScreenCheckBox.Text = "Hide in full-screen programs";
            this.offIfFullScreenCheckBox.UseVisualStyleBackColor = true;
            this.offIfFullScreenCheckBox.CheckedChanged += new System.EventHandler(this.offIfFullScreenCheckBox_CheckedChanged);
            // 
            // exclusionsLabel
            // 
            this.exclusionsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.exclusionsLabel.AutoSize = true;
            this.exclusionsLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.exclusionsLabel.Name = "exclusionsLabel";
            this.exclusionsLabel.TabIndex = 5;
            this.exclusionsLabel.Text = "Programs where the indicators are hidden:";
            // 
            // exclusionsListBox
            // 
            this.exclusionsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exclusionsListBox.IntegralHeight = false;
            this.exclusionsListBox.Name = "exclusionsListBox";
            this.exclusionsListBox.Size = new System.Drawing.Size(600, 150);
            this.exclusionsListBox.TabIndex = 6;
            this.exclusionsListBox.SelectedIndexChanged += new System.EventHandler(this.exclusionsListBox_SelectedIndexChanged);
            // 
            // appNameLabel
            // 
            this.appNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.appNameLabel.AutoSize = true;
            this.appNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.appNameLabel.Name = "appNameLabel";
            this.appNameLabel.TabIndex = 7;
            this.appNameLabel.Text = "Program name";
            // 
            // appNameEditBox
            // 
            this.appNameEditBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.appNameEditBox.Name = "appNameEditBox";
            this.appNameEditBox.Size = new System.Drawing.Size(300, 26);
            this.appNameEditBox.TabIndex = 8;
            // 
            // exclusionsButtonsPanel
            // 
            this.exclusionsButtonsPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.exclusionsButtonsPanel.AutoSize = true;
            this.exclusionsButtonsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.exclusionsButtonsPanel.Controls.Add(this.addNewButton);
            this.exclusionsButtonsPanel.Controls.Add(this.saveAppNameButton);
            this.exclusionsButtonsPanel.Controls.Add(this.DeleteAppNameButton);
            this.exclusionsButtonsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.exclusionsButtonsPanel.Name = "exclusionsButtonsPanel";
            this.exclusionsButtonsPanel.TabIndex = 9;
            this.exclusionsButtonsPanel.WrapContents = false;
            // 
            // addNewButton
            // 
            this.addNewButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.addNewButton.AutoSize = true;
            this.addNewButton.MinimumSize = new System.Drawing.Size(90, 30);
            this.addNewButton.Name = "addNewButton";
            this.addNewButton.TabIndex = 0;
            this.addNewButton.Text = "Add";
            this.addNewButton.UseVisualStyleBackColor = true;
            this.addNewButton.Click += new System.EventHandler(this.addNewButton_Click);
            // 
            // saveAppNameButton
            // 
            this.saveAppNameButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.saveAppNameButton.AutoSize = true;
            this.saveAppNameButton.MinimumSize = new System.Drawing.Size(90, 30);
            this.saveAppNameButton.Name = "saveAppNameButton";
            this.saveAppNameButton.TabIndex = 1;
            this.saveAppNameButton.Text = "Save";
            this.saveAppNameButton.UseVisualStyleBackColor = true;
            this.saveAppNameButton.Click += new System.EventHandler(this.saveAppNameButton_Click);
            // 
            // DeleteAppNameButton
            // 
            this.DeleteAppNameButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.DeleteAppNameButton.AutoSize = true;
            this.DeleteAppNameButton.MinimumSize = new System.Drawing.Size(90, 30);
            this.DeleteAppNameButton.Name = "DeleteAppNameButton";
            this.DeleteAppNameButton.TabIndex = 2;
            this.DeleteAppNameButton.Text = "Delete";
            this.DeleteAppNameButton.UseVisualStyleBackColor = true;
            this.DeleteAppNameButton.Click += new System.EventHandler(this.DeleteAppNameButton_Click);
            // 
            // excludePathCheckBox
            // 
            this.excludePathCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.excludePathCheckBox.AutoSize = true;
            this.excludePathCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.excludePathCheckBox.Name = "excludePathCheckBox";
            this.excludePathCheckBox.TabIndex = 10;
            this.excludePathCheckBox.Text = "Compare the full path of the program";
            this.excludePathCheckBox.UseVisualStyleBackColor = true;
            this.excludePathCheckBox.CheckedChanged += new System.EventHandler(this.excludePathCheckBox_CheckedChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.tableLayoutPanel6);
            this.tabPage6.Location = new System.Drawing.Point(4, 28);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(712, 488);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "About";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoScroll = true;
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel6.Controls.Add(this.langLabel, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.langChangeComboBox, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.settingsFileLabel, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.settingsFilePanel, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.isCheckUpdateOnStart, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.isWriteLog, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.registrationLabel, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.settingsFromRegisterButton, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.liSiteLabel, 0, 5);
            this.tableLayoutPanel6.Controls.Add(this.donateLabel, 0, 6);
            this.tableLayoutPanel6.Controls.Add(this.galroTraSiteLabel, 0, 7);
            this.tableLayoutPanel6.Controls.Add(this.telegramLabel, 0, 8);
            this.tableLayoutPanel6.Controls.Add(this.telegramAuthorLabel, 0, 9);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.Padding = new System.Windows.Forms.Padding(8);
            this.tableLayoutPanel6.RowCount = 11;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.SetColumnSpan(this.isCheckUpdateOnStart, 2);
            this.tableLayoutPanel6.SetColumnSpan(this.isWriteLog, 2);
            this.tableLayoutPanel6.SetColumnSpan(this.liSiteLabel, 2);
            this.tableLayoutPanel6.SetColumnSpan(this.donateLabel, 2);
            this.tableLayoutPanel6.SetColumnSpan(this.galroTraSiteLabel, 2);
            this.tableLayoutPanel6.SetColumnSpan(this.telegramLabel, 2);
            this.tableLayoutPanel6.SetColumnSpan(this.telegramAuthorLabel, 2);
            this.tableLayoutPanel6.Size = new System.Drawing.Size(706, 482);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // langLabel
            // 
            this.langLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.langLabel.AutoSize = true;
            this.langLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.langLabel.Name = "langLabel";
            this.langLabel.TabIndex = 0;
            this.langLabel.Text = "Language";
            // 
            // langChangeComboBox
            // 
            this.langChangeComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.langChangeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.langChangeComboBox.Items.AddRange(new object[] {
            "Русский",
            "English"});
            this.langChangeComboBox.Name = "langChangeComboBox";
            this.langChangeComboBox.Size = new System.Drawing.Size(160, 26);
            this.langChangeComboBox.TabIndex = 1;
            this.langChangeComboBox.SelectedIndexChanged += new System.EventHandler(this.langChangeComboBox_SelectedIndexChanged);
            // 
            // settingsFileLabel
            // 
            this.settingsFileLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.settingsFileLabel.AutoSize = true;
            this.settingsFileLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.settingsFileLabel.Name = "settingsFileLabel";
            this.settingsFileLabel.TabIndex = 2;
            this.settingsFileLabel.Text = "Settings file";
            // 
            // settingsFilePanel
            // 
            this.settingsFilePanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.settingsFilePanel.AutoSize = true;
            this.settingsFilePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.settingsFilePanel.Controls.Add(this.ExportButton);
            this.settingsFilePanel.Controls.Add(this.ImportButton);
            this.settingsFilePanel.Margin = new System.Windows.Forms.Padding(0);
            this.settingsFilePanel.Name = "settingsFilePanel";
            this.settingsFilePanel.TabIndex = 3;
            this.settingsFilePanel.WrapContents = false;
            // 
            // ExportButton
            // 
            this.ExportButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ExportButton.AutoSize = true;
            this.ExportButton.MinimumSize = new System.Drawing.Size(90, 30);
            this.ExportButton.Name = "ExportButton";
            this.ExportButton.TabIndex = 0;
            this.ExportButton.Text = "Export…";
            this.ExportButton.UseVisualStyleBackColor = true;
            this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // ImportButton
            // 
            this.ImportButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ImportButton.AutoSize = true;
            this.ImportButton.MinimumSize = new System.Drawing.Size(90, 30);
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.TabIndex = 1;
            this.ImportButton.Text = "Import…";
            this.ImportButton.UseVisualStyleBackColor = true;
            this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // isCheckUpdateOnStart
            // 
            this.isCheckUpdateOnStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isCheckUpdateOnStart.AutoSize = true;
            this.isCheckUpdateOnStart.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isCheckUpdateOnStart.Name = "isCheckUpdateOnStart";
            this.isCheckUpdateOnStart.TabIndex = 4;
            this.isCheckUpdateOnStart.Text = "Check for an update on start";
            this.isCheckUpdateOnStart.UseVisualStyleBackColor = true;
            this.isCheckUpdateOnStart.CheckedChanged += new System.EventHandler(this.isCheckUpdateOnStart_CheckedChanged);
            // 
            // isWriteLog
            // 
            this.isWriteLog.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.isWriteLog.AutoSize = true;
            this.isWriteLog.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isWriteLog.Name = "isWriteLog";
            this.isWriteLog.TabIndex = 5;
            this.isWriteLog.Text = "Write a log";
            this.isWriteLog.UseVisualStyleBackColor = true;
            this.isWriteLog.CheckedChanged += new System.EventHandler(this.isWriteLog_CheckedChanged);
            // 
            // registrationLabel
            // 
            this.registrationLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.registrationLabel.AutoSize = true;
            this.registrationLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.registrationLabel.Name = "registrationLabel";
            this.registrationLabel.TabIndex = 6;
            this.registrationLabel.Text = "Registration";
            // 
            // settingsFromRegisterButton
            // 
            this.settingsFromRegisterButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.settingsFromRegisterButton.AutoSize = true;
            this.settingsFromRegisterButton.MinimumSize = new System.Drawing.Size(90, 30);
            this.settingsFromRegisterButton.Name = "settingsFromRegisterButton";
            this.settingsFromRegisterButton.TabIndex = 7;
            this.settingsFromRegisterButton.Text = "Enter the key…";
            this.settingsFromRegisterButton.UseVisualStyleBackColor = true;
            this.settingsFromRegisterButton.Click += new System.EventHandler(this.settingsFromRegisterButton_Click);
            // 
            // liSiteLabel
            // 
            this.liSiteLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.liSiteLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.liSiteLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.liSiteLabel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.liSiteLabel.ForeColor = System.Drawing.Color.Blue;
            this.liSiteLabel.Name = "liSiteLabel";
            this.liSiteLabel.Size = new System.Drawing.Size(320, 22);
            this.liSiteLabel.TabIndex = 8;
            this.liSiteLabel.Text = "The program's site";
            this.liSiteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.liSiteLabel.Click += new System.EventHandler(this.liSiteLabel_Click);
            // 
            // donateLabel
            // 
            this.donateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.donateLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.donateLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.donateLabel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.donateLabel.ForeColor = System.Drawing.Color.Blue;
            this.donateLabel.Name = "donateLabel";
            this.donateLabel.Size = new System.Drawing.Size(320, 22);
            this.donateLabel.TabIndex = 9;
            this.donateLabel.Text = "Support the author";
            this.donateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.donateLabel.Click += new System.EventHandler(this.donateLabel_Click);
            // 
            // galroTraSiteLabel
            // 
            this.galroTraSiteLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.galroTraSiteLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.galroTraSiteLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.galroTraSiteLabel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.galroTraSiteLabel.ForeColor = System.Drawing.Color.Blue;
            this.galroTraSiteLabel.Name = "galroTraSiteLabel";
            this.galroTraSiteLabel.Size = new System.Drawing.Size(320, 22);
            this.galroTraSiteLabel.TabIndex = 10;
            this.galroTraSiteLabel.Text = "The GalRoTra site";
            this.galroTraSiteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.galroTraSiteLabel.Click += new System.EventHandler(this.galroTraSiteLabel_Click);
            // 
            // telegramLabel
            // 
            this.telegramLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.telegramLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.telegramLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.telegramLabel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.telegramLabel.ForeColor = System.Drawing.Color.Blue;
            this.telegramLabel.Name = "telegramLabel";
            this.telegramLabel.Size = new System.Drawing.Size(320, 22);
            this.telegramLabel.TabIndex = 11;
            this.telegramLabel.Text = "The program's Telegram channel";
            this.telegramLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.telegramLabel.Click += new System.EventHandler(this.telegramLabel_Click);
            // 
            // telegramAuthorLabel
            // 
            this.telegramAuthorLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.telegramAuthorLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.telegramAuthorLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.telegramAuthorLabel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.telegramAuthorLabel.ForeColor = System.Drawing.Color.Blue;
            this.telegramAuthorLabel.Name = "telegramAuthorLabel";
            this.telegramAuthorLabel.Size = new System.Drawing.Size(320, 22);
            this.telegramAuthorLabel.TabIndex = 12;
            this.telegramAuthorLabel.Text = "Write to the author in Telegram";
            this.telegramAuthorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.telegramAuthorLabel.Click += new System.EventHandler(this.telegramAuthorLabel_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_tick);
            // 
            // saveSettingsFileDialog
            // 
            this.saveSettingsFileDialog.DefaultExt = "json";
            this.saveSettingsFileDialog.FileName = "LayoutIndicatorSettings.json";
            this.saveSettingsFileDialog.Filter = "JSON (*.json)|*.json|All files (*.*)|*.*";
            // 
            // openSettingsFileDialog
            // 
            this.openSettingsFileDialog.DefaultExt = "json";
            this.openSettingsFileDialog.Filter = "JSON (*.json)|*.json|All files (*.*)|*.*";
            // 
            // colorDialog
            // 
            this.colorDialog.FullOpen = true;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 520);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LayoutIndicator settings";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.delayBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaretXOffsetBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaretYOffsetBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.caretSizeBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.caretTransparencyBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.caretRefreshRateBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flagZoomBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flySizeBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyTrancparencyBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SrceenLabelXOffsetBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SrceenLabelYOffsetBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftSpin1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftSpin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MPFlySizeBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MPFlyTransparencyBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MPLabelSizeBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CursorXOffsetBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CursorYOffsetBar)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.layoutColorsPanel.ResumeLayout(false);
            this.layoutColorsPanel.PerformLayout();
            this.checkModePanel.ResumeLayout(false);
            this.checkModePanel.PerformLayout();
            this.keyStatePanel.ResumeLayout(false);
            this.keyStatePanel.PerformLayout();
            this.screenModePanel.ResumeLayout(false);
            this.screenModePanel.PerformLayout();
            this.rectSizePanel.ResumeLayout(false);
            this.rectSizePanel.PerformLayout();
            this.taskbarDebugPanel.ResumeLayout(false);
            this.taskbarDebugPanel.PerformLayout();
            this.MPKeyStatePanel.ResumeLayout(false);
            this.MPKeyStatePanel.PerformLayout();
            this.MPLayout1Panel.ResumeLayout(false);
            this.MPLayout1Panel.PerformLayout();
            this.MPLayout2Panel.ResumeLayout(false);
            this.MPLayout2Panel.PerformLayout();
            this.MPLayout3Panel.ResumeLayout(false);
            this.MPLayout3Panel.PerformLayout();
            this.layoutCommandsPanel.ResumeLayout(false);
            this.layoutCommandsPanel.PerformLayout();
            this.caretCommandsPanel.ResumeLayout(false);
            this.caretCommandsPanel.PerformLayout();
            this.exclusionsButtonsPanel.ResumeLayout(false);
            this.exclusionsButtonsPanel.PerformLayout();
            this.settingsFilePanel.ResumeLayout(false);
            this.settingsFilePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label layoutColorsLabel;
        private System.Windows.Forms.FlowLayoutPanel layoutColorsPanel;
        private System.Windows.Forms.Button color1button;
        private System.Windows.Forms.Button color2button;
        private System.Windows.Forms.Button color3button;
        private System.Windows.Forms.Label checkModeLabel;
        private System.Windows.Forms.FlowLayoutPanel checkModePanel;
        private System.Windows.Forms.RadioButton checkOnTimerButton;
        private System.Windows.Forms.RadioButton checkOnKeypressButton;
        private System.Windows.Forms.RadioButton checkOnEventsButton;
        private System.Windows.Forms.Label delayLabel;
        private System.Windows.Forms.TrackBar delayBar;
        private System.Windows.Forms.Label checkTypeInfoLabel;
        private System.Windows.Forms.CheckBox isByKeyState;
        private System.Windows.Forms.FlowLayoutPanel keyStatePanel;
        private System.Windows.Forms.CheckBox capsButton;
        private System.Windows.Forms.CheckBox numButton;
        private System.Windows.Forms.CheckBox scrollButton;
        private System.Windows.Forms.CheckBox isBySystray;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox isShowCaretFly;
        private System.Windows.Forms.Label caretTestLabel;
        private System.Windows.Forms.TextBox caretTestTextBox;
        private System.Windows.Forms.Label caretXOffsetLabel;
        private System.Windows.Forms.TrackBar CaretXOffsetBar;
        private System.Windows.Forms.Label caretYOffsetLabel;
        private System.Windows.Forms.TrackBar CaretYOffsetBar;
        private System.Windows.Forms.Label caretSizeLabel;
        private System.Windows.Forms.TrackBar caretSizeBar;
        private System.Windows.Forms.Label caretTransparencyLabel;
        private System.Windows.Forms.TrackBar caretTransparencyBar;
        private System.Windows.Forms.Label caretRefreshRateLabel;
        private System.Windows.Forms.TrackBar caretRefreshRateBar;
        private System.Windows.Forms.CheckBox isShowFlags;
        private System.Windows.Forms.Label flagZoomLabel;
        private System.Windows.Forms.TrackBar flagZoomBar;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox isShowFly;
        private System.Windows.Forms.FlowLayoutPanel screenModePanel;
        private System.Windows.Forms.RadioButton screenRectButton;
        private System.Windows.Forms.RadioButton screenLabelButton;
        private System.Windows.Forms.Label rectSizeLabel;
        private System.Windows.Forms.FlowLayoutPanel rectSizePanel;
        private System.Windows.Forms.TrackBar flySizeBar;
        private System.Windows.Forms.Label flySizeValue;
        private System.Windows.Forms.Label flyTrancparencyLabel;
        private System.Windows.Forms.TrackBar flyTrancparencyBar;
        private System.Windows.Forms.Label screenLabelFontLabel;
        private System.Windows.Forms.Button screenChooseFontButton;
        private System.Windows.Forms.Label screenLabelXOffsetLabel;
        private System.Windows.Forms.TrackBar SrceenLabelXOffsetBar;
        private System.Windows.Forms.Label screenLabelYOffsetLabel;
        private System.Windows.Forms.TrackBar SrceenLabelYOffsetBar;
        private System.Windows.Forms.CheckBox isChangeLabelOnCaps;
        private System.Windows.Forms.CheckBox isPaintTaskbar;
        private System.Windows.Forms.CheckBox isUseAero;
        private System.Windows.Forms.Label taskbarDebugLabel;
        private System.Windows.Forms.FlowLayoutPanel taskbarDebugPanel;
        private System.Windows.Forms.NumericUpDown leftSpin1;
        private System.Windows.Forms.NumericUpDown leftSpin2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.CheckBox isShowMPFly;
        private System.Windows.Forms.CheckBox isShowMPLabel;
        private System.Windows.Forms.Label cursorLabelFontLabel;
        private System.Windows.Forms.Button chooseFontButton;
        private System.Windows.Forms.CheckBox isShowMPKeyboardState;
        private System.Windows.Forms.FlowLayoutPanel MPKeyStatePanel;
        private System.Windows.Forms.CheckBox isShowMPCaps;
        private System.Windows.Forms.CheckBox isShowMPNum;
        private System.Windows.Forms.CheckBox isShowMPScroll;
        private System.Windows.Forms.Label MPFlySizeLabel;
        private System.Windows.Forms.TrackBar MPFlySizeBar;
        private System.Windows.Forms.Label MPTransparencyLabel;
        private System.Windows.Forms.TrackBar MPFlyTransparencyBar;
        private System.Windows.Forms.Label MPLabelSizeLabel;
        private System.Windows.Forms.TrackBar MPLabelSizeBar;
        private System.Windows.Forms.Label cursorXOffsetLabel;
        private System.Windows.Forms.TrackBar CursorXOffsetBar;
        private System.Windows.Forms.Label cursorYOffsetLabel;
        private System.Windows.Forms.TrackBar CursorYOffsetBar;
        private System.Windows.Forms.CheckBox isMPDifferentValues;
        private System.Windows.Forms.Label MPLayout1Label;
        private System.Windows.Forms.FlowLayoutPanel MPLayout1Panel;
        private System.Windows.Forms.Button MPIndicatorColor1button;
        private System.Windows.Forms.Button MPLabelColor1button;
        private System.Windows.Forms.TextBox MPLabelText1;
        private System.Windows.Forms.Label MPLayout2Label;
        private System.Windows.Forms.FlowLayoutPanel MPLayout2Panel;
        private System.Windows.Forms.Button MPIndicatorColor2button;
        private System.Windows.Forms.Button MPLabelColor2button;
        private System.Windows.Forms.TextBox MPLabelText2;
        private System.Windows.Forms.Label MPLayout3Label;
        private System.Windows.Forms.FlowLayoutPanel MPLayout3Panel;
        private System.Windows.Forms.Button MPIndicatorColor3button;
        private System.Windows.Forms.Button MPLabelColor3button;
        private System.Windows.Forms.TextBox MPLabelText3;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label layoutCommandsLabel;
        private System.Windows.Forms.FlowLayoutPanel layoutCommandsPanel;
        private System.Windows.Forms.Button commandButton1;
        private System.Windows.Forms.Button triggerButton2;
        private System.Windows.Forms.Button triggerButton3;
        private System.Windows.Forms.Label caretCommandsLabel;
        private System.Windows.Forms.FlowLayoutPanel caretCommandsPanel;
        private System.Windows.Forms.Button caretCommandButton;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.CheckBox offIfFullScreenCheckBox;
        private System.Windows.Forms.Label exclusionsLabel;
        private System.Windows.Forms.ListBox exclusionsListBox;
        private System.Windows.Forms.Label appNameLabel;
        private System.Windows.Forms.TextBox appNameEditBox;
        private System.Windows.Forms.FlowLayoutPanel exclusionsButtonsPanel;
        private System.Windows.Forms.Button addNewButton;
        private System.Windows.Forms.Button saveAppNameButton;
        private System.Windows.Forms.Button DeleteAppNameButton;
        private System.Windows.Forms.CheckBox excludePathCheckBox;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label langLabel;
        private System.Windows.Forms.ComboBox langChangeComboBox;
        private System.Windows.Forms.Label settingsFileLabel;
        private System.Windows.Forms.FlowLayoutPanel settingsFilePanel;
        private System.Windows.Forms.Button ExportButton;
        private System.Windows.Forms.Button ImportButton;
        private System.Windows.Forms.CheckBox isCheckUpdateOnStart;
        private System.Windows.Forms.CheckBox isWriteLog;
        private System.Windows.Forms.Label registrationLabel;
        private System.Windows.Forms.Button settingsFromRegisterButton;
        private System.Windows.Forms.Label liSiteLabel;
        private System.Windows.Forms.Label donateLabel;
        private System.Windows.Forms.Label galroTraSiteLabel;
        private System.Windows.Forms.Label telegramLabel;
        private System.Windows.Forms.Label telegramAuthorLabel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.SaveFileDialog saveSettingsFileDialog;
        private System.Windows.Forms.OpenFileDialog openSettingsFileDialog;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.FontDialog fontDialog;
    }
}
