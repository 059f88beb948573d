#:project ../src/VTOL_Pelican.csproj
// Does the host's part: builds a definition from the arguments, flies and draws the projectile.
using UnityEngine;
using Verse;
using VTOL_Pelican;

var texture = args.ElementAtOrDefault(4);
var projectile = new Projectile_ExplosiveWithBooster
{
    destination = new(8f, 0f, 6f),
    def = new()
    {
        projectile = new(float.Parse(args[3])),
        graphicData = new() { Graphic = new(new("Projectile")) },
        modExtensions =
        [
            new BoosterFlameProjectileExtension
            {
                boosterOffset = new(float.Parse(args[0]), float.Parse(args[1])),
                boosterSizeJitter = float.Parse(args[2]),
                boosterGraphicData = new() { Graphic = string.IsNullOrEmpty(texture) ? null : new(new(texture)) }
            }
        ]
    }
};
for (var tick = 0; tick <= 4; tick++)
{
    Find.TickManager.TicksGame = tick;
    projectile.DistanceCoveredFractionArc = tick / 4f;
    projectile.DrawNowAt(projectile.destination * (tick / 4f));
    foreach (var draw in Graphics.Drawn)
        Console.WriteLine($"tick {tick}: {draw.material.name} at {draw.position}, size {draw.mesh.size}, turn {draw.rotation.yaw:0.##} rad");
    Graphics.Drawn.Clear();
}
