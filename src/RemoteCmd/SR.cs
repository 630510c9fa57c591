using System.CodeDom.Compiler;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Jalrator.Tools.RemoteCmd {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCodeAttribute()]
    [CompilerGeneratedAttribute()]
    internal class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SR() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Jalrator.Tools.RemoteCmd.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Using commandline.exe is no longer supported. Use RemoteCmd.exe instead..
        /// </summary>
        internal static string CommandLineExecWarning {
            get {
                return ResourceManager.GetString("CommandLineExecWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No -O parameter found. The -O parameter needs to specify which environment is used to retrieve the token key. .
        /// </summary>
        internal static string EnvironmentError {
            get {
                return ResourceManager.GetString("EnvironmentError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No token available for this environment. Use importtoken to enter a valid token..
        /// </summary>
        internal static string NoTokenAvailableError {
            get {
                return ResourceManager.GetString("NoTokenAvailableError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Token found for environment &apos;{0}&apos; is invalid or encyrpted with other settings. Use importtoken to enter a valid token..
        /// </summary>
        internal static string TokenInvalidError {
            get {
                return ResourceManager.GetString("TokenInvalidError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All imported files are succesfully imported.
        /// </summary>
        internal static string AllFilesImported {
            get {
                return ResourceManager.GetString("AllFilesImported", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Created remote scan task {0}.
        /// </summary>
        internal static string CreateRemoteTask {
            get {
                return ResourceManager.GetString("CreateRemoteTask", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Not all files are importet, because of one or more errors. Check the logfile for more information about these errors.
        /// </summary>
        internal static string FilesFailed {
            get {
                return ResourceManager.GetString("FilesFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adding {0} extra files to sync.
        /// </summary>
        internal static string ExtraFiles {
            get {
                return ResourceManager.GetString("ExtraFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fout bij bestand: {0}.
        /// </summary>
        internal static string FileError {
            get {
                return ResourceManager.GetString("FileError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to File {0} is succesfully imported.
        /// </summary>
        internal static string FileImported {
            get {
                return ResourceManager.GetString("FileImported", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Import: {0}.
        /// </summary>
        internal static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Import finished.
        /// </summary>
        internal static string ImportFinished {
            get {
                return ResourceManager.GetString("ImportFinished", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Job created on server: {0}.
        /// </summary>
        internal static string JobCreated {
            get {
                return ResourceManager.GetString("JobCreated", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No -F parameter found. The -F parameter needs to specify where to import the source. .
        /// </summary>
        internal static string PathArgumentError {
            get {
                return ResourceManager.GetString("PathArgumentError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Import path does not exists. .
        /// </summary>
        internal static string PathNotFoundError {
            get {
                return ResourceManager.GetString("PathNotFoundError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reading all importfiles from {0}.
        /// </summary>
        internal static string ReadImport {
            get {
                return ResourceManager.GetString("ReadImport", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Some errors occurred while importing, check the logfile for more information.
        /// </summary>
        internal static string SomeErrors {
            get {
                return ResourceManager.GetString("SomeErrors", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Task finished.
        /// </summary>
        internal static string TaskFinished {
            get {
                return ResourceManager.GetString("TaskFinished", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Total filesize is {0} bytes.
        /// </summary>
        internal static string UploadSize {
            get {
                return ResourceManager.GetString("UploadSize", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fout: {0}.
        /// </summary>
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to (For developers only: additional error information)
        ///.
        /// </summary>
        internal static string Detail {
            get {
                return ResourceManager.GetString("Detail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zip file received is invalid.
        /// </summary>
        internal static string RecievedZipError {
            get {
                return ResourceManager.GetString("RecievedZipError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cannot import token at this time. Wait some seconds..
        /// </summary>
        internal static string CanNotImportAtThisTimeError {
            get {
                return ResourceManager.GetString("CanNotImportAtThisTimeError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to File does not exists: {0}.
        /// </summary>
        internal static string FileNotFoundError {
            get {
                return ResourceManager.GetString("FileNotFoundError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to -F parameter is missing, there needs to be a file to import!.
        /// </summary>
        internal static string FilesNeededError {
            get {
                return ResourceManager.GetString("FilesNeededError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Command line text to long.
        /// </summary>
        internal static string ImportArgumentError {
            get {
                return ResourceManager.GetString("ImportArgumentError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Het bestand is te groot en kan niet worden geupload (TODO naar RESX).
        /// </summary>
        internal static string FileToBigError {
            get {
                return ResourceManager.GetString("FileToBigError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No -F parameter found, please provide the file to import for your environment.
        /// </summary>
        internal static string TokenImportArgumentError {
            get {
                return ResourceManager.GetString("TokenImportArgumentError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Importing token from file.
        /// </summary>
        internal static string ImportingToken {
            get {
                return ResourceManager.GetString("ImportingToken", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Token imported successfully for environment &apos;{0}&apos;.
        /// </summary>
        internal static string TokenImported {
            get {
                return ResourceManager.GetString("TokenImported", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fout bij copieren bestand van {0} naar {1}..
        /// </summary>
        internal static string CopyError {
            get {
                return ResourceManager.GetString("CopyError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fout bij schrijven logbestand..
        /// </summary>
        internal static string LogFileError {
            get {
                return ResourceManager.GetString("LogFileError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error while writing log to {0}.
        /// </summary>
        internal static string LogError {
            get {
                return ResourceManager.GetString("LogError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Onbekende actie: {0}.
        /// </summary>
        internal static string UnknownActionError {
            get {
                return ResourceManager.GetString("UnknownActionError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up the localized string Done.
        /// </summary>
        internal static string Done {
            get {
                return ResourceManager.GetString("Done", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Done. Exit code {0}.
        /// </summary>
        internal static string DoneExit {
            get {
                return ResourceManager.GetString("DoneExit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fout bij verwijderen bestand: {0}.
        /// </summary>
        internal static string RemoveFileError {
            get {
                return ResourceManager.GetString("RemoveFileError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please wait, this may take a while.
        /// </summary>
        internal static string WaitForFileTransfer {
            get {
                return ResourceManager.GetString("WaitForFileTransfer", resourceCulture);
            }
        }
    }
}
