namespace SyvoMex.Interfaces
{
    /// <summary>
    /// Object that loads itself from JSON text and writes itself back as JSON.
    /// </summary>
    public interface IJson
    {
        bool fromJson(string json);
        string toJson();
    }
}
