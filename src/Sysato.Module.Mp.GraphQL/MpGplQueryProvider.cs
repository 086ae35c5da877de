/*
 * Gives GraphQL resolvers no-tracking queries over the module's read-only context by two routes.
 * GetQuery reads through the single context injected for the scope, while GetLoaderQuery creates a
 * new context from the factory for each call, runs the caller's query in it and disposes it on
 * return.
 */
using Sysato.GraphQLServer;
using Microsoft.EntityFrameworkCore;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Mp.GraphQL
{
    public class MpGplQueryProvider : IMpGplQueryProvider, IGplQueryProvider, IScopedDependency
    {

        private readonly IDbContextFactory<MpAppDbContextReadonly> _dbContextFactory;
        private readonly MpAppDbContextReadonly _dbContextReadonly;

        public MpGplQueryProvider(IDbContextFactory<MpAppDbContextReadonly> dbContextFactory , MpAppDbContextReadonly dbContextReadonly )
        {
            _dbContextFactory = dbContextFactory;
            _dbContextReadonly = dbContextReadonly;
        }

       

        public IQueryable<TEntity> GetQuery<TEntity>() where TEntity : class
        {
            // Every call shares the one scoped context; entities come back untracked, so edits to
            // them are not saved through it.
            return _dbContextReadonly.Set<TEntity>().AsNoTracking();
        }

        /// <summary>
        /// GraphQL DataLoader不会重复使用DbContext,关联查询会同时发出。
        /// 如果一个上下文并发运行多个查询，往往会出cannot be re-entered while an existing reader is open
        /// </summary>
        /// <param name="fn"></param>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        public IList<TEntity> GetLoaderQuery<TEntity>(Func<IQueryable<TEntity>, IList<TEntity>> fn) where TEntity : class
        {
            // The context is disposed when the method returns, so fn must finish enumerating (it
            // returns an IList) inside the call; a deferred query escaping here would run against
            // a disposed context.
            using var dbContext = _dbContextFactory.CreateDbContext();
            return fn(dbContext.Set<TEntity>().AsNoTracking());
        }
    }
}
