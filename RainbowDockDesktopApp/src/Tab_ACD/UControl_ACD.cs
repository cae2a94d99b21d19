/*
 * Drives the agent panel of the phone-queue tab. Set_All_CallStatus takes a status string from
 * outside and repaints the status card and every button from it. The click handlers send requests
 * through FormMain.controller.ACDTab_Controller and do not repaint anything themselves. Each
 * button is a group of labels and a panel whose colours and images switch between enabled and
 * disabled looks, and a private flag per button gates its clicks. A one-second Windows Forms timer
 * counts down wrap-up; when it runs out it feeds "Available" back into Set_All_CallStatus, which
 * also stops the timer, while IsBtnProcessing lets only one button action run at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using JsonMessages;
using RainbowDockDesktopApp.Lang_Files;
using LogApp;

namespace RainbowDockDesktopApp.Tab_ACD
{
	/// <summary>
	/// User control holding the status card, the call-reason row, the board statistics control, and
	/// the action buttons including recording; it reaches the rest of the application through the
	/// static FormMain.controller and ACDTabController members.
	/// </summary>
	public class UControl_ACD : UserControl
	{
		/// <summary>
		/// Colours shared by all buttons: the blue matches the designer's enabled colour, the light
		/// grey is the disabled background and the darker grey the disabled text; every
		/// Set_UControl_Button_* method switches between them.
		/// </summary>
		private Color BackColor_Enabled_Btn = Color.FromArgb(27, 133, 224);
		private Color BackColor_Disabled_Btn = Color.FromArgb(197, 195, 196);
		private Color ForColor_Disabled_BtnTxt = Color.FromArgb(140, 140, 140);
		/// <summary>
		/// Per-button enabled flags, written by the Set_UControl_Button_* methods and read by the
		/// label click handlers; recording, availability, queues and logout start enabled, wrap-up
		/// and raise hand start disabled.
		/// </summary>
		private bool isRecording_Enabled = true;
		private bool isAvailability_Enabled = true;
		private bool isQueues_Enabled = true;
		private bool isLogout_Enabled = true;
		/// <summary>
		/// True while the Wrap-up case in Set_All_CallStatus may still run its setup; that case
		/// clears it and any non-wrap-up status sets it back, so repeated Wrap-up updates during
		/// one wrap-up are ignored.
		/// </summary>
		private bool IsUpdate_Wrapup = true;
		/// <summary>
		/// Guard shared by all button actions: set at the start of an action and cleared in its
		/// finally, so a click that arrives while another action is still on the call stack, for
		/// example during a modal dialog or message box, does nothing.
		/// </summary>
		private bool IsBtnProcessing;
		private bool isWrapup_Enabled;
		private bool isRaiseHand_Enabled;
		public bool IsButton_Login_Logout_Clicked;
		/// <summary>
		/// Countdown timer for wrap-up, created by Wrapup_StartTimer and stopped by
		/// Wrapup_EndTimer; being a Windows Forms timer, its Tick runs on the UI thread and can
		/// touch the controls directly.
		/// </summary>
		private System.Windows.Forms.Timer Wrapup_timer;
		/// <summary>
		/// Agent status passed in when wrap-up starts, reused to render the Available state when
		/// the countdown reaches zero.
		/// </summary>
		private AgentStatus status_AfterWrapup;
		/// <summary>
		/// Seconds left in wrap-up; at -1 or below Wrapup_StartTimer leaves the timer label as it
		/// was instead of formatting a time.
		/// </summary>
		private int Rmaining_WrapupTime = -1;
		#region Theme Common
		/// <summary>
		/// Builds the designer controls; a failure is logged instead of thrown, so the control can
		/// come up with part of its layout missing.
		/// </summary>
		public UControl_ACD()
		{
			try
			{
				InitializeComponent();
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Passes Name with a true flag for the first info line of the status card; every other
		/// text argument is empty and every other flag false.
		/// </summary>
		public void SetContactName(string Name)
		{
			try
			{
				this.uControl_CallStatus1.Set_InfoLines(true, Name, false, String.Empty, false, String.Empty, false, false, false);
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}
		#endregion

		#region Events

		/// <summary>
		/// Each button is built from several labels and a panel that all call the same handler; the
		/// enabled flag is checked here, so a greyed button still receives clicks but does nothing.
		/// </summary>
		private void lbl_WrapupMain_Click(object sender, EventArgs e)
		{
			try
			{
				if (isWrapup_Enabled)
				{
					uControl_Button_Wrapup_Click();
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Runs the recording pause or resume only while the recording button is enabled.
		/// </summary>
		private void lbl_Recording_Click(object sender, EventArgs e)
		{
			try
			{
				if (isRecording_Enabled)
				{
					uControl_Button_Recording_Click();
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Runs the raise-hand toggle only while that button is enabled.
		/// </summary>
		private void lbl_RaiseHandMain_Click(object sender, EventArgs e)
		{
			try
			{
				if (isRaiseHand_Enabled)
				{
					uControl_Button_RaiseHand_Click();
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Opens the queues dialog only while the queues button is enabled.
		/// </summary>
		private void lbl_QueuesMain_Click(object sender, EventArgs e)
		{
			try
			{
				if (isQueues_Enabled)
				{
					uControl_Button_Queues_Click();
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Passes false, so the availability dialog opens only when the agent is available and not
		/// Unavailable; otherwise the click sends the go-available request directly.
		/// </summary>
		private void lbl_SetAvailableMain_Click(object sender, EventArgs e)
		{
			try
			{
				if (isAvailability_Enabled)
				{
					uControl_Button_Availability_Click(false);
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// After this gate, uControl_Button_Logout_Click still asks for confirmation before
		/// anything is sent.
		/// </summary>
		private void lbl_LogoutMain_Click(object sender, EventArgs e)
		{
			try
			{
				if (isLogout_Enabled)
				{
					uControl_Button_Logout_Click();
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}
		#endregion

		/// <summary>
		/// Resets the panel to the logged-out look by feeding "Logged out" through
		/// Set_All_CallStatus with empty status objects; that case sets only availability and
		/// logout, so raise hand and queues are disabled here as well.
		/// </summary>
		public void Set_UC_ACD_Buttons_InitialDefault()
		{
			try
			{
				this.Set_All_CallStatus("Logged out", new AgentStatus(), new csGroupCallNotify());
				this.Set_UControl_Button_RaiseHand(false, false);
				this.Set_UControl_Button_Queues(false);
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		public void Set_UControl_Button_Wrapup(bool isEnable)
		{
			try
			{
				// The recording setting read from PauseResume_Controller picks the background
				// width: 127 when recording shares the row, 260 otherwise, matching the sizes
				// Resize_BtnWrapup_BtnRecording gives lbl_WrapupMain.
				bool isDistractionFree = FormMain.controller.ACDTab_Controller.PauseResume_Controller.ACD_vRecordEnabled_Server;

				// Only this flag gates clicks; everything after it is appearance.
				isWrapup_Enabled = isEnable;
				if (isEnable)
				{
					if (isDistractionFree)
						lbl_WrapupMain.Image = RainbowDockDesktopApp.Properties.Resources.Btn_Back_127_50_Blue;
					else
						lbl_WrapupMain.Image = RainbowDockDesktopApp.Properties.Resources.Btn_Back_260_50_Blue;

					lbl_WrapupMain_Text.BackColor = BackColor_Enabled_Btn;
					lbl_WrapupTimer.BackColor = BackColor_Enabled_Btn;
					lbl_Wrapup_Img.BackColor = BackColor_Enabled_Btn;
					panel_WrapupControls.BackColor = BackColor_Enabled_Btn;

					lbl_WrapupMain_Text.ForeColor = Color.White;
					lbl_WrapupTimer.ForeColor = Color.White;
					lbl_Wrapup_Img.Image = RainbowDockDesktopApp.Properties.Resources.End_wrapup_Enabled;
				}
				else
				{
					if (isDistractionFree)
						lbl_WrapupMain.Image = RainbowDockDesktopApp.Properties.Resources.Btn_Back_127_50_Grey;
					else
						lbl_WrapupMain.Image = RainbowDockDesktopApp.Properties.Resources.Btn_Back_260_50_Grey;

					lbl_WrapupMain_Text.BackColor = BackColor_Disabled_Btn;
					lbl_WrapupTimer.BackColor = BackColor_Disabled_Btn;
					lbl_Wrapup_Img.BackColor = BackColor_Disabled_Btn;
					panel_WrapupControls.BackColor = BackColor_Disabled_Btn;

					lbl_WrapupMain_Text.ForeColor = ForColor_Disabled_BtnTxt;
					lbl_WrapupTimer.ForeColor = ForColor_Disabled_BtnTxt;
					lbl_Wrapup_Img.Image = RainbowDockDesktopApp.Properties.Resources.End_wrapup_Disabled;

					// A disabled wrap-up button always shows --:-- instead of a countdown, so no
					// old time stays on screen once wrap-up ends.
					this.Set_UControl_Button_WrapupTimer_lblText("--:--");
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		public void Set_UControl_Button_WrapupTimer_lblText(string Text)
		{
			try
			{
				lbl_WrapupTimer.Text = Text;
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Lays out the wrap-up and recording row: with recording on, wrap-up narrows to 127 pixels
		/// at x 16 and the recording panel becomes visible beside it; with it off, wrap-up widens
		/// to 260 pixels at x 84 and the recording panel is hidden.
		/// </summary>
		public void Resize_BtnWrapup_BtnRecording(bool isRecEnabled)
		{
			try
			{
				if (isRecEnabled)
				{
					lbl_WrapupMain.Size = new Size(127, 50);
					panel_WrapupControls.Location = new Point(16, 115);
					this.panel_Recording.Visible = true;
				}
				else
				{
					lbl_WrapupMain.Size = new Size(260, 50);
					panel_WrapupControls.Location = new Point(84, 115);
					this.panel_Recording.Visible = false;
				}

				// Either way the recording button restarts disabled with its resume timer hidden,
				// so it has to be turned on again through Set_UControl_Button_Recording.
				Set_UControl_Button_Recording(false, false);
				Show_CallResume_Timer(false);
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Three looks: disabled (grey, UControl_ACD_CallRecording text), paused (blue,
		/// UControl_ACD_ResumeRecording) and recording (maroon, UControl_ACD_PauseRecording); each
		/// one also updates the status card's recording icon to match.
		/// </summary>
		public void Set_UControl_Button_Recording(bool isButtonEnable, bool isPaused)
		{
			try
			{
				isRecording_Enabled = isButtonEnable;

				if (!isButtonEnable)
				{
					string str = GetStr_UControl_ACD_Resource("UControl_ACD_CallRecording");
					lbl_Recording_Text.Text = str;

					this.panel_Recording.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.Btn_Back_127_50_Grey;
					this.lbl_Recording_Text.ForeColor = ForColor_Disabled_BtnTxt;
					this.lbl_Recording_Text.BackColor = BackColor_Disabled_Btn;
					this.lbl_Rec_Img.BackColor = BackColor_Disabled_Btn;
					this.lbl_Rec_Img.Image = RainbowDockDesktopApp.Properties.Resources.voicemail_24;

					this.uControl_CallStatus1.SetRecordingStatusImg(false, false);
				}
				else
				{
					// isPaused is read only when the button is enabled; a disabled button has a
					// single look whatever the pause state.
					if (isPaused)
					{
						string str = GetStr_UControl_ACD_Resource("UControl_ACD_ResumeRecording");
						lbl_Recording_Text.Text = str;

						this.panel_Recording.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.Btn_Back_127_50_Blue;
						this.lbl_Recording_Text.ForeColor = Color.White;
						this.lbl_Recording_Text.BackColor = BackColor_Enabled_Btn;
						this.lbl_CallResume_Timer.BackColor = BackColor_Enabled_Btn;
						this.lbl_Rec_Img.BackColor = BackColor_Enabled_Btn;
						this.lbl_Rec_Img.Image = RainbowDockDesktopApp.Properties.Resources.vRecord_Resume;

						this.uControl_CallStatus1.SetRecordingStatusImg(false, true);
					}
					else
					{
						string str = GetStr_UControl_ACD_Resource("UControl_ACD_PauseRecording");
						lbl_Recording_Text.Text = str;

						this.panel_Recording.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.Btn_Back_127_50_Maroon;
						this.lbl_Recording_Text.ForeColor = Color.White;
						// Transparent backs let the maroon background image show through the text
						// and icon, unlike the solid blue used in the paused look.
						this.lbl_Recording_Text.BackColor = Color.Transparent;
						this.lbl_Rec_Img.BackColor = Color.Transparent;
						this.lbl_Rec_Img.Image = RainbowDockDesktopApp.Properties.Resources.vRecord_Pause;

						this.uControl_CallStatus1.SetRecordingStatusImg(true, false);
					}
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Makes room for the resume timer by sliding the icon 16 pixels left (51 to 35) and
		/// placing the timer at x 57; hiding moves the icon back to 51 and parks the hidden timer
		/// at x 73.
		/// </summary>
		public void Show_CallResume_Timer(bool isShow)
		{
			try
			{
				if (isShow)
				{
					this.lbl_Rec_Img.Location = new Point(35, 7);
					this.lbl_CallResume_Timer.Location = new Point(57, 8);
					this.lbl_CallResume_Timer.Visible = true;
				}
				else
				{
					this.lbl_CallResume_Timer.Visible = false;
					this.lbl_Rec_Img.Location = new Point(51, 7);
					this.lbl_CallResume_Timer.Location = new Point(73, 8);
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Sets only the text; whether it is visible is decided by Show_CallResume_Timer.
		/// </summary>
		public void Set_CallResume_Timer_Text(string _Text)
		{

			try
			{
				lbl_CallResume_Timer.Text = _Text;
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// isHandRaised picks the icon only while enabled; a disabled button always shows the
		/// disabled icon.
		/// </summary>
		public void Set_UControl_Button_RaiseHand(bool isButtonEnable, bool isHandRaised)
		{
			try
			{
				isRaiseHand_Enabled = isButtonEnable;
				if (isButtonEnable)
				{
					if (isHandRaised)
					{
						lbl_RaiseHand_Img.Image = RainbowDockDesktopApp.Properties.Resources.RaiseHand_Raised;
					}
					else
					{
						lbl_RaiseHand_Img.Image = RainbowDockDesktopApp.Properties.Resources.RaiseHand_Enabled;
					}

					lbl_RaiseHandMain.Image = RainbowDockDesktopApp.Properties.Resources.Btn_Back_127_50_Blue;
					lbl_RaiseHandMain_Text.ForeColor = Color.White;
					lbl_RaiseHandMain_Text.BackColor = BackColor_Enabled_Btn;
					lbl_RaiseHand_Img.BackColor = BackColor_Enabled_Btn;
				}
				else
				{
					lbl_RaiseHand_Img.Image = RainbowDockDesktopApp.Properties.Resources.RaiseHand_Disabled;
					lbl_RaiseHandMain.Image = RainbowDockDesktopApp.Properties.Resources.Btn_Back_127_50_Grey;
					lbl_RaiseHandMain_Text.ForeColor = ForColor_Disabled_BtnTxt;
					lbl_RaiseHandMain_Text.BackColor = BackColor_Disabled_Btn;
					lbl_RaiseHand_Img.BackColor = BackColor_Disabled_Btn;
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// The two arguments are independent: isAvailable picks the text (UControl_ACD_Availability
		/// when true, UControl_ACD_GoAvailable when false) and isButtonEnable picks the colours, so
		/// a ringing call, for example, shows the first text greyed out.
		/// </summary>
		public void Set_UControl_Button_Availability(bool isButtonEnable, bool isAvailable)
		{
			try
			{
				isAvailability_Enabled = isButtonEnable;
				if (isAvailable)
				{
					string str = GetStr_UControl_ACD_Resource("UControl_ACD_Availability");
					lbl_SetAvailableMain_Text.Text = str;
				}
				else
				{
					string str = GetStr_UControl_ACD_Resource("UControl_ACD_GoAvailable");
					lbl_SetAvailableMain_Text.Text = str;
				}


				if (isButtonEnable)
				{
					this.panel_SetAvailableMain.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.Btn_Back_127_50_Blue;
					this.lbl_SetAvailableMain_Text.ForeColor = Color.White;
					this.lbl_SetAvailableMain_Text.BackColor = BackColor_Enabled_Btn;
					this.lbl_SetAvailable_Img.BackColor = BackColor_Enabled_Btn;
					this.lbl_SetAvailable_Img.Image = RainbowDockDesktopApp.Properties.Resources.SetAvailable_Enabled;

				}
				else
				{
					this.panel_SetAvailableMain.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.Btn_Back_127_50_Grey;
					this.lbl_SetAvailableMain_Text.ForeColor = ForColor_Disabled_BtnTxt;
					this.lbl_SetAvailableMain_Text.BackColor = BackColor_Disabled_Btn;
					this.lbl_SetAvailable_Img.BackColor = BackColor_Disabled_Btn;
					this.lbl_SetAvailable_Img.Image = RainbowDockDesktopApp.Properties.Resources.SetAvailable_Disabled;
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Only the enabled flag and colours change here; what the queues dialog shows comes from
		/// the agent status at click time.
		/// </summary>
		public void Set_UControl_Button_Queues(bool isButtonEnable)
		{
			try
			{
				isQueues_Enabled = isButtonEnable;
				if (isButtonEnable)
				{
					this.lbl_QueuesMain.Image = RainbowDockDesktopApp.Properties.Resources.Btn_Back_127_50_Blue;
					this.lbl_QueuesMain_Text.ForeColor = Color.White;
					this.lbl_QueuesMain_Text.BackColor = BackColor_Enabled_Btn;
					this.lbl_Queues_Img.BackColor = BackColor_Enabled_Btn;
					this.lbl_Queues_Img.Image = RainbowDockDesktopApp.Properties.Resources.Queues_Enabled;
				}
				else
				{
					this.lbl_QueuesMain.Image = RainbowDockDesktopApp.Properties.Resources.Btn_Back_127_50_Grey;
					this.lbl_QueuesMain_Text.ForeColor = ForColor_Disabled_BtnTxt;
					this.lbl_QueuesMain_Text.BackColor = BackColor_Disabled_Btn;
					this.lbl_Queues_Img.BackColor = BackColor_Disabled_Btn;
					this.lbl_Queues_Img.Image = RainbowDockDesktopApp.Properties.Resources.Queues_Disabled;
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Switches the logout button look; Refresh repaints the panel and its children at once
		/// instead of waiting for the next paint message.
		/// </summary>
		public void Set_UControl_Button_Login_Logout(bool isButtonEnable, bool isLoggedIn)
		{
			try
			{
				isLogout_Enabled = isButtonEnable;
				if (isButtonEnable)
				{
					this.panel_LogoutMain.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.Btn_Back_127_50_Blue;
					this.lbl_LogoutMain_Text.ForeColor = Color.White;
					this.lbl_Logout_Img.Image = RainbowDockDesktopApp.Properties.Resources.Logout_Enabled;
					this.lbl_LogoutMain_Text.BackColor = BackColor_Enabled_Btn;
					this.lbl_Logout_Img.BackColor = BackColor_Enabled_Btn;
				}
				else
				{
					this.panel_LogoutMain.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.Btn_Back_127_50_Grey;
					this.lbl_LogoutMain_Text.ForeColor = ForColor_Disabled_BtnTxt;
					this.lbl_Logout_Img.Image = RainbowDockDesktopApp.Properties.Resources.Logout_Disabled;
					this.lbl_LogoutMain_Text.BackColor = BackColor_Disabled_Btn;
					this.lbl_Logout_Img.BackColor = BackColor_Disabled_Btn;
				}
				this.panel_LogoutMain.Refresh();
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Central state renderer: it first resets the card or clears the preparation flag, then
		/// tears down wrap-up for any status except Wrap-up, then sets the card icon, info lines
		/// and buttons for the status; a string matching no case changes only what the first two
		/// steps did.
		/// </summary>
		public void Set_All_CallStatus(string Agent_CallStatus, AgentStatus CurrentStatus, csGroupCallNotify GroupCallNotify)
		{
			try
			{
				#region Call Disconnect Duration Or Card

				// The listed statuses are live or held calls plus Unavailable; any other status,
				// including Wrap-up, Available and Logged out, takes the reset branch. For the
				// listed ones the preparation flag is cleared instead, so a later Wrap-up reads
				// Wrap-up instead of Preparation unless the flag is set again.
				if (Agent_CallStatus != "Ringing In (ACD)" && Agent_CallStatus != "Ringing Callback" && Agent_CallStatus != "Connected (ACD)" &&
					Agent_CallStatus != "Connected Callback" && Agent_CallStatus != "Ringing Scheduled" && Agent_CallStatus != "Connected Scheduled" &&
					Agent_CallStatus != "Ringing Contact" && Agent_CallStatus != "Connected Contact" && Agent_CallStatus != "Ringing Abandoned" &&
					Agent_CallStatus != "Connected Abandoned" && Agent_CallStatus != "Ringing In (Private)" && Agent_CallStatus != "Connected (Private)" &&
					Agent_CallStatus != "Held" && Agent_CallStatus != "Held Callback" && Agent_CallStatus != "Held Outbound" && Agent_CallStatus != "Unavailable")
				{
					//Stop Call Timmer for Card and Set back to default label when Call and Wrap-Up are Disconnected.
					this.uControl_CallStatus1.CallDuration_EndTimer();
					this.uControl_CallStatus1.Set_CallInfo_AllLables(String.Empty, CurrentStatus.Name, String.Empty, CurrentStatus.PhoneExtension);
				}
				else
				{
					//Stop isPreparation_time to Off
					ACDTabController.IsPreparationTimeOn_Wrapup = false;
				}

				#endregion
				//Call Wrap-up Reason and Reset IsUpdate_Wrapup when another call/state happen before wrap-up end.
				if (Agent_CallStatus != "Wrap-up")
				{
					//Reset IsUpdate_Wrapup to True
					IsUpdate_Wrapup = true;

					//Hide uControl_CallReasons_Combobox when Call/State situation except wrap-up, this is set to Default
					Show_CallStatusLine_CallReason(true, false);

					//Reset Wrap-up Send Button, Disable Both Wrap-up and Record Btns & Clear Timer on Dialog
					Set_UControl_Button_Wrapup(false);
					// Stopping the countdown here means every exit from wrap-up, including the
					// Available status the countdown itself sends, leaves no timer running;
					// Set_UControl_Button_Wrapup(false) above has already put --:-- on the label.
					this.Wrapup_EndTimer();
					// When ACDTabController's flag is false nothing is sent, and the reason row
					// has already been swapped back for the status card.
					if (ACDTabController.CurrentCallReason_IsSend)
					{
						//Call Send vACD Reason for Call before new call/state info show in call status
						this.uControl_CallReasons1.SendvACD_ReasonforCall();
					}
				}

				// Each case sets the card icon and label, the info lines where the call carries
				// them, and the availability and logout buttons; raise hand, queues and recording
				// are not touched here.
				switch (Agent_CallStatus)
				{
					case "Logged out":
						Image img_0 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Minus_Filled_Grey;
						this.uControl_CallStatus1.Set_CallStatus(img_0, "Logged out");

						// Logged out: availability is greyed with the go-available text while
						// logout stays enabled.
						Set_UControl_Button_Availability(false, false);
						Set_UControl_Button_Login_Logout(true, false);
						break;
					case "Unavailable":
						Image img_1 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Minus_Red;
						this.uControl_CallStatus1.Set_CallStatus(img_1, "Unavailable");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(String.Empty, CurrentStatus.Name, Agent_CallStatus, CurrentStatus.PhoneExtension);

						Set_UControl_Button_Availability(true, false);
						Set_UControl_Button_Login_Logout(true, true);
						break;
					case "Available":
						Image img_2 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Tick_Green;
						this.uControl_CallStatus1.Set_CallStatus(img_2, "Available");

						Set_UControl_Button_Availability(true, true);
						Set_UControl_Button_Login_Logout(true, true);
						break;
					// Ringing queue calls take caller number, group name and contacts from
					// GroupCallNotify; availability is greyed, and logout is allowed only when the
					// agent status's LogoutRinging flag is true.
					case "Ringing In (ACD)":
						Image img_3 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Arrow_Right_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_3, "Ringing");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(GroupCallNotify.CallerNumber, GroupCallNotify.GroupName,
																		 Agent_CallStatus, String.Empty, GroupCallNotify.ListContacts);

						Set_UControl_Button_Availability(false, true);
						Set_UControl_Button_Login_Logout(CurrentStatus.LogoutRinging, true);
						break;
					case "Ringing Callback":
						Image img_18 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Arrow_Right_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_18, "Ringing Callback");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(GroupCallNotify.CallerNumber, GroupCallNotify.GroupName,
																		 Agent_CallStatus, String.Empty, GroupCallNotify.ListContacts);

						Set_UControl_Button_Availability(false, true);
						Set_UControl_Button_Login_Logout(CurrentStatus.LogoutRinging, true);
						break;
					case "Ringing Scheduled":
						Image img_22 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Arrow_Right_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_22, "Ringing Scheduled");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(GroupCallNotify.CallerNumber, GroupCallNotify.GroupName,
																		 Agent_CallStatus, String.Empty, GroupCallNotify.ListContacts);

						Set_UControl_Button_Availability(false, true);
						Set_UControl_Button_Login_Logout(CurrentStatus.LogoutRinging, true);
						break;
					case "Ringing Contact":
						Image img_14 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Arrow_Right_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_14, "Ringing Contact");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(GroupCallNotify.CallerNumber, GroupCallNotify.GroupName,
																		 Agent_CallStatus, String.Empty, GroupCallNotify.ListContacts);

						Set_UControl_Button_Availability(false, true);
						Set_UControl_Button_Login_Logout(CurrentStatus.LogoutRinging, true);
						break;
					case "Ringing Abandoned":
						Image img_19 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Arrow_Right_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_19, "Ringing Abandoned");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(GroupCallNotify.CallerNumber, GroupCallNotify.GroupName,
																		 Agent_CallStatus, String.Empty, GroupCallNotify.ListContacts);

						Set_UControl_Button_Availability(false, true);
						Set_UControl_Button_Login_Logout(CurrentStatus.LogoutRinging, true);
						break;
					// Connected queue calls store the call's DBCallID on
					// ACDTabController.CurrentCall_SetOutcomeInfo, the same object whose StartTime
					// the Wrap-up case sets, and disable both availability and logout for the
					// length of the call.
					case "Connected (ACD)":
						Image img_4 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Tick_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_4, "Connected");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(GroupCallNotify.CallerNumber, GroupCallNotify.GroupName,
																		 Agent_CallStatus, String.Empty, GroupCallNotify.ListContacts);
						
						ACDTabController.CurrentCall_SetOutcomeInfo.DBCallID = GroupCallNotify.DBCallID;

						Set_UControl_Button_Availability(false, true);
						Set_UControl_Button_Login_Logout(false, true);
						break;
					case "Connected Callback":
						Image img_16 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Tick_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_16, "Connected Callback");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(GroupCallNotify.CallerNumber, GroupCallNotify.GroupName,
																		 Agent_CallStatus, String.Empty, GroupCallNotify.ListContacts);

						ACDTabController.CurrentCall_SetOutcomeInfo.DBCallID = GroupCallNotify.DBCallID;

						Set_UControl_Button_Availability(false, true);
						Set_UControl_Button_Login_Logout(false, true);
						break;
					case "Connected Scheduled":
						Image img_20 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Tick_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_20, "Connected Scheduled");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(GroupCallNotify.CallerNumber, GroupCallNotify.GroupName,
																		 Agent_CallStatus, String.Empty, GroupCallNotify.ListContacts);

						ACDTabController.CurrentCall_SetOutcomeInfo.DBCallID = GroupCallNotify.DBCallID;

						Set_UControl_Button_Availability(false, true);
						Set_UControl_Button_Login_Logout(false, true);
						break;
					case "Connected Contact":
						Image img_15 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Tick_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_15, "Connected Contact");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(GroupCallNotify.CallerNumber, GroupCallNotify.GroupName,
																		 Agent_CallStatus, String.Empty, GroupCallNotify.ListContacts);

						ACDTabController.CurrentCall_SetOutcomeInfo.DBCallID = GroupCallNotify.DBCallID;

						Set_UControl_Button_Availability(false, true);
						Set_UControl_Button_Login_Logout(false, true);
						break;
					case "Connected Abandoned":
						Image img_21 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Tick_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_21, "Connected Abandoned");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(GroupCallNotify.CallerNumber, GroupCallNotify.GroupName,
																		 Agent_CallStatus, String.Empty, GroupCallNotify.ListContacts);

						ACDTabController.CurrentCall_SetOutcomeInfo.DBCallID = GroupCallNotify.DBCallID;
						
						Set_UControl_Button_Availability(false, true);
						Set_UControl_Button_Login_Logout(false, true);
						break;
					// The setup runs only while IsUpdate_Wrapup is true. For example, two Wrap-up
					// updates in a row start only one countdown, because the first clears the flag
					// and only a non-wrap-up status sets it back.
					case "Wrap-up":
						if (this.IsUpdate_Wrapup)
						{
							Image img_5 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Minus_Blue;
							string wrapText = "Wrap-up";

							// Preparation replaces the Wrap-up label when the flag is set; the
							// call statuses listed at the top of this method clear it.
							if (ACDTabController.IsPreparationTimeOn_Wrapup)
								wrapText = "Preparation";

							this.uControl_CallStatus1.Set_CallStatus(img_5, wrapText);

							// Stamps the start of wrap-up on the current call's outcome info.
							ACDTabController.CurrentCall_SetOutcomeInfo.StartTime = DateTime.Now;

							Set_UControl_Button_Wrapup(true);

							// The countdown begins from the agent status's WrapUp_Remaining
							// seconds, and the same status object is kept to render Available when
							// it ends.
							Wrapup_StartTimer(CurrentStatus.WrapUp_Remaining, CurrentStatus);

							// During wrap-up the agent can still change availability but cannot
							// log out.
							Set_UControl_Button_Availability(true, true);
							Set_UControl_Button_Login_Logout(false, true);

							//Hide uControl_CallStatus1 and Show uControl_CallReasons1
							Show_CallStatusLine_CallReason(false, true);

							//Make IsUpdate_Wrapup False indicare all call status, agent sataus, agent presence updates are blocked.
							//Updates blocked because agent need to make wrap-up to Send before do another call or other action.
							IsUpdate_Wrapup = false;
						}
						break;
					// Off Hook, Occupied, held and private-call states leave both availability and
					// logout enabled, unlike queue calls.
					case "Off Hook":
						Image img_7 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Arrow_Up_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_7, "Off Hook");

						Set_UControl_Button_Availability(true, true);
						Set_UControl_Button_Login_Logout(true, true);
						break;
					case "Ringing Out (Private)":
						Image img_8 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Arrow_Left_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_8, "Ringing Out (Private)");

						// Private calls take the other party and call type from AgentStatus and
						// pass no contact list.
						this.uControl_CallStatus1.Set_CallInfo_AllLables(CurrentStatus.OtherParty, CurrentStatus.CallType, Agent_CallStatus, String.Empty, null);

						Set_UControl_Button_Availability(true, true);
						Set_UControl_Button_Login_Logout(true, true);
						break;
					case "Ringing In (Private)":
						Image img_9 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Arrow_Right_Orange;
						// Direction "O", in any case and with surrounding spaces ignored, swaps
						// the incoming arrow for the outgoing one that Ringing Out (Private) uses.
						if (CurrentStatus.Direction.ToUpper().Trim() == "O")
						{
							img_9 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Arrow_Left_Orange;
						}
						this.uControl_CallStatus1.Set_CallStatus(img_9, "Ringing");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(CurrentStatus.OtherParty, CurrentStatus.CallType, Agent_CallStatus, String.Empty, null);

						Set_UControl_Button_Availability(true, true);
						Set_UControl_Button_Login_Logout(true, true);
						break;
					case "Connected (Private)":
						Image img_10 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Tick_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_10, "Connected");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(CurrentStatus.OtherParty, CurrentStatus.CallType, Agent_CallStatus, String.Empty, null);

						Set_UControl_Button_Availability(true, true);
						Set_UControl_Button_Login_Logout(true, true);
						break;
					// Held states put the state name on the second info line in place of a group
					// name or call type.
					case "Held":
						Image img_11 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Square_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_11, "Held");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(CurrentStatus.OtherParty, "Held", Agent_CallStatus, String.Empty, null);

						Set_UControl_Button_Availability(true, true);
						Set_UControl_Button_Login_Logout(true, true);
						break;
					case "Held Callback":
						Image img_17 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Square_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_17, "Held Callback");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(CurrentStatus.OtherParty, "Held Callback", Agent_CallStatus, String.Empty, null);

						Set_UControl_Button_Availability(true, true);
						Set_UControl_Button_Login_Logout(true, true);
						break;
					case "Held Outbound":
						Image img_13 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Square_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_13, "Held Outbound");

						this.uControl_CallStatus1.Set_CallInfo_AllLables(CurrentStatus.OtherParty, "Held Outbound", Agent_CallStatus, String.Empty, null);

						Set_UControl_Button_Availability(true, true);
						Set_UControl_Button_Login_Logout(true, true);
						break;
					case "Occupied":
						Image img_12 = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Minus_Orange;
						this.uControl_CallStatus1.Set_CallStatus(img_12, "Occupied");

						Set_UControl_Button_Availability(true, true);
						Set_UControl_Button_Login_Logout(true, true);
						break;
					// Unknown status strings fall through without touching the card, after the
					// reset steps above have already run.
					default:
						break;
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Restores the connected look after a held queue call: the four named connected states
		/// keep their own label and anything else, such as Connected (ACD), shows Connected. Info
		/// lines are left as they were, and availability and logout are disabled as in the
		/// connected cases.
		/// </summary>
		public void Set_UnHoldACD_CallStatus(string Agent_CallStatus, AgentStatus CurrentStatus, csGroupCallNotify GroupCallNotify)
		{
			try
			{
				string CallStatus = "Connected";
				if (Agent_CallStatus == "Connected Callback")
				{
					CallStatus = "Connected Callback";
				}
				else if (Agent_CallStatus == "Connected Scheduled")
				{
					CallStatus = "Connected Scheduled";
				}
				else if (Agent_CallStatus == "Connected Contact")
				{
					CallStatus = "Connected Contact";
				}
				else if (Agent_CallStatus == "Connected Abandoned")
				{
					CallStatus = "Connected Abandoned";
				}
				else
				{
					CallStatus = "Connected";
				}

				Image img = RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Tick_Orange;
				this.uControl_CallStatus1.Set_CallStatus(img, CallStatus);
				Set_UControl_Button_Availability(false, true);
				Set_UControl_Button_Login_Logout(false, true);
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());

			}
		}

		/// <summary>
		/// Exactly one of the two row controls ends visible, or none when both arguments are false;
		/// ShowCallStatusLine wins when both are true.
		/// </summary>
		public void Show_CallStatusLine_CallReason(bool ShowCallStatusLine, bool ShowCallReasonLine)
		{
			try
			{
				//Remove layout panel controls first
				this.RemoveControlsFrom_tLP_inRowOne();

				if (ShowCallStatusLine)
				{
					this.uControl_CallStatus1.Show();
				}
				else if (ShowCallReasonLine)
				{
					// The reason picker appears only when primary outcomes are enabled in the
					// current settings and the current call has a CLI; otherwise the status card
					// is shown, so this branch never leaves the row empty.
					if (FormMain.controller.ACDTab_Controller.Current_ACD_Settings.PrimaryOutcomeEnable &&
						ACDTabController.CurrentCall_SetOutcomeInfo.CLI != null)
					{
						//Set Call Reason on Call Status Area
						this.uControl_CallReasons1.Fill_comboBox_ReasonforCall();
						this.uControl_CallReasons1.Location = new Point(5, 6);
						this.uControl_CallReasons1.Show();

						// Starts the primary combo box at NeglectingIndex_Primary instead of
						// whatever was selected before.
						this.uControl_CallReasons1.comboBox_CallReasons_Primary.SelectedIndex = this.uControl_CallReasons1.NeglectingIndex_Primary;
					}
					else
					{
						this.uControl_CallStatus1.Show();
					}
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Hides both row controls so that the caller can then show just one.
		/// </summary>
		private void RemoveControlsFrom_tLP_inRowOne()
		{
			try
			{
				this.uControl_CallReasons1.Hide();
				this.uControl_CallStatus1.Hide();
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Asks the controller to add wrap-up time for the agent's extension, under the shared
		/// click guard.
		/// </summary>
		private void uControl_Button_WrapupClock_Click()
		{
			if (IsBtnProcessing)
				return;
			try
			{
				if (!IsBtnProcessing)
				{
					IsBtnProcessing = true;
					FormMain.controller.ACDTab_Controller.SendvACD_IncrementWrapUpTime(FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.AgentExtension);
				}

			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
			finally
			{
				IsBtnProcessing = false;
			}
		}

		/// <summary>
		/// Asks the controller to end wrap-up for the agent's extension; this method itself changes
		/// no controls.
		/// </summary>
		private void uControl_Button_Wrapup_Click()
		{
			if (IsBtnProcessing)
				return;
			try
			{
				if (!IsBtnProcessing)
				{
					IsBtnProcessing = true;
					FormMain.controller.ACDTab_Controller.SendvACD_EndWrapUpTime(FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.AgentExtension);
				}

			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
			finally
			{
				IsBtnProcessing = false;
			}
		}

		/// <summary>
		/// Toggles recording from the controller's current IsPaused value, not from the button's
		/// look.
		/// </summary>
		private void uControl_Button_Recording_Click()
		{
			if (IsBtnProcessing)
				return;
			try
			{
				if (!IsBtnProcessing)
				{
					IsBtnProcessing = true;

					if (FormMain.controller.ACDTab_Controller.PauseResume_Controller.CurrentRecordingInfo.IsPaused)
						FormMain.controller.ACDTab_Controller.PauseResume_Controller.vRecordResumeCall();
					else
						FormMain.controller.ACDTab_Controller.PauseResume_Controller.vRecordPauseCall();
				}

			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
			finally
			{
				IsBtnProcessing = false;
			}
		}

		/// <summary>
		/// Sends the opposite of the agent's current RaiseHand flag, together with the agent and
		/// phone extensions.
		/// </summary>
		private void uControl_Button_RaiseHand_Click()
		{
			if (IsBtnProcessing)
				return;
			try
			{
				if (!IsBtnProcessing)
				{
					IsBtnProcessing = true;
					if (FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.RaiseHand)
						FormMain.controller.ACDTab_Controller.SendvACD_RaiseHand_Msg(FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.AgentExtension, false, FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.PhoneExtension);
					else
						FormMain.controller.ACDTab_Controller.SendvACD_RaiseHand_Msg(FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.AgentExtension, true, FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.PhoneExtension);
				}

			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
			finally
			{
				IsBtnProcessing = false;
			}
		}

		/// <summary>
		/// ChangeUnAvailability true always opens the reason dialog; false opens it only when the
		/// agent IsAvailable and the controller's Current_State is not Unavailable, and otherwise
		/// sends an Available request with an empty reason. Example: an Unavailable agent clicking
		/// the button gets the request sent directly, with no dialog.
		/// </summary>
		public void uControl_Button_Availability_Click(bool ChangeUnAvailability)
		{
			if (IsBtnProcessing)
				return;
			try
			{
				if (!IsBtnProcessing)
				{
					IsBtnProcessing = true;
					if (ChangeUnAvailability || ((FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.IsAvailable) &&
												 (FormMain.controller.ACDTab_Controller.Current_State != "Unavailable")))
					{
						using (SetAvailibility_DialogForm dlg = new SetAvailibility_DialogForm(FormMain.controller.ACDTab_Controller.Current_ACD_Settings.AbsenseReasons,
                                                                                               FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.IsAvailable, //Set_Mode
                                                                                               FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.UnAvailibilityReason))
						{
							// The overlay is shown before the modal dialog, which follows its size
							// and location through the event; unsubscribing after ShowDialog
							// returns works because delegates for the same target and method
							// compare equal.
							FormMain.controller.formMain.ShowOpacityForm(dlg);
							FormMain.controller.formMain.FormOpacity_SizeLocation_Changed += new System.EventHandler(dlg.SetSizeAndLocation);
							dlg.ShowDialog();
							FormMain.controller.formMain.FormOpacity_SizeLocation_Changed -= new System.EventHandler(dlg.SetSizeAndLocation);
							FormMain.controller.formMain.CloseOpacityForm();
						}
					}
					else
					{
						FormMain.controller.ACDTab_Controller.SendvACD_Available_Msg(FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.AgentExtension, true, String.Empty, FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.PhoneExtension);
					}
				}

			}
			catch (Exception Exp)
			{
				// Closing the overlay here keeps it from staying on screen when the dialog or its
				// setup throws.
				FormMain.controller.formMain.CloseOpacityForm();
				Log4Net.WriteLog(Exp.ToString());
			}
			finally
			{
				IsBtnProcessing = false;
			}
		}

		public void uControl_Button_Queues_Click()
		{
			if (IsBtnProcessing)
				return;
			try
			{

				if (!IsBtnProcessing)
				{
					IsBtnProcessing = true;
					// The agent status object stays locked for the whole modal dialog, so any
					// other code that locks it waits until the dialog closes.
					lock (FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus)
					{

						// The dialog receives the result of vACDConstants.Get_AgentStatus_Copy,
						// not the controller's object itself.
						using (Queues_DialogForm dlg = new Queues_DialogForm(vACDConstants.Get_AgentStatus_Copy(FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus)))
						{
							FormMain.controller.formMain.ShowOpacityForm(dlg);
							FormMain.controller.formMain.FormOpacity_SizeLocation_Changed += new System.EventHandler(dlg.SetSizeAndLocation);
							dlg.ShowDialog();
							FormMain.controller.formMain.FormOpacity_SizeLocation_Changed -= new System.EventHandler(dlg.SetSizeAndLocation);
							FormMain.controller.formMain.CloseOpacityForm();
						}
					}
				}
			}
			catch (Exception Exp)
			{
				FormMain.controller.formMain.CloseOpacityForm();
				Log4Net.WriteLog(Exp.ToString());
			}
			finally
			{
				IsBtnProcessing = false;
			}
		}

		/// <summary>
		/// Logs out only after the agent answers Yes to the MsgStr012 warning; No leaves everything
		/// unchanged.
		/// </summary>
		protected void uControl_Button_Logout_Click()
		{
			if (IsBtnProcessing)
				return;
			try
			{
				if (!IsBtnProcessing)
				{
					IsBtnProcessing = true;

					String Message = ResourceStrings.GetStr_FromResources("MsgStr012");
					if (System.Windows.Forms.MessageBox.Show(this, Message, "Rainbow Dock", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						lock (FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus)
						{
							// The button flag is set and the auto-reconnect status cleared before
							// the logout message is sent, all under the same lock on the agent
							// status.
							FormMain.controller.ACDTab_Controller.isLogoutClickedFromButton = true;
							FormMain.controller.ACDTab_Controller.AgentStatus_ForAutoReconnect = null;
							FormMain.controller.ACDTab_Controller.SendvACDLogoutMsg();
						}
					}
				}
			}
			catch (Exception Exp)
			{
				// Puts the cursor back to the default when the logout attempt throws.
				this.Cursor = System.Windows.Forms.Cursors.Default;
				Log4Net.WriteLog(Exp.ToString());
			}
			finally
			{
				IsBtnProcessing = false;
			}
		}

		/// <summary>
		/// Starts a new one-second timer and shows the first value straight away. Example: 75
		/// seconds shows 01:15 at once, while -1 leaves the label as it was.
		/// </summary>
		private void Wrapup_StartTimer(int WrapupTotalTime, AgentStatus _status_AfterWrapup)
		{
			try
			{
				Rmaining_WrapupTime = WrapupTotalTime;
				Wrapup_timer = new System.Windows.Forms.Timer();
				Wrapup_timer.Interval = 1000;
				Wrapup_timer.Tick += new System.EventHandler(Wrapup_tmr_Tick);
				Wrapup_timer.Enabled = true;
				if (Rmaining_WrapupTime > -1)
				{
					TimeSpan time = new TimeSpan(0, 0, Rmaining_WrapupTime);
					string formatedTime = time.ToString(@"mm\:ss");
					Set_UControl_Button_WrapupTimer_lblText(formatedTime);
				}
				status_AfterWrapup = _status_AfterWrapup;
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}


		/// <summary>
		/// Counts down one second per tick while more than one remains. Example: starting at 3 the
		/// label shows 00:03, then 00:02, then 00:01; on the next tick 1 is not above 1, so it
		/// shows 00:00 and renders Available with the saved status, and that call stops the timer
		/// through Wrapup_EndTimer. A start of 0 or -1 reaches that branch on the first tick.
		/// </summary>
		private void Wrapup_tmr_Tick(object sender, EventArgs e)
		{
			try
			{
				if (Rmaining_WrapupTime > 1)
				{
					Rmaining_WrapupTime--;
					TimeSpan time = new TimeSpan(0, 0, Rmaining_WrapupTime);
					string formatedTime = time.ToString(@"mm\:ss");
					Set_UControl_Button_WrapupTimer_lblText(formatedTime);
				}
				else
				{
					Set_UControl_Button_WrapupTimer_lblText("00:00");
					Set_All_CallStatus("Available", status_AfterWrapup, new csGroupCallNotify());
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Stops and disposes the timer only when it exists and is running; the field keeps its
		/// reference afterwards.
		/// </summary>
		private void Wrapup_EndTimer()
		{
			try
			{
				if (Wrapup_timer != null)
				{
					if (Wrapup_timer.Enabled)
					{
						Wrapup_timer.Stop();
						Wrapup_timer.Enabled = false;
						Wrapup_timer.Dispose();
					}
				}
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}
		}

		/// <summary>
		/// Looks up a localized string by resource key; on any failure it logs and returns an empty
		/// string, so the label is blanked instead of the caller failing.
		/// </summary>
		private static string GetStr_UControl_ACD_Resource(string StringName)
		{
			string str = string.Empty;

			try
			{
				ResourceFilesHelper helper = new ResourceFilesHelper();
				str = helper.GetString_Resource_MultiLingual(StringName);
			}
			catch (Exception Exp)
			{
				Log4Net.WriteLog(Exp.ToString());
			}

			return str;
		}

		#region Component Designer generated code

		/// <summary>
		/// Designer-created controls: each button is a background label or panel plus an icon label
		/// and a text label, and the public ones can be reached from outside this control.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbl_CallControlBackTop;
		private System.Windows.Forms.Label lbl_WrapupMain;
		private System.Windows.Forms.Label lbl_RaiseHandMain;
		private System.Windows.Forms.Label lbl_QueuesMain;
		private System.Windows.Forms.Label lbl_Wrapup_Img;
		private System.Windows.Forms.Label lbl_Queues_Img;
		private System.Windows.Forms.Label lbl_RaiseHand_Img;
		public System.Windows.Forms.Label lbl_WrapupTimer;
		private System.Windows.Forms.Label lbl_Logout_Img;
		private System.Windows.Forms.Label lbl_SetAvailable_Img;
		private UControl_CallReasons uControl_CallReasons1;
		public System.Windows.Forms.Label lbl_WrapupMain_Text;
		public System.Windows.Forms.Label lbl_RaiseHandMain_Text;
		public System.Windows.Forms.Label lbl_QueuesMain_Text;
		public System.Windows.Forms.Label lbl_SetAvailableMain_Text;
		public System.Windows.Forms.Label lbl_LogoutMain_Text;
		private System.Windows.Forms.Panel panel_SetAvailableMain;
		private System.Windows.Forms.Panel panel_LogoutMain;
		public UControl_ACD_vBoard_Stats uControl_ACD_vBoard_Stats1;
		private System.Windows.Forms.Panel panel_WrapupControls;
		private System.Windows.Forms.Panel panel_Recording;
		private System.Windows.Forms.Label lbl_Rec_Img;
		public System.Windows.Forms.Label lbl_Recording_Text;
		public System.Windows.Forms.Label lbl_CallResume_Timer;
		public UControl_CallStatus uControl_CallStatus1;

		/// <summary>
		/// Disposes the designer's components container before the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: ApplyResources fills position, size and text from the localized
		/// resources, and every part of a button, whether panel, icon or text label, is wired to
		/// that button's single click handler.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControl_ACD));
			this.lbl_WrapupTimer = new System.Windows.Forms.Label();
			this.lbl_WrapupMain_Text = new System.Windows.Forms.Label();
			this.lbl_RaiseHandMain_Text = new System.Windows.Forms.Label();
			this.lbl_QueuesMain_Text = new System.Windows.Forms.Label();
			this.panel_WrapupControls = new System.Windows.Forms.Panel();
			this.lbl_Wrapup_Img = new System.Windows.Forms.Label();
			this.uControl_ACD_vBoard_Stats1 = new UControl_ACD_vBoard_Stats();
			this.panel_Recording = new System.Windows.Forms.Panel();
			this.lbl_CallResume_Timer = new System.Windows.Forms.Label();
			this.lbl_Rec_Img = new System.Windows.Forms.Label();
			this.lbl_Recording_Text = new System.Windows.Forms.Label();
			this.uControl_CallReasons1 = new UControl_CallReasons();
			this.uControl_CallStatus1 = new UControl_CallStatus();
			this.panel_LogoutMain = new System.Windows.Forms.Panel();
			this.lbl_Logout_Img = new System.Windows.Forms.Label();
			this.lbl_LogoutMain_Text = new System.Windows.Forms.Label();
			this.panel_SetAvailableMain = new System.Windows.Forms.Panel();
			this.lbl_SetAvailable_Img = new System.Windows.Forms.Label();
			this.lbl_SetAvailableMain_Text = new System.Windows.Forms.Label();
			this.lbl_RaiseHand_Img = new System.Windows.Forms.Label();
			this.lbl_Queues_Img = new System.Windows.Forms.Label();
			this.lbl_QueuesMain = new System.Windows.Forms.Label();
			this.lbl_RaiseHandMain = new System.Windows.Forms.Label();
			this.lbl_CallControlBackTop = new System.Windows.Forms.Label();
			this.lbl_WrapupMain = new System.Windows.Forms.Label();
			this.panel_WrapupControls.SuspendLayout();
			this.panel_Recording.SuspendLayout();
			this.panel_LogoutMain.SuspendLayout();
			this.panel_SetAvailableMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbl_WrapupTimer
			// 
			resources.ApplyResources(this.lbl_WrapupTimer, "lbl_WrapupTimer");
			this.lbl_WrapupTimer.BackColor = System.Drawing.Color.FromArgb(27, 133, 224);
			this.lbl_WrapupTimer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_WrapupTimer.ForeColor = System.Drawing.Color.White;
			this.lbl_WrapupTimer.Name = "lbl_WrapupTimer";
			this.lbl_WrapupTimer.Click += new System.EventHandler(this.lbl_WrapupMain_Click);
			// 
			// lbl_WrapupMain_Text
			// 
			this.lbl_WrapupMain_Text.BackColor = System.Drawing.Color.FromArgb(27, 133, 224);
			this.lbl_WrapupMain_Text.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.lbl_WrapupMain_Text, "lbl_WrapupMain_Text");
			this.lbl_WrapupMain_Text.ForeColor = System.Drawing.Color.White;
			this.lbl_WrapupMain_Text.Name = "lbl_WrapupMain_Text";
			this.lbl_WrapupMain_Text.Click += new System.EventHandler(this.lbl_WrapupMain_Click);
			// 
			// lbl_RaiseHandMain_Text
			// 
			this.lbl_RaiseHandMain_Text.BackColor = System.Drawing.Color.FromArgb(27, 133, 224);
			this.lbl_RaiseHandMain_Text.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.lbl_RaiseHandMain_Text, "lbl_RaiseHandMain_Text");
			this.lbl_RaiseHandMain_Text.ForeColor = System.Drawing.Color.White;
			this.lbl_RaiseHandMain_Text.Name = "lbl_RaiseHandMain_Text";
			this.lbl_RaiseHandMain_Text.Click += new System.EventHandler(this.lbl_RaiseHandMain_Click);
			// 
			// lbl_QueuesMain_Text
			// 
			this.lbl_QueuesMain_Text.BackColor = System.Drawing.Color.FromArgb(27, 133, 224);
			this.lbl_QueuesMain_Text.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.lbl_QueuesMain_Text, "lbl_QueuesMain_Text");
			this.lbl_QueuesMain_Text.ForeColor = System.Drawing.Color.White;
			this.lbl_QueuesMain_Text.Name = "lbl_QueuesMain_Text";
			this.lbl_QueuesMain_Text.Click += new System.EventHandler(this.lbl_QueuesMain_Click);
			// 
			// panel_WrapupControls
			// 
			this.panel_WrapupControls.BackColor = System.Drawing.Color.FromArgb(27, 133, 224);
			this.panel_WrapupControls.Controls.Add(this.lbl_Wrapup_Img);
			this.panel_WrapupControls.Controls.Add(this.lbl_WrapupTimer);
			this.panel_WrapupControls.Controls.Add(this.lbl_WrapupMain_Text);
			this.panel_WrapupControls.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.panel_WrapupControls, "panel_WrapupControls");
			this.panel_WrapupControls.Name = "panel_WrapupControls";
			this.panel_WrapupControls.Click += new System.EventHandler(this.lbl_WrapupMain_Click);
			// 
			// lbl_Wrapup_Img
			// 
			this.lbl_Wrapup_Img.BackColor = System.Drawing.Color.FromArgb(27, 133, 224);
			this.lbl_Wrapup_Img.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_Wrapup_Img.Image = RainbowDockDesktopApp.Properties.Resources.End_wrapup_Enabled;
			resources.ApplyResources(this.lbl_Wrapup_Img, "lbl_Wrapup_Img");
			this.lbl_Wrapup_Img.Name = "lbl_Wrapup_Img";
			this.lbl_Wrapup_Img.Click += new System.EventHandler(this.lbl_WrapupMain_Click);
			// 
			// uControl_ACD_vBoard_Stats1
			// 
			this.uControl_ACD_vBoard_Stats1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.uControl_ACD_vBoard_Stats1, "uControl_ACD_vBoard_Stats1");
			this.uControl_ACD_vBoard_Stats1.Name = "uControl_ACD_vBoard_Stats1";
			// 
			// panel_Recording
			// 
			this.panel_Recording.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.Btn_Back_127_50_Grey;
			this.panel_Recording.Controls.Add(this.lbl_CallResume_Timer);
			this.panel_Recording.Controls.Add(this.lbl_Rec_Img);
			this.panel_Recording.Controls.Add(this.lbl_Recording_Text);
			this.panel_Recording.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.panel_Recording, "panel_Recording");
			this.panel_Recording.Name = "panel_Recording";
			this.panel_Recording.Click += new System.EventHandler(this.lbl_Recording_Click);
			// 
			// lbl_CallResume_Timer
			// 
			resources.ApplyResources(this.lbl_CallResume_Timer, "lbl_CallResume_Timer");
			this.lbl_CallResume_Timer.BackColor = System.Drawing.Color.Transparent;
			this.lbl_CallResume_Timer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_CallResume_Timer.ForeColor = System.Drawing.Color.White;
			this.lbl_CallResume_Timer.Name = "lbl_CallResume_Timer";
			this.lbl_CallResume_Timer.Click += new System.EventHandler(this.lbl_Recording_Click);
			// 
			// lbl_Rec_Img
			// 
			this.lbl_Rec_Img.BackColor = System.Drawing.Color.Transparent;
			this.lbl_Rec_Img.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_Rec_Img.Image = RainbowDockDesktopApp.Properties.Resources.vRecord_Resume;
			resources.ApplyResources(this.lbl_Rec_Img, "lbl_Rec_Img");
			this.lbl_Rec_Img.Name = "lbl_Rec_Img";
			this.lbl_Rec_Img.Click += new System.EventHandler(this.lbl_Recording_Click);
			// 
			// lbl_Recording_Text
			// 
			this.lbl_Recording_Text.BackColor = System.Drawing.Color.Transparent;
			this.lbl_Recording_Text.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.lbl_Recording_Text, "lbl_Recording_Text");
			this.lbl_Recording_Text.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
			this.lbl_Recording_Text.Name = "lbl_Recording_Text";
			this.lbl_Recording_Text.Click += new System.EventHandler(this.lbl_Recording_Click);
			// 
			// uControl_CallReasons1
			// 
			this.uControl_CallReasons1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.uControl_CallReasons1, "uControl_CallReasons1");
			this.uControl_CallReasons1.Name = "uControl_CallReasons1";
			// 
			// uControl_CallStatus1
			// 
			this.uControl_CallStatus1.BackColor = System.Drawing.Color.Transparent;
			this.uControl_CallStatus1.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.ACD_CallStatusBack_Sq;
			resources.ApplyResources(this.uControl_CallStatus1, "uControl_CallStatus1");
			this.uControl_CallStatus1.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
			this.uControl_CallStatus1.Name = "uControl_CallStatus1";
			// 
			// panel_LogoutMain
			// 
			resources.ApplyResources(this.panel_LogoutMain, "panel_LogoutMain");
			this.panel_LogoutMain.Controls.Add(this.lbl_Logout_Img);
			this.panel_LogoutMain.Controls.Add(this.lbl_LogoutMain_Text);
			this.panel_LogoutMain.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel_LogoutMain.Name = "panel_LogoutMain";
			this.panel_LogoutMain.Click += new System.EventHandler(this.lbl_LogoutMain_Click);
			// 
			// lbl_Logout_Img
			// 
			this.lbl_Logout_Img.BackColor = System.Drawing.Color.FromArgb(27, 133, 224);
			this.lbl_Logout_Img.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_Logout_Img.Image = RainbowDockDesktopApp.Properties.Resources.Logout_Enabled;
			resources.ApplyResources(this.lbl_Logout_Img, "lbl_Logout_Img");
			this.lbl_Logout_Img.Name = "lbl_Logout_Img";
			this.lbl_Logout_Img.Click += new System.EventHandler(this.lbl_LogoutMain_Click);
			// 
			// lbl_LogoutMain_Text
			// 
			this.lbl_LogoutMain_Text.BackColor = System.Drawing.Color.FromArgb(27, 133, 224);
			this.lbl_LogoutMain_Text.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.lbl_LogoutMain_Text, "lbl_LogoutMain_Text");
			this.lbl_LogoutMain_Text.ForeColor = System.Drawing.Color.White;
			this.lbl_LogoutMain_Text.Name = "lbl_LogoutMain_Text";
			this.lbl_LogoutMain_Text.Click += new System.EventHandler(this.lbl_LogoutMain_Click);
			// 
			// panel_SetAvailableMain
			// 
			resources.ApplyResources(this.panel_SetAvailableMain, "panel_SetAvailableMain");
			this.panel_SetAvailableMain.Controls.Add(this.lbl_SetAvailable_Img);
			this.panel_SetAvailableMain.Controls.Add(this.lbl_SetAvailableMain_Text);
			this.panel_SetAvailableMain.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel_SetAvailableMain.Name = "panel_SetAvailableMain";
			this.panel_SetAvailableMain.Click += new System.EventHandler(this.lbl_SetAvailableMain_Click);
			// 
			// lbl_SetAvailable_Img
			// 
			this.lbl_SetAvailable_Img.BackColor = System.Drawing.Color.FromArgb(27, 133, 224);
			this.lbl_SetAvailable_Img.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_SetAvailable_Img.Image = RainbowDockDesktopApp.Properties.Resources.SetAvailable_Enabled;
			resources.ApplyResources(this.lbl_SetAvailable_Img, "lbl_SetAvailable_Img");
			this.lbl_SetAvailable_Img.Name = "lbl_SetAvailable_Img";
			this.lbl_SetAvailable_Img.Click += new System.EventHandler(this.lbl_SetAvailableMain_Click);
			// 
			// lbl_SetAvailableMain_Text
			// 
			this.lbl_SetAvailableMain_Text.BackColor = System.Drawing.Color.FromArgb(27, 133, 224);
			this.lbl_SetAvailableMain_Text.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.lbl_SetAvailableMain_Text, "lbl_SetAvailableMain_Text");
			this.lbl_SetAvailableMain_Text.ForeColor = System.Drawing.Color.White;
			this.lbl_SetAvailableMain_Text.Name = "lbl_SetAvailableMain_Text";
			this.lbl_SetAvailableMain_Text.Click += new System.EventHandler(this.lbl_SetAvailableMain_Click);
			// 
			// lbl_RaiseHand_Img
			// 
			this.lbl_RaiseHand_Img.BackColor = System.Drawing.Color.FromArgb(27, 133, 224);
			this.lbl_RaiseHand_Img.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_RaiseHand_Img.Image = RainbowDockDesktopApp.Properties.Resources.RaiseHand_Raised;
			resources.ApplyResources(this.lbl_RaiseHand_Img, "lbl_RaiseHand_Img");
			this.lbl_RaiseHand_Img.Name = "lbl_RaiseHand_Img";
			this.lbl_RaiseHand_Img.Click += new System.EventHandler(this.lbl_RaiseHandMain_Click);
			// 
			// lbl_Queues_Img
			// 
			this.lbl_Queues_Img.BackColor = System.Drawing.Color.FromArgb(27, 133, 224);
			this.lbl_Queues_Img.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_Queues_Img.Image = RainbowDockDesktopApp.Properties.Resources.Queues_Enabled;
			resources.ApplyResources(this.lbl_Queues_Img, "lbl_Queues_Img");
			this.lbl_Queues_Img.Name = "lbl_Queues_Img";
			this.lbl_Queues_Img.Click += new System.EventHandler(this.lbl_QueuesMain_Click);
			// 
			// lbl_QueuesMain
			// 
			this.lbl_QueuesMain.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.lbl_QueuesMain, "lbl_QueuesMain");
			this.lbl_QueuesMain.ForeColor = System.Drawing.Color.White;
			this.lbl_QueuesMain.Name = "lbl_QueuesMain";
			this.lbl_QueuesMain.Click += new System.EventHandler(this.lbl_QueuesMain_Click);
			// 
			// lbl_RaiseHandMain
			// 
			this.lbl_RaiseHandMain.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.lbl_RaiseHandMain, "lbl_RaiseHandMain");
			this.lbl_RaiseHandMain.ForeColor = System.Drawing.Color.White;
			this.lbl_RaiseHandMain.Name = "lbl_RaiseHandMain";
			this.lbl_RaiseHandMain.Click += new System.EventHandler(this.lbl_RaiseHandMain_Click);
			// 
			// lbl_CallControlBackTop
			// 
			this.lbl_CallControlBackTop.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.lbl_CallControlBackTop.Image = RainbowDockDesktopApp.Properties.Resources.ACD_CallStatusBack;
			resources.ApplyResources(this.lbl_CallControlBackTop, "lbl_CallControlBackTop");
			this.lbl_CallControlBackTop.Name = "lbl_CallControlBackTop";
			// 
			// lbl_WrapupMain
			// 
			this.lbl_WrapupMain.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.lbl_WrapupMain, "lbl_WrapupMain");
			this.lbl_WrapupMain.ForeColor = System.Drawing.Color.White;
			this.lbl_WrapupMain.Image = RainbowDockDesktopApp.Properties.Resources.Btn_Back_127_50_Blue;
			this.lbl_WrapupMain.Name = "lbl_WrapupMain";
			this.lbl_WrapupMain.Click += new System.EventHandler(this.lbl_WrapupMain_Click);
			// 
			// UControl_ACD
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.panel_Recording);
			this.Controls.Add(this.panel_WrapupControls);
			this.Controls.Add(this.uControl_CallReasons1);
			this.Controls.Add(this.uControl_CallStatus1);
			this.Controls.Add(this.panel_LogoutMain);
			this.Controls.Add(this.panel_SetAvailableMain);
			this.Controls.Add(this.lbl_QueuesMain_Text);
			this.Controls.Add(this.lbl_RaiseHandMain_Text);
			this.Controls.Add(this.lbl_RaiseHand_Img);
			this.Controls.Add(this.lbl_Queues_Img);
			this.Controls.Add(this.lbl_QueuesMain);
			this.Controls.Add(this.lbl_RaiseHandMain);
			this.Controls.Add(this.lbl_CallControlBackTop);
			this.Controls.Add(this.lbl_WrapupMain);
			this.Controls.Add(this.uControl_ACD_vBoard_Stats1);
			this.DoubleBuffered = true;
			resources.ApplyResources(this, "$this");
			this.Name = "UControl_ACD";
			this.panel_WrapupControls.ResumeLayout(false);
			this.panel_WrapupControls.PerformLayout();
			this.panel_Recording.ResumeLayout(false);
			this.panel_Recording.PerformLayout();
			this.panel_LogoutMain.ResumeLayout(false);
			this.panel_SetAvailableMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
