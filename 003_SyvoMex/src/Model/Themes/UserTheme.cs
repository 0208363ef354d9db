namespace SyvoMex.Model.Themes
{
    /// <summary>
    /// User theme saved as JSON by FileUserTheme; colors are hex text such as "#FF0000".
    /// </summary>
    public class UserTheme
    {
        public string Name { get; set; } = "default";
        public string PrimaryColor { get; set; } = "#FFFFFF";
        public string SecondaryColor { get; set; } = "#000000";
    }
}
