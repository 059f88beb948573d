// A stand-in for Unity: only what the mod calls; draws are recorded.
namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 zero => default;
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 forward => new(0f, 0f, 1f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1f;
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
}

public record struct Quaternion(float yaw)
{
    /// <summary>
    /// Keeps only the yaw about the vertical axis, unlike Unity's full three-axis rotation.
    /// </summary>
    public static Quaternion LookRotation(Vector3 forward) => new(MathF.Atan2(forward.x, forward.z));
    public static Vector3 operator *(Quaternion q, Vector3 v) =>
        new(v.x * MathF.Cos(q.yaw) + v.z * MathF.Sin(q.yaw), v.y, v.z * MathF.Cos(q.yaw) - v.x * MathF.Sin(q.yaw));
}

public static class Mathf
{
    public static float Max(float a, float b) => MathF.Max(a, b);
    public static float Sqrt(float f) => MathF.Sqrt(f);
}

public static class Graphics
{
    public static List<(Vector2 mesh, Vector3 position, Quaternion rotation, string material)> Drawn = [];

    /// <summary>
    /// Records the call in Drawn instead of rendering; the layer is ignored.
    /// </summary>
    public static void DrawMesh(Vector2 mesh, Vector3 position, Quaternion rotation, string material, int layer) =>
        Drawn.Add((mesh, position, rotation, material));
}
