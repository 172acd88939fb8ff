// Test of the mod's one job.
using RimWorld;
using Verse;
using Xunit;

public class FireAtWillIconPatchTest
{
    [Fact]
    public void DraftedPawnGetsCustomIcon()
    {
        // Runs the patch class's static constructor first, as the stub Main does for marked types.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FireAtWillIconMod.FireAtWillIconPatch).TypeHandle);
        var toggle = (Command_Toggle)Assert.Single(new Pawn { drafter = new Pawn_DraftController { Drafted = true } }.GetGizmos());
        // Only the stub ContentFinder sets a name, and it uses the requested path;
        // TexCommand.FireAtWill has none.
        Assert.Equal("UI/Commands/CustomFireAtWill", toggle.icon.name);
    }
}
