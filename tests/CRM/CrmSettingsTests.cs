/*
 * Walks the CRM tab as a user would: it chooses the CRM, fills the FreshService and lookup-mask
 * dialogs and picks display options. It then presses Apply and checks both the JSON file written
 * and the settings a fresh FormMain reads back. Press, OpenDialog and Option reach private
 * controls by reflection and raise their events on the UI thread. Modal dialogs and the
 * confirmation box are opened through BeginInvoke, so the test thread can keep polling
 * Application.OpenForms while they block the UI thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FreshService;
using JsonMessagesRainbow;
using Newtonsoft.Json.Linq;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp;
using RainbowDockDesktopApp.RandomClasses;
using RainbowDockDesktopApp.Tab_CRM;
using RainbowDockDesktopApp.Tab_CRM.ContextMenuCustom_TabCRM;
using RainbowDockDesktopApp.Tab_CRM.FreshService;
using RainbowDockDesktopApp.Tab_Settings;
using Xunit;

namespace RainbowDock.Tests.CRM
{
    /// <summary>The CRM tab's settings, saved to Configs/TabCRM_Settings.json and read back at the next start.</summary>
    public class CrmSettingsTests
    {
        /// <summary>Raises a control's Click or left MouseDown as the user's press does.</summary>
        private static void Press(Control c, bool mouseDown = false)
        {
            // OnClick and OnMouseDown are protected on Control, so reflection calls them to raise
            // the same events a real press raises; the mouse-down is a single left click at (1,
            // 1).
            Ui.Run(() => typeof(Control).GetMethod(mouseDown ? "OnMouseDown" : "OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { mouseDown ? (object)new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) : EventArgs.Empty }));
        }

        /// <summary>Presses a button that opens a modal dialog, and returns the dialog once it is up.</summary>
        private static T OpenDialog<T>(CrmPanel panel, Button button) where T : Form
        {
            // BeginInvoke only queues the click, so Ui.Run returns while the dialog's modal loop
            // runs; a direct PerformClick would not return until the dialog closed.
            Ui.Run(() => panel.Form.BeginInvoke((MethodInvoker)(() => button.PerformClick())));
            T dialog = null;
            // The wait ends only once the dialog is both open and Visible, and the assignment
            // inside the lambda hands the found form out.
            Assert.True(Ui.Until(() => (dialog = Application.OpenForms.OfType<T>().FirstOrDefault()) != null && dialog.Visible));
            return dialog;
        }

        private static Label Option(Control popup, Func<Label, bool> which)
        {
            // First throws if no label in the popup's fLP_Main matches, so a missing option fails
            // the test at once.
            return Ui.Run(() => Reflect.Field<FlowLayoutPanel>(popup, "fLP_Main").Controls.OfType<Label>().First(which));
        }

        [Fact]
        public void Settings_ChosenInTheTabAndItsDialogs_AreSavedOnApply_AndReadBackAtTheNextStart()
        {
            using (CrmPanel panel = new CrmPanel())
            {
                UControl_CRM tab = panel.Form.uControl_CRM1;
                Assert.True(Ui.Run(() => tab.Visible));

                // choose the CRM from the list.
                Press(Reflect.Field<Label>(tab, "lbl_CRM_SelectArrow"), true);
                Press(Option(Reflect.Field<ContextMenuCustom_CRMList>(tab, "m_popedContainerFor_CRMList"), l => l.Text == "Freshservice"));
                Assert.Equal("Freshservice", Ui.Run(() => Reflect.Field<Label>(tab, "lbl_CRM_Text").Text));

                // the FreshService dialog; the URL is typed with a trailing '/'.
                var fresh = OpenDialog<SaveConfigFormFreshService>(panel, Reflect.Field<Button>(tab, "btn_Configure"));
                CrmPanel.Shot("settings-1-freshservice");
                Ui.Run(() => { fresh.tb_DomainURL.Text = CrmPanel.BaseUrl + "/"; fresh.tb_APIKey.Text = FreshServiceHost.DefaultApiKey; });
                Ui.Run(() => Reflect.Field<Button>(fresh, "btn_Save").PerformClick());
                // Waiting for the dialog to hide shows that Save has closed it before the next
                // dialog is opened.
                Assert.True(Ui.Until(() => !fresh.Visible));

                // the lookup-masks dialog: add two, remove one (it goes back to the text box), close.
                var masks = OpenDialog<Form_LookupMasks>(panel, Reflect.Field<Button>(tab, "btn_LookupMasks"));
                var list = Reflect.Field<ListBox>(masks, "lb_MaskFormat");
                foreach (string mask in new[] { "0#### ######", "(####) ###-###" })
                {
                    Ui.Run(() => masks.tb_MaskFormat.Text = mask);
                    Ui.Run(() => Reflect.Field<Button>(masks, "btn_AddMaskFormat").PerformClick());
                }
                CrmPanel.Shot("settings-2-masks");
                // Index 1 is the second mask added; removing it puts its text back in the box and
                // leaves only the first mask in the list.
                Ui.Run(() => list.SelectedIndex = 1);
                Ui.Run(() => Reflect.Field<Button>(masks, "btn_RemoveMaskFormat").PerformClick());
                Assert.Equal("(####) ###-###", Ui.Run(() => masks.tb_MaskFormat.Text));
                Ui.Run(() => Reflect.Field<Button>(masks, "btn_Close").PerformClick());
                Assert.True(Ui.Until(() => !masks.Visible));

                // display options: no outbound pops, the form on ringing, a new window each time.
                Press(Reflect.Field<Label>(tab, "cb_PopOutboundCalls"));
                Press(Reflect.Field<Label>(tab, "lbl_DisplayForm_Status_SelectArrow"), true);
                // Options are told apart by Tag, the value later stored in the settings, rather
                // than by their shown text.
                Press(Option(Reflect.Field<ContextMenuCustom_DisplayMethods>(tab, "m_popedContainerFor_DisplayForm_Status"), l => (string)l.Tag == "CallStatus_Ringing"));
                Press(Reflect.Field<Label>(tab, "lbl_DisplayForm_Multi_SelectArrow"), true);
                Press(Option(Reflect.Field<ContextMenuCustom_DisplayMethods>(tab, "m_popedContainerFor_DisplayForm_Multi"), l => (string)l.Tag == "FormOpen_Multiple"));

                // Apply saves and confirms in a message box.
                Ui.Run(() => panel.Form.BeginInvoke((MethodInvoker)(() => Reflect.Field<Button>(tab, "btn_Apply").PerformClick())));
                Form box = null;
                // The confirmation is found by its title, excluding the main form, which may carry
                // the same title.
                Assert.True(Ui.Until(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Rainbow Dock" && f != panel.Form)) != null));
                CrmPanel.Shot("settings-3-applied");
                Ui.Run(() => box.Close());

                JObject saved = JObject.Parse(File.ReadAllText(Additional_Configs.getPath_TabCRM_Settings_Config()));
                Assert.Equal(CrmPanel.BaseUrl + "/", (string)saved["Freshservice_BaseURL"]);
                // Only the first mask is saved, which shows that the removal in the dialog took
                // effect.
                Assert.Equal(new[] { "0#### ######" }, saved["CRM_MaskFormatsList"].Select(x => (string)x).ToArray());
                Assert.False((bool)saved["CRM_PopOutboundCalls"]);

                // The next start reads them back.
                Ui.Run(() => panel.Form.Dispose());
                // The settings are read through FormMain.controller after a new FormMain is built,
                // to check what it loads from the saved file.
                FormMain next = Ui.Run(() => new FormMain());
                try
                {
                    CRMTab_Settings read = FormMain.controller.CRMTab_Controller.CRM_Settings;
                    Assert.Equal("Freshservice", read.CRM_SelectedCRM);
                    Assert.Equal(CrmPanel.BaseUrl + "/", read.Freshservice_BaseURL);
                    Assert.Equal(FreshServiceHost.DefaultApiKey, read.Freshservice_APIKey);
                    Assert.Equal(new[] { "0#### ######" }, read.CRM_MaskFormatsList.Cast<string>().ToArray());
                    Assert.False(read.CRM_PopOutboundCalls);
                    // Inbound pops were never touched in the tab, so they keep their earlier
                    // value.
                    Assert.True(read.CRM_PopInboundCalls);
                    Assert.Equal("CallStatus_Ringing", read.CRM_DisplayForm_CallStatus);
                    Assert.Equal("FormOpen_Multiple", read.CRM_DisplayForm_IsOpenMultiple);
                    Assert.Equal("Form_NewTicket", read.CRM_DisplayForm_Type);
                }
                finally { Ui.Run(() => next.Dispose()); }
            }
        }
    }
}
