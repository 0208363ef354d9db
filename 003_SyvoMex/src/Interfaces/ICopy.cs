namespace SyvoMex.Interfaces
{
    /// <summary>
    /// Object that gives a copy of itself.
    /// </summary>
    public interface ICopy<T>
    {
        T Copy();
    }
}
