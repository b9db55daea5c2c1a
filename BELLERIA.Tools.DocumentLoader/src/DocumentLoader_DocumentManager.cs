/*
 * Keeps one static document-manager connection for the loader. Init creates the manager, reads the
 * sites file, logs in, and then checks the connection flag. The DocumentManager property hands
 * that same instance to the loading code, and Dispose releases it, so Init must succeed before the
 * property is used.
 */
using System;

namespace BELLERIA.Tools.DocumentLoader
{
    internal class DocumentLoader_DocumentManager
    {
        #region Instance
        /// <summary>
        /// Shared by every static member; it stays null until DocumentManager_Create runs, and each
        /// call to Create replaces it.
        /// </summary>
        private static BELLERIA.BLL.IDocumentManager documentManager = null;
        #endregion
        #region JobWorkLogNR.Lingue_MSG
        private static string MESSAGE_DOCMANAGER_CONNECTED = System.String.Empty;
        #endregion
        public static bool DocumentManager_Init(DocumentLoader_Parameters parameters, out string error)
        {
            DocumentLoader_DocumentManager.MESSAGE_DOCMANAGER_CONNECTED = "Document manager connected";

            // Success needs both a successful login and a live connection.
            return DocumentManager_Create(parameters, out error) && DocumentManager_Connected();
        }
        public static bool DocumentManager_Connected()
        {
            bool connected = false;
            if (DocumentLoader_DocumentManager.documentManager != null)
            {
                // Any exception thrown while reading Connected is swallowed, so a failing manager
                // counts as not connected.
                try { connected = DocumentLoader_DocumentManager.documentManager.Connected; }
                catch { }
            }
            return connected;
        }
        public static void DocumentManager_Dispose()
        {
            if (DocumentLoader_DocumentManager.documentManager != null)
            {
                (DocumentLoader_DocumentManager.documentManager as IDisposable).Dispose();
            }
        }
        public static BELLERIA.BLL.IDocumentManager DocumentManager { get { return DocumentLoader_DocumentManager.documentManager; } }

        public static bool DocumentManager_Create(DocumentLoader_Parameters parameters, out string error)
        {
            bool Ok = false;
            // The instance is assigned before login, so even after a failed login the field is
            // non-null and Dispose can release it.
            DocumentLoader_DocumentManager.documentManager = new BELLERIA.BLL.DocumentManager();

            DocumentLoader_DocumentManager.documentManager.ConfigurationFileConnect(parameters.Sites_file);

            error = System.String.Empty;

            BELLERIA.BLL.LoginResult result = DocumentLoader_DocumentManager.documentManager.Login(parameters.Site, parameters.User, parameters.Password, false);
            // Success sets the interface culture to the current thread's culture and returns true.
            // DataSource_Error and Login_Error each get their own code, and any other result gets
            // the unknown code.
            if (result == BELLERIA.BLL.LoginResult.Success)
            {
                DocumentLoader_DocumentManager.documentManager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
                Ok = true;
            }
            else if (result == BELLERIA.BLL.LoginResult.DataSource_Error)
                error = "ERROR_CONNECT_DATAENGINE_OR_DATABASE";
            else if (result == BELLERIA.BLL.LoginResult.Login_Error)
                error = "ERROR_LOGIN_DATABASE";
            else
                error = "ERROR_CONNECT_DATABASE_UNKNOWN";
            return Ok;

        }

    }
}
