/*
 * Holds audio event paths as string constants, each a path of folders under event:/. FmodAudioView
 * plays them through AudioHelper, and for the default backend it swaps the event: prefix for Audio
 * to get a Resources path.
 */
namespace TelroMex.Runtime.Module.Audio.Gen
{
    public class AudioEvents
    {
        /// <summary>
        /// Each name starts with the capitalised first letter of the event's last folder, then the
        /// event name in Pascal case: B for Building, U for UI, F for fishEating, S for single and
        /// B again for bgm.
        /// </summary>
        public const string BBuildingDragUp = "event:/baseVersion/Building/building_drag_up";
        public const string BBuildingDragDown = "event:/baseVersion/Building/building_drag_down";
        public const string BBuildingClick4041000 = "event:/baseVersion/Building/buildingClick_4041000";
        public const string UBuildingLvlUp = "event:/baseVersion/UI/building_lvlUp";
        public const string BBuildingClick4043000 = "event:/baseVersion/Building/buildingClick_4043000";
        public const string BBuildingDragMove = "event:/baseVersion/Building/building_drag_move";
        public const string BBuildingClick4031000 = "event:/baseVersion/Building/buildingClick_4031000";
        public const string BBuildingClick4045000 = "event:/baseVersion/Building/buildingClick_4045000";
        public const string BBuildingClick4044000 = "event:/baseVersion/Building/buildingClick_4044000";
        public const string BBuildingClick4040000 = "event:/baseVersion/Building/buildingClick_4040000";
        public const string BBuildingClick4042000 = "event:/baseVersion/Building/buildingClick_4042000";
        public const string UUiClickExecute = "event:/baseVersion/UI/ui_click_execute";
        public const string UUiClickCommon = "event:/baseVersion/UI/ui_click_common";
        public const string UUiReject = "event:/baseVersion/UI/ui_reject";
        public const string UUiClickReturn = "event:/baseVersion/UI/ui_click_return";
        public const string FFeEat = "event:/fishEating/fe_eat";
        public const string FFeCharge = "event:/fishEating/fe_charge";
        public const string UUiPowerup = "event:/baseVersion/UI/ui_powerup";
        /// <summary>
        /// A leading underscore in an event name, as in _fe_amb or _outer_inner, is dropped from
        /// the constant name.
        /// </summary>
        public const string FFeAmb = "event:/fishEating/_fe_amb";
        public const string SOuterInner = "event:/bgm/single/_outer_inner";
        public const string BBgmStart = "event:/bgm/bgm_start";
    }
}
