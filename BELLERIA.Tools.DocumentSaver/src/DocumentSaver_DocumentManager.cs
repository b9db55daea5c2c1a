/*
 * Holds one static document manager that the whole tool shares. DocumentManager_Init creates it
 * through DocumentManager_Create, which loads the sites configuration file and logs in. Init then
 * confirms that the manager reports itself connected. Callers reach the instance through the
 * DocumentManager property and release it with DocumentManager_Dispose, so Init or Create must run
 * before the property is read, or it returns null.
 */
using System;
using BELLERIA.BLL;

namespace BELLERIA.Tools.DocumentSaver
{
    class DocumentSaver_DocumentManager
    {
        private static IDocumentManager documentManager = null;

        private static String MESSAGE_DOCMANAGER_CONNECTED = String.Empty;

        /// <summary>
        /// Returns true only after a successful login on a live connection.
        /// </summary>
        public static bool DocumentManager_Init(DocumentSaver_Parameters parameters, out String error)
        {
            // The && below short-circuits, so Connected is only queried after Create reports a
            // successful login. If login succeeds but Connected is false, Init returns false while
            // error is still the empty string set in Create.
            MESSAGE_DOCMANAGER_CONNECTED = "Document manager connected";

            // create, connect
            //
            return DocumentManager_Create(parameters, out error) && DocumentManager_Connected();
        }

        //
        // DocumentManager object in connected state
        //
        public static bool DocumentManager_Connected()
        {
            // Returns false when no manager was created, and also when reading Connected throws,
            // because the exception is swallowed.
            bool result = false;

            if (documentManager != null)
            {
                try
                {
                    result = documentManager.Connected;
                }
                catch
                {
                }
            }

            return result;
        }

        public static void DocumentManager_Dispose()
        {
            // Does nothing if Create was never called.
            if (documentManager != null)
            {
                (documentManager as IDisposable).Dispose();
            }
        }

        public static IDocumentManager DocumentManager
        {
            get
            {
                return documentManager;
            }
        }


        /// <summary>
        /// Each call replaces the shared instance. The configuration file is connected before
        /// Login, which takes the site, user and password from the parameters.
        /// </summary>
        public static bool DocumentManager_Create(DocumentSaver_Parameters parameters, out String error)
        {
            bool result = false;

            documentManager = new DocumentManager();
            documentManager.ConfigurationFileConnect(parameters.Sites_file);

            // Starts empty, so a successful login hands back an empty error.
            error = String.Empty;



            LoginResult LResult = documentManager.Login(parameters.Site, parameters.User, parameters.Password, false);
            switch (LResult)
            {
                case LoginResult.Success:
                    {
                        // After a successful login, the manager's interface culture follows the
                        // calling thread's current culture.
                        documentManager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
                        result = true;
                        break;
                    }
                case LoginResult.DataSource_Error:
                    {
                        // These error values are fixed key-like strings, and Execute logs them
                        // unchanged after its own prefix.
                        error = "ERROR_CONNECT_DATAENGINE_OR_DATABASE";
                        break;
                    }
                case LoginResult.Login_Error:
                    {
                        error = "ERROR_LOGIN_DATABASE";
                        break;
                    }
                // Any login result other than Success, DataSource_Error or Login_Error maps to the unknown-error
                // text.
                default:
                    {
                        error = "ERROR_CONNECT_DATABASE_UNKNOWN";
                        break;
                    }
            }

            return result;
        }
    }
}
