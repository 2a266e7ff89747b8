-- Lua builds a land-area map, paints two areas and reads their colour ids back.
local go = CS.UnityEngine.GameObject("LandArea")
go:SetActive(false)
go:AddComponent(typeof(CS.UnityEngine.MeshRenderer)).sharedMaterial = CS.UnityEngine.Material(CS.UnityEngine.Shader.Find("Season/LandArea"))
local map = go:AddComponent(typeof(CS.LandAreaMgr))
map.mapSize = 20
local free = {}
for i = 1, 20 * 20 do free[i] = 1 end
map.obsData = free                      -- no obstacles
go:SetActive(true)
map:SetColors({CS.UnityEngine.Color.white, CS.UnityEngine.Color.red, CS.UnityEngine.Color.green})
local function area(id, color, x, y, width, length)
    local a = CS.LandAreaMgr.LandArea()
    a.areaId, a.colorId, a.startX, a.startY, a.width, a.length, a.order = id, color, x, y, width, length, 1
    return a
end
map:UpdateAreas({area(1, 1, 2, 2, 4, 4), area(2, 2, 10, 10, 3, 3)}, {})
print("colour ids", map:GetColorId(map:Pos2Id(3, 3)), map:GetColorId(map:Pos2Id(11, 11)), map:GetColorId(map:Pos2Id(0, 0)))
CS.UnityEngine.Application.Quit()
