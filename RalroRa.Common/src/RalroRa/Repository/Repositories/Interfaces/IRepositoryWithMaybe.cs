using System.Collections.Generic;

namespace RalroRa.Repository.Repositories.Interfaces
{
    /// <summary>
    /// A store of items that may hold none.
    /// </summary>
    public interface IRepositoryWithMaybe<T>
    {
        IEnumerable<T> Get();

        void Save(T item);
    }
}
