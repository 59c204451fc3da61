/*
 * Manages one semi-transparent OpaqueLayer overlay for callers that may run on any thread.
 * ShowOpaqueLayer builds the layer on first use, docks it over the given control and brings it to
 * the front. UpdateShowText and SetLoadingVisible change its caption and animation while it
 * exists. HideOpaqueLayer detaches it and drops the reference, so the next show builds a fresh
 * layer. Each public method re-enters itself through Invoke when called off the owning UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TalveLix.Log;
using YxFudao_PC.Component;

namespace YxFudao_PC.Component
{
    /// <summary>
    /// 类描述：遮罩命令(各种遮罩操作常用的方法)
    /// </summary>
    public class OpaqueCommand : UserControl
    {
        /// <summary>
        /// The overlay currently shown, or null before the first show and after each hide.
        /// </summary>
        private OpaqueLayer m_OpaqueLayer = null;

        /// <summary>
        /// 显示遮罩层
        /// </summary>
        public void ShowOpaqueLayer(Control control, int alpha, bool isShowLoadingImage, string info = "")
        {
            // Marshals the whole call onto the thread that owns this control, where the else
            // branch then runs.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.ShowOpaqueLayer(control,alpha, isShowLoadingImage, info); }));
            }
            else
            {
                // Only the first call since the last hide builds a layer; while one exists, later
                // calls ignore control, alpha, isShowLoadingImage and info and just show it again.
                if (m_OpaqueLayer == null)
                {
                    m_OpaqueLayer = new OpaqueLayer(alpha, isShowLoadingImage, info);
                    control.Controls.Add(m_OpaqueLayer);
                    m_OpaqueLayer.Dock = DockStyle.Fill;
                }
                m_OpaqueLayer.Enabled = true;
                m_OpaqueLayer.Visible = true;
                // Keeps the overlay above siblings added to the parent after it.
                m_OpaqueLayer.BringToFront();
            }

        }

        public void UpdateShowText(string text = "")
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.UpdateShowText(text); }));
            }
            else
            {
                if(m_OpaqueLayer==null)
                {
                    // Text sent before any layer exists is not kept for later.
                    return;
                }
                m_OpaqueLayer.SetShowInfo(text);
            }
        }

        public void SetLoadingVisible(bool show)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.SetLoadingVisible(show); }));
            }
            else
            {
                if (m_OpaqueLayer != null)
                {
                    m_OpaqueLayer.SetPicVisible(show);
                }
            }
        }

        /// <summary>
        ///  隐藏遮罩层
        /// </summary>
        public void HideOpaqueLayer(Control ctrl=null)
        {
            if(this.InvokeRequired){
                if(ctrl!=null){
                    // With ctrl given, the hide is marshalled onto ctrl's UI thread instead of
                    // this control's.
                    ctrl.Invoke(new MethodInvoker(() => { this.HideOpaqueLayer(); }));
                }
                else{
                    this.Invoke(new MethodInvoker(() => { this.HideOpaqueLayer(); }));
                }                
            }
            else{
                if (m_OpaqueLayer != null)
                {
                    try
                    {
                        m_OpaqueLayer.Visible = false;
                        m_OpaqueLayer.Enabled = false;
                        if (m_OpaqueLayer.Parent != null)
                        {
                            m_OpaqueLayer.Parent.Controls.Remove(m_OpaqueLayer);
                        }
                        // Clearing the reference lets the next ShowOpaqueLayer create a new layer,
                        // possibly over a different control.
                        m_OpaqueLayer = null;
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteError(String.Format("HideOpaqueLayer异常:{0}" + ex, ex.Message));
                    }
                }
            } 
        }
    }
}
