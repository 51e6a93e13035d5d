/*
 * Edits one stored shell command, picked by an integer slot index, and whether that command is
 * active; the static get and set helpers map the slots -3, -2, -1, 0, 1 and 2 onto fixed fields of
 * Settings.Default and can be called without opening the form. The form reads both values in its
 * Shown handler, writes the text back only when Save is pressed, but persists the active flag as
 * soon as the checkbox changes. Test runs the current, unsaved text through NativeMethods.ShellRun
 * so it can be tried before saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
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
	public class EditCommandForm : Form
	{
		private IContainer components;

		/// <summary>
		/// Slot chosen by the caller; every load and store in this form goes through it, and a
		/// value outside -3..2 reads as an empty, inactive command.
		/// </summary>
		private int commandIndex;

		private TextBox textBoxCommand;

		private Label commandFormLabel;

		private Button commandFormButtonSaveButtonCancel;

		private Button commandFormButtonSave;

		private Button commandFormButtonTest;

		private CheckBox commandFormCheckBoxActive;

		private TableLayoutPanel tableLayoutPanel1;

		private TableLayoutPanel tableLayoutPanel2;

		private void commandFormLabel_Click(object sender, EventArgs e)
		{
		}

		private void textBoxCommand_TextChanged(object sender, EventArgs e)
		{
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			// The text is trimmed before it is stored, so "  notepad " is saved as "notepad"; the
			// Test button below runs the untrimmed text.
			setSettingsCommand(commandIndex, textBoxCommand.Text.Trim());
			Close();
		}

		/// <summary>
		/// Negative indexes select the three caret commands and 0..2 the numbered ones; any other
		/// index returns an empty string rather than throwing.
		/// </summary>
		public static string getSettingsCommand(int commandIndex)
		{
			return commandIndex switch
			{
				-3 => Settings.Default.caretScrollCommand, 
				-2 => Settings.Default.caretRightCommand, 
				-1 => Settings.Default.caretCommand, 
				0 => Settings.Default.command0, 
				1 => Settings.Default.command1, 
				2 => Settings.Default.command2, 
				_ => "", 
			};
		}

		public static bool getCommandActive(int commandIndex)
		{
			return commandIndex switch
			{
				-3 => Settings.Default.isCaretScrollCommandActive, 
				-2 => Settings.Default.isCaretRightCommandActive, 
				-1 => Settings.Default.isCaretCommandActive, 
				0 => Settings.Default.isCommand0Active, 
				1 => Settings.Default.isCommand1Active, 
				2 => Settings.Default.isCommand2Active, 
				_ => false, 
			};
		}

		/// <summary>
		/// An index outside -3..2 changes nothing, but Save still runs, so every call writes the
		/// settings out.
		/// </summary>
		public static void setSettingsCommand(int commandIndex, string command)
		{
			switch (commandIndex)
			{
				case -3:
					Settings.Default.caretScrollCommand = command;
					break;
				case -2:
					Settings.Default.caretRightCommand = command;
					break;
				case -1:
					Settings.Default.caretCommand = command;
					break;
				case 0:
					Settings.Default.command0 = command;
					break;
				case 1:
					Settings.Default.command1 = command;
					break;
				case 2:
					Settings.Default.command2 = command;
					break;
			}
			Settings.Default.Save();
		}

		public static void setCommandActive(int commandIndex, bool active)
		{
			switch (commandIndex)
			{
				case -3:
					Settings.Default.isCaretScrollCommandActive = active;
					break;
				case -2:
					Settings.Default.isCaretRightCommandActive = active;
					break;
				case -1:
					Settings.Default.isCaretCommandActive = active;
					break;
				case 0:
					Settings.Default.isCommand0Active = active;
					break;
				case 1:
					Settings.Default.isCommand1Active = active;
					break;
				case 2:
					Settings.Default.isCommand2Active = active;
					break;
			}
			Settings.Default.Save();
		}

		/// <summary>
		/// Only a zero-length box is skipped, so whitespace-only text is still passed to ShellRun;
		/// any exception it throws is shown in a message box instead of escaping the handler.
		/// </summary>
		private void buttonTest_Click(object sender, EventArgs e)
		{
			string text = textBoxCommand.Text;
			if (text.Length == 0)
			{
				return;
			}
			try
			{
				NativeMethods.ShellRun(text);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error on command execute: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void EditCommandForm_Load(object sender, EventArgs e)
		{
			MainForm.refreshLocalizedStrings();
		}

		private void EditCommandForm_Shown(object sender, EventArgs e)
		{
			textBoxCommand.Focus();
			// Setting Checked after the text can raise CheckedChanged: the box starts unchecked,
			// so a stored true flips it and writes the same true back through setCommandActive.
			textBoxCommand.Text = getSettingsCommand(commandIndex);
			commandFormCheckBoxActive.Checked = getCommandActive(commandIndex);
		}

		private void EditCommandForm_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void textBoxCommand_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		private void commandFormCheckBoxActive_CheckedChanged(object sender, EventArgs e)
		{
			// The flag is saved immediately, so pressing Close or Escape afterwards does not undo
			// a checkbox change.
			setCommandActive(commandIndex, commandFormCheckBoxActive.Checked);
		}

		public EditCommandForm(int commandIndex)
		{
			this.commandIndex = commandIndex;
			InitializeComponent();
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
			textBoxCommand = new TextBox();
			commandFormLabel = new Label();
			commandFormButtonSaveButtonCancel = new Button();
			commandFormButtonSave = new Button();
			commandFormButtonTest = new Button();
			commandFormCheckBoxActive = new CheckBox();
			tableLayoutPanel1 = new TableLayoutPanel();
			tableLayoutPanel2 = new TableLayoutPanel();
			tableLayoutPanel1.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			SuspendLayout();
			textBoxCommand.Anchor = AnchorStyles.None;
			textBoxCommand.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
			textBoxCommand.Location = new Point(133, 20);
			textBoxCommand.Name = "textBoxCommand";
			textBoxCommand.Size = new Size(464, 29);
			textBoxCommand.TabIndex = 11;
			textBoxCommand.TextChanged += new EventHandler(textBoxCommand_TextChanged);
			textBoxCommand.KeyDown += new KeyEventHandler(textBoxCommand_KeyDown);
			commandFormLabel.Anchor = AnchorStyles.None;
			commandFormLabel.AutoSize = true;
			commandFormLabel.FlatStyle = FlatStyle.System;
			commandFormLabel.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			commandFormLabel.Location = new Point(33, 25);
			commandFormLabel.Name = "commandFormLabel";
			commandFormLabel.Size = new Size(73, 19);
			commandFormLabel.TabIndex = 9;
			commandFormLabel.Text = "Command";
			commandFormLabel.Click += new EventHandler(commandFormLabel_Click);
			commandFormButtonSaveButtonCancel.DialogResult = DialogResult.Cancel;
			commandFormButtonSaveButtonCancel.Dock = DockStyle.Fill;
			commandFormButtonSaveButtonCancel.FlatStyle = FlatStyle.System;
			commandFormButtonSaveButtonCancel.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			commandFormButtonSaveButtonCancel.Location = new Point(125, 8);
			commandFormButtonSaveButtonCancel.Name = "commandFormButtonSaveButtonCancel";
			commandFormButtonSaveButtonCancel.Size = new Size(112, 43);
			commandFormButtonSaveButtonCancel.TabIndex = 7;
			commandFormButtonSaveButtonCancel.Text = "Close";
			commandFormButtonSaveButtonCancel.UseVisualStyleBackColor = true;
			commandFormButtonSaveButtonCancel.Click += new EventHandler(buttonCancel_Click);
			commandFormButtonSave.Dock = DockStyle.Fill;
			commandFormButtonSave.FlatStyle = FlatStyle.System;
			commandFormButtonSave.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			commandFormButtonSave.Location = new Point(8, 8);
			commandFormButtonSave.Name = "commandFormButtonSave";
			commandFormButtonSave.Size = new Size(111, 43);
			commandFormButtonSave.TabIndex = 6;
			commandFormButtonSave.Text = "Save";
			commandFormButtonSave.UseVisualStyleBackColor = true;
			commandFormButtonSave.Click += new EventHandler(buttonSave_Click);
			commandFormButtonTest.Anchor = AnchorStyles.Left;
			commandFormButtonTest.FlatStyle = FlatStyle.System;
			commandFormButtonTest.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			commandFormButtonTest.Location = new Point(604, 19);
			commandFormButtonTest.Name = "commandFormButtonTest";
			commandFormButtonTest.Size = new Size(67, 30);
			commandFormButtonTest.TabIndex = 12;
			commandFormButtonTest.Text = "Test";
			commandFormButtonTest.UseVisualStyleBackColor = true;
			commandFormButtonTest.Click += new EventHandler(buttonTest_Click);
			commandFormCheckBoxActive.AutoSize = true;
			commandFormCheckBoxActive.FlatStyle = FlatStyle.System;
			commandFormCheckBoxActive.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			commandFormCheckBoxActive.Location = new Point(133, 62);
			commandFormCheckBoxActive.Name = "commandFormCheckBoxActive";
			commandFormCheckBoxActive.Size = new Size(69, 19);
			commandFormCheckBoxActive.TabIndex = 13;
			commandFormCheckBoxActive.Text = "active";
			commandFormCheckBoxActive.UseVisualStyleBackColor = true;
			commandFormCheckBoxActive.CheckedChanged += new EventHandler(commandFormCheckBoxActive_CheckedChanged);
			tableLayoutPanel1.ColumnCount = 3;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20.37037f));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 79.62963f));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 81f));
			tableLayoutPanel1.Controls.Add(commandFormCheckBoxActive, 1, 1);
			tableLayoutPanel1.Controls.Add(textBoxCommand, 1, 0);
			tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 2);
			tableLayoutPanel1.Controls.Add(commandFormLabel, 0, 0);
			tableLayoutPanel1.Controls.Add(commandFormButtonTest, 2, 0);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			tableLayoutPanel1.Location = new Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.Padding = new Padding(10, 10, 0, 0);
			tableLayoutPanel1.RowCount = 3;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 65.51724f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 34.48276f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 64f));
			tableLayoutPanel1.Size = new Size(683, 149);
			tableLayoutPanel1.TabIndex = 14;
			tableLayoutPanel1.Paint += new PaintEventHandler(tableLayoutPanel1_Paint);
			tableLayoutPanel2.ColumnCount = 2;
			tableLayoutPanel1.SetColumnSpan(tableLayoutPanel2, 2);
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			tableLayoutPanel2.Controls.Add(commandFormButtonSave, 0, 0);
			tableLayoutPanel2.Controls.Add(commandFormButtonSaveButtonCancel, 1, 0);
			tableLayoutPanel2.Dock = DockStyle.Right;
			tableLayoutPanel2.Location = new Point(435, 87);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.Padding = new Padding(5);
			tableLayoutPanel2.RowCount = 1;
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			tableLayoutPanel2.Size = new Size(245, 59);
			tableLayoutPanel2.TabIndex = 13;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(683, 149);
			Controls.Add(tableLayoutPanel1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "EditCommandForm";
			Text = "Edit command";
			Load += new EventHandler(EditCommandForm_Load);
			Shown += new EventHandler(EditCommandForm_Shown);
			KeyDown += new KeyEventHandler(EditCommandForm_KeyDown);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
