// Stand-in for the WebView2 browser off Windows: it shows the address it loads.
namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Navigation here is synchronous: NavigationStarting handlers run inside Navigate, and only an
    /// uncancelled address reaches the label text.
    /// </summary>
    public enum CoreWebView2HostResourceAccessKind
    {
        DenyCors
    }

    public class CoreWebView2Environment
    {
        public static Task<CoreWebView2Environment> CreateAsync(string? browserExecutableFolder, string userDataFolder)
        {
            Directory.CreateDirectory(userDataFolder);
            return Task.FromResult(new CoreWebView2Environment());
        }
    }

    public class CoreWebView2Settings
    {
        public bool AreDefaultContextMenusEnabled { get; set; }
        public bool AreDevToolsEnabled { get; set; }
    }

    public class CoreWebView2NavigationStartingEventArgs(string uri)
    {
        public string Uri { get; } = uri;
        public bool Cancel { get; set; }
    }

    public class CoreWebView2(Control view)
    {
        public CoreWebView2Settings Settings { get; } = new();

        public event EventHandler<CoreWebView2NavigationStartingEventArgs>? NavigationStarting;

        /// <summary>
        /// Ignores the mapping, unlike WebView2, which serves folderPath under hostName.
        /// </summary>
        public void SetVirtualHostNameToFolderMapping(string hostName, string folderPath, CoreWebView2HostResourceAccessKind accessKind)
        {
        }

        public void Navigate(string uri)
        {
            CoreWebView2NavigationStartingEventArgs e = new(uri);
            NavigationStarting?.Invoke(this, e);
            if (!e.Cancel)
                view.Text = uri;
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Label
    {
        public Core.CoreWebView2 CoreWebView2 { get; private set; } = null!;

        public Task EnsureCoreWebView2Async(Core.CoreWebView2Environment environment)
        {
            CoreWebView2 = new(this);
            return Task.CompletedTask;
        }
    }
}
