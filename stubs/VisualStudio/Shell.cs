// Stand-in for Visual Studio's Shell library (the real one needs WPF and cannot run here):
// only the members that the package calls, doing Visual Studio's part of each.
using System;
using System.ComponentModel.Design;
using System.IO;

namespace Microsoft.VisualStudio.Shell
{
    /// <summary>
    /// A package that Visual Studio loads, sites with its services and then initializes.
    /// </summary>
    public abstract class Package : IServiceProvider
    {
        private IServiceProvider _Site;

        /// <summary>
        /// Sites the package with Visual Studio's services, then initializes it.
        /// </summary>
        public void SetSite(IServiceProvider site)
        {
            _Site = site;
            Initialize();
        }

        /// <summary>
        /// Runs once the package is sited.
        /// </summary>
        protected virtual void Initialize()
        {
        }

        /// <summary>
        /// Answers a service from the site, or null before the package is sited.
        /// </summary>
        public object GetService(Type serviceType)
        {
            return _Site == null ? null : _Site.GetService(serviceType);
        }
    }

    /// <summary>
    /// Visual Studio's services; GlobalProvider is the one the running instance answers with.
    /// </summary>
    public class ServiceProvider : ServiceContainer
    {
        public static ServiceProvider GlobalProvider { get; set; }
    }

    /// <summary>
    /// A menu command that lets its owner set its state each time Visual Studio asks for it.
    /// </summary>
    public class OleMenuCommand : MenuCommand
    {
        public OleMenuCommand(EventHandler invokeHandler, CommandID id)
            : base(invokeHandler, id)
        {
        }

        public event EventHandler BeforeQueryStatus;

        /// <summary>
        /// Visual Studio reads the status before it shows the command: the handlers run first.
        /// </summary>
        public override int OleStatus
        {
            get
            {
                if (BeforeQueryStatus != null)
                    BeforeQueryStatus(this, EventArgs.Empty);
                return base.OleStatus;
            }
        }
    }

    /// <summary>
    /// The menu command service Visual Studio hands to packages.
    /// </summary>
    public class OleMenuCommandService : MenuCommandService
    {
        public OleMenuCommandService(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }

    /// <summary>
    /// An attribute that writes a part of the package's registration.
    /// </summary>
    public abstract class RegistrationAttribute : Attribute
    {
        public abstract void Register(RegistrationContext context);

        public abstract void Unregister(RegistrationContext context);

        /// <summary>
        /// The registration that Visual Studio writes for a type, as .pkgdef text.
        /// </summary>
        public class RegistrationContext
        {
            private readonly TextWriter _Writer;

            public RegistrationContext(Type componentType, TextWriter writer)
            {
                ComponentType = componentType;
                _Writer = writer;
            }

            /// <summary>
            /// The type that carries the attribute.
            /// </summary>
            public Type ComponentType { get; private set; }

            public Key CreateKey(string name)
            {
                _Writer.WriteLine("[$RootKey$\\" + name + "]");
                return new Key(_Writer);
            }

            public void RemoveKey(string name)
            {
                _Writer.WriteLine("[-$RootKey$\\" + name + "]");
            }
        }

        /// <summary>
        /// A registry key of the registration; "" names its default value.
        /// </summary>
        public class Key : IDisposable
        {
            private readonly TextWriter _Writer;

            internal Key(TextWriter writer)
            {
                _Writer = writer;
            }

            public void SetValue(string valueName, object value)
            {
                _Writer.WriteLine((valueName == "" ? "@" : "\"" + valueName + "\"") + "=\"" + value + "\"");
            }

            public void Dispose()
            {
            }
        }
    }

    /// <summary>
    /// Registers the package.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PackageRegistrationAttribute : Attribute
    {
        public bool UseManagedResourcesOnly { get; set; }
    }

    /// <summary>
    /// Names the package's product name and description by their resource IDs ("#110").
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class InstalledProductRegistrationAttribute : Attribute
    {
        public InstalledProductRegistrationAttribute(string productName, string productDetails, string productId)
        {
            ProductName = productName;
            ProductDetails = productDetails;
        }

        public string ProductName { get; private set; }

        public string ProductDetails { get; private set; }

        public short IconResourceID { get; set; }
    }

    /// <summary>
    /// Names the resource that holds the package's menus and commands.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ProvideMenuResourceAttribute : Attribute
    {
        public ProvideMenuResourceAttribute(string resourceID, int version)
        {
            ResourceID = resourceID;
        }

        public string ResourceID { get; private set; }
    }

    /// <summary>
    /// Loads the package when the named UI context becomes active.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ProvideAutoLoadAttribute : Attribute
    {
        public ProvideAutoLoadAttribute(string cmdUiContextGuid)
        {
        }
    }
}
