using Microsoft.Web.WebView2.Core;

namespace Desktop.WinForms;

public static class WebView2EnvironmentFactory
{
    // The default data folder, beside the executable, may be read-only.
    public static Task<CoreWebView2Environment> CreateForCurrentApplicationAsync() =>
        CoreWebView2Environment.CreateAsync(null, Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.ProductName));
}
