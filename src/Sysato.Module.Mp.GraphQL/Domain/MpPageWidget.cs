/*
 * Defines the page widget entity, a widget instance placed on a page, holding its app and page
 * ids, a widget type string, parameter and style text, a status and a sort order. CopyFrom
 * overwrites this instance's persistent fields from another widget, and Clone builds a new widget
 * from this one. Both carry over the inherited Id and CreatedAt only when copyAll is true, so by
 * default the target keeps its own identity while taking every other field listed here.
 */
using Moonlit;

namespace Sysato.Module.Mp.GraphQL.Domain
{
    /// <summary>
    /// 挂件(页面中的组件实例)
    /// </summary>
    public class MpPageWidget : AggregateRoot
    {
        public const string EntityTargetType = "mp_page_widget";

        #region Persistent Properties

        /// <summary>
        /// 名称
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// 小程序ID
        /// </summary>
        public long MpAppId { get; set; }

        /// <summary>
        /// 页面ID
        /// </summary>
        public long MpPageId { get; set; }

        /// <summary>
        /// 挂件类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 配置参数
        /// </summary>
        public string Params { get; set; }

        /// <summary>
        /// 样式
        /// </summary>
        public string Style { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 排序编号
        /// </summary>
        public int SortIndex { get; set; }

        /// <summary>
        /// 复制参数
        /// </summary>
        public void CopyFrom(MpPageWidget other, bool copyAll = false)
        {
            // Assignments are shallow: string fields end up referring to the same string objects,
            // and a null other throws on this first read, before any field of this instance
            // changes.
            this.Label = other.Label;
            this.MpAppId = other.MpAppId;
            this.MpPageId = other.MpPageId;
            this.Type = other.Type;
            this.Params = other.Params;
            this.Style = other.Style;
            this.Status = other.Status;
            this.SortIndex = other.SortIndex;

            // Without copyAll, this instance keeps its own Id and CreatedAt; copying widget 12
            // into widget 40 leaves Id 40 with widget 12's label, page, type, params, style,
            // status and sort index.
            if (copyAll)
            {
                this.Id = other.Id;
                this.CreatedAt = other.CreatedAt;
            }
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        public MpPageWidget Clone(bool copyAll = false)
        {
            var entity = new MpPageWidget();
            entity.Label = this.Label;
            entity.MpAppId = this.MpAppId;
            entity.MpPageId = this.MpPageId;
            entity.Type = this.Type;
            entity.Params = this.Params;
            entity.Style = this.Style;
            entity.Status = this.Status;
            entity.SortIndex = this.SortIndex;

            // Without copyAll, the clone's Id and CreatedAt stay whatever a newly constructed
            // MpPageWidget starts with.
            if (copyAll)
            {
                entity.Id = this.Id;
                entity.CreatedAt = this.CreatedAt;
            }
            return entity;
        }

        #endregion Persistent Properties
    }
}
