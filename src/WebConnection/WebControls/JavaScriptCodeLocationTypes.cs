namespace Westwind.WebConnection.WebControls
{
    /// <summary>
    /// Tells where a control gets its JavaScript: inline code, a file name, an assembly resource or
    /// a CDN link. The mode decides whether the string passed in is code, a path or a resource Uri.
    /// </summary>
    public enum JavaScriptCodeLocationTypes
    {
        /// <summary>
        /// THe JavaScript code will be passed in as code. 
        /// If the control resides in a content form the code is added  to the head of the page.
        /// </summary>
        EmbeddedInPage,
        /// <summary>
        /// The JavaScript code will be passed in via a .js file name.
        /// In ASP.NET it is embedded as a ClientScript.LinkInclude '.js file (ex. ~/scripts/javascript.js)
        /// In HTTP based apps the .js file is embedded as a <script src="file"></script> tag.
        /// </summary>
        ExternalFile,
        /// <summary>
        /// THe JavaScript code will be passed in via an embedded Resource File in a WebLibrary assembly.
        /// In HTTP apps you must pass in an Uri to the resource for the script link to be embedded.
        /// </summary>
        WebResource,
        /// <summary>
        /// The JavaScript code will be passed in via a .js file name.
        /// The script will reference using the script src='' item and embed an externally
        /// reachable CDN link fo the file.
        /// </summary>
        CDN
    }

}
