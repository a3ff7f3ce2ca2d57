/*
 * Billboards a world-space canvas: each LateUpdate it faces the player's head, scales with
 * distance, and eases a CanvasGroup's alpha toward 1 or 0.2 depending on gaze and distance. Start
 * must have cached the CanvasGroup on this object before LateUpdate uses it.
 */
using FistVR;
using UnityEngine;
namespace Evrevio
{
    public partial class UILookAtPlayer : MonoBehaviour
    {
        public float scaleFactor, minScale, maxScale, dotFadeThreshold, fadeSpeed;
        public Transform canvasToCheck;
        private CanvasGroup canvasGroup;
        private float dotProductValue;

        public UILookAtPlayer()
        {
            scaleFactor = 0.05f;
            minScale = 0.5f;
            maxScale = 2f;
            dotFadeThreshold = -0.8f;
            fadeSpeed = 0.1f;
        }

        private void Start()
        {
            canvasGroup = GetComponent<CanvasGroup>();
        }
        private void LateUpdate()
        {
            // Look at player
            transform.LookAt(GM.CurrentPlayerBody.Head.position);
            // Attempt to scale with distance
            float scale = Vector3.Distance(transform.position, GM.CurrentPlayerBody.Head.position);
            scale *= scaleFactor;
            // Example: at 20 m, 20 × 0.05 = 1; at 5 m the result is 0.25, which clamps up to 0.5.
            scale = Mathf.Clamp(scale, minScale, maxScale);
            transform.localScale = Vector3.one * scale;
            float emilscaling = transform.localScale.x;
            // Check if player is looking at the thing, then fade
            
            Vector3 canvasForwardDir = canvasToCheck.forward.normalized;
            Vector3 cameraForwardDir = GM.CurrentPlayerBody.Head.forward.normalized;
            // A value of −1 means canvasToCheck faces straight back along the head's view; −0.8 or
            // lower (within about 37° of that) counts as looked at.
            dotProductValue = Vector3.Dot(canvasForwardDir, cameraForwardDir);
            // Once the clamp holds scale at its minimum because the player is close, the canvas
            // fades out whatever the gaze.
            if (emilscaling <= minScale)
            {
                FadeOut();
            }
            else if (dotProductValue <= dotFadeThreshold)
            {
                FadeIn();
            }
            else
            {
                FadeOut();
            }
        }
        private void FadeIn()
        {
            // Each frame alpha closes 10% of the remaining gap at the default fadeSpeed, so the
            // rate depends on frame rate.
            canvasGroup.alpha = Mathf.Lerp(canvasGroup.alpha, 1, fadeSpeed);
        }
        private void FadeOut()
        {
            // Fades only to 0.2, leaving the canvas faintly visible.
            canvasGroup.alpha = Mathf.Lerp(canvasGroup.alpha, 0.2f, fadeSpeed);
        }
    }
}
