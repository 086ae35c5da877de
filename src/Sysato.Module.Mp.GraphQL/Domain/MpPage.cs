/*
 * Holds a page record, tied to an app through MpAppId, with CopyFrom and Clone helpers that copy
 * all ten page fields and copy the inherited Id and CreatedAt only when copyAll is true.
 */
using System;

namespace Sysato.Module.Mp.GraphQL.Domain;


public class MpPage : AggregateRoot
{

	public const string EntityTargetType = "mp_page";
	public string Label { get; set; }

	public string Name { get; set; }

	public string Type { get; set; }

	public string Url { get; set; }

	public string Catalog { get; set; }

	public string Template { get; set; }

	public long MpAppId { get; set; }

	public string Settings { get; set; }

	public string Style { get; set; }

	public int Status { get; set; }

		/// <summary>
		/// Overwrites this page's fields in place; with copyAll false its own Id and CreatedAt
		/// stay, and a null other throws NullReferenceException.
		/// </summary>
		public void CopyFrom(MpPage other, bool copyAll = false)
	{
		this.Label = other.Label;
		this.Name = other.Name;
		this.Type = other.Type;
		this.Url = other.Url;
		this.Catalog = other.Catalog;
		this.Template = other.Template;
		this.MpAppId = other.MpAppId;
		this.Settings = other.Settings;
		this.Style = other.Style;
		this.Status = other.Status;
		if(copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
        
	}

	/// <summary>
	/// Returns a new page; string values are shared by reference, not duplicated.
	/// </summary>
	public MpPage Clone(bool copyAll = false)
	{
		var o = new MpPage();
		o.Label = this.Label;
		o.Name = this.Name;
		o.Type = this.Type;
		o.Url = this.Url;
		o.Catalog = this.Catalog;
		o.Template = this.Template;
		o.MpAppId = this.MpAppId;
		o.Settings = this.Settings;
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
