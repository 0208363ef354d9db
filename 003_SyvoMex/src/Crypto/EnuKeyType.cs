namespace SyvoMex.Crypto
{
    /// <summary>
    /// Kind of key held by a KeyGenericObject.
    /// </summary>
    public enum EnuKeyType
    {
        none,
        jalnotor_user_token
    }
}
