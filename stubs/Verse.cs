// A stand-in for RimWorld's Verse: only what the mod and the example call.
using UnityEngine;

namespace Verse;

public class DefModExtension;

public record ProjectileProperties(float arcHeightFactor);

public class GraphicData
{
    public Vector2 drawSize = new(1f, 1f);
    public Graphic Graphic;
}

public record Graphic(string material)
{
    public string MatSingleFor(Projectile thing) => material;
}

public class ThingDef
{
    public ProjectileProperties projectile;
    public GraphicData graphicData;
    public List<DefModExtension> modExtensions;

    /// <summary>
    /// Throws when modExtensions is null, unlike RimWorld, which returns null.
    /// </summary>
    public T GetModExtension<T>() => modExtensions.OfType<T>().FirstOrDefault();
}

public static class MeshPool
{
    /// <summary>
    /// Returns the size itself, not a mesh.
    /// </summary>
    public static Vector2 GridPlane(Vector2 size) => size;
}

public static class GenGeo
{
    public static float MagnitudeHorizontalSquared(Vector3 v) => v.x * v.x + v.z * v.z;
}

public static class GenMath
{
    public static float InverseParabola(float x) => 4f * x * (1f - x);
}

public static class Rand
{
    static readonly Stack<Random> states = new([new()]);

    public static void PushState(int seed) => states.Push(new(seed));
    public static void PopState() => states.Pop();
    /// <summary>
    /// Draws from System.Random, so seeded values differ from RimWorld's.
    /// </summary>
    public static float Range(float min, float max) => min + states.Peek().NextSingle() * (max - min);
}

public static class Find
{
    public static class TickManager
    {
        public static int TicksGame;
    }
}

public class Projectile
{
    public ThingDef def;
    public int thingIDNumber;
    public Vector3 origin, destination;
    public float DistanceCoveredFractionArc;
    public Quaternion ExactRotation => Quaternion.LookRotation(destination - origin);

    public void DrawNowAt(Vector3 drawLoc) => DrawAt(drawLoc);
    protected virtual void DrawAt(Vector3 drawLoc, bool flip = false) =>
        Graphics.DrawMesh(def.graphicData.drawSize, drawLoc, ExactRotation, def.graphicData.Graphic.material, 0);
}

public class Projectile_Explosive : Projectile;
