/*
 * Holds a projectile def's booster flame settings: its graphic, its offset and its size jitter.
 */
using UnityEngine;
using Verse;

namespace VTOL_Pelican
{
    public partial class BoosterFlameProjectileExtension
    {
        public GraphicData boosterGraphicData;
        public Vector2 boosterOffset;
        public float boosterSizeJitter;
    }
}
