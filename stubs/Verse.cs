// A stand-in for RimWorld's Verse: only the members that the mod and the example call.
using UnityEngine;

namespace Verse;

public class DefModExtension;

public record ProjectileProperties(float arcHeightFactor);

public class GraphicData
{
    public Vector2 drawSize = new(1f, 1f);
    public Graphic Graphic;
}

public record Graphic(Material material)
{
    public Material MatSingleFor(Thing thing) => material;
}

public class ThingDef
{
    public ProjectileProperties projectile;
    public GraphicData graphicData;
    public List<DefModExtension> modExtensions;

    public T GetModExtension<T>() => modExtensions.OfType<T>().FirstOrDefault();
}

public static class MeshPool
{
    public static Mesh GridPlane(Vector2 size) => new(size);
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
    private static readonly Stack<Random> states = new([new()]);

    public static void PushState(int seed) => states.Push(new(seed));
    public static void PopState() => states.Pop();
    public static float Range(float min, float max) => min + states.Peek().NextSingle() * (max - min);
}

public class TickManager
{
    public int TicksGame;
}

public static class Find
{
    public static readonly TickManager TickManager = new();
}

public abstract class Thing
{
    public ThingDef def;
    public int thingIDNumber;

    public void DrawNowAt(Vector3 drawLoc) => DrawAt(drawLoc);
    protected abstract void DrawAt(Vector3 drawLoc, bool flip = false);
}

public class Projectile : Thing
{
    public Vector3 origin, destination;
    public float DistanceCoveredFractionArc { get; set; }
    public Quaternion ExactRotation => Quaternion.LookRotation(destination - origin);

    protected override void DrawAt(Vector3 drawLoc, bool flip = false) =>
        Graphics.DrawMesh(MeshPool.GridPlane(def.graphicData.drawSize), drawLoc, ExactRotation, def.graphicData.Graphic.MatSingleFor(this), 0);
}

public class Projectile_Explosive : Projectile;
