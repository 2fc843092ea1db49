/*
 * Declares plain data holders with no behavior: auto-properties and fixed-length public array
 * fields that other code fills and reads. sCR and sCM are the top-level groups: sCR nests
 * sLogging, sCTH and sAxis, sCTH nests sCTC, and sCM nests sCTHMemory, sErrorLog, sAxisMemory and
 * sPositioningParameter. Each array is sized when its owning object is built, and its length
 * changes only if a caller replaces the whole array. Arrays of class types start with every
 * element null, so a caller must create each nested object before touching it. Arrays of numbers,
 * bools and DateTime start at their default values instead.
 */
using System;
using System.Windows.Forms;
namespace KVStat
{
    public class Model
    {
        /// <summary>
        /// The setter is public, so a caller may swap in an array of any length, or null, and code
        /// that indexes up to 24 cannot rely on the 25 slots the constructor made, each of which
        /// starts null.
        /// </summary>
        public string[] Name { get; set; }
        public Model() { Name = new string[25]; }
    }
    /// <summary>
    /// Pairs two 16-bit values with a timestamp; DT stays default(DateTime) until set, and no
    /// member checks the codes.
    /// </summary>
    public class ErrorLogData
    {
        public ushort ErrorCode { get; set; }
        public ushort ErrorMessage { get; set; }
        public DateTime DT { get; set; }
        public ErrorLogData()
        {

        }
    }
    /// <summary>
    /// Twelve independent flags, all false on a new instance; sCR uses this type once as the
    /// RealTimeChartMonitor property and again as each of the ten Logging entries.
    /// </summary>
    public class sLogging
    {
        public bool TracingExecution { get; set; }
        public bool TracingOperation { get; set; }
        public bool TracingFileWriteResult { get; set; }
        public bool Alarm_BufferUnder50Percent { get; set; }
        public bool RecordBufferOverflow { get; set; }
        public bool TracingWriteRUN { get; set; }
        public bool TracingError { get; set; }
        public bool MemoryCardCapacityOverError { get; set; }
        public bool DeviceTriggerSettingError { get; set; }
        public bool TracingFileSaveTriggerMonitor { get; set; }
        public bool TracingDataCaptureComplete { get; set; }
        public bool TraceWriteSetting { get; set; }

    }
    /// <summary>
    /// Five flags, all false on creation, reached in this file only through the two-slot CTC array
    /// of sCTH.
    /// </summary>
    public class sCTC
    {
        public bool AutomaticResetCTH { get; set; }
        public bool InhibitedOutput { get; set; }
        public bool MatchOutputOff { get; set; }
        public bool MatchOutputOn { get; set; }
        public bool ReverseOutput { get; set; }
    }
    /// <summary>
    /// InputModeCTH, ExternalSignalPreset and Frequency_SetupInputSorce are uint with no range
    /// check, so any 32-bit value is accepted.
    /// </summary>
    public class sCTH
    {
        public uint InputModeCTH { get; set; }
        public uint ExternalSignalPreset { get; set; }
        public bool SelectCounterCode { get; set; }
        public bool TestOverflow { get; set; }
        public bool InhibitedPreset { get; set; }
        public bool InternalStartupRelay { get; set; }
        public bool ChangingDirection { get; set; }
        public bool Frequency_ExternalOutputDisabled { get; set; }
        public uint Frequency_SetupInputSorce { get; set; }
        public bool Frequency_HzRpmSwitching { get; set; }
        public bool Frequency_UseUpdateRotationSpeed { get; set; }
        public bool ComparatorMatchingOutputRelaySwitch { get; set; }
        public bool DisignateFrequencyOutput { get; set; }
        public bool FrequencyPulseOutputError { get; set; }
        /// <summary>
        /// The length is fixed at two when an sCTH is built, and both elements start null; assign a
        /// new sCTC to CTC[0] or CTC[1] before using its flags, or a NullReferenceException
        /// results.
        /// </summary>
        public sCTC[] CTC = new sCTC[2];
    }
    /// <summary>
    /// Fourteen flags, all false on creation; sCM holds a separate two-slot sAxisMemory array, and
    /// nothing links index 0 here to index 0 there.
    /// </summary>
    public class sAxis
    {
        public bool LimitSwitchCW { get; set; }
        public bool LimitSwitchCCW { get; set; }
        public bool OriginSensorInput { get; set; }
        public bool StopSensorInput { get; set; }
        public bool OriginReturnInProgress { get; set; }
        public bool OriginReturnComplete { get; set; }
        public bool PositioningComplete { get; set; }
        public bool Error { get; set; }
        public bool Warning { get; set; }
        public bool PulseOutputInProgress { get; set; }
        public bool DriverOperationStart { get; set; }
        public bool CurrentValueChangeRequest { get; set; }
        public bool OperationSpeedChangeRequest { get; set; }
        public bool Comparator2Consistency { get; set; }
    }
    /// <summary>
    /// RealTimeChartMonitor starts null, unlike the array fields below, which exist from
    /// construction but hold null elements wherever the element type is a class.
    /// </summary>
    public class sCR
    {
        public sLogging RealTimeChartMonitor { get; set; }
        public bool ExternalOutputInhibited { get; set; }
        public bool ExternalInputRefreshInhibited { get; set; }
        public bool ExternalOutputInhibited_CaseOfBreak { get; set; }
        public bool FixedScanningTime { get; set; }
        public bool ScanningTimeSettings_CaseOfOverFlow { get; set; }
        public bool SetInputTimeConstant { get; set; }
        public bool BackupBatteryAbnormal { get; set; }
        public bool ClearScanTime { get; set; }
        public bool SetEndProcessingTime { get; set; }
        public bool ForcedSwitchingVTMenu { get; set; }
        public bool BatteryLessWorking { get; set; }
        public bool ZeroSuppressionDASCCommand { get; set; }
        public bool SignPlusNotUsed { get; set; }
        public bool UserMessageDisplay1 { get; set; }
        public bool UserMessageDisplay2 { get; set; }
        public bool FollowUpMemoryCardUsing { get; set; }
        public bool UseMemoryCard { get; set; }
        public bool MemoryCardIDComplete { get; set; }
        public bool WithMemoryCard { get; set; }
        public bool ExecuteCommandMemoryCard { get; set; }
        public bool MemoryCardWriteProtection { get; set; }
        public bool AlarmRelayOperationInProgress { get; set; }
        public bool RecordWhenAlarmRelayONtoOFF { get; set; }
        public bool ClearAlarmRelayLogWhenOFFtoON { get; set; }
        public bool HKEY_MultipleKeyInhibited { get; set; }
        public bool HKEY_ScanEnd { get; set; }
        public bool KVD30_F1 { get; set; }
        public bool KVD30_F2 { get; set; }
        public bool KVD30_F3 { get; set; }
        public bool KVD30_F4 { get; set; }
        public bool KVD30_LED1 { get; set; }
        public bool KVD30_LED2 { get; set; }
        public bool KVD30_LED3 { get; set; }
        public bool KVD30_LED4 { get; set; }
        public bool KVD30_Green { get; set; }
        public bool KVD30_Red { get; set; }
        public bool KVD30_Language { get; set; }
        public bool KVD30_Buzzer { get; set; }
        public bool KVD30_ScreenDisplaySettings { get; set; }
        public bool KVD30_AlarmInterruptEnable { get; set; }
        public bool KVD30_PageConversion { get; set; }
        public bool KVD30_PageSwitching { get; set; }
        public bool KVD30_ExternalOutput0 { get; 
            set; }
        public bool KVD30_ExternalOutput1 { get; set; }
        public bool ErrorLogClear { get; set; }
        public bool AlarmLogClear { get; set; }
        public bool ErrorLogMax { get; set; }
        public bool AlarmLogMax { get; set; }
        public bool RunSwitchStatus { get; set; }
        public bool Error { get; set; }
        public bool Alarm { get; set; }
        public bool PowerOnRecordClear { get; set; }
        public bool PowerOffRecordClear { get; set; }
        public bool ErrorClear { get; set; }
        /// <summary>
        /// Thirty-two flags, all false at start; valid indexes are 0 to 31, so AlarmRelay[32]
        /// throws IndexOutOfRangeException.
        /// </summary>
        public bool[] AlarmRelay = new bool[32];
        /// <summary>
        /// Ten slots, each null until a new sLogging is assigned to it.
        /// </summary>
        public sLogging[] Logging = new sLogging[10];
        public sCTH[] CTH = new sCTH[2];
        public uint[] InterruptPolarity = new uint[10];
        public sAxis[] Axis = new sAxis[2];
        public bool[] HKEY_InstructionInformationStorageArea = new bool[16];
    }
    /// <summary>
    /// Four uint values, all 0 on creation; no member in this file holds an instance of this type.
    /// </summary>
    public class sKVD30Display
    {
        public uint Line1 { get; set; }
        public uint Line2 { get; set; }
        public uint Line3 { get; set; }
        public uint Line4 { get; set; }
    }
    /// <summary>
    /// Repeats the four Line values of sKVD30Display and adds two ushort values; the two types
    /// share no base type, so one cannot be passed where the other is expected.
    /// </summary>
    public class sKVD30Attribute
    {
        public uint Line1 { get; set; }
        public uint Line2 { get; set; }
        public uint Line3 { get; set; }
        public uint Line4 { get; set; }
        public ushort Module1 { get; set; }
        public ushort Module2 { get; set; }
    }
    /// <summary>
    /// Mixes 32-bit and 16-bit members, so a value above 65535 needs an explicit cast to go into
    /// Pulse or DutyRatio, and an unchecked cast wraps: (ushort)70000 gives 4464.
    /// </summary>
    public class sCTHMemory
    {
        public uint Frequency { get; set; }
        public ushort Pulse { get; set; }
        public ushort ScanCount { get; set; }
        public uint FrequencySetting { get; set; }
        public ushort DutyRatio { get; set; }
        public ushort ChangeDirectionDetectionConstant { get; set; }
        public uint LowerLimit { get; set; }
        public uint UpperLimit { get; set; }
        public uint PresetValue { get; set; }
        public ushort ResetSetting { get; set; }
    }
    /// <summary>
    /// One error record; sCM.ErrorLog holds twenty of these, each null until created, and dt stays
    /// default(DateTime) until set.
    /// </summary>
    public class sErrorLog
    {
        public DateTime dt { get; set; }
        public ushort ErrorNo { get; set; }
    }
    /// <summary>
    /// Positions and speeds are uint, so a negative int cast in comes out as a large value:
    /// (uint)-1 is 4294967295.
    /// </summary>
    public class sAxisMemory
    {
        public ushort IOSetting { get; set; }
        public ushort SensorEnable { get; set; }
        public uint Comparator0 { get; set; }
        public uint Comparator1 { get; set; }
        public ushort OriginStartSpeed { get; set; }
        public ushort ZeroReturnAccDeceSpeed { get; set; }
        public uint OriginReturnSpeed { get; set; }
        public ushort JogStartSpeed { get; set; }
        public ushort JogAccDeceSpeed { get; set; }
        public uint JogSpeed { get; set; }
        public uint SettingPosition { get; set; }
        public uint SettingSpeed { get; set; }
        public ushort OriginReturnDetail { get; set; }
        public ushort MCode { get; set; }
        public uint CurrentPosition { get; set; }
        public uint CurrentSpeed { get; set; }
        public ushort ErrorCode { get; set; }
        public ushort SpecifyPointNo { get; set; }
        public uint HomePosition { get; set; }
        public uint Comparator2 { get; set; }
    }
    /// <summary>
    /// One positioning entry; sCM keeps thirty-two in PositioningParameter, all null until
    /// assigned.
    /// </summary>
    public class sPositioningParameter
    {
        public uint Target { get; set; }
        public ushort StartSpeed { get; set; }
        public ushort AccDeceTime { get; set; }
        public uint Speed { get; set; }
        public ushort Mode { get; set; }
        public ushort StopSensor { get; set; }
    }
    /// <summary>
    /// Strings such as LDProjectName and ReceivedText start null rather than empty, and numeric
    /// members start at 0.
    /// </summary>
    public class sCM
    {
        /// <summary>
        /// Calender is a public field, not a property, so reflection or binding that lists only
        /// properties will not see it; it starts as default(DateTime).
        /// </summary>
        public DateTime Calender;
        public uint FreeRunCounter { get; set; }
        public ushort FMCurrentBank { get; set; }
        public ushort CPUVersion { get; set; }
        public ushort ConstantCycleModuleTime { get; set; }
        public ushort ConstantCycleModuleTimeMax { get; set; }
        public ushort ScanTime { get; set; }
        public ushort ScanTimeSetting { get; set; }
        public ushort ScanTimeExceeds { get; set; }
        public ushort EndProcessingTime { get; set; }
        public ushort ScanTimeMin { get; set; }
        public ushort ScanTimeMax { get; set; }
        public ushort EndProcessingTimeSetting { get; set; }
        public ushort EndProcessingTimeExceeds { get; set; }
        public ushort ConstantInputSetting { get; set; }
        public ushort ExecutedNumberOfSensorSettingCommand { get; set; }
        public ushort AccessWindowUserMessage1 { get; set; }
        public string AccessWindowUserMessage2 { get; set; }
        public ushort AccessWindowDisabled { get; set; }
        public string LDProjectName { get; set; }
        public string AccessWindowDisplayProjectName { get; set; }
        public string BluetoothDeviceID { get; set; }
        public ushort AWInitialEnable { get; set; }
        public ushort AWInitialDeviceType { get; set; }
        public uint AWInitialMenuID { get; set; }
        public uint AWInitialDeviceNo { get; set; }
        public ushort AWInitialDisplayFormat { get; set; }
        public ushort AWInitialDeviceName { get; set; }
        public ushort AWInitialKeyLock { get; set; }
        public ushort AWInitialLanguage { get; set; }
        public ushort AutomaticLoadingFolderNoPowerOnRequest { get; set; }
        public ushort AutomaticLoadingFolderNoPowerOnCompleted { get; set; }
        public ushort AutomaticLoadingFolderNoRunRequest { get; set; }
        public ushort AutomaticLoadingFolderNoRunCompleted { get; set; }
        public ushort MemoryCardErrorCode { get; set; }
        public ushort MemoryCardErrorPowerOff { get; set; }
        public ushort MemoryCardRetryCount { get; set; }
        public ushort MemoryCardVerifyErrorCount { get; set; }
        public ushort MemoryCardTimeoutCount { get; set; }
        public ushort MemoryCardResetDelay { get; set; }
        /// <summary>
        /// ReceivedTextCount is set independently of ReceivedText, and no code here derives one
        /// from the other; the same holds for SendingTextCount and SendText.
        /// </summary>
        public ushort ReceivedTextCount { get; set; }
        public string ReceivedText { get; set; }
        public ushort SendingTextCount { get; set; }
        public string SendText { get; set; }
        public DateTime LastestErrorDT { get; set; }
        public ushort LastestErrorNo { get; set; }
        public ushort LastestErrorInfoCount { get; set; }
        public DateTime LastestAlarmDT { get; set; }
        public ushort LastestAlarmNo { get; set; }
        public ushort LastestAlarmInfoCount { get; set; }

        /// <summary>
        /// Two null slots, matching the length of sCR.CTH by count alone; each must be created
        /// before use.
        /// </summary>
        public sCTHMemory[] CTHMemory = new sCTHMemory[2];
        public uint[] InputCapture = new uint[4];
        /// <summary>
        /// Ten entries, like LogFileSaveCounter and sCR.Logging; an index means the same item
        /// across them only if the code filling them uses the same numbering.
        /// </summary>
        public ushort[] LogRingBufferFreeSpace = new ushort[10];
        public ushort[] LogFileSaveCounter = new ushort[10];
        public uint[] DigitalTrimmerUpperLimit = new uint[8];
        /// <summary>
        /// Twenty slots, each null; no member marks the newest entry, so the order of records is
        /// whatever the filling code uses.
        /// </summary>
        public sErrorLog[] ErrorLog = new sErrorLog[20];
        /// <summary>
        /// DateTime is a value type, so these twenty entries are never null; unwritten slots equal
        /// default(DateTime), so compare against that value to find them.
        /// </summary>
        public DateTime[] PowerOnLog = new DateTime[20];
        /// <summary>
        /// Two null slots that must be created before their positions and speeds are read or set.
        /// </summary>
        public sAxisMemory[] AxisMemory = new sAxisMemory[2];
        public sPositioningParameter[] PositioningParameter = new sPositioningParameter[32];
        /// <summary>
        /// Seventeen counters, seven more than the ten entries of sCR.InterruptPolarity; the two are
        /// not indexed in step.
        /// </summary>
        public ushort[] InterruptCount = new ushort[17];
        /// <summary>
        /// Twenty entries like PowerOnLog, but nothing ties PowerOffLog[i] to PowerOnLog[i].
        /// </summary>
        public DateTime[] PowerOffLog = new DateTime[20];
        /// <summary>
        /// The array always has twenty slots, whatever LastestErrorInfoCount holds, and nothing
        /// here checks that count against this length; LastestAlarmInfo and LastestAlarmInfoCount
        /// work the same way.
        /// </summary>
        public ushort[] LastestErrorInfo = new ushort[20];
        public ushort[] LastestAlarmInfo = new ushort[20];
    }
}
