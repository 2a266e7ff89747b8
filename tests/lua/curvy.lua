-- Builds a spline through the CurvySpline bindings, queries and edits it, and prints what it reads back.
local Vector3 = CS.UnityEngine.Vector3
local Curvy = CS.FluffyUnderware.Curvy
local function f(x) return string.format('%.3f', x) end

local spline = Curvy.CurvySpline.Create()
local added = 0
spline.OnAfterControlPointAdd:AddListener(function(e) added = added + 1 end)
spline.Interpolation = Curvy.CurvyInterpolation.Linear
spline:Add(Vector3(0, 0, 0), Vector3(10, 0, 0), Vector3(10, 0, 10), Vector3(0, 0, 10))
print('built', spline.ControlPointCount, spline.Count, f(spline.Length), added, spline.IsInitialized)
print('middle', spline:Interpolate(0.5), spline:GetTangent(0.5))
local near = Vector3(11, 0, 4)
print('nearest', f(spline:GetNearestPointTF(near)), spline:GetNearestPoint(near, CS.UnityEngine.Space.Self))
print('segment', spline:GetControlPointIndex(spline:TFToSegment(0.5)), f(spline:TFToDistance(0.5)))

local cp = spline:InsertAfter(spline[0], Vector3(5, 0, -5))
print('inserted', spline:GetControlPointIndex(cp), spline.ControlPointCount, f(spline.Length), added)
spline:Delete(cp)
print('deleted', spline.ControlPointCount, f(spline.Length))
spline.Closed = true
print('closed', spline.Count, f(spline.Length), spline:Interpolate(0.5))
spline.Interpolation = Curvy.CurvyInterpolation.CatmullRom
print('catmull-rom', spline:Interpolate(0.25), f(spline.Length))

local ok, err = pcall(spline.Interpolate, spline, 'half')
print('wrong', ok, err)
CS.UnityEngine.Application.Quit()
