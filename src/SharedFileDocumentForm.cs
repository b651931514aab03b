/*
 * Base for forms that show one file: the path is made absolute once, the title joins file name and
 * kind, and subclasses get a filling tab control, a FileInfo properties tab and the injected
 * failure reporter.
 */
namespace Desktop.WinForms;

public abstract class SharedFileDocumentForm : Form
{
    private readonly Action<Exception, string> _exceptionReporter;

    protected SharedFileDocumentForm(string path, Action<Exception, string> exceptionReporter, string kind)
    {
        FilePath = Path.GetFullPath(path);
        _exceptionReporter = exceptionReporter;
        Text = $"{Path.GetFileName(FilePath)} - {kind}";
    }

    protected string FilePath { get; }

    protected TabControl CreateTabs() => new() { Dock = DockStyle.Fill };

    protected void AddPropertiesTab(TabControl tabs, string title) =>
        tabs.TabPages.Add(new TabPage(title) { Controls = { new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = new FileInfo(FilePath) } } });

    protected void HandleFailure(Exception ex, string action) => _exceptionReporter(ex, action);
}
