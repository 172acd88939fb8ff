/*
 * At startup, patches the pawn's command-button list so that, for drafted pawns, any toggle
 * showing the stock fire-at-will texture gets a custom texture instead.
 */
using HarmonyLib;
using RimWorld;
using UnityEngine;
using Verse;

namespace FireAtWillIconMod
{
    /// <summary>
    /// This attribute makes the game run the static constructor once at load, so the patch is
    /// applied only once.
    /// </summary>
    [StaticConstructorOnStartup]
    public static class FireAtWillIconPatch
    {
        static FireAtWillIconPatch()
        {
            Log.Message("[FireAtWillIconMod] Harmony patch loaded");
            var harmony = new Harmony("examplemodder.fireatwillbow");
            harmony.Patch(
                AccessTools.Method(typeof(Pawn), nameof(Pawn.GetGizmos)),
                postfix: new HarmonyMethod(typeof(FireAtWillIconPatch), nameof(Postfix_GetGizmos))
            );
        }

        private static void Postfix_GetGizmos(Pawn __instance, ref System.Collections.Generic.IEnumerable<Gizmo> __result)
        {
            // Undrafted pawns keep the original result untouched.
            if (!__instance.Drafted || __instance.drafter == null) return;
            var list = new System.Collections.Generic.List<Gizmo>();
            // Enumerating here runs the original iterator fully, so every gizmo is copied into the
            // list, which then replaces the result.
            foreach (var gizmo in __result)
            {
                // Icons are compared by reference, so only toggles using the stock fire-at-will
                // texture match.
                if (gizmo is Command_Toggle toggle && toggle.icon == TexCommand.FireAtWill)
                {
                    toggle.icon = ContentFinder<Texture2D>.Get("UI/Commands/CustomFireAtWill");
                    Log.Message("[FireAtWillIconMod] Icon successfully replaced");
                }
                list.Add(gizmo);
            }
            __result = list;
        }
    }
}
