-- A material fades out through DOFade called as an extension method; a Lua table run as a coroutine waits for it.
local go = CS.UnityEngine.GameObject("faded")
local material = CS.UnityEngine.Material(CS.UnityEngine.Shader.Find("Sprites/Default"))
material.color = CS.UnityEngine.Color(1, 0.5, 0.25, 1)
go:AddComponent(typeof(CS.UnityEngine.MeshRenderer)).sharedMaterial = material
material:DOFade(0.2, 0.5)
local waiter = {}
function waiter:MoveNext()
    if material.color.a == 1 then return true end
    print("faded", CS.UnityEngine.Time.frameCount, material.color.g, string.format("%.2f", material.color.a))
    CS.UnityEngine.Application.Quit()
    return false
end
CS.UnityEngine.GameObject.Find("GameMain"):GetComponent(typeof(CS.GameMain)):StartCoroutine(waiter)
