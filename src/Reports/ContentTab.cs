using App.Controls;

namespace Reports
{
    /// <summary>
    /// Page control for its function code. It has no controls of its own: like DocumentForm it
    /// registers itself as the Session of the tab page hosting it and accepts dropped files.
    /// </summary>
    public class ContentTab : DocumentForm
    {
        public ContentTab(CustomTabPage page) : base(page)
        {
        }
    }
}
