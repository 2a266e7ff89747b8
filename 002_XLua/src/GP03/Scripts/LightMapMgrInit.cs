/*
 * Initialises the light map manager singleton with the custom record loader every time this
 * component is enabled.
 */
using ZalreLio.Editor.Logics.Graphics.RenderModule.Custom;
using ZalreLio.Runtime.Logics.Graphics.RenderModule.Light.LightMap.Base;
using UnityEngine;

namespace GP03.Scripts
{
    public class LightMapMgrInit : MonoBehaviour
    {
        private void OnEnable()
        {
            LightMapSingleton<LightMapMgr>.Instance.Init(CustomLmRecorcCustomAssetLoader.Instance, 1f, 1, false);
        }
    }
}
