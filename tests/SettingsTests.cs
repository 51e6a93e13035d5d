/*
 * Drives the settings window through its private controls, reached by reflection, and checks what
 * ends up in Properties.Settings, in the main form's screen rectangle and in the window's own
 * texts. The constructor resets the settings and starts a MainForm through TestProgram before
 * opening a SettingsForm on it, so each test begins from default values, and Dispose closes that
 * window. The helpers act as a user would: click selects the tab holding a button before clicking
 * it, and scroll raises the TrackBar's scroll handling, which setting Value alone does not do.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LayoutIndicator.App_Code.Forms;
using Xunit;
using Settings = LayoutIndicator.Properties.Settings;

namespace LayoutIndicator.Tests
{
    // The settings window as the program opens it, used through its controls.
    public class SettingsTests : IDisposable
    {
        private readonly MainForm main;
        private readonly SettingsForm form;

        /// <summary>
        /// Settings are reset before Start so the new MainForm reads defaults, and the SettingsForm
        /// is built on that same MainForm.
        /// </summary>
        public SettingsTests()
        {
            TestProgram.ResetSettings();
            main = TestProgram.Start();
            form = new SettingsForm(main);
            form.Show();
        }

        public void Dispose() => form.Close();

        private static T control<T>(Form owner, string name) where T : Control
        {
            // GetField returns null for a wrong name, so the call throws NullReferenceException; a
            // field of another type throws InvalidCastException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private T control<T>(string name) where T : Control => control<T>(form, name);

        // the user opens the tab of the control and clicks it
        private void click(string name)
        {
            var button = control<Button>(name);
            // The button must sit exactly three levels below its TabPage, or the cast throws;
            // selecting the page makes the button visible, since PerformClick ignores a button
            // that cannot be selected.
            control<TabControl>("tabControl1").SelectedTab = (TabPage)button.Parent.Parent.Parent;
            button.PerformClick();
        }

        private void scroll(string name, int value)
        {
            var bar = control<TrackBar>(name);
            bar.Value = value;
            // Setting Value does not raise Scroll, so the protected OnScroll is invoked to run the
            // form's Scroll handler as a drag would.
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void ACheckBoxAndABarSaveTheirSettingsAndTheScreenRectangleFollows()
        {
            var rectangle = MainForm.screenRectangleColorFormList[0];
            scroll("flySizeBar", 30);
            // With a 1920-pixel-wide screen, 30 gives 1920 * 30 / 100 = 576 pixels and 20 gives
            // 384, with integer division.
            main.checkLayout(); // what the check timer does on its tick
            Assert.Equal(Screen.PrimaryScreen.Bounds.Width * 30 / 100, rectangle.Width);

            // Once the events mode is chosen, the bar change alone resizes the rectangle, with no
            // checkLayout call.
            control<RadioButton>("checkOnEventsButton").Checked = true;
            scroll("flySizeBar", 20);
            Assert.Equal(Screen.PrimaryScreen.Bounds.Width * 20 / 100, rectangle.Width);

            control<CheckBox>("isShowFly").Checked = false;
            Assert.False(rectangle.Visible);

            // Reload rereads the stored values, so these asserts see what was saved, not only what
            // is held in memory.
            Settings.Default.Reload();
            Assert.Equal(20u, Settings.Default.flySize);
            Assert.False(Settings.Default.isShowFly);
        }

        // a colour dialog that notes the colour it opens on; the user then cancels it
        private class ColourDialogCancelled : ColorDialog
        {
            public Color shown;

            /// <summary>
            /// ShowDialog calls RunDialog; returning false reports Cancel, so no colour is changed,
            /// and Color still holds the colour the form set before opening.
            /// </summary>
            protected override bool RunDialog(IntPtr hwndOwner)
            {
                shown = Color;
                return false;
            }
        }

        [Fact]
        public void AColourButtonOpensTheDialogOnTheColourItSets()
        {
            var dialog = new ColourDialogCancelled();
            // The form's private colorDialog field is replaced so every colour button opens this
            // dialog.
            form.GetType().GetField("colorDialog", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, dialog);
            control<CheckBox>("isMPDifferentValues").Checked = true;
            // The dialog is first opened on another setting's colour, so the next button must set
            // its own colour rather than reuse the last one.
            click("MPIndicatorColor2button");

            click("MPLabelColor1button");
            Assert.Equal(Settings.Default.MPLabelColor1.ToArgb(), dialog.shown.ToArgb());
        }

        [Fact]
        public void TheCheckModeButtonsKeepTheChosenMode()
        {
            // Each radio button sets its own mode's flag and clears the other two.
            control<RadioButton>("checkOnKeypressButton").Checked = true;
            Assert.Equal((false, true, false), (Settings.Default.isCheckByTimer, Settings.Default.isCheckByKeyUp, Settings.Default.isCheckByEvents));

            control<RadioButton>("checkOnEventsButton").Checked = true;
            Assert.Equal((false, false, true), (Settings.Default.isCheckByTimer, Settings.Default.isCheckByKeyUp, Settings.Default.isCheckByEvents));

            control<RadioButton>("checkOnTimerButton").Checked = true;
            Assert.Equal((true, false, false), (Settings.Default.isCheckByTimer, Settings.Default.isCheckByKeyUp, Settings.Default.isCheckByEvents));
            // The delay bar is shown only in timer mode.
            Assert.True(control<TrackBar>("delayBar").Visible);
        }

        [Fact]
        public void ExportedSettingsComeBackOnImport()
        {
            // The values cover a colour, a font, a string collection with backslashes, a quoted
            // path and a uint, each of which must survive the round trip.
            var file = Path.GetTempFileName();
            Settings.Default.layoutColor2 = Color.FromArgb(255, 10, 20, 30);
            Settings.Default.screenLabelFont = new Font(FontFamily.GenericSansSerif, 20F, FontStyle.Italic);
            Settings.Default.exclusionsList = new StringCollection { "notepad", @"C:\Windows\run\calc.exe" };
            Settings.Default.command0 = @"""C:\Program Files\app.exe""";
            Settings.Default.flySize = 42;
            Assert.True(SettingsForm.ExportSettingsToFile(file, false));

            // Resetting between export and import means the asserted values can only come from the
            // file.
            TestProgram.ResetSettings();
            Assert.True(SettingsForm.ImportSettingsFromFile(file, false));

            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), Settings.Default.layoutColor2.ToArgb());
            Assert.Equal((FontFamily.GenericSansSerif.Name, 20F, FontStyle.Italic),
                (Settings.Default.screenLabelFont.Name, Settings.Default.screenLabelFont.Size, Settings.Default.screenLabelFont.Style));
            Assert.Equal(new[] { "notepad", @"C:\Windows\run\calc.exe" }, Settings.Default.exclusionsList.Cast<string>());
            Assert.Equal(@"""C:\Program Files\app.exe""", Settings.Default.command0);
            Assert.Equal(42u, Settings.Default.flySize);
            // Importing also refreshes the open window's bar and list, not only the stored
            // settings.
            Assert.Equal(42, control<TrackBar>("flySizeBar").Value);
            Assert.Equal(new[] { "notepad", @"C:\Windows\run\calc.exe" }, control<ListBox>("exclusionsListBox").Items.Cast<string>());

            // A file that does not parse makes the import return false instead of throwing.
            File.WriteAllText(file, "{ not json");
            Assert.False(SettingsForm.ImportSettingsFromFile(file, false));
        }

        [Fact]
        public void TheExclusionsAreAddedEditedAndDeleted()
        {
            var list = control<ListBox>("exclusionsListBox");
            var name = control<TextBox>("appNameEditBox");
            foreach (var program in new[] { "notepad", "calc" })
            {
                // Each entry is added by clicking the new-entry button, typing the name and
                // saving, and entries are kept in the order they were added.
                click("addNewButton");
                name.Text = program;
                click("saveAppNameButton");
            }
            Assert.Equal(new[] { "notepad", "calc" }, Settings.Default.exclusionsList.Cast<string>());

            // Selecting an item loads its name into the edit box; saving then replaces that item
            // in place instead of adding one.
            list.SelectedIndex = 0;
            Assert.Equal("notepad", name.Text);
            name.Text = "word";
            click("saveAppNameButton");
            Assert.Equal(new[] { "word", "calc" }, Settings.Default.exclusionsList.Cast<string>());

            list.SelectedIndex = 1;
            click("DeleteAppNameButton");
            Assert.Equal(new[] { "word" }, Settings.Default.exclusionsList.Cast<string>());
        }

        [Fact]
        public void TheLanguageComboSwitchesTheTexts()
        {
            var combo = control<ComboBox>("langChangeComboBox");

            // Index 0 switches to the Russian texts and stores 0 in currentLangIndex; index 1
            // switches to English.
            combo.SelectedIndex = 0;
            Assert.Equal("Сохранить…", control<Button>("ExportButton").Text);
            Assert.Equal("Раскладка проверяется через заданный интервал времени", control<Label>("checkTypeInfoLabel").Text);
            Assert.Equal(0u, Settings.Default.currentLangIndex);
            // A SettingsForm built afterwards opens in the stored language; using disposes it at
            // the end of the block.
            using (var reopened = new SettingsForm(main))
            {
                reopened.Show();
                Assert.Equal("Сохранить…", control<Button>(reopened, "ExportButton").Text);
            }

            combo.SelectedIndex = 1;
            Assert.Equal("Export…", control<Button>("ExportButton").Text);
            // The window title changes along with the control texts.
            Assert.Equal("LayoutIndicator settings", form.Text);
        }

        [Fact]
        public void TheCommandEditorSavesTheCommandAndItsActiveFlag()
        {
            // The first command button edits command0; Last takes the most recently opened editor.
            click("commandButton1");
            var editor = Application.OpenForms.OfType<EditCommandForm>().Last();

            control<TextBox>(editor, "textBoxCommand").Text = "echo switched";
            control<CheckBox>(editor, "commandFormCheckBoxActive").Checked = true;
            control<Button>(editor, "commandFormButtonSave").PerformClick();

            Assert.Equal("echo switched", Settings.Default.command0);
            Assert.True(Settings.Default.isCommand0Active);
            // Saving hides the editor as well as storing the command and its flag.
            Assert.False(editor.Visible);
        }
    }
}
