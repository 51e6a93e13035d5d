/*
 * Handles the settings form's events for interface language, link labels, the caret indicator and
 * flag display. Most handlers copy a control's value into Properties.Settings.Default and then
 * call saveAndRefresh. Caret and flag sliders then put focus back into a test text box so the
 * effect can be seen next to a real caret. The language handler swaps the shared MainForm resource
 * manager, stores the chosen index and reloads the localized strings. Link labels share
 * gotoURLbyLabel, and several buttons open other forms without blocking this one.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Management;
using LayoutIndicator.App_Code.Helpers;

namespace LayoutIndicator.App_Code.Forms
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Index 0 loads the ru-RU string resources and index 1 loads en-US. Any other index keeps
        /// the current resource manager but still saves the index.
        /// </summary>
        private void langChangeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (langChangeComboBox.SelectedIndex == 0)
            {
                MainForm.stringsResourceManager = new ResourceManager("LayoutIndicator.Properties.Strings_ru-RU", typeof(SettingsForm).Assembly);
            }
            if (langChangeComboBox.SelectedIndex == 1)
            {
                MainForm.stringsResourceManager = new ResourceManager("LayoutIndicator.Properties.Strings_en-US", typeof(SettingsForm).Assembly);
            }
            // The index is saved so the same language can be picked again later.
            Properties.Settings.Default.currentLangIndex = (uint)langChangeComboBox.SelectedIndex;
            Properties.Settings.Default.Save();

            // The new resource manager must be set before this call so MainForm reads strings from
            // it. refresh then updates this form.
            MainForm.refreshLocalizedStrings();
            refresh();
        }

        private void label12_Click(object sender, EventArgs e)
        {
            
        }

        private void labelCheckLayout_Click(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void groupBox1_Enter_1(object sender, EventArgs e)
        {

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void delayLabel_Click(object sender, EventArgs e)
        {

        }

        private void label3_Click_1(object sender, EventArgs e)
        {
           
        }

        private void tableLayoutPanel7_Paint(object sender, PaintEventArgs e)
        {

        }

        private void trancparencyNameLabel_Click(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel21_Paint(object sender, PaintEventArgs e)
        {

        }

        private void vipassaneLinkLabel_Resize(object sender, EventArgs e)
        {

        }

        private void vipassaneLinkLabel_Paint(object sender, PaintEventArgs e)
        {
            
        }

        private void label1_Click_2(object sender, EventArgs e)
        {
            // The clicked control itself is passed, so gotoURLbyLabel works from the label the
            // user clicked. The same helper serves every link label in this file.
            gotoURLbyLabel((Control)sender);
        }

        private void label2_Click_1(object sender, EventArgs e)
        {
           
        }

        private void liSiteLabel_Click(object sender, EventArgs e)
        {
            gotoURLbyLabel((Control)sender);
        }

        private void galroTraSiteLabel_Click(object sender, EventArgs e)
        {
            gotoURLbyLabel((Control)sender);
        }

        private void telegramLabel_Click(object sender, EventArgs e)
        {
            gotoURLbyLabel((Control)sender);
        }

        private void donateLabel_Click(object sender, EventArgs e)
        {
            gotoURLbyLabel((Control)sender);
        }

        private void settingsFromRegisterButton_Click(object sender, EventArgs e)
        {
            // Each click opens a new RegisterForm instance without blocking this form.
            new RegisterForm().Show();
        }
        
        private void offIfFullScreenCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is changed first and saved afterwards inside saveAndRefresh. The same
            // order is used by the other handlers here.
            Properties.Settings.Default.isOffInFullScreen = offIfFullScreenCheckBox.Checked;

            saveAndRefresh();
        }
        
        private void telegramAuthorLabel_Click(object sender, EventArgs e)
        {
            gotoURLbyLabel((Control)sender);
        }
        
        private void excludePathCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.isCheckPathOnExclusions = excludePathCheckBox.Checked;

            saveAndRefresh();
        }
        
        private void timer1_tick(object sender, EventArgs e)
        {
            // Each tick toggles the caret indicator, so how fast it blinks depends on the timer
            // interval.
            CaretIndicator.toggle();
        }

        private void CaretXOffsetBar_Scroll(object sender, EventArgs e)
        {
            Properties.Settings.Default.caretFormXOffset = CaretXOffsetBar.Value;
            saveAndRefresh();
            // Focus goes back to the test box after dragging, so the caret indicator shows the new
            // offset next to a real caret.
            setTestTextFieldFocus();
        }

        private void setTestTextFieldFocus()
        {
            // The caret is placed after the last character with nothing selected, so focusing the
            // box does not select its text.
            caretTestTextBox.SelectionStart = caretTestTextBox.Text.Length;
            caretTestTextBox.SelectionLength = 0;
            caretTestTextBox.Focus();
        }

        private void CaretYOffsetBar_Scroll(object sender, EventArgs e)
        {
            Properties.Settings.Default.caretFormYOffset = CaretYOffsetBar.Value;
            saveAndRefresh();
            
            setTestTextFieldFocus();
        }

        private void caretTransparencyBar_Scroll(object sender, EventArgs e)
        {
            // The transparency setting holds an unsigned value, so the int from the trackbar is
            // converted before it is stored.
            Properties.Settings.Default.caretFormTransparency = Convert.ToUInt32(caretTransparencyBar.Value);
            saveAndRefresh();

            setTestTextFieldFocus();
        }

        private void caretRefreshRateBar_Scroll(object sender, EventArgs e)
        {
            // The same int-to-unsigned conversion is used for the refresh rate. The setting name
            // is used exactly as spelled.
            Properties.Settings.Default.caretFromRefreshRate = Convert.ToUInt32(caretRefreshRateBar.Value);
            saveAndRefresh();

            setTestTextFieldFocus();
        }

        private void caretSizeBar_Scroll(object sender, EventArgs e)
        {
            Properties.Settings.Default.caretSize = Convert.ToUInt32(caretSizeBar.Value);
            saveAndRefresh();

            setTestTextFieldFocus();
        }

        private void isPaintTaskbar_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.isPaintTaskbar = isPaintTaskbar.Checked;
            saveAndRefresh();
            // The setting is saved first. Only unchecking does extra work here: it turns the Aero
            // effect off and hides the taskbar color form. Checking does nothing more in this
            // handler.
            if (!isPaintTaskbar.Checked)
            {
                TaskbarIndicator.turnOffAero();
                TaskbarIndicator.hideColorForm();
            }
        }

        

        private void tableLayoutPanel27_Paint(object sender, PaintEventArgs e)
        {

        }

        private void caretCommandButton_Click(object sender, EventArgs e)
        {
            // This button opens EditCommandForm with -1. The two buttons further down pass -2 and
            // -3, so the number tells the form which button opened it.
            new EditCommandForm(-1).Show();
        }

        private void isShowFlags_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.isShowFlags = isShowFlags.Checked;

            // The mouse pointer form and the caret form switch together, either both to pictures
            // or both to labels, so the two stay the same. The switch happens before the setting
            // is saved.
            if(isShowFlags.Checked)
            {
                MainForm.mousePointerForm.setPictureMode();
                CaretIndicator.caretForm.setPictureMode();
            } else
            {
                MainForm.mousePointerForm.setLabelMode();
                CaretIndicator.caretForm.setLabelMode();
            }

            saveAndRefresh();
        }

        private void flagZoomBar_Scroll(object sender, EventArgs e)
        {
            // FlagsZoom is stored as the trackbar's int value, with no unsigned conversion.
            Properties.Settings.Default.FlagsZoom = flagZoomBar.Value;
            saveAndRefresh();

            setTestTextFieldFocus();
        }

        private void caretTestTextBox_TextChanged(object sender, EventArgs e)
        {

        }
        
        private void button2_Click(object sender, EventArgs e)
        {
            // Opens the command editor with -2.
            new EditCommandForm(-2).Show();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Opens the command editor with -3.
            new EditCommandForm(-3).Show();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it exists and disposing is true. base.Dispose
            // always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
