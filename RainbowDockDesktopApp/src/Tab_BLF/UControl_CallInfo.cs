/*
 * Shows one call as a small tile with its localized state and its number, and re-raises clicks and
 * mouse-downs as the tile's own events so a parent can select it or start a drag. The two labels
 * are wired to the same click, mouse-down and drag-enter handlers as the tile, and the sender
 * passed on is always the tile. SetCallStatus and Set_SelectedState check InvokeRequired and
 * re-enter themselves on the UI thread, so other threads may call them. The state string decides
 * the label text, whether the tile is visible, and the cursor.
 */
using LogApp;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_BLF
{
    public partial class UControl_CallInfo : UserControl
    {
        #region Variables

        /// <summary>
        /// Each event starts with an empty delegate, so raising it never meets null, even when
        /// nothing has subscribed.
        /// </summary>
        public event EventHandler UC_CallInfo_Click = delegate { };
        public event EventHandler UC_CallInfo_MouseDown = delegate { };

        #endregion


        #region Enum_Delegates

        #region Delegates
        /// <summary>
        /// These delegate types match the two public setters, so Invoke can call the same method
        /// again on the UI thread.
        /// </summary>
        private delegate void DSetCallStatus(string _State, string _Number, bool _isShow);
        private delegate void DSet_SelectedState(bool _isSelected);
        #endregion
        #endregion


        public UControl_CallInfo()
        {
            try
            {
                InitializeComponent();

                // The labels fill most of the 133x42 tile, so each label needs AllowDrop as well.
                // Without it, DragEnter would not fire while the pointer is over the text.
                this.AllowDrop = true;
                this.lbl_CallStatus.AllowDrop = true;
                this.lbl_ContactNumber.AllowDrop = true;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }


        #region Methods

        #region Public

        public void SetCallStatus(string State, string Number, bool isShow)
        {
            try
            {
                if (this.InvokeRequired == true)
                {
                    // Invoke is synchronous. The caller waits while the UI thread runs this method
                    // again, and on that pass InvokeRequired is false.
                    this.Invoke(new DSetCallStatus(SetCallStatus), new object[] { State, Number, isShow });
                }
                else
                {
                    // A state with no match gives an empty label, while the number is still shown.
                    string str = Get_CallStatus_LangStr(State);

                    lbl_CallStatus.Text = str;
                    lbl_ContactNumber.Text = Number;
                    // When isShow is false the tile is hidden, but its text is still updated, so
                    // the text is current if the tile is shown later.
                    this.Visible = isShow;

                    // Only connected and held calls get the move cursor. The comparison is exact
                    // and case-sensitive, so "connected" falls through to the default cursor.
                    if (State == "Connected" || State == "Held")
                    {
                        this.Cursor = Cursors.SizeAll;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion
        #region Private

        /// <summary>
        /// Maps the exact strings Calling, Ringing, Connected, Held and Idle to resource text. Any
        /// other value, including null, returns string.Empty, and so does a failed resource lookup
        /// after it is logged.
        /// </summary>
        private string Get_CallStatus_LangStr(string State)
        {
            string lblCallStatus = string.Empty;
            try
            {
                if (State == "Calling") { lblCallStatus = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_CallSTATE_Calling"); }
                else if (State == "Ringing") { lblCallStatus = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_CallSTATE_Ringing"); }
                else if (State == "Connected") { lblCallStatus = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_CallSTATE_Connected"); }
                else if (State == "Held") { lblCallStatus = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_CallSTATE_Held"); }
                else if (State == "Idle") { lblCallStatus = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_CallSTATE_Idle"); }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return lblCallStatus;
        }

        /// <summary>
        /// Selected tiles get a pale blue background with black text, and unselected tiles a
        /// stronger blue with white text. The designer starts the tile in the pale selected
        /// colours, so a new tile looks selected until this is called with false.
        /// </summary>
        public void Set_SelectedState(bool isSelected)
        {
            try
            {
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new DSet_SelectedState(Set_SelectedState), new object[] { isSelected });
                }
                else
                {
                    if (isSelected == true)
                    {
                        this.BackColor = Color.FromArgb(196, 228, 243);
                        lbl_CallStatus.ForeColor = Color.Black;
                        lbl_ContactNumber.ForeColor = Color.Black;
                    }
                    else
                    {
                        this.BackColor = Color.FromArgb(51, 158, 214);
                        lbl_CallStatus.ForeColor = Color.White;
                        lbl_ContactNumber.ForeColor = Color.White;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #endregion

        #region Events

        private void UControl_CallInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // The tile is passed as sender instead of the clicked label, so subscribers get
                // the same object whichever part was clicked.
                UC_CallInfo_Click(this, e);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void UControl_CallInfo_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The MouseEventArgs is passed on as EventArgs, so subscribers can cast it back.
                // Its Location is relative to whichever label or tile received the press.
                UC_CallInfo_MouseDown(this, e);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void UControl_CallInfo_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Move is accepted for any data format, so any drag over the tile or its labels
                // shows the move effect.
                e.Effect = DragDropEffects.Move;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

    }
}
