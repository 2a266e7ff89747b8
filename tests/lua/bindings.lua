-- The generated bindings from Lua: enum values and casts, and a wrapped class's static member.
local AxisConstraint = CS.DG.Tweening.AxisConstraint
print("blend", CS.FairyGUI.BlendMode.Add, CS.FairyGUI.BlendMode.__CastFrom(2) == CS.FairyGUI.BlendMode.Add)
print("axis", AxisConstraint.__CastFrom("Y"), AxisConstraint.__CastFrom("Y") == AxisConstraint.Y)
print("bad axis", pcall(AxisConstraint.__CastFrom, "Up"))
print("zoom", CS.KSFramework.AreaZoom.TryEnsureMiniMapCellTex(), CS.KSFramework.AreaZoom.HasMiniMapCellTex())
CS.UnityEngine.Application.Quit()
