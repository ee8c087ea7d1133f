namespace Westwind.Tools.Addins
{
    /// <summary>
    /// Enumeration used to specify what language is used by the active document.
    /// </summary>
    public enum CodeLanguages
    {
        /// <summary>
        /// Language of the active document; only C# and VB are listed.
        /// </summary>
        CSharp,
        VB
    }
}
