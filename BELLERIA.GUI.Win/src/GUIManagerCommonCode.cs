/*
 * Loads a document-type GUI plug-in assembly from the directory of a given file and asks its
 * GUIObjectManager for a DocumentControlBase. The two-argument overload passes an empty Mode.
 */
using System;
using System.Threading;
using System.IO;
using System.Reflection;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Journal;

using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win
{
    static public class GUIManagerCommonCode
    {
        static public DocumentControlBase GetDocumentGuiAssembly(string AssemblyLocation, string BaseName)
        {
            return GetDocumentGuiAssembly(AssemblyLocation, BaseName, String.Empty);
        }

        /// <summary>
        /// Returns null when the plug-in file is missing, fails to load, or has no GUIObjectManager
        /// type. Example: AssemblyLocation "bin\Main.exe" and BaseName "Invoice" give
        /// "bin\BELLERIA.GUI.Win.Objects.Invoice.dll".
        /// </summary>
        static public DocumentControlBase GetDocumentGuiAssembly(string AssemblyLocation, string BaseName, string Mode)
        {
            Assembly assembly = null;
            DocumentControlBase control = null;

            string assemblyPath = Path.GetDirectoryName(AssemblyLocation) + Path.DirectorySeparatorChar + "BELLERIA.GUI.Win.Objects." + BaseName + ".dll";

            if (!File.Exists(assemblyPath))
                return null;

            try
            {
                // Any load exception is swallowed, which leaves assembly null so the method
                // returns null.
                assembly = Assembly.LoadFrom(assemblyPath);
            }
            catch
            {
            }

            if (assembly != null)
            {
                // CreateInstance ignores case and uses the current thread's culture. It yields
                // null when no such type exists, and that ends in a null result; a type that is
                // not an IGUIObjectManager throws at the cast.
                IGUIObjectManager iManager = (IGUIObjectManager)assembly.CreateInstance("BELLERIA.GUI.Win.Objects." + BaseName + ".GUIObjectManager", true, BindingFlags.CreateInstance, null, null, Thread.CurrentThread.CurrentCulture, null);
                if (iManager != null)
                {
                    // Mode is forwarded unchanged, and the returned object must be a
                    // DocumentControlBase or the cast throws.
                    control = (DocumentControlBase)iManager.GetDocumentControl(Mode);
                }
            }

            return control;
        }
    }
}
