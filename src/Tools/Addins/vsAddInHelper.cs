using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.Shell;

namespace Westwind.Tools.Addins
{
    /// <summary>
    /// Helper functions for reaching the Visual Studio environment from an add-in.
    /// </summary>
    public class vsAddInHelper
    {
        /// <summary>
        /// The Visual Studio instance the add-in runs in.
        /// </summary>
        private DTE2 _DTE;

        /// <summary>
        /// The package that owns the add-in's commands.
        /// </summary>
        private Package _Package;

        public vsAddInHelper(DTE2 dte, Package package)
        {
            _DTE = dte;
            _Package = package;
        }

        /// <summary>
        /// Returns the text of the active document's editor buffer, or null when no
        /// document is open or it has no text buffer.
        /// </summary>
        public string GetDocumentText()
        {
            Document doc = _DTE.ActiveDocument;
            if (doc == null)
                return null;

            TextDocument textDoc = doc.Object("TextDocument") as TextDocument;
            if (textDoc == null)
                return null;

            return textDoc.StartPoint.CreateEditPoint().GetText(textDoc.EndPoint);
        }
    }
}
