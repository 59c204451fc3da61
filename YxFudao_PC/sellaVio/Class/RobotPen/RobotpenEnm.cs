/*
 * Screen orientation, pen input states, canvas types and device connection states. canvasType
 * numbers GATEWAY to T7E_TS explicitly as 0 to 4, while the other enums count from 0 in
 * declaration order.
 */
namespace sellaVio.Class.RobotPen
{
    public enum ScreenStyle
    {
        Horizon,
        Vertical
    }

    public enum PenStatus 
    { 
        Disabled, 
        //设备激活，但无消息。
        Enable, 
        //离开状态：之前触屏坐标已丢失
        Leave, 
        //悬浮状态：触屏坐标仍存在
        Hover, 
        //启动
        DrawBegin,
        //移动
        Drawing,
        //落笔 

        DrawEnd 
    }
    public enum canvasType
    {
       GATEWAY = 0,
	   NODE=1,
	   DONGLE=2,
	   P1=3,
	   T7E_TS=4
    }

    public enum DeviceStatus
    {
        UsbOff,
        UsbOn,
        ConnectFail,
        Connected,
        ConnnectOff
    }

}
