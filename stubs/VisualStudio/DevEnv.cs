// Part of the stand-in for Visual Studio: the host that loads packages, sites them with its
// services, and shows and runs their commands as its menus would.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Xml.Linq;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.Shell;

namespace VisualStudio
{
    /// <summary>
    /// A button of a package's menu resource.
    /// </summary>
    public class MenuButton
    {
        public string Caption;
        public CommandID ID;
    }

    /// <summary>
    /// Visual Studio: its DTE and menu command service, answered through ServiceProvider.GlobalProvider.
    /// </summary>
    public class DevEnv
    {
        public DevEnv(TextWriter output)
        {
            Dte = new Dte(output);
            ServiceProvider.GlobalProvider = new ServiceProvider();
            Commands = new OleMenuCommandService(ServiceProvider.GlobalProvider);
            ServiceProvider.GlobalProvider.AddService(typeof(DTE), ComObject.Wrap(Dte, typeof(DTE2)));
            ServiceProvider.GlobalProvider.AddService(typeof(IMenuCommandService), Commands);
        }

        public Dte Dte { get; private set; }

        public OleMenuCommandService Commands { get; private set; }

        /// <summary>
        /// The packages of the assemblies in the folder that are built against this Visual Studio.
        /// </summary>
        public static IEnumerable<Type> FindPackages(string folder)
        {
            string shell = typeof(Package).Assembly.GetName().Name;
            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                Assembly assembly = Assembly.LoadFrom(file);
                if (assembly.GetReferencedAssemblies().Any(name => name.Name == shell))
                    foreach (Type type in assembly.GetTypes().Where(type => type.IsSubclassOf(typeof(Package)) && !type.IsAbstract))
                        yield return type;
            }
        }

        /// <summary>
        /// Creates the package, sites it and lets it initialize.
        /// </summary>
        public Package Load(Type packageType)
        {
            Package package = (Package)Activator.CreateInstance(packageType);
            package.SetSite(ServiceProvider.GlobalProvider);
            return package;
        }

        /// <summary>
        /// The product name and description that the package's registration names ("#110")
        /// in its VSPackage resources.
        /// </summary>
        public string GetProduct(Type packageType)
        {
            InstalledProductRegistrationAttribute product = packageType.GetCustomAttribute<InstalledProductRegistrationAttribute>();
            ResourceManager resources = new ResourceManager("VSPackage", packageType.Assembly);
            return resources.GetString(product.ProductName.TrimStart('#')) + ": " + resources.GetString(product.ProductDetails.TrimStart('#'));
        }

        /// <summary>
        /// The buttons of the package's menu resource (a .vsct command table).
        /// </summary>
        public IEnumerable<MenuButton> GetButtons(Type packageType)
        {
            string resource = packageType.GetCustomAttribute<ProvideMenuResourceAttribute>().ResourceID;
            XDocument table = XDocument.Load(packageType.Assembly.GetManifestResourceStream(resource));
            XNamespace ns = table.Root.Name.Namespace;
            foreach (XElement button in table.Descendants(ns + "Button"))
            {
                XElement guid = table.Descendants(ns + "GuidSymbol").First(symbol => (string)symbol.Attribute("name") == (string)button.Attribute("guid"));
                XElement id = guid.Elements(ns + "IDSymbol").First(symbol => (string)symbol.Attribute("name") == (string)button.Attribute("id"));
                yield return new MenuButton
                {
                    Caption = button.Descendants(ns + "ButtonText").First().Value,
                    ID = new CommandID(new Guid((string)guid.Attribute("value")), Convert.ToInt32((string)id.Attribute("value"), 16))
                };
            }
        }

        /// <summary>
        /// Asks the command for its state, as a menu does before it shows; null when no
        /// package registered it.
        /// </summary>
        public MenuCommand QueryStatus(CommandID id)
        {
            MenuCommand command = Commands.FindCommand(id);
            if (command != null)
                _ = command.OleStatus; // reading the status runs the command's BeforeQueryStatus
            return command;
        }
    }
}
