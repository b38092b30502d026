using DG.Tweening;
using UnityEngine;

namespace App
{
    /// <summary>
    /// Fades the materials of its object's renderers: see-through while a model is placed, opaque once fixed.
    /// </summary>
    public class ObjectFader : MonoBehaviour
    {
        public float FadedAlpha = 0.5f;
        public float Duration = 0.3f;

        public void FadeOut() => Fade(FadedAlpha);

        public void FadeIn() => Fade(1f);

        private void Fade(float alpha)
        {
            foreach (Renderer renderer in GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material in renderer.materials)
                {
                    material.DOKill();
                    material.DOFade(alpha, Duration);
                }
            }
        }
    }
}
