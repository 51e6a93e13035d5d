using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using LayoutIndicator.App_Code.Common;
using LayoutIndicator.App_Code.Helpers;
using LayoutIndicator.Properties;

namespace LayoutIndicator.App_Code.Forms
{
    public partial class MainForm : Form
    {
        private static MainForm instance;
        private static readonly object logLocker = new object();
        public static readonly string logFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LayoutIndicator.log");

        internal static SystemTrayMenu trayMenu;

        // формы, которым уже выставлены строки текущего языка
        public static List<Form> localizedFormList = new List<Form>();

        private static ResourceManager _stringsResourceManager;
        public static ResourceManager stringsResourceManager
        {
            get
            {
                if (_stringsResourceManager == null)
                {
                    var name = Settings.Default.currentLangIndex == 0 ? "Strings_ru-RU" : "Strings_en-US";
                    _stringsResourceManager = new ResourceManager("LayoutIndicator.Properties." + name, typeof(MainForm).Assembly);
                }
                return _stringsResourceManager;
            }
            set
            {
                _stringsResourceManager = value;
                localizedFormList.Clear();
            }
        }
        public static ResourceManager StringsResourceManager => stringsResourceManager;

        public MainForm(string[] args)
        {
            instance = this;
            InitializeComponent();

            writeLog("Старт программы");

            trayMenu = new SystemTrayMenu(settingsMenuItem_Click);
            trayMenu.MenuItemExit.Click += (sender, e) => closeApplication();
            refreshLocalizedStrings();

            writeLog("Программа запущена");
        }

        public static MainForm mainForm() => instance;

        public static void writeLog(string text, string tag = "MainForm")
        {
            if (!Settings.Default.isWriteLog)
            {
                return;
            }
            lock (logLocker)
            {
                try
                {
                    File.AppendAllText(logFileName, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{tag}] {text}{Environment.NewLine}");
                }
                catch (Exception)
                {
                }
            }
        }

        public static void Log(string text, string tag = "MainForm") => writeLog(text, tag);

        private void settingsMenuItem_Click(object sender, EventArgs e)
        {
        }

        public static void setNextLayout(object sender, EventArgs e)
        {
        }

        public static void closeApplication()
        {
            writeLog("Закрытие программы");
            IndicatorBlocker.isByAppClose = true;
            if (trayMenu != null)
            {
                trayMenu.Icon.Visible = false;
                trayMenu.Icon.Dispose();
            }
            Application.Exit();
        }

        // выставить строки текущего языка формам и пунктам меню по их имени
        public static void refreshLocalizedStrings()
        {
            var strings = stringsResourceManager;
            foreach (ToolStripItem item in SystemTrayMenu.systemTrayMenu?.Items.Cast<ToolStripItem>() ?? Enumerable.Empty<ToolStripItem>())
            {
                item.Text = strings.GetString(item.Name) ?? item.Text;
            }
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !localizedFormList.Contains(f)).ToList())
            {
                localizeControl(form, strings);
                localizedFormList.Add(form);
            }
        }

        private static void localizeControl(Control control, ResourceManager strings)
        {
            control.Text = strings.GetString(control.Name) ?? control.Text;
            foreach (Control child in control.Controls)
            {
                localizeControl(child, strings);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1, 1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.Text = "LayoutIndicator";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.ResumeLayout(false);
        }
    }
}
