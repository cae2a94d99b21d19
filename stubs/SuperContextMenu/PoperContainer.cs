/*
 * Stand-in for the SuperContextMenu popup library (not available here): a small working replacement
 * with the members the project calls. PopedCotainer (spelled as the callers spell it) is the base of
 * popup contents; PoperContainer shows any control as a drop-down under an anchor control and hides it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SuperContextMenu
{
    /// <summary>Base class of popup contents: a plain UserControl.</summary>
    public class PopedCotainer : UserControl
    {
        public PopedCotainer()
        {
        }
    }

    /// <summary>Drop-down that hosts one control and opens under an anchor.</summary>
    public class PoperContainer : ToolStripDropDown
    {
        private readonly Control m_content;
        private readonly ToolStripControlHost m_host;

        public PoperContainer(Control content)
        {
            m_content = content;
            AutoSize = false;
            DropShadowEnabled = false;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            m_host = new ToolStripControlHost(content);
            m_host.AutoSize = false;
            m_host.Padding = Padding.Empty;
            m_host.Margin = Padding.Empty;
            Items.Add(m_host);
        }

        /// <summary>Opens under the anchor, sized to the content's current size.</summary>
        public void Show(Control anchor)
        {
            Size size = m_content.Size;
            m_host.Size = size;
            Size = size;
            Show(anchor, new Point(0, anchor.Height));
        }
    }
}
