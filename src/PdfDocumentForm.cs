/*
 * Displays a PDF file in a WebView2 browser control inside a tabbed document form, next to a
 * file-properties tab. The browser is set up only after the form is shown. It serves the file's
 * folder under a virtual HTTPS host and cancels navigation anywhere else. Loading errors go to
 * HandleFailure.
 */
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Desktop.WinForms;

public sealed class PdfDocumentForm : SharedFileDocumentForm
{
    private readonly WebView2 _pdf;

    public PdfDocumentForm(string path, Action<Exception, string> exceptionReporter)
        : base(path, exceptionReporter, "PDF")
    {
        _pdf = new WebView2 { Dock = DockStyle.Fill };
        TabControl tabs = CreateTabs();
        var pdfTab = new TabPage("PDF");
        pdfTab.Controls.Add(_pdf);
        tabs.TabPages.Add(pdfTab);
        AddPropertiesTab(tabs, "File properties");
        Controls.Add(tabs);
        // LoadAsync catches its own exceptions, so this async handler does not throw.
        Shown += async (_, _) => await LoadAsync();
        FormClosed += (_, _) => _pdf.Dispose();
    }

    private async Task LoadAsync()
    {
        try
        {
            CoreWebView2Environment environment = await WebView2EnvironmentFactory.CreateForCurrentApplicationAsync();
            await _pdf.EnsureCoreWebView2Async(environment);
            Microsoft.Web.WebView2.Core.CoreWebView2 core = _pdf.CoreWebView2;
            core.Settings.AreDefaultContextMenusEnabled = false;
            core.Settings.AreDevToolsEnabled = false;
            const string host = "pdf-document.local";
            core.SetVirtualHostNameToFolderMapping(host, Path.GetDirectoryName(FilePath)!, Microsoft.Web.WebView2.Core.CoreWebView2HostResourceAccessKind.DenyCors);
            core.NavigationStarting += (_, e) =>
            {
                // Cancels relative URIs, non-HTTPS schemes and any other host.
                if (!Uri.TryCreate(e.Uri, UriKind.Absolute, out Uri? uri) ||
                    uri.Scheme != "https" || !uri.Host.Equals(host, StringComparison.OrdinalIgnoreCase))
                    e.Cancel = true;
            };
            // Escaping turns "my file.pdf" into "my%20file.pdf", a valid path segment.
            string fileName = Uri.EscapeDataString(Path.GetFileName(FilePath));
            core.Navigate($"https://{host}/{fileName}");
        }
        catch (Exception ex)
        {
            HandleFailure(ex, "Open PDF document");
        }
    }
}
