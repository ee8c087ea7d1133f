namespace WebConnection_Addin
{
    /// <summary>
    /// Command handler: Show Code, opening the class in the program associated with it.
    /// </summary>
    internal sealed class ShowWcsxCodeExternal
    {
        /// <summary>
        /// Command ID.
        /// </summary>
        public const int CommandId = 0x1022;

        public static ShowWcsxCode Instance
        {
            get;
            private set;
        }

        /// <summary>
        /// Registers the command with ShowWcsxCode's visibility rule.
        /// </summary>
        public static void Initialize(Microsoft.VisualStudio.Shell.Package package)
        {
            Instance = new ShowWcsxCode(package, CommandId, true);
        }
    }
}
