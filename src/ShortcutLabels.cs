/// <summary>
/// Each field pairs a key name with a value. Some fields use the key name itself as the value; the
/// others take it from Resources. All are created once, as static readonly fields.
/// </summary>
public static class ShortcutLabels
{
    public static readonly LabelFactory.bg LabelPair01 = LabelFactory.aaf("HIDE_FROM_LIST", Resources.vl(1306791735));
    public static readonly LabelFactory.bg LabelPair02 = LabelFactory.aaf("HIDE_CONFIRMATION", Resources.vl(1306791780));
    public static readonly LabelFactory.bg LabelPair03 = LabelFactory.aaf("SHOW_LAUNCHER_CONFIRM", "SHOW_LAUNCHER_CONFIRM");
    public static readonly LabelFactory.bg LabelPair04 = LabelFactory.aaf("NOT_HIDE_FROM_LIST", "NOT_HIDE_FROM_LIST");
    public static readonly LabelFactory.bg LabelPair05 = LabelFactory.aaf("NODE_INFO_TEXT", "NODE_INFO_TEXT");
    public static readonly LabelFactory.bg LabelPair06 = LabelFactory.aaf("GO_LIST", "GO_LIST");
    public static readonly LabelFactory.bg LabelPair07 = LabelFactory.aaf("RecentProcessesIDs", "RecentProcessesIDs");
    public static readonly LabelFactory.bg LabelPair08 = LabelFactory.aaf("HISTORY_CLEANUP_DAYS", Resources.vl(1306791846));
    public static readonly LabelFactory.bg LabelPair09 = LabelFactory.aaf("HISTORY_CLEANUP_LIMIT", "HISTORY_CLEANUP_LIMIT");
    public static readonly LabelFactory.bg LabelPair10 = LabelFactory.aaf("HISTORY_CLEANUP_LIMIT_KB", "HISTORY_CLEANUP_LIMIT_KB");
    public static readonly LabelFactory.bg LabelPair11 = LabelFactory.aaf("PerformanceAlertLastSent", "PerformanceAlertLastSent");
    public static readonly LabelFactory.bg LabelPair12 = LabelFactory.aaf("NodeWatcherActive", "NodeWatcherActive");
    public static readonly LabelFactory.bg LabelPair13 = LabelFactory.aaf("NETSTATS_SERVICE_ACTIVE", "NETSTATS_SERVICE_ACTIVE");
    public static readonly LabelFactory.bg LabelPair14 = LabelFactory.aaf("ADAPTER_FILLER", "ADAPTER_FILLER");
    public static readonly LabelFactory.bg LabelPair15 = LabelFactory.aaf("WINDOW_LOCATION_imageViewer", Resources.vl(1306791933));
    public static readonly LabelFactory.bg LabelPair16 = LabelFactory.aaf("CONFIG_FOLDER_MIGRATION", Resources.vl(1306791008));
    public static readonly LabelFactory.bg LabelPair17 = LabelFactory.aaf("DELIMITER", Resources.vl(1306791155));
    public static readonly LabelFactory.bg LabelPair18 = LabelFactory.aaf("EVENTS_FILE_SUFFIX", Resources.vl(1306791114));
    public static readonly LabelFactory.bg LabelPair19 = LabelFactory.aaf("TRAFFIC_TRANSFERRED_ENTRY_FORMAT", Resources.vl(1306802447));
    public static readonly LabelFactory.bg LabelPair20 = LabelFactory.aaf("XML_DATETIME_FORMAT", Resources.vl(1306791213));
    /// <summary>
    /// Does nothing itself. The fields above are set by the type's static initialization, not by
    /// this method.
    /// </summary>
    public static void Initialize()
    { }
}
