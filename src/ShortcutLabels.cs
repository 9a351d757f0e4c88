/// <summary>
/// Declares a fixed set of twenty static read-only label pairs, each built once by
/// LabelFactory.Create from a key name and a second string. For nine of them the second string
/// comes from Resources.vl with a numeric id; the rest pass the key name again as the second
/// argument. Because the fields are static and read-only, every caller shares the same pair
/// instances.
/// </summary>
public static class ShortcutLabels
{
    public static readonly LabelFactory.LabelPair HideFromList = LabelFactory.Create("HIDE_FROM_LIST", Resources.vl(1306791735));
    public static readonly LabelFactory.LabelPair HideConfirmation = LabelFactory.Create("HIDE_CONFIRMATION", Resources.vl(1306791780));
    public static readonly LabelFactory.LabelPair ShowLauncherConfirm = LabelFactory.Create("SHOW_LAUNCHER_CONFIRM", "SHOW_LAUNCHER_CONFIRM");
    public static readonly LabelFactory.LabelPair NotHideFromList = LabelFactory.Create("NOT_HIDE_FROM_LIST", "NOT_HIDE_FROM_LIST");
    public static readonly LabelFactory.LabelPair NodeInfoText = LabelFactory.Create("NODE_INFO_TEXT", "NODE_INFO_TEXT");
    public static readonly LabelFactory.LabelPair GoList = LabelFactory.Create("GO_LIST", "GO_LIST");
    public static readonly LabelFactory.LabelPair RecentProcessesIds = LabelFactory.Create("RecentProcessesIDs", "RecentProcessesIDs");
    public static readonly LabelFactory.LabelPair HistoryCleanupDays = LabelFactory.Create("HISTORY_CLEANUP_DAYS", Resources.vl(1306791846));
    public static readonly LabelFactory.LabelPair HistoryCleanupLimit = LabelFactory.Create("HISTORY_CLEANUP_LIMIT", "HISTORY_CLEANUP_LIMIT");
    public static readonly LabelFactory.LabelPair HistoryCleanupLimitKb = LabelFactory.Create("HISTORY_CLEANUP_LIMIT_KB", "HISTORY_CLEANUP_LIMIT_KB");
    public static readonly LabelFactory.LabelPair PerformanceAlertLastSent = LabelFactory.Create("PerformanceAlertLastSent", "PerformanceAlertLastSent");
    public static readonly LabelFactory.LabelPair NodeWatcherActive = LabelFactory.Create("NodeWatcherActive", "NodeWatcherActive");
    public static readonly LabelFactory.LabelPair NetstatsServiceActive = LabelFactory.Create("NETSTATS_SERVICE_ACTIVE", "NETSTATS_SERVICE_ACTIVE");
    public static readonly LabelFactory.LabelPair AdapterFiller = LabelFactory.Create("ADAPTER_FILLER", "ADAPTER_FILLER");
    /// <summary>
    /// Key casing varies: most keys are upper-case with underscores, but some, such as
    /// RecentProcessesIDs, NodeWatcherActive and this one, use mixed case, and each key string is
    /// passed exactly as written.
    /// </summary>
    public static readonly LabelFactory.LabelPair WindowLocationImageViewer = LabelFactory.Create("WINDOW_LOCATION_imageViewer", Resources.vl(1306791933));
    public static readonly LabelFactory.LabelPair ConfigFolderMigration = LabelFactory.Create("CONFIG_FOLDER_MIGRATION", Resources.vl(1306791008));
    /// <summary>
    /// The delimiter, events file suffix, traffic entry format and XML date-time format all take
    /// their second string from Resources.vl, so their actual text is not visible here.
    /// </summary>
    public static readonly LabelFactory.LabelPair Delimiter = LabelFactory.Create("DELIMITER", Resources.vl(1306791155));
    public static readonly LabelFactory.LabelPair EventsFileSuffix = LabelFactory.Create("EVENTS_FILE_SUFFIX", Resources.vl(1306791114));
    public static readonly LabelFactory.LabelPair TrafficTransferredEntryFormat = LabelFactory.Create("TRAFFIC_TRANSFERRED_ENTRY_FORMAT", Resources.vl(1306802447));
    public static readonly LabelFactory.LabelPair XmlDateTimeFormat = LabelFactory.Create("XML_DATETIME_FORMAT", Resources.vl(1306791213));
    public static void Initialize()
    { }
}
