/*
 * Builds a flame extension from the arguments (offset x and y, size jitter, optional texture) and
 * a projectile whose arc height factor is argument 3. For ticks 0 to 4 it then draws the
 * projectile a quarter further toward (8, 0, 6) and prints each recorded draw.
 */
#:project ../src/VTOL_Pelican.csproj
using Verse;
using VTOL_Pelican;
using static UnityEngine.Graphics;

var flame = new BoosterFlameProjectileExtension
{
    boosterOffset = new(float.Parse(args[0]), float.Parse(args[1])),
    boosterSizeJitter = float.Parse(args[2]),
    boosterGraphicData = new() { Graphic = args.ElementAtOrDefault(4) is { Length: > 0 } texture ? new(texture) : null }
};
var projectile = new Projectile_ExplosiveWithBooster
{
    destination = new(8f, 0f, 6f),
    def = new() { projectile = new(float.Parse(args[3])), graphicData = new() { Graphic = new("Projectile") }, modExtensions = [flame] }
};
for (var tick = 0; tick <= 4; tick++)
{
    Find.TickManager.TicksGame = tick;
    projectile.DistanceCoveredFractionArc = tick / 4f;
    projectile.DrawNowAt(projectile.destination * (tick / 4f));
    foreach (var (mesh, position, rotation, material) in Drawn)
        Console.WriteLine($"tick {tick}: {material} at {position}, size {mesh}, turn {rotation.yaw:0.##} rad");
    // Drawn is static, so clearing it keeps each tick's output to that tick's draws.
    Drawn.Clear();
}
