/*
 * Edits a working copy of the CRM tab settings and saves it only when asked. SetInitials takes a
 * clone from the controller, and LoadGUI paints the image-label checkboxes and fills seven popup
 * dropdowns from it. From then on every click or dropdown choice writes straight into
 * CRM_Settings_Temp_ToSave, and nothing reaches the controller until Apply hands that object to
 * Save_CRMTab_Json. Each dropdown pairs a ContextMenuCustom content object with a PoperContainer
 * that shows it against a panel, and the content's ContextMenuCustom_Hide event is routed back
 * here to hide the matching container. DisableControls forces the mini task window option off and
 * locks it through the Disabled_MiniTaskWindow flag. Every method catches, logs and swallows its
 * own exceptions.
 */
using LogApp;
using RainbowDockDesktopApp.Tab_CRM.FreshService;
using RainbowDockDesktopApp.Tab_CRM.ContextMenuCustom_TabCRM;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Properties;
using SuperContextMenu;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_CRM
{
    public partial class UControl_CRM : UserControl
    {
        /// <summary>
        /// Set only by DisableControls and read by the checkbox click handler and the arrow
        /// MouseDown handler. While it is true, neither the mini task checkbox nor its status
        /// dropdown reacts to clicks.
        /// </summary>
        bool Disabled_MiniTaskWindow = false;

        // ============ Global Variables ============
        public CRMTab_Settings CRM_Settings_Temp_ToSave;

        #region --------------- CRM List ---------------
        /// <summary>
        /// Content of the CRM selection popup, which LoadGUI fills with the saved CRM name. Its
        /// hide event is wired to Tool_CRMList_Hide.
        /// </summary>
        ContextMenuCustom_CRMList m_popedContainerFor_CRMList;
        /// <summary>
        /// Popup host for the CRM list, shown against panel_CRM on a left mouse press.
        /// </summary>
        PoperContainer m_poperContainerFor_CRMList;
        #endregion

        #region --------------- Display Methods ---------------
        /// <summary>
        /// Every dropdown uses this pair: a ContextMenuCustom_DisplayMethods tagged with its
        /// DropdownName, and the PoperContainer that hosts it. Tool_DisplayMethods_Hide relies on
        /// that tag to find the right container to hide.
        /// </summary>
        private ContextMenuCustom_DisplayMethods m_popedContainerFor_DisplayMiniTask;
        private PoperContainer m_poperContainerFor_DisplayMiniTask;

        /// <summary>
        /// Pairs for the form type, the call status that triggers the form, and single versus
        /// multiple windows.
        /// </summary>
        private ContextMenuCustom_DisplayMethods m_popedContainerFor_DisplayForm_Type;
        private PoperContainer m_poperContainerFor_DisplayForm_Type;
        private ContextMenuCustom_DisplayMethods m_popedContainerFor_DisplayForm_Status;
        private PoperContainer m_poperContainerFor_DisplayForm_Status;
        private ContextMenuCustom_DisplayMethods m_popedContainerFor_DisplayForm_Multi;
        private PoperContainer m_poperContainerFor_DisplayForm_Multi;

        /// <summary>
        /// Pairs for the on-hangup form type and its window mode.
        /// </summary>
        private ContextMenuCustom_DisplayMethods m_popedContainerFor_DisplayOnHangup_Type;
        private PoperContainer m_poperContainerFor_DisplayOnHangup_Type;
        private ContextMenuCustom_DisplayMethods m_popedContainerFor_DisplayOnHangup_Multi;
        private PoperContainer m_poperContainerFor_DisplayOnHangup_Multi;
        #endregion


        // ===================================================

        #region Initial

        public UControl_CRM()
        {
            // The dropdown objects must exist before SetInitials runs, because LoadGUI calls Fill
            // methods on them. A failure here is only logged, so a later SetInitials would then
            // fail on a null container and log again.
            try
            {
                // Must come first: the designer controls are created here, and the hide handlers
                // and MouseDown routing refer to them.
                InitializeComponent();
                // Created once for the control's lifetime; SetInitials only refills them.
                Tool_CRMList_Initialize();
                Tool_DisplayMethods_Initialize();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the control is still created,
                // possibly with some dropdowns left null.
                Log4Net.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Discards any unsaved edits by loading a fresh clone from the controller. The order
        /// matters: LoadGUI assigns CRM_Settings_Temp_ToSave, which DisableControls then writes to.
        /// The reverse order would hit a null object on the first call, and LoadGUI would repaint
        /// the mini task checkbox over the unchecked image set by DisableControls.
        /// </summary>
        public void SetInitials()
        {
            try
            {
                // Cloning CRM settings from Controller (maintaing the same reference till changes not saved)
                CRMTab_Settings crmSettings = FormMain.controller.CRMTab_Controller.CRM_Settings.GetClone();

                // Makes the clone the working object that every handler edits in place.
                LoadGUI(crmSettings);
                // Runs after loading, so a saved CRM_MiniTaskWindow of true still ends up false in
                // the working copy and unchecked on screen.
                DisableControls();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 'Display in miniTask window' control will be always disabled
        /// </summary>
        private void DisableControls()
        {
            try
            {
                // Raising the flag first means both click paths ignore this option from now on.
                // The flag is never reset in this control, so the option stays locked for its
                // whole lifetime.
                Disabled_MiniTaskWindow = true;
                cb_DisplayMiniTaskWindow.Image = Resources.Checkbox_White_UnChecked;
                // Changes only the working copy, so the forced false reaches storage only when
                // Apply is pressed.
                CRM_Settings_Temp_ToSave.CRM_MiniTaskWindow = false;

                // A No cursor on both the checkbox and the arrow shows the option is locked; the
                // real blocking is done by the flag.
                cb_DisplayMiniTaskWindow.Cursor = Cursors.No;
                lbl_DMTW_SelectArrow.Cursor = Cursors.No;

                // Greying both labels marks the option and its status dropdown as inactive.
                lbl_DisplayMiniTaskWindow.ForeColor = System.Drawing.SystemColors.ControlDark;
                lbl_DisplayMiniTaskStatus.ForeColor = System.Drawing.SystemColors.ControlDark;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Keeps a reference to the object passed in, not a new one, so later edits change
        /// CRM_Settings_Temp_ToSave directly. Checkbox state is shown only by the image, blue
        /// checked for true and white unchecked for false. The images alone do not store state,
        /// because every handler reads the bool in the settings.
        /// </summary>
        private void LoadGUI(CRMTab_Settings CRM_Settings_Now)
        {
            try
            {
                // Assigned before any painting, so if a later step throws, the working object is
                // already in place for the handlers.
                CRM_Settings_Temp_ToSave = CRM_Settings_Now;

                #region -------------- Set CheckBoxes --------------
                // Each block maps one bool to one image label. The click handler toggles the same
                // pairs and must keep this mapping.
                if (CRM_Settings_Now.CRM_PopOutboundCalls == true) {
                    cb_PopOutboundCalls.Image = Resources.Checkbox_Blue_Checked;
                }
                else {
                    cb_PopOutboundCalls.Image = Resources.Checkbox_White_UnChecked;
                }

                if (CRM_Settings_Now.CRM_PopInboundCalls == true) {
                    cb_PopInboundCalls.Image = Resources.Checkbox_Blue_Checked;
                }
                else {
                    cb_PopInboundCalls.Image = Resources.Checkbox_White_UnChecked;
                }

                if (CRM_Settings_Now.CRM_MiniTaskWindow == true) {
                    cb_DisplayMiniTaskWindow.Image = Resources.Checkbox_Blue_Checked;
                }
                else {
                    cb_DisplayMiniTaskWindow.Image = Resources.Checkbox_White_UnChecked;
                }

                if (CRM_Settings_Now.CRM_DisplayForm == true) {
                    cb_DisplayForm.Image = Resources.Checkbox_Blue_Checked;
                }
                else {
                    cb_DisplayForm.Image = Resources.Checkbox_White_UnChecked;
                }

                if (CRM_Settings_Now.CRM_DisplayOnHangup == true) {
                    cb_DisplayOnHangup.Image = Resources.Checkbox_Blue_Checked;
                }
                else {
                    cb_DisplayOnHangup.Image = Resources.Checkbox_White_UnChecked;
                }
                #endregion

                #region -------------- Set Dropdowns --------------
                // Each Fill call receives the stored value so that popup can show the current
                // choice. This requires both initialize methods to have run in the constructor.
                m_popedContainerFor_CRMList.Fill_List_CRM(CRM_Settings_Now.CRM_SelectedCRM);

                m_popedContainerFor_DisplayMiniTask.Fill_DropDown_Data(CRM_Settings_Now.CRM_DisplayMiniTaskWindowStatus);

                // The DisplayForm group has three dropdowns: type, call status and window mode.
                m_popedContainerFor_DisplayForm_Type.Fill_DropDown_Data(CRM_Settings_Now.CRM_DisplayForm_Type);
                m_popedContainerFor_DisplayForm_Status.Fill_DropDown_Data(CRM_Settings_Now.CRM_DisplayForm_CallStatus);
                m_popedContainerFor_DisplayForm_Multi.Fill_DropDown_Data(CRM_Settings_Now.CRM_DisplayForm_IsOpenMultiple);

                // The on-hangup group has only type and window mode, with no call status.
                m_popedContainerFor_DisplayOnHangup_Type.Fill_DropDown_Data(CRM_Settings_Now.CRM_DisplayOnHangup_Type);
                m_popedContainerFor_DisplayOnHangup_Multi.Fill_DropDown_Data(CRM_Settings_Now.CRM_DisplayOnHangup_IsOpenMultiple);
                #endregion
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString());
            }
        }
        #endregion


        #region Set Dropdown Text

        /// <summary>
        /// Sets the visible name and the stored CRM together. btn_Configure_Click compares the
        /// label text with CRM.Freshservice.ToString(), so the Configure dialog opens only when
        /// crmName matches that enum name exactly. With "Freshservice" it opens, while any other
        /// name leaves the button inert.
        /// </summary>
        public void SetCRMText(string crmName)
        {
            try
            {
                lbl_CRM_Text.Text = crmName;
                CRM_Settings_Temp_ToSave.CRM_SelectedCRM = crmName;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// newValue is the value saved in the settings and OptionText is what the label shows, so
        /// the two may differ. A DropdownName with no branch here changes nothing.
        /// </summary>
        public void Set_DisplayMethods_Dropdown(string newValue, string OptionText, DropdownName MyDropName)
        {
            try
            {
                // MiniTask_CallStatus is accepted even while the option is locked. Only opening
                // its popup is blocked, in lbl_DisplayMethods_MouseDown.
                if (MyDropName == DropdownName.MiniTask_CallStatus)
                {
                    lbl_DisplayMiniTaskStatus.Text = OptionText;
                    CRM_Settings_Temp_ToSave.CRM_DisplayMiniTaskWindowStatus = newValue;
                }
                else if (MyDropName == DropdownName.DisplayForm_Type)
                {
                    lbl_DisplayForm_Type.Text = OptionText;
                    CRM_Settings_Temp_ToSave.CRM_DisplayForm_Type = newValue;
                }
                else if (MyDropName == DropdownName.DisplayForm_CallStatus)
                {
                    lbl_DisplayForm_Status.Text = OptionText;
                    CRM_Settings_Temp_ToSave.CRM_DisplayForm_CallStatus = newValue;
                }
                else if (MyDropName == DropdownName.DisplayForm_Multiple)
                {
                    lbl_DisplayForm_Multi.Text = OptionText;
                    CRM_Settings_Temp_ToSave.CRM_DisplayForm_IsOpenMultiple = newValue;
                }
                else if (MyDropName == DropdownName.DisplayOnHangup_Type)
                {
                    lbl_DisplayOnHangup_Type.Text = OptionText;
                    CRM_Settings_Temp_ToSave.CRM_DisplayOnHangup_Type = newValue;
                }
                else if (MyDropName == DropdownName.DisplayOnHangup_Multiple)
                {
                    lbl_DisplayOnHangup_Multi.Text = OptionText;
                    CRM_Settings_Temp_ToSave.CRM_DisplayOnHangup_IsOpenMultiple = newValue;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString());
            }
        }
        #endregion


        #region Control Events

        #region Buttons' click event
        /// <summary>
        /// Works only while the label shows the Freshservice name. It passes the current base URL
        /// and API key from the working copy to the dialog.
        /// </summary>
        private void btn_Configure_Click(object sender, EventArgs e)
        {
            try
            {
                if (lbl_CRM_Text.Text == CRM.Freshservice.ToString())
                {
                    string baseURL = CRM_Settings_Temp_ToSave.Freshservice_BaseURL;
                    string apiKey = CRM_Settings_Temp_ToSave.Freshservice_APIKey;

                    // The using block disposes the dialog when it closes, and also when ShowDialog
                    // throws.
                    using (SaveConfigFormFreshService popUpFreshService = new SaveConfigFormFreshService(baseURL, apiKey))
                    {
                        // The main form's overlay appears first. The dialog follows the overlay's
                        // size and location through the event only while it is open.
                        FormMain.controller.formMain.ShowOpacityForm(popUpFreshService);
                        FormMain.controller.formMain.FormOpacity_SizeLocation_Changed += popUpFreshService.SetSizeAndLocation;

                        // ShowDialog blocks here until the user closes the dialog, so the
                        // unsubscribe and overlay close below run after the dialog is gone.
                        popUpFreshService.ShowDialog();

                        // Unsubscribing before disposal stops the main form's event from keeping
                        // and calling a disposed dialog. If an exception skips these lines, the
                        // handler stays attached and the overlay stays open; the catch only logs.
                        FormMain.controller.formMain.FormOpacity_SizeLocation_Changed -= popUpFreshService.SetSizeAndLocation;
                        FormMain.controller.formMain.CloseOpacityForm();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// One handler serves all five image-label checkboxes and tells them apart by comparing the
        /// sender's Name with each control's Name. A sender that is not a Label becomes null, and
        /// the resulting exception is logged. Each branch flips the bool in the working copy and
        /// swaps the image to match.
        /// </summary>
        private void checkbox_LableImage_Click(object sender, EventArgs e)
        {
            try
            {
                Label checkBoxLabel = sender as Label;

                if (checkBoxLabel.Name == cb_PopOutboundCalls.Name)
                {
                    if (CRM_Settings_Temp_ToSave.CRM_PopOutboundCalls == true)
                    {
                        cb_PopOutboundCalls.Image = Resources.Checkbox_White_UnChecked;
                        CRM_Settings_Temp_ToSave.CRM_PopOutboundCalls = false;
                    }
                    else
                    {
                        cb_PopOutboundCalls.Image = Resources.Checkbox_Blue_Checked;
                        CRM_Settings_Temp_ToSave.CRM_PopOutboundCalls = true;
                    }
                }

                else if (checkBoxLabel.Name == cb_PopInboundCalls.Name)
                {
                    if (CRM_Settings_Temp_ToSave.CRM_PopInboundCalls == true)
                    {
                        cb_PopInboundCalls.Image = Resources.Checkbox_White_UnChecked;
                        CRM_Settings_Temp_ToSave.CRM_PopInboundCalls = false;
                    }
                    else
                    {
                        cb_PopInboundCalls.Image = Resources.Checkbox_Blue_Checked;
                        CRM_Settings_Temp_ToSave.CRM_PopInboundCalls = true;
                    }
                }

                else if (checkBoxLabel.Name == cb_DisplayMiniTaskWindow.Name)
                {
                    // Clicks are ignored while the option is locked, so the stored false from
                    // DisableControls stays unchanged.
                    if (Disabled_MiniTaskWindow == false)
                    {
                        if (CRM_Settings_Temp_ToSave.CRM_MiniTaskWindow == true)
                        {
                            cb_DisplayMiniTaskWindow.Image = Resources.Checkbox_White_UnChecked;
                            CRM_Settings_Temp_ToSave.CRM_MiniTaskWindow = false;
                        }
                        else
                        {
                            cb_DisplayMiniTaskWindow.Image = Resources.Checkbox_Blue_Checked;
                            CRM_Settings_Temp_ToSave.CRM_MiniTaskWindow = true;
                        }
                    }
                }

                else if (checkBoxLabel.Name == cb_DisplayForm.Name)
                {
                    if (CRM_Settings_Temp_ToSave.CRM_DisplayForm == true)
                    {
                        cb_DisplayForm.Image = Resources.Checkbox_White_UnChecked;
                        CRM_Settings_Temp_ToSave.CRM_DisplayForm = false;
                    }
                    else
                    {
                        cb_DisplayForm.Image = Resources.Checkbox_Blue_Checked;
                        CRM_Settings_Temp_ToSave.CRM_DisplayForm = true;
                    }
                }

                else if (checkBoxLabel.Name == cb_DisplayOnHangup.Name)
                {
                    if (CRM_Settings_Temp_ToSave.CRM_DisplayOnHangup == true)
                    {
                        cb_DisplayOnHangup.Image = Resources.Checkbox_White_UnChecked;
                        CRM_Settings_Temp_ToSave.CRM_DisplayOnHangup = false;
                    }
                    else
                    {
                        cb_DisplayOnHangup.Image = Resources.Checkbox_Blue_Checked;
                        CRM_Settings_Temp_ToSave.CRM_DisplayOnHangup = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Passes the working copy's CRM_MaskFormatsList to the masks dialog and uses the same
        /// overlay show, subscribe, dialog, unsubscribe and close sequence as btn_Configure_Click.
        /// </summary>
        private void btn_LookupMasks_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (Form_LookupMasks frm = new Form_LookupMasks(CRM_Settings_Temp_ToSave.CRM_MaskFormatsList))
                {
                    FormMain.controller.formMain.ShowOpacityForm(frm);
                    FormMain.controller.formMain.FormOpacity_SizeLocation_Changed += frm.SetSizeAndLocation;
                    frm.ShowDialog();
                    FormMain.controller.formMain.FormOpacity_SizeLocation_Changed -= frm.SetSizeAndLocation;
                    FormMain.controller.formMain.CloseOpacityForm();
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// This is the only place the working copy is handed to the controller for saving. If
        /// Save_CRMTab_Json throws, the confirmation message is skipped and the error is only
        /// logged. The working object stays the same after saving, so later edits keep going into
        /// the object just saved.
        /// </summary>
        private void btn_Apply_Click(object sender, EventArgs e)
        {
            try
            {
                FormMain.controller.CRMTab_Controller.Save_CRMTab_Json(CRM_Settings_Temp_ToSave);

                // MsgStr008 is looked up in the app's resource strings, and its text is not shown
                // here.
                string popUpMsg = ResourceStrings.GetStr_FromResources("MsgStr008");
                FormMain.controller.ShowMsgBox(popUpMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString());
            }
        }
        #endregion

        #region CRM List Dropdown
        /// <summary>
        /// Wraps the CRM list content in a PoperContainer and subscribes to its hide event, so the
        /// content can close its own popup.
        /// </summary>
        private void Tool_CRMList_Initialize()
        {
            try
            {
                m_popedContainerFor_CRMList = new ContextMenuCustom_CRMList();
                m_popedContainerFor_CRMList.ContextMenuCustom_Hide += Tool_CRMList_Hide;
                m_poperContainerFor_CRMList = new PoperContainer(m_popedContainerFor_CRMList);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Only a left mouse press opens the list. The popup is shown against panel_CRM, not
        /// against the small arrow label that received the press.
        /// </summary>
        private void lbl_CRMList_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    m_poperContainerFor_CRMList.Show(panel_CRM);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Called from the content's hide event; it hides the single CRM list container.
        /// </summary>
        private void Tool_CRMList_Hide(object sender, EventArgs e)
        {
            try
            {
                m_poperContainerFor_CRMList.Hide();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString());
            }
        }
        #endregion

        #region Display Methods Dropdown

        /// <summary>
        /// Six identical steps. Each creates the content with its DropdownName, subscribes the
        /// shared Tool_DisplayMethods_Hide handler, then wraps the content in a container. A new
        /// dropdown needs all three steps plus branches in the MouseDown, hide and
        /// Set_DisplayMethods_Dropdown handlers.
        /// </summary>
        private void Tool_DisplayMethods_Initialize()
        {
            try
            {
                // miniTask
                m_popedContainerFor_DisplayMiniTask = new ContextMenuCustom_DisplayMethods(DropdownName.MiniTask_CallStatus);
                m_popedContainerFor_DisplayMiniTask.ContextMenuCustom_Hide += Tool_DisplayMethods_Hide;
                m_poperContainerFor_DisplayMiniTask = new PoperContainer(m_popedContainerFor_DisplayMiniTask);

                // Form_Type
                m_popedContainerFor_DisplayForm_Type = new ContextMenuCustom_DisplayMethods(DropdownName.DisplayForm_Type);
                m_popedContainerFor_DisplayForm_Type.ContextMenuCustom_Hide += Tool_DisplayMethods_Hide;
                m_poperContainerFor_DisplayForm_Type = new PoperContainer(m_popedContainerFor_DisplayForm_Type);

                // Form_Status
                m_popedContainerFor_DisplayForm_Status = new ContextMenuCustom_DisplayMethods(DropdownName.DisplayForm_CallStatus);
                m_popedContainerFor_DisplayForm_Status.ContextMenuCustom_Hide += Tool_DisplayMethods_Hide;
                m_poperContainerFor_DisplayForm_Status = new PoperContainer(m_popedContainerFor_DisplayForm_Status);

                // Form_Multi
                m_popedContainerFor_DisplayForm_Multi = new ContextMenuCustom_DisplayMethods(DropdownName.DisplayForm_Multiple);
                m_popedContainerFor_DisplayForm_Multi.ContextMenuCustom_Hide += Tool_DisplayMethods_Hide;
                m_poperContainerFor_DisplayForm_Multi = new PoperContainer(m_popedContainerFor_DisplayForm_Multi);

                // OnHangup_Type
                m_popedContainerFor_DisplayOnHangup_Type = new ContextMenuCustom_DisplayMethods(DropdownName.DisplayOnHangup_Type);
                m_popedContainerFor_DisplayOnHangup_Type.ContextMenuCustom_Hide += Tool_DisplayMethods_Hide;
                m_poperContainerFor_DisplayOnHangup_Type = new PoperContainer(m_popedContainerFor_DisplayOnHangup_Type);

                // OnHangup_Multi
                m_popedContainerFor_DisplayOnHangup_Multi = new ContextMenuCustom_DisplayMethods(DropdownName.DisplayOnHangup_Multiple);
                m_popedContainerFor_DisplayOnHangup_Multi.ContextMenuCustom_Hide += Tool_DisplayMethods_Hide;
                m_poperContainerFor_DisplayOnHangup_Multi = new PoperContainer(m_popedContainerFor_DisplayOnHangup_Multi);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// All six arrow labels share this handler. The sender's Name chooses which popup to open,
        /// and each popup is shown against the panel that holds its arrow.
        /// </summary>
        private void lbl_DisplayMethods_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    Label btnArrow = sender as Label;

                    if (btnArrow.Name == lbl_DMTW_SelectArrow.Name)
                    {
                        // Only the mini task arrow checks the lock flag; the other five always
                        // open.
                        if (Disabled_MiniTaskWindow == false)
                            m_poperContainerFor_DisplayMiniTask.Show(panel_DisplayMiniTaskStatus);
                    }
                    else if (btnArrow.Name == lbl_DisplayForm_Type_SelectArrow.Name)
                        m_poperContainerFor_DisplayForm_Type.Show(panel_DisplayForm_Type);
                    else if (btnArrow.Name == lbl_DisplayForm_Status_SelectArrow.Name)
                        m_poperContainerFor_DisplayForm_Status.Show(panel_DisplayForm_Status);
                    else if (btnArrow.Name == lbl_DisplayForm_Multi_SelectArrow.Name)
                        m_poperContainerFor_DisplayForm_Multi.Show(panel_DisplayForm_Multi);
                    else if (btnArrow.Name == lbl_DisplayOnHangup_Type_SelectArrow.Name)
                        m_poperContainerFor_DisplayOnHangup_Type.Show(panel_DisplayOnHangup_Type);
                    else if (btnArrow.Name == lbl_DisplayOnHangup_Multi_SelectArrow.Name)
                        m_poperContainerFor_DisplayOnHangup_Multi.Show(panel_DisplayOnHangup_Multi);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// The hide event is shared, so the sender's MyName tag picks the container to hide. A
        /// sender that is not a ContextMenuCustom_DisplayMethods becomes null, and the resulting
        /// exception is logged.
        /// </summary>
        private void Tool_DisplayMethods_Hide(object sender, EventArgs e)
        {
            try
            {
                ContextMenuCustom_DisplayMethods frmObj = sender as ContextMenuCustom_DisplayMethods;
                if (frmObj.MyName == DropdownName.MiniTask_CallStatus)
                {
                    m_poperContainerFor_DisplayMiniTask.Hide();
                }

                else if (frmObj.MyName == DropdownName.DisplayForm_Type)
                {
                    m_poperContainerFor_DisplayForm_Type.Hide();
                }
                else if (frmObj.MyName == DropdownName.DisplayForm_CallStatus)
                {
                    m_poperContainerFor_DisplayForm_Status.Hide();
                }
                else if (frmObj.MyName == DropdownName.DisplayForm_Multiple)
                {
                    m_poperContainerFor_DisplayForm_Multi.Hide();
                }

                else if (frmObj.MyName == DropdownName.DisplayOnHangup_Type)
                {
                    m_poperContainerFor_DisplayOnHangup_Type.Hide();
                }
                else if (frmObj.MyName == DropdownName.DisplayOnHangup_Multiple)
                {
                    m_poperContainerFor_DisplayOnHangup_Multi.Hide();
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString());
            }
        }
        #endregion
        #endregion
    }
}
