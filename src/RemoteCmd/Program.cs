/*
 * Runs a console client that sends one command to a remote SOAP service and brings its results
 * back. Main chooses between storing a token for a named environment and executing a command. Both
 * read a settings XML under the user's application data folder, where each environment's token is
 * kept encrypted with a key derived from the environment name. Executing decrypts the token, zips
 * the input file and any extra files, submits them through CmdConnector and waits for the job. It
 * then unpacks the returned zip in a per-run temp directory and copies its logs and output to the
 * paths named on the command line.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Jalrator.Tools.RemoteCmd
{
    class Program
    {
        /// <summary>
        /// Used when the settings lack a usable URL attribute, and written into a newly created
        /// settings file; GetUrl appends Service to it.
        /// </summary>
        private const string DefaultUrl = "https://12345.soap.profit.example/profitservices/";
        /// <summary>
        /// Appended by GetUrl to any URL not already ending in .asmx.
        /// </summary>
        private const string Service = "cmdconnector.asmx";

        //Commandline general options
        private const string GeneralOptionEnvironment = "O";
        /// <summary>
        /// Names the directory of extra files sent with IMPORT. It is looked up with the
        /// general-option flag, unlike the specific -F that names the input file.
        /// </summary>
        private const string GeneralOptionFiles = "F";
        /// <summary>
        /// When present, errors print the full exception text and any server fault detail, not only
        /// the message.
        /// </summary>
        private const string GeneralOptionDotNetErrorDetail = ".";

        //Specific options
        private const string SpecificOptionTokenFile = "F";

        //Encryption settings
        private const string InitVector = "tu89geji340t89u2";
        /// <summary>
        /// Key length in bits; Encrypt and Decrypt both take KeySize / 8 = 32 bytes from the
        /// password derivation.
        /// </summary>
        private const int KeySize = 256;
        /// <summary>
        /// Serves both as the prefix of the encryption passphrase and as the name of the settings
        /// attribute that holds each environment's encrypted token.
        /// </summary>
        private const string Password = "Token";

        /// <summary>
        /// Reverses Encrypt: it Base64-decodes the text, derives the key from the passphrase with
        /// no salt, and decrypts in CBC mode with the fixed init vector. The plaintext buffer is
        /// sized to the ciphertext length because padded block decryption never yields more bytes
        /// than it reads. The count actually read bounds the UTF-8 decode. Bad Base64 or a padding
        /// mismatch throws, which ExecuteCommandLine turns into TokenInvalidError.
        /// </summary>
        public static string Decrypt(string cipherText, string passPhrase)
        {
            var initVectorBytes = Encoding.ASCII.GetBytes(InitVector);
            var cipherTextBytes = Convert.FromBase64String(cipherText);
            var password = new PasswordDeriveBytes(passPhrase, null);
            var keyBytes = password.GetBytes(KeySize / 8);
            var symmetricKey = new RijndaelManaged {Mode = CipherMode.CBC};
            using (var memoryStream = new MemoryStream(cipherTextBytes))
            {
                using (var cryptoStream = new CryptoStream(memoryStream ,symmetricKey.CreateDecryptor(keyBytes, initVectorBytes), CryptoStreamMode.Read ))
                {
                    var plainTextBytes = new byte[cipherTextBytes.Length];
                    var decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                    return Encoding.UTF8.GetString(plainTextBytes,0, decryptedByteCount);
                }
            }
        }
        
        /// <summary>
        /// Produces the Base64 text stored in the settings file. The key is derived exactly as in
        /// Decrypt, so both sides must use the same passphrase. ImportToken and ExecuteCommandLine
        /// both build it from Password plus the upper-cased, trimmed environment name.
        /// </summary>
        public static string Encrypt(string plainText, string passPhrase)
        {
            var initVectorBytes = Encoding.UTF8.GetBytes(InitVector);
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            var password = new PasswordDeriveBytes(passPhrase, null);
            var keyBytes = password.GetBytes(KeySize / 8);
            var symmetricKey = new RijndaelManaged {Mode = CipherMode.CBC};
            using (var memoryStream = new MemoryStream())
            {
                using (var cryptoStream = new CryptoStream(memoryStream, symmetricKey.CreateEncryptor(keyBytes, initVectorBytes), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                    // Writes the final padded block; reading memoryStream before this would lose
                    // the last block.
                    cryptoStream.FlushFinalBlock();
                    return Convert.ToBase64String(memoryStream.ToArray());
                }
            }
        }
        
        /// <summary>
        /// Builds the settings path under the roaming application data folder. It creates the
        /// folder on every call if it is missing, so callers can save there without checking.
        /// </summary>
        public static string SettingsFilePath()
        {
            var path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\JALRATOR Software\RemoteCmd";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path + @"\Settings.xml";
        }
        
        /// <summary>
        /// Appends the whole source file to the destination. An empty destination skips everything.
        /// With delete, the destination is removed first so the copy replaces it. A missing source
        /// leaves the destination untouched apart from that delete. Any failure is rethrown wrapped
        /// in LogFileError.
        /// </summary>
        private static void CopyLogFileData(string sourceFile, string destinationFile, bool delete)
        {
            try
            {
                if (destinationFile.Length > 0)
                {
                    if (delete)
                    {
                        File.Delete(destinationFile);
                    }
                    if (File.Exists(sourceFile))
                    {
                        using (var stream = File.Open(destinationFile, FileMode.Append, FileAccess.Write))
                        {
                            var bytes = File.ReadAllBytes(sourceFile);
                            stream.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(SR.LogFileError, e);
            }
        }

        /// <summary>
        /// Copies only when the destination path is non-empty and the source exists. With overwrite
        /// the destination is deleted first, because File.Copy without an overwrite flag throws if
        /// the target exists. Failures are rethrown with both paths in CopyError.
        /// </summary>
        private static void CopyOutputFile(string sourceFile, string destinationFile, bool overwrite)
        {
            try
            {
                if (destinationFile.Length > 0)
                {
                    if (File.Exists(sourceFile))
                    {
                        if (overwrite)
                        {
                            File.Delete(destinationFile);
                        }
                        File.Copy(sourceFile, destinationFile);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(SR.CopyError, sourceFile, destinationFile), e);
            }
        }
        
        /// <summary>
        /// Carries one remote command from argument checks to exit code. The locals are declared
        /// before the try so the catch can set exitCode. The finally block can then delete
        /// extraTemp, which stays null if an error happens before the temp directory is named.
        /// </summary>
        private static int ExecuteCommandLine(CommandLine commandLine)
        {
            var hasExtraFiles = false;
            var extraFilesDir = "";
            string extraTemp = null;
            var logFile = "";
            var removeLogFileTarget = false;
            var outputFile = "";
            var appendOutput = false;
            var exitCode = 0;
            var removeFile = "";

            try
            {
                // -O with a value is required, because the environment name both selects the
                // settings entry and forms the decryption passphrase.
                if (!commandLine.HasParamWithValue(GeneralOptionEnvironment, true))
                {
                    throw new Exception(SR.EnvironmentError);
                }
                
                var environment = commandLine.GetValue(GeneralOptionEnvironment, true);

                XDocument settings = GetSettingsXml();

                // Environment names are matched ignoring case; when several entries match, the
                // first one's token is used.
                var envElements = settings.Elements("JALRATORRemote")
                    .Elements("Environments")
                    .Elements("Environment")
                    .Where(env => string.Equals(env.Attribute("Name")?.Value, environment, StringComparison.CurrentCultureIgnoreCase))
                    .ToArray();

                if (!envElements.Any())
                {
                    throw new Exception(SR.NoTokenAvailableError);
                }

                string token;

                try
                {
                    // Example: environment prod or PROD gives passphrase TokenPROD, the same one
                    // ImportToken used, so the casing of -O does not matter.
                    token = Decrypt(envElements.First().Attribute(Password)?.Value, Password + environment.ToUpper().Trim());
                }
                catch (Exception e)
                {
                    throw new Exception(string.Format(SR.TokenInvalidError, environment), e);
                }

                // The required <token> prefix is the check that decryption produced real token
                // text and not bytes from a mismatched key.
                if (!token.StartsWith(@"<token>"))
                {
                    throw new Exception(string.Format(SR.TokenInvalidError, environment));
                }

                string inputFile;
                // Each action decides which specific option names the input file and whether extra
                // files may be sent. Every action except GETCONNECTOR requires a non-empty input
                // file; GETCONNECTOR takes an optional input from -I.
                switch (commandLine.Action.ToUpper())
                {
                case "IMPORT":
                    inputFile = commandLine.GetValue("F", false);
                    if (inputFile.Length == 0)
                    {
                        throw new Exception(SR.ImportArgumentError);
                    }
                    hasExtraFiles = true;
                    break;
                        
                case "IMPORTXML":
                    inputFile = commandLine.GetValue("F", false);
                    if (inputFile.Length == 0)
                    {
                        throw new Exception(SR.ImportArgumentError);
                    }
                    
                    hasExtraFiles = false;
                    break;
                    
                case "GETCONNECTOR":
                    inputFile = commandLine.GetValue("I", false);
                    hasExtraFiles = false;
                    break;
                
                case "DEFINITIEIMPORT":
                    inputFile = commandLine.GetValue("F", false);
                    if (inputFile.Length == 0)
                    {
                        throw new Exception(SR.ImportArgumentError);
                    }
                    
                    hasExtraFiles = false;
                    break;
                    
                case "CUSTOMFIELDIMPORT":
                    inputFile = commandLine.GetValue("F", false);
                    if (inputFile.Length == 0)
                    {
                        throw new Exception(SR.ImportArgumentError);
                    }
                    
                    hasExtraFiles = false;
                    break;
                    
                default:
                    throw new Exception(string.Format(SR.UnknownActionError, commandLine.Action));
                }

                // An empty input path passes here only for GETCONNECTOR. Any named file must exist
                // before anything is zipped.
                if (inputFile.Length != 0 && !File.Exists(inputFile))
                {
                    throw new Exception(string.Format(SR.FileNotFoundError, inputFile));
                }

                // Extra files apply only to IMPORT, and only when the general -F option is
                // present; otherwise hasExtraFiles is cleared so no directory is read.
                if (hasExtraFiles)
                {
                    if (commandLine.HasParam(GeneralOptionFiles, true))
                    {
                        extraFilesDir = commandLine.GetValue(GeneralOptionFiles, true);
                        if (extraFilesDir.Length == 0)
                        {
                            throw new Exception(SR.PathArgumentError);
                        }
                        if (!Directory.Exists(extraFilesDir))
                        {
                            throw new Exception(SR.PathNotFoundError);
                        }
                    }
                    else
                    {
                        hasExtraFiles = false;
                    }
                }
                
                // A GUID-named temp directory holds both the upload zip and the unpacked result
                // for this run; the finally block deletes it recursively.
                extraTemp = Path.GetTempPath() + "JalratorCmd" + Guid.NewGuid();
                Directory.CreateDirectory(extraTemp);
                byte[] inputZipFile;
                // With neither an input file nor extra files, nothing is uploaded and Execute
                // receives null.
                if (hasExtraFiles || inputFile.Length != 0)
                {
                    using (var zipFile = ZipStorer.Create(extraTemp + @"\@#$CmdSend.zip", "Commandline temp"))
                    {
                        if (inputFile.Length > 0)
                        {
                            var fi = new FileInfo(inputFile);
                            // The input file is stored under its bare name, and a metadata XML
                            // entry next to it records that name.
                            zipFile.AddFile(ZipStorer.Compression.Deflate, inputFile, fi.Name, "");
                            var info = new MemoryStream();
                            using (var infoTxt = new XmlTextWriter(info,Encoding.UTF8))
                            {
                                infoTxt.Formatting = Formatting.Indented;
                                infoTxt.WriteStartDocument(true);
                                infoTxt.WriteElementString("InputFile_Name", fi.Name);
                                infoTxt.WriteEndDocument();
                                infoTxt.Flush();
                                // Rewinds the memory stream after the flush; without it AddStream
                                // would read from the end and store an empty entry.
                                info.Position = 0;
                                zipFile.AddStream(ZipStorer.Compression.Deflate, @"@#$MetaInfo.xml", info, DateTime.Now, "");
                                infoTxt.Close();
                                
                            }
                            info.Close();
                        }
                        if (hasExtraFiles)
                        {
                            var di = new DirectoryInfo(extraFilesDir);
                            // Only files directly in the directory are added, each under its bare
                            // name, so subdirectories are not sent and the zip stays flat.
                            var files = di.GetFiles();
                            Console.WriteLine(SR.ExtraFiles, files.Length);
                            foreach (var file in files)
                            {
                                zipFile.AddFile(ZipStorer.Compression.Deflate, file.FullName, file.Name, "");
                            }
                        }
                    }

                    var uploadFile = new FileInfo(extraTemp + @"\@#$CmdSend.zip");
                    Console.WriteLine(SR.UploadSize, uploadFile.Length);
                    // The size limit applies to the compressed zip, which the using block above
                    // has already written and closed.
                    if (uploadFile.Length > 210763776)
                    {
                        throw new Exception(SR.FileToBigError);
                    }
                    
                    // The zip is held in memory as the upload payload and its temp file is removed
                    // at once; the directory itself goes in the finally block.
                    inputZipFile = File.ReadAllBytes(extraTemp + @"\@#$CmdSend.zip");
                    File.Delete(extraTemp + @"\@#$CmdSend.zip");
                }
                else
                {
                    inputZipFile = null;
                }

                string url = GetUrl(settings);

                Console.WriteLine(@"Service URL: " + url);

                Console.WriteLine(SR.CreateRemoteTask, commandLine.Action.ToUpper());
                var cmdConnector = new CmdConnector(url);
                // The full original command line is sent with the token and zip; the returned job
                // id is what WaitForState polls with.
                var job = cmdConnector.Execute(token, commandLine.GetCommandLine(), inputZipFile);

                Console.WriteLine(SR.JobCreated, job);
                byte[] outputZip;
                // Blocks until the result arrives. If WaitForState gives up, its exception lands
                // in the catch below with exit code 1.
                cmdConnector.WaitForState(token, job, out outputZip, true);
                Console.WriteLine("");
                Console.WriteLine(SR.TaskFinished);

                //Wegschrijven bestand en uitpakken
                File.WriteAllBytes(extraTemp + @"\CmdResult.zip", outputZip);
                try
                {
                    using (var zipFile = ZipStorer.Open(extraTemp + @"\CmdResult.zip", FileAccess.Read))
                    {
                        var dir = zipFile.ReadCentralDir();
                        // The trailing separator on the root means a sibling folder whose name
                        // merely starts with the temp directory name fails the prefix test.
                        var extractRoot = Path.GetFullPath(extraTemp).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                        foreach (var entry in dir)
                        {
                            // Each entry name is resolved to a full path first, so an entry whose
                            // .. segments would place it outside the temp directory stops
                            // extraction.
                            var targetPath = Path.GetFullPath(extraTemp + @"\" + entry.FilenameInZip);
                            if (!targetPath.StartsWith(extractRoot, StringComparison.OrdinalIgnoreCase))
                            {
                                throw new Exception(SR.RecievedZipError);
                            }
                            zipFile.ExtractFile(entry, targetPath);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any read or extract failure, including the path check above, is rewrapped as
                    // RecievedZipError with the cause attached.
                    throw new Exception(SR.RecievedZipError, e);
                }

                // A second pass over the action picks local targets for the returned files. The
                // specific -L names the log file, -Y replaces it instead of appending, and -X
                // deletes the input file after success.
                switch (commandLine.Action.ToUpper())
                {
                case "IMPORT":
                    logFile = commandLine.GetValue("L", false);
                    removeLogFileTarget = commandLine.HasParam("Y", false);
                    if (commandLine.HasParam("X", false))
                    {
                        removeFile = commandLine.GetValue("F", false);
                    }
                    break;

                case "IMPORTXML":
                    logFile = commandLine.GetValue("L", false);
                    removeLogFileTarget = commandLine.HasParam("Y", false);
                    if (commandLine.HasParam("X", false))
                    {
                        removeFile = commandLine.GetValue("F", false);
                    }
                    break;

                case "GETCONNECTOR":
                    if (!commandLine.HasParam("Y", false))
                    {
                        // Output is appended unless -Y is given or the specific -O value is 1; for
                        // example, -O 1 replaces the output file with the returned one.
                        appendOutput = commandLine.GetValue("O", false) != "1";
                    }
                    else
                    {
                        appendOutput = false;
                    }
                    outputFile = commandLine.GetValue("F", false);
                    break;
                    
                case "DEFINITIEIMPORT":
                    
                    break;
                    
                case "CUSTOMFIELDIMPORT":
                    
                    break;

                default:
                    throw new Exception(string.Format(SR.UnknownActionError, commandLine.Action));
                }

                // The returned files have fixed names in the result zip; a missing one is skipped,
                // and an empty target path copies nothing. The specific log goes to the action's
                // -L file; the general log is appended to the general -L file.
                CopyLogFileData(extraTemp + @"\@#$SpecificLogfile", logFile, removeLogFileTarget);
                CopyLogFileData(extraTemp + @"\@#$GeneralLogfile", commandLine.GetValue("L", true), false);
                if (appendOutput)
                {
                    CopyLogFileData(extraTemp + @"\@#$Outputfile", outputFile, false);
                }
                else
                {
                    CopyOutputFile(extraTemp + @"\@#$Outputfile", outputFile, true);
                }

                // Without Return.xml the exit code stays 0. A file with no ExitCode attribute
                // makes int.Parse fail on the empty string, which the catch turns into exit code
                // 1.
                if (File.Exists(extraTemp + @"\@#$Return.xml"))
                {
                    var returnXml = XDocument.Load(extraTemp + @"\@#$Return.xml");
                    exitCode = int.Parse(returnXml.Element("CommandLine")?.Attribute("ExitCode")?.Value ?? string.Empty);
                    var errorElement = returnXml.Element("CommandLine")?.Element("Error");
                    if (errorElement != null)
                    {
                        Console.WriteLine(SR.Error, errorElement.Attribute("Des")?.Value);
                    }
                }
                // The input file is removed only when the remote job reported success and -X was
                // given.
                if (exitCode == 0 && removeFile.Length > 0)
                {
                    RemoveFile(removeFile);
                }
                if (exitCode != 0)
                {
                    Console.WriteLine(SR.DoneExit, exitCode);
                }
                else
                {
                    Console.WriteLine(SR.Done);
                }
            }
            catch (Exception e)
            {
                // Every failure, local or remote, maps to exit code 1 after the message is shown
                // and logged.
                exitCode = 1;
                ShowAndLogError(e, commandLine);
            }
            finally
            {
                // Skips the delete if the run failed before the temp directory was named.
                // Otherwise the whole run folder is removed, including the unpacked results.
                if (!string.IsNullOrEmpty(extraTemp))
                {
                    Directory.Delete(extraTemp, true);
                }
            }
            return exitCode;
        }
        
        /// <summary>
        /// Loads the settings file. On first use it instead creates one with the default URL and an
        /// empty Environments element, and saves it, so ImportToken has an element to add to.
        /// </summary>
        private static XDocument GetSettingsXml()
        {
            string settingsFile = SettingsFilePath();
            if (File.Exists(settingsFile))
            {
                return XDocument.Load(settingsFile);
            }
            
            XDocument settingsXml = new XDocument(
                new XElement("JALRATORRemote", 
                    new XAttribute("URL", DefaultUrl), 
                    new XElement("Environments")));
            
            settingsXml.Save(settingsFile);
            return settingsXml;
        }
        
        /// <summary>
        /// Takes the URL attribute from settings, falling back to DefaultUrl when it is missing or
        /// shorter than 4 characters. A URL already ending in .asmx, in any case, is used as is.
        /// Otherwise a slash is added if missing and Service is appended, so a base path with or
        /// without a trailing slash gives the same service address.
        /// </summary>
        private static string GetUrl(XDocument settings)
        {
            string url = null;
            try
            {
                url = settings.Element("JALRATORRemote")?.Attribute("URL")?.Value;
            }
            catch (Exception)
            {
                //No settings found, moving on
            }
            
            if (url == null || url.Length < 4)
            {
                url = DefaultUrl;
            }

            if (url.Substring(url.Length - 5).ToUpper() == ".ASMX")
            {
                return url;
            }
            
            if (url.Substring(url.Length - 1) != @"/")
            {
                url += @"/";
            }
            url += Service;
            return url;
        }
        
        /// <summary>
        /// Stores the text of the -F token file for the -O environment. The text is encrypted with
        /// the environment passphrase and set on the first matching Environment element, or a new
        /// element is added; the settings are then saved. Errors are shown and logged and give exit
        /// code 1.
        /// </summary>
        private static int ImportToken(CommandLine commandLine)
        {
            try
            {
                Console.WriteLine(SR.ImportingToken);
                if (!commandLine.HasParamWithValue(SpecificOptionTokenFile, false) || !commandLine.HasParamWithValue(GeneralOptionEnvironment, true))
                {
                    throw new Exception(SR.TokenImportArgumentError);
                }
                
                var environment = commandLine.GetValue(GeneralOptionEnvironment, true);
                
                XDocument doc = GetSettingsXml();

                var token = Encrypt(File.ReadAllText(commandLine.GetValue(SpecificOptionTokenFile, false)), Password + environment.ToUpper().Trim());

                var envElements = doc.Elements("JALRATORRemote")
                                .Elements("Environments")
                                .Elements("Environment")
                                .Where(env => string.Equals(env.Attribute("Name")?.Value, environment, StringComparison.CurrentCultureIgnoreCase))
                                .ToArray();
                if (envElements.Any())
                {
                    envElements.First().Attribute(Password)?.SetValue(token);
                }
                else
                {
                    doc.Element("JALRATORRemote")?
                        .Element("Environments")?.Add(new XElement("Environment",                 
                            new XAttribute("Name", environment),
                            new XAttribute(Password, token)));
                }
                doc.Save(SettingsFilePath());

                Console.WriteLine(SR.TokenImported, environment);
                return 0;
            }
            catch (Exception e)
            {
                ShowAndLogError(e, commandLine);
                return 1;
            }
        }

        /// <summary>
        /// Parses the raw Environment.CommandLine string instead of args. Its action picks token
        /// import or remote execution, and the returned value becomes the process exit code.
        /// </summary>
        static int Main(string[] args)
        {
            var exitCode = 0;
            Console.WriteLine(@"JALRATOR Remote commandline");
            var commandLine = new CommandLine(Environment.CommandLine, true);
            if (commandLine.Action.ToUpper() == "IMPORTTOKEN")
            {
                exitCode = ImportToken(commandLine);
            }
            else
            {
                exitCode = ExecuteCommandLine(commandLine);
            }
            return exitCode;
        }

        /// <summary>
        /// Deletes the file if it exists; an empty path is ignored, and failures are rewrapped with
        /// the path in RemoveFileError.
        /// </summary>
        private static void RemoveFile(string file)
        {
            try
            {
                if (file.Length <= 0) return;
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(SR.RemoveFileError, file), e);
            }
        }

        /// <summary>
        /// Prints the best available message, with full detail if requested, and appends the error
        /// to the general log file. For a SOAP fault carrying detail, the Message and Detail
        /// elements in the fault namespace take the place of the exception message.
        /// </summary>
        private static void ShowAndLogError(Exception e, CommandLine commandLine)
        {
            string detail = "";
            string message = "";
            if (e is FaultException faultException)
            {
                MessageFault fault = faultException.CreateMessageFault();
                if (fault.HasDetail)
                {
                    XElement faultElement = fault.GetDetail<XElement>();
                    XElement messageElement = faultElement.Element(XName.Get("Message", "urn:jalrator.profit/exception/"));
                    if (messageElement != null)
                    {
                        message = messageElement.Value;
                        if (message.StartsWith("General message: "))
                        {
                            // Strips the 17-character General message: prefix so only the server's
                            // own text is printed.
                            message = message.Substring(17);
                        }
                    }
                    XElement detailElement = faultElement.Element(XName.Get("Detail", "urn:jalrator.profit/exception/"));
                    if (detailElement != null)
                    {
                        // Detail text uses bare line feeds; converting them to CRLF keeps line
                        // breaks on the console and in the log.
                        detail = detailElement.Value.Replace("\n", "\r\n");
                    }
                }
            }
            Console.WriteLine(message.Length == 0 ? e.Message : message);
            if (commandLine.HasParam(GeneralOptionDotNetErrorDetail, true))
            {
                Console.WriteLine(SR.Detail);
                Console.WriteLine(e.ToString());
                if (detail.Length != 0)
                {
                    Console.WriteLine(detail);
                }
            }
            
            // Logging needs the general -L option with a value; without it the error is only
            // printed.
            if (!commandLine.HasParamWithValue("L", true))
            {
                return;
            }
            
            try
            {
                using (var stream = File.Open(commandLine.GetValue("L", true), FileMode.Append))
                {
                    // Each entry starts with a blank line and a timestamp, then the message and
                    // the full exception text; server detail, if any, follows.
                    var bytes = Encoding.UTF8.GetBytes("\r\n" + DateTime.Now + " " + e.Message + "\r\nDetail:\r\n" + e);
                    stream.Write(bytes, 0, bytes.Length);
                    if (detail.Length == 0)
                    {
                        return;
                    }
                    bytes = Encoding.UTF8.GetBytes("\r\n" + detail);
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            catch(Exception exception)
            {
                // A failure to write the log is only reported on the console and not rethrown, so
                // the caller's exit code stays as set.
                Console.WriteLine(SR.LogError, commandLine.GetValue("L", true));
                Console.WriteLine(exception.Message);
            }
        }
    }
}
