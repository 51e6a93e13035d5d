/*
 * Shows a fixed dialog at the end of the trial period with a key-entry button, a link-style label
 * and a Close button. Creating the form marks it as showing in MainForm.isEndTrialFromShow.
 * Closing it in any way either ends the whole application, when Settings.Default.isRegister is
 * still false, or clears that flag when registration has succeeded.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using LayoutIndicator;
using LayoutIndicator.App_Code.Common;
using LayoutIndicator.App_Code.WS;
using LayoutIndicator.Properties;
using Microsoft.Win32;
using Timer=System.Timers.Timer;

namespace LayoutIndicator.App_Code.Forms
{
	public class EndTrialForm : Form
	{
		private const string URL = "http://shop.example/li";

		private IContainer components;

		private Label endTrialLabel;

		private Button endTrialCloseButton;

		private Button endTrialInputCodeButton;

		private TableLayoutPanel tableLayoutPanel1;

		private Label endTrialSiteLabel;

		private TableLayoutPanel tableLayoutPanel2;

		private void EndTrialForm_Load(object sender, EventArgs e)
		{
		}

		private void label2_Click(object sender, EventArgs e)
		{
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void BuyLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(URL);
		}

		private void EndTrialForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The registered flag is read at close time, so a key entered through the RegisterForm
			// opened from here can keep the application running.
			if (!Settings.Default.isRegister)
			{
				MainForm.closeApplication();
			}
			else
			{
				MainForm.isEndTrialFromShow = false;
			}
		}

		private void endTrialLabel_Click(object sender, EventArgs e)
		{
		}

		private void InputCodeButton_Click(object sender, EventArgs e)
		{
			new RegisterForm().Show();
		}

		private void endTrialSiteLabel_Click(object sender, EventArgs e)
		{
			// The target address is looked up from the shared link table on SettingsForm under the
			// key "liSiteLabel".
			Process.Start(SettingsForm.labelLinkList["liSiteLabel"]);
		}

		public EndTrialForm()
		{
			InitializeComponent();
			// Set after the layout is built; the FormClosed handler clears it again only on the
			// registered path.
			MainForm.isEndTrialFromShow = true;
		}

		private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(EndTrialForm));
			endTrialLabel = new Label();
			endTrialCloseButton = new Button();
			endTrialInputCodeButton = new Button();
			tableLayoutPanel1 = new TableLayoutPanel();
			endTrialSiteLabel = new Label();
			tableLayoutPanel2 = new TableLayoutPanel();
			tableLayoutPanel1.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			SuspendLayout();
			endTrialLabel.Anchor = AnchorStyles.None;
			endTrialLabel.AutoSize = true;
			endTrialLabel.FlatStyle = FlatStyle.System;
			endTrialLabel.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			endTrialLabel.Location = new Point(108, 17);
			endTrialLabel.Name = "endTrialLabel";
			endTrialLabel.Size = new Size(173, 19);
			endTrialLabel.TabIndex = 0;
			endTrialLabel.Text = "You free trial period is over";
			endTrialLabel.Click += new EventHandler(endTrialLabel_Click);
			endTrialCloseButton.Anchor = AnchorStyles.None;
			endTrialCloseButton.FlatStyle = FlatStyle.System;
			endTrialCloseButton.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			endTrialCloseButton.Location = new Point(222, 4);
			endTrialCloseButton.Name = "endTrialCloseButton";
			endTrialCloseButton.Size = new Size(129, 33);
			endTrialCloseButton.TabIndex = 3;
			endTrialCloseButton.Text = "Close";
			endTrialCloseButton.UseVisualStyleBackColor = true;
			endTrialCloseButton.Click += new EventHandler(CloseButton_Click);
			endTrialInputCodeButton.Anchor = AnchorStyles.None;
			endTrialInputCodeButton.FlatStyle = FlatStyle.System;
			endTrialInputCodeButton.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			endTrialInputCodeButton.Location = new Point(27, 4);
			endTrialInputCodeButton.Name = "endTrialInputCodeButton";
			endTrialInputCodeButton.Size = new Size(136, 33);
			endTrialInputCodeButton.TabIndex = 4;
			endTrialInputCodeButton.Text = "I have a key";
			endTrialInputCodeButton.UseVisualStyleBackColor = true;
			endTrialInputCodeButton.Click += new EventHandler(InputCodeButton_Click);
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			tableLayoutPanel1.Controls.Add(endTrialLabel, 0, 0);
			tableLayoutPanel1.Controls.Add(endTrialSiteLabel, 0, 1);
			tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 2);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			tableLayoutPanel1.Location = new Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.Padding = new Padding(0, 0, 0, 7);
			tableLayoutPanel1.RowCount = 3;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 55.40541f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 44.59459f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46f));
			tableLayoutPanel1.Size = new Size(389, 150);
			tableLayoutPanel1.TabIndex = 5;
			tableLayoutPanel1.Paint += new PaintEventHandler(tableLayoutPanel1_Paint);
			endTrialSiteLabel.Anchor = AnchorStyles.None;
			endTrialSiteLabel.AutoSize = true;
			endTrialSiteLabel.Cursor = Cursors.Hand;
			endTrialSiteLabel.FlatStyle = FlatStyle.System;
			endTrialSiteLabel.Font = new Font("Segoe UI", 14f, FontStyle.Underline, GraphicsUnit.Pixel, (byte)1, true);
			endTrialSiteLabel.ForeColor = Color.Blue;
			endTrialSiteLabel.Location = new Point(83, 65);
			endTrialSiteLabel.Name = "endTrialSiteLabel";
			endTrialSiteLabel.Size = new Size(222, 19);
			endTrialSiteLabel.TabIndex = 21;
			endTrialSiteLabel.Text = "Follow the link to buy the program";
			endTrialSiteLabel.TextAlign = ContentAlignment.MiddleCenter;
			endTrialSiteLabel.Click += new EventHandler(endTrialSiteLabel_Click);
			tableLayoutPanel2.ColumnCount = 2;
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			tableLayoutPanel2.Controls.Add(endTrialInputCodeButton, 0, 0);
			tableLayoutPanel2.Controls.Add(endTrialCloseButton, 1, 0);
			tableLayoutPanel2.Dock = DockStyle.Fill;
			tableLayoutPanel2.Location = new Point(3, 99);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 1;
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			tableLayoutPanel2.Size = new Size(383, 41);
			tableLayoutPanel2.TabIndex = 22;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(389, 150);
			Controls.Add(tableLayoutPanel1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "EndTrialForm";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "End of trial period";
			FormClosed += new FormClosedEventHandler(EndTrialForm_FormClosed);
			Load += new EventHandler(EndTrialForm_Load);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
