using System;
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

        /// <summary>
        /// Returns the item with that name in the active document's project, or null when no
        /// document is open, it belongs to no project, or the project has no such item.
        /// </summary>
        public ProjectItem GetProjectItem(string name)
        {
            Document doc = _DTE.ActiveDocument;
            if (doc == null || doc.ProjectItem == null)
                return null;

            try
            {
                return doc.ProjectItem.ContainingProject.ProjectItems.Item(name);
            }
            catch (ArgumentException)
            {
                // ProjectItems.Item throws for a name it does not hold.
                return null;
            }
        }
    }
}
