/*
 * Shows an immediate-mode button and label in the lower-left corner; the button instantiates the
 * prefab at prefabPath from Resources with the serialized position, Euler rotation and scale.
 * SetPrefabPathAndLoad and LoadAtPosition do the same from code, the latter with caller-given
 * placement and returning the instance. An empty path only logs a warning, and a missing prefab or
 * exception is logged instead of thrown.
 */
using UnityEngine;

public class PrefabLoader : MonoBehaviour
{
    [SerializeField]
    [Header("预制体加载设置")]
    private string prefabPath = "";
    
    [SerializeField]
    private Vector3 spawnPosition = Vector3.zero;
    
    [SerializeField]
    private Vector3 spawnRotation = Vector3.zero;
    
    [SerializeField]
    private Vector3 spawnScale = Vector3.one;
    
    private void OnGUI()
    {
        // 创建按钮样式
        GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
        // Styles are built from the current skin on every OnGUI call.
        buttonStyle.fontSize = 24;
        
        // 显示加载按钮
        if (GUI.Button(new Rect(10, Screen.height - 90, 200, 80), "加载预制体", buttonStyle))
        {
            LoadSpecifiedPrefab();
        }
        
        // 显示预制体路径
        GUIStyle labelStyle = new GUIStyle(GUI.skin.label);
        labelStyle.fontSize = 16;
        labelStyle.normal.textColor = Color.white;
        
        // An empty path shows a placeholder text instead of the prefab label.
        string displayText = string.IsNullOrEmpty(prefabPath) ? "未设置预制体路径" : $"预制体: {prefabPath}";
        GUI.Label(new Rect(220, Screen.height - 90, 400, 80), displayText, labelStyle);
    }
    
    private void LoadSpecifiedPrefab()
    {
        if (string.IsNullOrEmpty(prefabPath))
        {
            Debug.LogWarning("预制体路径为空，请在Inspector中设置prefabPath");
            return;
        }
        
        try
        {
            GameObject prefab = Resources.Load<GameObject>(prefabPath);
            if (prefab != null)
            {
                GameObject instance = Instantiate(prefab);
                instance.transform.position = spawnPosition;
                // Rotation is stored as Euler angles in degrees and converted here.
                instance.transform.rotation = Quaternion.Euler(spawnRotation);
                instance.transform.localScale = spawnScale;
                Debug.Log($"成功加载预制体: {prefabPath} 到位置: {spawnPosition}");
            }
            else
            {
                Debug.LogError($"无法在Resources文件夹中找到预制体: {prefabPath}");
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError($"加载预制体时出错: {prefabPath}, 错误: {e.Message}");
        }
    }
    
    // 运行时设置路径和加载的方法
    public void SetPrefabPathAndLoad(string newPrefabPath)
    {
        prefabPath = newPrefabPath;
        LoadSpecifiedPrefab();
    }
    
    // 直接加载到指定位置的方法
    public GameObject LoadAtPosition(Vector3 position, Vector3 rotation = default, Vector3 scale = default)
    {
        if (string.IsNullOrEmpty(prefabPath))
        {
            Debug.LogWarning("预制体路径为空");
            return null;
        }
        
        try
        {
            GameObject prefab = Resources.Load<GameObject>(prefabPath);
            if (prefab != null)
            {
                GameObject instance = Instantiate(prefab);
                instance.transform.position = position;
                instance.transform.rotation = Quaternion.Euler(rotation);
                // An omitted scale defaults to Vector3.zero, which is replaced by Vector3.one; an
                // omitted rotation gives zero angles.
                instance.transform.localScale = scale == default ? Vector3.one : scale;
                Debug.Log($"在位置 {position} 成功加载预制体: {prefabPath}");
                return instance;
            }
            else
            {
                Debug.LogError($"无法找到预制体: {prefabPath}");
                return null;
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError($"加载预制体时出错: {prefabPath}, 错误: {e.Message}");
            return null;
        }
    }
}
