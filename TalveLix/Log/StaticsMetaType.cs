namespace TalveLix.Log
{
    /// <summary>
    /// Members carry implicit values in listed order (Event to show are 0 to 3); the lower-case
    /// show keeps its casing wherever the name is emitted.
    /// </summary>
    public enum StaticsMetaType
    {
        /// <summary>
        /// Reordering these changes their numeric values.
        /// </summary>
        Event, Error, Network, show,
        // Meta types the 001/004 screens report that were missing from this list.
        Action,
        Action_Click,
        AddressValue,
        Btn,
        Button,
        COM,
        Click,
        ClickEventTimes,
        ClickMeta,
        ClickStart,
        Client,
        CurEvent,
        DESTORY,
        FUNC,
        HFS_Usr_Action,
        HomePage,
        HomePage_CS,
        Inperfect,
        LocalAction,
        Module,
        None,
        Normal,
        OnlyEvent,
        Operate,
        Operation,
        Page,
        Performance,
        StaticsHttpApiRequestStart,
        StaticsMetaTypeClickPoint,
        Tab,
        Teacher_DrawBoardClickState,
        UserActionNumber,
        YxStatisticeUserLog,
        ZiXi,
        aEventClick,
        action,
        clicked,
        client_operation,
        eTongjiTypeClike,
        event5,
        桌面行为统计,
        统计事件,
        active_login,
        other_page_show,
    }
}
