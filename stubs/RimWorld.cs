// Stand-in for RimWorld and Unity, with a Main that loads the mod.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using RimWorld;
using UnityEngine;

namespace UnityEngine
{
    public class Texture2D
    {
        public string name;
    }
}

namespace RimWorld
{
    public class Pawn_DraftController
    {
        public bool Drafted;
    }

    public static class TexCommand
    {
        public static readonly Texture2D FireAtWill = new Texture2D();
    }
}

namespace Verse
{
    public class StaticConstructorOnStartup : Attribute
    {
    }

    public static class Log
    {
        public static void Message(string text) => Console.WriteLine(text);
    }

    public class Gizmo
    {
    }

    public class Command_Toggle : Gizmo
    {
        public Texture2D icon;
    }

    public static class ContentFinder<T> where T : Texture2D, new()
    {
        /// <summary>
        /// Checks only Textures/&lt;path&gt;.png on disk, whereas RimWorld's ContentFinder searches
        /// loaded content and logs an error when the texture is missing.
        /// </summary>
        public static T Get(string path) => File.Exists("Textures/" + path + ".png") ? new T { name = path } : null;
    }

    public class Pawn
    {
        public Pawn_DraftController drafter;

        public bool Drafted => drafter?.Drafted == true;

        /// <summary>
        /// Yields one toggle, and only when drafted, whereas RimWorld's pawn yields many gizmos.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerable<Gizmo> GetGizmos() => Drafted ? new Gizmo[] { new Command_Toggle { icon = TexCommand.FireAtWill } } : new Gizmo[0];
    }

    class Root
    {
        static void Main(string[] args)
        {
            var types = Directory.GetFiles("Assemblies", "*.dll").SelectMany(file => Assembly.LoadFrom(file).GetTypes());
            foreach (var type in types.Where(t => t.IsDefined(typeof(StaticConstructorOnStartup))))
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            }
            var pawn = new Pawn { drafter = new Pawn_DraftController { Drafted = !args.Contains("undrafted") } };
            foreach (Command_Toggle toggle in pawn.GetGizmos())
            {
                Console.WriteLine(toggle.icon.name);
            }
        }
    }
}
