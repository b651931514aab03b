/*
 * Asserts that a shown form's view ignores foreign navigation and keeps the file's own address.
 */
using Microsoft.Web.WebView2.WinForms;
using Xunit;

namespace Desktop.WinForms;

public class PdfDocumentFormTests
{
    [Fact]
    public void ShownLoadsTheFileOnItsOwnHostOnly()
    {
        using var form = new PdfDocumentForm("a b/Report #1.pdf", (_, _) => { });
        var view = (WebView2)form.Controls[0].Controls[0].Controls[0];
        form.Show();
        Application.DoEvents();
        view.CoreWebView2.Navigate("https://example.com/");
        // Space becomes %20 and # becomes %23, and the folder part is dropped.
        Assert.Equal("https://pdf-document.local/Report%20%231.pdf", view.Text);
    }
}
