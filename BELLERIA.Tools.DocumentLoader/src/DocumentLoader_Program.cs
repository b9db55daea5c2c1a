using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.Tools.Common;

namespace BELLERIA.Tools.DocumentLoader
{

    public class DocumentLoader_Program : ToolBase
    {
        static int Main(string[] args) => new DocumentLoader_Program().Execute(args) ? 0 : 1;

        /// <summary>
        /// Returns true only when parameters are valid, the manager connects and every file loads.
        /// </summary>
        public override bool Execute(string[] args)
        {
            bool ok = false;
            DocumentLoader_Parameters parameters = null;
            string toolName = Assembly.GetExecutingAssembly().GetName().Name;

            // Start log
            startLog(System.Reflection.Assembly.GetExecutingAssembly());

            // Read parameters
            parameters = ParametersBase.ParametersRead<DocumentLoader_Parameters>(args, toolName, true);

            // Check and execute
            if (parameters != null)
            {
                // Check parameters
                List<string> errors = new List<string>();
                // On failed checks nothing is loaded, but the manager is still disposed below.
                if (!parameters.Check(ref errors))
                {
                    Log.logError("Check parameters error(s):");
                    Log.logError(errors);
                }
                else
                {
                    // Execute process
                    try
                    {
                        // Document manager
                        string error = String.Empty;
                        // Init returns false when login fails; the error then holds one of the
                        // ERROR_ codes set in DocumentManager_Create.
                        if (!DocumentLoader_DocumentManager.DocumentManager_Init(parameters, out error))
                        {
                            Log.logError("DocumentManager create error: " + error);
                        }
                        else
                        {
                            Log.logSuccess("DocumentManager connected");

                            // Execute
                            ok = Load(parameters);
                        }
                    }
                    catch (Exception e)
                    {
                        Log.logError("Exception: " + e.Message, e);
                    }
                }
                // Runs whether loading succeeded, failed or threw, since the exception is caught
                // above.
                DocumentLoader_DocumentManager.DocumentManager_Dispose();
            }
            else
            {
                // Sample parameters
                parameters = new DocumentLoader_Parameters();
                // When the arguments cannot be read, a default object is built only to print a
                // JSON sample; its PressEnterToExit stays false.
                parameters.waitAfterExecute = true;
                Log.logError("Unrecognized parameters");
                Log.logInfo("JSON parameters sample:\n" + ParametersBase.Serialize(parameters));
            }

            // End log
            endLog(System.Reflection.Assembly.GetExecutingAssembly());

            // Bye bye..
            if (parameters.PressEnterToExit)
            {
                Log.logInfo("\nPress Enter to end...");
                Console.Read();
            }
            return ok;
        }
        /// <summary>
        /// Loads every listed file, then every file in every listed folder; one failure does not
        /// stop the rest, but makes the result false.
        /// </summary>
        private static bool Load(DocumentLoader_Parameters parameters)
        {
            bool ok = true;

            // array with type of documents exists in the system
            string[] types_array = DocumentLoader_DocumentManager.DocumentManager.TypeList();
            List<string> types_inbd = new List<string>();

            List<string> langs = new List<string>();
            List<string> filesToLoad = new List<string>();

            // add any types from the data base to the list
            types_inbd.AddRange(types_array);

            // get language list only if needed
            if (parameters.ExtendOnAllLanguages)
            {
                langs = DocumentLoader_DocumentManager.DocumentManager.Languages();
            }

            // check if there are any files to upload and add to a list
            if (parameters.Files != null && parameters.Files.Count > 0)
            {
                filesToLoad.AddRange(parameters.Files);
            }

            if (parameters.Directories != null && parameters.Directories.Count > 0)
            {
                foreach (string dir in parameters.Directories)
                {
                    // Throws if a folder has vanished since the parameters were checked; the
                    // exception is caught in Execute and ends the whole run.
                    string[] dir_elements = Directory.GetFiles(dir);
                    filesToLoad.AddRange(dir_elements);
                }
            }
            foreach (string file in filesToLoad)
            {
                // &= keeps looping after a failure. Example: results true, false, true give false.
                ok &= processFile(parameters, file, types_inbd, langs);
            }
            return ok;
        }

        private static bool processFile(DocumentLoader_Parameters parameters, string file, List<string> types_inbd, List<string> langs)
        {
            bool ok = false;

            // Check if file exists
            if (File.Exists(file))
            {
				Log.logInfo("Load from [] "+ file +" start");
				// The type filter comes from the parameters; languages are forced only when
				// ExtendOnAllLanguages is set (Load then passes the language list, else it is empty).
				ok  = LoadXMLFile(file, parameters.DocumentType, langs, parameters.AppendMode, types_inbd);
				Log.logInfo("Load from [] "+ file +" end");
            }
            return ok;
        }

		/// <summary>
		/// Carica un file xml
		/// </summary>
		/// <param name="file">File XML da caricare</param>
		/// <param name="appendMode">Se true il documento viene aggiunto a quelli caricati precedentemente, se false il documento viene sovrascritto</param>
		/// <returns>True se ha avuto successo</returns>
		private static bool LoadXMLFile(string file, bool appendMode, List<string> types_inbd)
		{
			return LoadXMLFile(file, System.String.Empty, new List<string>(), appendMode, types_inbd);
		}


		/// <summary>
		/// Carica un file xml
		/// </summary>
		/// <param name="file">File XML da caricare</param>
		/// <param name="allowedType">Tipo documentale che il file deve avere affinchè sia caricato correttamente: stringa vuota o null ignora questo controllo</param>
		/// <param name="Forcelngs">Lingue alle quali forzare lo scrittura del documento caricato</param>
		/// <param name="appendMode">Se true il documento viene aggiunto a quelli caricati precedentemente, se false il documento viene sovrascritto</param>
		/// <returns>true se il file è stato caricato correattamente</returns>
		private static bool LoadXMLFile(string file, string allowedType, List<string> Forcelngs, bool appendMode, List<string> types_inbd)
		{
			bool ok = true;
			XmlDocument doc = new XmlDocument();
			ExecutionResult tabRet = null;
			XmlElement root = null;

			if (!File.Exists(file))
			{
				Log.logInfo("-> file not found: [" + file + "]");
				return false;
			}

			try
			{
				doc.Load(file);
			}
			catch (XmlException e)
			{
				Log.logError("-> invalid XML in file: [" + file + "]", e);
				return false;
			}

			// Read root elements
			string RootElem = "FDDocument";
			// The first FDDocument element anywhere in the file is used, not only the root; an
			// indexer past the end returns null.
			root = (XmlElement)doc.GetElementsByTagName(RootElem)[0];
			if (root == null)
			{
				Log.logInfo("-> can't find elements \"" + RootElem + "\" in file: [" + file + "]");
				return false;
			}

			// Read document type attribute in root element
			string attribute_typename = "TypeName";
			string typename = root.GetAttribute(attribute_typename);
			if (string.IsNullOrWhiteSpace(typename))
			{
				Log.logInfo("-> can't find attribute \"" + attribute_typename + "\" in elements: [" + RootElem + "]");
				return false;
			}
			// An empty or blank allowedType turns this check off; the comparison ignores case.
			if (!string.IsNullOrWhiteSpace(allowedType))
			{
				if (!allowedType.Equals(typename, StringComparison.InvariantCultureIgnoreCase))
				{
					Log.logInfo("-> type \"" + typename + "\" not allowed but [" + allowedType + "]");
					return false;
				}

			}

            // check if the type exists in the data base before to try to create it's assembly
            if (!types_inbd.Contains(typename))
            {
                 Log.logInfo("-> the type \""+ typename +"\" does not persits in the system");
                 return ok;
            }

			// Create document type instance
			IDocument item = DocumentLoader_DocumentManager.DocumentManager.GetDocumentAssembly(typename);
			// A missing library is logged as an error and returns false.
			if (item == null)
			{
				Log.logError("-> can't load library for the type \"" + typename + "\"");
				return false;
			}

			// Read document from XML file
			ok = item.LoadXML(file);

            // The delete runs only after the XML parsed, so a bad file does not remove the stored
            // document.
            if (ok && !appendMode) 
			{
				DocumentLoader_DocumentManager.DocumentManager.DocumentDelete(item.TypeName, item.DocumentID, out tabRet);
				// A failed delete stops here, before Save, so the new document is not saved over
				// the old one.
				if (!tabRet.Success)
				{
					Log.logError(string.Format("-> can't delete document {0}:{1}. Error: {2}", item.TypeName, item.DocumentID, tabRet.Message));
					ok = false;
					doc = null;
					GC.Collect();
					return ok;
				}
			}

			// Save document
			ok = ok && (item.Save());
			if (ok)
			{
				Log.logSuccess(string.Format("-> document saved: {0}:{1}", item.TypeName, item.DocumentID));
			}
			else
			{
				Log.logSuccess(string.Format("-> error while save document {0}:{1}", item.TypeName, item.DocumentID));
			}

			// Force save on other languages
			if (Forcelngs.Count > 0)
			{
				foreach (string lng in Forcelngs)
				{
					item.Language = lng;
					// The save is repeated only if the item accepted the language change.
					if (item.Language == lng)
					{
						item.Save();
						Log.logInfo("-> save [" + lng + "] language");
					}
				}
			}
			// The item is closed and disposed before the collection is forced.
			DocumentLoader_DocumentManager.DocumentManager.DocumentClose(item);
			item.FDDisposable.ForceDispose();
			item = null;
			doc = null;
			GC.Collect();
			
			return ok;
        }
    }
}
