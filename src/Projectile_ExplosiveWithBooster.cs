/*
 * Draws an explosive projectile and then a booster flame sprite on top of it. The flame's settings
 * come from the definition's BoosterFlameProjectileExtension. The offset is rotated by the
 * projectile's exact rotation and lifted onto the same arc the projectile follows. The flame's
 * size is randomly scaled once per tick. Projectiles whose definition lacks the extension or its
 * graphic draw no flame.
 */
using UnityEngine;
using Verse;

namespace VTOL_Pelican
{
    public partial class BoosterFlameProjectileExtension : DefModExtension
    {
        public BoosterFlameProjectileExtension()
        {
            // A zero offset keeps the flame centred on the projectile when the definition sets
            // none.
            boosterOffset = Vector2.zero;
        }
    }
    
    public class Projectile_ExplosiveWithBooster : Projectile_Explosive
    {
        protected override void DrawAt(Vector3 drawLoc, bool flip = false)
        {
            base.DrawAt(drawLoc, flip);
            DrawBoosterFlame(drawLoc);
        }
        
        private void DrawBoosterFlame(Vector3 drawLoc)
        {
            var extension = def.GetModExtension<BoosterFlameProjectileExtension>();
            if (extension?.boosterGraphicData?.Graphic == null)
                return;
            
            Quaternion exactRotation = ExactRotation;
            
            Vector3 offsetLocal = new Vector3(
                extension.boosterOffset.x,
                0f,
                extension.boosterOffset.y
            );
            
            Vector3 boosterPosition = DrawLocWithArc(drawLoc) + exactRotation * offsetLocal;
            // A slight altitude raise so the flame mesh draws over the projectile drawn at the
            // same spot.
            boosterPosition.y += 0.01f;
            
            Vector2 finalSize = extension.boosterGraphicData.drawSize;
            if (extension.boosterSizeJitter > 0f)
            {
                // Seeding with ID XOR game tick keeps one size for every draw within a tick, and
                // varies it between projectiles; push and pop leave the shared random state
                // untouched.
                Rand.PushState(thingIDNumber ^ Find.TickManager.TicksGame);
                float sizeMultiplier = 1f + Rand.Range(-extension.boosterSizeJitter, extension.boosterSizeJitter);
                Rand.PopState();
                // The 0.01 floor stops zero or negative sizes when jitter is 1 or more, e.g.
                // jitter 1.5 rolling -1.2 gives -0.2, clamped to 0.01.
                finalSize *= Mathf.Max(0.01f, sizeMultiplier);
            }
            
            Graphics.DrawMesh(
                MeshPool.GridPlane(finalSize),
                boosterPosition,
                exactRotation,
                extension.boosterGraphicData.Graphic.MatSingleFor(this),
                0
            );
        }
        
        private Vector3 DrawLocWithArc(Vector3 drawLoc)
        {
            float arcHeight = def.projectile.arcHeightFactor;
            float arcHeightSquared = arcHeight * arcHeight;
            float distanceSquared = GenGeo.MagnitudeHorizontalSquared(destination - origin);
            
            // Caps arc height at 20% of horizontal travel, e.g. distance 10 with factor 3 yields
            // height 2.
            if (arcHeightSquared > distanceSquared * 0.2f * 0.2f)
            {
                arcHeight = Mathf.Sqrt(distanceSquared) * 0.2f;
            }
            
            float height = arcHeight * GenMath.InverseParabola(DistanceCoveredFractionArc);
            return drawLoc + Vector3.forward * height;
        }
    }
}
