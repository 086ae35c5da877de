/*
 * Holds a template widget record of WidgetType, Params, Style and Status, with copy helpers that
 * bring over the inherited Id and CreatedAt only when copyAll is set.
 */
namespace Sysato.Module.Mp.GraphQL.Domain;


public class MpPageTemplateWidget : AggregateRoot
{

	public const string EntityTargetType = "mp_page_template_widget";
	public string WidgetType { get; set; }

	public string Params { get; set; }

	public string Style { get; set; }

	public int Status { get; set; }

		/// <summary>
		/// A default call keeps this entity's identity and creation time while taking the other's
		/// values.
		/// </summary>
		public void CopyFrom(MpPageTemplateWidget other, bool copyAll = false)
	{
		this.WidgetType = other.WidgetType;
		this.Params = other.Params;
		this.Style = other.Style;
		this.Status = other.Status;
		if(copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
        
	}

	public MpPageTemplateWidget Clone(bool copyAll = false)
	{
		var o = new MpPageTemplateWidget();
		o.WidgetType = this.WidgetType;
		o.Params = this.Params;
		o.Style = this.Style;
		o.Status = this.Status;
		if(copyAll)
        {
            o.Id = this.Id;
            o.CreatedAt = this.CreatedAt;
        }
		return o;
	}
}
