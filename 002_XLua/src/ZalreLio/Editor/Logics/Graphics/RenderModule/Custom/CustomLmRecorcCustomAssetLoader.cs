/*
 * Supplies light map records to the light map manager as a singleton loader. LoadLightMapCfg hands
 * the callback the LightMapRecord loaded from Resources at LightMap/LightMapRecord.
 */
using System;
using ZalreLio.Runtime.Logics.Graphics.RenderModule.Light.LightMap.Base;
using UnityEngine;
using ZalreLio.Runtime.Logics.Graphics.RenderModule.Light.LightMap.Data;

namespace ZalreLio.Editor.Logics.Graphics.RenderModule.Custom
{
    /// <summary>
    /// 自定义LightMapRecorc的Asset加载器
    /// </summary>
    internal class CustomLmRecorcCustomAssetLoader :
        LightMapSingleton<CustomLmRecorcCustomAssetLoader>,ILightMapLoader
    {
        public void UnloadLightMapCfg(string configPath)
        {
            
        }

        public void LoadLightMapCfg(string configPath, Action<LightMapRecord> callback)
        {
            // With no callback, the method returns before anything is loaded.
            if(callback == null) return;
            //原脚本是以custom方式打ab加载的，此处demo读取做特殊处理
            configPath = $"Assets/BundleResources/{configPath}.asset";
            var record = Resources.Load<LightMapRecord>("LightMap/LightMapRecord");
            callback(record);
        }
    }
}
