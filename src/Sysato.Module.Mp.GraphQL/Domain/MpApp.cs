/*
 * Holds an app record with two copy helpers that move AppId, Label, Type and Status, and move the
 * inherited Id and CreatedAt only when copyAll is true.
 */
using System;

namespace Sysato.Module.Mp.GraphQL.Domain;


public class MpApp : AggregateRoot
{

	public const string EntityTargetType = "mp_app";
	public string AppId { get; set; }

	public string Label { get; set; }

	public int Type { get; set; }

	public int Status { get; set; }

		public void CopyFrom(MpApp other, bool copyAll = false)
	{
		this.AppId = other.AppId;
		this.Label = other.Label;
		this.Type = other.Type;
		this.Status = other.Status;
		if(copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
        
	}

	/// <summary>
	/// Without copyAll the new instance keeps default Id and CreatedAt.
	/// </summary>
	public MpApp Clone(bool copyAll = false)
	{
		var o = new MpApp();
		o.AppId = this.AppId;
		o.Label = this.Label;
		o.Type = this.Type;
		o.Status = this.Status;
		if(copyAll)
        {
            o.Id = this.Id;
            o.CreatedAt = this.CreatedAt;
        }
		return o;
	}
}
