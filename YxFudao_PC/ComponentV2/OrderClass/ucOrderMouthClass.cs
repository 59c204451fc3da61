/*
 * Declares two selection callbacks: one passes a chosen day and whether the week changed, the
 * other passes an order item.
 */
using System;
using System.Windows.Forms;
using TalveLix.Log;
using TalveLix.Models;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.ComponentV2.IM;
using YxFudao_PC.ComponentV2.Resource;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.ComponentV2.OrderClass
{
    /// <summary>
    /// A caller that leaves out changeweek passes false.
    /// </summary>
    public delegate void DaySelectedChanggeDlg(DateTime day, bool changeweek = false);
    /// <summary>
    /// The isselected flag lets one handler cover both selecting and deselecting an item.
    /// </summary>
    public delegate void ItemSelectedChangeDlg(orderItem item,bool isselected);
}
