/*
 * A pop-up menu control that shows the current sort order, show-on-ringing flag and call-controls
 * state, and forwards the user's choices to the tab controller. SetInitials paints the saved
 * values without applying them. Row_Click maps any part of a row to one setter, which updates the
 * visuals and, when asked, applies the setting. The menu then raises ContextMenuCustom_Hide. The
 * only exception is the manage-contacts row, which opens a modal dialog and leaves the menu open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using JsonMessagesRainbow;
using LogApp;
using RainbowDockDesktopApp.Properties;
using SuperContextMenu;

namespace RainbowDockDesktopApp.Tab_BLF
{
	public partial class ContextMenuCustom_BLF_UC : PopedCotainer
	{
		/// <summary>
		/// Raised after every applied choice so the owner can close the pop-up. The empty default
		/// delegate means Invoke never meets a null event.
		/// </summary>
		public event EventHandler ContextMenuCustom_Hide = delegate { };

		/// <summary>
		/// Hover background for rows; the MouseLeave handlers restore white.
		/// </summary>
		Color SelectedColor = Color.FromArgb(245, 245, 245);

		public ContextMenuCustom_BLF_UC()
		{
			try
			{
				InitializeComponent();
			}
			catch (Exception ex)
			{
				Log4Net.WriteLog(ex.ToString(), LogType.Error);
			}
		}

		void Hide_This()
		{
			try
			{
				ContextMenuCustom_Hide.Invoke(this, new EventArgs());
			}
			catch (Exception ex)
			{
				Log4Net.WriteLog(ex.ToString(), LogType.Error);
			}
		}

		/// <summary>
		/// Passes false to every setter, so only ticks, tag and label colours change and nothing is
		/// sent to the controller.
		/// </summary>
		public void SetInitials(string SortBy, string ShowOnRinging, string ControlsState)
		{
			try
			{
				SetSortBy(SortBy, false);
				Set_ShowOnRinging(ShowOnRinging, false);
				Set_CallControls(ControlsState, false);
			}
			catch (Exception ex)
			{
				Log4Net.WriteLog(ex.ToString(), LogType.Error);
			}
		}

		private void Row_Click(object sender, EventArgs e)
		{
			try
			{
				// A row's panel, icon, label and tick all share this handler, so the sender is
				// compared against each of them. The manage-contacts row has no tick.
				if (sender == panel_HideShowContacts || sender == pB_HideShowContacts || sender == lbl_HideShowContacts)
				{
					UserSettings us = BLF_HelperMethods.GetCopy(FormMain.controller.BLFTab_Controller.SettingObj_BLF);

					using (ManageContacts_DialogForm manageContactsDialogForm = new ManageContacts_DialogForm())
					{
						// Dim the main form, keep the dialog aligned with it while it resizes or
						// moves, and position it once now. ShowDialog blocks until the dialog
						// closes. The handler is then removed before the using block disposes the
						// dialog, so later size changes never reach a disposed form.
						FormMain.controller.formMain.ShowOpacityForm(manageContactsDialogForm);
                        FormMain.controller.formMain.FormOpacity_SizeLocation_Changed += manageContactsDialogForm.SetSizeAndLocation;
						manageContactsDialogForm.SetSizeAndLocation(null, new EventArgs());
						manageContactsDialogForm.LoadGroups(us.BLFGroups, us.UserId);
						manageContactsDialogForm.ShowDialog();
						FormMain.controller.formMain.FormOpacity_SizeLocation_Changed -= manageContactsDialogForm.SetSizeAndLocation;
						FormMain.controller.formMain.CloseOpacityForm();
					}
				}
				else if (sender == panel_SortbyExtension || sender == pB_SortbyExtension || sender == lbl_SortbyExtension || sender == pB_SortbyExtension_Tick)
				{
					SetSortBy("Extension", true);
					Hide_This();
				}
				else if (sender == panel_SortbyName || sender == pB_SortbyName || sender == lbl_SortbyName || sender == pB_SortbyName_Tick)
				{
					SetSortBy("Name", true);
					Hide_This();
				}
				else if (sender == panel_ShowOnRinging || sender == pB_ShowOnRinging || sender == lbl_ShowOnRinging || sender == pB_ShowOnRinging_Tick)
				{
					// Toggles the stored state: a Tag of "0" becomes "1", and any other Tag,
					// including "1" or null, becomes "0".
					string value = "0";

					if ((string)panel_ShowOnRinging.Tag == "0")
						value = "1";

					Set_ShowOnRinging(value, true);
					Hide_This();
				}
				else if (sender == lbl_CallControls_ON)
				{
					Set_CallControls("ON", true);
					Hide_This();
				}
				else if (sender == lbl_CallControls_OFF)
				{
					Set_CallControls("OFF", true);
					Hide_This();
				}
				else if (sender == lbl_CallControls_AUTO)
				{
					Set_CallControls("AUTO", true);
					Hide_This();
				}
			}
			catch (Exception ex)
			{
				Log4Net.WriteLog(ex.ToString(), LogType.Error);
			}
		}

		private void SetSortBy(string SortBy, bool ApplySetting)
		{
			try
			{
				// Any value other than "Extension", including null, is treated as sorting by name,
				// so exactly one tick is visible.
				if (SortBy == "Extension")
				{
					pB_SortbyExtension_Tick.Show();
					pB_SortbyName_Tick.Hide();

					if (ApplySetting)
						FormMain.controller.BLFTab_Controller.ApplySettings_ContactsSortBy("Extension");
				}
				else
				{
					pB_SortbyExtension_Tick.Hide();
					pB_SortbyName_Tick.Show();

					if (ApplySetting)
						FormMain.controller.BLFTab_Controller.ApplySettings_ContactsSortBy("Name");
				}
			}
			catch (Exception ex)
			{
				Log4Net.WriteLog(ex.ToString(), LogType.Error);
			}
		}

		private void Set_ShowOnRinging(string ShowOnRinging, bool ApplySetting)
		{
			try
			{
				// The Tag holds the current state for Row_Click's toggle; only "1" shows the tick.
				panel_ShowOnRinging.Tag = ShowOnRinging;

				if (ShowOnRinging == "1")
					pB_ShowOnRinging_Tick.Show();
				else
					pB_ShowOnRinging_Tick.Hide();

				if (ApplySetting)
					FormMain.controller.BLFTab_Controller.ApplySettings_ShowOnRinging(ShowOnRinging);
			}
			catch (Exception ex)
			{
				Log4Net.WriteLog(ex.ToString(), LogType.Error);
			}
		}

		private void Set_CallControls(string ControlsState, bool ApplySetting)
		{
			try
			{
				// The active state's label turns blue and the other two turn grey. Any value other
				// than "AUTO" or "OFF", including null, falls through to ON.
				if (ControlsState == "AUTO")
				{
					lbl_CallControls_ON.ForeColor = Color.FromArgb(194, 190, 191);
					lbl_CallControls_OFF.ForeColor = Color.FromArgb(194, 190, 191);
					lbl_CallControls_AUTO.ForeColor = Color.FromArgb(27, 133, 224);

					if (ApplySetting)
						FormMain.controller.BLFTab_Controller.ApplySettings_CallControlsState("AUTO");
				}
				else if (ControlsState == "OFF")
				{
					lbl_CallControls_ON.ForeColor = Color.FromArgb(194, 190, 191);
					lbl_CallControls_OFF.ForeColor = Color.FromArgb(27, 133, 224);
					lbl_CallControls_AUTO.ForeColor = Color.FromArgb(194, 190, 191);

					if (ApplySetting)
						FormMain.controller.BLFTab_Controller.ApplySettings_CallControlsState("OFF");
				}
				else //ON
				{
					lbl_CallControls_ON.ForeColor = Color.FromArgb(27, 133, 224);
					lbl_CallControls_OFF.ForeColor = Color.FromArgb(194, 190, 191);
					lbl_CallControls_AUTO.ForeColor = Color.FromArgb(194, 190, 191);

					if (ApplySetting)
						FormMain.controller.BLFTab_Controller.ApplySettings_CallControlsState("ON");
				}
			}
			catch (Exception ex)
			{
				Log4Net.WriteLog(ex.ToString(), LogType.Error);
			}
		}

		/// <summary>
		/// The hover handlers are wired to the panel and to each of its child controls. Moving the
		/// pointer onto an icon or label raises that control's MouseEnter, which sets the highlight
		/// again.
		/// </summary>
		private void panel_HideShowContacts_MouseEnter(object sender, EventArgs e)
		{
			try
			{
				panel_HideShowContacts.BackColor = SelectedColor;
			}
			catch (Exception ex)
			{
				Log4Net.WriteLog(ex.ToString(), LogType.Error);
			}
		}

		private void panel_HideShowContacts_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				panel_HideShowContacts.BackColor = Color.White;
			}
			catch (Exception ex)
			{
				Log4Net.WriteLog(ex.ToString(), LogType.Error);
			}
		}

		private void panel_SortbyExtension_MouseEnter(object sender, EventArgs e)
		{
			try
			{
				panel_SortbyExtension.BackColor = SelectedColor;
			}
			catch (Exception ex)
			{
				Log4Net.WriteLog(ex.ToString(), LogType.Error);
			}
		}

		private void panel_SortbyExtension_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				panel_SortbyExtension.BackColor = Color.White;
			}
			catch (Exception ex)
			{
				Log4Net.WriteLog(ex.ToString(), LogType.Error);
			}
		}

		private void panel_SortbyName_MouseEnter(object sender, EventArgs e)
		{
			try
			{
				panel_SortbyName.BackColor = SelectedColor;
			}
			catch (Exception ex)
			{
				Log4Net.WriteLog(ex.ToString(), LogType.Error);
			}
		}

		private void panel_SortbyName_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				panel_SortbyName.BackColor = Color.White;
			}
			catch (Exception ex)
			{
				Log4Net.WriteLog(ex.ToString(), LogType.Error);
			}
		}

		private void panel_ShowOnRinging_MouseEnter(object sender, EventArgs e)
		{
			try
			{
				panel_ShowOnRinging.BackColor = SelectedColor;
			}
			catch (Exception ex)
			{
				Log4Net.WriteLog(ex.ToString(), LogType.Error);
			}
		}

		private void panel_ShowOnRinging_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				panel_ShowOnRinging.BackColor = Color.White;
			}
			catch (Exception ex)
			{
				Log4Net.WriteLog(ex.ToString(), LogType.Error);
			}
		}
	}
}
