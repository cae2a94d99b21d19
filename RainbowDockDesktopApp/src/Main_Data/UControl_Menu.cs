/*
 * A menu tile whose text, image and background share one click handler, which opens the tab for
 * the app currently selected in the main settings.
 */
using System;
using System.Windows.Forms;
using RainbowDockDesktopApp.RandomClasses;
using LogApp;

namespace RainbowDockDesktopApp.Main_Data
{
    public partial class UControl_Menu : UserControl
    {
        public UControl_Menu()
        {
            InitializeComponent();
        }

        private void lbl_Menu_Text_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedApp is compared exactly against "ACD", "BLF" and "CRM"; any other value,
                // including null, opens no tab.
                if (FormMain.controller.mainSettings.SelectedApp == "ACD")
                {
                    FormMain.controller.ShowTab_UserControl(Tabs.ACD);
                }
                else if (FormMain.controller.mainSettings.SelectedApp == "BLF")
                {
                    FormMain.controller.ShowTab_UserControl(Tabs.BLF);
                }
                else if (FormMain.controller.mainSettings.SelectedApp == "CRM")
                {
                    FormMain.controller.ShowTab_UserControl(Tabs.CRM);
                }
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }
    }
}
