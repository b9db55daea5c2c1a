/*
 * Command-line tool that exports documents as XML files. Execute reads and checks the parameters,
 * initializes the shared document manager, runs Save and disposes the manager. It returns true
 * only when Save completes, and Main turns that into exit code 0 or 1. Save walks the types from
 * TypeList, keeps those selected by AllTypesAllDocuments or DocumentList, and lists each kept
 * type's documents. It loads each document and writes it to Path as a name from
 * getDocNameForXMLSave plus ".xml", skipping existing files and excluded IDs.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.Tools.Common;
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace BELLERIA.Tools.DocumentSaver
{
    public class DocumentSaver_Program : ToolBase
    {
        static int Main(string[] args) => new DocumentSaver_Program().Execute(args) ? 0 : 1;

        public override bool Execute(string[] args)
        {
            bool result = false;
            DocumentSaver_Parameters parameters = null;
            String executableName = Assembly.GetExecutingAssembly().GetName().Name;

            startLog(Assembly.GetExecutingAssembly());

            // parmeters
            //
            parameters = ParametersBase.ParametersRead<DocumentSaver_Parameters>(args, executableName, true);

            // ParametersRead returns null when the arguments cannot be read. In that case a
            // default object is built so that a JSON sample can be logged and the PressEnterToExit
            // check below has an object to read.
            if (parameters != null)
            {
                // check parameters 
                //
                List<String> error = new List<String>();

                // Check gathers every problem into the error list, and the whole list is logged at
                // once.
                if (!parameters.Check(ref error))
                {
                    // parameters errors
                    //
                    Log.logError("Check parameters error(s):");
                    Log.logError(error);
                }
                else
                {
                    try
                    {
                        String errorTMP = string.Empty;
                        // create document manager
                        //
                        if (!DocumentSaver_DocumentManager.DocumentManager_Init(parameters, out errorTMP))
                        {
                            Log.logError("DocumentManager create error: " + errorTMP);
                        }
                        else
                        {
                            Log.logSuccess("DocumentManager connected");

                            result = Save(parameters);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.logError("Exception: " + ex.Message, ex);
                    }
                }

                // Runs whenever parameters were read, even after a failed Check or Init.
                DocumentSaver_DocumentManager.DocumentManager_Dispose();
            }
            else
            {
                parameters = new DocumentSaver_Parameters();
                parameters.waitAfterExecute = true;

                Log.logError("Wrong parameters");
                Log.logInfo("JSON sample:\n" + ParametersBase.Serialize(parameters));
            }

            endLog(Assembly.GetExecutingAssembly());

            if (parameters.PressEnterToExit)
            {
                Log.logInfo("\nPress Enter to end...");
                // Blocks on console input so the window stays open when PressEnterToExit is set.
                System.Console.Read();
            }

            return result;
        }

        private bool Save(DocumentSaver_Parameters parameters)
        {
            // Starts true and only an exception turns it false. With AllTypesAllDocuments false
            // and DocumentList null or empty, nothing is exported and Save still returns true.
            // Documents that fail to load are logged but do not change the result.
            bool result = true;

            try
            {
                if (parameters.AllTypesAllDocuments || (parameters.DocumentList != null && parameters.DocumentList.Count > 0))
                {
                    string[] types = DocumentSaver_DocumentManager.DocumentManager.TypeList();

                    foreach (String type in types)
                    {
                        // work with
                        //
                        bool work = true;

                        // With AllTypesAllDocuments set, every type is processed. Otherwise only
                        // types named by a DocumentList key are processed, so a key "invoice"
                        // selects type "Invoice".
                        if ((parameters.DocumentList != null) && (!parameters.AllTypesAllDocuments))
                        {
                            work = false;

                            // check for work
                            //
                            foreach (var entity in parameters.DocumentList)
                            {
                                if (entity.Key.Equals(type, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // found
                                    //
                                    work = true;

                                    break;
                                }
                            }
                        }

                        if (!work)
                        {
                            // next
                            //
                            continue;
                        }

                        Log.logInfo("Prepare [" + type + "]");

                        // A type named "fdtypelist", in any case and ignoring surrounding spaces,
                        // is always skipped after its Prepare line is logged.
                        if (type.ToLower().Trim() == "fdtypelist")
                        {
                            Log.logInfo("Skip [" + type + "]");

                            continue;
                        }

                        List<IDocumentInfo> types_info = null;

                        // The Document_Changed >= StartFrom filter applies only when
                        // AllTypesAllDocuments is set. When types are picked through DocumentList,
                        // the full unfiltered list is fetched.
                        if (parameters.StartFrom > DateTime.MinValue && parameters.AllTypesAllDocuments)
                        {
                            types_info = DocumentSaver_DocumentManager.DocumentManager.DocumentsList(type, FilterHelper.CreateSimpleFilter("Document_Changed", FDFilter_operand.greater_or_equal, parameters.StartFrom));
                        }
                        else
                        {
                            types_info = DocumentSaver_DocumentManager.DocumentManager.DocumentsList(type);
                        }
                        if (types_info != null)
                        {
                            foreach (IDocumentInfo type_info in types_info)
                            {
                                // The file name is built from the list entry before loading, so
                                // SkipExisting can be checked without loading the document. For
                                // example, with Path "C:\out" and AddDocumentPrefix on, type
                                // Invoice gives C:\out\Invoice_<ID>.xml.
                                String fullFileName = string.Format("{0}{1}{2}.xml", parameters.Path, Path.DirectorySeparatorChar, getDocNameForXMLSave(parameters, type_info.ID, type_info.TypeName));
                                bool skip = parameters.SkipExisting && File.Exists(fullFileName);

                                if (skip)
                                {
                                    Log.logInfo("Skip [" + type_info.TypeName + "] (already exists)");
                                    continue;
                                }

                                // Runs after the existence check, so an excluded document whose
                                // file already exists is logged as "already exists".
                                if (parameters.ExcludeDocumentIDList != null && parameters.ExcludeDocumentIDList.Contains(type_info.ID))
                                {
                                    Log.logInfo("Skip [" + type_info.TypeName + "] (in excludes list)");
                                    continue;
                                }

                                IDocument document = DocumentSaver_DocumentManager.DocumentManager.DocumentById(type_info.TypeName, type_info.ID);

                                if (document != null)
                                {
                                    Log.logInfo("Save [" + type_info.TypeName + "] [" + document.Summary + "]");
                                    // The target name is rebuilt from the loaded document's
                                    // DocumentID and TypeName rather than from the list entry.
                                    document.SaveXML(String.Concat(parameters.Path, Path.DirectorySeparatorChar, getDocNameForXMLSave(parameters, document), ".xml"));
                                }
                                else
                                {
                                    Log.logError(String.Format("Document not loaded [{0}][{1}]", type_info.TypeName, type_info.ID));
                                }

                                // Called for every listed entry, including when DocumentById
                                // returned null.
                                DocumentSaver_DocumentManager.DocumentManager.DocumentClose(document, true);

                                document = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged at info level, and it abandons every remaining document
                // and type.
                Log.logInfo("Save exception " + ex.Message);

                result = false;
            }

            return result;
        }

        /// <summary>
        /// Returns the ID alone, or TypeName_ID when AddDocumentPrefix is set.
        /// </summary>
        private String getDocNameForXMLSave(DocumentSaver_Parameters parameters, Guid ID, string type_name)
        {
            if (parameters.AddDocumentPrefix)
            {
                return type_name + "_" + ID.ToString();
            }
            else
            {
                return ID.ToString();
            }
        }

        private String getDocNameForXMLSave(DocumentSaver_Parameters parameters, IDocument document)
        {
            return getDocNameForXMLSave(parameters, document.DocumentID, document.TypeName);
        }
    }
}
