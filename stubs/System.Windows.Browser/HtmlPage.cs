// Stand-in of Silverlight's System.Windows.Browser for the data layer's tests: the browser page
// that hosts the app. It holds only HtmlPage.Document.DocumentUri, which NorthwindDataSource reads
// to find the service; a test sets it as a browser does when it loads the page.
namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        private static readonly HtmlDocument document = new HtmlDocument();

        public static HtmlDocument Document
        {
            get { return document; }
        }
    }

    public class HtmlDocument
    {
        public Uri DocumentUri { get; set; }
    }
}
