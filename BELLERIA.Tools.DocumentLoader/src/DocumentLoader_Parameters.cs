using System.Collections.Generic;
using System.IO;
using BELLERIA.Tools.Common;

namespace BELLERIA.Tools.DocumentLoader
{
    /// <summary>
    /// Properties are filled from the command line by ParametersBase; the attributes drive its
    /// validation through Check.
    /// </summary>
    public class DocumentLoader_Parameters : ParametersBase
    {
        /// <value>File di connessione al Sistema Documentale</value>
        [Parameter(File = true, CheckExist = true, Mandatory = true)]
        public string Sites_file { get; set; }

        /// <value>Database a cui collegarsi nel file di connessione</value>
        [Parameter(Mandatory = true)]
        public string Site { get; set; }

        /// <value>Utente del Database con il quale connettersi</value>
        [Parameter(Mandatory = true)]
        public string User { get; set; }
        
        /// <value>Password dell'utente del Database</value>
        [Parameter(Secret = true)]
        public string Password { get; set; }

        /// <value> Percorso del file xml da caricare </value>
        [Parameter(Directory = true, CheckExist = true)]
        public List<string> Directories { get; set; }

        /// <value> Lista dei file xml da caricare </value>
        [Parameter(File = true, CheckExist = true)]
        public List<string> Files { get; set; }

        /// <value> Tipo documentale al quale appartengono i file xml da caricare. Se non indicato l'assembly sarà individuato dal nome del tipo all'interno dei dati del documento </value>
        [Parameter()]
        public string DocumentType { get; set; }

        /// <value> Imposta un valore diverso dal default, vedi despcrizione del control </value>
        [Parameter()]
        public bool ExtendOnAllLanguages { get; set; }

        /// <value>Se true i documenti caricati sono aggiunti ai documenti già registrati per quel tipo e quell'ID: Se false i documenti esistenti vengono sostituiti. Se non indicato è false</value>
        [Parameter()]
        public bool AppendMode { get; set; }

        /// <value>Se true il terminale attende la pressione di un tasto, se false viene chiuso immediatamente al termine dell'implementazione</value>
        [Parameter()]
        public bool PressEnterToExit { get; set; }
    }
}
