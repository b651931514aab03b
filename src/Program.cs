/*
 * Runs a PDF form for the first argument, reporting failures in captioned message boxes.
 */
namespace Desktop.WinForms;

static class Program
{
    [STAThread]
    static void Main(string[] args) =>
        Application.Run(new PdfDocumentForm(args[0], (ex, action) => MessageBox.Show(ex.Message, action)));
}
