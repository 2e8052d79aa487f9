/*
 * While enabled, writes this component's sky, ambient and fog settings into the global
 * RenderSettings every frame. Ambient light, skybox, fog on/off and fog mode are set outright. Fog
 * colour, density and distances ease toward their targets. InstantChange applies all the same
 * targets at once. A value of -99 for density, end distance or start distance leaves that setting
 * untouched.
 */
using UnityEngine;

public class ChangeEnvironmentOnEnable : MonoBehaviour
{
    public Material skyBox;
    public bool ambientLightChange;
    public Color ambientLight;
    public bool fogOn = true;
    public bool fogChange = true;
    public Color fogColor = new Color(19f, 19f, 38f);
    public FogMode fogMode = FogMode.Linear;
    public float fogDensity = 0.01f;
    public float fogEndDistance = 125f;
    public float fogStartDistance;
    public ChangeEnvironmentOnEnable()
    {
    }

    private void Update()
    {
        // When ambientLightChange is off, the current ambient light is kept; likewise a null
        // skybox keeps the current sky.
        if (this.ambientLightChange)
        {
            RenderSettings.ambientLight = this.ambientLight;
        }
        if (this.skyBox != null)
        {
            RenderSettings.skybox = this.skyBox;
        }
        // Fog on/off is written every frame, even when fogChange is false.
        RenderSettings.fog = this.fogOn;
        if (this.fogChange)
        {
            // Each frame closes a deltaTime × 10 share of the gap. At 60 fps that is about 1/6, so
            // after 10 frames roughly 84% of the gap is closed ((5/6)^10 ≈ 0.16 left). At
            // deltaTime ≥ 0.1 the factor clamps to 1 and the value snaps.
            RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, this.fogColor, Time.deltaTime * 10f);
            RenderSettings.fogMode = this.fogMode;
        }
        // -99 is compared exactly, so only that exact value skips the write.
        if (this.fogDensity != -99f)
        {
            RenderSettings.fogDensity = Mathf.Lerp(RenderSettings.fogDensity, this.fogDensity, Time.deltaTime * 10f);
        }
        if (this.fogEndDistance != -99f)
        {
            RenderSettings.fogEndDistance = Mathf.Lerp(RenderSettings.fogEndDistance, this.fogEndDistance, Time.deltaTime * 10f);
        }
        if (this.fogStartDistance != -99f)
        {
            RenderSettings.fogStartDistance = Mathf.Lerp(RenderSettings.fogStartDistance, this.fogStartDistance, Time.deltaTime * 10f);
        }
    }

    /// <summary>
    /// Follows the same rules as Update but writes each target directly, with no easing.
    /// </summary>
    private void InstantChange()
    {
        if (this.ambientLightChange)
        {
            RenderSettings.ambientLight = this.ambientLight;
        }
        if (this.skyBox != null)
        {
            RenderSettings.skybox = this.skyBox;
        }
        RenderSettings.fog = this.fogOn;
        if (this.fogChange)
        {
            RenderSettings.fogColor = this.fogColor;
            RenderSettings.fogMode = this.fogMode;
        }
        if (this.fogDensity != -99f)
        {
            RenderSettings.fogDensity = this.fogDensity;
        }
        if (this.fogEndDistance != -99f)
        {
            RenderSettings.fogEndDistance = this.fogEndDistance;
        }
        if (this.fogStartDistance != -99f)
        {
            RenderSettings.fogStartDistance = this.fogStartDistance;
        }
    }
}
