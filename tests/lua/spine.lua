-- A skeleton plays an animation with a "hit" event; SpineManager hands the event and the end to Lua.
local manager = CS.UnityEngine.GameObject("spine manager"):AddComponent(typeof(CS.FensaVio.SpineManager))
local hero = CS.UnityEngine.GameObject("hero")
local skeleton = hero:AddComponent(typeof(CS.Spine.Unity.SkeletonAnimation))
hero:AddComponent(typeof(CS.FensaVio.SpineListener))
manager.onDelegateSpineEvents = function(uuid, name)
    print("event", name, uuid == hero:GetInstanceID(), CS.UnityEngine.Time.frameCount)
end
manager.onDelegateSpineCompleteEvents = function(uuid, name)
    print("complete", name, uuid == hero:GetInstanceID())
    CS.UnityEngine.Application.Quit()
end
local attack = CS.Spine.Animation("attack", 0.5, {CS.Spine.Event(0.25, CS.Spine.EventData("hit"))})
skeleton.AnimationState:SetAnimation(0, attack, false)
