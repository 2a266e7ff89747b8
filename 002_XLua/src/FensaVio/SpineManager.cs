using UnityEngine;
using XLua;

namespace FensaVio
{
    public class SpineManager : MonoBehaviour
    {
        public static SpineManager Instance;

        public LuaFunction onDelegateSpineEvents;
        public LuaFunction onDelegateSpineCompleteEvents;
        
        public void Awake()
        {
            // The last SpineManager to wake becomes the instance that all listeners forward to.
            Instance = this;
        }

        public void DelegateSpineEvents(int uuid, string eventName)
        {
            // Nothing happens until Lua assigns these callbacks.
            onDelegateSpineEvents?.Call(uuid, eventName);
        }

        public void DelegateSpineCompleteEvent(int uuid, string animName)
        {
            onDelegateSpineCompleteEvents?.Call(uuid, animName);
        }


        public void OnDestroy()
        {
            // With the Lua references released and Instance cleared (if it is this manager),
            // listeners drop their events from here on.
            onDelegateSpineCompleteEvents = null;
            onDelegateSpineEvents = null;
            if (Instance == this)
                Instance = null;
        }
    }
}
