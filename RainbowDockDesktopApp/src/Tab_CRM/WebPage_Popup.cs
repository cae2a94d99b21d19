/*
 * Shows a help-desk web page in a resizable window built around an embedded WebView2 browser, with
 * a clickable link strip on top and a "No record found." label used when there is nothing to show.
 * The constructor reads the selected CRM setting, builds the layout, creates the browser, sets the
 * caption and raises the window. The Load handler then restores the saved bounds and decides
 * whether to navigate, and Navigate repeats that decision for a window that already exists. Window
 * bounds are stored as a comma-separated string in user settings on every close attempt and read
 * back on load. A static timestamp lets other code ask whether any popup was raised in the last
 * two seconds.
 */
using LogApp;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WebView2 = Microsoft.Web.WebView2.WinForms.WebView2;

namespace RainbowDockDesktopApp.Tab_CRM
{

    /// <summary>
    /// One instance holds one contact id and url type at a time; callers either create a new
    /// instance or reuse one through Navigate.
    /// </summary>
    public class WebPage_Popup : Form
    {

        /// <summary>
        /// Compared against exact strings such as "Contact", "Log Call", "New Ticket" and "Blank";
        /// any other value leaves the caption unchanged and loads no page.
        /// </summary>
        public string urlType = @"Contact";

        private struct Navigation_LableTexts
        {
            public const string Contact = @"Go to Contact Detail";
            public const string LogaCall = @"Go to Log a Call";
            public const string Email = @"Go to Email";
            public const string NewContact = @"Go to New Contact";
            public const string Account = @"Go to Account Detail";
            public const string NewAccount = @"Go to New Account";
            public const string Customer = @"Go to Customer Detail";
            public const string NewCustomer = @"Go to New Customer";
            public const string Task = @"Go to Task";
            public const string NewTask = @"Go to New Task";
            public const string NewTicket = @"Go to New Ticket";
        }
        /// <summary>
        /// Last state that was not minimized, recorded on every client size change, so raising the
        /// window can bring it back maximized rather than always normal. It starts as Normal, the
        /// enum default.
        /// </summary>
        private FormWindowState WindowStateLast;
        /// <summary>
        /// Text form of the chosen CRM, compared with CRM.Freshservice.ToString() before any
        /// navigation; while it holds the None default, no page is ever loaded.
        /// </summary>
        private string SelectedCRM = CRM.None.ToString();

        /// <summary>
        /// Created in code by WebView2_Load rather than by the designer, so the show and hide
        /// helpers must check it for null.
        /// </summary>
        private WebView2 webView21;

        /// <summary>
        /// Order matters: InitializeComponent must run before anything touches the labels, and
        /// IsNoContactFound runs before the browser exists, which its null checks allow for.
        /// Navigation itself waits for the Load event. Any exception is logged, and the caller
        /// still receives the form, possibly only partly built.
        /// </summary>
        public WebPage_Popup(string cid, string urltype)
        {
            try
            {
                SelectedCRM = FormMain.controller.CRMTab_Controller.CRM_Settings.CRM_SelectedCRM; // Navigation setting
                this.ContactId = cid;
                this.urlType = urltype;
                InitializeComponent();
                IsNoContactFound(false);
                WebView2_Load();
                Set_Navigation_Texts(urltype);
                BringThisFormToTop();
            }
            catch (Exception e)
            {
                Log4Net.WriteLog(e.ToString(), LogType.Error);
            }
        }

        /// <summary>
        /// Runs once, when the form is first shown. A contact id is required except for "New
        /// Ticket"; with an empty id the page area is replaced by the no-record label.
        /// </summary>
        private void WebPage_Popup_Load(object sender, EventArgs e)
        {
            try
            {
                // Done here rather than in the constructor; StartPosition is Manual, so the
                // location set here is the one the window opens at.
                RestoreLocationandSize();
                if (ContactId != string.Empty || urlType == "New Ticket")  // in special case don't need CID .. like "New Ticket"
                {
                    if (SelectedCRM == CRM.Freshservice.ToString()) //Navigation setting
                    {
                        Freshservice_Navigate();
                    }
                }
                else
                {
                    IsNoContactFound(true);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        /// <summary>
        /// Reuse path for an existing window: it updates the id and type, caption and z-order, then
        /// repeats the Load decision. Unlike Load, it first shows the browser and link again, so a
        /// window that was showing the no-record label can recover. The two try blocks are
        /// separate, so a failure while setting the caption still lets navigation run.
        /// </summary>
        public void Navigate(string cid, string urltype)
        {
            try
            {
                this.ContactId = cid;
                this.urlType = urltype;
                Set_Navigation_Texts(urltype);
                BringThisFormToTop();
            }
            catch (Exception e)
            {
                Log4Net.WriteLog(e.ToString(), LogType.Error);
            }

            try
            {
                if (ContactId != string.Empty || urlType == "New Ticket") // in special case don't need CID .. like "New Ticket"
                {
                    IsNoContactFound(false);
                    if (SelectedCRM == CRM.Freshservice.ToString()) //Navigation setting
                    {
                        Freshservice_Navigate();
                    }
                }
                else
                {
                    IsNoContactFound(true);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }
        /// <summary>
        /// Only "New Ticket" loads a page: the address comes from the help-desk controller. Every
        /// other type is ignored here, so the browser keeps whatever it last showed.
        /// </summary>
        private void Freshservice_Navigate()
        {
            try
            {
                if (urlType == "New Ticket")
                {
                    string URL_NewTicket = FormMain.controller.CRMTab_Controller.freshService_CRM.Get_NewTicket_URL();
                    Log4Net.WriteLog(@"Freshservice URL NewTicket: " + URL_NewTicket, LogType.Info);
                    WebView2_Navigate(URL_NewTicket);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        /// <summary>
        /// Clicking the link re-runs Navigate with the current id and type, which raises the window
        /// and reloads the same page.
        /// </summary>
        private void lbl_NavigationLink_Click(object sender, EventArgs e)
        {
            try
            {
                Navigate(ContactId, urlType); //Navigation setting
                
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        /// <summary>
        /// true shows only the no-record label; false shows the link and the browser. The browser
        /// is null during the constructor's first call, because WebView2_Load runs after it.
        /// </summary>
        private void IsNoContactFound(bool Value)
        {
            try
            {
                if (Value)
                {
                    this.lbl_NavigationLink.Hide();
                    if (webView21 != null)
                    {
                        this.webView21.Hide();
                    }
                    this.lbl_NoContactFound.Show();
                }
                else
                {
                    this.lbl_NoContactFound.Hide();
                    this.lbl_NavigationLink.Show();
                    if (webView21 != null)
                    {
                        this.webView21.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        /// <summary>
        /// "Blank" is used when a reusable window is hidden on close, and it changes only the
        /// caption, so the link keeps its previous text.
        /// </summary>
        private void Set_Navigation_Texts(string urltype)
        {
            try
            {
                if (urltype == @"Contact")
                {
                    if (SelectedCRM == CRM.Freshservice.ToString())  // Navigation setting
                    {
                        this.Text = @"RainbowDock - Contact Detail";
                        this.lbl_NavigationLink.Text = @"Go to Contact Detail";
                    }
                    else
                    {
                        this.Text = @"RainbowDock - Contact Detail";
                        this.lbl_NavigationLink.Text = @"Go to Contact Detail";
                    }
                }
                else if (urltype == "New Contact")
                {
                    this.Text = @"RainbowDock - New Contact";
                    this.lbl_NavigationLink.Text = @"Go to New Contact";
                }
                else if (urltype == "Log Call")
                {
                    this.Text = @"RainbowDock - Log a Call";
                    this.lbl_NavigationLink.Text = @"Go to Log a Call";
                }
                else if (urltype == "New Ticket")
                {
                    this.Text = @"RainbowDock - Ticket";
                    this.lbl_NavigationLink.Text = @"Go to New Ticket";
                }
                else if (urltype == "Blank")
                {
                    this.Text = @"RainbowDock";
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }
        /// <summary>
        /// Runs on every close attempt, including those the controller cancels in order to hide a
        /// reusable window, so bounds are saved each time.
        /// </summary>
        private void WebPage_Popup_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                SavingLocationandSize();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }
        /// <summary>
        /// Reads "x,y,width,height" from user settings. For example, "100,50,900,600" places the
        /// window at (100,50) with size 900×600; "100,50" moves it but keeps the current size; an
        /// empty setting puts it at (0,0). A non-numeric part makes int.Parse throw, and because
        /// Size and Location are assigned only at the end, the form then stays where it was.
        /// </summary>
        private void RestoreLocationandSize()
        {
            try
            {
                // Holding Shift while the form loads skips the restore entirely.
                if ((ModifierKeys & Keys.Shift) == 0)
                {
                    var bounds = Properties.Settings.Default.InitialLocationFormWebPage;
                    Point position = new Point(0, 0);
                    Size size = this.Size;
                    if (!string.IsNullOrWhiteSpace(bounds))
                    {
                        var comps = bounds.Split(',');
                        if (comps.Length >= 2)
                        {
                            position = new Point(int.Parse(comps[0]), int.Parse(comps[1]));
                        }
                        if (comps.Length >= 4)
                        {
                            size = new Size(int.Parse(comps[2]), int.Parse(comps[3]));
                        }
                    }
                    this.Size = size;
                    this.Location = position;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }
        private void SavingLocationandSize()
        {
            try
            {
                // Holding Shift while closing skips saving, so the previously stored bounds
                // remain.
                if ((ModifierKeys & Keys.Shift) == 0)
                {
                    Point position = this.Location;
                    Size size = this.Size;
                    // When the window is minimized or maximized, Location and Size do not describe
                    // the normal window, so RestoreBounds is stored instead.
                    if (this.WindowState != FormWindowState.Normal) // if Minimize... restoring values
                    { position = this.RestoreBounds.Location; size = this.RestoreBounds.Size; }
                    var x = position.X;
                    var y = position.Y;
                    var width = size.Width;
                    var height = size.Height;
                    // Clamps keep a restored window reachable and usable: x and y at least 20,
                    // width at least 300, height at least 200. For example, a window at (-8,5)
                    // sized 250×150 is stored as "20,20,300,200".
                    if (x < 20) { x = 20; }
                    if (y < 20) { y = 20; }
                    if (width < 300) { width = 300; }
                    if (height < 200) { height = 200; }
                    var bounds = string.Join(",", new[] { x, y, width, height });
                    Properties.Settings.Default.InitialLocationFormWebPage = bounds;
                    Properties.Settings.Default.Save();
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }
        /// <summary>
        /// Setting TopMost and then clearing it brings the window above others without leaving it
        /// pinned there. The timestamp is set first, so isKeepPopupOnTop reports true for the next
        /// two seconds.
        /// </summary>
        private void BringThisFormToTop()
        {
            try
            {
                KeepOnTop_Time = DateTime.Now;
                Restore_FormWindowState();
                this.TopMost = true;
                this.BringToFront();
                this.TopMost = false;
            }
            catch (Exception e)
            {
                Log4Net.WriteLog(e.ToString(), LogType.Error);
            }
        }

        /// <summary>
        /// Static, so all popups share it: whichever popup was raised most recently sets it.
        /// </summary>
        private static DateTime KeepOnTop_Time = DateTime.MinValue;
        /// <summary>
        /// Returns true only when the CRM tab is licensed and a popup was raised less than 2000 ms
        /// ago. For example, asking 1500 ms after the raise gives true, and asking 3000 ms after
        /// gives false. Within 10 s of the raise the elapsed time is always logged; after that, it
        /// is logged only when dock logging is on.
        /// </summary>
        public static bool isKeepPopupOnTop()
        {
            bool value = false;
            try
            {
                if (FormMain.controller.mainSettings.CRMTab_Licensed)
                {
                    TimeSpan date1 = DateTime.Now.Subtract(KeepOnTop_Time);
                    String timeDifference = @"Total TimeSpan Passed: " + date1.ToString();
                    var TotalMilliseconds = date1.TotalMilliseconds;
                    if (TotalMilliseconds < 10000.0)  // if greater that 10 seconds... don't show message in log file
                    {
                        timeDifference = @"Total MiliSeconds Passed: " + TotalMilliseconds;
                        Log4Net.WriteLog(@"FormMain Asking To CRM Popup - KeepOnTop_Time [ " + KeepOnTop_Time.ToString() + @" ]. After popup open " + timeDifference, LogType.Error);
                    }
                    else if (FormMain.Enable_DockLogging == true)
                    {
                        Log4Net.WriteLog(@"FormMain Asking To CRM Popup - KeepOnTop_Time [ " + KeepOnTop_Time.ToString() + @" ]. After popup open " + timeDifference, LogType.Error);
                    }
                    // Elapsed time is measured again here, so it can differ slightly from the
                    // logged value.
                    if (DateTime.Now.Subtract(KeepOnTop_Time).TotalMilliseconds < 2000.0)
                    {
                        value = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
            return value;
        }
        /// <summary>
        /// Takes the window out of the minimized state, returning it to maximized when that was its
        /// last non-minimized state.
        /// </summary>
        private void Restore_FormWindowState()
        {
            try
            {
                if (WindowStateLast == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    this.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }
        /// <summary>
        /// Minimized is ignored, so the remembered value is always a state worth returning to.
        /// </summary>
        private void WebPage_Popup_ClientSizeChanged(object sender, EventArgs e)
        {
            try
            { 
                var windowState = WindowState;
                if (windowState == FormWindowState.Normal || windowState == FormWindowState.Maximized)  // When minimized don't remember the value
                {
                    this.WindowStateLast = windowState;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        /// <summary>
        /// Creates the browser with about:blank as its first page and docks it to fill the lower
        /// panel, which also holds the no-record label. The engine starts without being awaited, so
        /// CoreWebView2 can still be null when the first navigation happens.
        /// </summary>
        private void WebView2_Load()
        {
            try
            {
                this.webView21 = new WebView2();
                ((System.ComponentModel.ISupportInitialize)(this.webView21)).BeginInit();
                webView21.AllowExternalDrop = true;
                webView21.CreationProperties = null;
                webView21.DefaultBackgroundColor = System.Drawing.Color.White;
                webView21.Location = new System.Drawing.Point(0, 20);
                webView21.Name = "webView21";
                webView21.Size = new System.Drawing.Size(800, 406);
                webView21.Source = new System.Uri("about:blank", System.UriKind.Absolute);
                webView21.TabIndex = 0;
                webView21.ZoomFactor = 1D;
                webView21.Dock = DockStyle.Fill;
                this.panel_In_TLP_Row2.Controls.Add(webView21);
                // The returned task is not awaited; the constructor carries on while the engine
                // starts.
                this.webView21.EnsureCoreWebView2Async(null, null);
                ((System.ComponentModel.ISupportInitialize)(this.webView21)).EndInit();

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }
        /// <summary>
        /// Uses CoreWebView2.Navigate once the engine is ready; before that, the address is handed
        /// to the control through Source. The address must be absolute, or the Uri constructor
        /// throws and the error is logged.
        /// </summary>
        private void WebView2_Navigate(string urlString)
        {
            try
            {
                string naviToUrl = urlString;
                if (webView21 != null && webView21.CoreWebView2 != null)
                {
                    this.webView21.CoreWebView2.Navigate(naviToUrl);
                }
                else
                {
                    webView21.Source = new Uri(naviToUrl, UriKind.Absolute);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        #region Windows FormDesigner generated code
        private System.Windows.Forms.TableLayoutPanel tlp_Main;
        private System.Windows.Forms.Panel panel_In_TLP_Row2;
        private System.Windows.Forms.Label lbl_NoContactFound;
        private System.Windows.Forms.Panel panel_In_TLP_Row1;
        private System.Windows.Forms.Label lbl_NavigationLink;
        /// <summary>
        /// Empty means no contact. Together with urlType, it decides whether a page or the
        /// no-record label is shown.
        /// </summary>
        private string ContactId = string.Empty;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows FormDesigner generated code
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebPage_Popup));
            this.tlp_Main = new System.Windows.Forms.TableLayoutPanel();
            this.panel_In_TLP_Row2 = new System.Windows.Forms.Panel();
            this.lbl_NoContactFound = new System.Windows.Forms.Label();
            this.panel_In_TLP_Row1 = new System.Windows.Forms.Panel();
            this.lbl_NavigationLink = new System.Windows.Forms.Label();
            this.tlp_Main.SuspendLayout();
            this.panel_In_TLP_Row2.SuspendLayout();
            this.panel_In_TLP_Row1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Main
            // 
            this.tlp_Main.ColumnCount = 1;
            this.tlp_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Main.Controls.Add(this.panel_In_TLP_Row2, 0, 1);
            this.tlp_Main.Controls.Add(this.panel_In_TLP_Row1, 0, 0);
            this.tlp_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Main.Location = new System.Drawing.Point(0, 0);
            this.tlp_Main.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Main.Name = "tlp_Main";
            this.tlp_Main.RowCount = 2;
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Main.Size = new System.Drawing.Size(784, 561);
            this.tlp_Main.TabIndex = 130;
            // 
            // panel_In_TLP_Row2
            // 
            this.panel_In_TLP_Row2.Controls.Add(this.lbl_NoContactFound);
            this.panel_In_TLP_Row2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_In_TLP_Row2.Location = new System.Drawing.Point(0, 25);
            this.panel_In_TLP_Row2.Margin = new System.Windows.Forms.Padding(0);
            this.panel_In_TLP_Row2.Name = "panel_In_TLP_Row2";
            this.panel_In_TLP_Row2.Size = new System.Drawing.Size(784, 536);
            this.panel_In_TLP_Row2.TabIndex = 0;
            // 
            // lbl_NoContactFound
            // 
            this.lbl_NoContactFound.BackColor = System.Drawing.Color.Transparent;
            this.lbl_NoContactFound.Font = new System.Drawing.Font("Open Sans", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_NoContactFound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(30)))), ((int)(((byte)(45)))));
            this.lbl_NoContactFound.Location = new System.Drawing.Point(0, 0);
            this.lbl_NoContactFound.Name = "lbl_NoContactFound";
            this.lbl_NoContactFound.Size = new System.Drawing.Size(250, 50);
            this.lbl_NoContactFound.TabIndex = 1;
            this.lbl_NoContactFound.Text = "No record found.";
            this.lbl_NoContactFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_In_TLP_Row1
            // 
            this.panel_In_TLP_Row1.Controls.Add(this.lbl_NavigationLink);
            this.panel_In_TLP_Row1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_In_TLP_Row1.Location = new System.Drawing.Point(0, 0);
            this.panel_In_TLP_Row1.Margin = new System.Windows.Forms.Padding(0);
            this.panel_In_TLP_Row1.Name = "panel_In_TLP_Row1";
            this.panel_In_TLP_Row1.Size = new System.Drawing.Size(784, 25);
            this.panel_In_TLP_Row1.TabIndex = 1;
            // 
            // lbl_NavigationLink
            // 
            this.lbl_NavigationLink.AutoSize = true;
            this.lbl_NavigationLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_NavigationLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_NavigationLink.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(30)))), ((int)(((byte)(45)))));
            this.lbl_NavigationLink.Location = new System.Drawing.Point(21, 4);
            this.lbl_NavigationLink.Name = "lbl_NavigationLink";
            this.lbl_NavigationLink.Size = new System.Drawing.Size(94, 15);
            this.lbl_NavigationLink.TabIndex = 0;
            this.lbl_NavigationLink.Text = "Go to Log a Call";
            this.lbl_NavigationLink.Click += new System.EventHandler(this.lbl_NavigationLink_Click);
            // 
            // WebPage_Popup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.tlp_Main);
            this.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "WebPage_Popup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "RainbowDock - Contact Detail";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WebPage_Popup_FormClosing);
            this.Load += new System.EventHandler(this.WebPage_Popup_Load);
            this.ClientSizeChanged += new System.EventHandler(this.WebPage_Popup_ClientSizeChanged);
            this.tlp_Main.ResumeLayout(false);
            this.panel_In_TLP_Row2.ResumeLayout(false);
            this.panel_In_TLP_Row1.ResumeLayout(false);
            this.panel_In_TLP_Row1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Windows FormDesigner generated code
        #endregion Windows FormDesigner generated code
    }
}
