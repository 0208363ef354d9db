namespace SyvoMex.Model.Licence
{
    /// <summary>
    /// One licensed feature of a user, with its expiration date ("year;month;day" or "infinity"),
    /// instance counts and keys.
    /// </summary>
    public class UserRight
    {
        public string Feature { get; set; }
        public string Expiration { get; set; }
        public int NumberEnrolledInstances { get; set; }
        public int NumberMaximumInstances { get; set; }
        public string PrivateKey { get; set; }
        public string PublicKey { get; set; }
        public string SpecificKey { get; set; }
    }
}
