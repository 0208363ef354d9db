namespace SyvoMex.Tools.Microservice
{
    /// <summary>
    /// Options of a microservice, written as their numeric codes by MicroserviceOptionsTranslations.
    /// </summary>
    public enum eMicroserviceOptions : uint
    {
        none = 0,
        all = 1,
        bluetooth = 2,
        wirepas = 3,
        quuppa = 4,
        lora = 5
    }
}
