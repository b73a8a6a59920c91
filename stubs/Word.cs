// Stand-in for Microsoft Word's interop assembly: only what the class myWord calls. A document
// is a plain text file read whole (a missing file throws, as Word does), its selection a caret
// in that text, and the page has 72-point margins, 6 points a character and 12 a line. The
// namespaces Microsoft.Office.Core and Microsoft.VisualC, which the program's usings name, are
// empty here.
using System.IO;

namespace Microsoft.Office.Core
{
}

namespace Microsoft.VisualC
{
}

namespace Microsoft.Office.Interop.Word
{
    internal enum WdUnits { wdLine = 5, wdStory = 6 }

    internal enum WdInformation { wdHorizontalPositionRelativeToPage = 5, wdVerticalPositionRelativeToPage = 6 }

    internal class Application
    {
        public Documents Documents { get; } = new Documents();

        public Selection Selection => Documents.Active.Selection;

        public void Quit()
        {
        }
    }

    internal class Documents
    {
        internal Document Active;

        public Document Add()
        {
            return Active = new Document(this, "");
        }

        public Document Open(object FileName)
        {
            return Active = new Document(this, File.ReadAllText((string)FileName));
        }
    }

    internal class Document
    {
        private readonly Documents documents;

        internal readonly Selection Selection;

        internal Document(Documents documents, string text)
        {
            this.documents = documents;
            // A line break ends a line; the last line needs none.
            text = text.Replace("\r\n", "\n");
            Selection = new Selection((text.EndsWith('\n') ? text[..^1] : text).Split('\n'));
        }

        public void Close()
        {
            if (documents.Active == this)
            {
                documents.Active = null;
            }
        }
    }

    internal class Selection
    {
        private readonly string[] lines;
        private int line, column;

        internal Selection(string[] lines)
        {
            this.lines = lines;
        }

        public int HomeKey(object Unit)
        {
            if ((WdUnits)Unit == WdUnits.wdStory)
            {
                line = 0;
            }
            column = 0;
            return 0;
        }

        public int EndKey(object Unit)
        {
            if ((WdUnits)Unit == WdUnits.wdStory)
            {
                line = lines.Length - 1;
            }
            column = lines[line].Length;
            return 0;
        }

        public object get_Information(WdInformation Type)
        {
            return Type == WdInformation.wdHorizontalPositionRelativeToPage ? 72f + 6 * column : 72f + 12 * line;
        }
    }
}
