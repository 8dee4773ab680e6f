namespace MyWallpapersDirectory
{
    /// <summary>
    /// A group node's data: its name, GroupBy, registry path and hive.
    /// </summary>
    public class GroupData
    {
        public string DisplayName = "";
        public string Path = "";
        public string GroupBy = "";
        public bool HKLM = false;
    }
}
