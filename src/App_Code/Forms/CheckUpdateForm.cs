/*
 * A fixed-size WinForms dialog that shows the running assembly's version beside the version and
 * release notes read from the configured update URL, and links to the project site. On load it
 * refreshes localized strings, fills the local version, then fetches update info. A failed fetch
 * still leaves a usable dialog: the remote version is blanked, the notes box shows a localized
 * error and the message is logged.
 */
namespace LayoutIndicator.App_Code.Forms
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using LayoutIndicator.App_Code.Common;
    using LayoutIndicator.App_Code.WS;
    using LayoutIndicator.Properties;

    public class CheckUpdateForm : Form
    {
        private IContainer components;
        private Label you_version;
        private Label checkUpdateYouVersionLabel;
        private Label checkUpdateCurrentVersionLabel;
        private RichTextBox whats_new;
        private Label checkUpdateWhatsNewLabel;
        private Label current_version;
        private TableLayoutPanel tableLayoutPanel1;
        private ProgressBar downloadProgressBar;
        private TableLayoutPanel tableLayoutPanel2;
        private Label siteLinkForUpdateLabel;
        private Button checkUpdateCloseButton;
        private Button updateAppButton;

        public CheckUpdateForm()
        {
            this.InitializeComponent();
        }

        private void checkUpdateYouVersionLabel_Click(object sender, EventArgs e)
        {
        }

        private void CheckUpdateForm_Load(object sender, EventArgs e)
        {
            MainForm.refreshLocalizedStrings();
            you_version.Text = AssemblyUtility.AssemblyVersion;
            // Catching every exception means a network or parse failure never stops the form from
            // opening; the local version is already shown by then.
            try
            {
                var info = UpdateInfo.Load(Settings.Default.updateUrl);
                current_version.Text = info.version;
                whats_new.Text = info.whatsNew;
            }
            catch (Exception ex)
            {
                current_version.Text = "";
                whats_new.Text = MainForm.stringsResourceManager.GetString("checkUpdateErrorMessage");
                MainForm.writeLog("Ошибка при проверке обновления: " + ex.Message);
            }
        }

        private void current_version_Click(object sender, EventArgs e)
        {
        }

        private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void checkUpdateWhatsNewLabel_Click(object sender, EventArgs e)
        {
        }

        private void you_version_Click(object sender, EventArgs e)
        {
        }

        private void siteLinkForUpdateLabel_Click(object sender, EventArgs e)
        {
            // Opens whatever address SettingsForm's shared link map holds under "liSiteLabel"; a
            // missing key throws here.
            Process.Start(SettingsForm.labelLinkList["liSiteLabel"]);
        }

        private void checkUpdateCloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void updateAppButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forwards the command string unchanged to NativeMethods.ShellRun.
        /// </summary>
        public static void cmd(string command)
        {
            NativeMethods.ShellRun(command);
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal, not from the finalizer
            // path.
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column, six-row table, with the notes box and progress bar spanning both
        /// columns. Below it is a three-column strip holding the hidden update button, the site
        /// link and a close button in a fixed 121-pixel column. The " 222" texts are placeholders
        /// that the load handler overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CheckUpdateForm));
            you_version = new Label();
            checkUpdateYouVersionLabel = new Label();
            checkUpdateCurrentVersionLabel = new Label();
            whats_new = new RichTextBox();
            checkUpdateWhatsNewLabel = new Label();
            current_version = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            siteLinkForUpdateLabel = new Label();
            checkUpdateCloseButton = new Button();
            updateAppButton = new Button();
            downloadProgressBar = new ProgressBar();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();

            // you_version
            you_version.AutoSize = true;
            you_version.Dock = DockStyle.Left;
            you_version.FlatStyle = FlatStyle.System;
            you_version.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            you_version.Location = new Point(131, 10);
            you_version.Name = "you_version";
            you_version.Size = new Size(37, 23);
            you_version.TabIndex = 0;
            you_version.Text = " 222";
            you_version.TextAlign = ContentAlignment.MiddleLeft;
            you_version.Click += you_version_Click;

            // checkUpdateYouVersionLabel
            checkUpdateYouVersionLabel.Dock = DockStyle.Right;
            checkUpdateYouVersionLabel.FlatStyle = FlatStyle.System;
            checkUpdateYouVersionLabel.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            checkUpdateYouVersionLabel.Location = new Point(13, 10);
            checkUpdateYouVersionLabel.Name = "checkUpdateYouVersionLabel";
            checkUpdateYouVersionLabel.Size = new Size(112, 23);
            checkUpdateYouVersionLabel.TabIndex = 2;
            checkUpdateYouVersionLabel.Text = "Your version: ";
            checkUpdateYouVersionLabel.TextAlign = ContentAlignment.MiddleRight;
            checkUpdateYouVersionLabel.Click += checkUpdateYouVersionLabel_Click;

            // checkUpdateCurrentVersionLabel
            checkUpdateCurrentVersionLabel.Dock = DockStyle.Right;
            checkUpdateCurrentVersionLabel.FlatStyle = FlatStyle.System;
            checkUpdateCurrentVersionLabel.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            checkUpdateCurrentVersionLabel.Location = new Point(13, 33);
            checkUpdateCurrentVersionLabel.Name = "checkUpdateCurrentVersionLabel";
            checkUpdateCurrentVersionLabel.Size = new Size(112, 25);
            checkUpdateCurrentVersionLabel.TabIndex = 3;
            checkUpdateCurrentVersionLabel.Text = "Current version: ";
            checkUpdateCurrentVersionLabel.TextAlign = ContentAlignment.MiddleRight;

            // whats_new
            tableLayoutPanel1.SetColumnSpan(whats_new, 2);
            whats_new.Dock = DockStyle.Fill;
            whats_new.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            whats_new.Location = new Point(13, 86);
            whats_new.Name = "whats_new";
            whats_new.ReadOnly = true;
            whats_new.ScrollBars = RichTextBoxScrollBars.Vertical;
            whats_new.Size = new Size(544, 163);
            whats_new.TabIndex = 4;
            whats_new.Text = "";

            // checkUpdateWhatsNewLabel
            checkUpdateWhatsNewLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            checkUpdateWhatsNewLabel.AutoSize = true;
            checkUpdateWhatsNewLabel.FlatStyle = FlatStyle.System;
            checkUpdateWhatsNewLabel.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            checkUpdateWhatsNewLabel.Location = new Point(473, 64);
            checkUpdateWhatsNewLabel.Name = "checkUpdateWhatsNewLabel";
            checkUpdateWhatsNewLabel.Size = new Size(84, 19);
            checkUpdateWhatsNewLabel.TabIndex = 6;
            checkUpdateWhatsNewLabel.Text = "What`s new:";
            checkUpdateWhatsNewLabel.Click += checkUpdateWhatsNewLabel_Click;

            // current_version
            current_version.AutoSize = true;
            current_version.Dock = DockStyle.Left;
            current_version.FlatStyle = FlatStyle.System;
            current_version.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            current_version.Location = new Point(131, 33);
            current_version.Name = "current_version";
            current_version.Size = new Size(37, 25);
            current_version.TabIndex = 8;
            current_version.Text = " 222";
            current_version.TextAlign = ContentAlignment.MiddleLeft;

            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21.57895F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 78.42105F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 5);
            tableLayoutPanel1.Controls.Add(checkUpdateYouVersionLabel, 0, 0);
            tableLayoutPanel1.Controls.Add(current_version, 1, 1);
            tableLayoutPanel1.Controls.Add(checkUpdateWhatsNewLabel, 1, 2);
            tableLayoutPanel1.Controls.Add(checkUpdateCurrentVersionLabel, 0, 1);
            tableLayoutPanel1.Controls.Add(you_version, 1, 0);
            tableLayoutPanel1.Controls.Add(whats_new, 0, 3);
            tableLayoutPanel1.Controls.Add(downloadProgressBar, 0, 4);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(10);
            tableLayoutPanel1.RowCount = 6;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 8.4F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.2F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.2F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 61.33829F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 12.63941F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 51F));
            tableLayoutPanel1.Size = new Size(570, 350);
            tableLayoutPanel1.TabIndex = 9;
            tableLayoutPanel1.Paint += tableLayoutPanel1_Paint;

            // tableLayoutPanel2
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel1.SetColumnSpan(tableLayoutPanel2, 2);
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2.369668F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 97.63033F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 121F));
            tableLayoutPanel2.Controls.Add(siteLinkForUpdateLabel, 1, 0);
            tableLayoutPanel2.Controls.Add(checkUpdateCloseButton, 2, 0);
            tableLayoutPanel2.Controls.Add(updateAppButton, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(13, 289);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Size = new Size(544, 48);
            tableLayoutPanel2.TabIndex = 11;

            // siteLinkForUpdateLabel
            siteLinkForUpdateLabel.Anchor = AnchorStyles.None;
            siteLinkForUpdateLabel.AutoSize = true;
            siteLinkForUpdateLabel.Cursor = Cursors.Hand;
            siteLinkForUpdateLabel.FlatStyle = FlatStyle.System;
            siteLinkForUpdateLabel.Font = new Font("Segoe UI", 14F, FontStyle.Underline, GraphicsUnit.Pixel, 1, true);
            siteLinkForUpdateLabel.ForeColor = Color.Blue;
            siteLinkForUpdateLabel.Location = new Point(148, 14);
            siteLinkForUpdateLabel.Name = "siteLinkForUpdateLabel";
            siteLinkForUpdateLabel.Size = new Size(135, 19);
            siteLinkForUpdateLabel.TabIndex = 21;
            siteLinkForUpdateLabel.Text = "Goto site for Update";
            siteLinkForUpdateLabel.Click += siteLinkForUpdateLabel_Click;

            // checkUpdateCloseButton
            checkUpdateCloseButton.DialogResult = DialogResult.Cancel;
            checkUpdateCloseButton.Dock = DockStyle.Right;
            checkUpdateCloseButton.FlatStyle = FlatStyle.System;
            checkUpdateCloseButton.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            checkUpdateCloseButton.Location = new Point(433, 3);
            checkUpdateCloseButton.Name = "checkUpdateCloseButton";
            checkUpdateCloseButton.Size = new Size(108, 42);
            checkUpdateCloseButton.TabIndex = 23;
            checkUpdateCloseButton.Text = "Close";
            checkUpdateCloseButton.UseVisualStyleBackColor = true;
            checkUpdateCloseButton.Click += checkUpdateCloseButton_Click;

            // updateAppButton
            updateAppButton.Dock = DockStyle.Fill;
            updateAppButton.FlatStyle = FlatStyle.System;
            updateAppButton.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            updateAppButton.Location = new Point(3, 3);
            updateAppButton.Name = "updateAppButton";
            updateAppButton.Size = new Size(4, 42);
            updateAppButton.TabIndex = 24;
            updateAppButton.Text = "Update App";
            updateAppButton.UseVisualStyleBackColor = true;
            updateAppButton.Visible = false;
            updateAppButton.Click += updateAppButton_Click;

            // downloadProgressBar
            tableLayoutPanel1.SetColumnSpan(downloadProgressBar, 2);
            downloadProgressBar.Dock = DockStyle.Top;
            downloadProgressBar.Location = new Point(13, 255);
            downloadProgressBar.Name = "downloadProgressBar";
            downloadProgressBar.Size = new Size(544, 19);
            downloadProgressBar.TabIndex = 10;

            // CheckUpdateForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(570, 350);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)resources.GetObject("$this.Icon"));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CheckUpdateForm";
            Text = "New Version";
            Load += CheckUpdateForm_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
