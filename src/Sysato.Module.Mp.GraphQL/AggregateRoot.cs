using Moonlit.Data;
using Moonlit.Domain;

namespace Sysato.Module.Mp.GraphQL
{

    /// <summary>
    /// 聚合根
    /// </summary>
    public class AggregateRoot : DomainEntity,IKeyObject<long>
    {

        /// <summary>
        /// Id
        /// </summary>
        public long Id { get; set; }

        #region readonly props

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedAt { get; set; }

        #endregion


    }
}
