/*
 * Builds the tray icon and its right-click menu, and exposes each menu item through a property so
 * other code can attach handlers; no Click handlers are wired to the items here. The constructor
 * creates the items, adds them to the menu in a fixed order, and attaches the menu to a visible
 * NotifyIcon. The Register item appears only while the isRegister setting is false. The newest
 * menu and icon are also stored in static fields, so any code can reach them without holding this
 * instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LayoutIndicator.App_Code.Forms;

namespace LayoutIndicator.App_Code.Common
{
    class SystemTrayMenu
    {
        /// <summary>
        /// Shared by every instance: each construction overwrites it with the newly built menu.
        /// </summary>
        public static ContextMenuStrip systemTrayMenu;
        /// <summary>
        /// Set at the end of the constructor to the same object as Icon.
        /// </summary>
        public static NotifyIcon systrayIcon;

        /// <summary>
        /// Read-only outside the class, so callers can subscribe to item events but cannot swap the
        /// items that are already in the menu.
        /// </summary>
        public ToolStripMenuItem MenuItemAutoStart { get; private set; }
        public ToolStripMenuItem MenuItemDonate { get; private set; }
        public ToolStripMenuItem MenuItemSendToFriend { get; private set; }
        public ToolStripMenuItem MenuItemRegister { get; private set; }
        public ToolStripMenuItem MenuItemSettings { get; private set; }
        public ToolStripMenuItem MenuItemExit { get; private set; }
        public ToolStripMenuItem MenuItemCheckUpdate { get; private set; }

        public NotifyIcon Icon { get; private set; }
        
        /// <summary>
        /// defaultAction runs when the tray icon is double-clicked; a single click always goes to
        /// MainForm.setNextLayout instead.
        /// </summary>
        public SystemTrayMenu(EventHandler defaultAction)
        {
            MenuItemAutoStart                  = new ToolStripMenuItem();
            MenuItemAutoStart.Name             = "miAutoStart";
            MenuItemAutoStart.Size             = new System.Drawing.Size(175, 22);
            MenuItemAutoStart.Text             = "Autostart";
            
            MenuItemCheckUpdate = new ToolStripMenuItem();
            MenuItemCheckUpdate.Name = "miCheckUpdate";
            MenuItemCheckUpdate.Size = new System.Drawing.Size(175, 22);
            MenuItemCheckUpdate.Text = "Check Update";

            MenuItemDonate                     = new ToolStripMenuItem();
            MenuItemDonate.Name                = "miDonate";
            MenuItemDonate.Size                = new System.Drawing.Size(175, 22);
            MenuItemDonate.Text                = "Donate ❤";

            MenuItemSendToFriend               = new ToolStripMenuItem();
            MenuItemSendToFriend.Name          = "miSendToFriend";
            MenuItemSendToFriend.Size          = new System.Drawing.Size(175, 22);
            MenuItemSendToFriend.Text          = "Send to friend";

            MenuItemRegister                   = new ToolStripMenuItem();
            MenuItemRegister.Name              = "miRegister";
            MenuItemRegister.Size              = new System.Drawing.Size(175, 22);
            MenuItemRegister.Text              = "Register";

            MenuItemSettings                   = new ToolStripMenuItem();
            MenuItemSettings.Name              = "miSettings";
            MenuItemSettings.Size              = new System.Drawing.Size(175, 22);
            MenuItemSettings.Text              = "Settings";
            // Creates a new bold Font from the item's current font, so only the style changes.
            MenuItemSettings.Font              = new System.Drawing.Font(MenuItemSettings.Font, System.Drawing.FontStyle.Bold);

            // Three separators, one per group; the third is used only together with the Register
            // item.
            ToolStripSeparator miSeparator1    = new ToolStripSeparator();
            miSeparator1.Name                  = "miSeparator1";
            miSeparator1.Size                  = new System.Drawing.Size(172, 6);

            ToolStripSeparator miSeparator2    = new ToolStripSeparator();
            miSeparator2.Name                  = "miSeparator2";
            miSeparator2.Size                  = new System.Drawing.Size(172, 6);

            ToolStripSeparator miSeparator3    = new ToolStripSeparator();
            miSeparator3.Name                  = "miSeparator3";
            miSeparator3.Size                  = new System.Drawing.Size(172, 6);

            MenuItemExit                       = new ToolStripMenuItem();
            MenuItemExit.Name                  = "miExit";
            MenuItemExit.Size                  = new System.Drawing.Size(175, 22);
            MenuItemExit.Text                  = "Exit";

            // The menu and the icon are both created with this one container.
            Container components                = new System.ComponentModel.Container();
            systemTrayMenu                      = new System.Windows.Forms.ContextMenuStrip(components);
            // Items show top to bottom in this order; with isRegister false the final menu has 10
            // entries (7 here, Register and its separator, then Exit), otherwise 8.
            systemTrayMenu.Items.AddRange(new ToolStripItem[] {
                MenuItemSettings,
                miSeparator1,
                MenuItemAutoStart,
                MenuItemCheckUpdate,
                MenuItemDonate,
                MenuItemSendToFriend,
                miSeparator2 });

            // Read once, at construction; changing the setting later does not add or remove the
            // item in this menu.
            if (!Properties.Settings.Default.isRegister) {
                systemTrayMenu.Items.AddRange(new ToolStripItem[] {
                MenuItemRegister,
                miSeparator3 });
            }

            // Added last, so Exit stays at the bottom whether or not the Register group is
            // present.
            systemTrayMenu.Items.AddRange(new ToolStripItem[] {
                MenuItemExit });
            systemTrayMenu.Name                 = "systemTrayMenu";
            systemTrayMenu.Size                 = new System.Drawing.Size(176, 80);

            Icon                                = new System.Windows.Forms.NotifyIcon(components);
            Icon.ContextMenuStrip               = systemTrayMenu;
            Icon.Icon                           = Properties.Resources.LayoutIndicator;
            Icon.Text                           = AssemblyUtility.AssemblyTitle;
            // Shows the icon in the tray as soon as the constructor runs.
            Icon.Visible                        = true;
            Icon.DoubleClick                    += defaultAction;
            // A double-click also raises Click events, so setNextLayout may run as well as
            // defaultAction.
            Icon.Click                          += new EventHandler(MainForm.setNextLayout);

            systrayIcon                         = Icon;
        }
    }
}
