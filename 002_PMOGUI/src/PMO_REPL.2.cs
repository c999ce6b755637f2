using System;
using Microsoft.Office.Interop.Word;

namespace PMO_GUI
{
    public partial class PMO_REPL
    {
        private void replBody(Document Wd)
        {
            // TODO(G5)
        }
    }
}
