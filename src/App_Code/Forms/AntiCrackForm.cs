/*
 * Shows a topmost, fixed-size dialog with a text, a picture, two link labels and a close button
 * that stays disabled during a countdown. Load sets the counter, and a one-second timer started in
 * InitializeComponent counts it down on the button caption. FormClosing refuses to close while the
 * counter is above zero. The link labels open addresses taken from SettingsForm.labelLinkList.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LayoutIndicator.App_Code.Common;
using LayoutIndicator.Properties;
using MainForm = LayoutIndicator.App_Code.Forms.MainForm;

namespace LayoutIndicator.App_Code.Forms
{
    public class AntiCrackForm : Form
    {

        /// <summary>
        /// Seconds left before the form may close; Load sets it to 10 and closeTimer_Tick lowers it
        /// to zero.
        /// </summary>
        private int tickCount;
        private IContainer components;
        private Button antiCrackCloseButton;
        private Label antiCrackLabel;

        public AntiCrackForm()
        {
            InitializeComponent();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void AntiCrackForm_Load(object sender, EventArgs e)
        {
            // задаем локализованные строки напрямую
            MainForm.refreshLocalizedStrings();
            tickCount = 10; antiCrackCloseButton.Enabled = false;
        }

        private void current_version_Click(object sender, EventArgs e)
        {

        }

        private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void antiCrackCloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void you_version_Click(object sender, EventArgs e)
        {

        }

        private PictureBox pictureBox1;
        private System.Windows.Forms.Timer closeTimer;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// The caption first shows the current count and then the count drops by one. From 10 this
        /// gives captions 10 down to 1 over ten ticks. On the eleventh tick the count is 0, so the
        /// button is enabled and its caption becomes the plain localized text. Later ticks repeat
        /// that last branch.
        /// </summary>
        private void closeTimer_Tick(object sender, EventArgs e)
        {
            var msg = MainForm.stringsResourceManager.GetString("antiCrackCloseButton");
            antiCrackCloseButton.Text = msg + " (" + tickCount.ToString() + ")";

            if (tickCount <= 0)
            {
                antiCrackCloseButton.Enabled = true; antiCrackCloseButton.Text = msg;
            }
            else
            {
                tickCount -= 1;
            }

        }

        private void AntiCrackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels every close request, including the button's own Close, until the countdown
            // reaches zero; ControlBox is false, so the window has no title-bar close box.
            if (tickCount > 0) { e.Cancel = true; }

            MainForm.isEndTrialFromShow = false;
        }


        private void AntiCrackForm_Activated(object sender, EventArgs e)
        {
        }

        private void AntiCrackForm_Shown(object sender, EventArgs e)
        {
        }


        private Label antiCrackSiteLinkLabel;

        private void antiCrackLabel_Click(object sender, EventArgs e)
        {
        }

        private void antiCrackSiteLinkLabel_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(

                SettingsForm.labelLinkList["liSiteLabel"]
            );
        }

        private void antiCrackDonutLinkLabel_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(

                SettingsForm.labelLinkList["donateLabel"]
            );
        }

        private Label antiCrackDonutLinkLabel;

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// components owns closeTimer, so disposing it also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The five table rows hold, top to bottom, the text, the picture, the site link, the
        /// payment link and the close button. The last three rows are fixed at 45, 45 and 60
        /// pixels, and the first two split the remaining 530 of 680 pixels into about 123 and 407.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AntiCrackForm));
            this.antiCrackCloseButton = new System.Windows.Forms.Button();
            this.antiCrackLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.closeTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.antiCrackSiteLinkLabel = new System.Windows.Forms.Label();
            this.antiCrackDonutLinkLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // antiCrackCloseButton
            // 
            this.antiCrackCloseButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.antiCrackCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.antiCrackCloseButton.Enabled = false;
            this.antiCrackCloseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.antiCrackCloseButton.Location = new System.Drawing.Point(249, 632);
            this.antiCrackCloseButton.Name = "antiCrackCloseButton";
            this.antiCrackCloseButton.Size = new System.Drawing.Size(108, 35);
            this.antiCrackCloseButton.TabIndex = 5;
            this.antiCrackCloseButton.Text = "Close";
            this.antiCrackCloseButton.UseVisualStyleBackColor = true;
            this.antiCrackCloseButton.Click += new System.EventHandler(this.antiCrackCloseButton_Click);
            // 
            // antiCrackLabel
            // 
            this.antiCrackLabel.AllowDrop = true;
            this.antiCrackLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.antiCrackLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.antiCrackLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.antiCrackLabel.Location = new System.Drawing.Point(3, 14);
            this.antiCrackLabel.Name = "antiCrackLabel";
            this.antiCrackLabel.Size = new System.Drawing.Size(601, 95);
            this.antiCrackLabel.TabIndex = 8;
            this.antiCrackLabel.Text = "Программисту нужно кормить котиков. Купите программу.";
            this.antiCrackLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.antiCrackLabel.Click += new System.EventHandler(this.antiCrackLabel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.Image = global::LayoutIndicator.Properties.Resources.cat1;
            this.pictureBox1.Location = new System.Drawing.Point(3, 144);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(601, 363);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // closeTimer
            // 
            this.closeTimer.Enabled = true;
            this.closeTimer.Interval = 1000;
            this.closeTimer.Tick += new System.EventHandler(this.closeTimer_Tick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.antiCrackLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.antiCrackSiteLinkLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.antiCrackCloseButton, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.antiCrackDonutLinkLabel, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.26923F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 76.73077F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(607, 680);
            this.tableLayoutPanel1.TabIndex = 10;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // antiCrackSiteLinkLabel
            // 
            this.antiCrackSiteLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.antiCrackSiteLinkLabel.AutoSize = true;
            this.antiCrackSiteLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.antiCrackSiteLinkLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.antiCrackSiteLinkLabel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel, ((byte)(1)), true);
            this.antiCrackSiteLinkLabel.ForeColor = System.Drawing.Color.Blue;
            this.antiCrackSiteLinkLabel.Location = new System.Drawing.Point(205, 542);
            this.antiCrackSiteLinkLabel.Name = "antiCrackSiteLinkLabel";
            this.antiCrackSiteLinkLabel.Size = new System.Drawing.Size(196, 19);
            this.antiCrackSiteLinkLabel.TabIndex = 20;
            this.antiCrackSiteLinkLabel.Text = "Перейти на сайт для покупки";
            this.antiCrackSiteLinkLabel.Click += new System.EventHandler(this.antiCrackSiteLinkLabel_Click);
            // 
            // antiCrackDonutLinkLabel
            // 
            this.antiCrackDonutLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.antiCrackDonutLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.antiCrackDonutLinkLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.antiCrackDonutLinkLabel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel, ((byte)(1)), true);
            this.antiCrackDonutLinkLabel.ForeColor = System.Drawing.Color.Blue;
            this.antiCrackDonutLinkLabel.Location = new System.Drawing.Point(11, 587);
            this.antiCrackDonutLinkLabel.Name = "antiCrackDonutLinkLabel";
            this.antiCrackDonutLinkLabel.Size = new System.Drawing.Size(585, 19);
            this.antiCrackDonutLinkLabel.TabIndex = 21;
            this.antiCrackDonutLinkLabel.Text = "Первести деньги";
            this.antiCrackDonutLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.antiCrackDonutLinkLabel.Click += new System.EventHandler(this.antiCrackDonutLinkLabel_Click);
            // 
            // AntiCrackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.antiCrackCloseButton;
            this.ClientSize = new System.Drawing.Size(607, 680);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AntiCrackForm";
            this.Text = "Please don`t use the hack";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.AntiCrackForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AntiCrackForm_FormClosing);
            this.Load += new System.EventHandler(this.AntiCrackForm_Load);
            this.Shown += new System.EventHandler(this.AntiCrackForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
