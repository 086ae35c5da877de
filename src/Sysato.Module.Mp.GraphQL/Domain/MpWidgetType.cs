/*
 * Defines the widget type entity, the catalogue entry that describes a kind of widget: its label,
 * identifying name, the component and setting component names, a catalog group, status, default
 * parameter and style text, an icon and a sort order. CopyFrom overwrites this instance's
 * persistent fields from another widget type, and Clone builds a new instance from this one. Both
 * copy the inherited Id and CreatedAt only when copyAll is true, so by default the target keeps
 * its own identity while taking all ten other fields.
 */
using Moonlit;

namespace Sysato.Module.Mp.GraphQL.Domain
{
    /// <summary>
    /// 挂件类型
    /// </summary>
    public class MpWidgetType : AggregateRoot
    {
        public const string EntityTargetType = "mp_widget_type";

        #region Persistent Properties

        /// <summary>
        /// 名称
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// 标识
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 组件名称
        /// </summary>
        public string Component { get; set; }

        /// <summary>
        /// 设置组件名称
        /// </summary>
        public string SettingComponent { get; set; }

        /// <summary>
        /// 分类
        /// </summary>
        public string Catalog { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 参数配置
        /// </summary>
        public string Params { get; set; }

        /// <summary>
        /// 样式
        /// </summary>
        public string Style { get; set; }

        /// <summary>
        /// 图标
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// 排序编号
        /// </summary>
        public int SortIndex { get; set; }

        /// <summary>
        /// 复制参数
        /// </summary>
        public void CopyFrom(MpWidgetType other, bool copyAll = false)
        {
            // Assignments are shallow: string fields end up referring to the same string objects,
            // and a null other throws on this first read, before any field of this instance
            // changes.
            this.Label = other.Label;
            this.Name = other.Name;
            this.Component = other.Component;
            this.SettingComponent = other.SettingComponent;
            this.Catalog = other.Catalog;
            this.Status = other.Status;
            this.Params = other.Params;
            this.Style = other.Style;
            this.Icon = other.Icon;
            this.SortIndex = other.SortIndex;

            // Without copyAll, this instance keeps its own Id and CreatedAt; copying type 3 into
            // type 8 leaves Id 8 but gives it type 3's Name, Component and the other fields, so
            // two rows may then share one Name.
            if (copyAll)
            {
                this.Id = other.Id;
                this.CreatedAt = other.CreatedAt;
            }
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        public MpWidgetType Clone(bool copyAll = false)
        {
            // Built field by field, so the clone has no shared reference to this object, only to
            // its immutable strings.
            var entity = new MpWidgetType();
            entity.Label = this.Label;
            entity.Name = this.Name;
            entity.Component = this.Component;
            entity.SettingComponent = this.SettingComponent;
            entity.Catalog = this.Catalog;
            entity.Status = this.Status;
            entity.Params = this.Params;
            entity.Style = this.Style;
            entity.Icon = this.Icon;
            entity.SortIndex = this.SortIndex;

            // Without copyAll, the clone's Id and CreatedAt stay whatever a newly constructed
            // MpWidgetType starts with.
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
