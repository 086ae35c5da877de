// Stand-in for the Sysato.Module.Sys package, which no registry serves: only the status the Mp module uses.
namespace Sysato.Module.Sys.Enumerations;

public class SysNormalStatus
{
    public static readonly SysNormalStatus Enabled = new SysNormalStatus(1);

    private SysNormalStatus(int id)
    {
        Id = id;
    }

    public int Id { get; }
}
