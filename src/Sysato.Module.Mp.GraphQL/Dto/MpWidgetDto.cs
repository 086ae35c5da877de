/*
 * MpPageWidget extended with Component and SettingComponent, as MpWidgetType also stores.
 */
using Sysato.Module.Mp.GraphQL.Domain;

namespace Sysato.Module.Mp.GraphQL.Dto;

public class MpWidgetDto : MpPageWidget
{
    public string Component { get; set; }

    public string SettingComponent { get; set; }
}
