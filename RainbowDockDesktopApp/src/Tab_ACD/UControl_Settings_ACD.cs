/*
 * Hosts the designer-built ACD sign-in panel with username, masked password and Save.
 */
namespace RainbowDockDesktopApp.Tab_ACD
{
    public partial class UControl_Settings_ACD : System.Windows.Forms.UserControl
    {
        public UControl_Settings_ACD()
        {
            InitializeComponent();
        }
    }
}
