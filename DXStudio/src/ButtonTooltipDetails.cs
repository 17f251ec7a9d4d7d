/*
 * Pairs an ExampleFile with a filename, both fixed at construction, and carries a Processed flag
 * that starts false and is the only value callers can change afterwards.
 */
using System.Windows.Forms;

namespace DXStudio
{
    internal class ButtonTooltipDetails
    {
        private ExampleFile exampleFile;
        private string filename;
        private bool processed;

        public bool Processed
        {
            get { return processed; }
            set { processed = value; }
        }
        public ExampleFile ExampleFile
        {
            get { return exampleFile; }
        }
        public string Filename
        {
            get { return filename; }
        }

        public ButtonTooltipDetails(ExampleFile exampleFile, string filename)
        {
            this.exampleFile = exampleFile;
            this.filename = filename;
            this.processed = false;
        }
    }
}
