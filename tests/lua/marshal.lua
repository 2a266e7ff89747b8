-- Value types between Lua and C#: Vector3, Color, Quaternion and a Vector3[] element, read and written.
local Vector3 = CS.UnityEngine.Vector3
local go = CS.UnityEngine.GameObject("marshal")
local t = go.transform

t.position = Vector3(1, 2, 3)
local p = t.position
p.x = 10                        -- a copy: the transform keeps its position
print("position", t.position, p)
t.position = {x = 4, y = 5, z = 6}
print("from table", t.position)

local c = CS.UnityEngine.Color(1, 0.5, 0.25, 1)
c.a = 0.5
local r = go:AddComponent(typeof(CS.UnityEngine.SpriteRenderer))
r.color = c
print("color", r.color.g, r.color.a)

t.rotation = CS.UnityEngine.Quaternion.Euler(0, 90, 0)
print("rotation", string.format("%.2f %.4f", t.eulerAngles.y, t.rotation.w))

local points = CS.System.Array.CreateInstance(typeof(Vector3), 3)
points[1] = Vector3(7, 8, 9)
points[2] = points[1] + Vector3.one
print("array", points.Length, points[0], points[1], points[2])

local ok, err = pcall(function() t.position = "up" end)
print("bad value", ok, err)
CS.UnityEngine.Application.Quit()
