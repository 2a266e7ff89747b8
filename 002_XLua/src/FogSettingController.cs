/*
 * Applies a fog configuration asset to the global render settings once at Start, turning fog off
 * when no asset is assigned.
 */
using FensaVio;
using UnityEngine;

public class FogSettingController : MonoBehaviour
{
    public FogSettingSO fogSettingConfig;

    void Start()
    {
        ChangeFogSetting();
    }

    public void EnableFog(bool isEnable)
    {
        RenderSettings.fog = isEnable;
    }

    public void ChangeFogSetting()
    {
        if (fogSettingConfig == null)
        {
            EnableFog(false);
            return;
        }
        
        // Fog is switched on before the mode, color, density and start and end distances are
        // copied from the asset.
        EnableFog(true);
        RenderSettings.fogMode = fogSettingConfig.fogMode;
        RenderSettings.fogColor = fogSettingConfig.fogColor;
        RenderSettings.fogDensity = fogSettingConfig.fogDensity;
        RenderSettings.fogStartDistance = fogSettingConfig.fogStartDistance;
        RenderSettings.fogEndDistance = fogSettingConfig.fogEndDistance;
    }
}
