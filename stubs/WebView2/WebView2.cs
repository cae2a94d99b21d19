/*
 * Stand-in for the Microsoft.Web.WebView2 WinForms control (an Edge browser renderer, which does not
 * run here): a plain Control with only the members the project calls. It renders no page; it keeps the
 * address it was asked to show (Source, or CoreWebView2.Navigate) and paints that address as text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>Engine environment; only its type name is used.</summary>
    public class CoreWebView2Environment
    {
    }

    /// <summary>Controller options; only its type name is used.</summary>
    public class CoreWebView2ControllerOptions
    {
    }

    /// <summary>The engine behind the control; Navigate hands the address back to the control.</summary>
    public class CoreWebView2
    {
        private readonly WinForms.WebView2 m_owner;

        internal CoreWebView2(WinForms.WebView2 owner)
        {
            m_owner = owner;
        }

        public string Source
        {
            get { return m_owner.Source == null ? null : m_owner.Source.ToString(); }
        }

        public void Navigate(string uri)
        {
            m_owner.Source = new Uri(uri, UriKind.Absolute);
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    /// <summary>Creation properties; only its type is used (assigned null).</summary>
    public class CoreWebView2CreationProperties
    {
    }

    public class WebView2 : Control, ISupportInitialize
    {
        private Uri m_source;
        private CoreWebView2 m_core;

        public bool AllowExternalDrop { get; set; }

        public CoreWebView2CreationProperties CreationProperties { get; set; }

        public Color DefaultBackgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public double ZoomFactor { get; set; } = 1D;

        /// <summary>The address the control was last asked to show.</summary>
        public Uri Source
        {
            get { return m_source; }
            set
            {
                m_source = value;
                Invalidate();
            }
        }

        /// <summary>Null until EnsureCoreWebView2Async has run, as with the real control.</summary>
        public CoreWebView2 CoreWebView2
        {
            get { return m_core; }
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null, CoreWebView2ControllerOptions controllerOptions = null)
        {
            if (m_core == null)
                m_core = new CoreWebView2(this);
            return Task.FromResult(0);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_source != null)
                TextRenderer.DrawText(e.Graphics, m_source.ToString(), Font, ClientRectangle, ForeColor,
                    TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }
    }
}
