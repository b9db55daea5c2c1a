/*
 * Increments the last numeric part of a project file's version and writes the file back. Main
 * turns Execute's result into exit code 0 or 1. Execute reads and checks the parameters, and logs
 * the errors or a JSON sample when they are invalid. When they are valid, it calls
 * LibVersionChange and can then wait for a key press. LibVersionChange looks for AssemblyVersion
 * under a PropertyGroup, falls back to Version, increments the last dot-separated number and saves
 * the file.
 */
using BELLERIA.Tools.Common;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace BELLERIA.Tools.LibVersion
{
    public class Program : ToolBase
    {
        static int Main(string[] args)
        {
            return new Program().Execute(args) ? 0 : 1;
        }

        public override bool Execute(string[] args)
        {
            bool ret = false;
            Parameters param = null;
            string currentAssemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            startLog(Assembly.GetExecutingAssembly());

            // A null result means the arguments could not be read. The else branch then builds a
            // default instance so that the later waitAfterExecute check still has an object.
            param = ParametersBase.ParametersRead<Parameters>(args, currentAssemblyName, true);
            if (param!=null)
            {
                List<string> listError = new List<string>();
                if (!param.Check(ref listError))
                {
                    Log.logError("Check parameters error(s):");
                    Log.logError(listError);
                }
                else
                {
                    try
                    {
                        // Actions
                        ret = LibVersionChange(param);
                    }
                    catch (Exception ex)
                    {
                        Log.logError("Exception: " + ex.Message, ex);
                    }
                }
            }
            else
            {
                param = new Parameters() { waitAfterExecute = true };
                Log.logError("Wrong parameters");
                Log.logInfo("JSON sample:\n" + ParametersBase.Serialize(param));
            }
            
            endLog(Assembly.GetExecutingAssembly());
            // Both branches leave param non-null here, so the key wait also applies after
            // parameter errors.
            if (param.waitAfterExecute)
            {
                Log.logInfo("\nPress any key to continue...");
                System.Console.ReadKey();
            }

            return ret;
        }

        private bool LibVersionChange(Parameters parameters)
        {
            bool ret = false;
            try
            {
                string tag = "AssemblyVersion";
                Log.logInfo("tag = \"" + tag + "\"");
                // The prefix is only a local alias. XPath cannot match elements in a default
                // namespace without a prefix, so it is bound to the root's default namespace
                // below.
                string ns = "ns";

                XDocument xDoc = XDocument.Load(parameters.ProjectFile,LoadOptions.PreserveWhitespace);
                XNamespace nameSpace = xDoc.Root.GetDefaultNamespace();

                // Create an XmlNamespaceManager to resolve the default namespace.
                NameTable nt = new NameTable();
                XmlNamespaceManager nsManager = new XmlNamespaceManager(nt);
                nsManager.AddNamespace(ns, nameSpace.NamespaceName);
                // Only the first match among the PropertyGroup children of the root is used.
                XElement el = xDoc.Root.XPathSelectElement(ns+":PropertyGroup/"+ns+":"+ tag, nsManager);
                if (el==null)
                {
                    Log.logError("Project [" + parameters.ProjectFile + "] does not contain the [" + ns + ":PropertyGroup/" + ns + ":" + tag + "]");
                    tag = "Version";
                    Log.logInfo("Try: tag = \"" + tag + "\"");
                    el = xDoc.Root.XPathSelectElement(ns + ":PropertyGroup/" + ns + ":" + tag, nsManager);
                }

                if (el == null)
                {
                    Log.logError("Project [" + parameters.ProjectFile + "] does not contain the [" + ns + ":PropertyGroup/" + ns + ":" + tag + "]");
                }
                else
                {
                    string ver = el.Value;
                    string lastpart = el.Value.Substring(el.Value.LastIndexOf(".") + 1);
                    int iver = -1;
                    // A non-numeric last part such as "*" leaves the file unsaved and the result
                    // false.
                    if (Int32.TryParse(lastpart,out iver))
                    {
                        iver++;
                        el.Value = el.Value.Substring(0, el.Value.LastIndexOf(".") + 1);
                        el.Value += iver.ToString();
                        xDoc.Save(parameters.ProjectFile);
                        Log.logSuccess("Change project [" + parameters.ProjectFile + "] version from " + ver + " to " + el.Value);
                        ret = true;
                    }
                    else Log.logError("Error parse " + lastpart + " to integer");
                }

            }
            catch (Exception e)
            {
                // Load, XPath and save failures are logged here and reported as false instead of
                // reaching Execute.
                Log.logError(e);
            }
            return ret;
        }
    }

}
