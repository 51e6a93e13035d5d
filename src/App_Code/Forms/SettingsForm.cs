/*
 * Holds the settings window's event handlers and the JSON import and export of the application
 * settings. Many handlers copy a control's value into Settings.Default and then call
 * saveAndRefresh, which saves, redraws every control from the settings through refresh, and marks
 * the keyboard layout for a recheck on the main form. refresh is guarded by isRefreshing, because
 * assigning control values raises the same handlers, which would otherwise call back into it.
 * Export turns Settings.Default.PropertyValues into a map of setting name to {type name: text} and
 * writes it as JSON. Import reads that shape back, parses each value by its type name, and then
 * saves through an open settings form if there is one.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Input;
using System.Xml.Serialization;

using System.Json;

using LayoutIndicator.App_Code.Helpers;
using LayoutIndicator.Properties;

using Microsoft.Win32;

#endregion

namespace LayoutIndicator.App_Code.Forms
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Lets the user pick the first layout color. The dialog opens preset to the stored color,
        /// and only an OK result changes anything. The button's back color is the swatch, and
        /// refresh sets it the same way from the setting.
        /// </summary>
        private void color1button_Click(object sender, EventArgs e)
        {
            colorDialog.Color = Settings.Default.layoutColor1;
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                // Cancel, or any other result that is not OK, leaves both the setting and the
                // swatch untouched and skips the save.
                return;
            }

            color1button.BackColor = colorDialog.Color;
            Settings.Default.layoutColor1 = colorDialog.Color;

            saveAndRefresh();
        }

        /// <summary>
        /// Same dialog flow as the first color button, for layoutColor2.
        /// </summary>
        private void color2button_Click(object sender, EventArgs e)
        {
            colorDialog.Color = Settings.Default.layoutColor2;
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            color2button.BackColor = colorDialog.Color;
            Settings.Default.layoutColor2 = colorDialog.Color;

            saveAndRefresh();
        }

        /// <summary>
        /// Same dialog flow, for layoutColor3.
        /// </summary>
        private void color3button_Click(object sender, EventArgs e)
        {
            colorDialog.Color = Settings.Default.layoutColor3;
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            color3button.BackColor = colorDialog.Color;
            Settings.Default.layoutColor3 = colorDialog.Color;

            saveAndRefresh();
        }


        /// <summary>
        /// Stores the delay bar position as timerDelay. Convert.ToUInt32 throws OverflowException
        /// on a negative value, so the bar's minimum has to stay at zero or above. In the other
        /// direction, refresh puts the value back on the bar through setBarValue, which clamps it
        /// to the bar's range.
        /// </summary>
        private void delayBar_Scroll(object sender, EventArgs e)
        {
            Settings.Default.timerDelay = Convert.ToUInt32(delayBar.Value);
            saveAndRefresh();
        }


        private void label2_Click(object sender, EventArgs e)
        {
        }

        private void label4_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Passes index 0 to MainForm.showDebug on any change; the spin value itself is not read
        /// here.
        /// </summary>
        private void leftSpin1_ValueChanged(object sender, EventArgs e)
        {
            MainForm.showDebug(0);
        }

        /// <summary>
        /// Same as the handler above, with index 1.
        /// </summary>
        private void leftSpin2_ValueChanged(object sender, EventArgs e)
        {
            MainForm.showDebug(1);
        }

        /// <summary>
        /// Switches key-state detection on or off. It and tray detection are kept exclusive, so
        /// checking this box unchecks the tray box first.
        /// </summary>
        private void isByKeyState_CheckedChanged(object sender, EventArgs e)
        {
            if (isByKeyState.Checked)
            {
                isBySystray.Checked = false;
            }

            Settings.Default.isByState = isByKeyState.Checked;

            // Turning key-state detection on defaults to Caps Lock and unlocks the three lock
            // choices. Turning it off clears all three flags and disables the boxes, so no lock
            // flag stays true while isByState is false.
            if (isByKeyState.Checked)
            {
                // Checking capsButton also raises capsButton_CheckedChanged, which saves
                // isByCapsState on its own. The explicit assignment on the next line keeps the
                // setting right even when the box was already checked and no event fires.
                capsButton.Checked = true;
                Settings.Default.isByCapsState = true;

                capsButton.Enabled = true;
                numButton.Enabled = true;
                scrollButton.Enabled = true;
            }
            else
            {
                capsButton.Checked = false;
                numButton.Checked = false;
                scrollButton.Checked = false;
                Settings.Default.isByCapsState = false;
                Settings.Default.isByNumState = false;
                Settings.Default.isByScrollState = false;

                capsButton.Enabled = false;
                numButton.Enabled = false;
                scrollButton.Enabled = false;
            }
            saveAndRefresh();
        }

        /// <summary>
        /// Stores the Caps Lock choice and saves it, but does not call refresh or mark the layout
        /// for a recheck.
        /// </summary>
        private void capsButton_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isByCapsState = capsButton.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Same as capsButton, for Num Lock.
        /// </summary>
        private void numButton_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isByNumState = numButton.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Same as capsButton, for Scroll Lock.
        /// </summary>
        private void scrollButton_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isByScrollState = scrollButton.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Saves the choice first. Then, when Aero was switched off, it asks TaskbarIndicator to
        /// turn Aero off.
        /// </summary>
        private void isUseAero_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isUseAero = isUseAero.Checked;
            saveAndRefresh();
            if (!isUseAero.Checked)
            {
                TaskbarIndicator.turnOffAero();
            }
        }

        private void label1_Click_1(object sender, EventArgs e)
        {
        }

        private void taskbarFlyTrancparencyValue_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Stores the on-screen indicator transparency from the bar. The same non-negative rule for
        /// Convert.ToUInt32 applies as for the delay bar.
        /// </summary>
        private void flyTrancparencyBar_Scroll(object sender, EventArgs e)
        {
            Settings.Default.flyTrancparency = Convert.ToUInt32(flyTrancparencyBar.Value);
            saveAndRefresh();
        }

        /// <summary>
        /// Enabling the on-screen indicator unlocks the rectangle/label choice. When neither is
        /// chosen, it picks the rectangle so that a style is always set while the indicator is on.
        /// </summary>
        private void isShowFly_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isShowFly = isShowFly.Checked;

            if (Settings.Default.isShowFly)
            {
                screenLabelButton.Enabled = true;
                screenRectButton.Enabled = true;
                if (!screenLabelButton.Checked && !screenRectButton.Checked)
                {
                    // This raises screenRectButton_CheckedChanged, which writes isScreenRect and
                    // saves before this handler's own saveAndRefresh runs.
                    screenRectButton.Checked = true;
                }
            }
            else
            {
                screenLabelButton.Enabled = false;
                screenRectButton.Enabled = false;
                // Disabling removes every on-screen indicator at once instead of waiting for the
                // next layout check.
                ScreenIndicator.hideAll();
            }

            saveAndRefresh();
        }

        private void flySizeBar_Scroll(object sender, EventArgs e)
        {
            Settings.Default.flySize = Convert.ToUInt32(flySizeBar.Value);
            saveAndRefresh();
        }

        /// <summary>
        /// Opens a new non-modal EditCommandForm with index 0, so each click opens another window.
        /// The next two handlers do the same with 1 and 2.
        /// </summary>
        private void commandButton1_Click(object sender, EventArgs e)
        {
            new EditCommandForm(0).Show();
        }

        private void triggerButton2_Click(object sender, EventArgs e)
        {
            new EditCommandForm(1).Show();
        }

        private void triggerButton3_Click(object sender, EventArgs e)
        {
            new EditCommandForm(2).Show();
        }


        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turns on detection from the tray indicator only after two checks pass: the tray button
        /// handle must be found, and a culture must be read from it. On either failure it shows an
        /// error and unchecks the box.
        /// </summary>
        private void isBySystray_CheckedChanged(object sender, EventArgs e)
        {
            if (isBySystray.Checked)
            {
                var trayWindowHandle = MainForm.getTrayIndicatorButton();
                var strings = MainForm.stringsResourceManager;

                if (trayWindowHandle == IntPtr.Zero)
                {
                    MessageBox.Show(strings.GetString("systrayNotFound"),
                        strings.GetString("messageBoxErrorTitle"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    // Unchecking raises this handler again. That call takes the else branch,
                    // stores false and saves, and the return then ends the outer call.
                    isBySystray.Checked = false;
                    return;
                }

                var currentCulture = MainForm.getCurrentIndicatorCulture(trayWindowHandle);
                // An empty culture string counts as a failure, the same as a zero handle above.
                if (currentCulture.Length == 0)
                {
                    MessageBox.Show(strings.GetString("cultureNotFound"),
                        strings.GetString("messageBoxErrorTitle"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    isBySystray.Checked = false;
                    return;
                }

                // Tray detection and key-state detection are exclusive, so the key-state box is
                // cleared before the flag is set.
                isByKeyState.Checked = false;
                Settings.Default.isByTrayIndicator = true;
            }
            else
            {
                Settings.Default.isByTrayIndicator = false;
            }

            saveAndRefresh();
        }

        private void isShowMPFly_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isShowMPFly = isShowMPFly.Checked;
            saveAndRefresh();
        }

        private void isShowMPLabel_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isShowMPLabel = isShowMPLabel.Checked;
            saveAndRefresh();
        }

        /// <summary>
        /// Stores the setting and enables the Caps, Scroll and Num sub-options only while it is
        /// checked. Their own checked values are kept when they are disabled.
        /// </summary>
        private void isShowMPKeyboardState_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isShowMPKeyboardState = isShowMPKeyboardState.Checked;

            isShowMPCaps.Enabled = isShowMPScroll.Enabled = isShowMPNum.Enabled =
                isShowMPKeyboardState.Checked;

            saveAndRefresh();
        }

        private void isShowMPCaps_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isShowMPCaps = isShowMPCaps.Checked;
            saveAndRefresh();
        }


        /// <summary>
        /// The apply step that many handlers share: it saves Settings.Default, redraws the controls
        /// and marks the layout for a recheck. When it is reached from inside refresh, through a
        /// handler fired by a control assignment, the nested refresh returns at once because of the
        /// isRefreshing guard.
        /// </summary>
        public void saveAndRefresh()
        {
            Settings.Default.Save();
            refresh();

            // The flag is set in every mode. Only when timer checking is off is the change applied
            // at once to the main form, the mouse pointer form and the caret indicator. With timer
            // checking on, or while mainForm is null, nothing beyond the flag happens here.
            MainForm.isNeedCheckLayout = true;
            if (mainForm != null && !Settings.Default.isCheckByTimer)
            {
                mainForm.checkLayout(false);
                mainForm.updateMousePointerForm();
                CaretIndicator.update();
            }
        }

        private void isShowMPScroll_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isShowMPScroll = isShowMPScroll.Checked;
            saveAndRefresh();
        }

        private void isShowMPNum_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isShowMPNum = isShowMPNum.Checked;
            saveAndRefresh();
        }

        /// <summary>
        /// Same uint conversion rule as the delay bar; the same applies to the next two bars.
        /// </summary>
        private void MPFlyTransparency_Scroll(object sender, EventArgs e)
        {
            Settings.Default.MPFlyTransparency = Convert.ToUInt32(MPFlyTransparencyBar.Value);
            saveAndRefresh();
        }

        private void MPFlySize_Scroll(object sender, EventArgs e)
        {
            Settings.Default.MPFlySize = Convert.ToUInt32(MPFlySizeBar.Value);
            saveAndRefresh();
        }

        private void MPLabelSizeBar_Scroll(object sender, EventArgs e)
        {
            Settings.Default.MPLabelSize = Convert.ToUInt32(MPLabelSizeBar.Value);
            saveAndRefresh();
        }


        /// <summary>
        /// Enables all nine per-layout color and text controls together, and only while separate
        /// values are on. The stored colors and texts are kept either way.
        /// </summary>
        private void isMPDifferentValues_CheckedChanged(object sender, EventArgs e)
        {
            MPIndicatorColor1button.Enabled =
                MPIndicatorColor2button.Enabled =
                    MPIndicatorColor3button.Enabled =
                        MPLabelColor1button.Enabled =
                            MPLabelColor2button.Enabled =
                                MPLabelColor3button.Enabled =
                                    MPLabelText1.Enabled =
                                        MPLabelText2.Enabled =
                                            MPLabelText3.Enabled = isMPDifferentValues.Checked;

            Settings.Default.isMPDifferentValues = isMPDifferentValues.Checked;
            saveAndRefresh();
        }

        /// <summary>
        /// Focuses the test text field only when tab index 1 is selected; other tabs do nothing
        /// here.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((TabControl) sender).SelectedIndex == 1)
            {
                setTestTextFieldFocus();
            }
        }

        /// <summary>
        /// Same dialog flow as color1button, for MPFlyColor1; the next two handlers cover
        /// MPFlyColor2 and MPFlyColor3.
        /// </summary>
        private void MPIndicatorColor1button_Click(object sender, EventArgs e)
        {
            colorDialog.Color = Settings.Default.MPFlyColor1;
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            MPIndicatorColor1button.BackColor = colorDialog.Color;
            Settings.Default.MPFlyColor1 = colorDialog.Color;

            saveAndRefresh();
        }

        private void MPIndicatorColor2button_Click(object sender, EventArgs e)
        {
            colorDialog.Color = Settings.Default.MPFlyColor2;
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            MPIndicatorColor2button.BackColor = colorDialog.Color;
            Settings.Default.MPFlyColor2 = colorDialog.Color;

            saveAndRefresh();
        }

        private void MPIndicatorColor3button_Click(object sender, EventArgs e)
        {
            colorDialog.Color = Settings.Default.MPFlyColor3;
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            MPIndicatorColor3button.BackColor = colorDialog.Color;
            Settings.Default.MPFlyColor3 = colorDialog.Color;

            saveAndRefresh();
        }


        /// <summary>
        /// Same dialog flow, for MPLabelColor1; the next two handlers cover MPLabelColor2 and
        /// MPLabelColor3.
        /// </summary>
        private void MPLabelColor1button_Click(object sender, EventArgs e)
        {
            colorDialog.Color = Settings.Default.MPLabelColor1;
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            MPLabelColor1button.BackColor = colorDialog.Color;
            Settings.Default.MPLabelColor1 = colorDialog.Color;

            saveAndRefresh();
        }

        private void MPLabelColor2button_Click(object sender, EventArgs e)
        {
            colorDialog.Color = Settings.Default.MPLabelColor2;
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            MPLabelColor2button.BackColor = colorDialog.Color;
            Settings.Default.MPLabelColor2 = colorDialog.Color;

            saveAndRefresh();
        }

        private void MPLabelColor3button_Click(object sender, EventArgs e)
        {
            colorDialog.Color = Settings.Default.MPLabelColor3;
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            MPLabelColor3button.BackColor = colorDialog.Color;
            Settings.Default.MPLabelColor3 = colorDialog.Color;

            saveAndRefresh();
        }


        /// <summary>
        /// Runs on every text change, so each typed character is saved and applied. It also fires
        /// when refresh assigns the text, and the guard stops the nested refresh in that case.
        /// </summary>
        private void MPLabelText1_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.MPLabelText1 = MPLabelText1.Text;
            saveAndRefresh();
        }

        private void MPLabelText2_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.MPLabelText2 = MPLabelText2.Text;
            saveAndRefresh();
        }

        private void MPLabelText3_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.MPLabelText3 = MPLabelText3.Text;
            saveAndRefresh();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves first. When the option was switched off, it hides the caret indicator, but only if
        /// one exists.
        /// </summary>
        private void isShowCaretFly_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isShowCaretFly = isShowCaretFly.Checked;
            saveAndRefresh();
            if (!isShowCaretFly.Checked && !CaretIndicator.isNull())
            {
                CaretIndicator.hide();
            }
        }

        private void isCheckUpdateOnStart_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isCheckUpdateOnStart = isCheckUpdateOnStart.Checked;
            saveAndRefresh();
        }

        /// <summary>
        /// Stores the rectangle choice and saves it without calling saveAndRefresh; instead it sets
        /// MainForm.isNeedCheckLayout. The label-only controls are disabled here and are enabled
        /// again by screenLabelButton_CheckedChanged.
        /// </summary>
        private void screenRectButton_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isScreenRect = screenRectButton.Checked;

            Settings.Default.Save();
            screenChooseFontButton.Enabled = false;

            SrceenLabelXOffsetBar.Enabled = false;
            SrceenLabelYOffsetBar.Enabled = false;

            isChangeLabelOnCaps.Enabled = false;

            MainForm.isNeedCheckLayout = true;

            SrceenLabelXOffsetBar.Enabled = !screenRectButton.Checked;
            SrceenLabelXOffsetBar.Enabled = !screenRectButton.Checked;
        }

        private void MPTransparencyLabel_Click(object sender, EventArgs e)
        {
        }

        private void MPLabelSizeLabel_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Counterpart of the rectangle handler. It enables the font, offset and caps-label
        /// controls, and disables the rectangle size controls while the label style is checked.
        /// </summary>
        private void screenLabelButton_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isScreenLabel = screenLabelButton.Checked;

            Settings.Default.Save();
            screenChooseFontButton.Enabled = true;

            SrceenLabelXOffsetBar.Enabled = true;
            SrceenLabelYOffsetBar.Enabled = true;

            isChangeLabelOnCaps.Enabled = true;

            MainForm.isNeedCheckLayout = true;

            rectSizeLabel.Enabled = !screenLabelButton.Checked;
            flySizeBar.Enabled = !screenLabelButton.Checked;
            flySizeValue.Enabled = !screenLabelButton.Checked;
        }


        /// <summary>
        /// Selects timer checking. The three mode flags are set so that only isCheckByTimer is
        /// true, and then saved. Only the timer mode uses the delay bar, so it is shown and enabled
        /// here. This handler does not call saveAndRefresh.
        /// </summary>
        private void checkOnTimerButton_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isCheckByTimer = true;
            Settings.Default.isCheckByEvents = false;
            Settings.Default.isCheckByKeyUp = false;
            Settings.Default.Save();
            {
                delayBar.Show();
                delayLabel.Show();

                delayBar.Enabled = true;
                delayLabel.Enabled = true;
                checkTypeInfoLabel.Text = MainForm.stringsResourceManager.GetString("checkTypeOnTimerInfo");
            }
        }


        /// <summary>
        /// Same pattern for key-up checking: only isCheckByKeyUp stays true, and the delay controls
        /// are hidden and disabled.
        /// </summary>
        private void checkOnKeypressButton_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isCheckByTimer = false;
            Settings.Default.isCheckByEvents = false;
            Settings.Default.isCheckByKeyUp = true;
            Settings.Default.Save();
            {
                delayBar.Enabled = false;
                delayBar.Hide();
                delayLabel.Hide();
                checkTypeInfoLabel.Text = MainForm.stringsResourceManager.GetString("checkTypeOnKeyPressInfo");
            }
        }

        private void isWriteLog_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isWriteLog = isWriteLog.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// The cursor offsets store the bar's int value with no uint conversion, so a negative bar
        /// value is kept as it is. The same holds for the screen label offsets further down.
        /// </summary>
        private void CursorXOffsetBar_Scroll(object sender, EventArgs e)
        {
            Settings.Default.cursorFormXOffset = CursorXOffsetBar.Value;
            saveAndRefresh();
        }

        private void CursorYOffsetBar_Scroll(object sender, EventArgs e)
        {
            Settings.Default.cursorFormYOffset = CursorYOffsetBar.Value;
            saveAndRefresh();
        }

        /// <summary>
        /// Builds a JSON object shaped {"name": {"Type": "value"}} from the export map. The outer
        /// key is added once per inner pair, so each outer entry must hold exactly one inner pair,
        /// which ExportSettingsToFile always produces; a second pair under the same key would make
        /// Add hit a duplicate key.
        /// </summary>
        private static JsonValue ConvertToJsonValue(Dictionary<string, Dictionary<string, string>> collection)
        {
            JsonObject jsonObject = new JsonObject();

            foreach (var entry in collection)
            {
                foreach (var subEntry in entry.Value)
                {
                    JsonObject subJsonObject = new JsonObject();

                    subJsonObject.Add(subEntry.Key, subEntry.Value);

                    jsonObject.Add(entry.Key, subJsonObject);
                }
            }

            return jsonObject;
        }

        /// <summary>
        /// Reverses ConvertToJsonValue. A root that is not a JSON object gives an empty map, and an
        /// entry whose value is not an object is dropped. An inner object with exactly one key
        /// becomes a one-pair dictionary; with zero or several keys the entry is still added, but
        /// with an empty dictionary. Invalid JSON makes JsonValue.Parse throw, and the caller's
        /// catch handles that.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> ConvertFromJsonValue(string json)
        {
            var collection = new Dictionary<string, Dictionary<string, string>>();

            var jsonObject = JsonValue.Parse(json) as JsonObject;

            if (jsonObject != null)
            {
                foreach (var entry in jsonObject)
                {
                    var jsonSubObject = entry.Value as JsonObject;

                    if (jsonSubObject != null)
                    {
                        var subCollection = new Dictionary<string, string>();

                        if (jsonSubObject != null)
                        {
                            if (jsonSubObject.Count == 1)
                            {
                                string subKey = jsonSubObject.Keys.FirstOrDefault();
                                JsonValue value = jsonSubObject[subKey];
                                // A JSON string is unwrapped to its raw text. Any other value uses
                                // its JSON text: the number 500 becomes "500" and true becomes
                                // "true", and the parsers in ImportSettingsFromFile accept both
                                // forms.
                                string subValue = value.JsonType == JsonType.String ? (string)value : value.ToString();
                                subCollection.Add(subKey, subValue);
                            }
                        }

                        collection.Add(entry.Key, subCollection);
                    }
                }
            }

            return collection;
        }

        /// <summary>
        /// Writes every setting except the listed ones to a JSON file and returns whether that
        /// worked. With showMessage false no message box appears, but the log line is still
        /// written.
        /// </summary>
        public static bool ExportSettingsToFile(string fileName, bool showMessage = true)
        {
            var exportedProperties = new Dictionary<string, Dictionary<string, string>>();
            foreach (SettingsPropertyValue property in Settings.Default.PropertyValues)
            {
                // These settings are never exported, so an import of an exported file does not
                // change them.
                if (property.Name == "isRegister" ||
                    property.Name == "isFistRun" ||
                    property.Name == "startDate" ||
                    property.Name == "sVar1" ||
                    property.Name == "sVar2" ||
                    property.Name == "sVar4")
                {
                    continue;
                }

                var propertyValue = Settings.Default[property.Name];

                // A setting whose current value is null is left out of the file.
                if (propertyValue != null)
                {
                    var valueType = propertyValue.GetType();

                    // Colors are written as their ARGB integer so that import can rebuild them
                    // with Color.FromArgb; opaque red, for example, gives -65536. Other types use
                    // the serialized value from the settings system. The type name written beside
                    // each value is the key that import's switch uses to choose a parser.
                    var val = valueType.Name == "Color" ? ((Color)propertyValue).ToArgb().ToString() : property.SerializedValue.ToString();

                    // Fonts are written with FontConverter, the same converter that import uses to
                    // read them back.
                    if (valueType.Name == "Font") {
                        val = new FontConverter().ConvertToString(propertyValue);
                    }

                    var subPair = new Dictionary<string, string> {
                        { valueType.Name, val }
                    };

                    exportedProperties.Add(property.Name, subPair);
                }
            }

            ResourceManager strings = MainForm.stringsResourceManager;

            // Any failure while converting or writing, such as a bad path or a denied file, is
            // caught. The method then logs the message and stack trace and returns false.
            try
            {
                string jsonString = ConvertToJsonValue(exportedProperties).ToString();
                using (StreamWriter writer = new StreamWriter(fileName))
                {
                    // Starts a new line after each "}," so that each exported setting sits on its
                    // own line in the file.
                    string formattedJson = Regex.Replace(jsonString, "},", "},\n");
                    writer.Write(formattedJson);
                }

                if (showMessage)
                {
                    MessageBox.Show(strings.GetString("settingsSaveSuccessMessage"), strings.GetString("messageBoxSuccessLabel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                MainForm.writeLog("Настройки успешно сохранены");

                return true;
            }
            catch (Exception e)
            {
                if (showMessage)
                {
                    MessageBox.Show(strings.GetString("settingsSaveErrorMessage"), strings.GetString("messageBoxErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                MainForm.writeLog("Ошибка при сохранении настроек: " + e.Message + " " + e.StackTrace);

                return false;
            }
        }

        /// <summary>
        /// Reads a file in the format ExportSettingsToFile writes and assigns each value to the
        /// setting of the same name, parsed by its stored type name. Returns true on success, and
        /// false after logging when anything throws.
        /// </summary>
        public static bool ImportSettingsFromFile(string fileName, bool showMessage = true)
        {
            ResourceManager strings = MainForm.stringsResourceManager;

            try
            {
                var jsonFile = File.ReadAllText(fileName);
                foreach (KeyValuePair<string, Dictionary<string, string>> property in ConvertFromJsonValue(jsonFile))
                {
                    string propertyName = property.Key;
                    // Only the first type/value pair is used. An entry that came back with an
                    // empty dictionary makes ElementAt(0) throw, which ends the whole import in
                    // the catch block.
                    var firstPair = property.Value.ElementAt(0); var valueType = firstPair.Key; var valueString = firstPair.Value;

                    MainForm.writeLog("valueType: " + valueType);
                    MainForm.writeLog("key: " + propertyName);
                    MainForm.writeLog("value: " + valueString);

                    // Type names not listed here are skipped silently. A name that
                    // Settings.Default does not define makes the indexer throw, which also ends
                    // the import. Values assigned before a failure stay in memory, but this method
                    // does not save them.
                    switch (valueType)
                    {
                        case "UInt32":
                            Settings.Default[propertyName] = UInt32.Parse(valueString);
                            break;

                        case "Int32":
                            Settings.Default[propertyName] = Int32.Parse(valueString);
                            break;

                        case "Color":
                            // Reverses the ARGB integer written on export, so "-65536" becomes
                            // opaque red again.
                            Settings.Default[propertyName] = Color.FromArgb(Int32.Parse(valueString));
                            break;

                        case "Boolean":
                            Settings.Default[propertyName] = Boolean.Parse(valueString);
                            break;

                        case "String":
                            Settings.Default[propertyName] = valueString;
                            break;

                        case "Font":
                            Settings.Default[propertyName] = new FontConverter().ConvertFromString(valueString) as Font;
                            break;

                        case "StringCollection":
                            // Reads StringCollection values, which are XML text, back with
                            // XmlSerializer.
                            var serializer = new XmlSerializer(typeof(StringCollection));
                            var stringReader = new StringReader(valueString);

                            Settings.Default[propertyName] = (StringCollection)serializer.Deserialize(stringReader);
                            break;
                    }
                }

                // Saving happens only through an open settings window. When one is found,
                // saveAndRefresh saves and redraws it; when none is open, the imported values stay
                // in Settings.Default and are not saved here.
                var form = Application.OpenForms.OfType<SettingsForm>().FirstOrDefault();
                form?.saveAndRefresh();

                if (showMessage)
                {
                    MessageBox.Show(strings.GetString("settingsLoadSuccessMessage"), strings.GetString("messageBoxSuccessLabel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                MainForm.writeLog("Настройки успешно загружены");

                return true;
            }
            catch (Exception e)
            {
                if (showMessage)
                {
                    MessageBox.Show(strings.GetString("settingsLoadErrorMessage"), strings.GetString("messageBoxErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                MainForm.writeLog("Ошибка при загрузке настроек: " + e.Message + " " + e.StackTrace);

                return false;
            }
        }

        /// <summary>
        /// A Cancel in the save dialog ends the handler here. Any other result exports to the
        /// chosen file name with messages shown; the import button below works the same way.
        /// </summary>
        private void ExportButton_Click(object sender, EventArgs e)
        {
            if (saveSettingsFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            ExportSettingsToFile(saveSettingsFileDialog.FileName);
        }

        private void ImportButton_Click(object sender, EventArgs e)
        {
            if (openSettingsFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            ImportSettingsFromFile(openSettingsFileDialog.FileName);
        }

        /// <summary>
        /// The font dialog opens on the current cursor label font. Any result other than Cancel
        /// stores and saves the new font without calling saveAndRefresh.
        /// </summary>
        private void chooseFontButton_Click(object sender, EventArgs e)
        {
            fontDialog.Font = Settings.Default.cursorLabelFont;
            if (fontDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            Settings.Default.cursorLabelFont = fontDialog.Font;
            Settings.Default.Save();
        }

        /// <summary>
        /// Same flow as chooseFontButton, for screenLabelFont.
        /// </summary>
        private void screenChooseFontButton_Click(object sender, EventArgs e)
        {
            fontDialog.Font = Settings.Default.screenLabelFont;
            if (fontDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            Settings.Default.screenLabelFont = fontDialog.Font;
            Settings.Default.Save();
        }

        private void SrceenLabelXOffsetBar_Scroll(object sender, EventArgs e)
        {
            Settings.Default.screenLabelXOffset = SrceenLabelXOffsetBar.Value;
            saveAndRefresh();
        }

        private void SrceenLabelYOffsetBar_Scroll(object sender, EventArgs e)
        {
            Settings.Default.screenLabelYOffset = SrceenLabelYOffsetBar.Value;
            saveAndRefresh();
        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same pattern for event-driven checking: only isCheckByEvents stays true, and the delay
        /// controls are hidden.
        /// </summary>
        private void checkOnEventsButton_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isCheckByTimer = false;
            Settings.Default.isCheckByEvents = true;
            Settings.Default.isCheckByKeyUp = false;
            Settings.Default.Save();
            {
                delayBar.Enabled = false;
                delayBar.Hide();
                delayLabel.Hide();
                checkTypeInfoLabel.Text = MainForm.stringsResourceManager.GetString("checkTypeOnEventsInfo");
            }
        }

        private void isChangeLabelOnCaps_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isChangeLabelOnCaps = isChangeLabelOnCaps.Checked;
            Settings.Default.Save();
        }

        private void label11_Click(object sender, EventArgs e)
        {
        }

        private void tabPage4_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the list box items, in their order, into a new StringCollection, stores and saves
        /// it, and then refreshes. Because the list now equals the setting, refresh leaves the list
        /// box untouched and the selection survives.
        /// </summary>
        private void saveExclusions() {
            StringCollection strings = new StringCollection();
            foreach (string item in exclusionsListBox.Items) {
                strings.Add(item);
            }
            Settings.Default.exclusionsList = strings;
            Settings.Default.Save();
            this.refresh();
        }

        /// <summary>
        /// Replaces the selected entry with the edit box text, at the same position. Nothing
        /// happens when no item is selected or the text is empty, so an entry can't be blanked this
        /// way.
        /// </summary>
        private void saveAppNameButton_Click(object sender, EventArgs e) {
            string text = appNameEditBox.Text;
            int selectedIndex = exclusionsListBox.SelectedIndex;
            if (selectedIndex != -1 && !string.IsNullOrEmpty(text)) {
                exclusionsListBox.Items.RemoveAt(selectedIndex);
                exclusionsListBox.Items.Insert(selectedIndex, text);
                saveExclusions();

            }
        }

        /// <summary>
        /// Removes the selected entry and saves the list; with no selection it does nothing.
        /// </summary>
        private void DeleteAppNameButton_Click(object sender, EventArgs e) {
            int selectedIndex = exclusionsListBox.SelectedIndex;
            if (selectedIndex != -1) {
                exclusionsListBox.Items.RemoveAt(selectedIndex);
                saveExclusions();
            }
        }

        /// <summary>
        /// Copies the selected entry into the edit box. With no selection, SelectedItem is null and
        /// the box shows empty text.
        /// </summary>
        private void exclusionsListBox_SelectedIndexChanged(object sender, EventArgs e) {
            appNameEditBox.Text = exclusionsListBox.SelectedItem as string;
        }

        private void appNameEditBox_TextChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Adds an empty entry and selects it, which clears the edit box through the selection
        /// handler, then focuses the box. Nothing is saved here; the list reaches the settings only
        /// when saveExclusions runs from the save or delete buttons.
        /// </summary>
        private void addNewButton_Click(object sender, EventArgs e)
        {
            int newIndex = exclusionsListBox.Items.Add("");
            exclusionsListBox.SetSelected(newIndex, true);
            appNameEditBox.Focus();
        }

        /// <summary>
        /// Maps a label's control name to the target that gotoURLbyLabel opens.
        /// </summary>
        public static Dictionary<string, string> labelLinkList = new Dictionary<string, string>
        {
            { "liSiteLabel", "http://shop.example/li" },
            { "donateLabel", "http://shop.example/donate" },
            { "galroTraSiteLabel", "http://galrotra.example" },
            { "telegramLabel", "https://telegram.example/layoutindicator" },
            { "telegramAuthorLabel", "https://telegram.example/author" },
        };

        /// <summary>
        /// Looks up the target by the control's Name and hands it to Process.Start. A control whose
        /// name is not a key makes the dictionary lookup throw KeyNotFoundException.
        /// </summary>
        public void gotoURLbyLabel(Control label)
        {
            Process.Start(labelLinkList[label.Name]);
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            MainForm.refreshLocalizedStrings();
        }

        /// <summary>
        /// True while refresh runs. Handlers fired by its control assignments call saveAndRefresh,
        /// and this flag makes their nested refresh return at once instead of recursing.
        /// </summary>
        private bool isRefreshing;

        // показать настройки в окне; обработчики, которые при этом срабатывают, сохраняют те же значения
        public void refresh()
        {
            if (isRefreshing)
            {
                return;
            }
            isRefreshing = true;

            try
            {
                var settings = Settings.Default;

                // обработчики флажков ниже переписывают эти настройки: читаем их заранее
                bool isByCaps = settings.isByCapsState, isByNum = settings.isByNumState, isByScroll = settings.isByScrollState;
                bool isScreenRect = settings.isScreenRect, isScreenLabel = settings.isScreenLabel;

                color1button.BackColor = settings.layoutColor1;
                color2button.BackColor = settings.layoutColor2;
                color3button.BackColor = settings.layoutColor3;

                // Checks one mode button from the settings, testing timer first, then key-up, then
                // events. If none of the three flags is true, no button is changed.
                if (settings.isCheckByTimer)
                {
                    checkOnTimerButton.Checked = true;
                }
                else if (settings.isCheckByKeyUp)
                {
                    checkOnKeypressButton.Checked = true;
                }
                else if (settings.isCheckByEvents)
                {
                    checkOnEventsButton.Checked = true;
                }
                // Set directly because assigning Checked a value it already has raises no
                // CheckedChanged. In that case the mode handlers, which show or hide these
                // controls, do not run.
                delayBar.Visible = delayLabel.Visible = delayBar.Enabled = delayLabel.Enabled = settings.isCheckByTimer;
                // Picks the info text in the same order as above. With neither timer nor key-up
                // set, it falls back to the events text.
                checkTypeInfoLabel.Text = MainForm.stringsResourceManager.GetString(settings.isCheckByTimer ? "checkTypeOnTimerInfo"
                    : settings.isCheckByKeyUp ? "checkTypeOnKeyPressInfo" : "checkTypeOnEventsInfo");
                setBarValue(delayBar, settings.timerDelay);

                // The handlers behind these boxes rewrite the lock flags: checking key-state turns
                // Caps on, and unchecking it clears all three. The values read at the start are
                // therefore assigned after them.
                isBySystray.Checked = settings.isByTrayIndicator;
                isByKeyState.Checked = settings.isByState;
                capsButton.Checked = isByCaps;
                numButton.Checked = isByNum;
                scrollButton.Checked = isByScroll;
                capsButton.Enabled = numButton.Enabled = scrollButton.Enabled = settings.isByState;

                isShowFly.Checked = settings.isShowFly;
                // Checking isShowFly can check screenRectButton when neither style is checked, and
                // that handler writes isScreenRect. The values read at the start restore what was
                // stored.
                screenRectButton.Checked = isScreenRect;
                screenLabelButton.Checked = isScreenLabel;
                screenRectButton.Enabled = screenLabelButton.Enabled = settings.isShowFly;
                screenChooseFontButton.Enabled = SrceenLabelXOffsetBar.Enabled = SrceenLabelYOffsetBar.Enabled =
                    isChangeLabelOnCaps.Enabled = settings.isScreenLabel;
                rectSizeLabel.Enabled = flySizeBar.Enabled = flySizeValue.Enabled = !settings.isScreenLabel;
                setBarValue(flySizeBar, settings.flySize);
                // The text shows the stored size even when setBarValue had to clamp the bar.
                flySizeValue.Text = settings.flySize.ToString();
                setBarValue(flyTrancparencyBar, settings.flyTrancparency);
                setBarValue(SrceenLabelXOffsetBar, settings.screenLabelXOffset);
                setBarValue(SrceenLabelYOffsetBar, settings.screenLabelYOffset);
                isChangeLabelOnCaps.Checked = settings.isChangeLabelOnCaps;
                isPaintTaskbar.Checked = settings.isPaintTaskbar;
                isUseAero.Checked = settings.isUseAero;

                isShowMPFly.Checked = settings.isShowMPFly;
                isShowMPLabel.Checked = settings.isShowMPLabel;
                isShowMPKeyboardState.Checked = settings.isShowMPKeyboardState;
                isShowMPCaps.Checked = settings.isShowMPCaps;
                isShowMPNum.Checked = settings.isShowMPNum;
                isShowMPScroll.Checked = settings.isShowMPScroll;
                isShowMPCaps.Enabled = isShowMPNum.Enabled = isShowMPScroll.Enabled = settings.isShowMPKeyboardState;
                setBarValue(MPFlySizeBar, settings.MPFlySize);
                setBarValue(MPFlyTransparencyBar, settings.MPFlyTransparency);
                setBarValue(MPLabelSizeBar, settings.MPLabelSize);
                setBarValue(CursorXOffsetBar, settings.cursorFormXOffset);
                setBarValue(CursorYOffsetBar, settings.cursorFormYOffset);
                isMPDifferentValues.Checked = settings.isMPDifferentValues;
                MPIndicatorColor1button.BackColor = settings.MPFlyColor1;
                MPIndicatorColor2button.BackColor = settings.MPFlyColor2;
                MPIndicatorColor3button.BackColor = settings.MPFlyColor3;
                MPLabelColor1button.BackColor = settings.MPLabelColor1;
                MPLabelColor2button.BackColor = settings.MPLabelColor2;
                MPLabelColor3button.BackColor = settings.MPLabelColor3;
                MPLabelText1.Text = settings.MPLabelText1;
                MPLabelText2.Text = settings.MPLabelText2;
                MPLabelText3.Text = settings.MPLabelText3;
                MPIndicatorColor1button.Enabled = MPIndicatorColor2button.Enabled = MPIndicatorColor3button.Enabled =
                    MPLabelColor1button.Enabled = MPLabelColor2button.Enabled = MPLabelColor3button.Enabled =
                        MPLabelText1.Enabled = MPLabelText2.Enabled = MPLabelText3.Enabled = settings.isMPDifferentValues;

                isShowCaretFly.Checked = settings.isShowCaretFly;
                setBarValue(CaretXOffsetBar, settings.caretFormXOffset);
                setBarValue(CaretYOffsetBar, settings.caretFormYOffset);
                setBarValue(caretTransparencyBar, settings.caretFormTransparency);
                setBarValue(caretRefreshRateBar, settings.caretFromRefreshRate);
                setBarValue(caretSizeBar, settings.caretSize);
                isShowFlags.Checked = settings.isShowFlags;
                setBarValue(flagZoomBar, settings.FlagsZoom);

                isCheckUpdateOnStart.Checked = settings.isCheckUpdateOnStart;
                isWriteLog.Checked = settings.isWriteLog;
                offIfFullScreenCheckBox.Checked = settings.isOffInFullScreen;
                excludePathCheckBox.Checked = settings.isCheckPathOnExclusions;

                var exclusions = settings.exclusionsList.Cast<string>().ToArray();
                // Rebuilds the list only when it differs from the setting, because clearing Items
                // would drop the current selection that saveExclusions relies on keeping.
                if (!exclusionsListBox.Items.Cast<string>().SequenceEqual(exclusions))
                {
                    exclusionsListBox.Items.Clear();
                    exclusionsListBox.Items.AddRange(exclusions);
                }

                // Caps the stored language index at 1, so a stored 3 selects item 1; the cast
                // happens after Math.Min.
                langChangeComboBox.SelectedIndex = (int)Math.Min(settings.currentLangIndex, 1);
            }
            finally
            {
                // Runs even if a control assignment throws, so the guard can't stay set and block
                // later calls to refresh.
                isRefreshing = false;
            }
        }

        /// <summary>
        /// Puts a value on a TrackBar clamped to its range, because TrackBar.Value throws
        /// ArgumentOutOfRangeException outside Minimum..Maximum. With Minimum 0 and Maximum 100,
        /// 250 becomes 100 and -5 becomes 0. Taking a long lets uint settings such as timerDelay
        /// and the int offsets pass without a cast.
        /// </summary>
        private static void setBarValue(TrackBar bar, long value)
        {
            bar.Value = (int)Math.Max(bar.Minimum, Math.Min(bar.Maximum, value));
        }
    }
}
