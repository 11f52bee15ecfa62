using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using BACnet.Types;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ValbeRix {
    public class LannonexBackupHandler {
        /// <summary>
        /// Number of extra polls allowed while waiting for a device state; with 2, the third
        /// non-matching answer fails the run, so at most two RetryDelay waits happen per wait
        /// phase.
        /// </summary>
        private const int MaxRetries = 2;
        private const int RetryDelay = 3; // seconds
        /// <summary>
        /// Upper bound in bytes (32768) for one AtomicReadFile chunk during backup; ReadConfigFiles
        /// uses a sixteenth of it (2048) as its read buffer size.
        /// </summary>
        private const int MaxReadBufferSize = 0x8000;
        /// <summary>
        /// Bytes kept free for AtomicWriteFile request overhead: each restore write carries at most
        /// the device's MaxAPDULengthAccepted minus this value.
        /// </summary>
        private const int atomicWriteFileHeaderSize = 21;

        private BACnetDevice device;
        private string filePath;
        /// <summary>
        /// Files still to process. It is filled from the CONFIGURATION_FILES list on backup or from
        /// the XML contents file on restore, and drained one item at a time by
        /// verifyCurrentFileItem.
        /// </summary>
        private Queue<FileItem> backupFileQueue;
        /// <summary>
        /// Properties still to read for currentFileItem. It is refilled by prepareForState only
        /// when the state changes into ReadFileProperties, and is consumed whole by one
        /// ReadPropertyMultiple or one property at a time by ReadProperty.
        /// </summary>
        private Queue<BACnetPropertyAttributes> filePropertiesToRead;
        /// <summary>
        /// Device preparation time in seconds, read at the start; it stays 0 when the read fails or
        /// returns another type, which skips PreparationDelay.
        /// </summary>
        private int preparationTime;
        /// <summary>
        /// True when the device answered BACKUP_AND_RESTORE_STATE with an enumerated value; the
        /// idle and performing checks then poll that property, otherwise SYSTEM_STATUS.
        /// </summary>
        private bool hasBackupAndRestoreState;
        private Lannonex.Data.ServiceInfo.LannonexBackupMode backupMode;
        /// <summary>
        /// Set once the start reinitialize succeeds and cleared by the end or abort reply;
        /// onAnyOperationFailed uses it to decide whether the device must be told to end or abort
        /// before completing.
        /// </summary>
        private bool isOperationInProgress;
        private BinaryWriter fileWriter;
        private BinaryReader fileReader;
        private XmlWriter xmlContentsWriter;
        private Lannonex.Data.ServiceInfo.LannonexBackupOptions options;
        private State state;
        /// <summary>
        /// Poll counter shared by the idle waits and, after it is reset on a successful start, by
        /// the performing-operation waits.
        /// </summary>
        private int retryCount;
        private string password;
        private Lannonex.Data.ILannonexServicesBits servicesSupported;
        /// <summary>
        /// File being read or written; null between files, so the next ReadFileProperties request
        /// dequeues the next queued item.
        /// </summary>
        private FileItem currentFileItem;
        private object syncObj;
        /// <summary>
        /// Error reported with Completed: either a message string or a request's error details. A
        /// later successful end reinitialize does not clear it, so the run still completes as
        /// failed.
        /// </summary>
        private object lastError;
        private Dictionary<BACnetPropertyID, string> xmlFileAttributes;
        private BACnetPropertyID[] filePropertiesToReadForBackup;
        /// <summary>
        /// Windows Forms timer for the retry and preparation waits; its Tick runs on the UI message
        /// loop, and it stays stopped until startDelay arms it.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Raised from fireCompleted with lastError in the arguments; that value is null when no
        /// error was recorded.
        /// </summary>
        public event EventHandler<LannonexHandlerCompletedEventArgs> Completed;

        /// <summary>
        /// Stores the settings and prepares an empty queue and a stopped timer; nothing is sent
        /// until Start. ServicesBits is captured here, so the ReadPropertyMultiple choice uses the
        /// device's support as known at construction.
        /// </summary>
        public LannonexBackupHandler(BACnetDevice device, Lannonex.Data.ServiceInfo.LannonexBackupMode backupMode, string password, string filePath, string backupName, Lannonex.Data.ServiceInfo.LannonexBackupOptions options = 0) {
            this.device = device;
            this.backupMode = backupMode;
            this.password = password;
            this.filePath = filePath;

            // Makes filePath end in a backslash so plain concatenation forms the file paths, e.g.
            // backups becomes backups\.
            if (!this.filePath.EndsWith("\\")) {
                this.filePath += "\\";
            }

            BackupName = backupName;
            this.options = options;
            backupFileQueue = new Queue<FileItem>();
            state = State.Idle;
            retryCount = 0;
            servicesSupported = device.ServicesBits;
            preparationTime = 0;
            hasBackupAndRestoreState = false;
            syncObj = new object();
            timer = new System.Windows.Forms.Timer();
            timer.Enabled = false;
            timer.Tick += new EventHandler(timer_Tick);
        }

        private object SyncRoot {
            get { return syncObj; }
        }

        /// <summary>
        /// Path of the XML contents file, e.g. filePath out\ and BackupName site give out\site.bnb.
        /// </summary>
        private string getBackupContentFilePath() {
            return this.filePath + this.BackupName + FileItem.BackupContentFileExtension;
        }

        /// <summary>
        /// Folder holding the per-file data, e.g. out\site.bnb.data\ for the example above; it ends
        /// in a backslash so FileItem.CreateWriter and CreateReader can append the file name.
        /// </summary>
        private string getBackupDataPath() {
            return this.filePath + this.BackupName + FileItem.BackupContentFileExtension + FileItem.BackupFolderExtension + "\\";
        }

        /// <summary>
        /// Maps the current state to a coarse percentage. All file-transfer states report 60, so
        /// the value does not move while files are processed and FilesProcessed is the finer
        /// measure. Every State value has a case, so the default is reached only for a value
        /// outside the enum.
        /// </summary>
        public int GetProgress() {
            switch (state) {
                case State.Idle: return 0;
                case State.VerifyIdle:
                case State.VerifyIdleDelay: return 5;
                case State.TryReadPreparationTime:
                case State.TryReadBackupAndRestoreState: return 10;
                case State.StartOperation:
                case State.PreparationDelay: return 20;
                case State.VerifyPerformingOperation:
                case State.VerifyPerformingOperationDelay: return 40;
                case State.ReadConfigFiles:
                case State.ReadFileProperties:
                case State.ReadFile:
                case State.CreateFile:
                case State.WriteFile:
                case State.ResetFileSize: return 60;
                case State.EndOperation: return 90;
                case State.AbortRestore:
                case State.ReinitColdstart: return 95;
                case State.Completed: return 100;
                default: throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Lazily built map from file properties to the XML attribute names used in the contents
        /// file. FILE_SIZE is not in it, so it is never saved, and a restore reads the size from
        /// the device instead.
        /// </summary>
        private Dictionary<BACnetPropertyID, string> XmlFileAttributes {
            get {
                if (xmlFileAttributes == null) {
                    xmlFileAttributes = new Dictionary<BACnetPropertyID, string>();
                    xmlFileAttributes.Add(BACnetPropertyID.OBJECT_NAME, "objectName");
                    xmlFileAttributes.Add(BACnetPropertyID.DESCRIPTION, "description");
                    xmlFileAttributes.Add(BACnetPropertyID.FILE_TYPE, "fileType");
                    xmlFileAttributes.Add(BACnetPropertyID.PROFILE_NAME, "profileName");
                    xmlFileAttributes.Add(BACnetPropertyID.RECORD_COUNT, "recordCount");
                    xmlFileAttributes.Add(BACnetPropertyID.FILE_ACCESS_METHOD, "fileAccessMethod");
                }
                return xmlFileAttributes;
            }
        }

        /// <summary>
        /// Properties read for each file during backup. FILE_ACCESS_METHOD comes first so that, in
        /// the single-read path, the access method is already stored when RECORD_COUNT is dequeued
        /// and may be skipped.
        /// </summary>
        private BACnetPropertyID[] FilePropertiesToReadForBackup {
            get {
                if (filePropertiesToReadForBackup == null) {
                    filePropertiesToReadForBackup = new BACnetPropertyID[] { BACnetPropertyID.FILE_ACCESS_METHOD, BACnetPropertyID.FILE_SIZE, BACnetPropertyID.RECORD_COUNT, BACnetPropertyID.OBJECT_NAME, BACnetPropertyID.DESCRIPTION, BACnetPropertyID.FILE_TYPE, BACnetPropertyID.PROFILE_NAME };
                }
                return filePropertiesToReadForBackup;
            }
        }
        /// <summary>
        /// Count of items taken from backupFileQueue, incremented in verifyCurrentFileItem when a
        /// file's processing begins.
        /// </summary>
        public int FilesProcessed { get; private set; }

        public string BackupName { get; private set; }

        public Lannonex.Data.ServiceInfo.LannonexBackupMode BackupMode {
            get { return backupMode; }
        }

        public bool IsRestore {
            get { return backupMode == Lannonex.Data.ServiceInfo.LannonexBackupMode.Restore; }
        }

        public bool IsBackup {
            get { return backupMode == Lannonex.Data.ServiceInfo.LannonexBackupMode.Backup; }
        }

        /// <summary>
        /// Sets up local input or output and starts the sequence with the preparation-time read. On
        /// restore, an XML problem or a missing data file throws out of this method, while a
        /// contents file with no entries ends the run at once through fireCompleted with no error.
        /// On backup, the data folder is created if needed and the contents file is opened before
        /// any request goes out.
        /// </summary>
        public void Start() {
            if (IsRestore) {
                if (!loadConfigurationFileItemsToRestore()) {
                    fireCompleted();
                    return;
                }
            }
            else {
                string backupDataPath = getBackupDataPath();
                if (!Directory.Exists(backupDataPath)) {
                    Directory.CreateDirectory(backupDataPath);
                }
                initXmlContentsWriter();
            }

            state = State.TryReadPreparationTime;
            invokeRequest();
        }

        /// <summary>
        /// Creates or overwrites the contents file and writes the opening root element, which
        /// closeXmlContentsWriter later closes. If writing the root fails, the writer is closed
        /// before the exception is rethrown, so the file handle is released.
        /// </summary>
        private void initXmlContentsWriter() {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;

            xmlContentsWriter = XmlWriter.Create(getBackupContentFilePath(), settings);
            try {
                xmlContentsWriter.WriteStartElement(FileItem.XmlElementRootName);
            }
            catch (Exception) {
                xmlContentsWriter.Close();
                throw;
            }
        }

        /// <summary>
        /// Appends one file element for currentFileItem: the instance number, each property that
        /// has an XML attribute name, and a relative path to its data file as element text. Only
        /// character-string, unsigned and enumerated values are handled; any other type throws
        /// NotSupportedException, which continueReadNextFile turns into lastError and an
        /// EndOperation.
        /// </summary>
        private void addCurrentFileToXmlContents() {
            // Relative folder such as .\site.bnb.data\; on restore only the file-name part is
            // used, through Path.GetFileName.
            string backupFolder = "." + "\\" + this.BackupName + ".bnb" + ".data" + "\\";

            xmlContentsWriter.WriteStartElement("file");
            xmlContentsWriter.WriteAttributeString(FileItem.XmlAttributeInstanceNumberName, currentFileItem.FileId.InstNum.ToString());
            foreach (KeyValuePair<BACnetPropertyID, Lannonex.Data.LannonexType> keyValue in currentFileItem.Properties) {
                if (XmlFileAttributes.ContainsKey(keyValue.Key)) {
                    string value;
                    switch (keyValue.Value.AppDataType) {
                        case Lannonex.Data.LannonexType.BACnetAppDataType.VisibleString:
                            value = (keyValue.Value as Lannonex.Data.LannonexCharString).Value;
                            break;
                        case Lannonex.Data.LannonexType.BACnetAppDataType.UnsignedInt:
                            value = (keyValue.Value as Lannonex.Data.LannonexUnsigned).Value.ToString();
                            break;
                        case Lannonex.Data.LannonexType.BACnetAppDataType.Enumerated:
                            // Enumerated values are stored as their number so the restore parser
                            // can read them back with int.TryParse.
                            value = (keyValue.Value as Lannonex.Data.LannonexEnumerated).EnumValue.ToString();
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                    xmlContentsWriter.WriteAttributeString(XmlFileAttributes[keyValue.Key], value);
                }
            }
            // For instance 7 and backup name site, the text becomes .\site.bnb.data\7.dat.
            xmlContentsWriter.WriteValue(backupFolder + LannonexBackupHandler.FileItem.GetConfigFileName(currentFileItem.FileId));
            xmlContentsWriter.WriteEndElement();
        }

        /// <summary>
        /// Closes the root element and the file, then drops the writer, so repeated calls do
        /// nothing; restore runs never open this writer and skip it too.
        /// </summary>
        private void closeXmlContentsWriter() {
            if (xmlContentsWriter != null) {
                xmlContentsWriter.WriteEndElement();
                xmlContentsWriter.Close();
                xmlContentsWriter = null;
            }
        }

        /// <summary>
        /// Parses the contents file into backupFileQueue using a nesting counter: 0 outside root, 1
        /// inside root, 2 inside a file element. Entering a file element reads its instance number
        /// and known attributes into restoreProps, its text creates the FileItem, and each end
        /// element steps the counter back. It returns true only when at least one file was queued;
        /// parse errors, a bad instanceNumber or a missing data file throw, and the reader is
        /// closed either way.
        /// </summary>
        private bool loadConfigurationFileItemsToRestore() {
            // This local counter hides the handler's state field inside this method.
            int state = 0;
            int instNum = -1;
            var reader = XmlReader.Create(this.filePath + this.BackupName + ".bnb");
            string dataPath = getBackupDataPath();
            var restoreProps = new Dictionary<BACnetPropertyID, Lannonex.Data.LannonexType>();
            try {
                while (reader.Read()) {
                    reader.MoveToContent();
                    if (reader.NodeType == XmlNodeType.Element) {
                        if (state == 0 && reader.Name == FileItem.XmlElementRootName) {
                            state++;
                            continue;
                        }
                        if (state == 1 && reader.Name == "file") {
                            state++;
                            // The instance number is required; a file element without a parsable
                            // instanceNumber stops the load with an exception.
                            if (!reader.HasAttributes || !reader.MoveToAttribute(FileItem.XmlAttributeInstanceNumberName) || !int.TryParse(reader.Value, out instNum)) {
                                throw new Exception(string.Format("missing attribute or incorrect value'{0}'", FileItem.XmlAttributeInstanceNumberName));
                            }
                            // The other attributes are optional: any that are absent or fail to
                            // parse are left out rather than failing the load.
                            foreach (var keyValue in XmlFileAttributes) {
                                if (reader.MoveToAttribute(keyValue.Value)) {
                                    Lannonex.Data.LannonexType td = null;
                                    switch (keyValue.Key) {
                                        case BACnetPropertyID.OBJECT_NAME:
                                        case BACnetPropertyID.DESCRIPTION:
                                        case BACnetPropertyID.FILE_TYPE:
                                        case BACnetPropertyID.PROFILE_NAME:
                                            td = new Lannonex.Data.LannonexCharString(reader.Value);
                                            break;
                                        case BACnetPropertyID.FILE_ACCESS_METHOD:
                                            int enumValue;
                                            // The access method is rebuilt as an enumerated value
                                            // from the number written by
                                            // addCurrentFileToXmlContents.
                                            if (int.TryParse(reader.Value, out enumValue)) {
                                                td = new Lannonex.Data.LannonexEnumerated(enumValue);
                                            }
                                            break;
                                        case BACnetPropertyID.RECORD_COUNT:
                                            uint unsignedValue;
                                            if (uint.TryParse(reader.Value, out unsignedValue)) {
                                                td = new Lannonex.Data.LannonexUnsigned(unsignedValue);
                                            }
                                            break;
                                    }
                                    if (td != null) {
                                        restoreProps.Add(keyValue.Key, td);
                                    }
                                }
                            }
                        }
                    }
                    else if (reader.NodeType == XmlNodeType.Text) {
                        // Text inside a file element is the relative data path; Path.GetFileName
                        // keeps only the name, e.g. 7.dat, which is then looked up in the local
                        // data folder.
                        if (state == 2) {
                            // FileItem copies restoreProps, so clearing it right after does not
                            // empty the queued item's properties, and the next file element starts
                            // with an empty set.
                            FileItem item = new FileItem(new Lannonex.Data.LannonexObjectIdentifier(BACnetObjectType.OBJECT_FILE, instNum), Path.GetFileName(reader.Value), restoreProps);
                            restoreProps.Clear();
                            string filePath = dataPath + item.FileName;
                            // Each listed file must exist locally before any request is sent; a
                            // single missing file stops the whole restore with
                            // FileNotFoundException.
                            if (!File.Exists(filePath)) {
                                throw new FileNotFoundException(filePath);
                            }
                            backupFileQueue.Enqueue(item);
                        }
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement) {
                        // Guarded so that end elements cannot push the counter below zero.
                        if (state > 0) {
                            state--;
                        }
                    }
                }
            }
            finally {
                reader.Close();
            }
            return backupFileQueue.Count > 0;
        }

        /// <summary>
        /// Opens the local output file for currentFileItem once per file and reuses it for every
        /// chunk. An open failure is stored as lastError and reported as false instead of thrown.
        /// </summary>
        private bool verifyOpenWriter() {
            if (fileWriter == null) {
                // create backup file 
                try {
                    fileWriter = currentFileItem.CreateWriter(getBackupDataPath());
                }
                catch (Exception ex) {
                    lastError = ex.Message;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Opens the local data file for currentFileItem during restore. FileMode.Open means a file
        /// removed since loading fails here; the failure is stored in lastError and reported as
        /// false.
        /// </summary>
        private bool verifyOpenReader() {
            if (fileReader == null) {
                try {
                    fileReader = currentFileItem.CreateReader(getBackupDataPath());
                }
                catch (Exception ex) {
                    lastError = ex.Message;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Central state transition. prepareForState runs before the state field changes because it
        /// compares the old state with the new one, and both steps happen under SyncRoot. The
        /// request for the new state is then built and queued outside the lock.
        /// </summary>
        private void enqueueWithState(State newState) {
            lock (SyncRoot) {
                prepareForState(newState);
                state = newState;
            }
            invokeRequest();
        }

        /// <summary>
        /// Records the error and, when a backup or restore has been started on the device, sends
        /// BACKUP_END or RESTORE_ABORT first; the reinitialize reply then finishes the run. The
        /// state checks stop a failing end or abort from requesting itself again, so that case and
        /// failures before the start go straight to fireCompleted.
        /// </summary>
        private void onAnyOperationFailed(object errorDetails) {
            lastError = errorDetails;
            if (IsBackup && state != State.EndOperation && isOperationInProgress) {
                enqueueWithState(State.EndOperation);
            }
            else if (IsRestore && state != State.AbortRestore && isOperationInProgress) {
                enqueueWithState(State.AbortRestore);
            }
            else {
                fireCompleted(errorDetails);
            }
        }

        /// <summary>
        /// Timeouts complete the run at once without sending an end or abort to the device; all
        /// other request errors go through onAnyOperationFailed.
        /// </summary>
        private void onAnyRequestFailed(BACnetRequest sender) {
            if (!sender.IsStatusTimeout) {
                onAnyOperationFailed(sender.GetErrorDetails());
            }
            else {
                fireCompleted(sender.GetErrorDetails());
            }
        }

        /// <summary>
        /// Takes the next queued file when none is current and counts it. It is called while
        /// building a ReadFileProperties request, so the queue must hold an item whenever that
        /// state is entered with no current file.
        /// </summary>
        private void verifyCurrentFileItem() {
            if (currentFileItem == null) {
                currentFileItem = backupFileQueue.Dequeue();
                FilesProcessed++;
            }
        }

        /// <summary>
        /// Refills filePropertiesToRead only on entering ReadFileProperties from another state, so
        /// repeated single-property requests for one file keep draining the same queue. Backup
        /// reads the seven properties in FilePropertiesToReadForBackup; restore reads only
        /// FILE_SIZE and FILE_ACCESS_METHOD to compare with the local file. No other transition
        /// needs preparation.
        /// </summary>
        private void prepareForState(State nextState) {
            if (state != nextState) {
                if (nextState == State.ReadFileProperties) {
                    filePropertiesToRead = new Queue<BACnetPropertyAttributes>();
                    if (IsBackup) {
                        foreach (var item in FilePropertiesToReadForBackup) {
                            filePropertiesToRead.Enqueue(BACnetObjectInfo.GetPropertyAttributes(BACnetObjectType.OBJECT_FILE, item));
                        }
                    }
                    else {
                        filePropertiesToRead.Enqueue(BACnetObjectInfo.GetPropertyAttributes(BACnetObjectType.OBJECT_FILE, BACnetPropertyID.FILE_SIZE));
                        filePropertiesToRead.Enqueue(BACnetObjectInfo.GetPropertyAttributes(BACnetObjectType.OBJECT_FILE, BACnetPropertyID.FILE_ACCESS_METHOD));
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Finishes a backup file: closes its writer, adds its XML entry, clears currentFileItem
        /// and moves to the next file or, when the queue is empty, to EndOperation. An exception
        /// here, such as an unsupported property type, is kept in lastError and the run still goes
        /// to EndOperation, so the device receives BACKUP_END.
        /// </summary>
        private void continueReadNextFile() {
            State nextState;
            try {
                if (fileWriter != null) {
                    fileWriter.Close();
                    fileWriter = null;
                }

                addCurrentFileToXmlContents();
                currentFileItem = null;

                if (backupFileQueue.Count > 0) {
                    nextState = State.ReadFileProperties;
                }
                else {
                    nextState = State.EndOperation;
                }
            }
            catch (Exception ex) {
                lastError = ex.Message;
                nextState = State.EndOperation;
            }

            enqueueWithState(nextState);
        }

        /// <summary>
        /// Finishes a restored file: closes its reader, clears currentFileItem and goes on to
        /// ReadFileProperties for the next queued file, or to EndOperation when none remain.
        /// </summary>
        private void continueWriteNextFile() {
            if (fileReader != null) {
                fileReader.Close();
                fileReader = null;
            }

            currentFileItem = null;
            State nextState;
            if (backupFileQueue.Count > 0) {
                nextState = State.ReadFileProperties;
            }
            else {
                nextState = State.EndOperation;
            }
            enqueueWithState(nextState);
        }

        /// <summary>
        /// Builds the request for the current state and hands it to the shared request handler
        /// together with the caller's synchronization context. A null request, returned only when a
        /// local file cannot be opened, ends the run through fireCompleted, which reports the error
        /// stored by verifyOpenWriter or verifyOpenReader.
        /// </summary>
        private void invokeRequest() {
            var request = createRequestInvoke();
            if (request != null) {
                request.SyncContext = System.Threading.SynchronizationContext.Current;
                BACnetSession.RequestHandler.EnqueueRequest(request);
            }
            else {
                fireCompleted();
            }
        }

        /// <summary>
        /// Builds the single request for the current state and subscribes the completion handler
        /// that chooses the next state; each request takes APDU properties built from the device's
        /// MaxAPDULengthAccepted. States with no request, namely Idle, Completed and the delay
        /// states, reach the final InvalidOperationException.
        /// </summary>
        private BACnetRequest createRequestInvoke() {
            using (BACnetObjectID objectID = new BACnetObjectID(device.BACnetDeviceObject.ObjId)) {
                switch (state) {
                    case State.TryReadPreparationTime: {
                            // Backup reads BACKUP_PREPARATION_TIME and restore reads
                            // RESTORE_PREPARATION_TIME from the device object.
                            var request = new BACnetReadPropertyRequest(new BACnetAddress(device.Address), objectID, IsBackup ? BACnetPropertyID.BACKUP_PREPARATION_TIME : BACnetPropertyID.RESTORE_PREPARATION_TIME, -1, 4);
                            request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(device.MaxAPDULengthAccepted);
                            request.Completed += new BACnetRequest.CompletionHandler(readPreparationTime_Completed);
                            return request;
                        }

                    case State.TryReadBackupAndRestoreState: {
                            var request = new BACnetReadPropertyRequest(new BACnetAddress(device.Address), objectID, BACnetPropertyID.BACKUP_AND_RESTORE_STATE, -1, 4);
                            request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(device.MaxAPDULengthAccepted);
                            request.Completed += new BACnetRequest.CompletionHandler(readBackupAndRestoreState_Completed);
                            return request;
                        }

                    case State.VerifyIdle:
                    case State.VerifyPerformingOperation: {
                            // The polled property depends on whether BACKUP_AND_RESTORE_STATE was
                            // readable earlier, and verifyBackupState_Completed checks the answer
                            // against the matching set of values.
                            var request = new BACnetReadPropertyRequest(new BACnetAddress(device.Address), objectID, hasBackupAndRestoreState ? BACnetPropertyID.BACKUP_AND_RESTORE_STATE : BACnetPropertyID.SYSTEM_STATUS, -1, 4);
                            request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(device.MaxAPDULengthAccepted);
                            request.Completed += new BACnetRequest.CompletionHandler(verifyBackupState_Completed);
                            return request;
                        }

                    case State.StartOperation:
                    case State.EndOperation:
                    case State.AbortRestore:
                    case State.ReinitColdstart: {
                            // One request type serves four states: StartOperation sends
                            // BACKUP_START or RESTORE_START, EndOperation sends BACKUP_END or
                            // RESTORE_END, AbortRestore sends RESTORE_ABORT, and ReinitColdstart
                            // sends COLDSTART, each with the password.
                            BACnetReinitType reinitType;
                            if (state == State.StartOperation) {
                                reinitType = IsBackup ? BACnetReinitType.BACKUP_START : BACnetReinitType.RESTORE_START;
                            }
                            else if (state == State.EndOperation) {
                                reinitType = IsBackup ? BACnetReinitType.BACKUP_END : BACnetReinitType.RESTORE_END;
                            }
                            else if (state == State.ReinitColdstart) {
                                reinitType = BACnetReinitType.COLDSTART;
                            }
                            else {
                                reinitType = BACnetReinitType.RESTORE_ABORT;
                            }

                            var request = new BACnetReinitDeviceRequest(new BACnetAddress(device.Address), reinitType, password);
                            request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(device.MaxAPDULengthAccepted);
                            if (reinitType == BACnetReinitType.COLDSTART) { // setup for fast response on cold start
                                request.APDUProperties.Timeout = 1000; // 1s
                                request.APDUProperties.NumRetries = 0;
                            }

                            request.Completed += new BACnetRequest.CompletionHandler(reinitDevice_Completed);
                            return request;
                        }

                    case State.ReadConfigFiles: {
                            // The whole CONFIGURATION_FILES array is read in one request with a
                            // buffer of MaxReadBufferSize / 16 = 2048.
                            var request = new BACnetReadPropertyRequest(new BACnetAddress(device.Address), objectID, BACnetPropertyID.CONFIGURATION_FILES, -1, MaxReadBufferSize / 16);
                            request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(device.MaxAPDULengthAccepted);
                            request.Completed += new BACnetRequest.CompletionHandler(readConfigFiles_Completed);
                            return request;
                        }

                    case State.ReadFileProperties: {
                            // When the previous file is finished, the next one is dequeued here,
                            // so FilesProcessed advances as its first request is built.
                            verifyCurrentFileItem();
                            using (var fileObjectID = new BACnetObjectID(currentFileItem.FileId)) {
                                // ReadPropertyMultiple is used only when the device reports
                                // support for it and the PreventUseOfReadPropertyMultiple option
                                // is clear. Its buffer size is the sum of the per-property buffer
                                // sizes, and all queued properties go out in one request, leaving
                                // the queue empty.
                                if (servicesSupported.IsReadPropertyMultipleSupported && !IsPreventUseOfReadPropertyMultiple) {
                                    int maxReadBufferSize = 0;
                                    foreach (var item in filePropertiesToRead) {
                                        maxReadBufferSize += item.MaxReadBufferSize;
                                    }
                                    var request = new BACnetReadPropertyMultipleRequest(new BACnetAddress(device.Address), 1, filePropertiesToRead.Count, filePropertiesToRead.Count, maxReadBufferSize);
                                    while (filePropertiesToRead.Count > 0) {
                                        var attr = filePropertiesToRead.Dequeue();
                                        request.AddReadItem(fileObjectID, attr.PropertyId, -1, attr.MaxReadBufferSize);
                                    }
                                    request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(device.MaxAPDULengthAccepted);
                                    request.Completed += new BACnetRequest.CompletionHandler(readFileProperties_Completed);
                                    return request;
                                }
                                else {
                                    // Single-property path: one queued property per request, and
                                    // readFileProperty_Completed re-enters this state until the
                                    // queue is empty.
                                    var attr = filePropertiesToRead.Dequeue();
                                    // RECORD_COUNT is skipped for files that are not record
                                    // access, and the next property is read instead; this relies
                                    // on FILE_ACCESS_METHOD being stored already, which its
                                    // earlier place in the queue provides.
                                    if (attr.PropertyId == BACnetPropertyID.RECORD_COUNT && currentFileItem.AccessMethod != BACnetFileAccessMethod.RECORD_ACCESS) {
                                        attr = filePropertiesToRead.Dequeue();
                                    }
                                    var request = new BACnetReadPropertyRequest(new BACnetAddress(device.Address), fileObjectID, attr.PropertyId, -1, attr.MaxReadBufferSize);
                                    request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(device.MaxAPDULengthAccepted);
                                    request.Completed += new BACnetRequest.CompletionHandler(readFileProperty_Completed);
                                    return request;
                                }
                            }
                        }

                    // Creates the missing file object with the properties loaded from the contents
                    // file, leaving out RECORD_COUNT. On success the run goes straight to
                    // WriteFile with no size check.
                    case State.CreateFile: {
                            using (var objSpec = new BACnetObjectSpecifier(new BACnetObjectID(currentFileItem.FileId))) {
                                var request = new BACnetCreateObjectRequest(new BACnetAddress(device.Address), objSpec, currentFileItem.Properties.Count);
                                foreach (var propValue in currentFileItem.Properties) {
                                    if (propValue.Key != BACnetPropertyID.RECORD_COUNT) {
                                        request.AddPropValue(propValue.Key, null, BACnetConvert.ToContents(propValue.Value, device.StringType));
                                    }
                                }
                                request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(device.MaxAPDULengthAccepted);
                                request.Completed += new BACnetRequest.CompletionHandler(createFileObject_Completed);
                                return request;
                            }
                        }

                    // Requests the next chunk starting where the local file currently ends, so the
                    // writer's position is the read offset and no separate counter is kept. If the
                    // local file cannot be created, null is returned and invokeRequest completes
                    // the run with the open error.
                    case State.ReadFile: {
                            if (!verifyOpenWriter()) {
                                state = State.EndOperation;
                                return null;
                            }

                            BACnetAtomicReadFileRequest request;
                            int fileOffset = (int)fileWriter.BaseStream.Position;
                            using (var fileObjectID = new BACnetObjectID(currentFileItem.FileId)) {
                                if (currentFileItem.AccessMethod == BACnetFileAccessMethod.STREAM_ACCESS) {
                                    // A stream chunk is the rest of the file capped at 32768
                                    // bytes, e.g. a 70000-byte file is read as 32768, 32768 and
                                    // 4464 bytes at offsets 0, 32768 and 65536.
                                    int readBufferSize = currentFileItem.Size - fileOffset;
                                    if (readBufferSize > MaxReadBufferSize) {
                                        readBufferSize = MaxReadBufferSize;
                                    }

                                    request = new BACnetAtomicReadFileRequest(new BACnetAddress(device.Address), fileObjectID, fileOffset, readBufferSize);
                                }
                                else {
                                    // Record access converts the byte offset back to a record
                                    // index using the average record size, e.g. Size 1000 and
                                    // RecordCount 10 give 100-byte records, so offset 300 starts
                                    // at record 3 and asks for the remaining 7; a larger file is
                                    // capped at 32768 / 100 = 327 records.
                                    var requestRecordStart = fileOffset / currentFileItem.GetRecordSize();
                                    var readRecordCount = currentFileItem.RecordCount - requestRecordStart;
                                    if (readRecordCount * currentFileItem.GetRecordSize() > MaxReadBufferSize) {
                                        readRecordCount = MaxReadBufferSize / currentFileItem.GetRecordSize();
                                    }

                                    request = new BACnetAtomicReadFileRequest(new BACnetAddress(device.Address), fileObjectID, requestRecordStart, readRecordCount);
                                }
                            }
                            request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(device.MaxAPDULengthAccepted);
                            request.Completed += new BACnetRequest.CompletionHandler(readFile_Completed);
                            return request;
                        }

                    case State.ResetFileSize: {
                            using (var objectId = new BACnetObjectID(currentFileItem.FileId)) {
                                // Sets the device file's size to zero before the restore writes
                                // its data; this state is entered when the device size differs
                                // from the local file length.
                                var request = new BACnetWritePropertyRequest(new BACnetAddress(device.Address), objectId,
                                    BACnetPropertyID.FILE_SIZE, new BACnetPropContents(BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, 0));
                                request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(device.MaxAPDULengthAccepted);
                                request.Completed += new BACnetRequest.CompletionHandler(resetFileSize_Completed);
                                return request;
                            }
                        }

                    // Sends the next chunk of the local file from the reader's current position.
                    // Only stream access is handled, and a record-access file throws
                    // NotSupportedException from here.
                    case State.WriteFile: {
                            if (!verifyOpenReader()) {
                                state = State.EndOperation;
                                return null;
                            }

                            BACnetAtomicWriteFileRequest request = new BACnetAtomicWriteFileRequest(new BACnetAddress(device.Address));
                            int fileOffset = (int)fileReader.BaseStream.Position;
                            using (var fileObjectID = new BACnetObjectID(currentFileItem.FileId)) {
                                if (currentFileItem.AccessMethod == BACnetFileAccessMethod.STREAM_ACCESS) {
                                    // The chunk fits one APDU, e.g. a device accepting 480 bytes
                                    // gets 459 bytes per request, and the last chunk is cut to
                                    // what remains. ReadBytes advances the reader, which sets the
                                    // offset of the next chunk.
                                    int readBufferSize = device.MaxAPDULengthAccepted - atomicWriteFileHeaderSize;
                                    int remaining = (int)fileReader.BaseStream.Length - fileOffset;
                                    if (remaining < readBufferSize) {
                                        readBufferSize = remaining;
                                    }
                                    request.Info.InitStream(fileObjectID, fileOffset, new BACnetOctetString(fileReader.ReadBytes(readBufferSize)));
                                }
                                else {
                                    throw new NotSupportedException();
                                }
                                request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(device.MaxAPDULengthAccepted);
                                request.Completed += new BACnetRequest.CompletionHandler(writeFile_Completed);
                                return request;
                            }
                        }
                }
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Keeps writing while unread bytes remain in the local file, then moves on to the next
        /// file.
        /// </summary>
        private void writeFile_Completed(BACnetRequest sender) {
            if (sender.Succeeded) {
                if ((int)(fileReader.BaseStream.Length - fileReader.BaseStream.Position) > 0) {
                    enqueueWithState(State.WriteFile);
                }
                else {
                    continueWriteNextFile();
                }
            }
            else {
                onAnyRequestFailed(sender);
            }
        }

        /// <summary>
        /// After the device file is emptied, writing starts from offset 0 of the local file.
        /// </summary>
        private void resetFileSize_Completed(BACnetRequest sender) {
            if (sender.Succeeded) {
                enqueueWithState(State.WriteFile);
            }
            else {
                onAnyRequestFailed(sender);
            }
        }

        /// <summary>
        /// A newly created file object is written from the start in the same way as an emptied one.
        /// </summary>
        private void createFileObject_Completed(BACnetRequest sender) {
            if (sender.Succeeded) {
                enqueueWithState(State.WriteFile);
            }
            else {
                onAnyRequestFailed(sender);
            }
        }

        /// <summary>
        /// This read is optional: a failure or a non-unsigned value leaves preparationTime at 0,
        /// and the sequence always continues to the state read.
        /// </summary>
        private void readPreparationTime_Completed(BACnetRequest sender) {
            if (sender.Succeeded) {
                var request = (BACnetReadPropertyRequest)sender;
                if (request.Value.Type == BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT) {
                    preparationTime = (int)request.Value.UnsignedValue;
                }
            }

            enqueueWithState(State.TryReadBackupAndRestoreState);
        }

        /// <summary>
        /// Decides how to wait for idle. An enumerated answer marks the property as available; IDLE
        /// starts the operation at once, and any other value waits RetryDelay and then polls again
        /// through VerifyIdle. If the property is missing or not enumerated, VerifyIdle polls
        /// SYSTEM_STATUS instead.
        /// </summary>
        private void readBackupAndRestoreState_Completed(BACnetRequest sender) {
            var request = (BACnetReadPropertyRequest)sender;
            hasBackupAndRestoreState = request.Succeeded && request.Value.Type == BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED;
            if (hasBackupAndRestoreState) {
                if (request.Value.EnumValue == (int)BACnetBackupAndRestoreState.BACKUP_AND_RESTORE_STATE_IDLE) {
                    enqueueWithState(State.StartOperation);
                }
                else {
                    // retryCount counts polls across this read and the later VerifyIdle checks.
                    if (++retryCount > MaxRetries) {
                        onAnyOperationFailed("Timeout waiting for device idle");
                    }
                    else {
                        state = State.VerifyIdleDelay;
                        startDelay(RetryDelay);
                    }
                }
            }
            else {
                enqueueWithState(State.VerifyIdle);
            }
        }

        /// <summary>
        /// Checks a poll result for the current wait. For VerifyIdle, BACKUP_AND_RESTORE_STATE must
        /// be IDLE, or SYSTEM_STATUS must be Operational or BS_OPERATIONAL_READ_ONLY; for
        /// VerifyPerformingOperation the expected value depends on the mode, and SYSTEM_STATUS
        /// Operational is accepted too. A mismatch retries after RetryDelay until MaxRetries is
        /// exceeded, while a failed poll request ends the run at once without an end or abort.
        /// </summary>
        private void verifyBackupState_Completed(BACnetRequest sender) {
            if (sender.Succeeded) {
                BACnetReadPropertyRequest request = (BACnetReadPropertyRequest)sender;
                switch (state) {
                    case State.VerifyIdle: {
                            if ((request.Value.Type == BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED) && 
                                ((request.Info.PropertyID == BACnetPropertyID.BACKUP_AND_RESTORE_STATE && 
                                    request.Value.EnumValue == (int)BACnetBackupAndRestoreState.BACKUP_AND_RESTORE_STATE_IDLE) || 
                                 (request.Info.PropertyID == BACnetPropertyID.SYSTEM_STATUS &&
                                    (request.Value.EnumValue == (int)BACnetDeviceStatus.Operational ||
                                     request.Value.EnumValue == (int)BACnetDeviceStatus.BS_OPERATIONAL_READ_ONLY)))) {
                                enqueueWithState(State.StartOperation);
                            }
                            else {
                                if (++retryCount > MaxRetries) {
                                    onAnyOperationFailed("Timeout waiting for device state 'idle'");
                                }
                                else {
                                    state = State.VerifyIdleDelay;
                                    startDelay(RetryDelay);
                                }
                            }
                        }
                        break;

                    case State.VerifyPerformingOperation: {
                            if ((request.Value.Type == BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED) &&
                                ((request.Info.PropertyID == BACnetPropertyID.BACKUP_AND_RESTORE_STATE &&
                                   request.Value.EnumValue == (IsBackup ? (int)BACnetBackupAndRestoreState.BACKUP_AND_RESTORE_STATE_PERFORMING_A_BACKUP : (int)BACnetBackupAndRestoreState.BACKUP_AND_RESTORE_STATE_PERFORMING_A_RESTORE)) ||
                                 (request.Info.PropertyID == BACnetPropertyID.SYSTEM_STATUS && 
                                    (request.Value.EnumValue == (IsBackup ? (int)BACnetDeviceStatus.BS_BACKUP_IN_PROGRESS : (int)BACnetDeviceStatus.BS_DOWNLOAD_IN_PROGRESS) ||
                                     request.Value.EnumValue == (int)BACnetDeviceStatus.Operational)))) {
                                // Backup next fetches the device's file list; a restore already
                                // has its queue from the contents file and goes to the first
                                // file's properties.
                                enqueueWithState(IsBackup ? State.ReadConfigFiles : State.ReadFileProperties);
                            }
                            else {
                                if (++retryCount > MaxRetries) {
                                    // The timeout message names the state that was expected on the
                                    // property that was polled.
                                    if (request.Info.PropertyID == BACnetPropertyID.BACKUP_AND_RESTORE_STATE) {
                                        onAnyOperationFailed(string.Format("Timeout waiting for device state '{0}'", IsBackup ? "PERFORMING_A_BACKUP" : "PERFORMING_A_RESTORE"));
                                    } else if (request.Info.PropertyID == BACnetPropertyID.SYSTEM_STATUS) {
                                        onAnyOperationFailed(string.Format("Timeout waiting for device state '{0}'", IsBackup ? "BACKUP_IN_PROGRESS" : "DOWNLOAD_IN_PROGRESS"));
                                    }
                                    else {
                                        onAnyOperationFailed("Timeout waiting for device state 'performing backup'");
                                    }
                                }
                                else {
                                    state = State.VerifyPerformingOperationDelay;
                                    startDelay(RetryDelay);
                                }
                            }
                        }
                        break;
                }
            }
            else {
                fireCompleted(sender.GetErrorDetails());
            }
        }

        /// <summary>
        /// Routes the reinitialize reply by state. A successful start resets the poll counter,
        /// marks the operation as in progress and waits preparationTime seconds if needed before
        /// polling. An end completes the run or, with IssueColdStartAfterRestore set, sends a cold
        /// start. An abort completes with Restore aborted, which replaces any earlier error, and a
        /// cold-start reply completes with whatever lastError holds.
        /// </summary>
        private void reinitDevice_Completed(BACnetRequest sender) {
            if (sender.Succeeded) {
                if (state == State.StartOperation) {
                    retryCount = 0;
                    isOperationInProgress = true;
                    // preparationTime is in seconds, e.g. 10 waits 10000 ms before the first
                    // performing check.
                    if (preparationTime > 0) {
                        state = State.PreparationDelay;
                        startDelay(preparationTime);
                    }
                    else {
                        enqueueWithState(State.VerifyPerformingOperation);
                    }
                }
                else if (state == State.EndOperation) {
                    isOperationInProgress = false;
                    // The cold-start option is checked whenever an end reply succeeds, whichever
                    // mode is running.
                    if ((options & Lannonex.Data.ServiceInfo.LannonexBackupOptions.IssueColdStartAfterRestore) != 0) {
                        enqueueWithState(State.ReinitColdstart);
                    }
                    else {
                        fireCompleted();
                    }
                }
                else if (state == State.AbortRestore) {
                    isOperationInProgress = false;
                    fireCompleted("Restore aborted");
                }
                else if (state == State.ReinitColdstart) {
                    fireCompleted();
                }
                else {
                    throw new InvalidOperationException();
                }
            }
            else {
                // A failed cold-start request is not reported as an error; the run completes with
                // the error state it already had.
                if (state == State.ReinitColdstart) {
                    fireCompleted();
                }
                else {
                    onAnyRequestFailed(sender);
                }
            }
        }

        /// <summary>
        /// Fills backupFileQueue from the CONFIGURATION_FILES array and names each local file after
        /// its instance number. A wrong value type or an empty list goes to EndOperation, so the
        /// device still receives BACKUP_END and the run completes without files.
        /// </summary>
        private void readConfigFiles_Completed(BACnetRequest sender) {
            if (sender.Succeeded) {
                var request = (BACnetReadPropertyRequest)sender;
                if (request.Value.Type == BACnetDataType.BACNET_APPLICATION_TAG_ARRAY && request.Value.TryGetLannonexValue(BACnetPropertyID.CONFIGURATION_FILES, -1, out Lannonex.Data.LannonexType val)) {
                    var configFiles = (Lannonex.Data.LannonexArray<Lannonex.Data.LannonexObjectIdentifier>)val;
                    if (configFiles.Items.Count > 0) {
                        if (backupFileQueue == null) {
                            backupFileQueue = new Queue<FileItem>(configFiles.Items.Count);
                        }
                        backupFileQueue.Clear();
                        configFiles.Items.ForEach(id => backupFileQueue.Enqueue(new FileItem(id, FileItem.GetConfigFileName(id))));
                        if (backupFileQueue.Count > 0) {
                            enqueueWithState(State.ReadFileProperties);
                            return;
                        }
                        fireCompleted();
                        return;
                    }
                }
                enqueueWithState(State.EndOperation);
            }
            else {
                onAnyRequestFailed(sender);
            }
        }

        /// <summary>
        /// Chooses the next step once a file's properties are in. Backup needs FILE_SIZE,
        /// FILE_ACCESS_METHOD and, for record access, RECORD_COUNT; a non-empty file is read, and
        /// an empty one only gets its local file created. Restore compares the device size with the
        /// local length: different sizes reset the device file first, equal non-zero sizes write
        /// directly, both zero moves to the next file, and a local file that cannot be opened
        /// aborts the restore.
        /// </summary>
        private void onReadFilePropertiesCompleted() {
            if (IsBackup) {
                if (currentFileItem.HasProperty(BACnetPropertyID.FILE_SIZE) && currentFileItem.HasProperty(BACnetPropertyID.FILE_ACCESS_METHOD)) {
                    if (currentFileItem.AccessMethod == BACnetFileAccessMethod.STREAM_ACCESS || currentFileItem.HasProperty(BACnetPropertyID.RECORD_COUNT)) {
                        if (currentFileItem.Size > 0) {
                            enqueueWithState(State.ReadFile);
                        }
                        else if (verifyOpenWriter()) { // create the file
                            // The state is set to ReadFile without sending a request, so the next
                            // enqueueWithState sees a change into ReadFileProperties and refills
                            // the property queue for the next file.
                            state = State.ReadFile;
                            continueReadNextFile();
                        }
                        else {
                            enqueueWithState(State.EndOperation);
                        }
                        return;
                    }
                }
                onAnyOperationFailed(string.Format("could not retrieve required file properties ({0})", currentFileItem.FileName));
            }
            else {
                if (verifyOpenReader()) {
                    long fileLength = fileReader.BaseStream.Length;
                    if (fileLength != currentFileItem.Size) {
                        enqueueWithState(State.ResetFileSize);
                    }
                    else if (fileLength > 0) {
                        enqueueWithState(State.WriteFile);
                    }
                    else {
                        // As in the backup branch, setting WriteFile first makes the move into
                        // ReadFileProperties count as a state change, so the property queue is
                        // refilled for the next file.
                        state = State.WriteFile;
                        continueWriteNextFile();
                    }
                }
                else {
                    enqueueWithState(State.AbortRestore);
                }
            }
        }

        /// <summary>
        /// Handles one single-property read. A success stores the value unless the property is
        /// already present, which keeps restore values loaded from the XML. A timeout ends the run.
        /// In backup, other errors are passed over here and a missing required property is caught
        /// later by onReadFilePropertiesCompleted; in restore, UNKNOWN_OBJECT leads to CreateFile
        /// and any other error fails the run.
        /// </summary>
        private void readFileProperty_Completed(BACnetRequest sender) {
            var request = (BACnetReadPropertyRequest)sender;
            if (sender.Succeeded) {
                if (!currentFileItem.Properties.ContainsKey(request.Info.PropertyID)) {
                    if (request.Value.TryGetLannonexValue(request.Info.PropertyID, -1, out Lannonex.Data.LannonexType value, request.Info.ObjectID.Type)) {
                        currentFileItem.Properties.Add(request.Info.PropertyID, value);
                    }
                }
            }
            else if (request.IsStatusTimeout) {
                onAnyRequestFailed(sender);
            }
            else if (IsRestore) {
                if (request.IsStatusError && request.Error.ErrorCode == BACnetErrorCode.UNKNOWN_OBJECT) {
                    // file doesn't exist, create the file
                    enqueueWithState(State.CreateFile);
                    return;
                }
                else {
                    onAnyRequestFailed(sender);
                    return;
                }
            }

            // Loops through ReadFileProperties until the queue is drained; because the state does
            // not change, prepareForState leaves the queue as it is.
            if (filePropertiesToRead.Count > 0) {
                enqueueWithState(State.ReadFileProperties);
            }
            else {
                onReadFilePropertiesCompleted();
            }
        }

        /// <summary>
        /// Handles the ReadPropertyMultiple reply. Only non-error values whose data type matches
        /// the property's declared file-object type are kept, and existing entries are not
        /// replaced. In restore, a failed request or a reply with no non-error value is taken to
        /// mean the file object is absent; in backup, a failed request fails the run.
        /// </summary>
        private void readFileProperties_Completed(BACnetRequest sender) {
            bool nullValue = true;
            if (sender.Succeeded) {
                var request = (BACnetReadPropertyMultipleRequest)sender;
                for (int ri = 0; ri < request.ReadResultLists.Count; ri++) {
                    foreach (Lannonex.Data.LannonexPropValue item in request.ReadResultLists[ri].ToLannonexPropValueList()) {
                        if (item != null && !item.IsErrorValue) {
                            nullValue = false;
                            BACnetDataType bacnetDataType = BACnetObjectInfo.GetPropertyAttributes(BACnetObjectType.OBJECT_FILE, item.PropertyID).DataType;

                            if (item.Value != null && item.Value.GetBACnetDataType() == bacnetDataType) {
                                if (!currentFileItem.Properties.ContainsKey(item.PropertyID)) {
                                    currentFileItem.Properties.Add(item.PropertyID, item.Value);
                                }
                            }
                        }
                    }
                }
            }
            else {
                if (!IsRestore) {
                    onAnyRequestFailed(sender);
                    return;
                }
            }

            if (IsRestore && nullValue) {
                // file doesn't exist, create the file
                enqueueWithState(State.CreateFile);
            }
            else {
                onReadFilePropertiesCompleted();
            }
        }

        /// <summary>
        /// Appends one chunk to the local file: the stream bytes, or each returned record in order.
        /// Without end-of-file, invokeRequest asks again in the same ReadFile state, with the
        /// offset taken from the writer's new position; at end-of-file the file is closed and the
        /// next one starts. A local write error is kept in lastError and the device is sent
        /// BACKUP_END.
        /// </summary>
        private void readFile_Completed(BACnetRequest sender) {
            if (sender.Succeeded) {
                var request = (BACnetAtomicReadFileRequest)sender;
                try {
                    var data = request.Result;
                    if (data.AccessType == BACnetFileAccessType.STREAM_ACCESS) {
                        byte[] bytes = data.GetStreamData();
                        fileWriter.Write(bytes);
                    }
                    else {
                        for (int i = 0; i < data.RecordCount; i++) {
                            fileWriter.Write(data.GetRecordData(i));
                        }
                    }

                    if (data.IsEOF) {
                        continueReadNextFile();
                    }
                    else {
                        invokeRequest();
                    }
                }
                catch (Exception ex) {
                    lastError = ex.Message;
                    enqueueWithState(State.EndOperation);
                }
            }
            else {
                onAnyRequestFailed(sender);
            }
        }

        /// <summary>
        /// True when the caller asked for file properties to be read one at a time even if the
        /// device supports ReadPropertyMultiple.
        /// </summary>
        private bool IsPreventUseOfReadPropertyMultiple {
            get { return (options & Lannonex.Data.ServiceInfo.LannonexBackupOptions.PreventUseOfReadPropertyMultiple) != 0; }
        }

        private bool IsIssueColdStartAfterRestore {
            get { return (options & Lannonex.Data.ServiceInfo.LannonexBackupOptions.IssueColdStartAfterRestore) != 0; }
        }

        /// <summary>
        /// True once fireCompleted has run.
        /// </summary>
        public bool IsCompleted {
            get { return state == State.Completed; }
        }

        /// <summary>
        /// Removes a failed backup's data folder and contents file; any error while deleting is
        /// ignored, so completion still goes ahead.
        /// </summary>
        private void deleteBackupFiles() {
            try {
                string filePath;
                filePath = getBackupDataPath();
                if (Directory.Exists(filePath)) {
                    Directory.Delete(filePath, recursive: true);
                }
                filePath = getBackupContentFilePath();
                if (File.Exists(filePath)) {
                    File.Delete(filePath);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Ends a run: closes the local data writer and the XML writer, keeps a passed error as
        /// lastError, deletes the backup output when a backup ends with an error, sets the state to
        /// Completed and raises Completed. A restore's local files are not deleted here.
        /// </summary>
        private void fireCompleted(object errorDetails = null) {
            if (fileWriter != null) {
                fileWriter.Close();
            }
            closeXmlContentsWriter();

            if (errorDetails != null) {
                lastError = errorDetails;
            }
            if (backupMode == Lannonex.Data.ServiceInfo.LannonexBackupMode.Backup && lastError != null) {
                deleteBackupFiles();
            }
            state = State.Completed;
            if (Completed != null) {
                Completed(this, new LannonexHandlerCompletedEventArgs(lastError));
            }
        }

        /// <summary>
        /// Resumes after a timer wait: both the idle and the performing waits poll again, and the
        /// preparation wait moves on to the first performing check. Any other state ignores the
        /// tick.
        /// </summary>
        private void onDelayExpired() {
            switch (state) {
                case State.VerifyIdleDelay:
                    enqueueWithState(State.VerifyIdle);
                    break;

                case State.VerifyPerformingOperationDelay:
                    enqueueWithState(State.VerifyPerformingOperation);
                    break;

                case State.PreparationDelay:
                    enqueueWithState(State.VerifyPerformingOperation);
                    break;
            }
        }

        /// <summary>
        /// Arms the wait, converting seconds to milliseconds, e.g. RetryDelay 3 becomes 3000.
        /// </summary>
        private void startDelay(int delay) {
            timer.Interval = delay * 1000;
            timer.Start();
        }

        /// <summary>
        /// Stops the timer before acting, so each startDelay produces exactly one callback.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e) {
            timer.Stop();
            onDelayExpired();
        }

        /// <summary>
        /// Steps of a run. The three Delay states wait on the timer and send nothing; every other
        /// state except Idle and Completed has a request in createRequestInvoke.
        /// </summary>
        private enum State {
            Idle,
            VerifyIdle,
            VerifyIdleDelay,
            TryReadPreparationTime,
            TryReadBackupAndRestoreState,
            StartOperation,
            PreparationDelay,
            VerifyPerformingOperation,
            VerifyPerformingOperationDelay,
            ReadConfigFiles,
            ReadFileProperties,
            ReadFile,
            CreateFile,
            WriteFile,
            ResetFileSize,
            EndOperation,
            AbortRestore,
            Completed,
            ReinitColdstart
        }

        /// <summary>
        /// Pairs one device file object with its local data file name and the property values
        /// gathered from the device or from the contents file. The typed getters read from that
        /// dictionary and throw InvalidOperationException when the property is missing or holds an
        /// error value.
        /// </summary>
        private class FileItem {
            public const string XmlElementRootName = "root";
            public const string XmlElementFileName = "file";
            public const string XmlAttributeInstanceNumberName = "instanceNumber";
            public const string XmlAttributeRecordCountName = "recordCount";
            public const string BackupFileExtension = ".dat";
            public const string BackupContentFileExtension = ".bnb";
            public const string BackupFolderExtension = ".data";

            private Dictionary<BACnetPropertyID, Lannonex.Data.LannonexType> properties;

            /// <summary>
            /// A passed dictionary is copied, so the caller may reuse or clear its own dictionary
            /// afterwards.
            /// </summary>
            public FileItem(Lannonex.Data.LannonexObjectIdentifier fileId, string fileName, IDictionary<BACnetPropertyID, Lannonex.Data.LannonexType> properties = null) {
                this.FileId = fileId;
                this.FileName = fileName;
                if (properties == null) {
                    this.properties = new Dictionary<BACnetPropertyID, Lannonex.Data.LannonexType>();
                }
                else {
                    this.properties = new Dictionary<BACnetPropertyID, Lannonex.Data.LannonexType>(properties);
                }
            }

            /// <summary>
            /// Local data file name for a file object, e.g. instance 7 gives 7.dat.
            /// </summary>
            public static string GetConfigFileName(Lannonex.Data.LannonexObjectIdentifier fileId) {
                return fileId.InstNum.ToString() + BackupFileExtension;
            }

            public Lannonex.Data.LannonexObjectIdentifier FileId { get; private set; }

            public string FileName { get; private set; }

            /// <summary>
            /// FILE_SIZE as an int, cast from the stored unsigned value.
            /// </summary>
            public int Size {
                get {
                    if (!HasProperty(BACnetPropertyID.FILE_SIZE)) throw new InvalidOperationException();
                    return (int)((Lannonex.Data.LannonexUnsigned)properties[BACnetPropertyID.FILE_SIZE]).Value;
                }
            }

            public BACnetFileAccessMethod AccessMethod {
                get {
                    if (!HasProperty(BACnetPropertyID.FILE_ACCESS_METHOD)) throw new InvalidOperationException();
                    return ((Lannonex.Data.LannonexEnumerated)properties[BACnetPropertyID.FILE_ACCESS_METHOD]).GetEnumValue<BACnetFileAccessMethod>();
                }
            }

            /// <summary>
            /// A property stored as an error value counts as absent.
            /// </summary>
            public bool HasProperty(BACnetPropertyID propertyID) {
                return properties.ContainsKey(propertyID) && !properties[propertyID].IsErrorValue;
            }
            public bool HasRecordCount {
                get { return HasProperty(BACnetPropertyID.RECORD_COUNT); }
            }

            public int RecordCount {
                get {
                    if (!HasRecordCount) throw new InvalidOperationException();
                    return (int)((Lannonex.Data.LannonexUnsigned)properties[BACnetPropertyID.RECORD_COUNT]).Value;
                }
            }

            /// <summary>
            /// Average record size by integer division, e.g. Size 1000 and RecordCount 3 give 333;
            /// a RecordCount of 0 throws DivideByZeroException.
            /// </summary>
            public int GetRecordSize() {
                return Size / RecordCount;
            }

            /// <summary>
            /// Returns the item's own dictionary, so values added by the completion handlers are
            /// seen directly by the typed getters.
            /// </summary>
            public Dictionary<BACnetPropertyID, Lannonex.Data.LannonexType> Properties {
                get {
                    if (properties == null) {
                        properties = new Dictionary<BACnetPropertyID, Lannonex.Data.LannonexType>();
                    }
                    return properties;
                }
            }

            /// <summary>
            /// FileMode.Create creates or overwrites the local file, so a repeated backup under the
            /// same name replaces the old data.
            /// </summary>
            public BinaryWriter CreateWriter(string targetFilePath) {
                return new BinaryWriter(File.Open(targetFilePath + FileName, FileMode.Create));
            }

            /// <summary>
            /// FileMode.Open requires the local file to exist, and the reader starts at offset 0.
            /// </summary>
            public BinaryReader CreateReader(string targetFilePath) {
                return new BinaryReader(File.Open(targetFilePath + FileName, FileMode.Open));
            }
        }
    }
}
