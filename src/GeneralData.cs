namespace MyWallpapersDirectory
{
    /// <summary>
    /// A folder node's data: the folder value and the group that holds it.
    /// </summary>
    public class GeneralData
    {
        public string group_DisplayName = "";
        public string group_GroupBy = "";
        public string group_Path = "";
        public string Path = "";
        public string ValueName = "";
        public string DisplayName = "";
        public bool HKLM = false;
    }
}
