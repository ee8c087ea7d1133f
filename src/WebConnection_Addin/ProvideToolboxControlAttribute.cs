using System;
using Microsoft.VisualStudio.Shell;

namespace WebConnection_Addin
{
    /// <summary>
    /// Registers the assembly of the class it is on as a set of toolbox controls, shown
    /// under the named toolbox tab.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class ProvideToolboxControlAttribute : RegistrationAttribute
    {
        /// <summary>
        /// Name of the toolbox tab.
        /// </summary>
        private string _Name;

        /// <summary>
        /// True for WPF controls, false for Web or Windows Forms controls.
        /// </summary>
        private bool _IsWpfControls;

        public ProvideToolboxControlAttribute(string name, bool isWpfControls)
        {
            _Name = name;
            _IsWpfControls = isWpfControls;
        }

        /// <summary>
        /// Writes ToolboxControlsInstaller\&lt;assembly name&gt; with the tab name as its default value.
        /// </summary>
        public override void Register(RegistrationContext context)
        {
            using (Key key = context.CreateKey(GetKeyName(context)))
            {
                key.SetValue(String.Empty, _Name);
                if (_IsWpfControls)
                    key.SetValue("WPFControls", "1");
            }
        }

        /// <summary>
        /// Removes the key that Register writes.
        /// </summary>
        public override void Unregister(RegistrationContext context)
        {
            context.RemoveKey(GetKeyName(context));
        }

        private static string GetKeyName(RegistrationContext context)
        {
            return "ToolboxControlsInstaller\\" + context.ComponentType.Assembly.FullName;
        }
    }
}
