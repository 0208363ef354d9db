namespace SyvoMex.Interfaces
{
    /// <summary>
    /// Tells whether an item passes the filter.
    /// </summary>
    public interface IFilter<T>
    {
        bool IsMatch(T item);
    }
}
