/*
 * Checks, through the recorded draws, where the booster flame sits and how it turns, that its size
 * changes only between ticks and stays above a floor, and that a def without the extension or its
 * graphic draws only the projectile.
 */
#:package xunit.v3@4.0.3
#:project ../src/VTOL_Pelican.csproj
using Verse;
using VTOL_Pelican;
using Xunit;
using static UnityEngine.Graphics;

public class DrawTests
{
    static void Draw(DefModExtension extension, float arcHeightFactor = 1f)
    {
        Drawn.Clear();
        var projectile = new Projectile_ExplosiveWithBooster
        {
            destination = new(8f, 0f, 6f),
            DistanceCoveredFractionArc = 0.5f,
            def = new() { projectile = new(arcHeightFactor), graphicData = new() { Graphic = new("Projectile") }, modExtensions = [extension] }
        };
        for (var draw = 0; draw < 40; draw++)
        {
            Find.TickManager.TicksGame = draw / 2;
            projectile.DrawNowAt(new(4f, 0f, 3f));
        }
    }

    static BoosterFlameProjectileExtension Flame(float jitter = 0f) =>
        new() { boosterOffset = new(1f, 0f), boosterSizeJitter = jitter, boosterGraphicData = new() { drawSize = new(2f, 3f), Graphic = new("Flame") } };

    // Distance 10 caps the arc at 2.
    [Theory]
    [InlineData(1f, "(4.6, 0.01, 3.2)")]
    [InlineData(3f, "(4.6, 0.01, 4.2)")]
    public void FlameRidesTheCappedArcAtTheTurnedOffset(float arcHeightFactor, string position)
    {
        Draw(Flame(), arcHeightFactor);
        // The expected x and z match the projectile at (4, 3) plus the offset (1, 0) turned by yaw
        // atan2(8, 6), which gives (0.6, -0.8), with the arc height added to z: 1 × 1 = 1 at
        // mid-flight for factor 1, and 3 capped to 2 for factor 3.
        Assert.Equal($"(Vector2 {{ x = 2, y = 3 }}, {position}, {Drawn[0].rotation}, Flame)", $"{Drawn[1]}");
    }

    [Fact]
    public void SizeJittersOncePerTickAboveTheFloor()
    {
        Draw(Flame(0.5f));
        // Entries alternate between projectile and flame, so entries 1 and 3 are the two flames of
        // tick 0, and entry 5 is the flame of tick 1.
        Assert.Equal(Drawn[1].mesh, Drawn[3].mesh);
        Assert.NotEqual(Drawn[1].mesh, Drawn[5].mesh);
        Assert.All(Drawn, draw => Assert.InRange(draw.mesh.x, 1f, 3f));
        Draw(Flame(5f));
        Assert.All(Drawn, draw => Assert.True(draw.mesh.x >= 0.02f));
    }

    [Fact]
    public void NoFlameWithoutTheExtensionOrItsGraphic()
    {
        Draw(new());
        Assert.Equal(40, Drawn.Count);
        Draw(new BoosterFlameProjectileExtension());
        Assert.Equal(40, Drawn.Count);
    }
}
