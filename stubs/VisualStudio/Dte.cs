// Part of the stand-in for Visual Studio: its automation model (DTE) over a web project folder,
// with one of its files as the active document, answered from the real files.
using System;
using System.IO;
using System.Linq;
using EnvDTE;

namespace VisualStudio
{
    /// <summary>
    /// Visual Studio's DTE and its ItemOperations: what the editor and the browser would show
    /// goes to Output.
    /// </summary>
    public class Dte
    {
        private OpenDocument _ActiveDocument;

        /// <summary>
        /// Where Visual Studio shows what it opens.
        /// </summary>
        public TextWriter Output;

        public Dte(TextWriter output)
        {
            Output = output;
        }

        /// <summary>
        /// Opens the project folder with document as the active document.
        /// </summary>
        public void Open(string projectFolder, string document)
        {
            _ActiveDocument = new OpenDocument(Path.GetFullPath(document), new ProjectFolder(Path.GetFullPath(projectFolder)));
        }

        public object ActiveDocument
        {
            get { return _ActiveDocument; }
        }

        public object ItemOperations
        {
            get { return this; }
        }

        /// <summary>
        /// Shows the Url in Visual Studio's browser.
        /// </summary>
        public object Navigate(string url, object options)
        {
            Output.WriteLine("Browser: " + url);
            return null;
        }

        /// <summary>
        /// Opens the file in Visual Studio's editor.
        /// </summary>
        public object OpenFile(string fileName, string viewKind)
        {
            Output.WriteLine("Editor: " + fileName);
            Output.WriteLine(File.ReadLines(fileName).FirstOrDefault());
            return null;
        }
    }

    /// <summary>
    /// A document open in the editor, with its text as it was read.
    /// </summary>
    public class OpenDocument
    {
        private readonly string _Text;

        public OpenDocument(string path, ProjectFolder project)
        {
            FullName = path;
            // A file outside the project's folder belongs to no project.
            if (path.StartsWith(project.Folder + Path.DirectorySeparatorChar))
                ProjectItem = new ProjectFile(path, project);
            _Text = File.ReadAllText(path);
        }

        public string FullName { get; private set; }

        public object ProjectItem { get; private set; }

        /// <summary>
        /// The document's text buffer, whatever model is asked for.
        /// </summary>
        public object Object(string modelKind)
        {
            return ComObject.Wrap(new TextBuffer(_Text), typeof(TextDocument));
        }
    }

    /// <summary>
    /// A file of the project.
    /// </summary>
    public class ProjectFile
    {
        private readonly string _Path;

        public ProjectFile(string path, ProjectFolder project)
        {
            _Path = path;
            ContainingProject = project;
        }

        public object ContainingProject { get; private set; }

        public string get_FileNames(short index)
        {
            return _Path;
        }
    }

    /// <summary>
    /// A web project: a folder, and the list of its files.
    /// </summary>
    public class ProjectFolder
    {
        internal readonly string Folder;

        public ProjectFolder(string folder)
        {
            Folder = folder;
        }

        public object ProjectItems
        {
            get { return this; }
        }

        /// <summary>
        /// The file of the folder with that name, in any case; like Visual Studio, it throws
        /// ArgumentException when there is none.
        /// </summary>
        public object Item(object index)
        {
            string path = Directory.GetFiles(Folder).FirstOrDefault(file => string.Equals(Path.GetFileName(file), (string)index, StringComparison.OrdinalIgnoreCase));
            if (path == null)
                throw new ArgumentException("The parameter is incorrect.", "index");
            return new ProjectFile(path, this);
        }
    }

    /// <summary>
    /// A document's text.
    /// </summary>
    public class TextBuffer
    {
        internal readonly string Text;

        public TextBuffer(string text)
        {
            Text = text;
        }

        public object StartPoint
        {
            get { return new TextPosition(this, 1); }
        }

        public object EndPoint
        {
            get { return new TextPosition(this, Text.Length + 1); }
        }
    }

    /// <summary>
    /// A point in a text buffer, which also edits it.
    /// </summary>
    public class TextPosition
    {
        private readonly TextBuffer _Buffer;

        public TextPosition(TextBuffer buffer, int absoluteCharOffset)
        {
            _Buffer = buffer;
            AbsoluteCharOffset = absoluteCharOffset;
        }

        public int AbsoluteCharOffset { get; private set; }

        public object CreateEditPoint()
        {
            return this;
        }

        /// <summary>
        /// The text from this point to the other.
        /// </summary>
        public string GetText(object pointOrCount)
        {
            int end = ((TextPoint)pointOrCount).AbsoluteCharOffset;
            return _Buffer.Text.Substring(AbsoluteCharOffset - 1, end - AbsoluteCharOffset);
        }
    }
}
