using System;
using System.Reflection;
using System.Web;

using EPiServer.DataAnnotations;
using EPiServer.Shell;
using EPiServer.ServiceLocation;
using EPiServer.Web;
using System.ComponentModel.DataAnnotations;
using EPiServer.Framework.Web;

namespace TorveTro
{
    /// <summary>
    /// Used to store application wide values.
    /// </summary>
    public class Global
    {
        /// <summary>
        /// The application title
        /// </summary>
        /// <value>The application title.</value>
        public static string ApplicationTitle
        {
            // Falls back to the fixed title when the assembly has no title attribute, so module
            // paths never contain an empty segment.
            get
            {
                // The lookup is on the executing assembly, so the title comes from whichever
                // assembly holds this class.
                return ((AssemblyTitleAttribute) (Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(),
                    typeof (AssemblyTitleAttribute), false)))?.Title ?? "SolleRa.AnimatedShowcaseComponents";
            }
        }

        /// <summary>
        /// The application version
        /// </summary>
        /// <value>The application version.</value>
        public static string ApplicationVersion
        {
            // The assembly's version in three parts; falls back to the fixed version when its name has none.
            get
            {
                // The version forms part of the module path, so changing it moves every resource
                // built by UnsafeModuleRelativeResourcePath.
                return Assembly.GetExecutingAssembly().GetName().Version?.ToString(3) ?? "1.1.0";
            }
        }

        /// <summary>
        /// Unsafe resource path to the /modules/ folder  without checking if it physically exists.
        /// </summary>
        /// <param name="resourcePath">relative path to the resource inside the module folder</param>
        /// <returns>virtual path in site</returns>
        public static string UnsafeModuleRelativeResourcePath(string resourcePath)
        {
            // For example, resourcePath "ClientResources/x.js" with the fallbacks gives
            // "/modules/SolleRa.AnimatedShowcaseComponents/1.1.0/ClientResources/x.js".
            return $"/modules/{ApplicationTitle}/{ApplicationVersion}/{resourcePath}";
        }

        /// <summary>
        /// GetModuleRelativeResourcePath returns the shell path for the requested resource inside
        /// this module based on the  <see cref="Paths.ToClientResource" />. 
        /// </summary>
        /// <param name="resourcePath">relative path to the resource inside the module folder</param>
        /// <returns>virtual path in epi</returns>
        public static string GetModuleRelativeResourcePath(string resourcePath)
        {
            // Resolution goes through the shell, keyed by this type's assembly, instead of
            // building the path by hand.
            return Paths.ToClientResource(typeof(Global), resourcePath);
        }

        /// <summary>
        /// Tab names for edit mode; Order sets the tab sequence, and the constant values are what
        /// properties refer to through GroupName.
        /// </summary>
        [GroupDefinitions]
        public static class GroupNames
        {
            [Display(Name = "Content", Order = 1)]
            public const string Content = "Content";

            [Display(Name = "Background", Order = 2)]
            public const string Background = "Background";

            [Display(Name = "General", Order = 3)]
            public const string General = "General";

            /// <summary>
            /// The stored key "CustomCSS" differs in case from the constant's name; properties must
            /// use the constant, not a literal.
            /// </summary>
            [Display(Name = "Custom CSS", Order = 4)]
            public const string CustomCss = "CustomCSS";
        }
    }
}
