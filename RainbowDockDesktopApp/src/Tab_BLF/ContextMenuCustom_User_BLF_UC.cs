/*
 * Builds and runs a pop-up menu for one contact, with rows for extension, work, mobile and home
 * calls and a message row. Each row is a panel holding a picture box and a label, and all three
 * share one click handler and one pair of hover handlers. The constructor stores the contact and
 * builds the controls. It then sets localized tooltips and greys out every call row whose number
 * is blank. A click goes through Row_Click, which turns the sender into a type string, and then
 * SendEvent, which places the call or opens the message row and raises ContextMenuCustom_Hide so
 * the owner can close the menu. Every method catches and logs its own exceptions, so no failure
 * reaches the caller.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LogApp;
using RainbowDockDesktopApp.Lang_Files;

namespace RainbowDockDesktopApp.Tab_BLF
{
    public partial class ContextMenuCustom_User_BLF_UC : SuperContextMenu.PopedCotainer
    {
        #region Fields
        /// <summary>
        /// Contact whose numbers are read again at click time by SendEvent, not only at
        /// construction. It is set once, in the constructor.
        /// </summary>
        private BLFContactCls bLFContact;
        /// <summary>
        /// Background of the hovered row. The MouseLeave handlers restore White, which is the
        /// control's designer back colour.
        /// </summary>
        private readonly Color SelectedColor = Color.FromArgb(245, 245, 245);
        private UControl_User uControl_User;
        #endregion

        #region Handlers
        // Handler
        public event EventHandler ContextMenuCustom_Hide = delegate
        { };
        #endregion

        /// <summary>
        /// Fields are assigned before InitializeComponent, and Set_Initialize runs after it because
        /// it writes to the designer-created controls. A null contact makes Set_ToolTip and
        /// Set_Initialize throw inside their own try blocks. The menu then keeps its designer
        /// defaults, and the errors are only logged.
        /// </summary>
        public ContextMenuCustom_User_BLF_UC(BLFContactCls _bLFContact, UControl_User _uControl_User)
        // Constructor
        {
            try
            {
                bLFContact = _bLFContact;
                uControl_User = _uControl_User;
                
                InitializeComponent();

                Set_Initialize(_bLFContact);
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        #region "Methods"

        private void Hide_This()
        // Make parent to notify visibilty state this form
        {
            try
            {
                // The event starts with an empty delegate, so raising it never throws for lack of
                // subscribers.
                ContextMenuCustom_Hide(this, new System.EventArgs());
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        /// <summary>
        /// Tooltips are set first, then each call row with a blank number is greyed and given the
        /// No cursor on its panel, picture box and label. Greyed rows still receive clicks;
        /// SendEvent's own blank check is what makes them do nothing.
        /// </summary>
        private void Set_Initialize(BLFContactCls _bLFContact)
        {
            try
            {
                // Set ToolTips
                Set_ToolTip(_bLFContact);

                // Set Initialize
                if (string.IsNullOrWhiteSpace(_bLFContact.Phone_PBX))
                {
                    // Mid grey (128) replaces the designer's darker text colour (94) to mark the
                    // row as unavailable.
                    lbl_CallExt.ForeColor = Color.FromArgb(128, 128, 128);
                    panel_CallExt.Cursor = Cursors.No;
                    pB_CallExt.Cursor = Cursors.No;
                    lbl_CallExt.Cursor = Cursors.No;
                }
                else
                {
                    // Only the extension row shows its number in the label. For example, a label
                    // reading "Call " with Phone_PBX "4021" becomes "Call 4021". The trim keeps a
                    // trailing space from doubling.
                    lbl_CallExt.Text = lbl_CallExt.Text.Trim() + " " + _bLFContact.Phone_PBX;
                }

                if (string.IsNullOrWhiteSpace(_bLFContact.Phone_Work))
                {
                    lbl_CallWork.ForeColor = Color.FromArgb(128, 128, 128);
                    panel_CallWork.Cursor = Cursors.No;
                    pB_CallWork.Cursor = Cursors.No;
                    lbl_CallWork.Cursor = Cursors.No;
                }

                if (string.IsNullOrWhiteSpace(_bLFContact.Phone_Mobile))
                {
                    lbl_CallMobile.ForeColor = Color.FromArgb(128, 128, 128);
                    panel_CallMobile.Cursor = Cursors.No;
                    pB_CallMobile.Cursor = Cursors.No;
                    lbl_CallMobile.Cursor = Cursors.No;
                }

                if (string.IsNullOrWhiteSpace(_bLFContact.Phone_Home))
                {
                    lbl_CallHome.ForeColor = Color.FromArgb(128, 128, 128);
                    panel_CallHome.Cursor = Cursors.No;
                    pB_CallHome.Cursor = Cursors.No;
                    lbl_CallHome.Cursor = Cursors.No;
                }
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        
        /// <summary>
        /// Each call row uses its 001 resource text when the number is blank. Otherwise it uses the
        /// 002 text with that row's placeholder replaced by the number. The message row always uses
        /// its 002 text. These calls replace the tooltips the designer set from its own resources.
        /// </summary>
        private void Set_ToolTip(BLFContactCls _bLFContact)
        {
            try
            {
                // Call PBX
                string toolTip_CallExt_Str = GetStr_Resource("UControl_BLF_UserTool_CallExt001");
                if (!string.IsNullOrWhiteSpace(_bLFContact.Phone_PBX))
                {
                    toolTip_CallExt_Str = GetStr_Resource("UControl_BLF_UserTool_CallExt002");
                    // Each row uses its own placeholder token ([PhonePBX], [WorkPhone],
                    // [WorkMobile], [PersonalPhone]), and it must match the token in that row's
                    // resource string. If the token is absent the text is unchanged. If the lookup
                    // failed, the empty string stays empty.
                    toolTip_CallExt_Str = toolTip_CallExt_Str.Replace("[PhonePBX]", _bLFContact.Phone_PBX);
                }

                // Call Work
                string toolTip_CallWork_Str = GetStr_Resource("UControl_BLF_UserTool_CallWork001");
                if (!string.IsNullOrWhiteSpace(_bLFContact.Phone_Work))
                {
                    toolTip_CallWork_Str = GetStr_Resource("UControl_BLF_UserTool_CallWork002");
                    toolTip_CallWork_Str = toolTip_CallWork_Str.Replace("[WorkPhone]", _bLFContact.Phone_Work);
                }

                // Call Mobile
                string toolTip_CallMobile_Str = GetStr_Resource("UControl_BLF_UserTool_CallMobile001");
                if (!string.IsNullOrWhiteSpace(_bLFContact.Phone_Mobile))
                {
                    toolTip_CallMobile_Str = GetStr_Resource("UControl_BLF_UserTool_CallMobile002");
                    toolTip_CallMobile_Str = toolTip_CallMobile_Str.Replace("[WorkMobile]", _bLFContact.Phone_Mobile);
                }

                // Call Home
                string toolTip_CallHome_Str = GetStr_Resource("UControl_BLF_UserTool_CallHome001");
                if (!string.IsNullOrWhiteSpace(_bLFContact.Phone_Home))
                {
                    toolTip_CallHome_Str = GetStr_Resource("UControl_BLF_UserTool_CallHome002");
                    toolTip_CallHome_Str = toolTip_CallHome_Str.Replace("[PersonalPhone]", _bLFContact.Phone_Home);
                }

                // Message
                string toolTip_Message_Str = GetStr_Resource("UControl_BLF_UserTool_SendMsg002");

                // The same text goes on all three controls of a row, so the tooltip appears
                // wherever the pointer rests in that row.
                toolTip_CallControls.SetToolTip(panel_CallExt, toolTip_CallExt_Str);
                toolTip_CallControls.SetToolTip(pB_CallExt, toolTip_CallExt_Str);
                toolTip_CallControls.SetToolTip(lbl_CallExt, toolTip_CallExt_Str);
                toolTip_CallControls.SetToolTip(panel_CallWork, toolTip_CallWork_Str);
                toolTip_CallControls.SetToolTip(pB_CallWork, toolTip_CallWork_Str);
                toolTip_CallControls.SetToolTip(lbl_CallWork, toolTip_CallWork_Str);
                toolTip_CallControls.SetToolTip(panel_CallMobile, toolTip_CallMobile_Str);
                toolTip_CallControls.SetToolTip(pB_CallMobile, toolTip_CallMobile_Str);
                toolTip_CallControls.SetToolTip(lbl_CallMobile, toolTip_CallMobile_Str);
                toolTip_CallControls.SetToolTip(panel_CallHome, toolTip_CallHome_Str);
                toolTip_CallControls.SetToolTip(pB_CallHome, toolTip_CallHome_Str);
                toolTip_CallControls.SetToolTip(lbl_CallHome, toolTip_CallHome_Str);
                toolTip_CallControls.SetToolTip(panel_Message, toolTip_Message_Str);
                toolTip_CallControls.SetToolTip(pB_Message, toolTip_Message_Str);
                toolTip_CallControls.SetToolTip(lbl_Message, toolTip_Message_Str);
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        /// <summary>
        /// The designer wires the Click of all fifteen row controls to this handler. The sender's
        /// identity picks the row, and any other sender is ignored. The strings passed must match
        /// the ones SendEvent compares against.
        /// </summary>
        private void Row_Click(object sender, EventArgs e)
        // Click
        {
            try
            {
                if (sender == panel_CallExt || sender == pB_CallExt || sender == lbl_CallExt)
                {
                    SendEvent("Extension");

                }
                else if (sender == panel_CallWork || sender == pB_CallWork || sender == lbl_CallWork)
                {
                    SendEvent("Work");

                }
                else if (sender == panel_CallMobile || sender == pB_CallMobile || sender == lbl_CallMobile)
                {
                    SendEvent("Mobile");

                }
                else if (sender == panel_CallHome || sender == pB_CallHome || sender == lbl_CallHome)
                {
                    SendEvent("Home");
                }
                else if (sender == panel_Message || sender == pB_Message || sender == lbl_Message)
                {
                    SendEvent("Message");
                }
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        /// <summary>
        /// Public, so it can also be called directly. Only "Extension", "Work", "Mobile", "Home"
        /// and "Message" act, compared with case-sensitive ==, and any other string does nothing.
        /// For call types with a blank number, nothing happens and the menu stays open.
        /// </summary>
        public void SendEvent(string Type)
        // Make Calls
        {
            try
            {
                if (Type == "Extension")
                {
                    if (!string.IsNullOrWhiteSpace(bLFContact.Phone_PBX))
                    {
                        // The number, the type string and contact_Rbw go to the main controller's
                        // BLF call controller. Hide_This runs only after MakeCall returns. If
                        // MakeCall throws, the exception is logged and the menu stays shown.
                        FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.MakeCall(bLFContact.Phone_PBX, Type, bLFContact.contact_Rbw);// Make Call
                        Hide_This();
                    }
                }
                else if (Type == "Work")
                {
                    if (!string.IsNullOrWhiteSpace(bLFContact.Phone_Work))
                    {
                        FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.MakeCall(bLFContact.Phone_Work, Type, bLFContact.contact_Rbw);// Make Call
                        Hide_This();
                    }
                }
                else if (Type == "Mobile")
                {
                    if (!string.IsNullOrWhiteSpace(bLFContact.Phone_Mobile))
                    {
                        FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.MakeCall(bLFContact.Phone_Mobile, Type, bLFContact.contact_Rbw);// Make Call
                        Hide_This();
                    }
                }
                else if (Type == "Home")
                {
                    if (!string.IsNullOrWhiteSpace(bLFContact.Phone_Home))
                    {
                        FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.MakeCall(bLFContact.Phone_Home, Type, bLFContact.contact_Rbw);// Make Call
                        Hide_This();
                    }
                }
                else if (Type == "Message")
                {
                    // Messaging needs no number, so this branch has no blank check. It shows the
                    // message row for this contact in the main BLF control, then hides the menu.
                    FormMain.controller.formMain.uControl_BLF1.ShowMessageRowBLF(true, bLFContact.contact_Rbw);
                    Hide_This();
                }
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }
        #endregion

        #region Hover and Leave

        /// <summary>
        /// Each row's Enter and Leave pair is wired to its panel, picture box and label alike. The
        /// highlight therefore follows whichever part of the row the pointer enters or leaves, and
        /// greyed rows highlight too.
        /// </summary>
        private void panel_CallExt_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                panel_CallExt.BackColor = SelectedColor;
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        private void panel_CallExt_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                panel_CallExt.BackColor = Color.White;
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        private void panel_CallWork_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                panel_CallWork.BackColor = SelectedColor;
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        private void panel_CallWork_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                panel_CallWork.BackColor = Color.White;
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        private void panel_CallMobile_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                panel_CallMobile.BackColor = SelectedColor;
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        private void panel_CallMobile_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                panel_CallMobile.BackColor = Color.White;
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        private void panel_CallHome_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                panel_CallHome.BackColor = SelectedColor;
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        private void panel_CallHome_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                panel_CallHome.BackColor = Color.White;
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        private void panel_Message_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                panel_Message.BackColor = SelectedColor;
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        private void panel_Message_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                panel_Message.BackColor = Color.White;
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        /// <summary>
        /// Returns string value from resx file
        /// </summary>
        /// <param name="StringName"> name</param>
        private static string GetStr_Resource(string StringName)
        {
            // A new helper is created on every call. If the lookup throws, the empty string is
            // returned, so callers get blank text instead of an exception.
            string str = string.Empty;
            try
            {
                var rm = new ResourceFilesHelper();
                str = rm.GetString_Resource_MultiLingual(StringName);
            }
            catch (Exception ex)
            {
		Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }

            return str;
        }
        #endregion
    }
}
